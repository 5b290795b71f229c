/*
 * Runs a stopwatch with four split rows, counting 10 ms timer ticks as hundredths of a second.
 * dt_Tick advances integer counters, carries them into seconds, minutes and hours, and pads each
 * to a two-digit string. It then copies those strings into whichever rows count still leaves live.
 * Stop_Click raises count to freeze rows one by one and stops the timer on the fourth tap.
 * Start_Click either starts the run or fully resets it, using the button's own label as the
 * running state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;

namespace 跑表计时
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Each holds the text shown in its column: Shi the hours, then the minutes, seconds and
        /// hundredths.
        /// </summary>
        string Shi = "00";
        string minutes = "00";
        string seconds = "00";
        string hundredths = "00";
        /// <summary>
        /// Ticks on the UI thread, so dt_Tick can write the text blocks directly; Start_Click swaps
        /// in a new instance on reset.
        /// </summary>
        DispatcherTimer dt = new DispatcherTimer();
        /// <summary>
        /// Whole hours elapsed, with no upper bound.
        /// </summary>
        int XiaoShi = 0;
        /// <summary>
        /// Hundredths within the current second, kept in 0 to 99 by the carry in dt_Tick.
        /// </summary>
        int HaoMiao = 0;
        /// <summary>
        /// Seconds within the current minute, 0 to 59 once each tick's carry has run.
        /// </summary>
        int Miao = 0;
        int Fen = 0;
        /// <summary>
        /// Stop taps since the last Start; rows numbered up to this value stop updating, and only
        /// Start_Click sets it back to zero.
        /// </summary>
        int count = 0;
        public MainPage()
        {
            InitializeComponent();
            // Each tick counts as one hundredth, so the display follows the ticks delivered rather
            // than measured elapsed time.
            dt.Interval = TimeSpan.FromMilliseconds(10);
            dt.Tick += new EventHandler(dt_Tick);//添加时间
            //设置时间
            hours1.Text = Shi + ":";
            // All four rows begin at 00:00:00:00; the trailing colons separate the columns.
            minute1.Text = minutes + ":";
            second1.Text = seconds + ":";
            millsecond1.Text = hundredths;
            hours2.Text = Shi + ":";
            minute2.Text = minutes + ":";
            second2.Text = seconds + ":";
            millsecond2.Text = hundredths;
            hours3.Text = Shi + ":";
            minute3.Text = minutes + ":";
            second3.Text = seconds + ":";
            millsecond3.Text = hundredths;
            hours4.Text = Shi + ":";
            minute4.Text = minutes + ":";
            second4.Text = seconds + ":";
            millsecond4.Text = hundredths;
        }
        /// <summary>
        /// Each of the first three taps freezes the next row, because dt_Tick stops writing rows
        /// numbered up to count while the timer keeps running. The fourth tap stops the timer, and
        /// later taps only raise count further. Before Start, and after Again, taps do nothing.
        /// </summary>
        private void Stop_Click(object sender, RoutedEventArgs e)
        {
            // No timer runs while the button reads Start, and Stop must not start one.
            if (Start.Content.Equals("Start"))
            {
                return;
            }
            count += 1;
            if (count == 1)
            {
                // Stopping and restarting only restarts the interval countdown, so the timer keeps
                // running for the rows still live.
                dt.Stop();
                dt.Start();
            }
            else if (count == 2)
            {
                dt.Stop();
                dt.Start();
            }
            else if (count == 3)
            {
                dt.Stop();
                dt.Start();
            }
            else
            {
                // On the fourth and later taps ticks end, so row 4 keeps the last value written.
                dt.Stop();
            }
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            if (Start.Content.Equals("Start"))
            {
                // Cleared here rather than on reset, so Stop taps from the previous run do not
                // carry into the new one.
                count = 0;
                dt.Start();
                // The label doubles as the run state that both click handlers test.
                Start.Content = "Again";
            }
            else
            {
                // Stopped first so no tick writes while the counters and rows are being reset.
                dt.Stop();
                Shi = "00";
                minutes = "00";
                seconds = "00";
                hundredths = "00";
                XiaoShi = 0;
                HaoMiao = 0;
                Miao = 0;
                Fen = 0;
                // A new timer with the same interval and handler replaces the stopped one, and the
                // next Start starts it.
                dt = new DispatcherTimer();
                dt.Interval = TimeSpan.FromMilliseconds(10);
                dt.Tick += new EventHandler(dt_Tick);
                //设置时间格式
                hours1.Text = Shi + ":";
                // Every row returns to zero, including rows frozen by Stop taps.
                minute1.Text = minutes + ":";
                second1.Text = seconds + ":";
                millsecond1.Text = hundredths;
                hours2.Text = Shi + ":";
                minute2.Text = minutes + ":";
                second2.Text = seconds + ":";
                millsecond2.Text = hundredths;
                hours3.Text = Shi + ":";
                minute3.Text = minutes + ":";
                second3.Text = seconds + ":";
                millsecond3.Text = hundredths;
                hours4.Text = Shi + ":";
                minute4.Text = minutes + ":";
                second4.Text = seconds + ":";
                millsecond4.Text = hundredths;
                Start.Content = "Start";
            }

        }
        /// <summary>
        /// The carries run in order, so one tick can ripple through every unit. At 0:59:59 with 99
        /// hundredths, seconds reach 60, then minutes reach 60, and the hour count rises by one;
        /// each column a carry leaves reads 00. Hours never wrap.
        /// </summary>
        private void dt_Tick(object sender, EventArgs e)
        {
            HaoMiao += 1;
            if (HaoMiao == 100)
            {
                Miao += 1;
                seconds = Miao.ToString();
                // Pads to two digits, so 7 becomes 07 and 12 stays 12; on a carry it briefly holds
                // 60 until the minute carry below.
                seconds = int.Parse(seconds) < 10 ? "0" + seconds : seconds;
                HaoMiao = 0;
            }
            // Formatted after the reset, so a carrying tick shows 00 instead of 100.
            hundredths = HaoMiao < 10 ? "0" + HaoMiao.ToString() : HaoMiao.ToString();
            if (Miao == 60)
            {
                Fen += 1;
                minutes = Fen.ToString();
                minutes = int.Parse(minutes) < 10 ? "0" + minutes : minutes;
                Miao = 0;
                // Overwrites the 60 written by the seconds carry above.
                seconds = "00";
            }
            if (Fen == 60)
            {
                XiaoShi += 1;
                Shi = XiaoShi.ToString();
                // Only values under 10 get a leading zero, so hour 100 prints as 100 and the
                // column widens.
                Shi = int.Parse(Shi) < 10 ? "0" + Shi : Shi;
                Fen = 0;
                minutes = "00";
            }
            // With no Stop taps yet, all four rows follow the time.
            if (count == 0)
            {
                hours1.Text = Shi + ":";
                minute1.Text = minutes + ":";
                second1.Text = seconds + ":";
                millsecond1.Text = hundredths;
                hours2.Text = Shi + ":";
                minute2.Text = minutes + ":";
                second2.Text = seconds + ":";
                millsecond2.Text = hundredths;
                hours3.Text = Shi + ":";
                minute3.Text = minutes + ":";
                second3.Text = seconds + ":";
                millsecond3.Text = hundredths;
                hours4.Text = Shi + ":";
                minute4.Text = minutes + ":";
                second4.Text = seconds + ":";
                millsecond4.Text = hundredths;
            }

            else if (count == 1)
            {
                hours2.Text = Shi + ":";
                minute2.Text = minutes + ":";
                second2.Text = seconds + ":";
                millsecond2.Text = hundredths;
                hours3.Text = Shi + ":";
                minute3.Text = minutes + ":";
                second3.Text = seconds + ":";
                millsecond3.Text = hundredths;
                hours4.Text = Shi + ":";
                minute4.Text = minutes + ":";
                second4.Text = seconds + ":";
                millsecond4.Text = hundredths;
            }

            else if (count == 2)
            {
                hours3.Text = Shi + ":";
                minute3.Text = minutes + ":";
                second3.Text = seconds + ":";
                millsecond3.Text = hundredths;
                hours4.Text = Shi + ":";
                minute4.Text = minutes + ":";
                second4.Text = seconds + ":";
                millsecond4.Text = hundredths;
            }

            else
            {
                // Covers count 3 and above, where only row 4 stays live; once count reaches 4 the
                // timer is stopped and this no longer runs.
                hours4.Text = Shi + ":";
                minute4.Text = minutes + ":";
                second4.Text = seconds + ":";
                millsecond4.Text = hundredths;

            }
        }
        private void hyperlinkButton1_Click(object sender, RoutedEventArgs e)
        {
            // Opens the About page by its relative XAML path.
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        } 
  


    }
}
