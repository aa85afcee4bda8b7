/*
 * Opens the application's registry subkey under the current user, creating the two nested levels
 * named by AppState.f and AppState.e if they are missing.
 */
using Microsoft.Win32;
using DataScraper.Properties;
using Strings;

namespace Licensing
{
    class RegistryHelper
    {
        public RegistryHelper()
        {
        }
        /// <summary>
        /// Returns null when the base key is absent. The intermediate key is closed in finally, but
        /// the returned key stays open and the caller must close it.
        /// </summary>
        internal static RegistryKey OpenAppKey()
        {
            RegistryKey appKeyRoot = Registry.CurrentUser;
            RegistryKey appKeyMain = null;
            try
            {
                appKeyRoot = appKeyRoot.OpenSubKey(StringTable.GetString598(), true);
                if (appKeyRoot == null) return null;
                appKeyMain = appKeyRoot.OpenSubKey(AppState.f, true);
                if (appKeyMain == null)
                    appKeyMain = appKeyRoot.CreateSubKey(AppState.f);

                appKeyRoot = appKeyMain;
                appKeyMain = appKeyRoot.OpenSubKey(AppState.e, true);
                if (appKeyMain == null)
                    appKeyMain = appKeyRoot.CreateSubKey(AppState.e);
            }
            finally
            {
                if (appKeyRoot != null) appKeyRoot.Close();
            }
            return appKeyMain;
        }
    }
}
