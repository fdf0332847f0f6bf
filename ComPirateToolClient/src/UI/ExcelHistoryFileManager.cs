/*
 * Picks Excel backup file paths from a fixed number of numbered slots and clears old spreadsheets.
 * The slot count comes once from the ExcelFileBackupTimes app setting, defaulting to 10, and is
 * cached as the names "1" to N. FindTheOldestFiles returns the first missing numbered .xls in the
 * backup folder, otherwise the least recently written file there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Configuration;
using System.Windows.Forms;
using Com.Pirate.Tool.Library.Common;

using Excel = Microsoft.Office.Interop.Excel;

namespace Com.Pirate.Tool.Client.UI
{
    public class ExcelHistoryFileManager
    {
        /// <summary>
        /// Cached slot names, built on first access and reused afterwards.
        /// </summary>
        private static List<string> excelFileNameList;
        public static List<string> ExcelFileBackupTimes //历史文件数目
        {
            get
            {
                if (excelFileNameList == null)
                {
                    excelFileNameList = new List<string>();
                    string backupTimes = "10"; //10 default

                    try
                    {
                        // A missing key keeps "10", and errors reading configuration are ignored.
                        backupTimes = ConfigurationManager.AppSettings["ExcelFileBackupTimes"] ?? backupTimes;
                    }
                    catch
                    {
                    }

                    // For example, "3" gives slots "1", "2", "3", and zero gives no slots.
                    int numberOfList = Convert.ToInt16(backupTimes);
                    for (int i = 1; i <= numberOfList; i++)
                    {
                        excelFileNameList.Add(i.ToString());
                    }
                }
                return excelFileNameList;
            }
        }

        public static void ClearExcelHistoryFiles()
        {
            // Only the current working directory is cleared, not the backup folder.
            DirectoryInfo di = new DirectoryInfo(".");
            foreach (FileInfo fi in di.GetFiles("*.xls"))
            {
                fi.Delete();
            }
        }

        public static string FindTheOldestFiles()
        {
            // With three slots where 1.xls and 2.xls exist, this returns the path ending in 3.xls.
            for (int i = 1; i <= ExcelFileBackupTimes.Count; i++)
            {
                string backupFileName = Constants.ExcelBackupFolder + "\\" + i + ".xls";
                if (!File.Exists(backupFileName))
                {
                    return backupFileName;
                }
            }

            DirectoryInfo di = new DirectoryInfo(Constants.ExcelBackupFolder);
            // Every file in the folder is considered here, not only the numbered ones.
            return di.GetFiles().OrderBy(f => f.LastWriteTime).First().FullName;         
        }
    }
}
