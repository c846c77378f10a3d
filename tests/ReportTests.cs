/*
 * Checks the Excel reports of the accounting forms against a fixed set of ledger vouchers.
 * ReportData is an xUnit class fixture: it inserts fund 95 with its vouchers once for the whole
 * ReportTests class and removes them afterwards. Each test opens a report form and ticks the fund,
 * and sometimes a department. It then presses a print handler under a ModalDriver and reads cells
 * of the written _p workbook with NPOI. The helpers are used in the order Open, Print, Sheet, Row,
 * and every amount in the asserts follows from the vouchers in aHeads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Ledger rows of fund 95 (a fund only these tests use), of budget type 1 and one of type 2:
    /// opening rows at 30/09/2555 (before the 25551001 bound) and 01/10/2555, a loan on 15/09/2565,
    /// period rows 01/10 - 31/10/2565 (one of department 02000), one after the period and one voided.
    /// </summary>
    public class ReportData : IDisposable
    {
        /// <summary>
        /// Fund code of every inserted row, and also the text Open ticks in ckb_fund_id; Remove
        /// deletes the fund by it.
        /// </summary>
        public const string cFund = "95";
        /// <summary>
        /// Sub-account of the loan receivable 1102010102. The loan voucher debits it 3000 and the
        /// repayment credits 1000, which leaves the 2000 the receivable and balance-sheet reports
        /// show as owed.
        /// </summary>
        public const string cDebtor = "T5D001";

        // GLBook_No, date, department, budget type, Chk, text, DR account, sub-account, amount, CR account, sub-account, amount
        private static readonly object[][] aHeads = {
            new object[] { "T5OB000001", "30/09/2555", "01000", "1", "", "ยอดก่อนเริ่มระบบ", "1101010101", "", 1000, "3102010101", "", 1000 },
            new object[] { "T5OB000002", "01/10/2555", "01000", "1", "", "ยอดยกมาเริ่มระบบ", "1101010101", "", 20000, "3102010101", "", 20000 },
            new object[] { "T5JV000001", "15/09/2565", "01000", "1", "", "ให้ยืมเงินทดรอง", "1102010102", cDebtor, 3000, "1101010101", "", 3000 },
            new object[] { "T5RE000001", "01/10/2565", "01000", "1", "", "รับค่าบำรุงการศึกษา", "1101010101", "", 7000, "4301020107", "401010", 7000 },
            new object[] { "T5RE000002", "20/10/2565", "02000", "2", "", "รับค่าเช่าหอพัก", "1101010101", "", 250, "4303010101", "401020", 250 },
            new object[] { "T5PP000001", "31/10/2565", "01000", "1", "", "จ่ายค่าวัสดุ", "5104010104", "", 1500, "1101010101", "", 1500 },
            new object[] { "T5RE000003", "31/10/2565", "01000", "1", "", "รับคืนเงินยืม", "1101010101", "", 1000, "1102010102", cDebtor, 1000 },
            new object[] { "T5PP000002", "01/11/2565", "01000", "1", "", "จ่ายค่าไฟฟ้า", "5104020101", "", 400, "1101010101", "", 400 },
            new object[] { "T5XX000001", "15/10/2565", "01000", "1", "x", "ยกเลิก", "5104010104", "", 999, "1101010101", "", 999 },
        };

        /// <summary>
        /// Remove runs first, so rows left by an interrupted earlier run cannot collide with the
        /// inserts. The fund, the sub-account and all vouchers are queued in one wr_GenSQLStatement
        /// and sent in a single SQLExecuteRun call. The assert only checks that the call reported a
        /// positive count.
        /// </summary>
        public ReportData()
        {
            Remove();
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            g.AddField("Fund_Id", cFund);
            g.AddField("Fund_Name", "กองทุนทดสอบรายงาน");
            g.createInsert("mis.Fund");
            g.AddField("Account_No", "1102010102");
            g.AddField("Account_Name", "ลูกหนี้เงินยืมนอกงบประมาณ");
            g.AddField("SubAcc_Id", cDebtor);
            g.AddField("SubAcc_Name", "นายทดสอบ ยืมเงิน");
            g.createInsert("mis.FA_SubAccountChart");
            // Each aHeads entry is split into its head fields and two lines: {DR account,
            // sub-account, amount, 0} and {CR account, sub-account, 0, amount}.
            foreach (object[] h in aHeads)
                AddVoucher(g, (string)h[0], (string)h[1], (string)h[2], (string)h[3], (string)h[4], (string)h[5],
                    new object[] { h[6], h[7], h[8], 0 }, new object[] { h[9], h[10], 0, h[11] });
            Assert.True(new DB_MIS1_WS().SQLExecuteRun(g.Serialization()) > 0);
        }

        /// <summary>
        /// Queues one voucher of fund 95; each line is {account, sub-account, DR, CR}.
        /// </summary>
        public static void AddVoucher(wr_GenSQLStatement g, string cNo, string cDate, string cDep, string cBG, string cChk, string cText, params object[][] aLines)
        {
            // Every voucher gets Budget_Year 2566 and PostType_Id 1 whatever its date. The voucher
            // number is the book number with a V- prefix, which the daily-posting and
            // general-journal asserts look for.
            g.AddField("GLBook_No", cNo);
            g.AddField("Budget_Year", "2566");
            g.AddField("GLBook_Date", cDate);
            g.AddField("GLBook_Voucher", "V-" + cNo);
            g.AddField("GLBook_Description", cText);
            g.AddField("PostType_Id", "1");
            g.AddField("BudgetType_Id", cBG);
            g.AddField("Dep_Id", cDep);
            g.AddField("Fund_Id", cFund);
            g.AddField("Chk", cChk);
            g.createInsert("mis.GL_Book1_Head");
            // Lines are numbered from 0 in GLBook_Count. Their Description and Remark carry the
            // book number and that index, and the report tests match these texts; for example, the
            // second line of T5RE000001 is described with its number followed by /1.
            for (int i = 0; i < aLines.Length; i++)
            {
                g.AddField("GLBook_No", cNo);
                g.AddField("GLBook_Count", i);
                g.AddField("Account_No", aLines[i][0]);
                g.AddField("SubAcc_Id", aLines[i][1]);
                g.AddField("Description", "รายการ " + cNo + "/" + i);
                g.AddField("DR_Amount", Convert.ToDouble(aLines[i][2]));
                g.AddField("CR_Amount", Convert.ToDouble(aLines[i][3]));
                g.AddField("Remark", "หมายเหตุ " + i);
                // Budget type, department, fund and Chk are repeated on each line, so the lines of
                // the voided voucher carry its mark too.
                g.AddField("BudgetType_Id", cBG);
                g.AddField("Dep_Id", cDep);
                g.AddField("Fund_Id", cFund);
                g.AddField("Chk", cChk);
                g.createInsert("mis.GL_Book1_Item");
            }
        }

        public static void Remove()
        {
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            g.AddField("p", "T5%");
            g.AddStatement("delete from mis.GL_Book1_Item where GLBook_No like @p0");
            g.AddField("p", "T5%");
            g.AddStatement("delete from mis.GL_Book1_Head where GLBook_No like @p0");
            g.AddField("p", cDebtor);
            g.AddStatement("delete from mis.FA_SubAccountChart where SubAcc_Id = @p0");
            g.AddField("p", cFund);
            g.AddStatement("delete from mis.Fund where Fund_Id = @p0");
            new DB_MIS1_WS().SQLExecuteRun(g.Serialization());
        }

        /// <summary>
        /// xUnit calls this once after the last test of ReportTests, so the rows are removed again.
        /// </summary>
        public void Dispose()
        {
            Remove();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one ReportData before the first test of this class and hand
    /// it to every test instance.
    /// </summary>
    public class ReportTests : IClassFixture<ReportData>
    {
        /// <summary>
        /// Folder the report handlers write their _p files to and read their templates from; the
        /// template test renames files in it.
        /// </summary>
        private const string cReports = "C:/GarriRoAccount/Reports/";

        /// <summary>
        /// The fixture parameter is never read; asking for it is what ties the data's lifetime to
        /// this class. Seed.Login runs before each test, because xUnit builds a new ReportTests for
        /// every test.
        /// </summary>
        public ReportTests(ReportData oData)
        {
            Seed.Login();
        }

        /// <summary>
        /// Shows the form (its Load fills the lists), sets the dates and ticks the items whose text
        /// starts with one of aTicks (in any of the three lists).
        /// </summary>
        private static Form Open(Form oForm, string cDate1, string cDate2, params string[] aTicks)
        {
            // The lists are empty until Show raises Load, so the dates are typed and the ticks set
            // only after it.
            oForm.Show();
            Priv.Get<TextBox>(oForm, "txt_date1").Text = cDate1;
            Priv.Get<TextBox>(oForm, "txt_date2").Text = cDate2;
            // The tick text is matched with a trailing comma, so 95 ticks an item starting "95,"
            // but not one starting "950,". A text found in none of the three lists ticks nothing.
            foreach (string cList in new[] { "ckb_bg_type", "ckb_dep_id", "ckb_fund_id" })
            {
                CheckedListBox oList = Priv.Get<CheckedListBox>(oForm, cList);
                for (int i = 0; i < oList.Items.Count; i++)
                    if (Array.Exists(aTicks, t => oList.Items[i].ToString().StartsWith(t + ",")))
                        oList.SetItemChecked(i, true);
            }
            return oForm;
        }

        /// <summary>
        /// Deletes the _p file, runs the handler and returns the message boxes it showed.
        /// </summary>
        private static List<string> Print(Form oForm, string cHandler, string cFile)
        {
            // The output is deleted first, so a file found afterwards was written by this press;
            // File.Delete does nothing when the file is not there.
            File.Delete(cReports + cFile);
            // The driver answers the message boxes the handler shows and records their texts. The
            // list is returned from inside the using, after the handler has finished.
            using (ModalDriver d = new ModalDriver())
            {
                Priv.Click(oForm, cHandler);
                return d.Messages;
            }
        }

        private static ISheet Sheet(string cFile, string cSheet)
        {
            // Opens the report read-only and returns the named sheet. GetSheet gives null for an
            // unknown sheet name, and Row would then throw on it.
            using (FileStream f = new FileStream(cReports + cFile, FileMode.Open, FileAccess.Read))
                return new HSSFWorkbook(f).GetSheet(cSheet);
        }

        /// <summary>
        /// The cells of one row from cFirst on, as text; numbers (also formula results) as 0.##.
        /// </summary>
        private static string[] Row(ISheet s, string cFirst, int nCount)
        {
            // CellReference turns an A1-style address into a zero-based row and column; for
            // example, D19 gives row 18 and column 3, and the loop steps to the right from there.
            CellReference r = new CellReference(cFirst);
            string[] a = new string[nCount];
            for (int i = 0; i < nCount; i++)
            {
                // A missing row or cell reads as an empty string, so the asserts can expect blanks
                // in template columns that were never written.
                ICell c = s.GetRow(r.Row) == null ? null : s.GetRow(r.Row).GetCell(r.Col + i);
                // Numeric cells, and formulas whose cached result is numeric, are formatted with
                // 0.##: 23750 gives "23750", -20000 gives "-20000" and 8250.5 gives "8250.5". Any
                // other cell gives its text, trimmed.
                if (c == null) a[i] = "";
                else if (c.CellType == CellType.Numeric || (c.CellType == CellType.Formula && c.CachedFormulaResultType == CellType.Numeric))
                    a[i] = c.NumericCellValue.ToString("0.##");
                else a[i] = c.ToString().Trim();
            }
            return a;
        }

        /// <summary>
        /// With only the fund ticked, all four in-period vouchers of both budget types appear, two
        /// rows each from row 4; the voided voucher and those outside the period do not. In this
        /// report the voucher column joins the book and voucher numbers, and the remark ends with a
        /// comma. Debits at D19 total 7000 + 250 + 1500 + 1000 = 9750, and credits total the same.
        /// </summary>
        [Fact]
        public void Book2_DailyPosting_ListsEachVoucherWithItsLines()
        {
            Form f = Open(new FormReport_Book2(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "PostBook1_p.xls"));
            ISheet s = Sheet("PostBook1_p.xls", "Sheet1");
            Assert.Equal("ประจำวันที่ 01/10/2565 ถึงวันที่ 31/10/2565", Row(s, "A2", 1)[0]);
            Assert.Equal(new[] { "01/10/2565", "T5RE000001, V-T5RE000001", "รับค่าบำรุงการศึกษา", "รายการ T5RE000001/0", "7000", "0", "หมายเหตุ 0,", "1", "01000", "95" }, Row(s, "A4", 10));
            Assert.Equal(new[] { "", "", "", "รายการ T5RE000001/1", "0", "7000" }, Row(s, "A5", 6));
            Assert.Equal(new[] { "20/10/2565", "T5RE000002, V-T5RE000002" }, Row(s, "A6", 2));
            Assert.Equal(new[] { "2", "02000", "95" }, Row(s, "H6", 3));
            // Rows 8 and 9 hold T5PP000001, so the repayment voucher of the same day starts at row
            // 10.
            Assert.Equal(new[] { "31/10/2565", "T5RE000003, V-T5RE000003" }, Row(s, "A10", 2));
            // The four vouchers fill rows 4 to 11, while the total stays in the template's row 19.
            Assert.Equal(new[] { "รวม", "9750", "9750" }, Row(s, "D19", 3));
            f.Close();
        }

        /// <summary>
        /// Same vouchers and totals as the daily posting report, but the second column holds only
        /// the voucher number and the remark has no trailing comma. Row 8 is T5PP000001, and D11 is
        /// the credit line of T5RE000003, which returns 1000 to the loan.
        /// </summary>
        [Fact]
        public void Book1_GeneralJournal_ListsVoucherNumbersAndRemarks()
        {
            Form f = Open(new FormReport_Book1(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "PostBook1_p.xls"));
            ISheet s = Sheet("PostBook1_p.xls", "Sheet1");
            Assert.Equal(new[] { "01/10/2565", "V-T5RE000001", "รับค่าบำรุงการศึกษา", "รายการ T5RE000001/0", "7000", "0", "หมายเหตุ 0", "1", "01000", "95" }, Row(s, "A4", 10));
            Assert.Equal(new[] { "31/10/2565", "V-T5PP000001" }, Row(s, "A8", 2));
            Assert.Equal(new[] { "รายการ T5RE000003/1", "0", "1000", "หมายเหตุ 1" }, Row(s, "D11", 4));
            Assert.Equal(new[] { "รวม", "9750", "9750" }, Row(s, "D19", 3));
            f.Close();
        }

        /// <summary>
        /// Each account row holds opening, period debit, period credit and closing in columns F to
        /// I. Cash is 17000 + 8250 − 1500 = 23750, and the receivable is 3000 − 1000 = 2000. Credit
        /// balances such as the 20000 carried in read as negative. The opening column totals 0
        /// because debits and credits cancel out.
        /// </summary>
        [Fact]
        public void GLBook1_TrialBalance_FillsListAC11AndCombinedPrints()
        {
            Form f = Open(new FormReport_GLBook1(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListGLBook1_p.xls"));
            ISheet s = Sheet("ListGLBook1_p.xls", "Sheet1");
            Assert.Equal(new[] { "1101010101", "เงินสด", "", "", "", "17000", "8250", "1500", "23750" }, Row(s, "A5", 9));
            Assert.Equal(new[] { "1102010102", "ลูกหนี้เงินยืมนอกงบประมาณ", ReportData.cDebtor, "นายทดสอบ ยืมเงิน", "", "3000", "0", "1000", "2000" }, Row(s, "A6", 9));
            // The Where keeps column A and columns F onward, dropping the name and sub-account
            // columns.
            Assert.Equal(new[] { "3102010101", "-20000", "0", "0", "-20000" }, Row(s, "A7", 9).Where((c, i) => i == 0 || i > 4));
            // 5104020101 is listed with zeros, because its only voucher falls after the period.
            Assert.Equal(new[] { "5104020101", "0", "0", "0", "0" }, Row(s, "A11", 9).Where((c, i) => i == 0 || i > 4));
            Assert.Equal(new[] { "รวม", "0", "9750", "9750", "0" }, Row(s, "E15", 5));

            // AC11 puts each balance in a debit or a credit column instead of signing it. The
            // 17000 + 3000 opening debits equal the 20000 opening credit in the totals at row 180.
            Assert.Empty(Print(f, "button1_Click", "AC11_p.xls"));
            s = Sheet("AC11_p.xls", "Input");
            // The end date is written as a Gregorian month/day/year: 2565 − 543 = 2022.
            Assert.Equal("10/31/2022", Row(s, "D5", 1)[0]);
            Assert.Equal(new[] { "1101010101", "เงินสด", "17000", "", "8250", "1500" }, Row(s, "B20", 6));
            Assert.Equal(new[] { "3102010101", "รายได้สูง(ต่ำ)กว่าค่าใช้จ่ายสะสม", "", "20000", "0", "0" }, Row(s, "B22", 6));
            Assert.Equal(new[] { "5104020101" }, Row(s, "B26", 1));
            Assert.Equal(new[] { "รวม", "20000", "20000", "9750", "9750" }, Row(s, "C180", 5));

            // แบบ งบรวม with no budget type ticked: every type, so the type-2 voucher is in.
            Assert.Empty(Print(f, "button2_Click", "ListGLBook1_3_p.xls"));
            // Sheet1 of the combined print splits opening and closing into debit and credit
            // columns. The closing totals are 23750 + 2000 + 1500 = 27250 debit against 20000 +
            // 7000 + 250 = 27250 credit.
            s = Sheet("ListGLBook1_3_p.xls", "Sheet1");
            Assert.Equal(new[] { "1", "1 ตุลาคม 2565", "31 ตุลาคม 2565" }, new[] { Row(s, "M2", 1)[0], Row(s, "M3", 1)[0], Row(s, "M4", 1)[0] });
            Assert.Equal(new[] { "1101010101", "เงินสด", "", "", "", "17000", "", "8250", "1500", "23750", "", "", "1101010101-" }, Row(s, "A5", 13));
            Assert.Equal(new[] { "3102010101", "", "20000", "0", "0", "", "20000" }, Row(s, "A7", 11).Where((c, i) => i == 0 || i > 4));
            // 4303010101, the revenue of the type-2 voucher, shows its 250 because no budget type
            // is ticked.
            Assert.Equal(new[] { "4303010101", "0", "", "0", "250", "", "250" }, Row(s, "A9", 11).Where((c, i) => i == 0 || i > 4));
            Assert.Equal(new[] { "รวม", "20000", "20000", "9750", "9750", "27250", "27250" }, Row(s, "E15", 7));
            // Sheet3 covers the same dates one year earlier. Only the 20000 carried in falls
            // before them, so cash opens and closes at 20000 with no movement.
            s = Sheet("ListGLBook1_3_p.xls", "Sheet3");
            Assert.Equal("ประจำวันที่ 01/10/2564 ถึงวันที่ 31/10/2564", Row(s, "A2", 1)[0]);
            Assert.Equal(new[] { "1101010101", "20000", "", "0", "0", "20000" }, Row(s, "A5", 10).Where((c, i) => i == 0 || i > 4));
            Assert.Equal(new[] { "รวม", "20000", "20000", "0", "0", "20000", "20000" }, Row(s, "E15", 7));
            f.Close();
        }

        /// <summary>
        /// Revenue goes on the left and expenses on the right. Revenue is 7000 + 250 = 7250, with
        /// each name joined to its sub-account code and name. Expenses are 1500, and 5104020101
        /// shows 0 because its 400 falls after the period. F16 holds the difference, 7250 − 1500 =
        /// 5750.
        /// </summary>
        [Fact]
        public void GLBook2_Performance_PutsRevenueLeftAndExpensesRight()
        {
            Form f = Open(new FormReport_GLBook2(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListGLBook2_p.xls"));
            ISheet s = Sheet("ListGLBook2_p.xls", "Sheet1");
            Assert.Equal(new[] { "4301020107", "รายได้ค่าธรรมเนียมการศึกษา, 401010, ค่าบำรุงการศึกษา", "7000", "5104010104", "ค่าวัสดุสำนักงาน", "1500" }, Row(s, "A5", 6));
            Assert.Equal(new[] { "4303010101", "รายได้ค่าเช่าอาคารและสถานที่, 401020, ค่าเช่าหอพักนักศึกษา", "250", "5104020101", "ค่าไฟฟ้า", "0" }, Row(s, "A6", 6));
            Assert.Equal(new[] { "รวมรายได้", "7250", "", "รวมค่าใช้จ่าย", "1500" }, Row(s, "B15", 5));
            Assert.Equal("5750", Row(s, "F16", 1)[0]);
            f.Close();
        }

        /// <summary>
        /// The left side holds the closing balances of the trial balance, cash 23750 plus the
        /// receivable 2000 = 25750. The right side lists 3102010101 at its signed closing of
        /// −20000. Sub-accounts are joined into the name column rather than given columns of their
        /// own.
        /// </summary>
        [Fact]
        public void GLBook3_BalanceSheet_PutsAssetsLeftAndLiabilitiesEquityRight()
        {
            Form f = Open(new FormReport_GLBook3(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListGLBook3_p.xls"));
            ISheet s = Sheet("ListGLBook3_p.xls", "Sheet1");
            Assert.Equal(new[] { "1101010101", "เงินสด", "23750", "3102010101", "รายได้สูง(ต่ำ)กว่าค่าใช้จ่ายสะสม", "-20000" }, Row(s, "A5", 6));
            Assert.Equal(new[] { "1102010102", "ลูกหนี้เงินยืมนอกงบประมาณ, T5D001, นายทดสอบ ยืมเงิน", "2000", "", "", "" }, Row(s, "A6", 6));
            Assert.Equal(new[] { "รวมสินทรัพย์", "25750", "", "รวมหนี้สินและทุน", "-20000" }, Row(s, "B15", 5));
            f.Close();
        }

        /// <summary>
        /// Only the debtor's row appears, and row 6 is empty. Its figures are an opening 3000 from
        /// the loan before the period, no debit, 1000 repaid and 2000 still owed, so the totals at
        /// E15 match that one row.
        /// </summary>
        [Fact]
        public void Book3_Receivables_ListsOnly1102AccountsWithBalanceOwed()
        {
            Form f = Open(new FormReport_Book3(), "01/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListBook3_p.xls"));
            ISheet s = Sheet("ListBook3_p.xls", "Sheet1");
            Assert.Equal("ประจำวันที่ 01/10/2565 ถึงวันที่ 31/10/2565  (รวมทุกงบ)", Row(s, "A3", 1)[0]);
            Assert.Equal(new[] { "1102010102", "ลูกหนี้เงินยืมนอกงบประมาณ", ReportData.cDebtor, "นายทดสอบ ยืมเงิน", "", "3000", "0", "1000", "2000" }, Row(s, "A5", 9));
            Assert.Equal("", Row(s, "A6", 1)[0]);
            Assert.Equal(new[] { "รวม", "3000", "0", "1000", "2000" }, Row(s, "E15", 5));
            f.Close();
        }

        [Fact]
        public void OpeningBalance_SumsFrom25551001ToTheDayBeforeStart_PeriodFromStartDay()
        {
            // 01/10/2565 (7000 in cash) moves into the opening; 30/09/2555 (1000) stays out of both.
            Form f = Open(new FormReport_GLBook1(), "20/10/2565", "31/10/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListGLBook1_p.xls"));
            ISheet s = Sheet("ListGLBook1_p.xls", "Sheet1");
            // Cash opens at 20000 − 3000 + 7000 = 24000. Period debits are 250 + 1000 = 1250 and
            // the credit is 1500, so the closing is 23750, as in the full-period report.
            Assert.Equal(new[] { "1101010101", "24000", "1250", "1500", "23750" }, Row(s, "A5", 9).Where((c, i) => i == 0 || i > 4));
            // The revenue booked on the period's old first day now sits in the opening, at −7000.
            Assert.Equal(new[] { "4301020107", "-7000", "0", "0", "-7000" }, Row(s, "A8", 9).Where((c, i) => i == 0 || i > 4));
            f.Close();
            // In the month after the test period, the debtor opens at the 2000 still owed and
            // nothing moves.
            f = Open(new FormReport_Book3(), "01/11/2565", "30/11/2565", ReportData.cFund);
            Assert.Empty(Print(f, "bt_print_Click", "ListBook3_p.xls"));
            Assert.Equal(new[] { "2000", "0", "0", "2000" }, Row(Sheet("ListBook3_p.xls", "Sheet1"), "F5", 4));
            f.Close();
        }

        /// <summary>
        /// One voucher of 16 lines: fifteen debits of 10 to 5104010104, each to its own sub-account
        /// R00000 to R00014, and a cash credit of 15 × 10 = 150. It is inserted apart from the
        /// fixture and deleted in finally, so the other tests see the fixture data unchanged.
        /// </summary>
        [Fact]
        public void MoreLinesThanTheTemplateHolds_InsertRowsAndTotalsFollow()
        {
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            object[][] aLines = new object[16][];
            for (int i = 0; i < 15; i++)
                aLines[i] = new object[] { "5104010104", "R" + i.ToString("00000"), 10, 0 };
            aLines[15] = new object[] { "1101010101", "", 0, 150 };
            ReportData.AddVoucher(g, "T5JV000009", "15/01/2566", "01000", "1", "", "หลายรายการ", aLines);
            Assert.True(new DB_MIS1_WS().SQLExecuteRun(g.Serialization()) > 0);
            try
            {
                Form f = Open(new FormReport_Book2(), "01/01/2566", "31/01/2566", ReportData.cFund);
                Assert.Empty(Print(f, "bt_print_Click", "PostBook1_p.xls"));
                ISheet s = Sheet("PostBook1_p.xls", "Sheet1");
                // The 16 lines fill rows 4 to 19, the row that holds the total in the other tests,
                // so the total moves down to row 20.
                Assert.Equal(new[] { "รายการ T5JV000009/15", "0", "150" }, Row(s, "D19", 3));
                Assert.Equal(new[] { "รวม", "150", "150" }, Row(s, "D20", 3));
                f.Close();
                // 7 pairs of the fixture + 15 new sub-accounts = 22 rows: 12 inserted.
                f = Open(new FormReport_GLBook1(), "01/01/2566", "31/01/2566", ReportData.cFund);
                Assert.Empty(Print(f, "bt_print_Click", "ListGLBook1_p.xls"));
                s = Sheet("ListGLBook1_p.xls", "Sheet1");
                // The 22 accounts fill rows 5 to 26, and the totals move from row 15 to row 27.
                // The last row is 5104020101, whose fixture 400 now falls in the opening.
                Assert.Equal(new[] { "5104020101", "400" }, Row(s, "A26", 9).Where((c, i) => i == 0 || i == 5));
                Assert.Equal(new[] { "รวม", "0", "150", "150", "0" }, Row(s, "E27", 5));
                f.Close();
            }
            finally
            {
                // Items are deleted before their head, as in Remove.
                g = new wr_GenSQLStatement();
                g.AddField("p", "T5JV000009");
                g.AddStatement("delete from mis.GL_Book1_Item where GLBook_No = @p0");
                g.AddField("p", "T5JV000009");
                g.AddStatement("delete from mis.GL_Book1_Head where GLBook_No = @p0");
                new DB_MIS1_WS().SQLExecuteRun(g.Serialization());
            }
        }

        /// <summary>
        /// Every form, handler and output file that produces a report, used by the tests that loop
        /// over all of them. GLBook1 has three handlers, each writing its own file, while Book2 and
        /// Book1 both write PostBook1_p.xls.
        /// </summary>
        private static readonly string[][] aPrints = {
            new[] { "FormReport_Book2", "bt_print_Click", "PostBook1_p.xls" },
            new[] { "FormReport_Book1", "bt_print_Click", "PostBook1_p.xls" },
            new[] { "FormReport_GLBook1", "bt_print_Click", "ListGLBook1_p.xls" },
            new[] { "FormReport_GLBook1", "button1_Click", "AC11_p.xls" },
            new[] { "FormReport_GLBook1", "button2_Click", "ListGLBook1_3_p.xls" },
            new[] { "FormReport_GLBook2", "bt_print_Click", "ListGLBook2_p.xls" },
            new[] { "FormReport_GLBook3", "bt_print_Click", "ListGLBook3_p.xls" },
            new[] { "FormReport_Book3", "bt_print_Click", "ListBook3_p.xls" },
        };

        /// <summary>
        /// Builds a form from its class name by reflection, in the ElreLix namespace of the
        /// assembly that holds FormReport_Book3. For an unknown name, GetType returns null and
        /// CreateInstance then throws.
        /// </summary>
        private static Form NewForm(string cName)
        {
            return (Form)Activator.CreateInstance(typeof(FormReport_Book3).Assembly.GetType("ElreLix." + cName));
        }

        /// <summary>
        /// The template is renamed to .bak before the press and renamed back in finally, so a
        /// failing assert does not leave the folder without it. The handler must show only the
        /// copy-failed message and set the cursor back to Default.
        /// </summary>
        [Fact]
        public void PerformanceAndBalanceSheet_WithoutTheirTemplate_SayTheCopyFailed()
        {
            foreach (string cName in new[] { "GLBook2", "GLBook3" })
            {
                Form f = Open(NewForm("FormReport_" + cName), "01/10/2565", "31/10/2565", ReportData.cFund);
                File.Move(cReports + "List" + cName + ".xls", cReports + "List" + cName + ".bak");
                try
                {
                    Assert.Equal(new[] { "ไม่สามารถสำเนาแฟ้มรายงานได้" }, Print(f, "bt_print_Click", "List" + cName + "_p.xls"));
                    Assert.Equal(Cursors.Default, f.Cursor);
                }
                finally
                {
                    File.Move(cReports + "List" + cName + ".bak", cReports + "List" + cName + ".xls");
                }
                f.Close();
            }
        }

        /// <summary>
        /// An account is given as its own parent with 100. The expected 1100 equals the account's
        /// own 100 plus 100 more for each of ten levels: 100 + 10 × 100.
        /// </summary>
        [Fact]
        public void LedgerRollUp_AnAccountThatIsItsOwnParentStopsAfterTenLevels()
        {
            wr_GLClass1 oGL = new wr_GLClass1();
            oGL.AddAccount("1101010101", "1101010101", 100, 0, 0, 0);
            oGL.CalculateAccount();
            Assert.Equal(1100, oGL.getBalanceAmount("1101010101")[4]);
        }

        /// <summary>
        /// Ticking department 04000 as well as the fund leaves no rows to report. Each print must
        /// show only the no-data message, and since Print deleted the output first, the missing
        /// file shows nothing was written.
        /// </summary>
        [Fact]
        public void SelectionThatExcludesEveryRow_SaysNoDataAndPrintsNothing()
        {
            // Fund 95 has no rows of department 04000.
            foreach (string[] p in aPrints)
            {
                Form f = Open(NewForm(p[0]), "01/10/2565", "31/10/2565", ReportData.cFund, "04000");
                Assert.Equal(new[] { "ไม่มีข้อมูล!" }, Print(f, p[1], p[2]));
                Assert.False(File.Exists(cReports + p[2]), p[0] + "." + p[1]);
                f.Close();
            }
        }

        /// <summary>
        /// Every report is pressed with a blank end date, and the three trial-balance handlers also
        /// with an end date whose year is not a number. Neither case may show a message or write a
        /// file.
        /// </summary>
        [Fact]
        public void EmptyDate_OrNonNumericYearInTrialBalance_PrintsNothingWithoutAnError()
        {
            foreach (string[] p in aPrints)
            {
                foreach (string cDate2 in p[0] == "FormReport_GLBook1" ? new[] { "", "31/10/25x5" } : new[] { "" })
                {
                    Form f = Open(NewForm(p[0]), "01/10/2565", cDate2, ReportData.cFund);
                    Assert.Empty(Print(f, p[1], p[2]));
                    Assert.False(File.Exists(cReports + p[2]), p[0] + "." + p[1] + " " + cDate2);
                    f.Close();
                }
            }
        }
    }
}
