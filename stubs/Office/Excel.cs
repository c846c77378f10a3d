// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel), which cannot run
// here. It holds only the members ElreLix calls and does their work on .xls files with NPOI.
// Setting Application.Visible = true recalculates every open workbook and saves it to the file
// it was opened from: that is how a print job shows its result here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlInsertShiftDirection
    {
        xlShiftDown
    }

    public class Application
    {
        private bool lVisible;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// true saves every open workbook (recalculated) to its own file.
        /// </summary>
        public bool Visible
        {
            get { return lVisible; }
            set
            {
                lVisible = value;
                if (value) Workbooks.SaveAll();
            }
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> aBooks = new List<Workbook>();

        /// <summary>
        /// Opens an .xls file; the other arguments are ignored.
        /// </summary>
        public Workbook Open(string cFile, object o1 = null, object o2 = null, object o3 = null,
            object o4 = null, object o5 = null, object o6 = null, object o7 = null, object o8 = null,
            object o9 = null, object o10 = null, object o11 = null, object o12 = null,
            object o13 = null, object o14 = null)
        {
            Workbook oBook = new Workbook(cFile);
            aBooks.Add(oBook);
            return oBook;
        }

        internal void SaveAll()
        {
            foreach (Workbook oBook in aBooks) oBook.Save();
        }
    }

    public class Workbook
    {
        private readonly string cFile;
        internal readonly HSSFWorkbook oBook;

        internal Workbook(string cFile)
        {
            this.cFile = cFile;
            using (FileStream oStream = new FileStream(cFile, FileMode.Open, FileAccess.Read))
            {
                oBook = new HSSFWorkbook(oStream);
            }
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; private set; }

        internal void Save()
        {
            HSSFFormulaEvaluator oEval = new HSSFFormulaEvaluator(oBook);
            for (int i = 0; i < oBook.NumberOfSheets; i++)
            {
                ISheet oSheet = oBook.GetSheetAt(i);
                oSheet.ForceFormulaRecalculation = true;
                foreach (IRow oRow in oSheet)
                {
                    foreach (ICell oCell in oRow)
                    {
                        if (oCell.CellType != CellType.Formula) continue;
                        try { oEval.EvaluateFormulaCell(oCell); } catch { }
                    }
                }
            }
            using (FileStream oStream = new FileStream(cFile, FileMode.Create, FileAccess.Write))
            {
                oBook.Write(oStream);
            }
        }
    }

    public class Sheets
    {
        private readonly Workbook oBook;

        internal Sheets(Workbook oBook)
        {
            this.oBook = oBook;
        }

        /// <summary>
        /// The sheet of that name, as a Worksheet.
        /// </summary>
        public object this[string cName]
        {
            get
            {
                ISheet oSheet = oBook.oBook.GetSheet(cName);
                if (oSheet == null) throw new ArgumentException("No sheet " + cName);
                return new Worksheet(oSheet);
            }
        }
    }

    public class Worksheet
    {
        internal readonly ISheet oSheet;

        internal Worksheet(ISheet oSheet)
        {
            this.oSheet = oSheet;
        }

        /// <summary>
        /// All cells; Cells[row, col] = value writes one cell (1-based).
        /// </summary>
        public Range Cells
        {
            get { return new Range(this, 0, 0, 0); }
        }

        /// <summary>
        /// Range["A6", "J6"], the same as get_Range.
        /// </summary>
        public SheetRanges Range
        {
            get { return new SheetRanges(this); }
        }

        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        /// <summary>
        /// The rows from cell1 to cell2, e.g. ("A8", "I8").
        /// </summary>
        public Range get_Range(object oCell1, object oCell2)
        {
            CellReference oRef1 = new CellReference(oCell1.ToString());
            CellReference oRef2 = new CellReference(oCell2.ToString());
            return new Range(this, Math.Min(oRef1.Row, oRef2.Row), Math.Min(oRef1.Col, oRef2.Col),
                Math.Abs(oRef2.Row - oRef1.Row) + 1);
        }

        /// <summary>
        /// A text starting with "=" is a formula, numeric text a number (unless the cell is
        /// formatted as text, "@"), anything else text.
        /// </summary>
        internal void SetValue(int nRow, int nCol, object oValue)
        {
            IRow oRow = oSheet.GetRow(nRow) ?? oSheet.CreateRow(nRow);
            ICell oCell = oRow.GetCell(nCol) ?? oRow.CreateCell(nCol);
            string cValue = Convert.ToString(oValue) ?? "";
            double nValue;
            if (cValue.StartsWith("="))
            {
                oCell.SetCellFormula(cValue.Substring(1));
            }
            else if (oCell.CellStyle.GetDataFormatString() != "@" &&
                double.TryParse(cValue, NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out nValue))
            {
                oCell.SetCellValue(nValue);
            }
            else
            {
                oCell.SetCellValue(cValue);
            }
        }

        /// <summary>
        /// Inserts nCount empty rows at nRow (0-based), formatted like the row above; the rows
        /// below, and the formulas that point at them, move down.
        /// </summary>
        internal void InsertRows(int nRow, int nCount)
        {
            if (nRow <= oSheet.LastRowNum) oSheet.ShiftRows(nRow, oSheet.LastRowNum, nCount, true, false);
            IRow oAbove = nRow > 0 ? oSheet.GetRow(nRow - 1) : null;
            for (int i = 0; i < nCount; i++)
            {
                IRow oRow = oSheet.CreateRow(nRow + i);
                if (oAbove == null) continue;
                oRow.Height = oAbove.Height;
                if (oAbove.RowStyle != null) oRow.RowStyle = oAbove.RowStyle;
                foreach (ICell oCell in oAbove)
                {
                    oRow.CreateCell(oCell.ColumnIndex).CellStyle = oCell.CellStyle;
                }
            }
        }
    }

    public class SheetRanges
    {
        private readonly Worksheet oSheet;

        internal SheetRanges(Worksheet oSheet)
        {
            this.oSheet = oSheet;
        }

        public Range this[object oCell1, object oCell2]
        {
            get { return oSheet.get_Range(oCell1, oCell2); }
        }
    }

    public class Range
    {
        private readonly Worksheet oSheet;
        private readonly int nRow, nCol, nRows;

        internal Range(Worksheet oSheet, int nRow, int nCol, int nRows)
        {
            this.oSheet = oSheet;
            this.nRow = nRow;
            this.nCol = nCol;
            this.nRows = nRows;
        }

        public Range EntireRow
        {
            get { return new Range(oSheet, nRow, 0, nRows); }
        }

        /// <summary>
        /// Writes the cell at (row, col), counted from this range's first cell (1-based).
        /// </summary>
        public object this[int nRowIndex, int nColIndex]
        {
            set { oSheet.SetValue(nRow + nRowIndex - 1, nCol + nColIndex - 1, value); }
        }

        /// <summary>
        /// Inserts as many whole rows as this range has, above it (the callers insert EntireRow
        /// with xlShiftDown).
        /// </summary>
        public void Insert(XlInsertShiftDirection nShift, object oCopyOrigin = null)
        {
            oSheet.InsertRows(nRow, nRows);
        }
    }

    public class Shapes
    {
        private readonly Worksheet oSheet;

        internal Shapes(Worksheet oSheet)
        {
            this.oSheet = oSheet;
        }

        /// <summary>
        /// The nIndex-th shape of the sheet (1-based, in z-order).
        /// </summary>
        public Shape Item(int nIndex)
        {
            HSSFPatriarch oDraw = (HSSFPatriarch)oSheet.oSheet.DrawingPatriarch;
            return new Shape((HSSFSimpleShape)oDraw.Children[nIndex - 1]);
        }
    }

    public class Shape
    {
        private readonly HSSFSimpleShape oShape;

        internal Shape(HSSFSimpleShape oShape)
        {
            this.oShape = oShape;
        }

        public TextFrame TextFrame
        {
            get { return new TextFrame(oShape); }
        }
    }

    public class TextFrame
    {
        private readonly HSSFSimpleShape oShape;

        internal TextFrame(HSSFSimpleShape oShape)
        {
            this.oShape = oShape;
        }

        public Characters Characters(int nStart, int nLength)
        {
            return new Characters(oShape, nStart, nLength);
        }
    }

    public class Characters
    {
        private readonly HSSFSimpleShape oShape;
        private readonly int nStart, nLength;

        internal Characters(HSSFSimpleShape oShape, int nStart, int nLength)
        {
            this.oShape = oShape;
            this.nStart = nStart;
            this.nLength = nLength;
        }

        /// <summary>
        /// Replaces nLength characters from nStart (1-based; 0 counts as 1) with the value.
        /// </summary>
        public string Text
        {
            set
            {
                string cText = oShape.String == null ? "" : oShape.String.String ?? "";
                int nFrom = Math.Min(Math.Max(nStart - 1, 0), cText.Length);
                int nCount = Math.Min(Math.Max(nLength, 0), cText.Length - nFrom);
                oShape.String = new HSSFRichTextString(cText.Remove(nFrom, nCount).Insert(nFrom, value ?? ""));
            }
        }
    }
}
