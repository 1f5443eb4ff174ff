/*
 * Runs the WPF application inside a single-instance wrapper. The first launch builds AppEx, hands
 * its command line to AppLauncher and starts the message loop, while each later launch forwards
 * its arguments to the running instance.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using NetPowerZip.App;
using NetPowerZip.App.Help;

namespace NetPowerZip
{
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                SingleInstanceWrapper wrapper = new SingleInstanceWrapper();
                wrapper.Startup += Wrapper_Startup;
                //接受命令行参数事件
                wrapper.StartupNextInstance += Wrapper_StartupNextInstance;
                wrapper.Run(args);
            }
            catch (CantStartSingleInstanceException)
            {
            }
        }

        private static void Wrapper_Startup(object sender, StartupEventArgs e)
        {
            AppEx app = new AppEx();
            // AppLauncher receives the arguments before app.Run starts the dispatcher loop, which
            // blocks until the application exits.
            AppLauncher.StartApplication(e.CommandLine.ToArray());
            app.Run();
        }
        private static void Wrapper_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            AppLauncher.StartupNextInstance(e.CommandLine.ToArray());
        }
    }
}
