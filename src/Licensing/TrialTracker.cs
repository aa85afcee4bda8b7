/*
 * Records the trial start date in the application key, encoded with Codec. On first run, with no
 * status value, it stores today's date and AppState.yc as the limit. Until the status equals the
 * success table value, it calls Cipher.BuildUrl with the static product fields. On success it
 * marks the status and stores the date from the reply if one is present. AppState.yg is finally
 * reloaded from the stored date.
 */
using System;
using System.Security.Cryptography;
using DataScraper.Properties;
using Strings;

namespace Licensing
{
    class TrialTracker
    {
        public TrialTracker()
        {
        }
        /// <summary>
        /// These must be set before UpdateTrialDate, because they are the only inputs to its
        /// Cipher.BuildUrl call.
        /// </summary>
        internal static string ProductCode, ProductVersion, ProductEdition, ProductSuffix;
        internal void UpdateTrialDate()
        {
            string response = StringTable.GetString0();
            Microsoft.Win32.RegistryKey appKey = null;
            appKey  = RegistryHelper.OpenAppKey();
            if (appKey == null) return;

            object key = appKey.GetValue(StringTable.GetString570());
            Codec Encr = new Codec();
            try
            {
                AppState.yg = DateTime.Today.Date;
                if (key == null)
                {
                    appKey.SetValue(StringTable.GetString571(), Encr.Encode(AppState.yg.ToString(StringTable.GetString572())));
                    appKey.SetValue(StringTable.GetString555(), Encr.Encode(AppState.yc.ToString()));
                }

                if (key == null || key.ToString() != StringTable.GetString214())
                {
                    response = Cipher.BuildUrl(ProductCode, ProductVersion, ProductEdition, ProductSuffix);
                    if (response.StartsWith(StringTable.GetString214()))
                    {
                        appKey.SetValue(StringTable.GetString570(), StringTable.GetString214());
                        string datetime = StringTable.GetString573();
                        // The date text runs from after the marker to the end of the reply. A
                        // marker at position 0 is ignored and today's date is kept.
                        if (response.IndexOf(datetime) > 0)
                        {
                            string todate_datetime = response.Substring(response.IndexOf(datetime) + datetime.Length);
                            AppState.yg = Convert.ToDateTime(todate_datetime).Date;
                        }

                        appKey.SetValue(StringTable.GetString571(), Encr.Encode(AppState.yg.ToString(StringTable.GetString572())));
                    }
                    else
                        appKey.SetValue(StringTable.GetString570(), StringTable.GetString547());
                }

                appKey.Flush();
                // The stored date replaces today's date. There is no catch, so a decode or parse
                // failure propagates after finally closes the key.
                if (appKey.GetValue(StringTable.GetString571()) != null)
                    AppState.yg = Convert.ToDateTime(Encr.Decode(appKey.GetValue(StringTable.GetString571()).ToString()));
            }
            finally
            {
                Encr = null;
                if (appKey != null) appKey.Close();
            }
        }

    }
}
