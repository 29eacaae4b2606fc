/*
 * Loads a comma-delimited watch list file into a shared static list and answers callsign lookups
 * against it. OpenWatchListFile must run before the searches can find anything; it derives the
 * folder from the user settings path, empties the list, then adds one record per file line.
 * Lookups use exact, case-sensitive equality and take the first matching record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public class WatchListRecords
    {
        /// <summary>
        /// Shared by every caller: OpenWatchListFile clears and refills it, and both search methods
        /// read it.
        /// </summary>
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }
    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }
    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            var WatchListPath = MainWorker.userPathSettings;
            // A path ending in "\KS-QSO-Party" becomes one ending in "\ACLog"; if that folder is
            // absent, the method returns and leaves the list as it was.
            WatchListPath = WatchListPath.Replace("KS-QSO-Party", "ACLog");
            if (!ApplicationPath.DirectoryExists(WatchListPath))
            {
                return;
            }
            else
            {
                WatchListPath = WatchListPath + "\\WatchList.txt";
                try
                {
                    // clear the watchlist
                    WatchListRecords.WatchlistRecords.Clear();
                    // The list is already cleared here, so a missing file leaves it empty.
                    if (ApplicationPath.FileExists(WatchListPath))
                    {
                        foreach (var record in FileFunctions.ReadAsciiFile(WatchListPath, true))
                        {
                            VariablesWatchListRecords Varrecord = new VariablesWatchListRecords();
                            // A line "K1ABC,Friend" gives Call "K1ABC" and Description "Friend"; a
                            // line with one field gets an empty Description.
                            List<string> parsedRecord = StringFunctions.ParseCommaDelimitedData(record);
                            Varrecord.Call = parsedRecord[0];
                            Varrecord.Description = parsedRecord.Count > 1 ? parsedRecord[1] : "";
                            WatchListRecords.WatchlistRecords.Add(Varrecord);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception becomes a message box instead of propagating, and records
                    // added before it stay in the list.
                    MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public static string SearchWatchList(string Callsign)
        {

            // Returns "" both when no record matches and when the matching record has an empty
            // Description.
            VariablesWatchListRecords Match = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
            if (Match !=null) 
            { 
                return Match.Description;
            }
            else return "";

        }
        
        /// <summary>
        /// Same lookup as SearchWatchList, but reports only whether a record exists.
        /// </summary>
        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {


                VariablesWatchListRecords Match = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
                if (Match != null)
                {
                    return true;
                }
                else return false;
            }
            catch { return false; }

        }

    }
    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            return false;
        }
    }
}
