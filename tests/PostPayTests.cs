/*
 * Drives payment entry end to end through the forms and checks the rows they write through
 * DB_MIS1_WS. The constructor logs in, switches to the test budget year, removes old rows and
 * seeds the PB and PP counters in mis.RunNo2 at 1. Dispose cleans up and logs in again.
 * FillAndSave enters a payment the way a user would, and NewPayment saves one without the list.
 * Drive runs work inside a dialog opened from the list and passes failures back through oFault.
 * Numbers such as 10PB000001 depend on this cleanup running around every test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Payment-side posting (issue 10): Form_PostPay1_List and Form_PostPay1. The tests log in with
    /// a budget year of their own (2510) whose PB and PP counters they seed at 1, so their payments
    /// are 10PB###### and their ledger entries 10PP######; all are removed before and after each test.
    /// </summary>
    public class PostPayTests : IDisposable
    {
        private const string cYear = "2510";
        private const string cExpense1 = "5104010104";
        private const string cExpense2 = "5104020101";

        public PostPayTests()
        {
            // The year is set after Seed.Login so that the test year is the one in force for every
            // form.
            Seed.Login();
            LogonDatas.cBudgetYear = cYear;
            // Cleaning first removes rows left by an interrupted run, so the counters start at 1
            // and no earlier rows match the test's number patterns.
            Cleanup();
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // Both counter inserts go into one statement batch and run in a single call.
            foreach (string cRunId in new[] { "PB", "PP" })
            {
                objSQL.AddField("Budget_Year", cYear);
                objSQL.AddField("Run_Id", cRunId);
                objSQL.AddField("Run_No1", 1);
                objSQL.createInsert("mis.RunNo2");
            }
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        public void Dispose()
        {
            Cleanup();
            Seed.Login();
        }

        private static void Cleanup()
        {
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // Item rows are deleted before their head rows.
            foreach (string cSql in new[] {
                "delete from mis.GL_Book1_Item where GLBook_No like @p0 || 'PP%'",
                "delete from mis.GL_Book1_Head where GLBook_No like @p0 || 'PP%'",
                "delete from mis.GL_PBook1_Item where PSBook_No like @p0 || 'PB%'",
                "delete from mis.GL_PBook1_Head where PSBook_No like @p0 || 'PB%'" })
            {
                // Each statement gets its own @p0. cYear.Substring(2, 2) is "10", so the patterns
                // become 10PP% and 10PB%.
                objSQL.AddField("k", cYear.Substring(2, 2));
                objSQL.AddStatement(cSql);
            }
            // RunNo2 rows are keyed by the full year, not by the two-digit prefix.
            objSQL.AddField("k", cYear);
            objSQL.AddStatement("delete from mis.RunNo2 where Budget_Year = @p0");
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        private static DataTable Rows(string cSql, params object[] aValues)
        {
            return new DB_MIS1_WS().SQLSelect(cSql, aValues).Tables[0];
        }

        private static DataTable Lines(Form_PostPay1 frm)
        {
            // This is the table behind the form's line grid, so writing to it changes the form's
            // lines directly.
            return Priv.Get<DataView>(frm, "dvLines").Table;
        }

        /// <summary>Chooses account cAccount in FormAccountFind1 and presses OK.</summary>
        private static void PickAccount(FormAccountFind1 frm, string cAccount)
        {
            // The first row found for the account number is taken, so the search must list that
            // account first.
            frm.AutoLoad(cAccount);
            Priv.Get<ListBox>(frm, "listItem").SetSelected(0, true);
            Priv.Click(frm, "bt_ok_Click");
        }

        /// <summary>
        /// Fills a new or opened payment as a user does: budget type 1, payment account cPayId,
        /// description, and one line per (account, amount) added through FormAccountFind1, then
        /// saves. d answers the account dialogs and the message boxes.
        /// </summary>
        private static void FillAndSave(Form_PostPay1 frm, ModalDriver d, string cPayId, string cDesc, params object[] aLines)
        {
            new wr_ComboBox().setValue(Priv.Get<ComboBox>(frm, "cbb_bg_type"), "1");
            new wr_ComboBox().setValue(Priv.Get<ComboBox>(frm, "cbb_pay_id"), cPayId);
            Priv.Get<TextBox>(frm, "ReferDescript").Text = cDesc;
            Priv.Get<TextBox>(frm, "ReferNo").Text = "ฎ.1/10";
            // aLines holds pairs of account and amount. An odd count would fail at aLines[i + 1].
            for (int i = 0; i < aLines.Length; i += 2)
            {
                string cAccount = (string)aLines[i];
                // The outer handler is kept and put back after each add, so that the message boxes
                // shown on save still reach it.
                Action<Form> oPrev = d.OnDialog;
                d.OnDialog = f => PickAccount((FormAccountFind1)f, cAccount);
                Priv.Click(frm, "bt_Add_Click");
                d.OnDialog = oPrev;
                DataTable table = Lines(frm);
                // Column 5 is the amount of the line that bt_Add_Click just appended.
                table.Rows[table.Rows.Count - 1][5] = aLines[i + 1];
            }
            Priv.Click(frm, "bt_Save_Click");
        }

        /// <summary>Makes a payment as Form_PostPay1_List's add button does, and returns its number.</summary>
        private static string NewPayment(string cPayId, string cDesc, params object[] aLines)
        {
            Form_PostPay1 frm = new Form_PostPay1();
            // The form gets the logged-in user's data before LoadDatasStart prepares an empty
            // payment.
            frm.setUserDatas(LogonDatas.cUserId, LogonDatas.cUserName, "", LogonDatas.cUserDep, "");
            frm.LoadDatasStart();
            using (ModalDriver d = new ModalDriver())
            {
                FillAndSave(frm, d, cPayId, cDesc, aLines);
            }
            // Refer_No holds the number assigned by the save.
            return Priv.Get<TextBox>(frm, "Refer_No").Text;
        }

        /// <summary>
        /// For ModalDriver.OnDialog: does aWork on the Form_PostPay1 the list opened, then closes it.
        /// The work is posted to the dialog's own message loop, so the dialogs and boxes it opens
        /// in turn are answered too; a failure is kept in oFault for the test to rethrow.
        /// </summary>
        private Action<Form> Drive(Action<Form_PostPay1> aWork)
        {
            // An exception thrown inside the dialog would not reach the test's own code, so it is
            // kept in oFault and rethrown after the click returns. The finally block closes the
            // dialog even on failure, so the modal call always ends.
            return f => f.BeginInvoke((Action)(() =>
            {
                try { aWork((Form_PostPay1)f); }
                catch (Exception ex) { this.oFault = ex; }
                finally { f.Close(); }
            }));
        }

        /// <summary>
        /// xUnit builds a new test class instance for each test, so this field starts null every
        /// time.
        /// </summary>
        private Exception oFault;

        private static Form_PostPay1_List OpenList()
        {
            Form_PostPay1_List frm = new Form_PostPay1_List();
            frm.Show();
            return frm;
        }

        private static ListView List(Form_PostPay1_List frm)
        {
            return Priv.Get<ListView>(frm, "listItem1");
        }

        private static bool Listed(Form_PostPay1_List frm, string cNo)
        {
            foreach (ListViewItem oItem in List(frm).Items)
            {
                // Item text is trimmed before the comparison.
                if (oItem.Text.Trim() == cNo)
                    return true;
            }
            return false;
        }

        [Fact]
        public void NewPayment_FromTheList_SavesAndPostsTheLedger()
        {
            string cDesc = "จ่ายค่าวัสดุสำนักงาน " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Form_PostPay1_List lst = OpenList();
            using (ModalDriver d = new ModalDriver())
            {
                // FillAndSave gets the same driver d, so the account dialogs and the save messages
                // it causes land in d.Messages.
                d.OnDialog = Drive(frm => FillAndSave(frm, d, "000000", cDesc, cExpense1, 1500.5));
                Priv.Click(lst, "bt_AddNew_Click");
                if (this.oFault != null) throw this.oFault;
                // A successful save shows exactly two confirmations: first for the data, then for
                // the ledger posting.
                Assert.Equal(new[] { "ทำการบันทึกข้อมูลเรียบร้อย", "ทำการบันทึกการลงบัญชีเรียบร้อย" }, d.Messages.ToArray());
            }

            // The random suffix of cDesc makes this query find only the payment saved here.
            DataTable head = Rows("select * from mis.GL_PBook1_Head where PSBook_Description = @p0", cDesc);
            Assert.Single(head.Rows);
            string cNo = head.Rows[0]["PSBook_No"].ToString();
            string cGL = head.Rows[0]["GLBook_No"].ToString();
            // These are the first numbers of each series, because both counters were seeded at 1.
            Assert.Equal("10PB000001", cNo);
            Assert.Equal("10PP000001", cGL);
            // The amount 1500.5, typed as a double, is stored and read back as a decimal.
            Assert.Equal(1500.5m, head.Rows[0]["DR_Amount"]);
            Assert.Equal("000000", head.Rows[0]["Pay_Id"]);
            Assert.Equal("PP", head.Rows[0]["VCType1"]);
            Assert.Equal("2", head.Rows[0]["VCType2"]);
            DataTable item = Rows("select * from mis.GL_PBook1_Item where PSBook_No = @p0", cNo);
            Assert.Single(item.Rows);
            Assert.Equal(cExpense1, item.Rows[0]["Account_No"]);
            Assert.Equal(1500.5m, item.Rows[0]["DR_Amount"]);

            // The ledger entry: the expense debited, cash (1101010101, no sub-account) credited.
            Assert.Equal(cDesc, Rows("select GLBook_Description from mis.GL_Book1_Head where GLBook_No = @p0 and VCType1 = 'PP' and VCType2 = '2'", cGL).Rows[0][0]);
            // SubAcc_Id is right-trimmed because it comes back padded. Pay_Id "000000" credits
            // cash with an empty sub-account.
            DataTable gl = Rows("select Account_No, rtrim(SubAcc_Id), DR_Amount, CR_Amount from mis.GL_Book1_Item where GLBook_No = @p0 order by GLBook_Count", cGL);
            Assert.Equal(2, gl.Rows.Count);
            Assert.Equal(new object[] { cExpense1, "", 1500.5m, 0m }, gl.Rows[0].ItemArray);
            Assert.Equal(new object[] { "1101010101", "", 0m, 1500.5m }, gl.Rows[1].ItemArray);

            // The list reloads after the dialog and shows the new payment.
            Assert.True(Listed(lst, cNo));
            lst.Close();
        }

        [Fact]
        public void List_ShowsTheLast30DaysAndFindsByNumberDateDescriptionAmount()
        {
            string cDesc = "ค่าไฟฟ้า " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The payment is saved before the list opens, so the list must already show it.
            string cNo = NewPayment("006018", cDesc, cExpense2, 1234.5);
            Form_PostPay1_List lst = OpenList();
            Assert.True(Listed(lst, cNo));

            ComboBox cbType = Priv.Get<ComboBox>(lst, "FindType");
            TextBox tbKey = Priv.Get<TextBox>(lst, "FindKey");
            string cToday = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
            // Find types 1 to 4 search by number, by today's date in the form's Thai format, by
            // description and by amount. The amount search uses a thousands separator.
            foreach (string[] aFind in new[] { new[] { "1", cNo }, new[] { "2", cToday }, new[] { "3", cDesc }, new[] { "4", "1,234.50" } })
            {
                new wr_ComboBox().setValue(cbType, aFind[0]);
                tbKey.Text = aFind[1];
                Priv.Click(lst, "cmdFind_Click");
                Assert.True(Listed(lst, cNo), "find by " + aFind[0]);
            }
            // Clearing or typing over the find type leaves the chosen type (4) in force.
            foreach (string cTyped in new[] { "", "เลขที่" })
            {
                cbType.Text = cTyped;
                Priv.Click(lst, "cmdFind_Click");
                Assert.True(Listed(lst, cNo), "find type typed as '" + cTyped + "'");
            }
            ListViewItem oRow = List(lst).Items.Cast<ListViewItem>().First(o => o.Text.Trim() == cNo);
            // The row's columns are number, date, description, amount without separators, payment
            // account, ledger number, user, an empty column and budget type.
            Assert.Equal(new[] { cNo, cToday, cDesc, "1234.50", "006018", "10PP000001", Seed.cUserId, "", "1, เงินรายได้และผลประโยชน์จากทรัพย์สิน" },
                new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }.Select(i => oRow.SubItems[i].Text.Trim()));

            using (ModalDriver d = new ModalDriver())
            {
                new wr_ComboBox().setValue(cbType, "3");
                // A description nobody saved gives only the not-found message.
                tbKey.Text = "ไม่มีรายการนี้ " + cDesc;
                Priv.Click(lst, "cmdFind_Click");
                Assert.Equal(new[] { "ไม่พบข้อมูล!" }, d.Messages.ToArray());
            }
            lst.Close();
        }

        [Fact]
        public void EditPayment_FromTheList_SavesAgainUnderTheSameNumbers()
        {
            string cNo = NewPayment("000000", "ค่าวัสดุ " + Guid.NewGuid().ToString("N").Substring(0, 8), cExpense1, 100.0);
            string cDesc = "ค่าวัสดุและค่าไฟฟ้า " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Form_PostPay1_List lst = OpenList();
            // A row has to be selected before the list's edit button opens it.
            List(lst).Items.Cast<ListViewItem>().First(o => o.Text.Trim() == cNo).Selected = true;

            string cShown = "";
            using (ModalDriver d = new ModalDriver())
            {
                d.OnDialog = Drive(frm =>
                {
                    // Shown read-only first, with the saved line; แก้ไข opens it for change.
                    cShown = Priv.Get<Button>(frm, "bt_Save").Enabled + " " + Lines(frm).Rows[0][2].ToString().Trim() + " " + Lines(frm).Rows[0][5];
                    Priv.Click(frm, "bt_Edit_Click");
                    // The first line becomes 250, and FillAndSave adds a second line of 50, for a
                    // total of 300.
                    Lines(frm).Rows[0][5] = 250.0;
                    FillAndSave(frm, d, "006018", cDesc, cExpense2, 50.0);
                });
                Priv.Click(lst, "bt_Edit_Click");
                if (this.oFault != null) throw this.oFault;
                // The saved amount 100.0 prints as "100".
                Assert.Equal("False " + cExpense1 + " 100", cShown);
                Assert.Equal(new[] { "ทำการบันทึกข้อมูลเรียบร้อย", "ทำการบันทึกการลงบัญชีเรียบร้อย" }, d.Messages.ToArray());
            }

            DataTable head = Rows("select * from mis.GL_PBook1_Head where PSBook_No = @p0", cNo);
            Assert.Equal(cDesc, head.Rows[0]["PSBook_Description"]);
            // The total is 250 + 50 = 300, still under the payment's original number.
            Assert.Equal(300m, head.Rows[0]["DR_Amount"]);
            Assert.Equal("006018", head.Rows[0]["Pay_Id"]);
            Assert.Equal("10PP000001", head.Rows[0]["GLBook_No"]);
            Assert.Equal(2, Rows("select * from mis.GL_PBook1_Item where PSBook_No = @p0", cNo).Rows.Count);

            // The same ledger entry is rewritten: two debits, the bank account (1101030102 / 006018) credited.
            Assert.Equal(1L, Rows("select count(*) from mis.GL_Book1_Head where GLBook_No like '10PP%'").Rows[0][0]);
            Assert.Equal(cDesc, Rows("select GLBook_Description from mis.GL_Book1_Head where GLBook_No = '10PP000001'").Rows[0][0]);
            DataTable gl = Rows("select Account_No, rtrim(SubAcc_Id), DR_Amount, CR_Amount from mis.GL_Book1_Item where GLBook_No = '10PP000001' order by GLBook_Count");
            Assert.Equal(new object[] { cExpense1, "", 250m, 0m }, gl.Rows[0].ItemArray);
            Assert.Equal(new object[] { cExpense2, "", 50m, 0m }, gl.Rows[1].ItemArray);
            Assert.Equal(new object[] { "1101030102", "006018", 0m, 300m }, gl.Rows[2].ItemArray);
            lst.Close();
        }

        [Fact]
        public void Ledger_DebitsEqualCredits_LinesOfOneAccountAreSummed()
        {
            // The lines are cExpense2 10.25, cExpense1 200 and cExpense2 0.5, for a total of
            // 210.75.
            string cNo = NewPayment("006018", "รวมรายการ " + Guid.NewGuid().ToString("N").Substring(0, 8),
                cExpense2, 10.25, cExpense1, 200.0, cExpense2, 0.5);
            string cGL = Rows("select GLBook_No from mis.GL_PBook1_Head where PSBook_No = @p0", cNo).Rows[0][0].ToString();

            DataTable head = Rows("select DR_Amount, CR_Amount from mis.GL_Book1_Head where GLBook_No = @p0", cGL);
            // Three ledger rows are expected: one debit per distinct expense account and one
            // credit.
            DataTable sum = Rows("select sum(DR_Amount), sum(CR_Amount), count(*) from mis.GL_Book1_Item where GLBook_No = @p0", cGL);
            Assert.Equal(210.75m, head.Rows[0][0]);
            Assert.Equal(210.75m, head.Rows[0][1]);
            Assert.Equal(new object[] { 210.75m, 210.75m, 3L }, sum.Rows[0].ItemArray);
            // The two cExpense2 lines are summed into one debit: 10.25 + 0.5 = 10.75.
            Assert.Equal(10.75m, Rows("select DR_Amount from mis.GL_Book1_Item where GLBook_No = @p0 and Account_No = @p1", cGL, cExpense2).Rows[0][0]);
        }

        [Fact]
        public void RunningNumbers_ComeFromRunNo2_PBForThePaymentAndPPForTheLedger()
        {
            string cNo1 = NewPayment("000000", "เลขที่ 1 " + Guid.NewGuid().ToString("N").Substring(0, 8), cExpense1, 1.0);
            string cNo2 = NewPayment("000000", "เลขที่ 2 " + Guid.NewGuid().ToString("N").Substring(0, 8), cExpense1, 2.0);
            // Each save takes the next PB number, and its ledger entry takes the next PP number.
            Assert.Equal(new[] { "10PB000001", "10PB000002" }, new[] { cNo1, cNo2 });
            Assert.Equal("10PP000002", Rows("select GLBook_No from mis.GL_PBook1_Head where PSBook_No = @p0", cNo2).Rows[0][0]);
            DataTable run = Rows("select Run_Id, Run_No1 from mis.RunNo2 where Budget_Year = @p0 order by Run_Id", cYear);
            // Run_No1 is the next number to hand out. After two saves, each counter has gone from
            // 1 to 3.
            Assert.Equal(new object[] { "PB", 3 }, run.Rows[0].ItemArray);
            Assert.Equal(new object[] { "PP", 3 }, run.Rows[1].ItemArray);
        }

        [Fact]
        public void Save_RefusesEmptyFieldsWithTheFormsMessages()
        {
            // Nothing is filled in, so one save shows all three missing-field messages in this
            // order.
            Form_PostPay1 frm = new Form_PostPay1();
            frm.LoadDatasStart();
            using (ModalDriver d = new ModalDriver())
            {
                Priv.Click(frm, "bt_Save_Click");
                Assert.Equal(new[] { "ยังไม่ได้เลือกประเภทงบ!", "ยังไม่ได้ใส่คำอธิบาย!", "ยังไม่ได้ใส่จำนวนเงิน!" }, d.Messages.ToArray());

                d.Messages.Clear();
                // A description of a single space still counts as empty.
                FillAndSave(frm, d, "000000", " ", cExpense1, 5.0);
                Assert.Equal(new[] { "ยังไม่ได้ใส่คำอธิบาย!" }, d.Messages.ToArray());

                d.Messages.Clear();
                Priv.Get<TextBox>(frm, "ReferDescript").Text = "วันที่ผิด";
                // A day that does not exist in February is rejected once the other fields are
                // valid.
                Priv.Get<TextBox>(frm, "Post_Date").Text = "31/02/2565";
                Priv.Click(frm, "bt_Save_Click");
                Assert.Equal(new[] { "วันที่ไม่ถูกต้อง!" }, d.Messages.ToArray());
            }
            // None of the refused saves wrote a head row.
            Assert.Equal(0, Rows("select * from mis.GL_PBook1_Head where PSBook_No like '10PB%'").Rows.Count);
        }
    }
}
