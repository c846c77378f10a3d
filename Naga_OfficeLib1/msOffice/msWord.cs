using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Naga_OfficeLib1.msOffice
{
    /// <summary>
    /// One Word document (WordprocessingML content, whatever its file name ends with) filled by
    /// placeholders and tables, and saved back to its file when it is shown.
    /// </summary>
    public class msWord
    {
        private string cFile;
        private MemoryStream oStream;
        private WordprocessingDocument oDoc;

        /// <summary>
        /// Opens cFile; false when it cannot be read as a Word document.
        /// </summary>
        public bool Open(string cFile, bool lVisible = false)
        {
            try
            {
                byte[] aData = File.ReadAllBytes(cFile);
                oStream = new MemoryStream();
                oStream.Write(aData, 0, aData.Length);
                oDoc = WordprocessingDocument.Open(oStream, true);
                this.cFile = cFile;
            }
            catch
            {
                oDoc = null;
                return false;
            }
            if (lVisible) SetVisible(true);
            return true;
        }

        /// <summary>
        /// Replaces the first occurrence of cFind in document order, also when Word has split it
        /// over several runs of one paragraph; the replacement takes the first run's format.
        /// </summary>
        public void Replace(string cFind, string cReplace)
        {
            if (oDoc == null || string.IsNullOrEmpty(cFind)) return;
            foreach (Paragraph oPara in oDoc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
            {
                List<Text> aText = oPara.Descendants<Text>()
                    .Where(t => t.Ancestors<Paragraph>().First() == oPara).ToList();
                int nAt = string.Concat(aText.Select(t => t.Text)).IndexOf(cFind, StringComparison.Ordinal);
                if (nAt < 0) continue;
                int nEnd = nAt + cFind.Length, nPos = 0;
                bool lDone = false;
                foreach (Text oText in aText)
                {
                    string cText = oText.Text;
                    int nFrom = nPos;
                    nPos += cText.Length;
                    if (nPos <= nAt || nFrom >= nEnd) continue;
                    string cHead = nAt > nFrom ? cText.Substring(0, nAt - nFrom) : "";
                    string cTail = nEnd < nPos ? cText.Substring(nEnd - nFrom) : "";
                    oText.Text = cHead + (lDone ? "" : cReplace) + cTail;
                    oText.Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve;
                    lDone = true;
                }
                return;
            }
        }

        /// <summary>
        /// Adds nCount copies of row nRow of table nTable (1-based) below it; nCol only names a
        /// cell of that row. Nothing for nCount &lt;= 0 or a row that does not exist.
        /// </summary>
        public void InsertTableRows(int nTable, int nRow, int nCol, int nCount)
        {
            TableRow oRow = GetRow(nTable, nRow);
            if (oRow == null) return;
            for (int i = 0; i < nCount; i++)
            {
                oRow.InsertAfterSelf((TableRow)oRow.CloneNode(true));
            }
        }

        /// <summary>
        /// Sets the text of one cell (1-based), keeping the format of its first paragraph and
        /// run; each line of cText becomes a paragraph. Nothing for a cell that does not exist.
        /// </summary>
        public void SetTableCell(int nTable, int nRow, int nCol, string cText)
        {
            TableRow oRow = GetRow(nTable, nRow);
            TableCell oCell = oRow == null ? null : oRow.Elements<TableCell>().ElementAtOrDefault(nCol - 1);
            if (oCell == null) return;
            Paragraph oFirst = oCell.Elements<Paragraph>().FirstOrDefault();
            ParagraphProperties oPPr = oFirst == null ? null : oFirst.ParagraphProperties;
            RunProperties oRPr = oFirst == null ? null : oFirst.Descendants<RunProperties>().FirstOrDefault();
            oCell.RemoveAllChildren<Paragraph>();
            foreach (string cLine in (cText ?? "").Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None))
            {
                Run oRun = new Run();
                if (oRPr != null) oRun.Append(oRPr.CloneNode(true));
                oRun.Append(new Text(cLine) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
                Paragraph oPara = new Paragraph();
                if (oPPr != null) oPara.Append(oPPr.CloneNode(true));
                oPara.Append(oRun);
                oCell.Append(oPara);
            }
        }

        /// <summary>
        /// Shows Word; here that saves the filled document to the opened file.
        /// </summary>
        public void SetVisible(bool lVisible)
        {
            if (!lVisible || oDoc == null) return;
            oDoc.Save();
            File.WriteAllBytes(cFile, oStream.ToArray());
        }

        private TableRow GetRow(int nTable, int nRow)
        {
            if (oDoc == null || nTable < 1 || nRow < 1) return null;
            Table oTable = oDoc.MainDocumentPart.Document.Body.Elements<Table>().ElementAtOrDefault(nTable - 1);
            return oTable == null ? null : oTable.Elements<TableRow>().ElementAtOrDefault(nRow - 1);
        }
    }
}
