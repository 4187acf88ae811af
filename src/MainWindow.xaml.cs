/*
 * A two-sided tug-of-war game and a set of clickable scenery images. The shared fireIndex holds
 * how many of the ten fire segments foc1 to foc10 are shown. Dragon clicks or the L key raise it,
 * and pitic or stingator clicks or the A key lower it. Reaching 10 or 0 scores a point for that
 * side after a short pause, then resets the fire to five segments. Each change to fireIndex must
 * be followed by ShowFire to redraw it. The other handlers move, resize or swap scenery images, or
 * call tools to play sounds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Navigation;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Provider;

namespace fire_dragon
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each score is copied into its label right after it changes, and btnRestart_Click sets
        /// both back to zero.
        /// </summary>
        int scorePitic = 0, scoreDragon = 0;
        /// <summary>
        /// Number of visible fire segments, kept within 0 to 10 by the click handlers; the
        /// constructor and every point reset set it to 5.
        /// </summary>
        int fireIndex;
        /// <summary>
        /// Shared helper used for sounds, loading image sources and stepping the rabbit image.
        /// </summary>
        AppTools tools = new AppTools();

        /// <summary>
        /// Rabbit clicks since the last turn; image17_MouseDown clears it after the ninth.
        /// </summary>
        int rabbitJumps = 0;
        int rabbitDirection = 1; //1 right, 2 left

        /// <summary>
        /// Width-growth steps taken by image7 since its last reset.
        /// </summary>
        int floareRoz = 0;
        int redYellowFlower = 1;//1 yellow, 2 red

        /// <summary>
        /// Sets the segments by hand to the same state ShowFire produces for index 5: foc1 to foc5
        /// visible, the rest hidden.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            foc1.Visibility = Visibility.Visible;
            foc2.Visibility = Visibility.Visible;
            foc3.Visibility = Visibility.Visible;
            foc4.Visibility = Visibility.Visible;
            foc5.Visibility = Visibility.Visible;
            foc6.Visibility = Visibility.Hidden;
            foc7.Visibility = Visibility.Hidden;
            foc8.Visibility = Visibility.Hidden;
            foc9.Visibility = Visibility.Hidden;
            foc10.Visibility = Visibility.Hidden;            
            fireIndex = 5;

        }

        /// <summary>
        /// Shows foc1 up to foc{fireIndex} and hides the rest, so fireIndex 3 shows foc1 to foc3.
        /// The branches test equality, so at most one runs. A value outside 0 to 10 matches none
        /// and leaves the segments as they were.
        /// </summary>
        public void ShowFire()
        {
            if (fireIndex == 0)
            {
                foc1.Visibility = Visibility.Hidden;
                foc2.Visibility = Visibility.Hidden;
                foc3.Visibility = Visibility.Hidden;
                foc4.Visibility = Visibility.Hidden;
                foc5.Visibility = Visibility.Hidden;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 1)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Hidden;
                foc3.Visibility = Visibility.Hidden;
                foc4.Visibility = Visibility.Hidden;
                foc5.Visibility = Visibility.Hidden;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 2)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Hidden;
                foc4.Visibility = Visibility.Hidden;
                foc5.Visibility = Visibility.Hidden;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 3)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Hidden;
                foc5.Visibility = Visibility.Hidden;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 4)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Hidden;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 5)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Hidden;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 6)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Visible;
                foc7.Visibility = Visibility.Hidden;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 7)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Visible;
                foc7.Visibility = Visibility.Visible;
                foc8.Visibility = Visibility.Hidden;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 8)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Visible;
                foc7.Visibility = Visibility.Visible;
                foc8.Visibility = Visibility.Visible;
                foc9.Visibility = Visibility.Hidden;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 9)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Visible;
                foc7.Visibility = Visibility.Visible;
                foc8.Visibility = Visibility.Visible;
                foc9.Visibility = Visibility.Visible;
                foc10.Visibility = Visibility.Hidden;
            }
            if (fireIndex == 10)
            {
                foc1.Visibility = Visibility.Visible;
                foc2.Visibility = Visibility.Visible;
                foc3.Visibility = Visibility.Visible;
                foc4.Visibility = Visibility.Visible;
                foc5.Visibility = Visibility.Visible;
                foc6.Visibility = Visibility.Visible;
                foc7.Visibility = Visibility.Visible;
                foc8.Visibility = Visibility.Visible;
                foc9.Visibility = Visibility.Visible;
                foc10.Visibility = Visibility.Visible;
            }
        }

        
        /// <summary>
        /// Adds one segment, capped at 10, and redraws. When the bar fills, the dragon scores and
        /// the fire resets. For example, at 9 a click gives 10, so all segments show, then there is
        /// a pause, the dragon score rises by one and five segments show again.
        /// </summary>
        private void dragon1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
           if (fireIndex < 10)
           {
               fireIndex++;
           }
           ShowFire();
            if (fireIndex == 10)
           {
                // Without this pause the full bar would never appear on screen, because the reset
                // to 5 happens later in the same handler.
                DoEvents(160);
                scoreDragon++;
                lblScoreDragon.Content = scoreDragon;
                fireIndex = 5;
                ShowFire();
           }
        }

        /// <summary>
        /// Same body as pitic1_MouseDown: removes one segment, with a floor of 0, and gives the
        /// pitic side the point when the fire is gone.
        /// </summary>
        private void stingator1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (fireIndex > 0)
            {
                fireIndex--;
            }
            ShowFire();
            if (fireIndex == 0)
            {
                DoEvents(160);
                scorePitic++;
                lblScorePitic.Content = scorePitic;
                fireIndex = 5;
                ShowFire();
            }
        }

        /// <summary>
        /// Mirror of dragon1_MouseDown. At 1 a click gives 0, which shows no segments, then a
        /// pause, a pitic point and a reset to five segments.
        /// </summary>
        private void pitic1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (fireIndex > 0)
            {
                fireIndex--;
            }
            ShowFire();
            if (fireIndex == 0)
            {
                DoEvents(160);
                scorePitic++;
                lblScorePitic.Content = scorePitic;
                fireIndex = 5;
                ShowFire();
            }
        }

        /// <summary>
        /// A and L stand in for clicks on the two players. The handlers get null sender and args,
        /// which works only because they never read them. Using KeyUp gives one step per key
        /// release.
        /// </summary>
        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.A)
            {
                pitic1_MouseDown(null, null);
                
            }
            if (e.Key == System.Windows.Input.Key.L)
            {
                dragon1_MouseDown(null, null);
            }
        }

        /// <summary>
        /// Clears both scores and their labels and returns the fire to the starting five segments,
        /// without touching the scenery state.
        /// </summary>
        private void btnRestart_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            scorePitic = 0;
            lblScorePitic.Content = scorePitic;
            scoreDragon = 0;
            lblScoreDragon.Content = scoreDragon;
            fireIndex = 5;
            ShowFire();
        }


        /// <summary>
        /// The empty Background-priority Invoke returns only after queued work of higher priority,
        /// such as layout and rendering, has run, so the latest changes are painted. Sleep then
        /// blocks the UI thread for the given milliseconds, and input is not handled during it.
        /// Exceptions from either call are ignored.
        /// </summary>
        public void DoEvents(int time)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
                System.Threading.Thread.Sleep(time);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grows image10 upward: height rises by 5 while top drops by 5, so the bottom edge stays
        /// put. If it starts at top 88, clicks 1 to 14 take the top to 18, and the 15th click sets
        /// height 88 and top 88.
        /// </summary>
        private void image10_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Canvas.GetTop(image10) > 21)
            {
                image10.Height += 5;
                Canvas.SetTop(image10, Canvas.GetTop(image10) - 5);
            }
            else
            {
                image10.Height = 88;
                Canvas.SetTop(image10, 88);
            }
        }

        /// <summary>
        /// Plays a sound on hover; nothing else changes.
        /// </summary>
        private void image16_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bubbling1.wav");
        }

        private void image13_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        /// <summary>
        /// Moves the rabbit one step in its current direction on each click. The ninth click still
        /// moves it in the old direction, then turns it and swaps its picture, so it makes nine
        /// steps each way.
        /// </summary>
        private void image17_MouseDown(object sender, MouseButtonEventArgs e)
        {
            rabbitJumps++;
            if (rabbitDirection == 1)
            {
                tools.MoveRight(image17);
            }
            if (rabbitDirection == 2)
            {
                tools.MoveLeft(image17);
            }
            // The turn test comes after the move, so the move on the ninth click uses the
            // direction before the turn.
            if (rabbitJumps >= 9)
            {
                if (rabbitDirection == 1)
                {
                    rabbitDirection = 2;
                    image17.Source = tools.GetImageFrom("images/iepure2.png");
                }
                else
                {
                    rabbitDirection = 1;
                    image17.Source = tools.GetImageFrom("images/iepure1.png");
                }
                rabbitJumps = 0;
            }
        }

        private void dragon1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }

        private void image11_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        
        /// <summary>
        /// Shifts image15 left by 24 per click and wraps it to 970 once its left edge passes -150.
        /// From left 0, the seventh click gives -168, so it jumps to 970.
        /// </summary>
        private void image15_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Canvas.SetLeft(image15, Canvas.GetLeft(image15) - 24);
            if (Canvas.GetLeft(image15) < -150)
            {
                Canvas.SetLeft(image15, 970);               
            }
        }

        /// <summary>
        /// Widens image7 by 6 per click. The eighth click widens it, then at once sets width 92 and
        /// clears the counter, so only seven widened states ever show.
        /// </summary>
        private void image7_MouseDown(object sender, MouseButtonEventArgs e)
        {
            floareRoz++;            
            image7.Width = image7.Width + 6;  
            if (floareRoz >= 8)
            {
                image7.Width = 92;
                floareRoz = 0;
            }            
        }

        /// <summary>
        /// Each click switches image9 between its red and yellow pictures and records which one is
        /// showing.
        /// </summary>
        private void image9_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (redYellowFlower == 1)
            {
                redYellowFlower = 2;
                image9.Source = tools.GetImageFrom("images/f3red.png");
            }
            else 
            {
                redYellowFlower = 1;
                image9.Source = tools.GetImageFrom("images/f3.png");
            }
        }

        /// <summary>
        /// Works like image10_MouseDown with its own numbers: it grows upward while the top is
        /// above 95 and otherwise resets to height 86 and top 129.
        /// </summary>
        private void image5_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Canvas.GetTop(image5) > 95)
            {
                image5.Height += 5;
                Canvas.SetTop(image5, Canvas.GetTop(image5) - 5);
            }
            else
            {
                image5.Height = 86;
                Canvas.SetTop(image5, 129);
            }
        }

        /// <summary>
        /// Clicking and hovering over image12 play the same bird sound.
        /// </summary>
        private void image12_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void image12_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void image13_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        /// <summary>
        /// Hands the link's absolute URI to Process.Start to open it outside the window. Marking
        /// the event handled stops WPF from trying to navigate to the link itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

    }
}
