/*
 * Installs global handlers for UI-dispatcher exceptions, unobserved task exceptions and app-domain
 * exceptions, and forces software rendering when the application object is constructed. Each
 * handler first passes the default account's VIP flag to AnalysisManager, then reports the
 * exception through ReportFormalException with the remaining arguments null. The dispatcher and
 * task handlers also mark the exception handled or observed so the process keeps running. Every
 * handler swallows any failure raised while reporting.
 */
using EasyPay;
using NetPower.Analysis;
using NetPowerZip.App.Help;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using NetPowerZip.App;
using System.Windows.Interop;

namespace NetPowerZip
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class AppEx : Application
    {
        public AppEx()
        {
            InitializeComponent();

            //注入全局异常捕获事件
            this.DispatcherUnhandledException += App_DispatcherUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // This setting is process-wide, so every window drawn afterwards uses the software
            // renderer rather than hardware acceleration.
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                StringBuilder strInfo = new StringBuilder();
                // When IsTerminating is true, the runtime ends the process after this handler
                // returns, so the text gets a fatal-error prefix; nothing here can prevent the
                // exit.
                if (e.IsTerminating)
                {
                    strInfo.Append("程序发生致命错误，将终止，请联系运营商！\n");
                }

                strInfo.Append("捕获未处理异常：");
                AnalysisManager.NotifyVipChanged(UserAccountHelper.DefaultAccount.IsVip);
                // ExceptionObject is typed object and can hold a thrown value that is not an
                // Exception; in that case it is wrapped below, with the accumulated text as the
                // message.
                Exception ex = e.ExceptionObject as Exception;
                if (ex != null)
                {

                    strInfo.Append(ex.ToString());
                    AnalysisManager.ReportFormalException(ex, null, null, null);
                }
                else
                {
                    strInfo.Append(e.ExceptionObject);
                    Exception appEx = new Exception(strInfo.ToString());
                    AnalysisManager.ReportFormalException(appEx, null, null, null);
                }

            }
            catch
            {
            }
        }

        /// <summary> /// 捕获线程内未捕获异常 /// </summary> 
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            try
            {
                e.SetObserved();//设置该异常已察觉（这样处理后就不会引起程序崩溃） 
                AnalysisManager.NotifyVipChanged(UserAccountHelper.DefaultAccount.IsVip);
                AnalysisManager.ReportFormalException(e.Exception, null, null, null);
            }
            catch
            {
            }
        }

        /// <summary> /// 捕获UI线程异常 /// </summary> 
        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                e.Handled = true; //把 Handled 属性设为true，表示此异常已处理，程序可以继续运行，不会强制退出   
                AnalysisManager.NotifyVipChanged(UserAccountHelper.DefaultAccount.IsVip);
                AnalysisManager.ReportFormalException(e.Exception, null, null, null);
            }
            catch
            {
            }
        }

    }
}
