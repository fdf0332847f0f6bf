/*
 * Static helpers that write lines of text to files, flatten int arrays and dictionaries into
 * delimited lines, and delete a folder tree. Text uses the system default encoding unless an
 * encoding is passed. The OutputNew methods create or overwrite the file, and the OutputAppend
 * methods add to its end. Each method opens, writes and closes its own writer, so nothing is kept
 * between calls. Array lines go through ConvertIntArrToString, which joins the values and trims
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace Com.Pirate.Common.Utils
{
    public class Output
    {
        public static void OutputNew(string filePath, string oneLineContent)
        {
            // The false argument truncates an existing file; the true passed in OutputAppend keeps
            // the contents and writes after them.
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            sw.WriteLine(oneLineContent);
            sw.Close();
        }

        public static void OutputNew(string filePath, string oneLineContent, Encoding encoding)
        {
            StreamWriter sw = new StreamWriter(filePath, false, encoding);
            sw.WriteLine(oneLineContent);
            sw.Close();
        }

        public static void OutputAppend(string filePath, string oneLineContent)
        {
            StreamWriter sw = new StreamWriter(filePath, true, Encoding.Default);
            sw.WriteLine(oneLineContent);
            sw.Close();
        }

        //some helper function
        public static void OutputNew(string filePath, List<int[]> target)
        {
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            foreach (var tempAry in target)
            {
                // Each array becomes one line of tab-separated values, e.g. {1, 2, 3} gives
                // 1<tab>2<tab>3.
                sw.WriteLine(ConvertIntArrToString(tempAry));
            }
            sw.Close();
        }

        public static void OutputNew<T>(string filePath, Dictionary<string, T> target)
        {
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default))
            {
                foreach (var tempStr in target.Keys)
                {
                    // One line per key as "key:<tab>value"; a null value throws, and the file is
                    // closed.
                    sw.WriteLine(tempStr + ":\t" + target[tempStr].ToString());
                }
            }
        }
        public static void OutputNew<T>(string filePath, Dictionary<string, T[]> target)
        {
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            foreach (var tempStr in target.Keys)
            {
                string str = "";
                foreach (T tempAry in target[tempStr])
                {
                    // Values are joined with tabs and Trim drops the trailing tab, e.g. key k with
                    // {4, 5} writes k:<tab>4<tab>5. Trim also strips whitespace at the outer ends
                    // of the first and last values' text.
                    str += tempAry.ToString() + "\t";
                }
                sw.WriteLine(tempStr + ":\t" + str.Trim());
            }
            sw.Close();
        }

        public static void OutputAppend<T>(string filePath, Dictionary<string, T[]> target)
        {
            StreamWriter sw = new StreamWriter(filePath, true, Encoding.Default);
            foreach (var tempStr in target.Keys)
            {
                string str = "";
                foreach (T tempAry in target[tempStr])
                {
                    str += tempAry.ToString() + "\t";
                }
                sw.WriteLine(tempStr + ":\t" + str.Trim());
            }
            sw.Close();
        }

        public static void OutputNew(string filePath, Dictionary<string, int[]> target, string splitString)
        {
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            string str;
            foreach (var tempStr in target.Keys)
            {
                // The separator is appended after every value and only whitespace is trimmed, so
                // splitString "," turns {1, 2} into 1,2, with the trailing comma kept.
                str = ConvertIntArrToString(target[tempStr], splitString);
                // Each line is the key, a colon and a tab, then the joined values.
                str = tempStr + ":\t" + str;
                sw.WriteLine(str);
            }
            sw.Close();
        }

        public static string ArrayToString(int[] target)
        {
            string result = "";
            foreach (var temp in target)
            {
                // Values are concatenated with no separator, so {1, 23} and {12, 3} both give 123.
                result += temp.ToString();
            }
            return result;
        }

        public static string ArrayToString(List<int> target)
        {
            string result = "";
            foreach (var temp in target)
            {
                result += temp.ToString();
            }
            return result;
        }

        public static string ArrayToString(object[] target)
        {
            string result = "";
            foreach (var temp in target)
            {
                result += temp.ToString();
            }
            return result;
        }
   
        /// <summary>
        /// Takes arrays of any value type boxed as ValueType, each formatted by its own ToString
        /// and joined with no separator.
        /// </summary>
        public static string ArrayToString(ValueType[] target)
        {
            string result = "";
            foreach (var temp in target)
            {
                result += temp.ToString();
            }
            return result;
        }
 
        #region private method

        private static string ConvertIntArrToString(int[] target)
        {
            return ConvertIntArrToString(target, "\t");
        }

        private static string ConvertIntArrToString(int[] target, string splitString)
        {
            string result = "";
            foreach (int temp in target)
            {
                // An empty array yields an empty string.
                result = result + temp.ToString() + splitString;
            }
            return result.Trim();
        }
  
        #endregion


        public static void Print(int[] target)
        {
            Print(target, "\t");
        }

        public static void Print(int[] target, string splitString)
        {
            // Prints the same text that ConvertIntArrToString produces for a file line.
            Console.WriteLine(ConvertIntArrToString(target, splitString));
        }

        public static void DeleteFolder(string folderFullPath)
        {
            DirectoryInfo info = new DirectoryInfo(folderFullPath);
            // Files are removed first and subfolders recursively next, because Directory.Delete
            // without recursion only removes an empty folder.
            foreach (FileInfo tempFile in info.GetFiles())
            {
                System.IO.File.Delete(tempFile.FullName);
            }
            foreach (DirectoryInfo tempDir in info.GetDirectories())
            {
                DeleteFolder(tempDir.FullName);
            }
            Directory.Delete(folderFullPath);
        }
    }
}
