/*
 * Exercises the msWord and Naga_File helpers of Naga_OfficeLib1 against real temporary files.
 * MakeDoc writes a small Word package with the OpenXml SDK, the test drives msWord on it, and
 * ReadBody reopens the saved file read-only to check the body. Each test deletes its files at its
 * end.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Naga_OfficeLib1;
using Naga_OfficeLib1.msOffice;
using Xunit;

namespace ElreLix.Tests
{
    public class NagaOfficeLib1Tests
    {
        /// <summary>
        /// A small Word file: "a [c" + "No] b" (a tag split over two runs), "[cNo] c", and a
        /// table of 2 rows x 2 columns.
        /// </summary>
        private static string MakeDoc()
        {
            // The GUID in the name keeps tests that run together from sharing a file.
            string cFile = Path.Combine(Path.GetTempPath(), "naga_" + Guid.NewGuid().ToString("N") + ".doc");
            using (WordprocessingDocument oDoc = WordprocessingDocument.Create(cFile, WordprocessingDocumentType.Document))
            {
                // Preserve keeps the spaces at the edges of each text, so "a " and " b" survive
                // the round trip.
                oDoc.AddMainDocumentPart().Document = new Document(new Body(
                    new Paragraph(new Run(new Text("a [c") { Space = SpaceProcessingModeValues.Preserve }), new Run(new Text("No] b") { Space = SpaceProcessingModeValues.Preserve })),
                    new Paragraph(new Run(new Text("[cNo] c") { Space = SpaceProcessingModeValues.Preserve })),
                    new Table(Row(), Row())));
            }
            return cFile;
        }

        private static TableRow Row()
        {
            return new TableRow(new TableCell(new Paragraph()), new TableCell(new Paragraph()));
        }

        private static Body ReadBody(string cFile)
        {
            using (WordprocessingDocument oDoc = WordprocessingDocument.Open(cFile, false))
            {
                // The body is deep-cloned so that it stays usable after the package is disposed.
                return (Body)oDoc.MainDocumentPart.Document.Body.CloneNode(true);
            }
        }

        [Fact]
        public void msWord_ReplacesFirstOccurrenceOnlyAlsoAcrossRuns()
        {
            string cFile = MakeDoc();
            msWord mWord = new msWord();
            // Of the three Replace calls, the first fills the tag split over two runs and the
            // second fills the next tag. The third finds no tag left, so the paragraphs end as "a
            // 1 b" and "2 c".
            Assert.True(mWord.Open(cFile, false));
            mWord.Replace("[cNo]", "1");
            mWord.Replace("[cNo]", "2");
            mWord.Replace("[cNo]", "3");
            // The file is read back only after SetVisible(true), and the edits are expected to be
            // on disk by then.
            mWord.SetVisible(true);
            string[] aText = ReadBody(cFile).Elements<Paragraph>().Select(p => p.InnerText).ToArray();
            Assert.Equal(new[] { "a 1 b", "2 c" }, aText);
            File.Delete(cFile);
        }

        [Fact]
        public void msWord_InsertsTableRowsAndSetsCellLines()
        {
            string cFile = MakeDoc();
            msWord mWord = new msWord();
            Assert.True(mWord.Open(cFile));
            // The table starts with two rows and must have four after these three calls.
            mWord.InsertTableRows(1, 1, 1, 0);
            mWord.InsertTableRows(1, 1, 1, -1);
            mWord.InsertTableRows(1, 2, 1, 2);
            // The cell set here is the one later read as the last cell of the last row. Its CR LF
            // splits the text into two paragraphs.
            mWord.SetTableCell(1, 4, 2, "first\r\nsecond");
            mWord.SetVisible(true);
            Table oTable = ReadBody(cFile).Elements<Table>().Single();
            Assert.Equal(4, oTable.Elements<TableRow>().Count());
            TableCell oCell = oTable.Elements<TableRow>().Last().Elements<TableCell>().Last();
            Assert.Equal(new[] { "first", "second" }, oCell.Elements<Paragraph>().Select(p => p.InnerText).ToArray());
            File.Delete(cFile);
        }

        [Fact]
        public void Naga_File_CopyFileFalseWhenSourceIsMissing()
        {
            string cDir = Path.GetTempPath();
            string cSource = Path.Combine(cDir, "naga_" + Guid.NewGuid().ToString("N") + ".xls");
            string cTarget = cSource + "_p";
            // With no source file, CopyFile returns false. Once the source exists, the
            // four-argument call copies its content to the target.
            Assert.False(new Naga_File().CopyFile(cSource, cTarget, true));
            File.WriteAllText(cSource, "x");
            Assert.True(new Naga_File().CopyFile(cSource, cTarget, true, true));
            Assert.Equal("x", File.ReadAllText(cTarget));
            File.Delete(cSource);
            File.Delete(cTarget);
        }
    }
}
