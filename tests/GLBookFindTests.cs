/*
 * Drives the ledger find screen Form_GLBook1_Find against entries the tests write themselves. Each
 * test posts entries whose numbers start with a prefix of its own, opens the form with the
 * logged-in user's data, picks a find type, types a key and clicks find through private access,
 * then reads the list views. Rows of other entries are dropped by the prefix, and ModalDriver
 * gathers the message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Form_GLBook1_Find (issue 11): the ledger find screen of the main menu's general-side item.
    /// </summary>
    public class GLBookFindTests : IDisposable
    {
        private const string cDate = "15/06/2565";
        /// <summary>
        /// Ticks / 10000 is milliseconds; keeping the last six digits gives a prefix from Z1000000
        /// to Z1999999 that is unlikely to repeat across test instances.
        /// </summary>
        private readonly string cPre = "Z1" + (DateTime.Now.Ticks / 10000 % 1000000).ToString("D6");

        public GLBookFindTests()
        {
            // xUnit builds a new instance for each test, so the log-in and cleanup run before
            // every test and Dispose clears that test's rows after it.
            Seed.Login();
            Delete();
        }

        public void Dispose()
        {
            Delete();
        }

        private void Delete()
        {
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            g.AddStatement("delete from mis.GL_Book1_Item where GLBook_No like '" + cPre + "%'");
            g.AddStatement("delete from mis.GL_Book1_Head where GLBook_No like '" + cPre + "%'");
            new DB_MIS1_WS().SQLExecuteRun(g.Serialization());
        }

        /// <summary>An entry of two lines (cash debit, rent credit) as the posting screens write it.</summary>
        private void Post(string cNo, string cYear, string cType, string cDesc, string cChk)
        {
            // One batch writes the head and its two lines, and the assertion on 3 checks that
            // every insert ran; Chk is blank for a normal entry, while x or X marks one the find
            // leaves out.
            wr_GenSQLStatement g = new wr_GenSQLStatement();
            g.AddField("GLBook_No", cNo);
            g.AddField("Budget_Year", cYear);
            g.AddField("VCType1", cType);
            g.AddField("VCType2", "3");
            g.AddField("GLBook_Date", cDate);
            g.AddField("GLBook_Description", cDesc);
            g.AddField("DR_Amount", 1500.0);
            g.AddField("CR_Amount", 1500.0);
            g.AddField("User_Id", Seed.cUserId);
            g.AddField("Chk", cChk);
            g.createInsert("mis.GL_Book1_Head");
            g.AddField("GLBook_No", cNo);
            // Line counts start at 0, and the list shows them as 0 and 1.
            g.AddField("GLBook_Count", 0);
            g.AddField("Account_No", "1101010101");
            g.AddField("SubAcc_Id", "");
            g.AddField("Description", "รับเงินสด");
            g.AddField("DR_Amount", 1500.0);
            g.createInsert("mis.GL_Book1_Item");
            g.AddField("GLBook_No", cNo);
            g.AddField("GLBook_Count", 1);
            g.AddField("Account_No", "4303010101");
            g.AddField("SubAcc_Id", "401020");
            g.AddField("Description", "ค่าเช่าหอพัก");
            g.AddField("CR_Amount", 1500.0);
            g.createInsert("mis.GL_Book1_Item");
            Assert.Equal(3, new DB_MIS1_WS().SQLExecuteRun(g.Serialization()));
        }

        /// <summary>Opens the form as the main menu does (Load lists the year's entries).</summary>
        private static Form_GLBook1_Find Open()
        {
            Form_GLBook1_Find f = new Form_GLBook1_Find();
            // User and year data are set before Show, since the form's Load uses them to list the
            // year's entries.
            f.setUserDatas(LogonDatas.cUserId, LogonDatas.cUserName, LogonDatas.cUserRight, LogonDatas.cUserDep, LogonDatas.cUserType);
            f.setMetaDatas(LogonDatas.cBudgetYear, LogonDatas.cBudgetType_Id, LogonDatas.dAccStart_Date, LogonDatas.dAccStop_Date, LogonDatas.cRoundNo);
            f.Show();
            return f;
        }

        private static List<string[]> Rows(Form f, string cList)
        {
            List<string[]> aRows = new List<string[]>();
            // Each row becomes its subitem texts in column order, the entry number first.
            foreach (ListViewItem oItem in Priv.Get<ListView>(f, cList).Items)
            {
                string[] aRow = new string[oItem.SubItems.Count];
                for (int i = 0; i < aRow.Length; i++)
                    aRow[i] = oItem.SubItems[i].Text;
                aRows.Add(aRow);
            }
            return aRows;
        }

        /// <summary>Numbers of this test's entries that the list shows after a find.</summary>
        private List<string> Find(Form f, string cType, string cKey)
        {
            // The find type is chosen by value: 1 number, 2 date, 3 description, 4 voucher type,
            // as the tests below use them.
            new wr_ComboBox().setValue(Priv.Get<ComboBox>(f, "FindType"), cType);
            Priv.Get<TextBox>(f, "FindKey").Text = cKey;
            Priv.Click(f, "cmdFind_Click");
            // DoEvents lets the form finish updating the list before it is read.
            Application.DoEvents();
            List<string> aNo = new List<string>();
            foreach (string[] aRow in Rows(f, "listItem1"))
                if (aRow[0].StartsWith(cPre))
                    aNo.Add(aRow[0]);
            return aNo;
        }

        [Fact]
        public void FindsAnEntryOfTheYearAndShowsItsLines()
        {
            Post(cPre + "A", "2565", "RE", "ทดสอบค้นหา " + cPre, " ");
            using (var d = new ModalDriver())
            using (Form_GLBook1_Find f = Open())
            {
                Assert.Equal(new[] { cPre + "A" }, Find(f, "1", cPre + "A"));
                // Amounts show two decimals and the last column is the posting user.
                Assert.Equal(new[] { cPre + "A", cDate, "RE", "ทดสอบค้นหา " + cPre, "1500.00", "1500.00", Seed.cUserId }, Rows(f, "listItem1")[0]);

                ListView listItem1 = Priv.Get<ListView>(f, "listItem1");
                // Selecting the entry fills listItem2 with its lines; DoEvents lets the selection
                // handler run before the list is read.
                listItem1.Items[0].Selected = true;
                Application.DoEvents();
                List<string[]> aLines = Rows(f, "listItem2");
                Assert.Equal(2, aLines.Count);
                // Each line shows count, account, account name, sub-account, sub-account name,
                // line description, debit and credit; the two names come from the chart data, not
                // from the posted rows.
                Assert.Equal(new[] { "0", "1101010101", "เงินสด", "", "", "รับเงินสด", "1500.00", "0.00" }, aLines[0]);
                Assert.Equal(new[] { "1", "4303010101", "รายได้ค่าเช่าอาคารและสถานที่", "401020", "ค่าเช่าหอพักนักศึกษา", "ค่าเช่าหอพัก", "0.00", "1500.00" }, aLines[1]);
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void EachFindTypeListsOnlyUnmarkedEntriesOfTheYear()
        {
            string cDesc = "ค้นหาบัญชี " + cPre;
            // Only A fits every find: B is of budget year 2564, C and D are marked x and X, and E
            // has another voucher type and description.
            Post(cPre + "A", "2565", "JR", cDesc, " ");
            Post(cPre + "B", "2564", "JR", cDesc, " ");
            Post(cPre + "C", "2565", "JR", cDesc, "x");
            Post(cPre + "D", "2565", "JR", cDesc, "X");
            Post(cPre + "E", "2565", "JV", "อื่น " + cPre, " ");
            using (var d = new ModalDriver())
            using (Form_GLBook1_Find f = Open())
            {
                // The bare prefix as a number key finds both unmarked entries of 2565, so the
                // number search matches part of the number.
                Assert.Equal(new[] { cPre + "A", cPre + "E" }, Find(f, "1", cPre));
                Assert.Equal(new[] { cPre + "A", cPre + "E" }, Find(f, "2", cDate));
                Assert.Equal(new[] { cPre + "A" }, Find(f, "3", cDesc));
                // The voucher type search ignores case: jr finds the JR entry.
                Assert.Equal(new[] { cPre + "A" }, Find(f, "4", "jr"));
                Assert.Equal(new[] { cPre + "E" }, Find(f, "4", "JV"));
                Assert.Empty(d.Messages);

                // A key that matches nothing empties the list and shows one not-found message,
                // which is why the messages were checked empty before this.
                Assert.Empty(Find(f, "3", "ไม่มีรายการนี้ " + cPre));
                Assert.Empty(Priv.Get<ListView>(f, "listItem1").Items);
                Assert.Equal(new[] { "ไม่พบข้อมูล!" }, d.Messages);
            }
        }
    }
}
