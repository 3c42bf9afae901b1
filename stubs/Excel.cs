// Stand-in for Microsoft.Office.Interop.Excel: Excel kan ikke kjøre her. Den holder cellene som Export.cs
// skriver, regner ingen formler, og skriver arket til standard output når Visible settes til true.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlWorksheet }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public object ActiveSheet => Workbooks.sheet;

        // én linje per rad, cellene skilt med tab: verdien, ellers formelen
        public bool Visible
        {
            set
            {
                // Unlike Excel, which only shows or hides its window, setting true here prints the
                // cells; false does nothing.
                if (!value) return;
                var cells = Workbooks.sheet.Cells.cells;
                for (int row = 1; row <= cells.Keys.Max(k => k.row); row++)
                {
                    Console.WriteLine(string.Join("\t", Enumerable.Range(1, cells.Keys.Max(k => k.column)).Select(column =>
                        cells.TryGetValue((row, column), out Range cell) ? cell.Value ?? cell.Formula : null)));
                }
            }
        }
    }

    public class Workbooks
    {
        internal Worksheet sheet;

        public void Add(object template)
        {
            sheet = new Worksheet();
        }
    }

    public class Worksheet
    {
        public Range Cells = new Range(), Columns = new Range();
    }

    public class Range
    {
        public dynamic Font = new ExpandoObject();
        public object Value, Formula, ColumnWidth;
        internal Dictionary<(int row, int column), Range> cells = new();

        public dynamic this[int row, int column = 0]
        {
            get
            {
                cells.TryAdd((row, column), new Range());
                return cells[(row, column)];
            }
            set { ((Range)this[row, column]).Value = value; }
        }
    }
}
