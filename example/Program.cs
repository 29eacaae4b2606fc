/*
 * Loads the watch list once, then reports for each command-line argument whether it is listed and,
 * if so, its entry.
 */
using System;

namespace ZalleDor
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WatchList.OpenWatchListFile();
            foreach (var call in args)
            {
                Console.WriteLine(call + ": " + (WatchList.SearchWatchListBool(call) ? "on the watch list: " + WatchList.SearchWatchList(call) : "not on the watch list"));
            }
        }
    }
}
