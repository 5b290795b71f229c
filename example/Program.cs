// Does the phone's part: starts App on its first page, then for each line typed lets the real time
// since the last line pass on the timers, taps the button or link with that label ("Back" is the
// phone's Back key) and prints the screen again.
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace example
{
    class Program
    {
        static void Main()
        {
            跑表计时.App app = new 跑表计时.App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            Console.Write(Screen(Application.Current.RootVisual));
            Stopwatch clock = Stopwatch.StartNew();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                DispatcherTimer.Pass(clock.Elapsed);
                clock.Restart();
                if (line == "Back")
                {
                    // Back on the first page closes the app.
                    if (!app.RootFrame.CanGoBack)
                        return;
                    app.RootFrame.GoBack();
                }
                else
                {
                    ButtonBase button = Find(Application.Current.RootVisual, line);
                    if (button != null)
                        button.OnClick();
                }
                Console.Write("\n" + Screen(Application.Current.RootVisual));
            }
        }

        static ButtonBase Find(FrameworkElement element, string label)
        {
            if (element is ButtonBase && label.Equals(((ButtonBase)element).Content))
                return (ButtonBase)element;
            return element.Parts.Select(p => Find(p, label)).FirstOrDefault(b => b != null);
        }

        // A line for each TextBlock's text and each button's label in brackets; a horizontal
        // StackPanel's children share one line.
        static string Screen(FrameworkElement element)
        {
            if (element is TextBlock)
                return ((TextBlock)element).Text + "\n";
            if (element is ButtonBase)
                return "[" + ((ButtonBase)element).Content + "]\n";
            string[] parts = element.Parts.Select(Screen).ToArray();
            if (element is StackPanel && ((StackPanel)element).Orientation == Orientation.Horizontal)
                return string.Concat(parts.Select(p => p.TrimEnd('\n'))) + "\n";
            return string.Concat(parts);
        }
    }
}
