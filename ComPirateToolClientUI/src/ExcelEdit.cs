/*
 * Exports a project description into a copy of an Excel template and reads such workbooks back
 * into project and domain object instances. Field matching is done by reflection: each
 * range-location class exposes one Excel.Range per field, and its property names, lowercased, are
 * looked up in the property table of the matching domain interface to copy values in either
 * direction. GenerateTempExcelFile copies the template, fills the project sheet, then clones a
 * hidden template sheet for each domain object selected for editing and fills it. The per-type
 * property tables are built once per instance and cached, and sheetNameList keeps its names across
 * calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Pirate.Tool.Client.UI;
using Com.Pirate.Domain.Objects.Contracts;
using Excel = Microsoft.Office.Interop.Excel;
using Com.Pirate.Domain.Objects;
using System.IO;
using System.Windows.Forms;
using Com.Pirate.Common.IO;
using Com.Pirate.Tool.Library.Common;

namespace Com.Pirate.Tool.Client.UI
{
    partial class ExcelEdit
    {
        #region File Name
        public string templateExcelFile = Constants.ExcelTemplateFilePath;
        /// <summary>
        /// The copy below overwrites any file already there with the same name. The name has no
        /// folder, so the file lands in the current working directory.
        /// </summary>
        public string TempExcelFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
        /// <summary>
        /// Passed for every optional COM argument of Workbooks.Open and for the unused Before
        /// argument of the sheet Copy, so Excel applies its own defaults there.
        /// </summary>
        private object MISS = Type.Missing;
        #endregion


        #region Properties of class Used in excel file
        /// <summary>
        /// Property tables for the four domain types and the four range-location types, each left
        /// null until its public getter first builds it.
        /// </summary>
        private Dictionary<string, PropertyInfo> projectInfoClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> databaseInfoClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> domainObjectClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> propertyInfoClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> projectInfoExcelRangeLocationClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> databaseInfoExcelRangeLocationClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> domainObjectExcelRangeLocationClassPropertyDictionary = null;
        private Dictionary<string, PropertyInfo> propertyInfoExcelRangeLocationClassPropertyDictionary = null;
        /// <summary>
        /// Built on first access from Iprojectinfo and reused afterwards; keys are lowercased
        /// names, so they match the range-location keys without regard to case.
        /// </summary>
        public Dictionary<string, PropertyInfo> ProjectInfoClassPropertyDictionary
        {
            get
            {
                if (projectInfoClassPropertyDictionary == null)
                {
                    projectInfoClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(Iprojectinfo));
                }
                return projectInfoClassPropertyDictionary;
            }
        }
        /// <summary>
        /// Built on first access from Idatabaseinfo; keyed like the other tables by lowercased
        /// property name.
        /// </summary>
        public Dictionary<string, PropertyInfo> DatabaseInfoClassPropertyDictionary
        {
            get
            {
                if (databaseInfoClassPropertyDictionary == null)
                {
                    databaseInfoClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(Idatabaseinfo));
                }
                return databaseInfoClassPropertyDictionary;
            }
        }
        /// <summary>
        /// Built on first access from Idomainobjectinfo; the fill and read methods look up
        /// range-location names here.
        /// </summary>
        public Dictionary<string, PropertyInfo> DomainObjectClassPropertyDictionary
        {
            get
            {
                if (domainObjectClassPropertyDictionary == null)
                {
                    domainObjectClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(Idomainobjectinfo));
                }
                return domainObjectClassPropertyDictionary;
            }
        }
        /// <summary>
        /// Built on first access from Ipropertyinfo; read once per list item in
        /// FillPropertyInfoToWorkSheetNew.
        /// </summary>
        public Dictionary<string, PropertyInfo> PropertyInfoClassPropertyDictionary
        {
            get
            {
                if (propertyInfoClassPropertyDictionary == null)
                {
                    propertyInfoClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(Ipropertyinfo));
                }
                return propertyInfoClassPropertyDictionary;
            }
        }
        #endregion
        #region Properties in excel file
        /// <summary>
        /// The properties of the range-location classes decide which fields are exported and
        /// imported; an interface property with no same-named range property is never touched.
        /// </summary>
        public Dictionary<string, PropertyInfo> ProjectInfoExcelRangeLocationClassPropertyDictionary
        {
            get
            {
                if (projectInfoExcelRangeLocationClassPropertyDictionary == null)
                {
                    projectInfoExcelRangeLocationClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(ProjectInfoExcelRangeLocation));
                }
                return projectInfoExcelRangeLocationClassPropertyDictionary;
            }
        }
        public Dictionary<string, PropertyInfo> DatabaseInfoExcelRangeLocationClassPropertyDictionary
        {
            get
            {
                if (databaseInfoExcelRangeLocationClassPropertyDictionary == null)
                {
                    databaseInfoExcelRangeLocationClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(DatabaseInfoExcelRangeLocation));
                }
                return databaseInfoExcelRangeLocationClassPropertyDictionary;
            }
        }
        public Dictionary<string, PropertyInfo> DomainObjectExcelRangeLocationClassPropertyDictionary
        {
            get
            {
                if (domainObjectExcelRangeLocationClassPropertyDictionary == null)
                {
                    domainObjectExcelRangeLocationClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(DomainObjectExcelRangeLocation));
                }
                return domainObjectExcelRangeLocationClassPropertyDictionary;
            }
        }
        public Dictionary<string, PropertyInfo> PropertyInfoExcelRangeLocationClassPropertyDictionary
        {
            get
            {
                if (propertyInfoExcelRangeLocationClassPropertyDictionary == null)
                {
                    propertyInfoExcelRangeLocationClassPropertyDictionary = GetAllPropertiesOfOneType(typeof(PropertyInfoExcelRangeLocation));
                }
                return propertyInfoExcelRangeLocationClassPropertyDictionary;
            }
        }
        #endregion
        #region Record the sheet names in order to avoid duplicated names

        /// <summary>
        /// Holds lowercased names of every sheet seen or created, so a freshly copied sheet can be
        /// told apart from the existing ones and a domain object name already in use is detected.
        /// </summary>
        public List<string> sheetNameList = new List<string>();
        #endregion



        /// <summary>
        /// Returns the full path of the saved workbook. The steps run in a fixed order: copy the
        /// template, record the existing sheet names, fill the project sheet, add one sheet per
        /// selected domain object, hide the common data sheet, then save and close.
        /// </summary>
        public string GenerateTempExcelFile(ProjectInfoEditorView.ProjectInfoEditWrapper prjInfoWrapper)
        {
            Iprojectinfo prjInfo = prjInfoWrapper.ProjectInfo;
            Excel.Application xApp = new Excel.Application();
            File.Copy(templateExcelFile, TempExcelFileName, true);
            // Excel runs as a separate process, so the bare file name is resolved here to a full
            // path against this program's working directory before it is handed to Excel.
            FileInfo fileInfo = new FileInfo(TempExcelFileName);
            Excel.Workbook xBook = xApp.Workbooks.Open(fileInfo.FullName, MISS, MISS,
                MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS, MISS);
            // Every sheet name of the template is recorded before any copy is made; after each
            // copy, the only sheet missing from the list is the new one.
            foreach (Excel.Worksheet sheet in xBook.Worksheets)
            {
                if (!sheetNameList.Contains(sheet.Name.ToLower()))
                {
                    sheetNameList.Add(sheet.Name.ToLower());
                }
            }
            // FillProjectInfoToWorkSheet also makes this sheet very hidden once it is filled.
            Excel.Worksheet xSheet = (Excel.Worksheet)(xBook.Worksheets[Constants.ExcelTemplatePrjSheetName]);
            FillProjectInfoToWorkSheet(prjInfo, xSheet);
            Excel.Worksheet templateSheet = (Excel.Worksheet)(xBook.Worksheets[Constants.ExcelTemplateDomainObjSheetName]);
            // Only objects whose Id appears in DomainObjectEditList get a sheet; the rest of the
            // project's objects are left out of the workbook.
            foreach (Idomainobjectinfo dobj in prjInfo.DomainObjectInfoList)
            {
                if (prjInfoWrapper.DomainObjectEditList.Contains(dobj.Id))
                {
                    // The template is shown only while it is copied and is hidden again right
                    // after, so the copy, placed just after the template, comes out visible while
                    // the template stays very hidden.
                    templateSheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
                    ((Excel._Worksheet)templateSheet).Copy(MISS, templateSheet);
                    templateSheet.Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
                    // The first sheet whose name is not yet in the list is the copy just made; it
                    // is named, filled and recorded, and the loop breaks so that only one sheet is
                    // taken per object.
                    foreach (Excel.Worksheet sheet in xBook.Worksheets)
                    {
                        if (!sheetNameList.Contains(sheet.Name.ToLower()))
                        {
                            // If the object name clashes with an existing sheet name, ignoring
                            // case, the qualified "project.database.object" name is used instead.
                            // That name is not checked for clashes itself. A sheet name is cut to
                            // the 31 characters that Excel takes.
                            if (!sheetNameList.Contains(dobj.DomainObjectName.ToLower()))
                            {
                                // For example, an object named "Customer" with no "customer" sheet
                                // yet becomes sheet "Customer"; a second object with the same name
                                // would get "Shop.Main.Customer" if its project were Shop and its
                                // database Main.
                                sheet.Name = dobj.DomainObjectName.Substring(0, Math.Min(31, dobj.DomainObjectName.Length));
                            }
                            else
                            {
                                string qualifiedName = dobj.ProjectName + "." + dobj.DatabaseName + "." + dobj.DomainObjectName;
                                sheet.Name = qualifiedName.Substring(0, Math.Min(31, qualifiedName.Length));
                            }
                            // The sheet is filled only after it is renamed, and its name is
                            // recorded afterwards, so the next object's search skips this sheet.
                            FillDomainObjectToWorkSheet(dobj, sheet);
                            sheetNameList.Add(sheet.Name.ToLower());
                            break;
                        }
                    }
                }
            }
            // A very hidden sheet cannot be unhidden from Excel's own Unhide menu, only through
            // code.
            Excel.Worksheet cds = (Excel.Worksheet)(xBook.Worksheets[Constants.ExcelTemplateCommonDataSheetName]);
            cds.Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
            // Save writes back to the copied file, and the cast on the next line selects the Close
            // method rather than the Close event of the interop workbook type.
            xBook.Save();
            ((Excel._Workbook)xBook).Close();
            return fileInfo.FullName;
        }

        #region private generate function
        /// <summary>
        /// Writes each mapped Iprojectinfo value into its cell, then lets
        /// FillDatabaseInfoToWorkSheet write the database list onto the same sheet before the sheet
        /// is hidden.
        /// </summary>
        public void FillProjectInfoToWorkSheet(Iprojectinfo obj, Excel.Worksheet ws)
        {
            ProjectInfoExcelRangeLocation range = new ProjectInfoExcelRangeLocation(ws);
            foreach (string propertyName in ProjectInfoExcelRangeLocationClassPropertyDictionary.Keys)
            {
                try
                {
                    Excel.Range currentRange = (Excel.Range)ProjectInfoExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                    PropertyInfo pi = ProjectInfoClassPropertyDictionary[propertyName];
                    // The check uses the runtime type name, so a List<string> property ("List`1")
                    // is joined, while an IList<string> property ("IList`1") goes to the ToString
                    // path.
                    if (pi.PropertyType.Name.StartsWith("List"))
                    {
                        // For example, a list holding "a" and "b" is written as "a;b".
                        currentRange.Value = ExtensionMethods.ListToString((IList<string>)pi.GetValue(obj, null), ";");
                    }
                    else
                    {
                        // A null value throws here; the catch skips it, so the cell keeps whatever
                        // the template held.
                        currentRange.Value = pi.GetValue(obj, null).ToString();
                    }
                }
                catch
                {
                    //Just Keep it blank is something error;
                }
            }
            FillDatabaseInfoToWorkSheet(obj.DbInfoList, ws);
            ws.Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
        }
        /// <summary>
        /// Follows the same per-field pattern as the project sheet, then writes the object's
        /// property list into the table area of the same sheet.
        /// </summary>
        public void FillDomainObjectToWorkSheet(Idomainobjectinfo dobjInfo, Excel.Worksheet ws)
        {
            DomainObjectExcelRangeLocation range = new DomainObjectExcelRangeLocation(ws);
            foreach (string propertyName in DomainObjectExcelRangeLocationClassPropertyDictionary.Keys)
            {
                try
                {
                    Excel.Range currentRange = (Excel.Range)DomainObjectExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                    PropertyInfo pi = DomainObjectClassPropertyDictionary[propertyName];
                    if (pi.PropertyType.Name.StartsWith("List"))
                    {
                        currentRange.Value = ExtensionMethods.ListToString((IList<string>)pi.GetValue(dobjInfo, null), ";");
                    }
                    else
                    {
                        currentRange.Value = pi.GetValue(dobjInfo, null).ToString();
                    }
                }
                catch
                {
                    //Just Keep it blank is something error;
                }
            }
            FillPropertyInfoToWorkSheetNew(dobjInfo.PropertyInfoList, ws);
        }
        /// <summary>
        /// Builds one text block per range-location field, with one line per item of propertyList,
        /// and pastes it at that field's range so Excel spreads the lines down consecutive rows.
        /// </summary>
        public void FillPropertyInfoToWorkSheetNew(IList<Ipropertyinfo> propertyList, Excel.Worksheet ws)
        {
            PropertyInfoExcelRangeLocation range = new PropertyInfoExcelRangeLocation(ws);
            //forearch property first 
            foreach (string propertyName in PropertyInfoExcelRangeLocationClassPropertyDictionary.Keys)
            {
                // This lookup sits outside any try, so an exception here ends the whole call,
                // unlike a failure on a single item.
                Excel.Range currentRange = (Excel.Range)PropertyInfoExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                string pstring = "";
                for (int i = 0; i < propertyList.Count; i++)
                {
                    Ipropertyinfo p = propertyList[i];
                    try
                    {
                        PropertyInfo pi = PropertyInfoClassPropertyDictionary[propertyName];
                        if (pi.PropertyType.Name.StartsWith("List"))
                        {
                            pstring += ExtensionMethods.ListToString((IList<string>)pi.GetValue(p, null), ";");
                        }
                        else
                        {
                            // For two items whose values for this field are "Id" and "Name", the
                            // block becomes "Id\r\nName\r\n" and fills two cells downward.
                            pstring += pi.GetValue(p, null).ToString();
                        }
                    }
                    catch
                    {
                        //Just Keep it blank is something error;
                    }
                    // The line break is appended even when reading the value failed, so each item
                    // stays on the same row in every column.
                    pstring += "\r\n";
                }
                // Replaces whatever the user had on the clipboard; the Windows Forms Clipboard
                // calls need an STA thread.
                Clipboard.SetText(pstring);
                currentRange.Select();
                // With no destination given, Paste targets the current selection, which is why the
                // range is selected first.
                ws.Paste(Type.Missing, Type.Missing);
                // Moves the selection back to A1 once the block has been pasted.
                ws.Range["A1"].Select();
            }
        }
        #endregion



        #region Get Object from WorkSheet/WorkBook
        /// <summary>
        /// Reads only the non-list fields of the project back from their cells; a cell that is
        /// empty or will not convert leaves that property at the default of a new projectinfo.
        /// </summary>
        public Iprojectinfo GetProjectInfoFromWorkSheet(Excel.Worksheet ws)
        {
            Iprojectinfo prjInfo = new Com.Pirate.Domain.Objects.projectinfo();
            ProjectInfoExcelRangeLocation range = new ProjectInfoExcelRangeLocation(ws);
            foreach (string propertyName in ProjectInfoExcelRangeLocationClassPropertyDictionary.Keys)
            {
                try
                {
                    Excel.Range currentRange = (Excel.Range)ProjectInfoExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                    PropertyInfo pi = ProjectInfoClassPropertyDictionary[propertyName];
                    if (!pi.PropertyType.Name.StartsWith("List"))
                    {
                        // The cell value is converted to the property's type. A cell that cannot
                        // be converted throws, so that property keeps its default.
                        pi.SetValue(prjInfo, Convert.ChangeType(currentRange.Value, pi.PropertyType), null);
                    }
                }
                catch
                {
                    //Just Keep it blank is something error;
                }
            }
            // The database list is read from the same sheet, and the new project object is passed
            // along with it.
            prjInfo.DbInfoList = GetDatabaseInfoFromWorkSheet(ws, prjInfo);
            return prjInfo;
        }
        /// <summary>
        /// Returns one object for each sheet that has a range named ObjectType holding
        /// "DomainObject", in workbook sheet order, leaving out the template sheet itself by name.
        /// </summary>
        public IList<Idomainobjectinfo> GetDomainObjectFromWorkBook(Excel.Workbook wb, Iprojectinfo prjInfo)
        {
            IList<Idomainobjectinfo> doList = new List<Idomainobjectinfo>();
            Excel.Range typeRange;
            foreach (Excel.Worksheet ws in wb.Worksheets)
            {
                // Excel throws for a name the sheet lacks, such as on the common data sheet.
                try
                {
                    // Looks up a workbook or sheet name rather than a cell address.
                    typeRange = ws.Range["ObjectType"];
                }
                catch
                {
                    typeRange = null;
                }
                //If typeRange is null then it's not a domain object table
                if (typeRange != null && typeRange.Value.ToString() == "DomainObject" && ws.Name != Constants.ExcelTemplateDomainObjSheetName)
                {
                    doList.Add(GetDomainObjectFromWorkSheet(ws, prjInfo));
                }
            }
            return doList;
        }
        /// <summary>
        /// Builds a new domainobjectinfo from the sheet's mapped cells and its property table;
        /// list-typed fields are not read back.
        /// </summary>
        public Idomainobjectinfo GetDomainObjectFromWorkSheet(Excel.Worksheet ws, Iprojectinfo prjInfo)
        {
            DomainObjectExcelRangeLocation range = new DomainObjectExcelRangeLocation(ws);
            Idomainobjectinfo dobjInfo = new Com.Pirate.Domain.Objects.domainobjectinfo();
            // ProjectId and ProjectName come from the given project and are set before the loop, so
            // a matching cell on the sheet can still overwrite them.
            dobjInfo.ProjectId = prjInfo.ProjectId;
            dobjInfo.ProjectName = prjInfo.ProjectName;
            foreach (string propertyName in DomainObjectExcelRangeLocationClassPropertyDictionary.Keys)
            {
                try
                {
                    Excel.Range currentRange = (Excel.Range)DomainObjectExcelRangeLocationClassPropertyDictionary[propertyName].GetValue(range, null);
                    PropertyInfo pi = DomainObjectClassPropertyDictionary[propertyName];
                    if (!pi.PropertyType.Name.StartsWith("List"))
                    {
                        // The cell value is converted to the property's type, since a cell that
                        // reads as a number gives a double. A cell that cannot be converted
                        // throws, so that property is left unset.
                        pi.SetValue(dobjInfo, Convert.ChangeType(currentRange.Value, pi.PropertyType), null);
                    }
                }
                catch
                {
                    //Just Keep it blank is something error;
                }
            }
            // The property rows are read after the scalar fields, and the partly filled object is
            // passed along with them.
            dobjInfo.PropertyInfoList = GetPropertyInfoFromWorkSheet(ws, dobjInfo);
            return dobjInfo;
        }

        #endregion
        /// <summary>
        /// Asks the user to pick the project workbook and hands the chosen path to the overload
        /// that takes a path.
        /// </summary>
        public Iprojectinfo GenerateProjectInfoFromExcelFile()
        {
            string excelFilePath = FileReader.OpenFile("please select the project excel file");
            return GenerateProjectInfoFromExcelFile(excelFilePath);
        }




        #region Common Method

        /// <summary>
        /// Returns the public properties of the type, keyed by lowercased name. For an interface
        /// type, GetProperties lists only the members that interface declares itself, not those of
        /// interfaces it extends. Two names that differ only in case would make Add throw.
        /// </summary>
        private Dictionary<string, PropertyInfo> GetAllPropertiesOfOneType(Type targetType)
        {
            Dictionary<string, PropertyInfo> propertyDictionary = new Dictionary<string,PropertyInfo>();
            PropertyInfo[] properties = targetType.GetProperties();
            foreach (PropertyInfo currentProperty in properties)
            {
                propertyDictionary.Add(currentProperty.Name.ToLower(), currentProperty);
            }
            return propertyDictionary;
        }
        #endregion
    }



    /// <summary>
    /// Helper methods used by the sheet fill methods to turn list values into cell text.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Joins the elements with the separator and then removes the one trailing separator. For
        /// example, ["a","b"] with ";" builds "a;b;" and returns "a;b"; an empty list returns "".
        /// </summary>
        public static string ListToString<T>(this IList<T> target, string SplitCharacter)
        {
            string result = "";
            foreach (T elem in target)
            {
                result += elem.ToString() + SplitCharacter;
            }
            if (result.EndsWith(SplitCharacter))
            {
                result = result.Remove(result.Length - SplitCharacter.Length);
            }
            return result;
        }
    }
}
