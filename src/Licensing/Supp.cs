/*
 * Holds the shared settings of the licensing layer and the helpers that talk to the program's web
 * service. AppState keeps static values loaded from StringTable when the type is first touched.
 * Cipher builds request URLs from those values plus caller parameters, fetches them over HTTP and
 * hands back the body through one static field. It also compares a served revision number against
 * the running assembly's. Codec scales each character of a trimmed string by the string's length
 * plus one and divides it back, and all network and process calls swallow their exceptions and
 * fall back to fixed strings or false.
 */
using System;
using System.Windows.Forms;
using DataScraper;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using StringTable = Strings.StringTable;


namespace Licensing
{
    /// <summary>
    /// Static-only state shared across the program: every initializer runs once, at first access to
    /// the class, and later writes are seen by every reader.
    /// </summary>
    class AppState
    {
        internal static DateTime LastCheckTime;
        internal static DateTime NextCheckTime;
        internal static DateTime ExpiryDate;
        internal static DateTime NextUpdateTime;
        /// <summary>
        /// Several fields share one source: ReportUrl and ExportUrl both read GetString520, and
        /// ProductParam, SupportUrl and FallbackUrl all read GetString518.
        /// </summary>
        internal static string ApiKeyParam = StringTable.GetString516(), UserParam = StringTable.GetString517(), ProductParam = StringTable.GetString518(),  SessionParam = StringTable.GetString519(), ReportUrl = StringTable.GetString520(), ExportUrl = StringTable.GetString520(), LoginUrl = StringTable.GetString521(), VersionUrl =  StringTable.GetString522(), HomePageUrl = StringTable.GetString523(), SupportUrl = StringTable.GetString518(), FallbackUrl = StringTable.GetString518(),  UpdateUrl = StringTable.GetString524();
        internal static int MaxRetries = 25;
        internal static string DataFilePath = StringTable.GetString0();
        internal static double TimeoutSeconds = 30;
        internal static string CultureName = StringTable.GetString230();
        internal static string DefaultUserAgent = StringTable.GetString0();
        internal static string ProxyHost = StringTable.GetString0();
        internal static string VersionParam = StringTable.GetString0();
        internal static string LanguageParam = StringTable.GetString0();
        internal static string PlatformParam = StringTable.GetString0();
        internal static string BuildParam = StringTable.GetString0();
        internal static bool IsEnabled = true;
        internal static string ClientIdParam = StringTable.GetString0();
        internal static string ClientSecretParam = StringTable.GetString0();
        internal static int ErrorCount = 0;
        internal static bool IsDebug = false;
        /// <summary>
        /// Enum ToString gives the member name, so this holds "A".
        /// </summary>
        internal static string DefaultFormat = TrialState.A.ToString();
        internal static KeyState DefaultMode = KeyState.a;
        internal static bool IsVerbose = false;
        internal static bool ShowAlerts = false;
        internal static bool AutoStart = true;
        internal static bool SkipUpdate = false;
        internal static bool KeepHistory = false;
        internal static bool UseProxy = false;
        internal static bool CompressData = false;
        internal static bool LogRequests = true;
        internal static bool StrictMode = false;
        internal static int RetryDelaySeconds = 5;
        internal static bool ReadOnlyMode = false;
        internal static bool IsPaused = false;
        internal static bool HasError = false;
        internal static bool IsLoaded = false;
        internal static bool IsCanceled = false;
        internal static bool IsConnected = false;
        internal static string TempFolder = StringTable.GetString525();
        internal static string LogFilePath = StringTable.GetString526();
        // Members the rest of the program reads.
        internal static bool IsBusy, ym, yp, yl, StopRequested, professional, DeepHtmlEditor;
        internal static DateTime yg, ye;
        internal static int yc, yi;
        internal static string j = StringTable.GetString0(), J = StringTable.GetString0(), I = StringTable.GetString0(), i = StringTable.GetString0(), h = StringTable.GetString0(), G = StringTable.GetString0();
        internal static string CurrentUrl = StringTable.GetString0(), SaveFormat = StringTable.GetString0();
        internal static string f = StringTable.GetString599(), e = StringTable.GetString600(), ya = StringTable.GetString601(), F = StringTable.GetString602(), A = StringTable.GetString603(), a = StringTable.GetString604();
        internal static string M = StringTable.GetString605(), l = StringTable.GetString606(), HelpUrl = StringTable.GetString607(), PurchaseUrl = StringTable.GetString608(), D = StringTable.GetString609();
    };
    class Cipher
    {
        /// <summary>
        /// These fields are static and rewritten by every request, so the URL builders only return
        /// their own result when they are not called from two threads at once.
        /// </summary>
        static System.Net.HttpWebRequest apiRequest;
        static System.Net.WebResponse response;
        internal static mainFrm mainForm;
        /// <summary>
        /// content is the single channel through which CreateRequest hands the fetched body back to
        /// the BuildUrl methods.
        /// </summary>
        static string webSite = StringTable.GetString546(), content = StringTable.GetString0();

        // complete URL communication used
        #region url_communication
        internal static string  BuildUrl(string param1, string param2, string param3, string param4) 
        {
            // The URL is plain concatenation of StringTable pieces around webSite, the AppState
            // version, platform, language, key, user and product values, and the four caller
            // parameters. TimeoutSeconds and ExpiryDate are appended last, turned to text by their
            // default ToString.
            string SampleUrl = StringTable.GetString527() + webSite + StringTable.GetString528() + AppState.VersionParam +
                                         StringTable.GetString529() + AppState.PlatformParam + StringTable.GetString530() + AppState.LanguageParam +
                                         StringTable.GetString531() + AppState.ApiKeyParam + StringTable.GetString532() + AppState.UserParam +
                                         StringTable.GetString533() + AppState.ProductParam + StringTable.GetString534() + param1 +
                                         StringTable.GetString535() + param2 + StringTable.GetString536() + param3 +
                                         StringTable.GetString537() + param4 +
                                           StringTable.GetString538() + AppState.TimeoutSeconds + StringTable.GetString539() + AppState.ExpiryDate;            
                        
            CreateRequest(SampleUrl);
            return content;
        }

        internal static string BuildUrl(string param1)
        {
            // Uses the same query tail as the four-argument form, but param1 goes after a
            // different path piece and no timeout or expiry is appended.
            string SampleUrl = StringTable.GetString527() + webSite + StringTable.GetString540() + param1 +
                                         StringTable.GetString541() + AppState.VersionParam +
                                         StringTable.GetString529() + AppState.PlatformParam + StringTable.GetString530() + AppState.LanguageParam +
                                         StringTable.GetString531() + AppState.ApiKeyParam + StringTable.GetString532() + AppState.UserParam +
                                        StringTable.GetString533() + AppState.ProductParam;

            CreateRequest(SampleUrl);
            return content;
        }

        internal static string  BuildUrl(string param1, string param2, string param3, string param4, string param5) 
        {
            // In the five-argument form param1 fills the path slot and param2 to param5 fill the
            // four parameter slots of the first overload, with no timeout or expiry.
            string SampleUrl = StringTable.GetString527() + webSite + StringTable.GetString542() + param1 +
                                         StringTable.GetString541() + AppState.VersionParam +
                                         StringTable.GetString529() + AppState.PlatformParam + StringTable.GetString530() + AppState.LanguageParam +
                                         StringTable.GetString531() + AppState.ApiKeyParam + StringTable.GetString532() + AppState.UserParam +
                                        StringTable.GetString533() + AppState.ProductParam + StringTable.GetString534() + param2 +
                                         StringTable.GetString535() + param3 + StringTable.GetString536() + param4 +
                                           StringTable.GetString537() + param5;

            CreateRequest(SampleUrl);
            return content;

        }

        internal static string BuildAltUrl(string param1)
        {
            // Identical to the one-argument BuildUrl apart from the path piece GetString543.
            string SampleUrl = StringTable.GetString527() + webSite + StringTable.GetString543() + param1 +
                                         StringTable.GetString541() + AppState.VersionParam +
                                         StringTable.GetString529() + AppState.PlatformParam + StringTable.GetString530() + AppState.LanguageParam +
                                         StringTable.GetString531() + AppState.ApiKeyParam + StringTable.GetString532() + AppState.UserParam +
                                        StringTable.GetString533() + AppState.ProductParam;

            CreateRequest(SampleUrl);
            return content;
        }

        /// <summary>
        /// Downloads the whole body of str into content. On any failure, whether a bad URL, a
        /// network error or a read error, content becomes GetString544 instead, so callers always
        /// get a string and can only spot a failure by comparing with that string.
        /// </summary>
        private static void CreateRequest(string str)
        {
            try
            {
                apiRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(str);
                response = apiRequest.GetResponse();
                System.IO.Stream ReceiveStream = response.GetResponseStream();
                System.IO.StreamReader readStream = new System.IO.StreamReader(ReceiveStream);
                content = readStream.ReadToEnd();
                apiRequest.Abort();
                return;
            }
            catch
            {
                content = StringTable.GetString544();
                return;
            }
        }

        
        // only used here
        private static string CreateRequest1(string str)
        {
            // Does the same download as CreateRequest but returns the body in a local, leaving the
            // shared content field untouched.
            string ct = StringTable.GetString0();
            try
            {
                apiRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(str);
                response = apiRequest.GetResponse();
                System.IO.Stream ReceiveStream = response.GetResponseStream();
                System.IO.StreamReader readStream = new System.IO.StreamReader(ReceiveStream);
                ct = readStream.ReadToEnd();
                apiRequest.Abort();
            }
            catch
            {
                ct = StringTable.GetString544();
            }
            return ct;
        }
        #endregion


        #region supplementary procedures
        /// <summary>
        /// Returns true only when the number served at VersionUrl is larger than the running
        /// assembly's revision, after optionally asking the user and then disposing mini. readMsg
        /// decides whether any message box is shown.
        /// </summary>
        internal static bool CheckForUpdate(bool readMsg, mainFrm mini)
        {
            // Stored in the static mainForm because the message texts come from its list boxes.
            mainForm = mini;
            try
            {
                // Convert.ToInt16 throws on text that is not a whole number within -32768..32767,
                // so such a body, including the failure string if it does not parse, lands in the
                // catch and gives false.
                int cRnum = Convert.ToInt16(CreateRequest1(AppState.VersionUrl));
                Version versionInfo = Assembly.GetExecutingAssembly().GetName().Version;
                int mRnum = versionInfo.Revision;

                if (cRnum > mRnum)
                {
                    if (readMsg)
                    {
                        string newVerMsg = StringTable.GetString545();
                        newVerMsg = mainForm.extraAlertBox.Items[11].ToString() + StringTable.GetString290() + mainForm.extraAlertBox.Items[12].ToString();
                        WindowTitlePatcher.PatchMsgBox(new string[] { mainForm.lstAlertBox.Items[10].ToString(), mainForm.lstAlertBox.Items[13].ToString() });
                        DialogResult rel = MessageBox.Show(newVerMsg, mainForm.extraAlertBox.Items[11].ToString(),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                        if (rel == DialogResult.OK)                        {
                            try
                                {
                                    Process.Start(AppState.HomePageUrl);
                                }
                                catch (Exception)
                                {
                                }
                        }
                    }
                    // The form is disposed whether or not a message was shown and the static
                    // reference is cleared, so the caller must not use mini after a true result.
                    mainForm.Dispose();
                    mainForm = null;
                    return true;
                }
                else
                {
                    if (readMsg)
                    {
                        WindowTitlePatcher.PatchMsgBox(new string[] { mainForm.lstAlertBox.Items[10].ToString() });
                        MessageBox.Show(mainForm.extraAlertBox.Items[20].ToString(), StringTable.GetString0(),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception, including a parse failure or a list-box index out of range, ends
                // here with false.
                if (readMsg)
                {
                    WindowTitlePatcher.PatchMsgBox(new string[] { mainForm.lstAlertBox.Items[10].ToString() });
                    MessageBox.Show(mainForm.extraAlertBox.Items[17].ToString(), StringTable.GetString0(),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;
            }
        }

        /// <summary>
        /// Runs Process.Start on a new thread so the caller does not wait. The path is first placed
        /// in a ProcessLauncher, because the thread needs a parameterless method.
        /// </summary>
        internal static void LaunchInBackground(string contentItem)
        {
            ProcessLauncher launcher = new ProcessLauncher();
            launcher.TargetPath = contentItem;
            try
            {
                Thread MenHandle = new Thread(launcher.Launch);
                MenHandle.Start();
            }
            catch
            { }
        }

        /// <summary>
        /// Carries the target path into the thread. Exceptions from Process.Start are swallowed
        /// inside Launch, since one escaping on that thread would be unhandled and would end the
        /// process.
        /// </summary>
        private sealed class ProcessLauncher
        {
            public string TargetPath;
            internal void Launch()
            {
                try
                {
                    Process.Start(TargetPath);
                }
                catch
                { }
            }
        }

        #endregion

    }

    /// <summary>
    /// Length-keyed character scaling: Encode multiplies every code by length+1 and Decode divides
    /// by length+1, both using the length after Trim.
    /// </summary>
    class Codec
    {
       internal string Encode(string value)
        {
            string result = StringTable.GetString0();

            // Trimming first makes the key the length of the trimmed text, and a null value throws
            // here.
            value = value.Trim();

            // Input equal to StringTable.GetString0() after trimming skips the loop and returns
            // result, which starts as that same value.
            if (value != StringTable.GetString0())
            {
                char[] chars = value.ToCharArray();
                int i = 0, ch = 0, length = chars.Length;
                while (i < length)
                {
                    ch = chars[i];
                    // ch + ch*length equals ch*(length+1), so for "ab" (length 2) 'a' 97 becomes
                    // 291 and 'b' 98 becomes 294.
                    ch = ch + (ch * length);
                    // The cast keeps only the low 16 bits, so Decode restores a character only
                    // while code*(length+1) stays at most 65535.
                    chars[i] = (char)ch;
                    i++;
                }
                result = new string(chars);
                chars = null;
            }
            return result;
        }
       internal string Decode(string value)
        {
            string result = StringTable.GetString0();

            value = value.Trim();

            if (value != StringTable.GetString0())
            {
                char[] chars = value.ToCharArray();
                int i = 0, ch = 0, length = chars.Length;
                while (i < length)
                {
                    ch = chars[i];
                    // Integer division undoes Encode: 291/3 gives 97 and 294/3 gives 98, turning
                    // the pair back into "ab", provided the length here equals the trimmed length
                    // Encode saw.
                    ch = ch / (length + 1);
                    chars[i] = (char)ch;
                    i++;
                }
                result = new string(chars);
                chars = null;
            }
            return result;
        }
    }

    // Their ToString() is stored in the registry and compared, so the names stay as called.
    enum KeyState { A, a }
    enum TrialState { A, a }

    /// <summary>
    /// Holds a pair of strings, and the constructor puts its first argument in Name and its second
    /// in Value.
    /// </summary>
    struct StringPair
    {
        internal string Name;
        internal string Value;
        public StringPair(string file, string path)
        {
            this.Name = file;
            this.Value = path;
        }
    };
}
