using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Com.Pirate.Tool.Client.UI;
using Com.Pirate.Tool.Client.WebService;
using Com.Pirate.Tool.Library.Common;
using Stubs.WebService;
using Xunit;

namespace ComPirate.Tests
{
    public class ClientTests
    {
        [Fact]
        public void StartOpensTheEditorOnTheSampleProject()
        {
            // Main is reached through the generated client's assembly and runs on an STA thread,
            // which Windows Forms needs, set before Start.
            var program = new Thread(() => typeof(SrcAutoGenerateServiceSoapClient).Assembly.EntryPoint.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            DatabaseInfoEditor editor = null;
            // Polls for up to about 30 seconds; if the editor never opens it stays null and the
            // Invoke below throws.
            for (int i = 0; i < 300 && editor == null; i++)
            {
                Thread.Sleep(100);
                editor = Application.OpenForms.OfType<DatabaseInfoEditor>().FirstOrDefault();
            }
            // Each entry is a combo box's text and whether its list has any items.
            string[] expected = { "SampleProject:True", "sqlServer2.0:True", "MySql:True" };
            string[] shown = null;
            // The form can be listed before its Load has filled the lists, so this reads them again.
            for (int i = 0; i < 100 && (shown == null || !shown.SequenceEqual(expected)); i++)
            {
                Thread.Sleep(100);
                shown = (string[])editor.Invoke(new Func<string[]>(() => new[] { "cbPrjList", "cbDbType", "cbxDBTypeForCurrentTool" }
                    .Select(name => (ComboBox)editor.Controls.Find(name, true).Single())
                    .Select(list => list.Text + ":" + (list.Items.Count > 0)).ToArray()));
            }
            // Main must return once the editor closes, or Join blocks the test.
            editor.Invoke(new Action(editor.Close));
            program.Join();
            Assert.Equal(expected, shown);
        }

        [Fact]
        public void WebServiceClientReachesTheConfiguredEndpoint()
        {
            using (var listener = SrcAutoGenerateService.Start("http://localhost:8731/"))
            {
                var client = new SrcAutoGenerateServiceSoapClient();
                string first = client.AutoSrcGenerate("project one");
                Assert.Equal(SrcAutoGenerateService.Generate("project one"), first);
                // A different text must give a different answer, which shows the request's text
                // reaches the service.
                Assert.NotEqual(first, client.AutoSrcGenerate("project two"));
                client.Close();
            }
        }

        [Fact]
        public void ExcelHistoryFilesUseFreeSlotsThenTheOldest()
        {
            Assert.Equal(5, ExcelHistoryFileManager.ExcelFileBackupTimes.Count);
            foreach (string file in Directory.GetFiles(Constants.ExcelBackupFolder))
            {
                File.Delete(file);
            }
            for (int i = 1; i <= 5; i++)
            {
                // With slots 1 to i-1 already filled, the free slot i is named; each slot is then
                // filled and dated an hour back, except 4.xls, which is dated two hours back.
                Assert.EndsWith(i + ".xls", ExcelHistoryFileManager.FindTheOldestFiles());
                string slot = Path.Combine(Constants.ExcelBackupFolder, i + ".xls");
                File.WriteAllText(slot, "");
                File.SetLastWriteTime(slot, DateTime.Now.AddHours(i == 4 ? -2 : -1));
            }
            // Once all five slots exist, the one with the oldest write time is chosen.
            Assert.Equal(Path.Combine(Constants.ExcelBackupFolder, "4.xls"), ExcelHistoryFileManager.FindTheOldestFiles());
        }

        [Fact]
        public void ClearExcelHistoryFilesRemovesTheWorkingFolderWorkbooks()
        {
            string before = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.xls"), "");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "");
            try
            {
                Environment.CurrentDirectory = dir;
                ExcelHistoryFileManager.ClearExcelHistoryFiles();
            }
            finally
            {
                // The working folder is put back even if the call throws, so other tests keep
                // theirs.
                Environment.CurrentDirectory = before;
            }
            // Only the .xls file is removed; b.txt stays.
            Assert.Equal(new[] { Path.Combine(dir, "b.txt") }, Directory.GetFiles(dir));
        }
    }
}
