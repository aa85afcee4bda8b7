/*
 * Reads three machine identifiers through WMI when constructed: a value derived from a UUID
 * property, the BIOS serial, and the address of the first adapter whose flag property is true. It
 * then exposes them along with one fingerprint chosen from them. Each reader writes into its field
 * by ref. ReadUuid catches its own errors and resets its field, but ReadBiosSerial and
 * ReadMacAddress let WMI exceptions escape the constructor. The UUID value is hex-decoded,
 * re-encoded and padded, the BIOS serial is only padded, and the address only has a separator
 * removed.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using DataScraper.Properties;
using Strings;

namespace Licensing
{
    internal class HardwareIdentity
    {
        string uuid = StringTable.GetString0();
        string biosSerial = StringTable.GetString0();
        string macAddress = StringTable.GetString0();
        string seed = StringTable.GetString0();

        /// <summary>
        /// Returned in place of any hardware value when the seed is too short.
        /// </summary>
        string defaultFingerprint = StringTable.GetString574();
        public HardwareIdentity(string seedValue)
        {
            seed = seedValue;

            this.ReadUuid(ref uuid);
            this.ReadBiosSerial(ref biosSerial);
            this.ReadMacAddress(ref macAddress);
        }
        /// <summary>
        /// A seed under 6 characters gives the fixed default. Otherwise the BIOS serial is
        /// preferred, then the UUID, then the address, taking the first one that differs from the
        /// value the fields start with.
        /// </summary>
        internal string Fingerprint()
        {
            if (seed.Length < 6)
                return defaultFingerprint;
            else
            {
                string result = StringTable.GetString0();
                if (biosSerial != StringTable.GetString0())
                    result = biosSerial;
                else if (uuid != StringTable.GetString0())
                    result = uuid;
                else if(macAddress != StringTable.GetString0())
                    result = macAddress;
                return result;
            }
        }


        internal string Uuid()
        {
            return uuid;
        }


        internal string BiosSerial()
        {
            return biosSerial;
        }


        internal string MacAddress()
        {
            return macAddress;
        }


        /// <summary>
        /// Trims the value, then appends the piece keyed by the current length until it is at least
        /// 16 characters long. For example, a 12-character value gets the piece for 12, then the
        /// piece for its new length, and so on. The padding therefore depends only on how long the
        /// trimmed value already is.
        /// </summary>
        internal void PadToLength(ref string value)
        {
            value = value.Trim();

            while (value.Length < 16)
            {
                value = value + this.GetPaddingPart(value.Length);
            }
        }
        
        /// <summary>
        /// Only the first result with a non-null property is used. Each pair of hex digits becomes
        /// one character, so "4142" gives codes 0x41 and 0x42, that is "AB". A pair that is not
        /// hex, or an odd final digit that makes Substring throw, keeps the raw text instead. Any
        /// other failure resets the value.
        /// </summary>
        internal void ReadUuid(ref string value)
        {
            value = StringTable.GetString0();
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.GetString575(), StringTable.GetString576());
                ManagementObjectCollection results = searcher.Get();
                foreach (ManagementObject item in results)
                {
                    if (item == null || item[StringTable.GetString577()] == null)
                        continue;
                    string raw = item[StringTable.GetString577()].ToString();
                    try
                    {
                        for (int i = 0; i < raw.Length; i += 2)
                        {
                            int code = Convert.ToInt32(raw.Substring(i, 2), 16);
                            value = value + Convert.ToChar(code).ToString();
                        }
                        break;
                    }
                    catch
                    {
                        value = raw;
                        break;
                    }
                }
                // The decoded or raw text is re-encoded before the method returns, so the stored
                // identifier is never the raw property.
                value = this.ToHexCode(value.Trim());
            }
            catch
            {
                value = StringTable.GetString0();
            }
        }


        /// <summary>
        /// Takes the property of the first non-null result. ToString throws if that property is
        /// null. Padding runs in finally, so it also runs when a WMI call throws, and the exception
        /// still propagates.
        /// </summary>
        internal void ReadBiosSerial(ref string value)
        {
            ManagementObjectSearcher searcher = null;
            ManagementObjectCollection results = null;
            try
            {
                searcher = new ManagementObjectSearcher(StringTable.GetString578());
                results = searcher.Get();
                foreach (ManagementObject item in results)
                {
                    if (item != null)
                    {
                        value = item.GetPropertyValue(StringTable.GetString579()).ToString();
                        break;
                    }
                }
            }
            finally
            {
                searcher = null;
                results = null;
                this.PadToLength(ref value);
            }
        }


        /// <summary>
        /// The cast throws if the flag property is missing on an adapter, and that exception leaves
        /// the constructor. Only the first adapter with the flag set is used.
        /// </summary>
        internal void ReadMacAddress(ref string value)
        {
            ManagementClass adapters = null;
            ManagementObjectCollection results = null;
            try
            {
                adapters = new ManagementClass(StringTable.GetString580());
                results = adapters.GetInstances();
                foreach (ManagementObject item in results)
                {
                    if ((bool)item[StringTable.GetString581()])
                    {
                        value = item[StringTable.GetString582()].ToString();
                        value = value.Replace(StringTable.GetString560(), StringTable.GetString0());
                        break;
                    }
                }
            }
            finally
            {
                results = null;
                adapters = null;
            }
        }

        /// <summary>
        /// Maps a current length from 0 to 15 to a fixed piece. Any other value returns the initial
        /// value, but PadToLength only calls this for lengths below 16.
        /// </summary>
        private string GetPaddingPart(int counter)
        {
            string part = StringTable.GetString0();

            switch (counter)
            {
                case 0:
                    part = StringTable.GetString583();
                    break;
                case 1:
                    part = StringTable.GetString584();
                    break;
                case 2:
                    part = StringTable.GetString585();
                    break;
                case 3:
                    part = StringTable.GetString586();
                    break;
                case 4:
                    part = StringTable.GetString587();
                    break;
                case 5:
                    part = StringTable.GetString588();
                    break;
                case 6:
                    part = StringTable.GetString589();
                    break;
                case 7:
                    part = StringTable.GetString590();
                    break;
                case 8:
                    part = StringTable.GetString591();
                    break;
                case 9:
                    part = StringTable.GetString592();
                    break;
                case 10:
                    part = StringTable.GetString547();
                    break;
                case 11:
                    part = StringTable.GetString593();
                    break;
                case 12:
                    part = StringTable.GetString594();
                    break;
                case 13:
                    part = StringTable.GetString214();
                    break;
                case 14:
                    part = StringTable.GetString595();
                    break;
                case 15:
                    part = StringTable.GetString596();
                    break;
            }
            return part;
        }

        /// <summary>
        /// Encodes at most the first eight characters, each as its character code written with a
        /// table-supplied format string. The result is padded to at least 16 characters, trimmed
        /// and upper-cased.
        /// </summary>
        private string ToHexCode(string s)
        {
            char[] cs = s.ToCharArray();

            int cntr = 0;

            s = StringTable.GetString0();

            while ((cntr < cs.Length) && (cntr < 8))
            {
                //using the Convert class's method ToInt32 to convert the character into its Unicode value
                s += Convert.ToInt32(cs[cntr]).ToString(StringTable.GetString597());
                cntr++;
            }
            cs = null;
            this.PadToLength(ref s);
            return s.Trim().ToUpper();
        }
    }
}
