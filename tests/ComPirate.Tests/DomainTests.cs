/*
 * Tests that domain object descriptions are built correctly from an in-memory schema. Table and
 * Schema build a two-table database, "orders" with key id and "lines" with keys line and id;
 * ExcelTests reuses this schema. A projectinfo built from it gives one domain object per table, in
 * the order the tables were added, and keys each object by an id such as "0shoplines". Setting
 * ProjectId on the project afterwards reaches every object and property.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using Xunit;

namespace ComPirate.Tests
{
    public class DomainTests
    {
        private static TableInfo Table(string name, params string[] columns)
        {
            var table = new TableInfo { TableName = name };
            foreach (string column in columns)
            {
                // a trailing '*' marks a key column
                string columnName = column.TrimEnd('*');
                // The key flag comes from the trailing star, so "line*" gives a column named
                // "line" with IsKey true.
                table.ColumnInfos.Add(columnName, new ColumnInfo { ColumnName = columnName, DataType = "int", IsKey = column.EndsWith("*") });
            }
            return table;
        }

        public static DBInfo Schema()
        {
            var db = new DBInfo { DatabaseName = "shop" };
            db.TableInfos.Add("orders", Table("orders", "id*", "note"));
            // Columns go in as qty, line, id; the tests check that this order survives into
            // PropertyInfoList, PrimaryKeys and PropertyInfos.
            db.TableInfos.Add("lines", Table("lines", "qty", "line*", "id*"));
            return db;
        }

        [Fact]
        public void ProjectIsMadeFromSchema()
        {
            var project = new projectinfo(Schema());
            Assert.Equal(new[] { "orders", "lines" }, project.DomainObjectInfoList.Select(d => d.DomainObjectName));
            // The id is "0" followed by the database name and the table name: "0" + "shop" +
            // "lines".
            Idomainobjectinfo lines = project.DomainObjectInfos["0shoplines"];
            Assert.Equal("shop", lines.DatabaseName);
            Assert.Equal("lines", lines.ClassName);
            Assert.Equal(new[] { "qty", "line", "id" }, lines.PropertyInfoList.Select(p => p.PropertyName));
            Assert.Equal(new[] { "line", "id" }, lines.PrimaryKeys.Select(p => p.PropertyName));

            project.ProjectId = 7;
            // ProjectId is set after construction, yet every property and object takes the value
            // 7.
            Assert.All(project.DomainObjectInfoList.SelectMany(d => d.PropertyInfoList), p => Assert.Equal(7, p.ProjectId));
            Assert.All(project.DomainObjectInfoList, d => Assert.Equal(7, d.ProjectId));
        }

        [Fact]
        public void PropertyIdsAreUniqueWithinTheirObject()
        {
            Idomainobjectinfo lines = new projectinfo(Schema()).DomainObjectInfoList[1];
            Assert.Equal(new[] { "qty", "line", "id" }, lines.PropertyInfos.Keys);
        }

        [Fact]
        public void UsingsAndInheritsRoundTrip()
        {
            var dom = new domainobjectinfo("order");
            dom.UsingsList = new List<string> { "System", "System.Linq" };
            // Each using is followed by a semicolon, including the last. Inherits is split on
            // semicolons and empty parts are dropped, so "Base;;IOrder" gives Base and IOrder.
            Assert.Equal("System;System.Linq;", dom.Usings);
            dom.Inherits = "Base;;IOrder";
            Assert.Equal(new[] { "Base", "IOrder" }, dom.InheritsList);
        }
    }
}
