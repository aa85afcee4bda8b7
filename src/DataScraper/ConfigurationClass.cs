/*
 * Holds one configuration entry as public fields with defaults: text fields start as
 * StringTable.GetString0(), numbers at 0, and NextPageMine is the only flag that starts true.
 */
using System;
using Strings;

namespace DataScraper
{
    public class ConfigurationClass
    {
        public string Xpath          = StringTable.GetString0();
        public string Type           = StringTable.GetString0();
        public string ColumnName     = StringTable.GetString0();
        public bool   FollowLink     = false;
        public bool   CaptureURL     = false;
        public bool   CaptureNumber  = false;
        public bool   CaptureEmail   = false;
        public int    FollowNumber   = 0;
        public string Pages          = StringTable.GetString0();
        public string RegEXEpression = StringTable.GetString0();
        /// <summary>
        /// Defaults to true, unlike the other flags.
        /// </summary>
        public bool   NextPageMine   = true;

        public ConfigurationClass()
        {
        }
    }
}
