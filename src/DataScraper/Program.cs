using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Licensing;
using Strings;
using LicenseManager = Licensing.LicenseManager;

namespace DataScraper.Properties
{
}

namespace DataScraper
{
    static class Program
    {
        /// <summary>
        /// Every start, a scheduled one (args[0] names its schedule) included, passes the licence
        /// gate: a licensed user gets the main window, any other the buy form. The loop runs with
        /// no form; both windows end it themselves.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0) MainVariables.ShedularArg = args[0];
            RegistryKey appKey = RegistryHelper.OpenAppKey();
            if (appKey != null)
            {
                AppState.CultureName = appKey.GetValue(StringTable.GetString294(), AppState.CultureName).ToString();
                appKey.Close();
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppState.CultureName);
            Application.EnableVisualStyles();
            Start().Show();
            Application.Run();
        }

        internal static Form Start()
        {
            SplashScreen1 splash = new SplashScreen1();
            splash.Show();
            Application.DoEvents();
            LicenseManager.InitializeState();
            AppState.ym = LicenseManager.CheckLicense();
            splash.Close();
            if (!AppState.ym) return new BuyForm();
            AppState.yp = true;
            return new mainFrm();
        }
    }
}
