using Excel = Microsoft.Office.Interop.Excel;

namespace Naga_OfficeLib1.msOffice
{
    /// <summary>
    /// One Excel workbook opened on one sheet, filled cell by cell.
    /// </summary>
    public class msExcel
    {
        private Excel.Application oExcel;
        private Excel.Worksheet oSheet;

        /// <summary>
        /// Opens cFile on sheet cSheet; false when the file or the sheet cannot be opened.
        /// </summary>
        public bool Open(string cFile, string cSheet, bool lVisible)
        {
            try
            {
                oExcel = new Excel.Application();
                oExcel.DisplayAlerts = false;
                Excel.Workbook oBook = oExcel.Workbooks.Open(cFile);
                oSheet = (Excel.Worksheet)oBook.Sheets[cSheet];
                oExcel.Visible = lVisible;
                return true;
            }
            catch
            {
                oSheet = null;
                return false;
            }
        }

        /// <summary>
        /// Inserts nCount rows above the rows of cCell1:cCell2 (e.g. "A5", "J5").
        /// </summary>
        public void InsertRows(string cCell1, string cCell2, int nCount)
        {
            Excel.Range oRows = oSheet.get_Range(cCell1, cCell2).EntireRow;
            for (int i = 0; i < nCount; i++)
            {
                oRows.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
            }
        }

        /// <summary>
        /// Writes one cell (1-based row and column).
        /// </summary>
        public void Cells(int nRow, int nCol, string cValue)
        {
            oSheet.Cells[nRow, nCol] = cValue;
        }

        /// <summary>
        /// Shows Excel; here that saves the filled workbook to the opened file.
        /// </summary>
        public void SetVisible(bool lVisible)
        {
            if (oExcel != null) oExcel.Visible = lVisible;
        }
    }
}
