// Stand-in for Microsoft Excel as reached through Microsoft.Office.Interop.Excel, a host program that
// can't be had here: only the members the program calls. The work is handed to NPOI, so the files
// read and written are real .xls workbooks. As in Excel, text that reads as a number is stored as a
// number, a numeric cell gives a double and empty text leaves the cell empty; Range["..."] takes an
// address or a defined name (the sheet's own first) and gives null for a name the sheet lacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used here and the file is read fully into memory; ReadOnly,
            // Password and the other arguments are ignored, whereas Excel applies them.
            return new Workbook(Filename);
        }
    }

    public interface _Workbook
    {
        void Close();
    }

    public class Workbook : _Workbook
    {
        private readonly string path;
        private readonly Dictionary<ISheet, Worksheet> sheets = new Dictionary<ISheet, Worksheet>();
        internal readonly HSSFWorkbook Book;

        public Workbook(string path)
        {
            this.path = path;
            using (FileStream stream = File.OpenRead(path))
            {
                Book = new HSSFWorkbook(stream);
            }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        internal Worksheet Wrap(ISheet sheet)
        {
            if (!sheets.ContainsKey(sheet))
            {
                sheets.Add(sheet, new Worksheet(this, sheet));
            }
            return sheets[sheet];
        }

        public void Save()
        {
            using (FileStream stream = File.Create(path))
            {
                Book.Write(stream);
            }
        }

        /// <summary>
        /// Close does nothing in this stub, whereas Excel closes the workbook; the file changes
        /// only if Save was called.
        /// </summary>
        public void Close()
        {
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// A sheet by name.
        /// </summary>
        public object this[object index]
        {
            get
            {
                // Only a sheet name works here, as the index is cast to string; Excel also takes a
                // 1-based sheet number.
                ISheet sheet = book.Book.GetSheet((string)index);
                return sheet == null ? null : book.Wrap(sheet);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Enumerable.Range(0, book.Book.NumberOfSheets).Select(i => book.Wrap(book.Book.GetSheetAt(i))).ToList().GetEnumerator();
        }
    }

    public interface _Worksheet
    {
        void Copy(object Before, object After);
    }

    public class Worksheet : _Worksheet
    {
        private readonly Workbook book;
        internal readonly ISheet Sheet;
        internal int SelectedRow, SelectedColumn;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            this.book = book;
            Sheet = sheet;
        }

        private int Index
        {
            get { return book.Book.GetSheetIndex(Sheet); }
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { book.Book.SetSheetName(Index, value); }
        }

        public XlSheetVisibility Visible
        {
            set { book.Book.SetSheetHidden(Index, value == XlSheetVisibility.xlSheetVisible ? SheetState.Visible : value == XlSheetVisibility.xlSheetHidden ? SheetState.Hidden : SheetState.VeryHidden); }
        }

        /// <summary>
        /// Index it with an address or a defined name: Range["B2"], Range["ObjectType"].
        /// </summary>
        public Range Range
        {
            get { return new Range(this, 0, 0); }
        }

        /// <summary>
        /// Appends a copy of this sheet with its sheet-level names; the copy is visible.
        /// </summary>
        public void Copy(object Before, object After)
        {
            // Before and After are ignored and the copy always goes to the end; Excel places it
            // before or after the given sheet.
            int index = Index;
            ISheet copy = book.Book.CloneSheet(index);
            int copyIndex = book.Book.GetSheetIndex(copy);
            book.Book.SetSheetHidden(copyIndex, SheetState.Visible);
            for (int i = book.Book.NumberOfNames - 1; i >= 0; i--)
            {
                IName name = book.Book.GetNameAt(i);
                if (name.SheetIndex == index)
                {
                    IName copied = book.Book.CreateName();
                    copied.NameName = name.NameName;
                    copied.SheetIndex = copyIndex;
                    copied.RefersToFormula = "'" + copy.SheetName + "'!" + new CellReference(name.RefersToFormula).FormatAsString().Split('!').Last();
                }
            }
        }

        /// <summary>
        /// Writes the clipboard's lines one per row down from the selected cell.
        /// </summary>
        public void Paste(object Destination, object Link)
        {
            // Destination and Link are ignored and only clipboard text is written from the
            // selected cell, whereas Excel pastes the clipboard's contents at Destination when it
            // is given.
            string[] lines = Clipboard.GetText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            int count = lines.Length;
            while (count > 0 && lines[count - 1] == "")
            {
                count--;
            }
            for (int i = 0; i < count; i++)
            {
                new Range(this, SelectedRow + i, SelectedColumn).Value = lines[i];
            }
        }

        internal Range Find(string address)
        {
            IName name = Enumerable.Range(0, book.Book.NumberOfNames).Select(i => book.Book.GetNameAt(i))
                .Where(n => string.Equals(n.NameName, address, StringComparison.OrdinalIgnoreCase) && (n.SheetIndex == Index || n.SheetIndex == -1))
                .OrderBy(n => n.SheetIndex == Index ? 0 : 1).FirstOrDefault();
            if (name != null)
            {
                address = name.RefersToFormula;
            }
            else if (!Regex.IsMatch(address, @"^\$?[A-Za-z]{1,3}\$?[0-9]+$"))
            {
                return null;
            }
            CellReference reference = new CellReference(address);
            return new Range(this, reference.Row, reference.Col);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range this[string address]
        {
            // The address is always looked up on the whole sheet, whatever cell this range is; in
            // Excel, Range.Range reads it relative to this range's top-left cell.
            get { return sheet.Find(address); }
        }

        public Range get_Offset(object RowOffset, object ColumnOffset)
        {
            return new Range(sheet, row + Convert.ToInt32(RowOffset), column + Convert.ToInt32(ColumnOffset));
        }

        public dynamic Value
        {
            get
            {
                ICell cell = sheet.Sheet.GetRow(row)?.GetCell(column);
                if (cell == null)
                {
                    return null;
                }
                switch (cell.CellType)
                {
                    case CellType.Numeric:
                        return cell.NumericCellValue;
                    case CellType.String:
                        return cell.StringCellValue;
                    default:
                        // Boolean, formula and error cells give null here, whereas Excel gives a
                        // bool, the formula's result or an error value.
                        return null;
                }
            }
            set
            {
                IRow cells = sheet.Sheet.GetRow(row) ?? sheet.Sheet.CreateRow(row);
                ICell cell = cells.GetCell(column) ?? cells.CreateCell(column);
                double number;
                if (value == null || "".Equals(value))
                {
                    cell.SetCellType(CellType.Blank);
                }
                else if (double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    cell.SetCellValue(number);
                }
                else
                {
                    cell.SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
            }
        }

        public void Select()
        {
            sheet.SelectedRow = row;
            sheet.SelectedColumn = column;
        }
    }
}
