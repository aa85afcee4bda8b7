/*
 * Keeps the licence and trial state in the current user's application registry key and in shared
 * AppState fields. InitializeState fills AppState.I, J and i from the hardware and stores them
 * encoded, so it must run before CheckLicense and ActivateLicense, which compare against those
 * fields. CheckLicense decodes the stored record, checks it against the current machine and counts
 * down the stored hours. ActivateLicense passes the key to Cipher.BuildUrl, parses expiry and
 * limit from the reply and writes the whole encoded record. Launch clears the licence values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using DataScraper.Properties;
using System.Security.Cryptography;
using Strings;

namespace Licensing
{
    static class LicenseManager
    {
        /// <summary>
        /// Returns 1 only after the key, hours and record values have been overwritten with the
        /// initial value. Any reply from Cipher.BuildUrl other than the two accepted table values
        /// is shown as-is and returns 0. A missing key or a registry error shows a message and
        /// returns 0, and the key is closed in finally on every path.
        /// </summary>
        internal static int Launch()
        {
            // The form is built only to read message texts from its alert list boxes by fixed
            // index.
            DataScraper.mainFrm frm = new DataScraper.mainFrm();
            string TrialDaysLeft = Cipher.BuildUrl(AppState.j);
            if (TrialDaysLeft != StringTable.GetString214() && TrialDaysLeft != StringTable.GetString547())
            {
                MessageBox.Show(TrialDaysLeft);
                return 0;
            }

            RegistryKey appKey = null;
            try
            {
                appKey = RegistryHelper.OpenAppKey();
                if (appKey == null)
                {
                    DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(frm.extraAlertBox.Items[0].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                WriteLicenseValues(appKey, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0());
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(frm.lstAlertBox.Items[42].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[13].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }
            finally
            {
                if (appKey != null) appKey.Close();
            }
            return 1;
        }

        /// <summary>
        /// AppState.j and the hour count of 15 are set before the reply is checked, so they stay
        /// changed even when activation fails.
        /// </summary>
        internal static bool ActivateLicense(string DeactivationKey, string TrailDate, string FirstRunTime, string PatchString, string ProxyString)
        {
            DataScraper.mainFrm frm = new DataScraper.mainFrm();

            AppState.j = DeactivationKey;
            AppState.yi = 15;
            string datevalue = StringTable.GetString0();
            string hourvalue = StringTable.GetString0();
            string uuidValue = StringTable.GetString0();
            string expiryValue = StringTable.GetString0();
            string macValue = StringTable.GetString0();
            string biosSerialValue = StringTable.GetString0();
            string limitValue = StringTable.GetString0();
            string response = Cipher.BuildUrl(DeactivationKey, TrailDate,
                FirstRunTime, PatchString, ProxyString);
            
     
            // The error marker only counts past position 0. A reply that begins with it falls
            // through to the prefix check below.
            if (response.IndexOf(StringTable.GetString548()) > 0)
            {
                MessageBox.Show(response, StringTable.GetString549(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (response.StartsWith(StringTable.GetString214()) == false)
            {
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[18].ToString(), frm.extraAlertBox.Items[18].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The reply can carry the expiry (marker M) and the limit (marker l) in either order.
            // Whichever marker comes later is cut off first, so the earlier value ends where the
            // later marker starts. If either marker is absent or at position 0, both values stay
            // empty. Convert.ToDateTime then throws, and the catch below reports failure.
            if (response.IndexOf(AppState.M) > 0)
                if (response.IndexOf(AppState.l,
                    response.IndexOf(AppState.M)) > 0)
                {
                    // With a reply like "<prefix>…<M><expiry><l><limit>", the limit is everything
                    // after l. The reply is then cut at l, so the expiry runs from after M up to
                    // where l stood.
                    limitValue = response.Substring(response.IndexOf(AppState.l)
                        + AppState.l.Length);
                    response = response.Remove(response.IndexOf(AppState.l));
                    expiryValue = response.Substring(response.IndexOf(AppState.M)
                        + AppState.M.Length);
                }
                else if (response.IndexOf(AppState.l) > 0 && response.IndexOf(AppState.M,
                    response.IndexOf(AppState.l)) > 0)
                {
                    // This is the mirror case. The expiry runs to the end of the reply, the reply
                    // is cut at M, and the limit is what remains after l.
                    expiryValue = response.Substring(response.IndexOf(AppState.M)
                        + AppState.M.Length);
                    response = response.Remove(response.IndexOf(AppState.M));
                    limitValue = response.Substring(response.IndexOf(AppState.l)
                        + AppState.l.Length);
                }


            // All encoding and the expiry parse happen before the registry is opened, so a bad
            // reply leaves the stored values untouched.
            Codec Encr;
            try
            {
                Encr = new Codec();
                datevalue = Encr.Encode(AppState.j);
                hourvalue = Encr.Encode(AppState.yi.ToString());
                biosSerialValue = Encr.Encode(AppState.J);
                macValue = Encr.Encode(AppState.i);
                uuidValue = Encr.Encode(AppState.I);
                limitValue = Encr.Encode(limitValue);
                // The parsed expiry is kept in AppState.ye for the running session, and only the
                // text is encoded for storage.
                AppState.ye = Convert.ToDateTime(expiryValue);
                expiryValue = Encr.Encode(expiryValue);
            
            }
            catch
            {
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[8].ToString(), frm.extraAlertBox.Items[8].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                Encr = null;
            }

            // Writes the full activated record. The value under GetString266 receives AppState.G,
            // which InitializeState already encoded, so it is stored without encoding it again.
            RegistryKey appKey = null;
            try
            {
                appKey = RegistryHelper.OpenAppKey();
                if (appKey == null)
                {
                    DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[42].ToString() });
                    MessageBox.Show(frm.extraAlertBox.Items[8].ToString(), frm.extraAlertBox.Items[8].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                appKey.SetValue(StringTable.GetString550(), datevalue);
                appKey.SetValue(StringTable.GetString551(), hourvalue);
                appKey.SetValue(StringTable.GetString266(), AppState.G);
                appKey.SetValue(StringTable.GetString552(), biosSerialValue);
                appKey.SetValue(StringTable.GetString553(), macValue);
                appKey.SetValue(StringTable.GetString554(), uuidValue);
                appKey.SetValue(StringTable.GetString555(), limitValue);
                appKey.SetValue(StringTable.GetString556(), expiryValue);
                appKey.Close();
            }
            catch
            {
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[42].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[0].ToString(), frm.extraAlertBox.Items[0].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                if (appKey != null) appKey.Close();
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the stored record decodes, starts with AppState.F, ends with
        /// AppState.A, matches the current machine on at least two hardware parts, and
        /// UpdateTrialHours succeeds. Invalid states set AppState.yl. The TrialState.A state
        /// returns false without setting it.
        /// </summary>
        internal static bool CheckLicense()
        {
            DataScraper.mainFrm frm = new DataScraper.mainFrm();
            bool result = false;
            // This default is the value UpdateTrialHours treats as "no hour count yet". It is used
            // when the hours value is absent.
            string hourregkey = StringTable.GetString547();
            string keyvalue;
            Codec codec;
            RegistryKey appKey = null;

            keyvalue = StringTable.GetString0();


            try
            {
                appKey = RegistryHelper.OpenAppKey();
                if (appKey == null)
                {
                    DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(frm.extraAlertBox.Items[0].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AppState.yl = true;
                    return false;
                }


                codec = new Codec();
                // A missing value makes GetValue return null, so ToString throws and the catch
                // treats the case like a registry failure.
                string storedValue = appKey.GetValue(StringTable.GetString266()).ToString();
                keyvalue = codec.Decode(storedValue);

                // The stored licence key is loaded into AppState.j before the state checks,
                // because UpdateTrialHours sends it to Cipher.BuildAltUrl.
                AppState.j = codec.Decode(appKey.GetValue(StringTable.GetString550()).ToString());

                if (storedValue == StringTable.GetString0() || keyvalue == TrialState.a.ToString())
                {
                    AppState.yl = true;
                    result = false;
                }
                else if (keyvalue == TrialState.A.ToString())
                {
                    result = false;
                }
                else
                {
                    storedValue = keyvalue;
                    if (storedValue.StartsWith(AppState.F)
                    && storedValue.EndsWith(AppState.A))
                    {
                        int biosIndex;
                        int macIndex;
                        int uuidIndex;

                        biosIndex = storedValue.IndexOf(StringTable.GetString557());
                        macIndex = storedValue.IndexOf(StringTable.GetString558());
                        uuidIndex = storedValue.IndexOf(StringTable.GetString559());

                        // Each part is the text from its marker up to the next separator found at
                        // least 6 characters past the marker, with the marker text removed. For
                        // example, a marker at index 10 and the next separator after index 16 at
                        // 30 gives the 20 characters from 10, minus the marker.
                        string biosPart = storedValue.Substring(biosIndex,
                            storedValue.IndexOf(StringTable.GetString560(), biosIndex + 6) - biosIndex).Replace(StringTable.GetString557(), StringTable.GetString0());
                        string uuidPart = storedValue.Substring(uuidIndex,
                            storedValue.IndexOf(StringTable.GetString560(), uuidIndex + 6) - uuidIndex).Replace(StringTable.GetString559(), StringTable.GetString0());
                        string macPart = storedValue.Substring(macIndex,
                            storedValue.IndexOf(StringTable.GetString560(), macIndex + 6) - macIndex).Replace(StringTable.GetString558(), StringTable.GetString0());

                        // Since && binds tighter than ||, this means (BIOS and UUID) or (BIOS and
                        // address) or (address and UUID). Any two matching identifiers are enough.
                        if (AppState.J == biosPart && AppState.I == uuidPart || AppState.J == biosPart && AppState.i == macPart
                            || AppState.i == macPart && AppState.I == uuidPart)
                        {
                            if (appKey.GetValue(StringTable.GetString551()) != null) hourregkey = codec.Decode(appKey.GetValue(StringTable.GetString551()).ToString());
                            result = UpdateTrialHours(hourregkey, codec, appKey);
                        }
                        else
                        {
                            AppState.yl = true;
                            result = false;
                        }
                    }
                    else
                    {
                        AppState.yl = true;
                        result = false;
                    }
                }

            }
            catch
            {
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[0].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AppState.yl = true;
                result = false;
            }
            finally
            {
                if (appKey != null) appKey.Close();
                codec = null;
            }


            return result;
        }

        /// <summary>
        /// If the hour value is the unset table value, Cipher.BuildAltUrl is queried with
        /// AppState.j. An error marker past position 0 shows the reply and clears the licence
        /// values, and a reply with the GetString561 prefix clears them silently. A success prefix
        /// resets the hours to 15 and stores a new limit and expiry. Any other reply leaves the
        /// hour at 0 and still returns true. Otherwise the stored count is parsed and lowered by
        /// one per call; for example, 7 is written back as 6. No lower bound is applied here, so 0
        /// becomes -1.
        /// </summary>
        private static bool UpdateTrialHours(string hourvalue, Codec Encry, RegistryKey appKey)
        {
            bool mainret = true;

            string expiryValue = StringTable.GetString0();
            string limitValue = StringTable.GetString0();

            int hour = 0;
            // A non-numeric stored value makes the Convert.ToInt32 call below throw, and
            // CheckLicense's catch handles that.
            if (hourvalue == StringTable.GetString547())
            {
                string stage_main_response = Cipher.BuildAltUrl(AppState.j);
                if (stage_main_response.IndexOf(StringTable.GetString548()) > 0)
                {
                    MessageBox.Show(stage_main_response, StringTable.GetString549(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WriteLicenseValues(appKey, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0());
                    mainret = false;
                }
                else if (stage_main_response.StartsWith(StringTable.GetString561()))
                {
                    WriteLicenseValues(appKey, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0());
                    mainret = false;
                }
                else if (stage_main_response.StartsWith(StringTable.GetString214()))
                {
                    hour = 15;
                    if (stage_main_response.IndexOf(AppState.M) > 0)
                        if (stage_main_response.IndexOf(AppState.l,
                            stage_main_response.IndexOf(AppState.M)) > 0)
                        {
                            limitValue = stage_main_response.Substring(stage_main_response.IndexOf(AppState.l)
                                + AppState.l.Length);
                            stage_main_response = stage_main_response.Remove(stage_main_response.IndexOf(AppState.l));
                            expiryValue = stage_main_response.Substring(stage_main_response.IndexOf(AppState.M)
                                + AppState.M.Length);
                        }
                        else if (stage_main_response.IndexOf(AppState.l) > 0 && stage_main_response.IndexOf(AppState.M,
                            stage_main_response.IndexOf(AppState.l)) > 0)
                        {
                            expiryValue = stage_main_response.Substring(stage_main_response.IndexOf(AppState.M)
                                + AppState.M.Length);
                            stage_main_response = stage_main_response.Remove(stage_main_response.IndexOf(AppState.M));
                            limitValue = stage_main_response.Substring(stage_main_response.IndexOf(AppState.l)
                                + AppState.l.Length);
                        }


                    // The same either-order marker parsing as in ActivateLicense fills expiry and
                    // limit. Here they are encoded and stored without being parsed as a date.
                    expiryValue = Encry.Encode(expiryValue);
                    limitValue = Encry.Encode(limitValue);
                    appKey.SetValue(StringTable.GetString555(), limitValue);
                    appKey.SetValue(StringTable.GetString556(), expiryValue);
                }
            }
            else
            {
                hour = Convert.ToInt32(hourvalue);
                hour--;
            }

            if (mainret == true)
            {
                hourvalue = Encry.Encode(hour.ToString());
                appKey.SetValue(StringTable.GetString551(), hourvalue);
            }
            // Flush runs on every path, including after the value clears above.
            appKey.Flush();
            return mainret;
        }

        /// <summary>
        /// Returns false if reading the hardware identifiers or encoding fails, or if the registry
        /// base key cannot be opened. A newly created subkey sets DefaultMode to KeyState.A, which
        /// selects a fresh start for the licence values. On an existing key the stored licence
        /// state is revalidated or reset to the expired marker.
        /// </summary>
        internal static bool InitializeState()
        {
            string keyvalue, hourvalue, suffixValue, logvalue, lastrunreg,
                uuidValue, macValue, sourceValue,
                licenseKeyValue, expiredValue;

            HardwareIdentity dev = null;
            try
            {
                dev = new HardwareIdentity(AppState.ya);
                AppState.h = dev.Fingerprint();
                AppState.I = dev.Uuid();
                AppState.J = dev.BiosSerial();
                AppState.i = dev.MacAddress();
            }
            catch
            {
                return false;
            }
            finally
            {
                dev = null;
            }


            Codec Encr;

            //Encrypting the values
            try
            {
                Encr = new Codec();
                keyvalue = Encr.Encode(AppState.J);
                macValue = Encr.Encode(AppState.i);
                uuidValue = Encr.Encode(AppState.I);
                sourceValue = Encr.Encode(AppState.ya);
                suffixValue = Encr.Encode(AppState.A);
                lastrunreg = Encr.Encode(AppState.a);
                licenseKeyValue = Encr.Encode(AppState.j);
                hourvalue = Encr.Encode(AppState.yi.ToString());
                logvalue = Encr.Encode(TrialState.A.ToString());
                expiredValue = Encr.Encode(TrialState.a.ToString());
                // AppState.G is the encoded record of AppState.F, the UUID, the BIOS serial, the
                // address and AppState.A joined by table separators. This is the record that
                // CheckLicense and the check further down split back into parts.
                AppState.G = Encr.Encode(AppState.F + StringTable.GetString562() + AppState.I + StringTable.GetString563() + AppState.J + StringTable.GetString564() + AppState.i + StringTable.GetString565() + AppState.A);
            }
            catch
            {
                Encr = null;
                return false;
            }

            RegistryKey appKeyMain = null;
            RegistryKey appKeyRoot = null;

            //Opening all the required sub-keys
            try
            {
                appKeyRoot = Registry.CurrentUser;
                // If this base key is missing, OpenSubKey returns null and the next call throws.
                // The catch turns that into a false result.
                appKeyRoot = appKeyRoot.OpenSubKey(StringTable.GetString29(), true);
                appKeyMain = appKeyRoot.OpenSubKey(AppState.f, true);
                if (appKeyMain == null)
                {
                    appKeyMain = appKeyRoot.CreateSubKey(AppState.f, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    AppState.DefaultMode = KeyState.A;
                }

                appKeyRoot = appKeyMain;
                appKeyMain = appKeyRoot.OpenSubKey(AppState.e, true);
                if (appKeyMain == null)
                {
                    appKeyMain = appKeyRoot.CreateSubKey(AppState.e, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    AppState.DefaultMode = KeyState.A;
                }
            }
            catch
            {
                if (appKeyMain != null) appKeyMain.Close();
                if (appKeyRoot != null) appKeyRoot.Close();
                Encr = null;
                return false;
            }

            if (appKeyMain == null) return false;
            try
            {
                //Registry Keys
                WriteHardwareValues(appKeyMain, keyvalue, macValue, uuidValue);
                appKeyMain.SetValue(StringTable.GetString566(), suffixValue);
                appKeyMain.SetValue(StringTable.GetString567(), lastrunreg);
                appKeyMain.SetValue(StringTable.GetString568(), sourceValue);
                appKeyMain.Flush();

                // On a fresh key the licence key, hours and the TrialState.A marker are written.
                if (AppState.DefaultMode == KeyState.A) WriteLicenseValues(appKeyMain, licenseKeyValue, hourvalue, logvalue);
                else
                {
                    object storedLog = appKeyMain.GetValue(StringTable.GetString266());
                    object storedKey = appKeyMain.GetValue(StringTable.GetString550());
                    string tmp;

                    // Precedence makes this storedKey == null || (storedLog == null && storedKey
                    // equals the initial value). Either case resets the licence values with the
                    // expired marker.
                    if (storedKey == null || storedLog == null && storedKey.ToString() == StringTable.GetString0()) WriteLicenseValues(appKeyMain, licenseKeyValue, hourvalue, expiredValue);
                    else if ((storedLog == null || storedLog.ToString() == expiredValue) && storedKey != null && storedKey.ToString() != StringTable.GetString0())
                    {
                        AppState.j = Encr.Decode(storedKey.ToString());

                        string activationState = Cipher.BuildAltUrl(AppState.j);
                        if (activationState == StringTable.GetString214())
                        {
                            appKeyMain.SetValue(StringTable.GetString550(), storedKey);
                            appKeyMain.SetValue(StringTable.GetString551(), hourvalue);
                            appKeyMain.SetValue(StringTable.GetString266(), AppState.G);
                            appKeyMain.Flush();
                        }
                    }

                    // The record is read again after the branches above, defaulting to the initial
                    // value. Unless it is one of the two state markers, it is decoded and checked
                    // like in CheckLicense. Wrong markers or fewer than two matching parts replace
                    // it with the expired marker.
                    storedLog = appKeyMain.GetValue(StringTable.GetString266(), StringTable.GetString0());
                    tmp = storedLog.ToString();
                    if (tmp != logvalue && tmp != expiredValue)
                    {
                        tmp = Encr.Decode(tmp);
                        if (tmp.StartsWith(AppState.F)
                        && tmp.EndsWith(AppState.A))
                        {
                            int biosIndex;
                            int macIndex;
                            int uuidIndex;

                            biosIndex = tmp.IndexOf(StringTable.GetString557());
                            macIndex = tmp.IndexOf(StringTable.GetString558());
                            uuidIndex = tmp.IndexOf(StringTable.GetString559());

                            string biosPart = tmp.Substring(biosIndex,
                                tmp.IndexOf(StringTable.GetString560(), biosIndex + 6) - biosIndex).Replace(StringTable.GetString557(), StringTable.GetString0());
                            string uuidPart = tmp.Substring(uuidIndex,
                                tmp.IndexOf(StringTable.GetString560(), uuidIndex + 6) - uuidIndex).Replace(StringTable.GetString559(), StringTable.GetString0());
                            string macPart = tmp.Substring(macIndex,
                                tmp.IndexOf(StringTable.GetString560(), macIndex + 6) - macIndex).Replace(StringTable.GetString558(), StringTable.GetString0());

                            if (!(AppState.J == biosPart && AppState.I == uuidPart || AppState.J == biosPart && AppState.i == macPart
                                || AppState.i == macPart && AppState.I == uuidPart))
                            {
                                
                                WriteLicenseValues(appKeyMain, licenseKeyValue, hourvalue, expiredValue);
                            }
                        }
                        else WriteLicenseValues(appKeyMain, licenseKeyValue, hourvalue, expiredValue);


                    }
                }
            }
            catch
            {
                // A decode or registry error in the block above ends up here and returns false
                // after the message.
                DataScraper.mainFrm frm = new DataScraper.mainFrm();
                DataScraper.WindowTitlePatcher.PatchMsgBox(new string[] { frm.lstAlertBox.Items[10].ToString() });
                MessageBox.Show(frm.extraAlertBox.Items[0].ToString(), StringTable.GetString0(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frm = null;
                return false;
            }
            finally
            {
                if (appKeyMain != null) appKeyMain.Close();
                if (appKeyRoot != null) appKeyRoot.Close();
                Encr = null;
            }

            return true;
        }

        /// <summary>
        /// Writes the three values CheckLicense reads: the key, the hours and the record. Callers
        /// pass encoded values, or the initial value to clear them. The values are flushed so they
        /// are on disk before the caller continues.
        /// </summary>
        private static void WriteLicenseValues(RegistryKey appKey, string keyvalue, string hourvalue, string logvalue)
        {
            appKey.SetValue(StringTable.GetString550(), keyvalue);
            appKey.SetValue(StringTable.GetString551(), hourvalue);
            appKey.SetValue(StringTable.GetString266(), logvalue);
            appKey.Flush();
        }

        /// <summary>
        /// InitializeState passes the encoded BIOS serial as the first argument.
        /// </summary>
        private static void WriteHardwareValues(RegistryKey appKey, string biosSerialValue, string macValue, string uuidValue)
        {
            appKey.SetValue(StringTable.GetString552(), biosSerialValue);
            appKey.SetValue(StringTable.GetString553(), macValue);
            appKey.SetValue(StringTable.GetString554(), uuidValue);
            appKey.Flush();
        }
        /// <summary>
        /// AppState.yp is set before the form opens, and the form's new button is disabled. The
        /// call blocks until the form closes, then the form is disposed.
        /// </summary>
        internal static void ShowBuyForm()
        {
            DataScraper.BuyForm buyform = new DataScraper.BuyForm();
            AppState.yp = true;
            buyform.newButton.Enabled = false;
            buyform.ShowInTaskbar = false;
            buyform.ShowDialog();
            buyform.Dispose();
        }
    }
}
