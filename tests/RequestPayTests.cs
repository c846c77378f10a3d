/*
 * Drives the payment-request forms end to end and then checks the saved FA rows, the activity's
 * Paid_Amt and the printed pay2 document. The forms are the request list, the request form, its
 * item dialog and the activity and supplier finders. xUnit builds a new RequestPayTests for each
 * test, so the constructor cleans up and seeds the test project and activity every time, and
 * Dispose cleans up again. Work answers dialogs through a ModalDriver's OnDialog. The item dialog
 * takes its actions from aItems in enqueue order, so each filler must be queued just before the
 * button that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Payment requests (issue 8). Each test works on a project 6501P801 and an activity
    /// 6501P8010122 (PaidSubType 22, so only ค่าสาธารณูปโภค; budget 10,000.00) of its own; they and
    /// every request on them are removed before and after each test.
    /// </summary>
    public class RequestPayTests : IDisposable
    {
        /// <summary>
        /// The activity every request draws on. Its budget is 10000, so each balance in the asserts
        /// is 10000 less what has been drawn.
        /// </summary>
        private const string cAct = "6501P8010122";
        /// <summary>
        /// The requester picked in the supplier finder and chosen as each item's supplier. The name
        /// is what the saved head and the printed request must show.
        /// </summary>
        private const string cPerson = "3100500123456", cPersonName = "นายประเสริฐ ศรีสุข";
        private const string cReports = "C:/GarriRoAccount/Reports/";
        /// <summary>
        /// Fillers for Form_VCRequestPay2_Add, one taken per dialog opened. If a dialog opens while
        /// the queue is empty, Dequeue throws.
        /// </summary>
        private Queue<Action<Form>> aItems = new Queue<Action<Form>>();
        /// <summary>
        /// Messages recorded while Filled fills a request, kept so the test can assert on them
        /// after that driver is disposed.
        /// </summary>
        private List<string> aFillMessages;

        /// <summary>
        /// Cleanup runs before seeding, so requests left by an interrupted run are gone before the
        /// activity is added again.
        /// </summary>
        public RequestPayTests()
        {
            Seed.Login();
            Cleanup();
            Seed.AddProjectActivity("6501P801", "โครงการทดสอบขอเบิก", cAct, "ค่าสาธารณูปโภคทดสอบ");
        }

        public void Dispose()
        {
            Cleanup();
        }

        private static void Cleanup()
        {
            // The items and ActivityPaid2 rows are found through the heads, so they are deleted
            // first. Deleting the heads first would leave the subquery empty and those rows
            // behind. All rows are matched on the 6501P8 prefix of the test project.
            string cIn = "(select CutPaid_No from mis.FA_buy2_head where Act_Id like '6501P8%')";
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            objSQL.AddStatement("delete from mis.FA_buy2_item where CutPaid_No in " + cIn);
            objSQL.AddStatement("delete from mis.FA_ActivityPaid2 where CutPaid_No in " + cIn);
            objSQL.AddStatement("delete from mis.FA_ActivityPaid where Act_Id like '6501P8%'");
            objSQL.AddStatement("delete from mis.FA_buy2_head where Act_Id like '6501P8%'");
            objSQL.AddStatement("delete from mis.FA_Activity where Act_Id like '6501P8%'");
            objSQL.AddStatement("delete from mis.FA_Project where Project_Id = '6501P801'");
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        private static DataTable Rows(string cSql, params object[] aValues)
        {
            // Runs a parameterised select and returns its first table.
            return new DB_MIS1_WS().SQLSelect(cSql, aValues).Tables[0];
        }

        private static string Cell(DataTable dt, string cColumn)
        {
            // Reads the first row only, so it throws on an empty table; callers use it only where
            // a row must exist.
            return dt.Rows[0][cColumn].ToString().Trim();
        }

        private static string ActPaid()
        {
            return Cell(Rows("select Paid_Amt from mis.FA_Activity where Act_Id = @p0", cAct), "Paid_Amt");
        }

        private static void Pick(DataGridView dg, string cKey)
        {
            // First throws when no row has the key in its first cell. Setting CurrentCell moves
            // the focus, and ClearSelection then leaves the chosen row as the only selected one.
            DataGridViewRow oRow = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == cKey);
            dg.CurrentCell = oRow.Cells[0];
            dg.ClearSelection();
            oRow.Selected = true;
        }

        private static void Choose(ComboBox cbb, string cId)
        {
            // Items are matched as the id followed by a comma. With no match, FindIndex gives −1,
            // which clears the selection.
            cbb.SelectedIndex = cbb.Items.Cast<object>().ToList().FindIndex(o => o.ToString().StartsWith(cId + ","));
        }

        private static DataGridView Grid(Form frm)
        {
            // The request form names its grid dg_BuyItem, while the list and the finders use
            // dataGridView1.
            return Priv.Get<DataGridView>(frm, frm is Form_VCRequestPay2 ? "dg_BuyItem" : "dataGridView1");
        }

        private static string Text(Form frm, string cName)
        {
            return Priv.Get<TextBox>(frm, cName).Text;
        }

        /// <summary>
        /// Works the dialogs as a user does: the test activity, the requester, and the next filler
        /// of aItems for the item dialog. Other forms go to aOther.
        /// </summary>
        private void Work(ModalDriver d, Action<Form> aOther = null)
        {
            // BeginInvoke posts the work to the dialog's message queue, so it runs after the
            // current call returns instead of inside it.
            d.OnDialog = f => f.BeginInvoke(new Action(() =>
            {
                // The item dialog is left wholly to its filler, which presses OK or Cancel itself.
                if (f is Form_VCRequestPay2_Add)
                {
                    aItems.Dequeue()(f);
                    return;
                }
                // The finders get the test activity or the requester picked, and OK is then
                // pressed below.
                if (f is Form_Find_Activity)
                    Pick(Grid(f), cAct);
                else if (f is Form_Find_Supplier)
                    Pick(Grid(f), cPerson);
                else
                {
                    // Any other form goes to aOther, which must be given wherever such a form can
                    // open; aOther closes the form itself.
                    aOther(f);
                    return;
                }
                Priv.Click(f, "bt_OK_Click");
            }));
        }

        private static void FillItem(Form f, string cName, string cNum, string cPrice)
        {
            // Fills every field the item dialog checks: unit 007, the requester as supplier, paid
            // item 212001 and a reference. The reference date is typed as day/month/Buddhist year
            // and is stored as 2565-03-01.
            Priv.Get<TextBox>(f, "txt_Item").Text = cName;
            Choose(Priv.Get<ComboBox>(f, "cbb_Unit"), "007");
            Priv.Get<TextBox>(f, "txt_Num").Text = cNum;
            Priv.Get<TextBox>(f, "txt_Price").Text = cPrice;
            Choose(Priv.Get<ComboBox>(f, "cbb_Supplier"), cPerson);
            Choose(Priv.Get<ComboBox>(f, "cbb_Paid_GItem"), "212001");
            Priv.Get<TextBox>(f, "txt_ReferNo").Text = "INV-8";
            Priv.Get<TextBox>(f, "txt_ReferDate").Text = "01/03/2565";
        }

        /// <summary>Presses OK; a refused row leaves the dialog open, and Cancel then closes it.</summary>
        private static void OkOrCancel(Form f)
        {
            // A refused row leaves getDatas empty. Cancel is then pressed, so the modal dialog
            // closes and filling can go on.
            Priv.Click(f, "bt_OK_Click");
            if (((Form_VCRequestPay2_Add)f).getDatas().Length == 0)
                Priv.Click(f, "bt_Cancel_Click");
        }

        private static Action<Form> Item(string cName, string cNum, string cPrice)
        {
            // The filler is returned, not run; it runs when Work dequeues it for a dialog.
            return f => { FillItem(f, cName, cNum, cPrice); OkOrCancel(f); };
        }

        /// <summary>
        /// Fills a request under a driver that works the dialogs: the activity, the VAT type, the
        /// items, the requester and the detail.
        /// </summary>
        private void Fill(Form frm, int nVatType, params Action<Form>[] aAdd)
        {
            // The activity is picked first through the finder. The VAT type index picks one of the
            // three types the VAT test checks and is set before any item is added.
            Priv.Click(frm, "bt_Find_Act_Click");
            Priv.Get<ComboBox>(frm, "cbb_Vat_Type").SelectedIndex = nVatType;
            foreach (Action<Form> aItem in aAdd)
            {
                // Each filler is queued just before its Add press, so the dialog that press opens
                // dequeues exactly that filler.
                aItems.Enqueue(aItem);
                Priv.Click(frm, "bt_AddItem_Click");
            }
            Priv.Click(frm, "bt_Find_Supp_Click");
            Priv.Get<TextBox>(frm, "txt_Buy_Rem1").Text = "ค่าไฟฟ้าอาคาร";
        }

        /// <summary>
        /// A new request on Form_VCRequestPay2 shown by itself, filled; the messages shown while
        /// filling go to aFillMessages.
        /// </summary>
        private Form_VCRequestPay2 Filled(int nVatType, params Action<Form>[] aAdd)
        {
            // The form is shown before the driver is created, so only messages raised while
            // filling are recorded in aFillMessages.
            Form_VCRequestPay2 frm = new Form_VCRequestPay2();
            frm.Show();
            using (ModalDriver d = new ModalDriver())
            {
                Work(d);
                Fill(frm, nVatType, aAdd);
                aFillMessages = d.Messages;
            }
            return frm;
        }

        private static Form_VCRequestPay2_List OpenList()
        {
            // Show runs under a driver, so any message box raised while the list loads is answered
            // instead of blocking the test.
            Form_VCRequestPay2_List lst = new Form_VCRequestPay2_List();
            using (new ModalDriver())
                lst.Show();
            return lst;
        }

        /// <summary>
        /// Adds a request through the list's Add button and saves it; the print question gets
        /// answer. Returns the request's number.
        /// </summary>
        private string Create(Form_VCRequestPay2_List lst, DialogResult answer, int nVatType, params Action<Form>[] aAdd)
        {
            // cNo is set from inside the Work callback, which runs on the form the Add button
            // opens. The save confirmation and the print question are the only messages allowed.
            string cNo = "";
            using (ModalDriver d = new ModalDriver { Answer = answer })
            {
                // The callback fills the new request, saves it, reads the number the save assigned
                // and closes the form.
                Work(d, f => { Fill(f, nVatType, aAdd); Priv.Click(f, "bt_Save_Click"); cNo = Text(f, "txt_CutPaid_No"); f.Close(); });
                Priv.Click(lst, "bt_AddNew_Click");
                Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบกง2 หรือไม่?" }, d.Messages);
            }
            return cNo;
        }

        /// <summary>Finds the request by its number in the list and opens it with the Show button.</summary>
        private void Reopen(Form_VCRequestPay2_List lst, string cNo, ModalDriver d, Action<Form> aWork)
        {
            // The search narrows the list to this number before it is picked. The form is closed
            // afterwards only if it is still visible, because the work may already have closed it.
            Search(lst, cNo);
            Pick(Grid(lst), cNo);
            Work(d, f => { aWork(f); if (f.Visible) f.Close(); });
            Priv.Click(lst, "bt_Show_Click");
        }

        private static void Search(Form_VCRequestPay2_List lst, string cKey)
        {
            // Messages raised by the search are answered and discarded.
            using (new ModalDriver())
            {
                Priv.Get<TextBox>(lst, "txt_KeySearch").Text = cKey;
                Priv.Click(lst, "bt_Search1_Click");
            }
        }

        private static List<string> Keys(Form frm)
        {
            // The first column of each grid row: the request number on the list, or the item
            // number on the request form.
            return Grid(frm).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
        }

        /// <summary>
        /// The head stores Balance_Amt 8500 = Income_Amt 10000 − Paid_Amt 1500, and the item stores
        /// Total_Amt = Num 1 × Price 1500. The same 1500 is recorded against paid item 212001 in
        /// FA_ActivityPaid and added to the activity's Paid_Amt.
        /// </summary>
        [Fact]
        public void List_CreatesSavesAndFindsARequest()
        {
            using (Form_VCRequestPay2_List lst = OpenList())
            {
                string cNo = Create(lst, DialogResult.No, 0, Item("ค่าไฟฟ้า มีนาคม", "1", "1500"));
                Assert.Matches("^65FA[0-9]{4}$", cNo);
                DataTable dt = Rows("select * from mis.FA_buy2_head where CutPaid_No = @p0", cNo);
                Assert.Equal(new[] { cAct, "01000", cPersonName, "2", "ค่าไฟฟ้าอาคาร", "1", "10000.00", "1500.00", "8500.00" },
                             new[] { Cell(dt, "Act_Id"), Cell(dt, "Dep_id"), Cell(dt, "Buy_Name1"), Cell(dt, "Buy_Type"), Cell(dt, "Buy_Rem1"),
                                     Cell(dt, "CutPaid_Order"), Cell(dt, "Income_Amt"), Cell(dt, "Paid_Amt"), Cell(dt, "Balance_Amt") });
                dt = Rows("select * from mis.FA_buy2_item where CutPaid_No = @p0", cNo);
                Assert.Single(dt.Rows);
                Assert.Equal(new[] { "ค่าไฟฟ้า มีนาคม", "007", cPerson, "212001", "INV-8", "2565-03-01", "1.00", "1500.00", "1500.00" },
                             new[] { Cell(dt, "Item"), Cell(dt, "Unit_Id"), Cell(dt, "Supp_Id"), Cell(dt, "PGI_Id"), Cell(dt, "ReferNo"),
                                     Cell(dt, "ReferDate"), Cell(dt, "Num"), Cell(dt, "Price"), Cell(dt, "Total_Amt") });
                dt = Rows("select * from mis.FA_ActivityPaid where CutPaid_No = @p0", cNo);
                Assert.Equal(new[] { "1500.00", "212001" }, new[] { Cell(dt, "Cut_Amt"), Cell(dt, "PGI_ID") });
                Assert.Equal("0", Cell(Rows("select Vat_Type from mis.FA_ActivityPaid2 where CutPaid_No = @p0", cNo), "Vat_Type"));
                Assert.Equal("1500.00", ActPaid());

                // The new request is in the list without a search, and searching by its number
                // leaves only that request.
                Assert.Contains(cNo, Keys(lst));
                Search(lst, cNo);
                Assert.Equal(new[] { cNo }, Keys(lst));
            }
        }

        /// <summary>
        /// A reopened request starts with Save disabled until Edit is pressed. Only the item name
        /// changes, so the total stays 1500, and the second save must not add it again to the
        /// activity's Paid_Amt.
        /// </summary>
        [Fact]
        public void List_ReopensAndEditsARequest()
        {
            using (Form_VCRequestPay2_List lst = OpenList())
            {
                string cNo = Create(lst, DialogResult.No, 0, Item("ค่าไฟฟ้า มีนาคม", "1", "1500"));
                bool lSaveOff = false;
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                {
                    Reopen(lst, cNo, d, f =>
                    {
                        // Read before Edit is pressed, to show that Save starts disabled.
                        lSaveOff = !Priv.Get<Button>(f, "bt_Save").Enabled;
                        Priv.Click(f, "bt_Edit_Click");
                        Priv.Get<TextBox>(f, "txt_Buy_Rem1").Text = "ค่าไฟฟ้าอาคาร 2";
                        Pick(Grid(f), "1");
                        aItems.Enqueue(g => { Priv.Get<TextBox>(g, "txt_Item").Text = "ค่าไฟฟ้า มีนาคม (แก้ไข)"; OkOrCancel(g); });
                        Priv.Click(f, "bt_EditItem_Click");
                        Priv.Click(f, "bt_Save_Click");
                    });
                    Assert.Equal("บันทึกข้อมูลเรียบร้อยแล้ว", d.Messages[0]);
                }
                Assert.True(lSaveOff);
                Assert.Equal("ค่าไฟฟ้าอาคาร 2", Cell(Rows("select Buy_Rem1 from mis.FA_buy2_head where CutPaid_No = @p0", cNo), "Buy_Rem1"));
                DataTable dt = Rows("select * from mis.FA_buy2_item where CutPaid_No = @p0", cNo);
                Assert.Equal(new[] { "ค่าไฟฟ้า มีนาคม (แก้ไข)", "007", "212001", "2565-03-01", "1500.00" },
                             new[] { Cell(dt, "Item"), Cell(dt, "Unit_Id"), Cell(dt, "PGI_Id"), Cell(dt, "ReferDate"), Cell(dt, "Total_Amt") });
                Assert.Equal("1500.00", ActPaid());
            }
        }

        [Fact]
        public void List_CancelsARequestOnlyWhileItIsNotApproved()
        {
            using (Form_VCRequestPay2_List lst = OpenList())
            {
                string cNo = Create(lst, DialogResult.No, 0, Item("ค่าไฟฟ้า มีนาคม", "1", "1500"));
                // PlanChk A is written directly to the database; with it set, the reopened request
                // has Delete disabled.
                wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
                objSQL.AddField("PlanChk", "A");
                objSQL.createUpdate("mis.FA_ActivityPaid", "CutPaid_No = '" + cNo + "'");
                new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
                bool lCancelOn = true;
                using (ModalDriver d = new ModalDriver())
                    Reopen(lst, cNo, d, f => lCancelOn = Priv.Get<Button>(f, "bt_Delete").Enabled);
                Assert.False(lCancelOn);

                // With PlanChk reset to a blank, the delete is allowed. Take(2) ignores any
                // messages after the two expected.
                objSQL = new wr_GenSQLStatement();
                objSQL.AddField("PlanChk", " ");
                objSQL.createUpdate("mis.FA_ActivityPaid", "CutPaid_No = '" + cNo + "'");
                new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Reopen(lst, cNo, d, f => Priv.Click(f, "bt_Delete_Click"));
                    Assert.Equal(new[] { "ต้องการลบข้อมูลหรือไม่?", "ลบข้อมูลเรียบร้อยแล้ว" }, d.Messages.Take(2));
                }
                // The request is not removed but marked X in both tables. Its 1500 is given back
                // to the activity, and a search no longer lists it.
                Assert.Equal("X", Cell(Rows("select CHK from mis.FA_buy2_head where CutPaid_No = @p0", cNo), "CHK"));
                Assert.Equal("X", Cell(Rows("select Chk from mis.FA_ActivityPaid where CutPaid_No = @p0", cNo), "Chk"));
                Assert.Equal("0.00", ActPaid());
                Search(lst, cNo);
                Assert.Empty(Keys(lst));
            }
        }

        /// <summary>
        /// Answering Yes to the print question writes pay2_p.doc. The two items, 2 × 300 = 600 and
        /// 1 × 900 = 900, draw 1500 and leave 8500, and the amount is also checked in words. No
        /// bracket followed by a Latin letter may remain anywhere in the text.
        /// </summary>
        [Fact]
        public void Save_PrintsPay2WithEveryItem()
        {
            using (Form_VCRequestPay2_List lst = OpenList())
            {
                string cNo = Create(lst, DialogResult.Yes, 0, Item("ค่าไฟฟ้า มีนาคม", "2", "300"), Item("ค่าน้ำประปา มีนาคม", "1", "900"));
                using (WordprocessingDocument oDoc = WordprocessingDocument.Open(cReports + "pay2_p.doc", false))
                {
                    string cText = oDoc.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("เลขที่ " + cNo, cText);
                    Assert.Contains("ข้าพเจ้า " + cPersonName, cText);
                    Assert.Contains("[✓] ค่าสาธารณูปโภค", cText);
                    Assert.Contains("กิจกรรม " + cAct + " ค่าสาธารณูปโภคทดสอบ", cText);
                    Assert.Contains("เบิกครั้งนี้ 1,500.00 บาท  คงเหลือ 8,500.00 บาท", cText);
                    Assert.Contains("(หนึ่งพันห้าร้อยบาทถ้วน)", cText);
                    Assert.DoesNotMatch(@"\[[a-zA-Z]", cText);
                    // The first table of the document holds the items. Its first row is skipped as
                    // the header, and each cell is compared trimmed.
                    List<List<string>> aRows = oDoc.MainDocumentPart.Document.Body.Descendants<Table>().First().Elements<TableRow>().Skip(1)
                                                   .Select(r => r.Elements<TableCell>().Select(c => c.InnerText.Trim()).ToList()).ToList();
                    Assert.Equal(new[] { "1", "ค่าไฟฟ้า มีนาคม", "300.00", "2.00", "600.00" }, aRows[0]);
                    Assert.Equal(new[] { "2", "ค่าน้ำประปา มีนาคม", "900.00", "1.00", "900.00" }, aRows[1]);
                }
            }
        }

        [Fact]
        public void VatTypes_GiveTheRowVatAndTotalsThatTheSavedRequestShowsAgain()
        {
            // Each case has one item of 2 × 1000 = 2000. Type 0 adds no VAT. Type 1 adds 7%, 140,
            // for 2140. Type 2 takes the VAT out of the 2000: 2000 × 7 / 107 = 130.84, so the
            // total stays 2000. Each pair is the row's VAT cell and the request total.
            string[][] aWant = { new[] { "0.00", "2,000.00" }, new[] { "140.00", "2,140.00" }, new[] { "130.84", "2,000.00" } };
            for (int nType = 0; nType < 3; nType++)
            {
                string cNo;
                using (Form_VCRequestPay2 frm = Filled(nType, Item("ค่าไฟฟ้า", "2", "1000")))
                {
                    Assert.Equal(aWant[nType], new[] { Grid(frm).Rows[0].Cells[6].Value.ToString(), Text(frm, "txt_Paid_Amt") });
                    Assert.Equal(aWant[nType][0], Text(frm, "txt_Vat_Amount"));
                    using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                        Priv.Click(frm, "bt_Save_Click");
                    cNo = Text(frm, "txt_CutPaid_No");
                }
                DataTable dt = Rows("select * from mis.FA_ActivityPaid2 where CutPaid_No = @p0", cNo);
                // The table keeps the VAT amount without the thousands comma the form shows.
                Assert.Equal(new[] { nType.ToString(), aWant[nType][0].Replace(",", "") }, new[] { Cell(dt, "Vat_Type"), Cell(dt, "Vat_Amount") });
                using (Form_VCRequestPay2 frm = new Form_VCRequestPay2())
                {
                    // setDatas loads the saved request into a fresh form by its number and
                    // activity, and the form must show the same figures as before the save.
                    frm.setDatas("2", new[] { cNo, cAct });
                    frm.Show();
                    Assert.Equal(aWant[nType], new[] { Grid(frm).Rows[0].Cells[6].Value.ToString(), Text(frm, "txt_Paid_Amt") });
                    Pick(Grid(frm), "1");
                    Priv.Click(frm, "bt_Edit_Click");
                    using (ModalDriver d = new ModalDriver())
                    {
                        Work(d);
                        // The item dialog is opened and confirmed unchanged, and the row's VAT
                        // must stay what it was.
                        aItems.Enqueue(OkOrCancel);
                        Priv.Click(frm, "bt_EditItem_Click");
                    }
                    Assert.Equal(aWant[nType][0], Grid(frm).Rows[0].Cells[6].Value.ToString());
                }
            }
            // Each of the three saved requests adds its total: 2000 + 2140 + 2000 = 6140.
            Assert.Equal("6140.00", ActPaid());
        }

        [Fact]
        public void Balance_RefusesAnItemPastTheBalanceWithVatAndASaveThatOverspends()
        {
            // With 7% VAT added, 9000 gives 9630. Adding 350 would give 9350 × 1.07 = 10004.50,
            // over 10000, so that item is refused with the balance message. Adding 345 gives 9345
            // × 1.07 = 9999.15, which leaves 0.85, and the kept rows are numbered 1 and 2.
            using (Form_VCRequestPay2 frm = Filled(1, Item("ค่าไฟฟ้า", "1", "9000"), Item("ค่าน้ำ", "1", "350"), Item("ค่าโทรศัพท์", "1", "345")))
            {
                Assert.Equal(new[] { "ยอดเงินคงเหลือไม่พอ" }, aFillMessages);
                Assert.Equal(new[] { "1", "2" }, Keys(frm));
                Assert.Equal(new[] { "9,999.15", "0.85" }, new[] { Text(frm, "txt_Paid_Amt"), Text(frm, "txt_Balance_Amt") });
                using (ModalDriver d = new ModalDriver())
                {
                    Work(d);
                    Pick(Grid(frm), "2");
                    // The dialog accepts row 2 edited to 1345, but the save is refused: 10345 ×
                    // 1.07 = 11069.15, a balance of −1069.15.
                    aItems.Enqueue(Item("ค่าโทรศัพท์", "1", "1345"));
                    Priv.Click(frm, "bt_EditItem_Click");
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "ยอดเงินงบประมาณไม่เพียงพอ " }, d.Messages);
                }
                Assert.Equal("-1,069.15", Text(frm, "txt_Balance_Amt"));
            }
            // The refused save stored no head row.
            Assert.Empty(Rows("select * from mis.FA_buy2_head where Act_Id = @p0", cAct).Rows);
            // Without VAT, 10000.01 is one cent over the budget and is refused, while exactly
            // 10000 is accepted.
            using (Form_VCRequestPay2 frm = Filled(0, Item("ค่าไฟฟ้า", "1", "10000.01"), Item("ค่าไฟฟ้า", "1", "10000")))
            {
                Assert.Equal(new[] { "ยอดเงินคงเหลือไม่พอ" }, aFillMessages);
                Assert.Equal(new[] { "1" }, Keys(frm));
            }
        }

        [Fact]
        public void Edit_SavesAnUnchangedTotalWithCents_CancelGivesBackTheStoredAmount()
        {
            // Saving again after Edit with nothing changed must succeed, and Paid_Amt must stay
            // 0.30 rather than count the 0.10 + 0.20 twice.
            using (Form_VCRequestPay2 frm = Filled(0, Item("ค่าไฟฟ้า", "1", "0.10"), Item("ค่าน้ำ", "1", "0.20")))
            {
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                {
                    Priv.Click(frm, "bt_Save_Click");
                    Priv.Click(frm, "bt_Edit_Click");
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบกง2 หรือไม่?", "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบกง2 หรือไม่?" }, d.Messages);
                }
                Assert.Equal("0.30", ActPaid());
                // Deleting while an unsaved 100 item is on the form gives back only the stored
                // 0.30, so Paid_Amt returns to 0.00.
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Work(d);
                    Priv.Click(frm, "bt_Edit_Click");
                    aItems.Enqueue(Item("ค่าโทรศัพท์", "1", "100"));
                    Priv.Click(frm, "bt_AddItem_Click");
                    Priv.Click(frm, "bt_Delete_Click");
                    Assert.Equal(new[] { "ต้องการลบข้อมูลหรือไม่?", "ลบข้อมูลเรียบร้อยแล้ว" }, d.Messages);
                }
                Assert.Equal("0.00", ActPaid());
            }
        }

        [Fact]
        public void EmptyRequiredFields_AreRefused()
        {
            // Each OK press is refused for the first field still missing, in the order txt_Item,
            // cbb_Unit, txt_Price, cbb_Paid_GItem, and then for the impossible reference date
            // 31/02. The filler then cancels, so the second, valid item is the only row added.
            using (Form_VCRequestPay2 frm = Filled(0, f =>
            {
                Priv.Click(f, "bt_OK_Click");
                Priv.Get<TextBox>(f, "txt_Item").Text = "ค่าไฟฟ้า";
                Priv.Click(f, "bt_OK_Click");
                Choose(Priv.Get<ComboBox>(f, "cbb_Unit"), "007");
                Priv.Click(f, "bt_OK_Click");
                Priv.Get<TextBox>(f, "txt_Price").Text = "100";
                Priv.Click(f, "bt_OK_Click");
                Priv.Get<TextBox>(f, "txt_ReferDate").Text = "31/02/2565";
                Choose(Priv.Get<ComboBox>(f, "cbb_Paid_GItem"), "212001");
                Priv.Click(f, "bt_OK_Click");
                Priv.Click(f, "bt_Cancel_Click");
            }, Item("ค่าไฟฟ้า", "1", "100")))
            {
                Assert.Equal(new[] { "กรุณาใส่ รายการ", "กรุณาเลือก หน่วยนับ", "กรุณาใส่ ราคา", "กรุณาเลือก รายการจ่าย", "วันที่อ้างอิงไม่ถูกต้อง" }, aFillMessages);
                Assert.Equal(new[] { "1" }, Keys(frm));
                using (ModalDriver d = new ModalDriver())
                {
                    // A blank detail text refuses the save, so no head row is ever stored for this
                    // request.
                    Priv.Get<TextBox>(frm, "txt_Buy_Rem1").Text = "";
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "กรุณาใส่ รายละเอียด" }, d.Messages);
                }
            }
            Assert.Empty(Rows("select * from mis.FA_buy2_head where Act_Id = @p0", cAct).Rows);
        }

        [Fact]
        public void CancellingTheAddDialog_AddsAndChangesNothing()
        {
            // Cancel after filling every field adds no row, leaves Save disabled and keeps the
            // total at 0.00. Cancelling an edit of row 1 later leaves its name and its 200 as they
            // were.
            Action<Form> aCancel = f => { FillItem(f, "ค่าไฟฟ้า", "1", "100"); Priv.Click(f, "bt_Cancel_Click"); };
            using (Form_VCRequestPay2 frm = Filled(0, aCancel))
            {
                Assert.Empty(Keys(frm));
                Assert.False(Priv.Get<Button>(frm, "bt_Save").Enabled);
                Assert.Equal("0.00", Text(frm, "txt_Paid_Amt"));
                using (ModalDriver d = new ModalDriver())
                {
                    Work(d);
                    aItems.Enqueue(Item("ค่าน้ำ", "1", "200"));
                    Priv.Click(frm, "bt_AddItem_Click");
                    Pick(Grid(frm), "1");
                    aItems.Enqueue(aCancel);
                    Priv.Click(frm, "bt_EditItem_Click");
                }
                Assert.Equal(new[] { "ค่าน้ำ", "200.00" }, new[] { Grid(frm).Rows[0].Cells[1].Value.ToString(), Text(frm, "txt_Paid_Amt") });
            }
        }
    }
}
