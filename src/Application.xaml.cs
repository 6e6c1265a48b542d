/*
 * On startup, creates the Main instance and calls RunPS, which copies the files, opens the
 * workbook and ends the application.
 */
using System.Windows;

namespace zenteMex
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public Main main;
        private void Application_Startup(object sender, StartupEventArgs e)
        {            
            main = new Main();
            main.RunPS();
        }
    }

}
