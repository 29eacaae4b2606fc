/*
 * Helpers used in loading the watch list: a settings folder path under the user's application
 * data, existence checks for folders and files, reading an ASCII file as lines, and splitting one
 * comma-delimited line into fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Joined with a backslash, so the path takes Windows form; the tests overwrite this field.
        /// </summary>
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\KS-QSO-Party";
    }
    public static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }
    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            // Whitespace-only lines count as blank; with skipBlankLines false, all lines are kept.
            return File.ReadAllLines(path, Encoding.ASCII).Where(line => !skipBlankLines || line.Trim().Length > 0).ToList();
        }
    }
    public static class StringFunctions
    {
        // A quoted field keeps its commas and loses its quotes; spaces around a field are trimmed.
        public static List<string> ParseCommaDelimitedData(string data)
        {
            using (var parser = new TextFieldParser(new StringReader(data)))
            {
                parser.SetDelimiters(",");
                return parser.ReadFields().ToList();
            }
        }
    }
}
