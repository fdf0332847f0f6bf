using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Pirate.Common.IO;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Tool.Library.Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace Com.Pirate.Tool.Client.UI
{
    /// <summary>
    /// The database rows of the project sheet, the property rows of a domain object sheet, and the
    /// whole project read back from a file.
    /// </summary>
    partial class ExcelEdit
    {
        public void FillDatabaseInfoToWorkSheet(IList<Idatabaseinfo> databaseList, Excel.Worksheet ws)
        {
            DatabaseInfoExcelRangeLocation range = new DatabaseInfoExcelRangeLocation(ws);
            // With no database there is nothing to paste, and the clipboard takes no empty text.
            if (databaseList.Count == 0)
            {
                return;
            }
            foreach (string propertyName in DatabaseInfoExcelRangeLocationClassPropertyDictionary.Keys)
            {
                Excel.Range currentRange = (Excel.Range)DatabaseInfoExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                string pstring = "";
                // One line per database, pasted down the rows from the field's cell.
                foreach (Idatabaseinfo db in databaseList)
                {
                    try
                    {
                        pstring += DatabaseInfoClassPropertyDictionary[propertyName].GetValue(db, null).ToString();
                    }
                    catch
                    {
                        //Just Keep it blank is something error;
                    }
                    pstring += "\r\n";
                }
                Clipboard.SetText(pstring);
                currentRange.Select();
                ws.Paste(Type.Missing, Type.Missing);
                ws.Range["A1"].Select();
            }
        }

        public IList<Idatabaseinfo> GetDatabaseInfoFromWorkSheet(Excel.Worksheet ws, Iprojectinfo prjInfo)
        {
            DatabaseInfoExcelRangeLocation range = new DatabaseInfoExcelRangeLocation(ws);
            return GetRowsFromWorkSheet(range, range.DatabaseName, DatabaseInfoExcelRangeLocationClassPropertyDictionary, DatabaseInfoClassPropertyDictionary,
                () => new databaseinfo { ProjectId = prjInfo.ProjectId, ProjectName = prjInfo.ProjectName }).Cast<Idatabaseinfo>().ToList();
        }

        public IList<Ipropertyinfo> GetPropertyInfoFromWorkSheet(Excel.Worksheet ws, Idomainobjectinfo dobjInfo)
        {
            PropertyInfoExcelRangeLocation range = new PropertyInfoExcelRangeLocation(ws);
            return GetRowsFromWorkSheet(range, range.PropertyName, PropertyInfoExcelRangeLocationClassPropertyDictionary, PropertyInfoClassPropertyDictionary,
                () => new propertyinfo { ProjectId = dobjInfo.ProjectId, ProjectName = dobjInfo.ProjectName, DatabaseName = dobjInfo.DatabaseName })
                .Cast<Ipropertyinfo>().ToList();
        }

        /// <summary>
        /// One object per row, from the first row of the table down to the first row whose key cell
        /// is empty. Each cell value is converted to its property's type; a cell that cannot be
        /// converted leaves that property as the new object has it.
        /// </summary>
        private IList GetRowsFromWorkSheet(object range, Excel.Range keyRange, Dictionary<string, PropertyInfo> rangeDictionary,
            Dictionary<string, PropertyInfo> classDictionary, Func<object> newObject)
        {
            IList result = new ArrayList();
            for (int row = 0; keyRange.get_Offset(row, 0).Value != null; row++)
            {
                object obj = newObject();
                foreach (string propertyName in rangeDictionary.Keys)
                {
                    try
                    {
                        Excel.Range currentRange = ((Excel.Range)rangeDictionary[propertyName].GetValue(range, null)).get_Offset(row, 0);
                        PropertyInfo pi = classDictionary[propertyName];
                        if (!pi.PropertyType.Name.StartsWith("List"))
                        {
                            pi.SetValue(obj, Convert.ChangeType(currentRange.Value, pi.PropertyType), null);
                        }
                    }
                    catch
                    {
                        //Just Keep it blank is something error;
                    }
                }
                result.Add(obj);
            }
            return result;
        }

        /// <summary>
        /// The project, its databases and its domain objects, read from a workbook written by
        /// GenerateTempExcelFile.
        /// </summary>
        public Iprojectinfo GenerateProjectInfoFromExcelFile(string excelFilePath)
        {
            Excel.Application xApp = new Excel.Application();
            Excel.Workbook xBook = xApp.Workbooks.Open(new FileInfo(excelFilePath).FullName, MISS, MISS,
                MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS);
            Iprojectinfo prjInfo = GetProjectInfoFromWorkSheet((Excel.Worksheet)xBook.Worksheets[Constants.ExcelTemplatePrjSheetName]);
            prjInfo.DomainObjectInfoList = GetDomainObjectFromWorkBook(xBook, prjInfo);
            ((Excel._Workbook)xBook).Close();
            return prjInfo;
        }
    }
}
