using Microsoft.VisualBasic.ApplicationServices;

namespace NetPowerZip.App.Help
{
    /// <summary>
    /// Lets only one instance of the program run: a later launch hands its arguments to the first
    /// instance through StartupNextInstance and ends.
    /// </summary>
    public class SingleInstanceWrapper : WindowsFormsApplicationBase
    {
        public SingleInstanceWrapper()
        {
            IsSingleInstance = true;
        }

        /// <summary>
        /// Raises Startup, whose handler runs the whole WPF application, then ends Run: the base
        /// class would otherwise go on to a Windows Forms main form, which this program has not.
        /// </summary>
        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            base.OnStartup(eventArgs);
            return false;
        }
    }
}
