/*
 * Tests that export a project to an .xls workbook and read it back. Project builds a three-table
 * project with two database entries and every object field filled in. Export wraps it with the ids
 * of the domain objects to export and has ExcelEdit write a temp file. One test opens the file
 * with NPOI and checks cell positions and sheet visibility. The others read it back through Excel
 * COM interop and compare fields, so they need Excel installed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Tool.Client.UI;
using NPOI.HSSF.UserModel;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ComPirate.Tests
{
    public class ExcelTests
    {
        private static projectinfo Project()
        {
            DBInfo schema = DomainTests.Schema();
            // a third table whose name clashes with the template's project sheet
            schema.TableInfos.Add("projectinfo", new TableInfo { TableName = "projectinfo" });
            schema.TableInfos["projectinfo"].ColumnInfos.Add("id", new ColumnInfo { ColumnName = "id" });
            schema.TableInfos["orders"].ColumnInfos["note"].IsNullable = true;
            var project = new projectinfo(schema) { NameSpace = "Com.Shop", DbName = "shop", ProjectDescription = "the shop" };
            project.DbInfoList.Add(StoreTests.Entry("shop", "s1"));
            project.DbInfoList.Add(StoreTests.Entry("stock", "s2"));
            // Only the second entry gets a password, so the round trip also checks that entries
            // keep their own values.
            project.DbInfoList[1].Password = "4711";
            foreach (Idomainobjectinfo dom in project.DomainObjectInfoList)
            {
                dom.UsingsList = new List<string> { "System", "System.Linq" };
                dom.InheritsList = new List<string> { "IEntity" };
                dom.Namespace = "Com.Shop.Domain";
                dom.OutputPath = "Domain";
                dom.DomainObjectAttributes = "Serializable";
                dom.DomainObjectDescription = "2024";
            }
            // ProjectId is set after the objects are filled in, and the setter carries it down to
            // them as DomainTests shows.
            project.ProjectId = 42;
            project.ProjectName = "Shop";
            return project;
        }

        private static string Export(projectinfo project, params string[] editIds)
        {
            // Only objects whose ids are in DomainObjectEditList get a sheet, which is why "lines"
            // has none in the first test.
            var wrapper = new ProjectInfoEditorView.ProjectInfoEditWrapper { ProjectInfo = project, DomainObjectEditList = editIds.ToList() };
            return new ExcelEdit().GenerateTempExcelFile(wrapper);
        }

        [Fact]
        public void ProjectIsExportedToWorkbook()
        {
            string file = Export(Project(), "0shoporders", "0shopprojectinfo");
            HSSFWorkbook book;
            using (var stream = File.OpenRead(file))
            {
                book = new HSSFWorkbook(stream);
            }
            var project = book.GetSheet("ProjectInfo");
            // Rows and cells count from zero. The project id is at row 1, cell 1, and the
            // namespace at row 5. Database entries start at row 9, one per row, with the server in
            // cell 5.
            Assert.Equal(42, project.GetRow(1).GetCell(1).NumericCellValue);
            Assert.Equal("Com.Shop", project.GetRow(5).GetCell(1).StringCellValue);
            Assert.Equal(new[] { "shop", "stock" }, new[] { 9, 10 }.Select(r => project.GetRow(r).GetCell(0).StringCellValue));
            Assert.Equal("s2", project.GetRow(10).GetCell(5).StringCellValue);

            var orders = book.GetSheet("orders");
            Assert.Equal("0shoporders", orders.GetRow(1).GetCell(1).StringCellValue);
            // On an object sheet the property names start at row 15, in cell 0, in column order.
            Assert.Equal(new[] { "id", "note" }, new[] { 15, 16 }.Select(r => orders.GetRow(r).GetCell(0).StringCellValue));
            Assert.NotNull(book.GetSheet("Shop.shop.projectinfo"));
            Assert.Null(book.GetSheet("lines"));
            foreach (string hidden in new[] { "ProjectInfo", "DomainObjectTemplate", "CommonData" })
            {
                // The project, template and common data sheets are very hidden, which Excel's
                // normal Unhide command cannot reverse. Object sheets stay visible.
                Assert.True(book.IsSheetVeryHidden(book.GetSheetIndex(hidden)), hidden);
            }
            Assert.False(book.IsSheetHidden(book.GetSheetIndex("orders")));
        }

        /// <summary>
        /// Every text, number and flag field of the two objects is the same.
        /// </summary>
        private static void AssertSameFields(object expected, object actual)
        {
            // Only primitive and string properties are compared. Static Equals compares boxed
            // values by value, so 42 equals 42. Lists are checked separately by the callers.
            foreach (PropertyInfo field in expected.GetType().GetProperties().Where(p => p.PropertyType.IsPrimitive || p.PropertyType == typeof(string)))
            {
                Assert.True(Equals(field.GetValue(expected), field.GetValue(actual)), field.Name + ": " + field.GetValue(actual));
            }
        }

        [Fact]
        public void ExportedProjectIsReadBack()
        {
            projectinfo written = Project();
            string file = Export(written, "0shoplines", "0shoporders");
            var edit = new ExcelEdit();
            // The fifteen nulls fill Workbooks.Open's optional parameters one by one.
            var book = new Excel.Application().Workbooks.Open(file, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            Iprojectinfo project = edit.GetProjectInfoFromWorkSheet((Excel.Worksheet)book.Worksheets["ProjectInfo"]);
            AssertSameFields(written, project);
            Assert.Equal(2, project.DbInfoList.Count);
            AssertSameFields(written.DbInfoList[0], project.DbInfoList[0]);
            AssertSameFields(written.DbInfoList[1], project.DbInfoList[1]);

            IList<Idomainobjectinfo> objects = edit.GetDomainObjectFromWorkBook(book, project);
            Assert.Equal(new[] { "lines", "orders" }, objects.Select(d => d.DomainObjectName).OrderBy(n => n));
            Idomainobjectinfo lines = objects.Single(d => d.DomainObjectName == "lines");
            Assert.Equal(new[] { "qty", "line", "id" }, lines.PropertyInfoList.Select(p => p.PropertyName));
            foreach (Idomainobjectinfo read in objects)
            {
                // The original object is found by the read object's Id, so the export must carry
                // each id through unchanged.
                Idomainobjectinfo original = written.DomainObjectInfos[read.Id];
                AssertSameFields(original, read);
                Assert.Equal(original.PropertyInfoList.Count, read.PropertyInfoList.Count);
                for (int i = 0; i < read.PropertyInfoList.Count; i++)
                {
                    AssertSameFields(original.PropertyInfoList[i], read.PropertyInfoList[i]);
                }
            }

            // The path-based call reads the project, its entries and the objects in one step.
            Iprojectinfo whole = edit.GenerateProjectInfoFromExcelFile(file);
            Assert.Equal(2, whole.DomainObjectInfoList.Count);
            Assert.Equal(2, whole.DbInfoList.Count);
        }

        [Fact]
        public void ProjectWithoutDatabasesIsExported()
        {
            // A project with no database entries still exports, and reads back an empty list.
            var project = new projectinfo(DomainTests.Schema());
            Iprojectinfo read = new ExcelEdit().GenerateProjectInfoFromExcelFile(Export(project, "0shoporders"));
            Assert.Empty(read.DbInfoList);
            Assert.Single(read.DomainObjectInfoList);
        }
    }
}
