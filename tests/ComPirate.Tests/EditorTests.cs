/*
 * UI tests that drive DatabaseInfoEditor as a user would. They find controls by name, set their
 * values and click buttons, then check the form or read the store. xUnit creates a new instance
 * for each test, so the constructor resets project 9002's rows, rebuilds the sample database,
 * inserts the project row and opens a form. Dispose closes the form and removes those rows again.
 * The tests rely on StoreTests' helpers and connection strings, and on AppServiceContext handing
 * out services by name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Contexts;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Tool.Client.UI;
using Xunit;

namespace ComPirate.Tests
{
    /// <summary>
    /// Drives the database editor as a user would, on a project of its own.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// This differs from StoreTests' 9001, so the two classes' resets and deletes never touch
        /// each other's rows.
        /// </summary>
        private const int ProjectId = 9002;
        private readonly DatabaseInfoEditor editor;

        public EditorTests()
        {
            StoreTests.ResetStore(ProjectId);
            // INSERT IGNORE lets the insert pass when a row for this id is left over from an
            // earlier run, instead of failing on the duplicate key.
            StoreTests.Run(StoreTests.StoreConnection, "INSERT IGNORE INTO projectinfo (ProjectId, ProjectName) VALUES (" + ProjectId + ", 'EditorTests')");
            editor = Open();
        }

        private static DatabaseInfoEditor Open()
        {
            var projects = (IprojectinfoAppService)AppServiceContext.Context.GetObject("projectinfoAppService");
            var form = new DatabaseInfoEditor();
            // Single throws unless the project is listed exactly once, so the project row must be
            // inserted before Open runs.
            form.CurrentProjectInfo = projects.GetProjectList().Single(p => p.ProjectId == ProjectId);
            form.Show();
            // DoEvents lets queued window messages run, so the form is settled before tests read
            // or set its controls.
            Application.DoEvents();
            return form;
        }

        public void Dispose()
        {
            // The form is closed before its project's rows are removed from the store.
            editor.Close();
            StoreTests.ResetStore(ProjectId);
            StoreTests.Run(StoreTests.StoreConnection, "DELETE FROM projectinfo WHERE ProjectId = " + ProjectId);
        }

        private T Find<T>(string name) where T : Control
        {
            // Passing true searches nested containers as well. Single throws if the name is
            // missing or appears more than once.
            return (T)editor.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Fills both sides of the entry. The ODBC type and connection point at the real
        /// compirate_sample database, which Add reads for its schema. The provider type and ADO
        /// string are only stored.
        /// </summary>
        private void Add(string name)
        {
            Find<TextBox>("tbxDbName").Text = name;
            Find<ComboBox>("cbxDBTypeForCurrentTool").SelectedItem = "MySql";
            Find<TextBox>("tbxConnStringFroCurrentTool").Text = StoreTests.SampleConnection;
            Find<ComboBox>("cbDbType").SelectedItem = "MySql";
            Find<TextBox>("tbxConnString").Text = "Server=localhost;Database=" + name + ";";
            Find<Button>("btnAdd").PerformClick();
        }

        private ComboBox DbList
        {
            get { return Find<ComboBox>("cbDbList"); }
        }

        [Fact]
        public void OpeningShowsProjectsEntriesAndTypes()
        {
            Add("compirate_sample");
            // Reopening means the lists come from the store rather than from state left by the
            // earlier Add.
            editor.Close();
            DatabaseInfoEditor form = Open();
            var projects = (ComboBox)form.Controls.Find("cbPrjList", true).Single();
            Assert.Contains("SampleProject", projects.Items.Cast<string>());
            Assert.Equal("EditorTests", projects.SelectedItem);
            Assert.Equal(new[] { "compirate_sample" }, ((ComboBox)form.Controls.Find("cbDbList", true).Single()).Items.Cast<string>());
            Assert.Equal(StoreTests.SampleConnection, form.Controls.Find("tbxConnStringFroCurrentTool", true).Single().Text);

            var providers = (ComboBox)form.Controls.Find("cbDbType", true).Single();
            // The provider list is fixed in this exact order.
            Assert.Equal(new[] { "sqlServer2.0", "MySql", "iDb2.10", "OleDb2.0", "Odbc2.0", "SQLite3" }, providers.Items.Cast<string>());
            var types = (ComboBox)form.Controls.Find("cbxDBTypeForCurrentTool", true).Single();
            Assert.Equal(Com.Pirate.Common.Constants.Constants.DatabaseType.Keys, types.Items.Cast<string>());
            // The type list mirrors the keys of Constants.DatabaseType. With the first type
            // selected, the label shows the MySql ODBC template.
            Assert.Equal(0, types.SelectedIndex);
            Assert.Equal(Com.Pirate.Common.Constants.Constants.ODBCConnString["MySql"], form.Controls.Find("lblConnString", true).Single().Text);
            form.Close();
        }

        [Fact]
        public void OdbcTypeShowsItsTemplateAndSchemaBox()
        {
            var types = Find<ComboBox>("cbxDBTypeForCurrentTool");
            // DB2 shows the schema name box and SqlServer hides it again.
            types.SelectedItem = "DB2";
            Assert.True(Find<TextBox>("tbxSchemaName").Visible);
            types.SelectedItem = "SqlServer";
            Assert.False(Find<TextBox>("tbxSchemaName").Visible);
            string template = Com.Pirate.Common.Constants.Constants.ODBCConnString["SqlServer"];
            Assert.Equal(template, Find<Label>("lblConnString").Text);
            // Copy puts the label's template into the ODBC connection string box.
            Find<Button>("btnCopy").PerformClick();
            Assert.Equal(template, Find<TextBox>("tbxConnStringFroCurrentTool").Text);
        }

        [Fact]
        public void ProviderTypeShowsTheMatchingTemplate()
        {
            var providers = Find<ComboBox>("cbDbType");
            providers.SelectedItem = "SQLite3";
            // SQLite3 has no sample, so the label is empty. iDb2.10 shows the "DB2" DAO template
            // after the prefix "Sample:" and two spaces.
            Assert.Equal("", Find<Label>("lblAdoConnectionString").Text);
            providers.SelectedItem = "iDb2.10";
            string template = Com.Pirate.Common.Constants.Constants.DAOConnectionStringTemplate["DB2"];
            Assert.Equal("Sample:  " + template, Find<Label>("lblAdoConnectionString").Text);
            providers.SelectedItem = "OleDb2.0";
            Assert.StartsWith("Sample:  Provider=", Find<Label>("lblAdoConnectionString").Text);
            Find<Button>("btnAdoTemplateConnStrCopy").PerformClick();
            Assert.StartsWith("Provider=", Find<TextBox>("tbxConnString").Text);
        }

        [Fact]
        public void AddStoresTheEntryAndMergesTheProject()
        {
            Add("compirate_sample");
            // Adding the same name twice still leaves one entry in the list and one row in the
            // store.
            Add("compirate_sample");
            Assert.Equal(new[] { "compirate_sample" }, DbList.Items.Cast<string>());
            var stored = ((IdatabaseinfoAppService)AppServiceContext.Context.GetObject("databaseinfoAppService"))
                .GetDbInfoList(new databaseinfo { ProjectId = ProjectId }).Single();
            Assert.Equal("Server=localhost;Database=compirate_sample;", stored.ConnectionString);
            Assert.Equal("EditorTests", stored.ProjectName);
            // Add also reads the sample schema and merges it. That gives two domain objects,
            // ordered by Id so that lines comes first, and five properties: three for lines and
            // two for orders. All of them carry the project's name.
            Assert.Equal(new[] { "0compirate_samplelines", "0compirate_sampleorders" }, StoreTests.StoredIds("domainobjectinfo", ProjectId));
            Assert.Equal(new[] { "EditorTests" }, StoreTests.StoredIds("domainobjectinfo", ProjectId, "ProjectName").Distinct());
            Assert.Equal(Enumerable.Repeat("EditorTests", 5), StoreTests.StoredIds("propertyinfo", ProjectId, "ProjectName"));
        }

        /// <summary>
        /// A form opened on no project: the project is picked in its list, and Add keeps the
        /// default types.
        /// </summary>
        [Fact]
        public void PickedProjectTakesTheAddWithTheDefaultTypes()
        {
            // The fixture's form is closed and a new one is opened without CurrentProjectInfo, so
            // the project must be picked from cbPrjList.
            editor.Close();
            var form = new DatabaseInfoEditor();
            form.Show();
            Application.DoEvents();
            var projects = (ComboBox)form.Controls.Find("cbPrjList", true).Single();
            projects.SelectedItem = "EditorTests";
            Assert.Equal("EditorTests", projects.SelectedItem);

            form.Controls.Find("tbxDbName", true).Single().Text = "compirate_sample";
            form.Controls.Find("tbxConnStringFroCurrentTool", true).Single().Text = StoreTests.SampleConnection;
            form.Controls.Find("tbxConnString", true).Single().Text = "Server=localhost;";
            ((Button)form.Controls.Find("btnAdd", true).Single()).PerformClick();
            form.Close();
            var stored = ((IdatabaseinfoAppService)AppServiceContext.Context.GetObject("databaseinfoAppService"))
                .GetDbInfoList(new databaseinfo { ProjectId = ProjectId }).Single();
            // Neither type box is touched, so the stored provider type is the default
            // "sqlServer2.0" and the ODBC type is the default "MySql".
            Assert.Equal(new[] { "sqlServer2.0", "MySql" }, new[] { stored.DatabaseType, stored.ODBCDatabaseType });
            Assert.Equal(new[] { "EditorTests" }, StoreTests.StoredIds("domainobjectinfo", ProjectId, "ProjectName").Distinct());
        }

        [Fact]
        public void SelectShowsTheEntryAndDeleteRemovesIt()
        {
            Add("compirate_sample");
            Add("second");
            Assert.Equal(new[] { "compirate_sample", "second" }, DbList.Items.Cast<string>());
            // Selecting an entry fills the name and connection string boxes from that entry.
            DbList.SelectedItem = "second";
            Assert.Equal("Server=localhost;Database=second;", Find<TextBox>("tbxConnString").Text);
            Assert.Equal("second", Find<TextBox>("tbxDbName").Text);

            // Delete removes the selected entry, and the form then shows the one that remains.
            Find<Button>("btnDelete").PerformClick();
            Assert.Equal(new[] { "compirate_sample" }, DbList.Items.Cast<string>());
            Assert.Equal("compirate_sample", Find<TextBox>("tbxDbName").Text);
        }
    }
}
