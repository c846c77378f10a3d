/*
 * Tests receipt posting by driving Form_PostRevenue1_List and the Form_PostRevenue1 dialogs it
 * opens. They then check the mis tables, the RunNo2 counters, the Excel prints in cReports and the
 * lookup text files. xUnit makes a new instance per test. The constructor logs in, sets the budget
 * year, cleans up, seeds the RB, RE and OO counters at 1 and shows fList. Dispose closes the list,
 * cleans up, logs in again and restores the thread culture. Drive is the hub for every dialog, and
 * SaveNew and Load build on it to make new receipts, either typed in or loaded from source data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Receipt side (issue 9): Form_PostRevenue1_List opens Form_PostRevenue1 for new and saved
    /// receipts. The tests post in budget year 2581 (own RunNo2 rows, numbers 81RB..., 81RE...).
    /// </summary>
    public class PostRevenueTests : IDisposable
    {
        private const string cYear = "2581";
        /// <summary>
        /// Sheet reads the prints from this folder. DeletePrints empties it first in the tests that
        /// check prints, so a print left by an earlier run cannot pass them.
        /// </summary>
        private const string cReports = "C:/GarriRoAccount/Reports/";
        /// <summary>
        /// A successful save shows these two confirmations, in this order.
        /// </summary>
        private static readonly string[] aSaved = { "ทำการบันทึกข้อมูลเรียบร้อย", "ทำการบันทึกการลงบัญชีเรียบร้อย" };
        /// <summary>
        /// The culture is captured at construction and restored in Dispose, so a culture change
        /// made during one test does not carry into the next.
        /// </summary>
        private readonly CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
        private readonly Form_PostRevenue1_List fList = new Form_PostRevenue1_List();
        /// <summary>
        /// Holds the first failure raised inside a driven dialog.
        /// </summary>
        private Exception oError;
        /// <summary>
        /// Holds the messages of the last Drive call, for tests that do not keep its return value.
        /// </summary>
        private List<string> aMessages;

        public PostRevenueTests()
        {
            Seed.Login();
            LogonDatas.cBudgetYear = cYear;
            Clean();
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            foreach (string cRun in new[] { "RB", "RE", "OO" })
            {
                g.AddField("Budget_Year", cYear);
                g.AddField("Run_Id", cRun);
                g.AddField("Run_No1", 1);
                g.createInsert("mis.RunNo2");
            }
            new DB_MIS1_WS().SQLExecuteRun(g.Serialization());
            fList.Show();
        }

        public void Dispose()
        {
            fList.Close();
            Clean();
            Seed.Login();
            Thread.CurrentThread.CurrentCulture = oCulture;
        }

        private static void Clean()
        {
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            foreach (string cSql in new[] { "GL_RBook1_Item where PSBook_No", "GL_RBook1_Head where PSBook_No",
                "GL_Book1_Item where GLBook_No", "GL_Book1_Head where GLBook_No", "RunNo2 where Budget_Year" })
            {
                // RunNo2 rows match on the full year, which has no wildcard. The other tables
                // match numbers that start with "81".
                g.AddField("p", cSql.StartsWith("RunNo2") ? cYear : "81%");
                g.AddStatement("delete from mis." + cSql + " like @p0");
            }
            new DB_MIS1_WS().SQLExecuteRun(g.Serialization());
        }

        private static DataTable Select(string cSql, params object[] aValues)
        {
            return new DB_MIS1_WS().SQLSelect(cSql, aValues).Tables[0];
        }

        private static string RunNo(string cRun)
        {
            // Returns the counter's next number as text, so a counter that has issued one number
            // reads "2".
            return Select("select Run_No1 from mis.RunNo2 where Budget_Year=@p0 and Run_Id=@p1", cYear, cRun).Rows[0][0].ToString();
        }

        /// <summary>Account, sub-account, amount, department and fund of each line.</summary>
        private static List<string> Lines(DataTable dt, string cAmount)
        {
            // Each row becomes "account|sub|amount|department|fund". Dep_Id and Fund_Id carry a
            // code followed by a name, so the first 5 and 2 characters keep only the code.
            List<string> aLines = new List<string>();
            foreach (DataRow r in dt.Rows)
                aLines.Add(string.Join("|", r["Account_No"].ToString().Trim(), r["SubAcc_Id"].ToString().Trim(),
                    Convert.ToDouble(r[cAmount]).ToString("0.00"), r["Dep_Id"].ToString().Substring(0, 5), r["Fund_Id"].ToString().Substring(0, 2)));
            return aLines;
        }

        private static DataTable Grid(Form_PostRevenue1 f)
        {
            // The grid's DataSource is a DataView, and the rows of its table are the form's lines.
            return ((DataView)Priv.Get<DataGrid>(f, "dataGrid1").DataSource).Table;
        }

        /// <summary>
        /// Runs each modal form that opens while the list's handler runs from that form's own
        /// message loop, so that the boxes and dialogs it opens in turn are answered too:
        /// Form_PostRevenue1 goes to aJob (then closes), any other dialog to aDialog.
        /// Returns the texts of the message boxes.
        /// </summary>
        private List<string> Drive(Action aOpen, Action<Form_PostRevenue1> aJob, Action<Form> aDialog)
        {
            using (ModalDriver d = new ModalDriver())
            {
                d.OnDialog = f => f.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        // aDialog is null in tests that expect no other dialog. Calling it would
                        // throw, and the exception would be recorded as the failure.
                        if (f is Form_PostRevenue1) aJob((Form_PostRevenue1)f);
                        else aDialog(f);
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure is kept. The dialog is closed so that its modal
                        // call returns and aOpen can finish.
                        oError = oError ?? ex;
                        f.Close();
                    }
                    if (f is Form_PostRevenue1) f.Close();
                });
                aOpen();
                // The original exception is kept as the inner exception, with its stack.
                if (oError != null) throw new Exception("while driving the form", oError);
                return aMessages = d.Messages;
            }
        }

        /// <summary>FormAccountFind1: searches cKey and takes the first row; FormFind1: takes the row starting with cKey.</summary>
        private static void Pick(Form f, string cKey)
        {
            // FormAccountFind1 needs a search before its list has rows. FormFind1 selects the row
            // that starts with cKey; FindString gives -1 when no row matches.
            if (f is FormAccountFind1)
            {
                Priv.Get<TextBox>(f, "txt_key").Text = cKey;
                Priv.Click(f, "bt_find_Click");
            }
            ListBox oList = Priv.Get<ListBox>(f, "listItem");
            oList.SelectedIndex = f is FormFind1 ? oList.FindString(cKey) : 0;
            Priv.Click(f, "bt_ok_Click");
        }

        private static void Header(Form_PostRevenue1 f, string cBg, string cPayId, string cDate)
        {
            new wr_ComboBox().setValue(Priv.Get<ComboBox>(f, "cbb_bg_type"), cBg);
            new wr_ComboBox().setValue(Priv.Get<ComboBox>(f, "cbb_pay_id"), cPayId);
            Priv.Get<TextBox>(f, "ReferDescript").Text = "ทดสอบรับเงิน " + cYear;
            Priv.Get<TextBox>(f, "ReferNo").Text = "บร.81";
            // A null date leaves the form's default date in place.
            if (cDate != null) Priv.Get<TextBox>(f, "Post_Date").Text = cDate;
        }

        /// <summary>
        /// A new receipt from the list: header, one line per (search key, amount) through
        /// FormAccountFind1 with the amount typed into its cell, then bt_Save_Click.
        /// Returns the receipt number the form shows.
        /// </summary>
        private string SaveNew(string cBg, string cPayId, string cType1, string cType2, params object[] aLines)
        {
            string cNo = "";
            // Each bt_Add_Click opens FormAccountFind1, and the dialog handler takes the search
            // keys from this queue in order.
            Queue<string> aKeys = new Queue<string>();
            List<string> aMsg = Drive(() => Priv.Click(fList, "bt_AddNew_Click"), f =>
            {
                Header(f, cBg, cPayId, null);
                Priv.Get<ComboBox>(f, "cbb_VCType1").Text = cType1;
                Priv.Get<ComboBox>(f, "cbb_VCType2").Text = cType2;
                for (int i = 0; i < aLines.Length; i += 2)
                {
                    aKeys.Enqueue((string)aLines[i]);
                    Priv.Click(f, "bt_Add_Click");
                    // Pair i / 2 fills grid row i / 2: for example, the second pair (i = 2) sets
                    // row 1.
                    Grid(f).Rows[i / 2]["CR_AMT"] = aLines[i + 1];
                }
                Priv.Click(f, "bt_Save_Click");
                cNo = Priv.Get<TextBox>(f, "Refer_No").Text;
            }, f => Pick(f, aKeys.Dequeue()));
            // The save must show exactly the two confirmations.
            Assert.Equal(aSaved, aMsg);
            return cNo;
        }

        /// <summary>A new receipt of 15/03/2565 whose lines bt_ReadPost_Click loads; returns the grid's rows as text.</summary>
        private List<string> Load(string cBg, string cPayId, string cBillNo, Action<Form_PostRevenue1> aAfter = null, Action<Form> aDialog = null)
        {
            List<string> aRows = new List<string>();
            Drive(() => Priv.Click(fList, "bt_AddNew_Click"), f =>
            {
                Header(f, cBg, cPayId, "15/03/2565");
                Priv.Get<TextBox>(f, "bill_no1").Text = cBillNo;
                // This fills the grid from stored records for the date and bill number. As the
                // Load tests show, the source depends on the budget type.
                Priv.Click(f, "bt_ReadPost_Click");
                foreach (DataRow r in Grid(f).Rows)
                    aRows.Add(string.Join("|", r["Refer_No"].ToString().Trim(), r["Acc_No"], r["SubAcc_No"].ToString().Trim(),
                        ((double)r["CR_AMT"]).ToString("0.00"), r["Dep_Id"], r["Fund_Id"]));
                if (aAfter != null) aAfter(f);
            }, aDialog);
            return aRows;
        }

        private static ISheet Sheet(string cFile)
        {
            // HSSF reads the .xls format. The sheet is read whole before the stream is disposed.
            using (FileStream s = new FileStream(cReports + cFile, FileMode.Open, FileAccess.Read))
                return new HSSFWorkbook(s).GetSheet("Sheet1");
        }

        private static string Cell(ISheet s, string cRef)
        {
            CellReference r = new CellReference(cRef);
            // A missing row or cell reads as an empty string.
            ICell c = s.GetRow(r.Row) == null ? null : s.GetRow(r.Row).GetCell(r.Col);
            if (c == null) return "";
            // Numbers are shown with two decimals, and other cells as trimmed text.
            return c.CellType == CellType.Numeric ? c.NumericCellValue.ToString("0.00") : c.ToString().Trim();
        }

        private static string Shapes(ISheet s)
        {
            string cMarks = "";
            // Adds one character per drawing shape in order: X for a textbox whose text is X, -
            // for any other shape. So "-X-----X" means eight shapes, with the second and eighth
            // marked.
            foreach (HSSFShape oShape in ((HSSFPatriarch)s.DrawingPatriarch).Children)
                cMarks += oShape is HSSFTextbox t && t.String != null && t.String.String.Trim() == "X" ? "X" : "-";
            return cMarks;
        }

        private static void DeletePrints()
        {
            foreach (string cFile in new[] { "RevenuePost1_p.xls", "RevenuePost1_1_p.xls", "AccountPost1_p.xls" })
                File.Delete(cReports + cFile);
        }

        [Fact]
        public void List_FindsReceiptsByNumberDateDescriptionAndAmount_AndWritesTheLookupFiles()
        {
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            // Two heads are inserted directly: 81RB000098 with Chk "X" and 81RB000099 blank. Every
            // search below finds only 81RB000099, so the marked receipt is left out.
            foreach (string cNo in new[] { "81RB000098", "81RB000099" })
            {
                g.AddField("PSBook_No", cNo);
                g.AddField("PSBook_Date", "01/02/2581");
                g.AddField("PSBook_Description", "ค้นหารายการรับ " + cNo);
                g.AddField("CR_Amount", 818.18);
                g.AddField("BudgetType_Id", "2");
                g.AddField("Chk", cNo == "81RB000098" ? "X" : " ");
                g.createInsert("mis.GL_RBook1_Head");
            }
            new DB_MIS1_WS().SQLExecuteRun(g.Serialization());

            ListView oList = Priv.Get<ListView>(fList, "listItem1");
            foreach (string cFind in new[] { "1|81RB0000", "2|01/02/2581", "3|ค้นหารายการรับ 81RB", "4|818.18" })
            {
                // The find type is chosen by index, which is the type number minus 1.
                Priv.Get<ComboBox>(fList, "FindType").SelectedIndex = int.Parse(cFind.Substring(0, 1)) - 1;
                Priv.Get<TextBox>(fList, "FindKey").Text = cFind.Substring(2);
                Priv.Click(fList, "cmdFind_Click");
                Assert.Equal(1, oList.Items.Count);
                Assert.Equal(new[] { "81RB000099", "01/02/2581", "ค้นหารายการรับ 81RB000099", "818.18" },
                    new[] { oList.Items[0].Text, oList.Items[0].SubItems[1].Text, oList.Items[0].SubItems[2].Text, oList.Items[0].SubItems[3].Text });
                // Column 8 holds the budget type, here code 2.
                Assert.StartsWith("2, ", oList.Items[0].SubItems[8].Text);
            }

            // The list writes these lookup files in the working directory. Department 01000 must
            // be listed there, but not 01100.
            Assert.Contains("01000, สำนักงานอธิการบดี", File.ReadAllLines("tmp_department.txt"));
            Assert.DoesNotContain("01100, งานการเงินและบัญชี", File.ReadAllLines("tmp_department.txt"));
            Assert.Contains("11, กองทุนเพื่อการศึกษา", File.ReadAllLines("tmp_fund.txt"));
        }

        [Fact]
        public void NewReceipt_SavesTheRunningNumber_PostsTheLedgerEntry_AndFillsBothPrints()
        {
            DeletePrints();
            // Two lines of 2000 and 500 make a receipt total of 2500.
            string cNo = SaveNew("2", "000000", "RE", "ด้านรับ", "ค่าเช่าหอพักนักศึกษา", 2000.0, "ค่าบำรุงห้องสมุด", 500.0);

            Assert.Equal("81RB000001", cNo);
            // The save used one RB and one RE number, so both counters have moved from 1 to 2.
            Assert.Equal(new[] { "2", "2" }, new[] { RunNo("RB"), RunNo("RE") });
            DataRow h = Select("select * from mis.GL_RBook1_Head where PSBook_No=@p0", cNo).Rows[0];
            Assert.Equal(new[] { "81RE000001", "2581", "RE", "1", "000000", "2", "2500.00", new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate() },
                new[] { h["GLBook_No"].ToString(), h["Budget_Year"].ToString(), h["VCType1"].ToString(), h["VCType2"].ToString(),
                    h["Pay_Id"].ToString(), h["BudgetType_Id"].ToString(), h["CR_Amount"].ToString(), h["PSBook_Date"].ToString() });
            Assert.Equal(new[] { "4303010101|401020|2000.00|00000|10", "4301020107|401013|500.00|00000|10" },
                Lines(Select("select * from mis.GL_RBook1_Item where PSBook_No=@p0 order by PSBook_Count", cNo), "CR_Amount"));
            // Three ledger rows are expected: one debit and two credits.
            Assert.Equal(3, Select("select * from mis.GL_Book1_Item where GLBook_No='81RE000001'").Rows.Count);

            ISheet s = Sheet("RevenuePost1_p.xls");
            // M4 holds the receipt number, and F9 and D9 hold the two line amounts.
            Assert.Equal(new[] { "No : 81RB000001", "2000.00", "500.00" }, new[] { Cell(s, "M4"), Cell(s, "F9"), Cell(s, "D9") });
            s = Sheet("AccountPost1_p.xls");
            Assert.StartsWith("No : 81RE000001 (เงินรายได้จากการจัดหา", Cell(s, "A1"));
            // Row 13 debits cash for 2500, and row 14 credits 500 to the second account.
            Assert.Equal(new[] { "1101010101", "เงินสด", "2500.00", "4301020107", "500.00" },
                new[] { Cell(s, "B13"), Cell(s, "C13"), Cell(s, "F13"), Cell(s, "B14"), Cell(s, "G14") });

            ListView oList = Priv.Get<ListView>(fList, "listItem1");
            Assert.Contains(cNo, oList.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void EditReceipt_SavesTheChangesUnderItsNumbers_AndRepostsTheLedgerEntry()
        {
            string cNo = SaveNew("2", "000000", "RE", "ด้านรับ", "ค่าเช่าหอพักนักศึกษา", 1000.0, "ค่าบำรุงห้องสมุด", 300.0);
            Priv.Get<ComboBox>(fList, "FindType").SelectedIndex = 0;
            Priv.Get<TextBox>(fList, "FindKey").Text = cNo;
            Priv.Click(fList, "cmdFind_Click");
            Priv.Get<ListView>(fList, "listItem1").Items[0].Selected = true;

            Queue<string> aKeys = new Queue<string>(new[] { "02000", "20" });
            List<string> aMsg = Drive(() => Priv.Click(fList, "bt_Edit_Click"), f =>
            {
                // A saved receipt opens read-only, and bt_Edit_Click unlocks it.
                Assert.False(Priv.Get<Button>(f, "bt_Save").Enabled);
                Priv.Click(f, "bt_Edit_Click");
                Priv.Get<TextBox>(f, "ReferDescript").Text = "แก้ไขรายการรับ";
                Grid(f).Rows[0]["CR_AMT"] = 1100.0;
                DataGrid g = Priv.Get<DataGrid>(f, "dataGrid1");
                // DataGridCell takes a row and a column: column 9 is the department and column 10
                // is the fund.
                g.CurrentCell = new DataGridCell(1, 9);
                Priv.Click(f, "DP_DoubleClick");
                g.CurrentCell = new DataGridCell(1, 10);
                Priv.Click(f, "FD_DoubleClick");
                Priv.Click(f, "bt_Save_Click");
            }, f => Pick(f, aKeys.Dequeue()));

            Assert.Equal(aSaved, aMsg);
            // Editing takes no new numbers.
            Assert.Equal(new[] { "2", "2" }, new[] { RunNo("RB"), RunNo("RE") });
            DataRow h = Select("select * from mis.GL_RBook1_Head where PSBook_No=@p0", cNo).Rows[0];
            // The new total is 1100 + 300 = 1400.
            Assert.Equal(new[] { "แก้ไขรายการรับ", "1400.00", "81RE000001" },
                new[] { h["PSBook_Description"].ToString(), h["CR_Amount"].ToString(), h["GLBook_No"].ToString() });
            Assert.Equal(new[] { "4303010101|401020|1100.00|00000|10", "4301020107|401013|300.00|02000|20" },
                Lines(Select("select * from mis.GL_RBook1_Item where PSBook_No=@p0 order by PSBook_Count", cNo), "CR_Amount"));
            Assert.Equal("แก้ไขรายการรับ", Select("select GLBook_Description from mis.GL_Book1_Head where GLBook_No='81RE000001'").Rows[0][0]);
            // Rows with GLBook_Count 0 are left out. The ledger lists the two credits in the
            // reverse order of the receipt lines.
            Assert.Equal(new[] { "4301020107|401013|300.00|02000|20", "4303010101|401020|1100.00|00000|10" },
                Lines(Select("select * from mis.GL_Book1_Item where GLBook_No='81RE000001' and GLBook_Count>0 order by GLBook_Count"), "CR_Amount"));
        }

        [Fact]
        public void LineLookups_BudgetTypeDepartmentFund_LeaveRoomForTheNextLine()
        {
            // The five dialogs take their keys in this order: the first account search, budget
            // type, department, fund, then the second account search.
            Queue<string> aKeys = new Queue<string>(new[] { "ค่าลงทะเบียน", "3", "02000", "20", "ค่าบำรุงห้องสมุด" });
            List<string> aRows = new List<string>();
            List<string> aMsg = Drive(() => Priv.Click(fList, "bt_AddNew_Click"), f =>
            {
                Header(f, "2", "000000", null);
                Priv.Click(f, "bt_Add_Click");
                DataGrid g = Priv.Get<DataGrid>(f, "dataGrid1");
                g.CurrentCell = new DataGridCell(0, 8);
                Priv.Click(f, "BG_DoubleClick");
                g.CurrentCell = new DataGridCell(0, 9);
                Priv.Click(f, "DP_DoubleClick");
                g.CurrentCell = new DataGridCell(0, 10);
                Priv.Click(f, "FD_DoubleClick");
                Priv.Click(f, "bt_Add_Click");
                foreach (DataRow r in Grid(f).Rows)
                    aRows.Add(string.Join("|", r["SubAcc_No"].ToString().Trim(), r["BudgetType"].ToString().Substring(0, 1),
                        r["Dep_Id"].ToString().Substring(0, 5), r["Fund_Id"].ToString().Substring(0, 2)));
            }, f => Pick(f, aKeys.Dequeue()));
            Assert.Empty(aMsg);
            // The first line keeps the picked values. The second line again gets 2, 00000 and 10
            // with its own sub-account, so the lookups did not carry over.
            Assert.Equal(new[] { "401011|3|02000|20", "401013|2|00000|10" }, aRows);
        }

        [Fact]
        public void LoadFromBillingSystem_BudgetType2_FillsTheLinesAndSavesThem()
        {
            string cNo = "";
            List<string> aRows = Load("2", "000000", "", f =>
            {
                Priv.Click(f, "bt_Save_Click");
                cNo = Priv.Get<TextBox>(f, "Refer_No").Text;
            });

            Assert.Equal(aSaved, aMessages);
            // Both bills are loaded, and each grid row lists the two bill numbers in Refer_No.
            Assert.Equal(new[] {
                "6503150001,6503150002|4301020107|401010|3000.00|02000, คณะครุศาสตร์|11, กองทุนเพื่อการศึกษา",
                "6503150001,6503150002|4301020107|401010|3000.00|01000, สำนักงานอธิการบดี|11, กองทุนเพื่อการศึกษา",
                "6503150001,6503150002|4301020107|401011|2500.00|01000, สำนักงานอธิการบดี|11, กองทุนเพื่อการศึกษา",
                "6503150001,6503150002|4303010101|401020|4500.00|02000, คณะครุศาสตร์|11, กองทุนเพื่อการศึกษา" }, aRows);
            Assert.Equal("81RB000001", cNo);
            Assert.Equal(new[] { "4301020107|401010|3000.00|02000|11", "4301020107|401010|3000.00|01000|11",
                "4301020107|401011|2500.00|01000|11", "4303010101|401020|4500.00|02000|11" },
                Lines(Select("select * from mis.GL_RBook1_Item where PSBook_No=@p0 order by PSBook_Count", cNo), "CR_Amount"));
            // The ledger total is 3000 + 3000 + 2500 + 4500 = 13000.
            Assert.Equal("13000.00", Select("select CR_Amount from mis.GL_Book1_Head where GLBook_No='81RE000001'").Rows[0][0].ToString());
        }

        [Fact]
        public void LoadFromPaidVouchers_BudgetType1_FillsTheTransferLines_AndPrintsRevenuePost1_1()
        {
            DeletePrints();
            // Budget type 1 loads the transfer lines instead of bills.
            List<string> aRows = Load("1", "000000", "", f => Priv.Click(f, "bt_Save_Click"));

            Assert.Equal(aSaved, aMessages);
            Assert.Contains("ฎ.3/65|4307010105||4455.00|00000|10, กองทุนทั่วไป", aRows);
            Assert.Contains("ฎ.12/65|4307010105||2140.00|00000|10, กองทุนทั่วไป", aRows);
            Assert.Contains("4307010105||2140.00|00000|10",
                Lines(Select("select * from mis.GL_RBook1_Item where PSBook_No='81RB000001'"), "CR_Amount"));
            ISheet s = Sheet("RevenuePost1_1_p.xls");
            Assert.Equal(new[] { "ฎ.3/65", "4455.00", "ฎ.12/65", "2140.00" }, new[] { Cell(s, "A9"), Cell(s, "C9"), Cell(s, "A10"), Cell(s, "C10") });
            // With budget type 1, only RevenuePost1_1 is printed, not RevenuePost1.
            Assert.False(File.Exists(cReports + "RevenuePost1_p.xls"));
        }

        [Fact]
        public void SplitLine_ReplacesItWithOneLinePerAmount_AndSavesThem()
        {
            // 4000 and 400 are added, and "" presses OK: 4400 is not 4455, so a message appears.
            // Then 55 is added and OK accepts, turning the 4455 line into three lines.
            Queue<string> aAmounts = new Queue<string>(new[] { "4000", "400", "", "55", "" });
            string cTotal = "";
            Load("1", "000000", "", f =>
            {
                Priv.Click(f, "bt_umix_Click");
                cTotal = Priv.Get<TextBox>(f, "Total_Amount").Text;
                Priv.Click(f, "bt_Save_Click");
            }, f =>
            {
                // The split dialog shows the item of the line being split.
                Assert.Equal("1, TR - หน่วยงานรับเงินงบดำเนินงานจากรัฐบาล", Priv.Get<TextBox>(f, "txt_Item").Text);
                while (aAmounts.Count > 0)
                {
                    Priv.Get<TextBox>(f, "txt_Amount").Text = aAmounts.Peek();
                    Priv.Click(f, aAmounts.Dequeue().Length > 0 ? "bt_Add_Click" : "bt_ok_Click");
                }
            });

            Assert.Equal(new[] { "ยอดรวมไม่เท่ากับจำนวนเงิน 4,455.00!" }.Concat(aSaved), aMessages);
            // The total is 4455 + 2140 = 6595, unchanged by the split.
            Assert.Equal("6,595.00", cTotal);
            Assert.Equal(new[] { "1 ฎ.3/65 4000.00", "2 ฎ.3/65 400.00", "3 ฎ.3/65 55.00", "4 ฎ.12/65 2140.00" },
                Select("select * from mis.GL_RBook1_Item where PSBook_No='81RB000001' and Refer_No like @p0 order by PSBook_Count", "ฎ.%").Rows.Cast<DataRow>()
                    .Select(r => r["PSBook_Count"] + " " + r["Refer_No"].ToString().Trim() + " " + Convert.ToDouble(r["CR_Amount"]).ToString("0.00")));
        }

        [Fact]
        public void Save_WithoutBudgetTypeDescriptionDateOrLines_ShowsTheFormsMessages_AndWritesNothing()
        {
            Drive(() => Priv.Click(fList, "bt_AddNew_Click"), f =>
            {
                // There is no budget type, no description and no lines, and the date is a day that
                // does not exist in February.
                Priv.Get<TextBox>(f, "Post_Date").Text = "30/02/2565";
                Priv.Click(f, "bt_Save_Click");
            }, null);

            // One save shows all four messages, in this order.
            Assert.Equal(new[] { "ยังไม่ได้เลือกประเภทงบ!", "ยังไม่ได้ใส่คำอธิบาย!", "วันที่ไม่ถูกต้อง!", "ยังไม่ได้ใส่จำนวนเงิน!" }, aMessages);
            // The RB counter stays at 1 because nothing was saved.
            Assert.Equal("1", RunNo("RB"));
        }

        [Fact]
        public void VoucherTypes_OtherAndGeneral_AreStoredAsOOAnd3_NumberTheEntry_AndShowAgainOnEdit()
        {
            DeletePrints();
            string cNo = SaveNew("2", "000000", "อื่นๆ", "ทั่วไป", "ค่าเช่าพื้นที่", 700.0);

            // The two voucher types are joined with +, so "OO 3" means VCType1 OO and VCType2 3.
            Assert.Equal("OO 3", Select("select VCType1 + ' ' + VCType2 from mis.GL_RBook1_Head where PSBook_No=@p0", cNo).Rows[0][0]);
            Assert.Equal("OO 3", Select("select VCType1 + ' ' + VCType2 from mis.GL_Book1_Head where GLBook_No='81OO000001'").Rows[0][0]);
            // Only the OO counter moved; RE was not used.
            Assert.Equal(new[] { "2", "1" }, new[] { RunNo("OO"), RunNo("RE") });
            // The voucher-type choices appear as X marks among the print's shapes.
            Assert.Equal("-X-----X", Shapes(Sheet("AccountPost1_p.xls")));

            Priv.Get<ComboBox>(fList, "FindType").SelectedIndex = 0;
            Priv.Get<TextBox>(fList, "FindKey").Text = cNo;
            Priv.Click(fList, "cmdFind_Click");
            Priv.Get<ListView>(fList, "listItem1").Items[0].Selected = true;
            string cTypes = "";
            Drive(() => Priv.Click(fList, "bt_Edit_Click"),
                f => cTypes = Priv.Get<ComboBox>(f, "cbb_VCType1").Text + " " + Priv.Get<ComboBox>(f, "cbb_VCType2").Text, null);
            Assert.Equal("อื่นๆ ทั่วไป", cTypes);
        }

        [Fact]
        public void LedgerEntry_DebitsThePaymentAccount_CreditsEachAccountOnce_AndBalances()
        {
            // Two lines share an account: 1000 + 200.25 = 1200.25, plus 300, gives a debit of
            // 1500.25 to the bank account for 006018.
            SaveNew("2", "006018", "RE", "ด้านรับ", "ค่าเช่าหอพักนักศึกษา", 1000.0, "ค่าบำรุงห้องสมุด", 300.0, "ค่าเช่าหอพักนักศึกษา", 200.25);

            DataTable dt = Select("select * from mis.GL_Book1_Item where GLBook_No='81RE000001' order by GLBook_Count");
            Assert.Equal(new[] { "1101030102|006018|1500.25|00000|10", "4301020107|401013|0.00|00000|10", "4303010101|401020|0.00|00000|10" },
                Lines(dt, "DR_Amount"));
            // The credits are 0 on the debit row, then 300 and 1200.25, one per account.
            Assert.Equal(new[] { "0.00", "300.00", "1200.25" }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["CR_Amount"]).ToString("0.00")));
            // || concatenates, so head totals and item sums come back as one string and must all
            // equal 1500.25.
            Assert.Equal("1500.25 1500.25 1500.25 1500.25", Select("select h.DR_Amount || ' ' || h.CR_Amount || ' ' || sum(i.DR_Amount) || ' ' || sum(i.CR_Amount) " +
                "from mis.GL_Book1_Head h join mis.GL_Book1_Item i on i.GLBook_No=h.GLBook_No where h.GLBook_No='81RE000001' group by h.DR_Amount, h.CR_Amount").Rows[0][0]);
        }

        /// <summary>
        /// Budget type 3 maps the bills to a liability account. Type 2 with one bill number gives
        /// that bill's two item lines.
        /// </summary>
        [Theory]
        [InlineData("3", "000000", "", "6503150001,6503150002|2111020199|201001|1500.00|02000, คณะครุศาสตร์|11, กองทุนเพื่อการศึกษา")]
        [InlineData("2", "006018", "6503150003", "6503150003|4301020107|401011|2500.00|04000, คณะวิทยาศาสตร์และเทคโนโลยี|11, กองทุนเพื่อการศึกษา",
            "6503150003|4301020107|401013|300.00|04000, คณะวิทยาศาสตร์และเทคโนโลยี|11, กองทุนเพื่อการศึกษา")]
        public void Fin01Bills_MapToAccountsByBillTypeAndItem_AndToDepartmentsByFaculty(string cBg, string cPayId, string cBillNo, params string[] aExpected)
        {
            Assert.Equal(aExpected, Load(cBg, cPayId, cBillNo));
        }

        [Fact]
        public void SplitDialog_TakesTwoOrMoreAmountsAddingUp_AndGivesNothingWhenCancelled()
        {
            FormVCPay12_IList dLg = new FormVCPay12_IList();
            // The line being split has an amount of 100.
            dLg.setDatas("3, ค่าเช่าพื้นที่", 100.0);
            Drive(() => dLg.ShowDialog(fList), null, f =>
            {
                // "abc" is rejected. "100" is added, and OK refuses a single line. Del removes it.
                // 60.5 and 30 are added, and OK refuses 90.5. 9.50 is added, and OK accepts 100.
                foreach (string cStep in new[] { "abc", "100", "", "Del", "60.5", "30", "", "9.50", "" })
                {
                    Priv.Get<TextBox>(f, "txt_Amount").Text = cStep;
                    if (cStep == "Del") Priv.Get<ListView>(f, "listItem1").Items[0].Selected = true;
                    Priv.Click(f, cStep == "Del" ? "bt_Del_Click" : cStep.Length > 0 ? "bt_Add_Click" : "bt_ok_Click");
                }
            });
            Assert.Equal(new[] { "จำนวนเงินไม่ถูกต้อง!", "การแยกรายการจะต้องแยกเป็นมากกว่า 1 รายการ!", "ยอดรวมไม่เท่ากับจำนวนเงิน 100.00!" }, aMessages);
            // The result holds the accepted amounts as doubles, in the order they were entered.
            Assert.Equal(new ArrayList { 60.5, 30.0, 9.5 }, dLg.getResult());

            dLg = new FormVCPay12_IList();
            dLg.setDatas("3, ค่าเช่าพื้นที่", 100.0);
            // After a cancel the result is empty.
            Drive(() => dLg.ShowDialog(fList), null, f => Priv.Click(f, "bt_cancel_Click"));
            Assert.Empty(dLg.getResult());
        }
    }
}
