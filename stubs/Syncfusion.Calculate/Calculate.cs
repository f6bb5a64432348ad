// Stand-in for Syncfusion's Essential Calculate (Syncfusion.Calculate), which needs a paid licence key:
// only the members that _Default.aspx.cs calls, computed from the sheet's own cells.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Calculate
{
    public class CalcSheet
    {
        private readonly string[,] cells;

        public CalcSheet(int rows, int cols)
        {
            cells = new string[rows, cols];
        }

        public int RowCount { get { return cells.GetLength(0); } }

        public int ColCount { get { return cells.GetLength(1); } }

        // 1-based, as in a spreadsheet
        public string this[int row, int col]
        {
            get { return cells[row - 1, col - 1]; }
            set { cells[row - 1, col - 1] = value; }
        }
    }

    public class CalcEngine
    {
        private readonly CalcSheet sheet;

        public CalcEngine(CalcSheet sheet)
        {
            this.sheet = sheet;
        }

        // The real engine numbers families of sheets; this one has a single sheet, so there is nothing to reset.
        public static void ResetSheetFamilyID()
        {
        }

        public void Dispose()
        {
        }

        // "A1:A10" gives the numbers in that range; cells that hold no number are left out, as in Excel.
        private List<double> Numbers(string range)
        {
            string[] corners = range.Split(':');
            int firstCol = corners[0][0] - 'A' + 1, firstRow = int.Parse(corners[0].Substring(1));
            int lastCol = corners[1][0] - 'A' + 1, lastRow = int.Parse(corners[1].Substring(1));
            var numbers = new List<double>();
            for (int row = firstRow; row <= lastRow; row++)
                for (int col = firstCol; col <= lastCol; col++)
                {
                    double number;
                    if (double.TryParse(sheet[row, col], out number))
                        numbers.Add(number);
                }
            return numbers;
        }

        public string ComputeAvg(string range)
        {
            return Numbers(range).Average().ToString();
        }

        // "A1:A10,1": Excel's QUARTILE, the value at position quart*(n-1)/4 of the sorted numbers, interpolated linearly.
        public string ComputeQuartile(string args)
        {
            string[] parts = args.Split(',');
            double[] sorted = Numbers(parts[0]).OrderBy(n => n).ToArray();
            double position = int.Parse(parts[1]) * (sorted.Length - 1) / 4.0;
            int below = (int)Math.Floor(position);
            int above = Math.Min(below + 1, sorted.Length - 1);
            return (sorted[below] + (position - below) * (sorted[above] - sorted[below])).ToString();
        }
    }
}
