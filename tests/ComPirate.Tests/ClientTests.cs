using System;
using System.IO;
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
        public void WebServiceClientReachesTheConfiguredEndpoint()
        {
            using (var listener = SrcAutoGenerateService.Start("http://localhost:8731/"))
            {
                var client = new SrcAutoGenerateServiceSoapClient();
                string first = client.AutoSrcGenerate("project one");
                Assert.Equal(SrcAutoGenerateService.Generate("project one"), first);
                Assert.NotEqual(first, client.AutoSrcGenerate("project two"));
                client.Close();
            }
        }

        [Fact]
        public void ExcelHistoryFilesUseFreeSlotsThenTheOldest()
        {
            Assert.Equal(5, ExcelHistoryFileManager.ExcelFileBackupTimes.Count);
            if (Directory.Exists(Constants.ExcelBackupFolder))
            {
                Directory.Delete(Constants.ExcelBackupFolder, true);
            }
            Directory.CreateDirectory(Constants.ExcelBackupFolder);
            for (int i = 1; i <= 5; i++)
            {
                Assert.EndsWith(i + ".xls", ExcelHistoryFileManager.FindTheOldestFiles());
                string slot = Path.Combine(Constants.ExcelBackupFolder, i + ".xls");
                File.WriteAllText(slot, "");
                File.SetLastWriteTime(slot, DateTime.Now.AddHours(i == 4 ? -2 : -1));
            }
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
                Environment.CurrentDirectory = before;
            }
            Assert.Equal(new[] { Path.Combine(dir, "b.txt") }, Directory.GetFiles(dir));
        }
    }
}
