/*
 * On startup the app registers logging handlers for unhandled exceptions on the UI thread and on
 * other threads, starts an update check in the background, and opens the login page. Only the
 * UI-thread handler marks the exception as handled, so that path can keep the app running.
 */
using AutoUpdaterDotNET;
using System;
using System.Configuration;
using System.Threading;

namespace StockPC
{
    public partial class App : System.Windows.Application
    {
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            //  启动程序级错误捕捉事件
            Current.DispatcherUnhandledException += this.App_DispatcherUnhandledException;
            //  启动非UI线程错误捕捉事件
            System.AppDomain.CurrentDomain.UnhandledException += this.CurrentDomain_UnhandledException;

            //  检查更新
            string appName = "股票交易端";
            AutoUpdater.SetAppName(appName);
            Action updateAction = CheckUpdate;
            // Running CheckUpdate asynchronously keeps the network check from delaying startup and
            // the login page.
            updateAction.BeginInvoke(null, updateAction);

            //  执行登录界面
            this.StartupUri = new Uri("/StockPC.UI;component/Login.xaml", UriKind.Relative);
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        public void CheckUpdate()
        {
            System.Threading.Thread.Sleep(500);
            // The update address comes from the AutoUpdateAddr entry in the app settings.
            string url = ConfigurationManager.AppSettings["AutoUpdateAddr"];
            AutoUpdater.Start(url);
        }


        /// <summary>
        /// 非UI线程抛出的未处理异常
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // If logging itself throws, the catch logs that failure instead.
            try
            {
                Utilities.LogHelper.Info("非UI线程抛出的未处理异常：" + e.ExceptionObject);
            }
            catch (Exception ex)
            {
                Utilities.LogHelper.Info(ex.ToString());
            }
        }

        /// <summary>
        /// UI线程抛出的未处理异常
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled is set only after logging succeeds; if logging throws, the exception stays
            // unhandled and WPF's default crash behaviour applies.
            try
            {
                Utilities.LogHelper.Info("崩溃错误信息：" + e.Exception.ToString());

                //  设置该错误已经在这里捕捉过了
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Utilities.LogHelper.Info("崩溃错误信息：" + ex.ToString());
            }
        }
    }
}
