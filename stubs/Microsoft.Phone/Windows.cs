// Stands in for Silverlight's System.Windows: the application, the element base and the event args
// that the app names. The phone would draw the elements; here they only hold their state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Interop;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public FrameworkElement RootVisual { get; set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Builds the XAML embedded in the assembly that the locator names ("/Assembly;component/File.xaml")
        /// under the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Xaml.Build(component, Xaml.Read(Assembly.Load(parts[0]), parts[1]), component);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        public string Name { get; set; }

        /// <summary>
        /// This element or the first one below it with that name, else null.
        /// </summary>
        public object FindName(string name)
        {
            return Name == name ? this : Parts.Select(p => p.FindName(name)).FirstOrDefault(p => p != null);
        }

        /// <summary>
        /// The elements right below this one, as the phone walks them to draw the screen.
        /// </summary>
        public virtual IEnumerable<FrameworkElement> Parts => Enumerable.Empty<FrameworkElement>();
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

// MainPage.xaml.cs names these namespaces and uses nothing in them.
namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
