using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Com.Pirate.Common.Utils;
namespace Com.Pirate.Common.IO
{
    /// <summary>
    /// read the content from the source file
    /// </summary>
    public static class FileReader
    {
        /// <summary>
        /// read the file line by line, NOTES encoding as Encoding.Default
        /// </summary>
        /// <returns>contents</returns>
        public static List<string> ReadFileContent(this string targetFileFullName)
        {
            // This uses the same Encoding.Default as the FileWriter overloads that take no
            // encoding.
            return ReadFileContent(targetFileFullName, Encoding.Default);
        }
        /// <summary>
        /// read the file line by line
        /// </summary>
        /// <returns>contents</returns>
        public static List<string> ReadFileContent(this string targetFileFullName, Encoding encoding)
        {
            List<string> res = new List<string>();
            StreamReader sr = new StreamReader(targetFileFullName, encoding);
            // Peek returns -1 only at end of stream, so a missing file throws in the constructor
            // before this loop runs. A trailing newline does not yield an extra empty entry, and
            // an empty file gives an empty list.
            while (sr.Peek() != -1)
            {
                res.Add(sr.ReadLine());
            }
            sr.Close();
            return res;
        }
        /// <summary>
        /// The default separators match what FileWriter writes for dictionaries of arrays: ":"
        /// after the key and "\t" between values.
        /// </summary>
        public static Dictionary<string, string[]> ReadFileContentIntoDictionary(this string targetFileFullName)
        {
            return ReadFileContentIntoDictionary(targetFileFullName, new string[] { ":" }, new string[] { "\t" });
        }
        public static Dictionary<string, string[]> ReadFileContentIntoDictionary(this string targetFileFullName,string[] keyValueSplit, string[] valueArrSplit)
        {
            Dictionary<string, string[]> res = new Dictionary<string, string[]>();
            string[] strArr;
            // Lines are always read with Encoding.Default here.
            foreach (string str in targetFileFullName.ReadFileContent())
            {
                strArr = str.Split(keyValueSplit, 2, StringSplitOptions.None);
                // Everything after the first separator becomes the value, so a value may hold the
                // separator itself. For example, "k:\ta\tb" gives key "k" with values {"a","b"}. A
                // line with no separator throws IndexOutOfRangeException, which includes a blank
                // line. A repeated key throws ArgumentException from Add.
                res.Add(strArr[0].Trim(), strArr[1].Trim().Split(valueArrSplit,StringSplitOptions.None));
            }
            return res;
        }
        public static Dictionary<string, string> ReadFileContentIntoDictionary(this string targetFileFullName, string[] keyValueSplit)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            string[] strArr;
            foreach (string str in targetFileFullName.ReadFileContent())
            {
                strArr = str.Split(keyValueSplit, 2, StringSplitOptions.None);
                // The key is trimmed but the value is kept as it is. For example, "k:\t5" gives
                // the value "\t5". The rules for a missing separator and a repeated key are the
                // same as in the overload above.
                res.Add(strArr[0].Trim(), strArr[1]);
            }
            return res;
        }

        /// <summary>
        /// open a specified file
        /// </summary>
        /// <param name="title">title displayed at form</param>
        /// <returns>file path</returns>
        public static string OpenFile(string title)
        {
            OpenFileDialog ofdFile = new OpenFileDialog();
            ofdFile.Title = title;
            // Any result other than OK, including Cancel, returns null, so callers must check for
            // null before using the path.
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                return ofdFile.FileName;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// open a specified file
        /// </summary>
        /// <returns>file path</returns>
        public static string OpenFile()
        {
            return OpenFile("");
        }
        /// <summary>
        /// open specified files with title
        /// </summary>
        /// <param name="title">title displayed at form</param>
        /// <returns>file paths</returns>
        public static string[] OpenFiles(string title)
        {
            OpenFileDialog ofdFile = new OpenFileDialog();
            ofdFile.Title = title;
            ofdFile.Multiselect = true;
            // Filters are paired as "label|pattern". The first pair, xml, is selected when the
            // dialog opens.
            ofdFile.Filter = "xml files(*.xml)|*.xml|log files(*.log)|*.log|txt files (*.txt)|*.txt|All files (*.*)|*.*";
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                // FileNames holds every selected path, and holds one element when only one file is
                // chosen.
                return ofdFile.FileNames;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// open specified files
        /// </summary>
        /// <returns>file paths</returns>
        public static string[] OpenFiles()
        {
            return OpenFiles("");
        }

        /// <summary>
        /// save file directly
        /// </summary>
        /// <returns>file path</returns>
        public static string SaveFile(string title)
        {
            SaveFileDialog sfdSave = new SaveFileDialog();
            sfdSave.Title = title;
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                return sfdSave.FileName;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// save file directly
        /// </summary>
        /// <param name="filter">dialog filter, e.g. "txt|*.txt|all files(*.*)|*.*"</param>
        /// <returns>file path</returns>
        public static string SaveFile(string title, string filter)
        {
            SaveFileDialog sfdSave = new SaveFileDialog();
            // A filter string with an odd number of "|"-separated parts makes the Filter setter
            // throw ArgumentException.
            sfdSave.Filter = filter;
            sfdSave.Title = title;
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                return sfdSave.FileName;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// save file directly
        /// </summary>
        /// <returns>file path</returns>
        public static string SaveFile()
        {
            return SaveFile("");
        }
        /// <summary>
        /// select an existed folder
        /// </summary>
        /// <param name="title">description displayed at form</param>
        /// <returns>folder path</returns>
        public static string OpenFolder(string title)
        {
            // The previously chosen folder is preselected so the dialog reopens where the user
            // last was.
            string defaultPath = Constant.Instance["DefaultFolder"];
            FolderBrowserDialog fbdReadFolder = new FolderBrowserDialog();
            fbdReadFolder.Description = title;
            // MyComputer as root lets any drive be browsed. SelectedPath must lie under this root
            // to be preselected.
            fbdReadFolder.RootFolder = Environment.SpecialFolder.MyComputer;
            fbdReadFolder.SelectedPath = defaultPath;
            // Any result other than OK, including Cancel, returns null, as OpenFile does.
            if (fbdReadFolder.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            if (fbdReadFolder.SelectedPath != "")
            {
                // Only a non-empty selection is stored, so an empty value never overwrites the
                // remembered folder.
                Constant.Instance["DefaultFolder"] = fbdReadFolder.SelectedPath;
            }
            return fbdReadFolder.SelectedPath;
        }
        /// <summary>
        /// select an existed folder
        /// </summary>
        /// <returns>folder path</returns>
        public static string OpenFolder()
        {
            return OpenFolder("");
        }
    }
}
