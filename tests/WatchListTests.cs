/*
 * Tests for loading and looking up the watch list. Each test points the settings path at a fresh
 * temporary folder, optionally writes WatchList.txt into an ACLog folder beside it, and loads it.
 * A WinForms timer closes any dialog the load raises, so a failed load returns the dialog title
 * instead of blocking. The tests check quoted fields, trimming, duplicates, case-sensitive lookup,
 * a missing folder or file, and a malformed line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        // Settings folder in a fresh temporary folder, with or without the other program's folder and its WatchList.txt.
        static void Settings(bool otherFolder, string text)
        {
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(root + "/KS-QSO-Party");
            if (otherFolder)
            {
                Directory.CreateDirectory(root + "/ACLog");
            }
            if (text != null)
            {
                File.WriteAllText(root + "/ACLog/WatchList.txt", text);
            }
            MainWorker.userPathSettings = root + "\\KS-QSO-Party";
        }

        // Loads the watch list, closing its error dialog if one shows; returns that dialog's title.
        static string Load()
        {
            string shown = null;
            using (var timer = new Timer { Interval = 200 })
            {
                // Tick only runs while messages are pumped, as in the dialog's own modal loop, so
                // it can close a dialog that OpenWatchListFile is waiting on.
                timer.Tick += (s, e) =>
                {
                    if (Application.OpenForms.Count > 0)
                    {
                        shown = Application.OpenForms[0].Text;
                        Application.OpenForms[0].Close();
                    }
                };
                timer.Start();
                WatchList.OpenWatchListFile();
            }
            return shown;
        }

        [Fact]
        public void LoadsFileAndAnswersLookUps()
        {
            // The quoted comma stays in the entry, the first of two K0ABC lines wins with its
            // spaces trimmed, and lines with no comma or an empty second field still count.
            Settings(true, "W1AW,\"Hiram, HQ\"\nK1ONLY\n\nK0ABC, first \nK0ABC,second\nN0NE,\n");
            Assert.Null(Load());
            Assert.Equal("Hiram, HQ", WatchList.SearchWatchList("W1AW"));
            Assert.Equal("first", WatchList.SearchWatchList("K0ABC"));
            Assert.True(WatchList.SearchWatchListBool("K1ONLY"));
            Assert.True(WatchList.SearchWatchListBool("N0NE"));
            Assert.False(WatchList.SearchWatchListBool("w1aw"));
            Assert.Equal("", WatchList.SearchWatchList("W9XYZ"));
        }

        [Fact]
        public void MissingFolderKeepsListAndMissingFileEmptiesIt()
        {
            Settings(true, "W1AW,HQ");
            Load();
            // Without the ACLog folder, the earlier W1AW entry is expected to stay loaded.
            Settings(false, null);
            Load();
            Assert.Equal("HQ", WatchList.SearchWatchList("W1AW"));
            Settings(true, null);
            Load();
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void MalformedLineShowsErrorAndKeepsEarlierRecords()
        {
            Settings(true, "W1AW,HQ\nK0ABC,\"open\nN0NE,late");
            Assert.Equal("Error Opening Watch List", Load());
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Assert.False(WatchList.SearchWatchListBool("N0NE"));
        }
    }
}
