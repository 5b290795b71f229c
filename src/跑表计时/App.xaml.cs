using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace 跑表计时
{
    public partial class App : Application
    {

        /// <summary>
        /// Created in InitializePhoneApplication, but made the RootVisual only after the first
        /// navigation completes.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Set once the frame exists; after that, InitializePhoneApplication returns early, so
        /// there is no second frame and no duplicate handlers.
        /// </summary>
        private bool phoneApplicationInitialized = false;
        public App()
        {
            // Global handler for uncaught exceptions.
            UnhandledException += Application_UnhandledException;

            // Standard Silverlight initialization
            InitializeComponent();

            // Phone-specific initialization
            InitializePhoneApplication();

            // Show graphics profiling information while debugging.
            if (Debugger.IsAttached)
            {
                // Display the current frame rate counters.
                Application.Current.Host.Settings.EnableFrameRateCounter = true;

                // Disable the application idle detection by setting the UserIdleDetectionMode property of the
                // application's PhoneApplicationService object to Disabled.
                // Caution:- Use this under debug mode only. Application that disables user idle detection will continue to run
                // and consume battery power when the user is not using the phone.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }

        }

        // 当应用程序正在启动时(例如，从“开始”菜单启动时)执行的代码
        // 此代码在重新激活应用程序时不执行
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 当应用程序被激活(切换到前台)时执行的代码
        // 此代码在首次启动应用程序时不执行
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 当应用程序被取消激活(发送到后台)时执行的代码
        // 此代码在应用程序关闭时不执行
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 当应用程序正在关闭时(例如，用户正在点击“后退”)执行的代码
        // 此代码在应用程序被停用时不执行
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Acts only when a debugger is attached; otherwise this handler does nothing.
            if (Debugger.IsAttached)
            {
                // 导航已失败；强行进入调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Acts only when a debugger is attached; e.Handled is left unset.
            if (Debugger.IsAttached)
            {
                // 出现未处理的异常；强行进入调试器
                Debugger.Break();
            }
        }

        #region Phone application initialization

        // 避免双重初始化
        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            // 创建框架但先不将它设置为 RootVisual；这允许初始
            // 屏幕保持活动状态，直到准备就绪并呈现该屏幕。
            RootFrame = new PhoneApplicationFrame();
            // Showing the frame waits for the first Navigated event, so the startup screen stays
            // up until the first page is ready.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保我们不再次初始化
            phoneApplicationInitialized = true;
        }

        // 除非初始化已经发生，否则不要将框架设置为 RootVisual。为此，请侦听 
        // 来确定 OnNavigated 何时完成。
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // The check avoids reassigning a RootVisual that is already set. Unsubscribing keeps
            // later navigations from running this again.
            if (RootVisual != RootFrame) RootVisual = RootFrame;

            // 取消订阅，以后不会发生
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
