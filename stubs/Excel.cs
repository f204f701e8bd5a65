// Stand-in for Microsoft Excel's interop assembly (namespace Microsoft.Office.Interop.Excel). Excel is a
// host program and is not rebuilt here: a workbook is one sheet of cells in memory, a template is read
// as tab-separated lines that become its first rows, and making the application visible writes each
// sheet as tab-separated lines to "<template file name>.tsv" in the working folder, for the user to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlBorderWeight { xlThin = 2 }

    public class Application
    {
        bool visible;

        public Workbooks Workbooks { get; } = new Workbooks();

        public bool UserControl { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                    foreach (Workbook book in Workbooks.books)
                        File.WriteAllLines(book.name + ".tsv", book.Sheets[1].lines());
            }
        }
    }

    public class Workbooks
    {
        internal List<Workbook> books = new List<Workbook>();

        /// <summary>
        /// A new workbook based on the template file, which must exist.
        /// </summary>
        public Workbook Add(object Template)
        {
            string path = (string)Template;
            Workbook book = new Workbook(Path.GetFileName(path));
            string[] lines = File.ReadAllLines(path);
            for (int r = 0; r < lines.Length; r++)
            {
                string[] values = lines[r].Split('\t');
                for (int c = 0; c < values.Length; c++)
                    book.Sheets[1].Cells[r + 1, c + 1].Value = values[c];
            }
            books.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        internal string name;

        public Workbook(string name)
        {
            this.name = name;
        }

        public Sheets Sheets { get; } = new Sheets();
    }

    public class Sheets
    {
        List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

        /// <summary>
        /// Sheets are numbered from 1, as in Excel.
        /// </summary>
        public Worksheet this[int Index]
        {
            get { return sheets[Index - 1]; }
        }
    }

    public class Worksheet
    {
        internal Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        /// <summary>
        /// The whole sheet: Cells[row, column] and Range["A1"] pick from it.
        /// </summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 1, 1); }
        }

        public Range Range
        {
            get { return Cells; }
        }

        /// <summary>
        /// The smallest block from A1 that holds every cell set so far.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                if (cells.Count == 0)
                    return Cells;
                return new Range(this, 1, 1, cells.Keys.Max(k => k.Item1), cells.Keys.Max(k => k.Item2));
            }
        }

        internal IEnumerable<string> lines()
        {
            Range used = UsedRange;
            for (int r = 1; r <= used.rows; r++)
            {
                string[] values = new string[used.columns];
                for (int c = 1; c <= used.columns; c++)
                {
                    object value;
                    values[c - 1] = cells.TryGetValue(Tuple.Create(r, c), out value) ? Convert.ToString(value) : "";
                }
                yield return string.Join("\t", values);
            }
        }
    }

    public class Range
    {
        Worksheet sheet;
        int row, column;
        internal int rows, columns;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.rows = rows;
            this.columns = columns;
        }

        /// <summary>
        /// The cell at this row and column, counted from 1 at the range's first cell.
        /// </summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(sheet, row + RowIndex - 1, column + ColumnIndex - 1, 1, 1); }
        }

        /// <summary>
        /// The cell at an A1 address such as "N2".
        /// </summary>
        public Range this[string Cell]
        {
            get
            {
                string letters = new string(Cell.TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
                int number = letters.Aggregate(0, (n, letter) => n * 26 + letter - 'A' + 1);
                return new Range(sheet, int.Parse(Cell.Substring(letters.Length)), number, 1, 1);
            }
        }

        public Resizer Resize
        {
            get { return new Resizer(this); }
        }

        /// <summary>
        /// An object[,] fills the range from its first cell; any other value goes into every cell.
        /// A null or empty value leaves the cell empty.
        /// </summary>
        public object Value
        {
            set
            {
                object[,] block = value as object[,];
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < columns; c++)
                    {
                        object cell = block == null ? value : block[r, c];
                        if (Convert.ToString(cell) == "")
                            sheet.cells.Remove(Tuple.Create(row + r, column + c));
                        else
                            sheet.cells[Tuple.Create(row + r, column + c)] = cell;
                    }
            }
        }

        public Borders Borders { get; } = new Borders();

        public class Resizer
        {
            Range range;

            internal Resizer(Range range)
            {
                this.range = range;
            }

            /// <summary>
            /// The range of this many rows and columns from the same first cell.
            /// </summary>
            public Range this[int RowSize, int ColumnSize]
            {
                get { return new Range(range.sheet, range.row, range.column, RowSize, ColumnSize); }
            }
        }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
