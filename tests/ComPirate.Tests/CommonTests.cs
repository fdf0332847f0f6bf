/*
 * Pins down the common library's helpers by round trips and exact outputs. It covers file writing
 * and reading, output and console printing, the settings store, dictionary utilities, base-64
 * digits and DataSet mapping. It also covers enum parsing, grid sizing, path handling, the
 * file-to-image and byte-string codings, and XPath queries. Each test works in its own temporary
 * folder, made in the constructor, and builds file names through TempFile, so no two tests share
 * files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Com.Pirate.Common.IO;
using Com.Pirate.Common.Utils;
using Xunit;

namespace ComPirate.Tests
{
    public class Row
    {
        /// <summary>
        /// Only Name is marked, and ObjList2Ds(true) gives a single column, so that flag limits
        /// mapping to marked properties; Count is nullable so a missing value can map to DBNull.
        /// </summary>
        [DsMapping]
        public string Name { get; set; }
        public int Size { get; set; }
        public int? Count { get; set; }
    }

    public enum Colour { Red, Green }

    public class CommonTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cpt" + Guid.NewGuid().ToString("N"));

        public CommonTests()
        {
            Directory.CreateDirectory(dir);
        }

        private string TempFile(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void FileWriterAndFileReaderRoundTrip()
        {
            string file = TempFile("a.txt");
            new List<string> { "x", "y" }.NewWriteToFile(file);
            "z".AppendWriteToFile(file);
            Assert.Equal(new[] { "x", "y", "z" }, file.ReadFileContent());

            new List<int[]> { new[] { 1, 2, 3 } }.NewWriteToFile(file);
            // A list of int arrays written without a separator puts each array on one line with
            // its numbers run together: 1, 2, 3 gives 123.
            Assert.Equal(new[] { "123" }, file.ReadFileContent());

            new Dictionary<string, int[]> { { "k", new[] { 1, 2 } } }.NewWriteToFile(file, "\t");
            Assert.Equal(new[] { "1", "2" }, file.ReadFileContentIntoDictionary()["k"]);

            new Dictionary<string, int> { { "n", 5 } }.NewWriteToFile(file);
            // The line splits only at its first colon: stored as n, colon, tab, 5, it reads back
            // as tab and 5, and 12:30 keeps its own colon.
            Assert.Equal("\t5", file.ReadFileContentIntoDictionary(new[] { ":" })["n"]);
            new Dictionary<string, string> { { "t", "12:30" } }.NewWriteToFile(file);
            Assert.Equal("\t12:30", file.ReadFileContentIntoDictionary(new[] { ":" })["t"]);
            // With the default separators a colon inside a value, as in a Windows path, survives
            // the round trip.
            new Dictionary<string, string[]> { { "p", new[] { "C:\\x", "y" } } }.NewWriteToFile(file, "\t");
            Assert.Equal(new[] { "C:\\x", "y" }, file.ReadFileContentIntoDictionary()["p"]);

            file.ClearFile();
            Assert.Empty(file.ReadFileContent());
        }

        [Fact]
        public void OutputWritesAppendsPrintsAndDeletes()
        {
            string file = TempFile("o.txt");
            Output.OutputNew(file, "a");
            Output.OutputAppend(file, "b");
            Output.OutputAppend(file, new Dictionary<string, int[]> { { "k", new[] { 1, 2 } } });
            // Dictionary lines take the form key, colon, tab, then the values joined by tabs.
            Assert.Equal(new[] { "a", "b", "k:\t1\t2" }, file.ReadFileContent());
            Output.OutputNew(file, new List<int[]> { new[] { 3, 4 } });
            Assert.Equal(new[] { "3\t4" }, file.ReadFileContent());
            Output.OutputNew(file, new Dictionary<string, int[]> { { "k", new[] { 5, 6 } } }, ",");
            // A custom separator follows every value, the last included: 5 and 6 give 5,6, after
            // k, colon and tab.
            Assert.Equal(new[] { "k:\t5,6," }, file.ReadFileContent());
            Assert.Equal("123", Output.ArrayToString(new[] { 1, 2, 3 }));

            var console = new StringWriter();
            Console.SetOut(console);
            Output.Print(new[] { 7, 8 }, ";");
            // Console output is put back on standard output so later tests still print there.
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            Assert.Equal("7;8;", console.ToString().Trim());

            // Backslashes become the platform's separator so the nested folders are made on any
            // system.
            string tree = TempFile("t\\u\\v").Replace('\\', Path.DirectorySeparatorChar);
            tree.PathCreate();
            Output.OutputNew(Path.Combine(tree, "f.txt"), "x");
            Output.DeleteFolder(TempFile("t"));
            Assert.False(Directory.Exists(TempFile("t")));
        }

        [Fact]
        public void ConstantReadsSettingsThenTheStoredProperties()
        {
            // This key is answered ahead of the stored properties, and setting it later leaves it
            // unchanged.
            Assert.Equal("providers.config", Constant.Instance["ibatisproviderfilepath"]);
            Assert.Equal("00000", Constant.IndexFormat);

            // A new Guid each run shows the value was really written, not left over in
            // Property.txt.
            string folder = "C:\\data " + Guid.NewGuid();
            Constant.Instance["DefaultFolder"] = folder;
            Assert.Equal(folder, Constant.Instance["DefaultFolder"]);
            string stored = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Property.txt");
            // Other keys are stored in Property.txt beside the program, one per line as key,
            // colon, tab, value.
            Assert.Equal(folder, stored.ReadFileContentIntoDictionary(new[] { ":\t" })["DefaultFolder"]);

            Constant.Instance["ibatisproviderfilepath"] = "other";
            Assert.Equal("providers.config", Constant.Instance["ibatisproviderfilepath"]);
            // An unknown key gives null rather than throwing.
            Assert.Null(Constant.Instance["no such key"]);
        }

        [Fact]
        public void CommonUtilityKeysAndSorts()
        {
            var dic = new Dictionary<string, int> { { "b", 1 }, { "c", 3 }, { "a", 2 } };
            // Keys keep insertion order b, c, a, so index 1 gives c, and index 3, past the end,
            // throws a plain Exception.
            Assert.Equal("c", dic.GetKey(1));
            Assert.Throws<Exception>(() => dic.GetKey(3));
            Assert.Equal(new[] { "b", "c", "a" }, dic.GetKey());
            Assert.Equal(new[] { "c", "a" }, dic.GetSubDictionary(dic.GetKey(), 1, 2).Keys);
            Assert.Equal(new[] { "a", "b", "c" }, dic.SortDicKeys().Keys);
            // By value ascending: b is 1, a is 2, c is 3; the descending form below reverses this
            // to c, a, b.
            Assert.Equal(new[] { "b", "a", "c" }, dic.SortDicValues().Keys);
            Assert.Equal(new[] { "a", "b", "c" }, dic.DicOrderByKey().Keys);
            Assert.Equal(new[] { "c", "b", "a" }, dic.DicOrderByKey(true).Keys);
            Assert.Equal(new[] { "b", "a", "c" }, dic.DicOrderByValue().Keys);
            Assert.Equal(new[] { "c", "a", "b" }, dic.DicOrderByValue(true).Keys);
        }

        [Fact]
        public void DecimalConverterRoundTrips()
        {
            // Digits are characters counted up from ':' for zero, so ';' is one and 'y' is 63: 1
            // comes out as a zero digit then a one, and 63 times 64 as 63 then zero.
            Assert.Equal(":;", DecimalConverter.DecimalToSixtyFour(1));
            Assert.Equal("y:", DecimalConverter.DecimalToSixtyFour(63 * 64));
            Assert.Equal(3999, DecimalConverter.SixtyFourToDecimal(DecimalConverter.DecimalToSixtyFour(3999)));
        }

        [Fact]
        public void DsObjMappingMapsBothWays()
        {
            var rows = new List<Row> { new Row { Name = "a", Size = 1, Count = 3 }, new Row { Name = "b", Size = 2, Count = 4 } };
            DataSet all = rows.ObjList2Ds(false);
            Assert.Equal(new[] { "Name", "Size", "Count" }, all.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // A null Count becomes DBNull in the table.
            Assert.Equal(DBNull.Value, new List<Row> { new Row { Name = "c" } }.ObjList2DataTable(false).Rows[0]["Count"]);
            Assert.Single(rows.ObjList2Ds(true).Tables[0].Columns);

            // Reading back fills new Row objects from the columns, the nullable Count included.
            var back = all.Ds2ObjList(typeof(Row)).Cast<Row>().ToList();
            Assert.Equal(new[] { "a", "b" }, back.Select(r => r.Name));
            Assert.Equal(new[] { 1, 2 }, back.Select(r => r.Size));
            Assert.Equal(new int?[] { 3, 4 }, back.Select(r => r.Count));
        }

        [Fact]
        public void EnumParserParsesNamesAndNumbers()
        {
            Assert.Equal(Colour.Green, "Green".ParseFromString<Colour>());
            // A numeric string parses as the member with that value, here Green, 1.
            Assert.Equal(Colour.Green, "1".ParseFromString<Colour>());
            Assert.Throws<ArgumentException>(() => "Blue".ParseFromString<Colour>());
        }

        [Fact]
        public void MathUtilCoversTheTarget()
        {
            foreach (int target in new[] { 1, 4, 9, 10, 12, 17, 100 })
            {
                int[] wh = MathUtil.OptimalWidthAndHeight(target);
                Assert.True(wh[0] > 0 && wh[0] * wh[1] >= target, target + ": " + wh[0] + "x" + wh[1]);
            }
            Assert.Equal(new[] { 2, 2 }, MathUtil.OptimalWidthAndHeight(4));
            Assert.Equal(new[] { 3, 3 }, MathUtil.OptimalWidthAndHeight(9));
            // 10 and 12 both expect 2 by 6 while 9 expects 3 by 3, so a target need not be filled
            // exactly.
            Assert.Equal(new[] { 2, 6 }, MathUtil.OptimalWidthAndHeight(10));
            Assert.Equal(new[] { 2, 4 }, MathUtil.OptimalWidthAndHeight(8));
            Assert.Equal(new[] { 2, 6 }, MathUtil.OptimalWidthAndHeight(12));
        }

        [Fact]
        public void PathParserAddsOneSeparatorAndCreatesFolders()
        {
            // A backslash is added only when the path lacks one, whatever the platform's
            // separator.
            Assert.Equal("a\\", "a".PathEndFlagCheck());
            Assert.Equal("a\\", "a\\".PathEndFlagCheck());
            string tree = Path.Combine(dir, "x", "y");
            tree.PathCreate();
            // Creating a folder that already exists must not throw.
            tree.PathCreate();
            Assert.True(Directory.Exists(tree));
        }

        [Fact]
        public void ZipImageConverterRoundTripsFiles()
        {
            var random = new Random(1);
            foreach (int size in new[] { 0, 10, 13, 26, 100, 1000 })
            {
                byte[] data = new byte[size];
                random.NextBytes(data);
                string file = TempFile(size + ".bin");
                File.WriteAllBytes(file, data);

                ZipImageConverter.ZipToImage(file, TempFile(size + ".png"));
                ZipImageConverter.ImageToZip(TempFile(size + ".png"), TempFile(size + ".out"));
                Assert.Equal(data, File.ReadAllBytes(TempFile(size + ".out")));
            }

            byte[] zeros = new byte[300];
            zeros[0] = 7;
            File.WriteAllBytes(TempFile("z.bin"), zeros);
            foreach (bool packed in new[] { false, true })
            {
                ZipImageConverter.FileToByteStringFile(TempFile("z.bin"), TempFile(packed + ".txt"), packed);
                ZipImageConverter.ByteStringFileToFile(TempFile(packed + ".txt"), TempFile(packed + ".out"), packed);
                Assert.Equal(zeros, File.ReadAllBytes(TempFile(packed + ".out")));
                ZipImageConverter.FileToByteStringFile(TempFile("z.bin"), TempFile(packed + ".txt"), packed);
            }
            // The packed text of 300 mostly zero bytes must come out shorter than the plain one.
            Assert.True(new FileInfo(TempFile("True.txt")).Length < new FileInfo(TempFile("False.txt")).Length);

            ZipImageConverter.FileEncode(TempFile("z.bin"), TempFile("e.txt"), true);
            ZipImageConverter.FileDecode(TempFile("e.txt"), TempFile("d.bin"), true);
            Assert.Equal(zeros, File.ReadAllBytes(TempFile("d.bin")));
        }

        [Fact]
        public void ZipByteStringCutsLongRuns()
        {
            // This is 215 characters: a 7, a run of 150 zeros, 12, and a run of 62 threes. The
            // zipped form must be under 20 characters and unzip to the same text.
            string text = "7" + new string('0', 150) + "12" + new string('3', 62);
            string zipped = ZipImageConverter.ZipByteString(text);
            Assert.True(zipped.Length < 20);
            Assert.Equal(text, ZipImageConverter.UnzipByteString(zipped));
        }

        [Fact]
        public void XmlDocQueryReturnsValuesInOrder()
        {
            string file = TempFile("p.xml");
            File.WriteAllText(file, "<providers><provider name=\"a\"/><x><provider name=\"b\">t</provider></x></providers>");
            // Attribute values come back in document order, nested ones included; an element query
            // gives its inner text.
            Assert.Equal(new[] { "a", "b" }, new XmlDocQuery(file).QueryWithXPath("//@name"));
            Assert.Equal(new[] { "t" }, new XmlDocQuery(file).QueryWithXPath("//x/provider"));
        }
    }
}
