// Stands in for Microsoft.Phone: the page, the frame that shows the pages, and the application
// service whose lifecycle events App.xaml wires.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<object> back = new Stack<object>();

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Shows a new page of the x:Class of the running application's "/File.xaml", keeping the page it
        /// leaves for GoBack; where there is no such XAML, NavigationFailed is raised instead.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Type app = Application.Current.GetType();
            XElement xaml = Xaml.Read(app.Assembly, source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            if (Content != null)
                back.Push(Content);
            Show(Activator.CreateInstance(app.Assembly.GetType(xaml.Attribute(Xaml.X + "Class").Value)));
            return true;
        }

        public bool CanGoBack => back.Count > 0;

        /// <summary>
        /// The phone's Back key: shows again the page that the last navigation left.
        /// </summary>
        public void GoBack()
        {
            Show(back.Pop());
        }

        void Show(object page)
        {
            ((PhoneApplicationPage)page).NavigationService = new NavigationService(this);
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
