using System.Windows;
using System.Windows.Threading;

namespace 湧きタイマー
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
