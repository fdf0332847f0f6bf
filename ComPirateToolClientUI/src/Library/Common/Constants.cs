using System;
using System.IO;

namespace Com.Pirate.Tool.Library.Common
{
    /// <summary>
    /// The Excel template and its sheet names, and the folder of the Excel history files; files
    /// are found from the program's folder.
    /// </summary>
    public static class Constants
    {
        public static readonly string ExcelTemplateFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ExcelTemplate.xls");
        public const string ExcelTemplatePrjSheetName = "ProjectInfo";
        public const string ExcelTemplateDomainObjSheetName = "DomainObjectTemplate";
        public const string ExcelTemplateCommonDataSheetName = "CommonData";
        public static readonly string ExcelBackupFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExcelBackup");
    }
}
