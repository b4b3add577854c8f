/*
 * Helpers shared by the CSV converters: they read a file into a list of lines, with an optional
 * header skip, build a directory prefix for sibling files, and parse doubles with a fixed '.'
 * separator as well as yes/no or true/false flags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BelveVik.Data
{
    abstract class ConvertCsvBaseClass
    {
        /// <summary>
        /// Lines are read until Peek reports the end of the file, so blank lines are kept as empty
        /// strings.
        /// </summary>
        protected List<string> ReadDataFromCsv(string fileName, bool skipFirstLine)
        {
            StreamReader sr = new StreamReader(fileName);
            
            List<string> list = new List<string>();
            
            if (skipFirstLine) sr.ReadLine(); //skip the first line

            while (sr.Peek() >= 0)
            {
                list.Add(sr.ReadLine()); //read file to end
            }
            sr.Close();
            return list;
        }

        protected string GetDirectoryFromFullPath(string fullPath)
        {
            // Keeps a trailing separator so a file name can be appended directly.
            return Path.GetDirectoryName(fullPath) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The fixed '.' separator makes "1.5" parse as 1.5 whatever the machine culture.
        /// </summary>
        protected double ToDouble(string item)
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            return Convert.ToDouble(item, nfi);
        }

        /// <summary>
        /// Yes and no are matched without regard to case; anything else goes to Convert.ToBoolean,
        /// which accepts true/false and throws FormatException otherwise.
        /// </summary>
        protected bool ToBoolean(string item)
        {
            if (item.ToLower() == "yes") return true;
            if (item.ToLower() == "no") return false;
            return Convert.ToBoolean(item);
        }
    }
}
