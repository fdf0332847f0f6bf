/*
 * Integration tests against a MySQL store reached through ODBC by the "compirate" connection
 * string. Run and StoredIds work on the store directly. ResetStore clears a project's rows and
 * rebuilds compirate_sample with two tables, and EditorTests and ExcelTests use it and Entry as
 * well. The assembly attribute turns off parallel runs, because every class shares
 * compirate_sample and the store tables.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Linq;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Contexts;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using Com.Pirate.Domain.Services;
using Com.Pirate.Domain.Services.Contracts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComPirate.Tests
{
    public class StoreTests
    {
        public const int ProjectId = 9001;
        public static readonly string StoreConnection = ConfigurationManager.ConnectionStrings["compirate"].ConnectionString;
        /// <summary>
        /// Replace depends on the exact text "Database=compirate;". Without it, SampleConnection is
        /// the same as the store connection.
        /// </summary>
        public static readonly string SampleConnection = StoreConnection.Replace("Database=compirate;", "Database=compirate_sample;");

        private readonly IdatabaseinfoAppService databases = (IdatabaseinfoAppService)AppServiceContext.Context.GetObject("databaseinfoAppService");

        public StoreTests()
        {
            ResetStore(ProjectId);
        }

        internal static void Run(string connectionString, params string[] statements)
        {
            using (var connection = new OdbcConnection(connectionString))
            {
                connection.Open();
                foreach (string sql in statements)
                {
                    // Statements run in order on one connection. A failing one throws and the rest
                    // do not run.
                    new OdbcCommand(sql, connection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes the project's rows from the store and makes the small target database afresh.
        /// </summary>
        internal static void ResetStore(int projectId)
        {
            // The project's rows are deleted first, then the sample database is rebuilt. In lines
            // the key is (id, line), while the column order is qty, line, id; the tests check both
            // orders.
            Run(StoreConnection, "DELETE FROM databaseinfo WHERE ProjectId = " + projectId,
                "DELETE FROM domainobjectinfo WHERE ProjectId = " + projectId,
                "DELETE FROM propertyinfo WHERE ProjectId = " + projectId,
                "DROP DATABASE IF EXISTS compirate_sample", "CREATE DATABASE compirate_sample",
                "CREATE TABLE compirate_sample.orders (id INT NOT NULL PRIMARY KEY, note VARCHAR(20) NULL)",
                "CREATE TABLE compirate_sample.lines (qty INT NOT NULL, line INT NOT NULL, id INT NOT NULL, PRIMARY KEY (id, line))");
        }

        /// <summary>
        /// Each entry belongs to project 9001, and its ODBC connection points at compirate_sample
        /// so the schema can be read through it.
        /// </summary>
        public static databaseinfo Entry(string name, string server)
        {
            return new databaseinfo
            {
                ProjectId = ProjectId, ProjectName = "Tests", DatabaseName = name, Server = server, ODBCDatabaseType = "MySql",
                ODBCConnectionString = SampleConnection, DatabaseType = "MySql", ConnectionString = "Server=localhost;",
            };
        }

        [Fact]
        public void DatabaseEntriesAreAddedListedReplacedAndDeleted()
        {
            databases.AddNewDatabaseInfo(Entry("compirate_sample", "a"));
            databases.AddNewDatabaseInfo(Entry("other", "a"));
            // A second add for "other" replaces the first entry, so the listed entry has server
            // "b".
            databases.AddNewDatabaseInfo(Entry("other", "b"));
            var elsewhere = Entry("elsewhere", "a");
            elsewhere.ProjectId = ProjectId + 1;
            // An entry for the next project id is added and deleted, which shows that listing
            // filters by project.
            databases.AddNewDatabaseInfo(elsewhere);
            databases.DeleteDatabaseInfo(elsewhere);

            IList<Idatabaseinfo> list = databases.GetDbInfoList(new databaseinfo { ProjectId = ProjectId });
            Assert.Equal(new[] { "compirate_sample", "other" }, list.Select(d => d.DatabaseName));
            Assert.Equal("b", list[1].Server);
            Assert.Equal(SampleConnection, list[0].ODBCConnectionString);

            databases.DeleteDatabaseInfo(list[1]);
            // After the delete, only compirate_sample is left for the project.
            Assert.Single(databases.GetDbInfoList(list[0]));
        }

        [Fact]
        public void ProjectListHoldsTheSampleProject()
        {
            var service = (IprojectinfoAppService)AppServiceContext.Context.GetObject("projectinfoAppService");
            Iprojectinfo sample = service.GetProjectList().First();
            // The store must already hold project 1, "SampleProject", first in the list.
            Assert.Equal(1, sample.ProjectId);
            Assert.Equal("SampleProject", sample.ProjectName);
        }

        [Fact]
        public void SchemaIsReadWithTablesColumnsAndKeys()
        {
            IDBInfo schema = new DBInfoService().GetDatabaseInfo(Entry("compirate_sample", ""));
            Assert.Equal("compirate_sample", schema.DatabaseName);
            // Tables come back sorted by name, but columns keep the table's order, and each column
            // carries its key flag.
            Assert.Equal(new[] { "lines", "orders" }, schema.TableInfos.Keys);
            IColumnInfo note = schema.TableInfos["orders"].ColumnInfos["note"];
            Assert.True(note.IsNullable && !note.IsKey && note.DataType == "varchar");
            Assert.Equal(new[] { false, true, true }, schema.TableInfos["lines"].ColumnInfos.Values.Select(c => c.IsKey));
            Assert.Equal(new[] { "qty", "line", "id" }, schema.TableInfos["lines"].ColumnInfos.Keys);
        }

        [Fact]
        public void MergeStoresObjectsAndPropertiesOnce()
        {
            var service = (IprojectinfoService)DomainServicesContext.Context.GetObject("projectinfoService");
            var project = new projectinfo(new DBInfoService().GetDatabaseInfo(Entry("compirate_sample", "")));
            project.ProjectId = ProjectId;
            service.MergProjectInfoToDatabase(project);
            // Merging twice stores each object and property only once.
            service.MergProjectInfoToDatabase(project);

            Assert.Equal(new[] { "0compirate_samplelines", "0compirate_sampleorders" }, StoredIds("domainobjectinfo", ProjectId));
            // Property Ids are the column names, so "id" appears once for each table. Sorting by
            // Id gives this order.
            Assert.Equal(new[] { "id", "id", "line", "note", "qty" }, StoredIds("propertyinfo", ProjectId));
        }

        /// <summary>
        /// The table and column names are put straight into the SQL. Rows are ordered by Id even
        /// when another column is selected, and the first column is read as a string.
        /// </summary>
        public static List<string> StoredIds(string table, int projectId, string column = "Id")
        {
            var ids = new List<string>();
            using (var connection = new OdbcConnection(StoreConnection))
            {
                connection.Open();
                var reader = new OdbcCommand("SELECT " + column + " FROM " + table + " WHERE ProjectId = " + projectId + " ORDER BY Id", connection).ExecuteReader();
                while (reader.Read())
                {
                    ids.Add(reader.GetString(0));
                }
            }
            return ids;
        }
    }
}
