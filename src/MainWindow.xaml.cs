using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace 湧きタイマー
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One shared timer drives every slot's readout and the clock. It is created with Normal
        /// priority on the UI dispatcher, so Tick runs on the UI thread and may touch the controls
        /// directly.
        /// </summary>
        DispatcherTimer _dispatcherTimer;
        //時刻の初期値を現在時刻に。
        //これをしないとPC再起動後にタイマーを起動した際に
        //n.PM20: 54: 08 n.PM20: 54: 09 n.PM20: 54: 10 n.PM20: 54: 11 n.PM20: 54: 12 n.PM20: 54: 13 n.PM20: 54: 14 n.PM20: 54: 14
        //というような非常に見づらい表示となってしまう　　　
        DateTime _time1 = DateTime.Now;
        /// <summary>
        /// Each slot stores the moment its button was last pressed. Until the first press it counts
        /// from window creation, so all sixteen readouts start near zero.
        /// </summary>
        DateTime _time2 = DateTime.Now;
        DateTime _time3 = DateTime.Now;
        DateTime _time4 = DateTime.Now;
        DateTime _time5 = DateTime.Now;
        DateTime _time6 = DateTime.Now;
        DateTime _time7 = DateTime.Now;
        DateTime _time8 = DateTime.Now;
        DateTime _time9 = DateTime.Now;
        DateTime _time10 = DateTime.Now;
        DateTime _time11 = DateTime.Now;
        DateTime _time12 = DateTime.Now;
        DateTime _time13 = DateTime.Now;
        DateTime _time14 = DateTime.Now;
        DateTime _time15 = DateTime.Now;
        DateTime _time16 = DateTime.Now;

        public MainWindow()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the text boxes that Tick writes to already
            // exist before the first tick.
            _dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            // A one-second period matches the whole-second resolution of the readout. Ticks can be
            // late under load, but elapsed time is always recomputed from DateTime.Now, so delays
            // never accumulate into drift.
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            _dispatcherTimer.Tick += this.dispatcherTimer_Tick;
            _dispatcherTimer.Start();
        }

        //１秒ごとに実行される処理
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // The clock uses the current culture's long time pattern.
            NowTime.Text = System.DateTime.Now.ToLongTimeString();
            // Each slot reads DateTime.Now separately, so slots within one tick can differ by a
            // few milliseconds.
            textBlock1.Text = this.DiffTime(System.DateTime.Now.Subtract(_time1), textBlock1);
            textBlock2.Text = this.DiffTime(System.DateTime.Now.Subtract(_time2), textBlock2);
            textBlock3.Text = this.DiffTime(System.DateTime.Now.Subtract(_time3), textBlock3);
            textBlock4.Text = this.DiffTime(System.DateTime.Now.Subtract(_time4), textBlock4);
            textBlock5.Text = this.DiffTime(System.DateTime.Now.Subtract(_time5), textBlock5);
            textBlock6.Text = this.DiffTime(System.DateTime.Now.Subtract(_time6), textBlock6);
            textBlock7.Text = this.DiffTime(System.DateTime.Now.Subtract(_time7), textBlock7);
            textBlock8.Text = this.DiffTime(System.DateTime.Now.Subtract(_time8), textBlock8);
            textBlock9.Text = this.DiffTime(System.DateTime.Now.Subtract(_time9), textBlock9);
            textBlock10.Text = this.DiffTime(System.DateTime.Now.Subtract(_time10), textBlock10);
            textBlock11.Text = this.DiffTime(System.DateTime.Now.Subtract(_time11), textBlock11);
            textBlock12.Text = this.DiffTime(System.DateTime.Now.Subtract(_time12), textBlock12);
            textBlock13.Text = this.DiffTime(System.DateTime.Now.Subtract(_time13), textBlock13);
            textBlock14.Text = this.DiffTime(System.DateTime.Now.Subtract(_time14), textBlock14);
            textBlock15.Text = this.DiffTime(System.DateTime.Now.Subtract(_time15), textBlock15);
            textBlock16.Text = this.DiffTime(System.DateTime.Now.Subtract(_time16), textBlock16);
        }

        //差分を時刻に変換
        private string DiffTime(TimeSpan timeSpan, TextBox textBlock)
        {
            // Falls back to 300 seconds when Interval is empty or not an integer. Int32.Parse
            // throws on such text, and the catch swallows it. The box is re-parsed for every slot
            // on every tick, so an edit takes effect on the next tick for all sixteen slots.
            Int32 iInterval = 300;

            try
            {
                iInterval = Int32.Parse(Interval.Text);
            }
            catch
            {
                //なにもしない
            }

            //300秒の0.9 = 270 = 4分30秒 になったら文字を赤くする
            if (iInterval * 0.9 > timeSpan.TotalSeconds)
            {
                // The colour is set on every tick, so lowering the interval or pressing the button
                // turns a red slot black again within a second.
                textBlock.Foreground = Brushes.Black;
            }
            else
            {
                textBlock.Foreground = Brushes.Red;
            }

            // The hours are the whole elapsed hours, so 25 h 3 min 4 s shows as "25 時 3 分 4 秒".
            // A negative span, for example after the system clock is set back, shows negative parts.
            return string.Format("{0} 時 {1} 分 {2} 秒", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
        }

        #region ボタンイベントハンドラ

        /// <summary>
        /// 1のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Resetting only the start time is enough; the readout returns to zero and black on
            // the next tick.
            _time1 = System.DateTime.Now;
        }

        /// <summary>
        /// 2のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            _time2 = System.DateTime.Now;
        }

        /// <summary>
        /// 3のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            _time3 = System.DateTime.Now;
        }

        /// <summary>
        /// 4のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            _time4 = System.DateTime.Now;
        }

        /// <summary>
        /// 5のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            _time5 = System.DateTime.Now;
        }

        /// <summary>
        /// 6のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, RoutedEventArgs e)
        {
            _time6 = System.DateTime.Now;
        }

        /// <summary>
        /// 7のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button7_Click(object sender, RoutedEventArgs e)
        {
            _time7 = System.DateTime.Now;
        }

        /// <summary>
        /// 8のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button8_Click(object sender, RoutedEventArgs e)
        {
            _time8 = System.DateTime.Now;
        }

        /// <summary>
        /// 9のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button9_Click(object sender, RoutedEventArgs e)
        {
            _time9 = System.DateTime.Now;
        }

        /// <summary>
        /// 10のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button10_Click(object sender, RoutedEventArgs e)
        {
            _time10 = System.DateTime.Now;
        }

        /// <summary>
        /// 11のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button11_Click(object sender, RoutedEventArgs e)
        {
            _time11 = System.DateTime.Now;
        }

        /// <summary>
        /// 12のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button12_Click(object sender, RoutedEventArgs e)
        {
            _time12 = System.DateTime.Now;
        }

        /// <summary>
        /// 13のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button13_Click(object sender, RoutedEventArgs e)
        {
            _time13 = System.DateTime.Now;
        }

        /// <summary>
        /// 14のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button14_Click(object sender, RoutedEventArgs e)
        {
            _time14 = System.DateTime.Now;
        }

        /// <summary>
        /// 15のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button15_Click(object sender, RoutedEventArgs e)
        {
            _time15 = System.DateTime.Now;
        }

        /// <summary>
        /// 16のボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button16_Click(object sender, RoutedEventArgs e)
        {
            _time16 = System.DateTime.Now;
        }

        #endregion
    }
}
