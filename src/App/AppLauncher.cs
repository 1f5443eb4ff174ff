using System.Windows;
using System.Windows.Controls;

namespace NetPowerZip.App
{
    /// <summary>
    /// Creates the main window and opens in it the files that each launch of the program is handed.
    /// </summary>
    public static class AppLauncher
    {
        private static Window mainWindow;
        private static ListBox fileList;

        public static void StartApplication(string[] args)
        {
            fileList = new ListBox();
            mainWindow = new Window { Title = "NetPowerZip", Width = 640, Height = 400, Content = fileList };
            mainWindow.Show();
            OpenFiles(args);
        }

        /// <summary>
        /// Called for every later launch, possibly on another thread, so the work is passed to the
        /// window's own thread.
        /// </summary>
        public static void StartupNextInstance(string[] args)
        {
            mainWindow.Dispatcher.Invoke(() =>
            {
                if (mainWindow.WindowState == WindowState.Minimized)
                {
                    mainWindow.WindowState = WindowState.Normal;
                }
                mainWindow.Activate();
                OpenFiles(args);
            });
        }

        private static void OpenFiles(string[] args)
        {
            foreach (string path in args)
            {
                fileList.Items.Add(path);
            }
        }
    }
}
