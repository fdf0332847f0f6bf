using System.Collections.Generic;
using System.Text;
using System.IO;
using Com.Pirate.Common.Utils;
namespace Com.Pirate.Common.IO
{
    /// <summary>
    /// contain methods for cs file to write content
    /// </summary>
    public static class FileWriter
    {
        /// <summary>
        /// clear the specified file
        /// </summary>
        /// <param name="filePath">file path</param>
        public static void ClearFile(this string filePath)
        {
            // Opening with append set to false truncates an existing file to zero length, or
            // creates an empty one. Closing at once releases the handle so other writers can open
            // the file.
            StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
            sw.Close();
        }
        #region generic type write strategy implements
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a list; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        /// <param name="encoding">specific encoding</param>
        public static void NewWriteToFile(this List<string> targetContents, string targetFileFullName, Encoding encoding)
        {
            // Append is false, so any earlier content is replaced. Each element becomes one line,
            // and an empty list leaves an empty file.
            StreamWriter sw = new StreamWriter(targetFileFullName, false, encoding);
            foreach (string str in targetContents)
            {
                sw.WriteLine(str);
            }
            sw.Close();
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a list; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void NewWriteToFile(this List<string> targetContents, string targetFileFullName)
        {
            // Encoding.Default is the system ANSI code page, not UTF-8. FileReader.ReadFileContent
            // without an encoding uses the same default, so the two round-trip.
            NewWriteToFile(targetContents, targetFileFullName, Encoding.Default);
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a list with arrayed element; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        /// <param name="encoding">specific encoding</param>
        /// <param name="splitStr">split string between elements,string.empty is the default value</param>
        public static void NewWriteToFile<T>(this List<T[]> targetContents, string targetFileFullName, Encoding encoding, string splitStr)
        {
            // Each array becomes one line, with its elements joined by splitStr through
            // Conversion.ArrayToString.
            StreamWriter sw = new StreamWriter(targetFileFullName, false, encoding);
            foreach (T[] arr in targetContents)
            {
                sw.WriteLine(Conversion.ArrayToString<T>(arr, splitStr));
            }
            sw.Close();
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a list with arrayed element; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void NewWriteToFile<T>(this List<T[]> targetContents, string targetFileFullName)
        {
            // With an empty separator the elements run together. For example, {1,2,3} is written
            // as "123" and cannot be split back.
            NewWriteToFile<T>(targetContents, targetFileFullName, Encoding.Default, "");
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="splitString">split string between the elements of a value</param>
        public static void NewWriteToFile<T>(this Dictionary<string, T[]> target, string filePath, string splitString)
        {
            // The order of the encoding and separator arguments differs from the list overloads. A
            // separator passed here lands in the splitString parameter.
            NewWriteToFile<T>(target, filePath, splitString, Encoding.Default);
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName, empty string is the value by default
        /// </summary>
        public static void NewWriteToFile<T>(this Dictionary<string, T[]> target, string filePath)
        {
            NewWriteToFile<T>(target, filePath, "", Encoding.Default);
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="encoding">specific encoding</param>
        /// <param name="splitString">split string between the elements of a value</param>
        public static void NewWriteToFile<T>(this Dictionary<string, T[]> target, string filePath, string splitString, Encoding encoding)
        {
            // Each entry is written as "key:\tjoined-values".
            // FileReader.ReadFileContentIntoDictionary splits at the first ":" and then trims,
            // which drops the tab. It then splits the values on "\t", so pass "\t" as splitString
            // for values to read back as separate elements.
            StreamWriter sw = new StreamWriter(filePath, false, encoding);
            string str;
            // Lines follow the enumeration order of the dictionary's keys.
            foreach (string key in target.Keys)
            {
                str = Conversion.ArrayToString<T>(target[key], splitString);
                // A key that contains ":" is cut at its first colon on read-back. For example,
                // "a:b" with value x is read as key "a" and values "b:" and "x".
                str = key + ":\t" + str;
                sw.WriteLine(str);
            }
            sw.Close();
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        public static void NewWriteToFile<T>(this Dictionary<string, T> target, string filePath,Encoding encoding)
        {
            using (StreamWriter sw = new StreamWriter(filePath, false, encoding))
            {
                string str;
                foreach (string key in target.Keys)
                {
                    // ToString is called on every value, so a null value throws
                    // NullReferenceException before its line is written; the file is closed.
                    str = target[key].ToString();
                    // This uses the same "key:\t" layout as the array overload, so the
                    // single-separator ReadFileContentIntoDictionary can parse it. That overload
                    // keeps the leading tab in the value, because it does not trim the value.
                    str = key + ":\t" + str;
                    sw.WriteLine(str);
                }
            }
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        public static void NewWriteToFile<T>(this Dictionary<string, T> target, string filePath)
        {
            NewWriteToFile<T>(target, filePath,Encoding.Default);
        }
        #endregion

        #region single string (concrete object)

        /// <summary>
        /// new a stream writer obj & write to the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a string; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        /// <param name="encoding">specific encoding</param>
        /// <param name="appendFlag">if true,it appends contents to the old file</param>
        public static void WriteToFile(this string targetContents, string targetFileFullName, Encoding encoding, bool appendFlag)
        {
            // When appendFlag is true, text is added after the existing content, or the file is
            // created if it is absent. When false, the file is replaced.
            StreamWriter sw = new StreamWriter(targetFileFullName, appendFlag, encoding);
            // WriteLine adds a line terminator, so repeated appends put each string on its own
            // line.
            sw.WriteLine(targetContents);
            sw.Close();
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a string; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void NewWriteToFile(this string targetContents, string targetFileFullName, Encoding encoding)
        {
            WriteToFile(targetContents, targetFileFullName, encoding, false);
        }
        /// <summary>
        /// new a stream writer obj & append to the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a string; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void AppendWriteToFile(this string targetContents, string targetFileFullName, Encoding encoding)
        {
            WriteToFile(targetContents, targetFileFullName, encoding, true);
        }
        /// <summary>
        /// new a stream writer obj & overwrite the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a string; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void NewWriteToFile(this string targetContents, string targetFileFullName)
        {
            WriteToFile(targetContents, targetFileFullName, Encoding.Default, false);
        }
        /// <summary>
        /// new a stream writer obj & append to the targetFileFullName
        /// </summary>
        /// <param name="targetContents">write content, more specific as a string; Notes- a Extension method</param>
        /// <param name="targetFileFullName">target file path</param>
        public static void AppendWriteToFile(this string targetContents, string targetFileFullName)
        {
            WriteToFile(targetContents, targetFileFullName, Encoding.Default, true);
        }
        #endregion
    }
}
