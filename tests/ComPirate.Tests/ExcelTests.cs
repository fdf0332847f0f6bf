using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            var project = new projectinfo(schema) { ProjectName = "Shop", NameSpace = "Com.Shop" };
            project.DbInfoList.Add(StoreTests.Entry("shop", "s1"));
            project.DbInfoList.Add(StoreTests.Entry("stock", "s2"));
            project.ProjectId = 42;
            return project;
        }

        private static string Export(projectinfo project, params string[] editIds)
        {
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
            Assert.Equal(42, project.GetRow(1).GetCell(1).NumericCellValue);
            Assert.Equal("Com.Shop", project.GetRow(5).GetCell(1).StringCellValue);
            Assert.Equal(new[] { "shop", "stock" }, new[] { 9, 10 }.Select(r => project.GetRow(r).GetCell(0).StringCellValue));
            Assert.Equal("s2", project.GetRow(10).GetCell(5).StringCellValue);

            var orders = book.GetSheet("orders");
            Assert.Equal("0shoporders", orders.GetRow(1).GetCell(1).StringCellValue);
            Assert.Equal(new[] { "id", "note" }, new[] { 15, 16 }.Select(r => orders.GetRow(r).GetCell(0).StringCellValue));
            Assert.NotNull(book.GetSheet(".shop.projectinfo"));
            Assert.Null(book.GetSheet("lines"));
            foreach (string hidden in new[] { "ProjectInfo", "DomainObjectTemplate", "CommonData" })
            {
                Assert.True(book.IsSheetVeryHidden(book.GetSheetIndex(hidden)), hidden);
            }
            Assert.False(book.IsSheetHidden(book.GetSheetIndex("orders")));
        }

        [Fact]
        public void ExportedProjectIsReadBack()
        {
            string file = Export(Project(), "0shoplines", "0shoporders");
            var edit = new ExcelEdit();
            var book = new Excel.Application().Workbooks.Open(file, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            Iprojectinfo project = edit.GetProjectInfoFromWorkSheet((Excel.Worksheet)book.Worksheets["ProjectInfo"]);
            Assert.Equal(42, project.ProjectId);
            Assert.Equal(new[] { "shop", "stock" }, project.DbInfoList.Select(d => d.DatabaseName));
            Assert.Equal(StoreTests.SampleConnection, project.DbInfoList[1].ODBCConnectionString);

            IList<Idomainobjectinfo> objects = edit.GetDomainObjectFromWorkBook(book, project);
            Assert.Equal(new[] { "lines", "orders" }, objects.Select(d => d.DomainObjectName).OrderBy(n => n));
            Idomainobjectinfo lines = objects.Single(d => d.DomainObjectName == "lines");
            Assert.Equal("0shoplines", lines.Id);
            Assert.Equal(42, lines.ProjectId);
            Assert.Equal(new[] { "qty", "line", "id" }, lines.PropertyInfoList.Select(p => p.PropertyName));

            Iprojectinfo whole = edit.GenerateProjectInfoFromExcelFile(file);
            Assert.Equal(2, whole.DomainObjectInfoList.Count);
            Assert.Equal(2, whole.DbInfoList.Count);
        }

        [Fact]
        public void ProjectWithoutDatabasesIsExported()
        {
            var project = new projectinfo(DomainTests.Schema());
            Iprojectinfo read = new ExcelEdit().GenerateProjectInfoFromExcelFile(Export(project, "0shoporders"));
            Assert.Empty(read.DbInfoList);
            Assert.Single(read.DomainObjectInfoList);
        }
    }
}
