/*
 * Keeps the scraper's shared state in static fields: the current MSHTML element and document,
 * capture settings, working lists, and file paths under the user's local application data folder.
 * Other code reads and writes these fields directly, and RefreshVariables puts a subset of them
 * back to starting values.
 */
using System.Collections.Generic;
using mshtml;
using System;
using System.Windows.Forms;
using System.IO;

namespace DataScraper
{
    #region <---  Public Classes  --->
    public class MainVariables
    {
    #region <---  Class Variables  --->
        #region <--- DataScraper Variables ---->
        /// <summary>
        /// Null at start and again after each RefreshVariables call.
        /// </summary>
        public static IHTMLElement ActiveElement = null;
        public static IHTMLDocument2 DOC = null;
        public static int IndexNumber = 0;
        public static int FollowNumber = 0;
        /// <summary>
        /// These strings start from the same string-table entry that RefreshVariables writes back,
        /// so a reset restores their initial values.
        /// </summary>
        public static string ScrapData = Strings.StringTable.GetString0();
        public static string MatchString = Strings.StringTable.GetString0();
        public static string ColumnName = Strings.StringTable.GetString0();
        public static string CaptureType = Strings.StringTable.GetString0();
        public static string GlobalXpath = Strings.StringTable.GetString0();
        public static bool FollowFlag = false;
        /// <summary>
        /// Starts true, unlike the other flags; RefreshVariables touches neither this nor the
        /// Capture flags and ScrapPages, so they keep their values through a reset.
        /// </summary>
        public static bool NextPageMine = true;
        public static string RegEXString = Strings.StringTable.GetString0();
        public static bool CaptureURL = false;
        public static bool CaptureNumber = false;
        public static bool CaptureEmail = false;
        public static string ScrapPages = Strings.StringTable.GetString0();
        #endregion <--- DataScraper Variables ---->

        /// <summary>
        /// Config and MainUrls stay null until RefreshVariables first assigns them, so it has to
        /// run before either list is used.
        /// </summary>
        public static List<ConfigurationClass> Config;

        public static List<string> MainUrls;

        public static string[] ArrayofGlobalXpath;

        #region <--- File Inputs ---->
        /// <summary>
        /// Each path is built once, at type initialization, by plain concatenation of the
        /// LocalApplicationData folder and a string-table suffix, so the suffix must supply its own
        /// separator.
        /// </summary>
        public static string FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString75();
        
        public static string SettingXml = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString76();
        public static string ConfigXml = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString77();
        public static string TasksFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString78();
        public static string linksXml = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString79();
        public static string HistoryXml = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Strings.StringTable.GetString80();
        public static string ShedularXml = Strings.StringTable.GetString0();
        public static string ShedularArg = Strings.StringTable.GetString0();

        public static string ShedulePages = Strings.StringTable.GetString0();  /*saves number of pages  for shedule task*/
        public static string SheduleSaveResult = Strings.StringTable.GetString0();
        public static string link1st = Strings.StringTable.GetString0();
        public static string linklast = Strings.StringTable.GetString0();
        public static int linknumber = 0;
        #endregion <--- File Inputs ---->

        /*------- Condition to number of links variables -------------*/
        public static List<List<string>> FollowLinks;
        /// <summary>
        /// FollowLinks, LinkList, Counter and Step are never reset by RefreshVariables.
        /// </summary>
        public static List<string> LinkList;
        public static int Counter = 0;
        public static int Step = 0;
        #endregion <---  Class Variables  --->

        #region <--- RefreshVariables  --->
        /// <summary>
        /// Resets the element, document, lists, index counters, scraper strings and FollowFlag;
        /// file paths, schedule and link fields are left as they are.
        /// </summary>
        public static void RefreshVariables()
        {
            ActiveElement = null;
            DOC = null;
            // Assigns new lists instead of clearing the old ones, so any reference taken earlier
            // still sees the old contents.
            Config = new List<ConfigurationClass>();

            MainUrls = new List<string>();

            ArrayofGlobalXpath = null;
            
            IndexNumber = 0;
            FollowNumber = 0;
            ScrapData = Strings.StringTable.GetString0();
            MatchString = Strings.StringTable.GetString0();
            ColumnName = Strings.StringTable.GetString0();
            CaptureType = Strings.StringTable.GetString0();
            GlobalXpath = Strings.StringTable.GetString0();
            FollowFlag = false;
            RegEXString = Strings.StringTable.GetString0();           
        }
        #endregion <--- RefreshVariables  --->
    }
    #endregion <---  Public Classes  --->
}
