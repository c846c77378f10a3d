/*
 * Exercises the procurement request forms against the database: each test opens forms, clicks
 * their private handlers through Priv, and lets a ModalDriver work the modal dialogs those clicks
 * open, then checks the rows written to the mis tables and the Word or Excel files left in the
 * reports folder. The constructor logs in, clears every test row and seeds the project and
 * activity, and Dispose clears them again. Work installs a dialog handler that picks the test
 * activity, category, committee person and invoice, and takes item data from the aItems queue.
 * Filled builds a request on top of Work, Saved also saves it, and most tests continue from that
 * saved form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using NPOI.HSSF.UserModel;
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// Procurement (issue 7). Each test works on a project 6501P701 and an activity 6501P7010123
    /// (PaidSubType 23, budget 10,000.00) of its own; they and every request on them are removed
    /// before and after each test.
    /// </summary>
    public class ProcurementTests : IDisposable
    {
        /// <summary>
        /// The first eight characters are the project id seeded in the constructor, and the whole
        /// id matches the '6501P7%' pattern that Cleanup deletes by.
        /// </summary>
        private const string cAct = "6501P7010123";
        /// <summary>
        /// The two supplier ids are picked in the item dialog's supplier combo by prefix, while
        /// cPerson is picked by key in the supplier grid for the committee.
        /// </summary>
        private const string cSupp1 = "0105551012345", cSupp2 = "0105560098765", cPerson = "3100500123456";
        /// <summary>
        /// Printing leaves its output here as name + "_p.doc" or name + "_p.xls", which WordText
        /// and the tests read back.
        /// </summary>
        private const string cReports = "C:/GarriRoAccount/Reports/";
        /// <summary>
        /// Work dequeues one entry each time the item dialog opens, so every bt_AddItem click needs
        /// one queued item, and an empty queue makes Dequeue throw InvalidOperationException inside
        /// the dialog.
        /// </summary>
        private Queue<string[]> aItems = new Queue<string[]>();

        public ProcurementTests()
        {
            Seed.Login();
            // Rows left by an earlier run that stopped part way are removed first, so the seeded
            // ids and the counts the tests assert start from nothing.
            Cleanup();
            Seed.AddProjectActivity("6501P701", "โครงการทดสอบจัดซื้อ", cAct, "จัดซื้อวัสดุทดสอบ");
        }

        public void Dispose()
        {
            // Rows the test created are removed even when an assertion failed.
            Cleanup();
        }

        private static void Cleanup()
        {
            // The subquery lists every request number on the test activities; each delete below
            // reuses it, so FA_Buy_head has to be deleted last among these tables or the subquery
            // would find nothing.
            string cIn = "(select CutPaid_No from mis.FA_Buy_head where Act_Id like '6501P7%')";
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // PO items are keyed by PO_No, not CutPaid_No, so they are reached through the PO
            // heads, which must still exist at this point.
            objSQL.AddStatement("delete from mis.FA_PO_Item where PO_No in (select PO_No from mis.FA_PO_Head where CutPaid_No in " + cIn + ")");
            // Each of these tables is keyed by CutPaid_No; FA_PO_Head comes first in the list only
            // after its items were removed above.
            foreach (string cTable in new[] { "FA_PO_Head", "FA_Buy_item", "FA_Buy_CSList", "FA_Buy_CRList", "FA_Buy_RV", "FA_ActivityPaid2" })
                objSQL.AddStatement("delete from mis." + cTable + " where CutPaid_No in " + cIn);
            objSQL.AddStatement("delete from mis.FA_ActivityPaid where Act_Id like '6501P7%'");
            objSQL.AddStatement("delete from mis.FA_Buy_head where Act_Id like '6501P7%'");
            objSQL.AddStatement("delete from mis.FA_Activity where Act_Id like '6501P7%'");
            objSQL.AddStatement("delete from mis.FA_Project where Project_Id = '6501P701'");
            // The counter row for department 02000 is the one the purchase order test inserts.
            objSQL.AddStatement("delete from mis.FA_PO_Runno where Dep_Id = '02000'");
            // This supplier row is inserted by the supplier test; its id is a prefix of cSupp1.
            objSQL.AddStatement("delete from mis.gf_Supplier where supp_id = '0105551012'");
            // All statements go to the service in one call, in the order they were added.
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        /// <summary>Inserts one row, as another user or the setup of the data would.</summary>
        private static void Insert(string cTable, params object[] aFieldValues)
        {
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // Arguments are read as name, value pairs; with an odd count aFieldValues[i + 1]
            // throws IndexOutOfRangeException. For example ("Byear", "65", "runno1", 40, "Dep_Id",
            // "02000") gives three fields.
            for (int i = 0; i < aFieldValues.Length; i += 2)
                objSQL.AddField(aFieldValues[i].ToString(), aFieldValues[i + 1]);
            objSQL.createInsert(cTable);
            new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
        }

        private static string ActPaid()
        {
            // Returns the activity's running Paid_Amt as trimmed text, for example "0.30" after
            // the two-cent items are saved.
            return Cell(Rows("select Paid_Amt from mis.FA_Activity where Act_Id = @p0", cAct), "Paid_Amt");
        }

        private static DataTable Rows(string cSql, params object[] aValues)
        {
            // Only the first table of the result is used; aValues are passed along with the SQL
            // for its @p0 placeholders.
            return new DB_MIS1_WS().SQLSelect(cSql, aValues).Tables[0];
        }

        private static string Cell(DataTable dt, string cColumn)
        {
            // Reads row zero only, so on an empty result dt.Rows[0] throws; the value is turned to
            // text and trimmed before comparing.
            return dt.Rows[0][cColumn].ToString().Trim();
        }

        private static void Pick(Form frm, string cKey)
        {
            DataGridView dg = Priv.Get<DataGridView>(frm, "dataGridView1");
            // First throws when no row's first cell equals the key, which fails the test at the
            // pick rather than later.
            DataGridViewRow oRow = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == cKey);
            dg.CurrentCell = oRow.Cells[0];
            // Clearing the selection after moving the current cell leaves exactly one selected
            // row, and that row is also the current one.
            dg.ClearSelection();
            oRow.Selected = true;
        }

        private static void Choose(ComboBox cbb, string cId)
        {
            // Matching on the id plus a comma keeps one id from matching a longer id that starts
            // with it; with no match FindIndex gives -1, which clears the selection.
            cbb.SelectedIndex = cbb.Items.Cast<object>().ToList().FindIndex(o => o.ToString().StartsWith(cId + ","));
        }

        /// <summary>
        /// Works the dialogs as a user does: the test activity, category 213001, the committee
        /// person, the next item of aItems ([name, number, price, supplier]: unit 005, GPSC
        /// 14111507) and one invoice INV-7; then OK. Other forms go to aOther.
        /// </summary>
        private void Work(ModalDriver d, Action<Form> aOther = null)
        {
            // The work is queued on the dialog's message queue through BeginInvoke, so it runs
            // later on the dialog's thread rather than inside the OnDialog callback.
            d.OnDialog = f => f.BeginInvoke(new Action(() =>
            {
                // Each known dialog is filled here and then falls through to the OK click at the
                // end.
                if (f is Form_Find_Activity) Pick(f, cAct);
                else if (f is Form_Find_Paid_GItem) Pick(f, "213001");
                else if (f is Form_Find_Supplier) Pick(f, cPerson);
                else if (f is Form_VCProcurement1_Add) FillItem(f, aItems.Dequeue());
                else if (f is Form_VCProcurement1_RV_Add)
                {
                    // Type 01 and the invoice number INV-7 are the values the inspection test
                    // later finds in FA_Buy_RV and in the printed report.
                    Choose(Priv.Get<ComboBox>(f, "cbb_RV_Type"), "01");
                    Priv.Get<TextBox>(f, "txt_RV_No").Text = "INV-7";
                }
                else
                {
                    // Forms not listed go to aOther without an OK click, so aOther must close them
                    // itself; when Work was called without aOther, such a form throws
                    // NullReferenceException.
                    aOther(f);
                    return;
                }
                Priv.Click(f, "bt_OK_Click");
            }));
        }

        /// <summary>
        /// The item array holds name, number, price and supplier id; the supplier is chosen last.
        /// The saved total is number times price, for example 10 × 120 = 1200.
        /// </summary>
        private static void FillItem(Form f, string[] aItem)
        {
            Priv.Get<TextBox>(f, "txt_Item").Text = aItem[0];
            Choose(Priv.Get<ComboBox>(f, "cbb_Unit"), "005");
            Priv.Get<TextBox>(f, "txt_Num").Text = aItem[1];
            Priv.Get<TextBox>(f, "txt_Price").Text = aItem[2];
            Choose(Priv.Get<ComboBox>(f, "cbb_GPSC"), "14111507");
            Choose(Priv.Get<ComboBox>(f, "cbb_Supp"), aItem[3]);
        }

        /// <summary>
        /// Fills a new request under a driver that works the dialogs: activity, purchase, money
        /// category, reasons, one purchase and two inspection committee members, and the items.
        /// </summary>
        private void Fill(Form frm, string cRem2, params string[][] aAdd)
        {
            // Items are queued before any click, because the item dialogs that consume them open
            // during the clicks below.
            foreach (string[] aItem in aAdd)
                aItems.Enqueue(aItem);
            // Each of these clicks opens a dialog that the Work handler answers.
            Priv.Click(frm, "bt_Find_Act_Click");
            // The save test clears this button again to reach the missing-purpose message.
            Priv.Get<RadioButton>(frm, "rd_ProcessType1").Checked = true;
            Priv.Click(frm, "bt_Find_Paid_GItem_Click");
            Priv.Get<TextBox>(frm, "txt_Buy_Rem1").Text = "จัดซื้อกระดาษ";
            Priv.Get<TextBox>(frm, "txt_Buy_Rem2").Text = cRem2;
            // One purchase committee member and two inspection members, the counts the list test
            // then finds in FA_Buy_CSList and FA_Buy_CRList.
            Priv.Click(frm, "bt_CS_Add_Click");
            Priv.Click(frm, "bt_CR_Add_Click");
            Priv.Click(frm, "bt_CR_Add_Click");
            // One add click per item, and each click dequeues exactly one queued item.
            for (int i = 0; i < aAdd.Length; i++)
                Priv.Click(frm, "bt_AddItem_Click");
        }

        private Form_VCProcurement1 Filled(string cRem2, params string[][] aAdd)
        {
            Form_VCProcurement1 frm = new Form_VCProcurement1();
            frm.Show();
            // The driver and its Work handler last only for the filling; callers open their own
            // driver for saving or printing.
            using (ModalDriver d = new ModalDriver())
            {
                Work(d);
                Fill(frm, cRem2, aAdd);
            }
            return frm;
        }

        /// <summary>
        /// 10 × 120 = 1200, the amount the tests expect in Paid_Amt and Cut_Amt, leaving 10000 −
        /// 1200 = 8800 of the budget.
        /// </summary>
        private static readonly string[] aPaper = { "กระดาษ A4", "10", "120", cSupp1 };

        /// <summary>A new request with the items, saved; the print question gets answer.</summary>
        private Form_VCProcurement1 Saved(DialogResult answer, params string[][] aAdd)
        {
            // The second reason is filled, so the required-field checks pass.
            Form_VCProcurement1 frm = Filled("ใช้ในสำนักงาน", aAdd);
            // The answer goes to the print question that follows a successful save.
            using (ModalDriver d = new ModalDriver { Answer = answer })
            {
                Priv.Click(frm, "bt_Save_Click");
                // Only the first message, the save confirmation, is checked; any print question
                // after it is answered with answer.
                Assert.Equal("บันทึกข้อมูลเรียบร้อยแล้ว", d.Messages[0]);
            }
            return frm;
        }

        private static string No(Form frm)
        {
            return Priv.Get<TextBox>(frm, "txt_CutPaid_No").Text;
        }

        /// <summary>
        /// The print file is opened read-only as an Open XML package and its body text is returned
        /// with run boundaries joined.
        /// </summary>
        private static string WordText(string cName)
        {
            using (WordprocessingDocument oDoc = WordprocessingDocument.Open(cReports + cName + "_p.doc", false))
                return oDoc.MainDocumentPart.Document.Body.InnerText;
        }

        [Fact]
        public void List_CreatesSavesReopensAndEditsARequest()
        {
            using (Form_VCProcurement1_List lst = new Form_VCProcurement1_List())
            {
                // The list is shown under a driver of its own, so any message raised while it
                // loads is taken by that driver.
                using (new ModalDriver())
                    lst.Show();
                string cNo = "";
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                {
                    // bt_AddNew opens the request form as a dialog; aOther fills it with the same
                    // Work handler still active for the nested dialogs, saves, keeps the new
                    // number and closes it.
                    Work(d, f => { Fill(f, "ใช้ในสำนักงาน", aPaper); Priv.Click(f, "bt_Save_Click"); cNo = No(f); f.Close(); });
                    Priv.Click(lst, "bt_AddNew_Click");
                    // Save confirmation first, then the print question, which the driver answers
                    // No.
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบซื้อจ้าง หรือไม่?" }, d.Messages);
                }
                // The number is 65FA followed by four digits; the save-order test drops the first
                // four characters to compare counters.
                Assert.Matches("^65FA[0-9]{4}$", cNo);
                DataTable dt = Rows("select * from mis.FA_Buy_head where CutPaid_No = @p0", cNo);
                // The first request on the activity gets CutPaid_Order 1.
                Assert.Equal(new[] { cAct, "01000", "0", "213001", "1", "จัดซื้อกระดาษ" },
                             new[] { Cell(dt, "Act_Id"), Cell(dt, "Dep_id"), Cell(dt, "Buy_Type"), Cell(dt, "PGI_ID"), Cell(dt, "CutPaid_Order"), Cell(dt, "Buy_Rem1") });
                // Income is the whole 10,000 budget, paid is 10 × 120 = 1200 and balance 10000 −
                // 1200 = 8800.
                Assert.Equal(new[] { 10000m, 1200m, 8800m }, new[] { (decimal)dt.Rows[0]["Income_Amt"], (decimal)dt.Rows[0]["Paid_Amt"], (decimal)dt.Rows[0]["Balance_Amt"] });
                dt = Rows("select * from mis.FA_Buy_item where CutPaid_No = @p0", cNo);
                Assert.Equal(new[] { "กระดาษ A4", "005", "14111507", cSupp1, "1200.00" },
                             new[] { Cell(dt, "Item"), Cell(dt, "Unit_Id"), Cell(dt, "GPSC_ID"), Cell(dt, "Supp_Id"), Cell(dt, "Total_Amt") });
                Assert.Equal("1200.00", Cell(Rows("select Cut_Amt from mis.FA_ActivityPaid where CutPaid_No = @p0", cNo), "Cut_Amt"));
                Assert.Single(Rows("select * from mis.FA_ActivityPaid2 where CutPaid_No = @p0", cNo).Rows);
                Assert.Single(Rows("select * from mis.FA_Buy_CSList where CutPaid_No = @p0", cNo).Rows);
                Assert.Equal(2, Rows("select * from mis.FA_Buy_CRList where CutPaid_No = @p0", cNo).Rows.Count);
                // Saving added the request's 1200 to the activity's running paid amount.
                Assert.Equal("1200.00", Cell(Rows("select Paid_Amt from mis.FA_Activity where Act_Id = @p0", cAct), "Paid_Amt"));

                // Selecting the saved request in the list's grid is what bt_Show then opens.
                Pick(lst, cNo);
                // Queued for the item dialog opened by the edit-item click below; the total is
                // again 10 × 120.
                aItems.Enqueue(new[] { "กระดาษ A4 80 แกรม", "10", "120", cSupp1 });
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                {
                    Work(d, f =>
                    {
                        Assert.Equal("จัดซื้อกระดาษ", Priv.Get<TextBox>(f, "txt_Buy_Rem1").Text);
                        // A reopened request starts read-only, with save disabled until bt_Edit is
                        // clicked.
                        Assert.False(Priv.Get<Button>(f, "bt_Save").Enabled);
                        Priv.Click(f, "bt_Edit_Click");
                        Priv.Get<TextBox>(f, "txt_Buy_Rem1").Text = "จัดซื้อกระดาษ (แก้ไข)";
                        Priv.Click(f, "bt_EditItem_Click");
                        Priv.Click(f, "bt_Save_Click");
                        f.Close();
                    });
                    Priv.Click(lst, "bt_Show_Click");
                    Assert.Equal("บันทึกข้อมูลเรียบร้อยแล้ว", d.Messages[0]);
                }
                Assert.Equal("จัดซื้อกระดาษ (แก้ไข)", Cell(Rows("select Buy_Rem1 from mis.FA_Buy_head where CutPaid_No = @p0", cNo), "Buy_Rem1"));
                Assert.Equal("กระดาษ A4 80 แกรม", Cell(Rows("select Item from mis.FA_Buy_item where CutPaid_No = @p0", cNo), "Item"));
                // The edited request has the same 1200 total, so the activity's paid amount is not
                // counted twice.
                Assert.Equal("1200.00", Cell(Rows("select Paid_Amt from mis.FA_Activity where Act_Id = @p0", cAct), "Paid_Amt"));
            }
        }

        [Fact]
        public void Request_PrintsTheRequestAndTheWithdrawal()
        {
            // Two items give 10 × 120 + 5 × 20 = 1200 + 100 = 1300, and Yes to the print question
            // writes psd01.
            using (Form_VCProcurement1 frm = Saved(DialogResult.Yes, aPaper, new[] { "ปากกา", "5", "20", cSupp1 }))
            {
                string cText = WordText("psd01");
                Assert.Contains("เลขที่ " + No(frm), cText);
                Assert.Contains("[✓] ซื้อ", cText);
                Assert.Contains("ปากกา", cText);
                Assert.Contains("1,300.00", cText);
                // No bracketed token starting with c and a letter is left in the printed text.
                Assert.DoesNotMatch(@"\[c[A-Za-z]", cText);

                // The withdrawal print writes an old-format xls, read here with NPOI's HSSF
                // workbook.
                Priv.Click(frm, "bt_Print_VO_Click");
                using (FileStream fs = new FileStream(cReports + "vo01_p.xls", FileMode.Open, FileAccess.Read))
                {
                    NPOI.SS.UserModel.ISheet oSheet = new HSSFWorkbook(fs).GetSheet("Sheet1");
                    // NPOI rows and cells count from zero, so this is the second row's first cell.
                    Assert.Equal(" ใบเบิกที่ " + No(frm), oSheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal("ปากกา", oSheet.GetRow(8).GetCell(1).StringCellValue);
                    // The 1300 total sits at zero-based row 26, column 4.
                    Assert.Equal(1300, oSheet.GetRow(26).GetCell(4).NumericCellValue);
                }
            }
        }

        [Fact]
        public void PurchaseOrder_SavesWithItsNumberAndPrintsEveryItem()
        {
            // Eight items of 1 × 100 each, 800 in all.
            string[][] aAdd = Enumerable.Range(1, 8).Select(i => new[] { "รายการ " + i, "1", "100", cSupp1 }).ToArray();
            // A counter at 40 for another department; the test checks afterwards that it was left
            // untouched.
            Insert("mis.FA_PO_Runno", "Byear", "65", "runno1", 40, "Dep_Id", "02000");
            using (Form_VCProcurement1 frm = Saved(DialogResult.No, aAdd))
            {
                string cPO = "";
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    // The PO form opened by bt_Print_PO is saved, its number kept and the form
                    // closed; Yes then answers the print question.
                    Work(d, f => { Priv.Click(f, "bt_Save_Click"); cPO = Priv.Get<TextBox>(f, "txt_PO_No").Text; f.Close(); });
                    Priv.Click(frm, "bt_Print_PO_Click");
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบสั่งซื้อจ้างหรือไม่?" }, d.Messages);
                }
                Assert.Matches("^กท.01บส0165[0-9]{4}$", cPO);
                // The last four digits of the PO number equal runno1 for department 01000, so the
                // counter holds the last number given out.
                Assert.Equal(int.Parse(cPO.Substring(cPO.Length - 4)), (int)Rows("select runno1 from mis.FA_PO_Runno where Dep_Id = '01000'").Rows[0][0]);
                Assert.Equal(40, (int)Rows("select runno1 from mis.FA_PO_Runno where Dep_Id = '02000'").Rows[0][0]);
                DataTable dt = Rows("select * from mis.FA_PO_Head where CutPaid_No = @p0", No(frm));
                // The PO carries type 2, the single supplier and the 8 × 100 = 800 total.
                Assert.Equal(new[] { cPO, "2", cSupp1, "800.00" }, new[] { Cell(dt, "PO_No"), Cell(dt, "PO_Type"), Cell(dt, "Supp_Id"), Cell(dt, "Total_Amt") });
                Assert.Equal(8, Rows("select * from mis.FA_PO_Item where PO_No = @p0", cPO).Rows.Count);
                // Once the PO is saved, printing the inspection is enabled.
                Assert.True(Priv.Get<Button>(frm, "bt_Print_RV").Enabled);

                using (WordprocessingDocument oDoc = WordprocessingDocument.Open(cReports + "po02_p.doc", false))
                {
                    Assert.Contains(cPO, oDoc.MainDocumentPart.Document.Body.InnerText);
                    // Second table of the document, second cell of each row; rows whose text does
                    // not start with the item prefix, such as header or total rows, are dropped
                    // before comparing.
                    List<string> aNames = oDoc.MainDocumentPart.Document.Body.Elements<Table>().ElementAt(1).Elements<TableRow>()
                                              .Select(r => r.Elements<TableCell>().ElementAt(1).InnerText).ToList();
                    Assert.Equal(aAdd.Select(a => a[0]), aNames.Where(n => n.StartsWith("รายการ ")));
                }
            }
        }

        [Fact]
        public void Inspection_AddsADocumentSavesAndPrints()
        {
            using (Form_VCProcurement1 frm = Saved(DialogResult.No, aPaper))
            {
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    // The inspection form adds one document through the RV dialog, which Work
                    // fills with type 01 and INV-7, then saves and closes.
                    Work(d, f => { Priv.Click(f, "bt_AddItem_Click"); Priv.Click(f, "bt_Save_Click"); f.Close(); });
                    Priv.Click(frm, "bt_Print_RV_Click");
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบตรวจรับหรือไม่?" }, d.Messages);
                }
                // Both inspection dates are expected to be today's date as ThaiDate formats it.
                string cToday = new wr_Lib1.ThaiFunction.ThaiDate().getThaiDate();
                DataTable dt = Rows("select * from mis.FA_Buy_RV where CutPaid_No = @p0", No(frm));
                Assert.Equal(new[] { "01", "INV-7", cToday, cToday }, new[] { Cell(dt, "rv_type"), Cell(dt, "rv_no"), Cell(dt, "rv_date"), Cell(dt, "rv_date2") });
                // The invoice number is also copied into the request's FA_ActivityPaid2 row.
                Assert.Equal("INV-7", Cell(Rows("select rv_no1 from mis.FA_ActivityPaid2 where CutPaid_No = @p0", No(frm)), "rv_no1"));
                Assert.Contains("ใบแจ้งหนี้  เล่มที่/เลขที่ INV-7", WordText("rv01"));
                Assert.Contains("กระดาษ A4", WordText("rv01"));
                Assert.Contains("จัดซื้อกระดาษ", WordText("rv03"));
            }
        }

        [Fact]
        public void Inspection_PrintsOneRowPerItemPastTheEightTheTemplateHolds()
        {
            // Nine items of 1 × 100, one more than the inspection template holds.
            using (Form_VCProcurement1 frm = Saved(DialogResult.No, Enumerable.Range(1, 9).Select(i => new[] { "รายการ " + i, "1", "100", cSupp1 }).ToArray()))
            {
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Work(d, f => { Priv.Click(f, "bt_AddItem_Click"); Priv.Click(f, "bt_Save_Click"); f.Close(); });
                    Priv.Click(frm, "bt_Print_RV_Click");
                }
                using (WordprocessingDocument oDoc = WordprocessingDocument.Open(cReports + "rv01_p.doc", false))
                    Assert.Equal(1 + 9, oDoc.MainDocumentPart.Document.Body.Elements<Table>().First().Elements<TableRow>().Count());
            }
        }

        [Fact]
        public void Pay1_SavesItsDateAndPrints()
        {
            using (Form_VCProcurement1 frm = Saved(DialogResult.No, aPaper))
            {
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    // The pay form only saves and closes; Yes then answers the print question.
                    Work(d, f => { Priv.Click(f, "bt_Save_Click"); f.Close(); });
                    Priv.Click(frm, "bt_Print_Pay1_Click");
                    Assert.Equal(new[] { "บันทึกข้อมูลเรียบร้อยแล้ว", "คุณต้องการพิมพ์ใบกง.1 หรือไม่?" }, d.Messages);
                }
                // The first save stores today's date in the SQL form getSqlDate gives.
                Assert.Equal(new wr_Lib1.ThaiFunction.ThaiDate().getSqlDate(), Cell(Rows("select pay1_date from mis.FA_ActivityPaid2 where CutPaid_No = @p0", No(frm)), "pay1_date"));
                string cText = WordText("pay1");
                Assert.Contains("เลขที่ " + No(frm), cText);
                Assert.Contains("[✓] ซื้อ", cText);
                // The amount is printed with thousands separators and two decimals.
                Assert.Contains("เบิกครั้งนี้ 1,200.00 บาท", cText);

                wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
                // The stored pay date is set to an earlier day straight in the table, so the next
                // print can show which date it used.
                objSQL.AddField("pay1_date", "2565-03-15");
                objSQL.createUpdate("mis.FA_ActivityPaid2", "CutPaid_No = '" + No(frm) + "'");
                new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Work(d, f => { Priv.Click(f, "bt_Save_Click"); f.Close(); });
                    Priv.Click(frm, "bt_Print_Pay1_Click");
                    // Only the print question appears this time, with no save confirmation.
                    Assert.Equal(new[] { "คุณต้องการพิมพ์ใบกง.1 หรือไม่?" }, d.Messages);
                }
                // The print shows the stored date's month and year, not today's.
                Assert.Contains("มีนาคม พ.ศ. 2565", WordText("pay1"));
            }
        }

        [Fact]
        public void Save_TakesTheNextNumberAndOrderAndCarriesTheBalance()
        {
            // The request counter before saving; both new numbers must be above it.
            int nBefore = int.Parse(Cell(Rows("select CutPaid_No from mis.FA_RunNo"), "CutPaid_No"));
            using (Form_VCProcurement1 frm1 = Saved(DialogResult.No, aPaper))
            using (Form_VCProcurement1 frm2 = Saved(DialogResult.No, new[] { "ปากกา", "5", "20", cSupp1 }))
            {
                // Substring(4) drops the year and letters, leaving the four-digit counter.
                int n1 = int.Parse(No(frm1).Substring(4)), n2 = int.Parse(No(frm2).Substring(4));
                Assert.True(nBefore < n1 && n1 < n2, nBefore + " " + n1 + " " + n2);
                // The counter has moved at least as far as the second request's number.
                Assert.True(n2 <= int.Parse(Cell(Rows("select CutPaid_No from mis.FA_RunNo"), "CutPaid_No")));
                DataTable dt = Rows("select CutPaid_Order, Income_Amt, Balance_Amt from mis.FA_Buy_head where CutPaid_No = @p0", No(frm2));
                // The second request is order 2; its income is what the first left, 10000 − 1200 =
                // 8800, and its balance 8800 − 100 = 8700.
                Assert.Equal(new[] { "2", "8800.00", "8700.00" }, new[] { Cell(dt, "CutPaid_Order"), Cell(dt, "Income_Amt"), Cell(dt, "Balance_Amt") });
                // The activity's paid total is 1200 + 100 = 1300.
                Assert.Equal("1300.00", Cell(Rows("select Paid_Amt from mis.FA_Activity where Act_Id = @p0", cAct), "Paid_Amt"));
            }
        }

        [Fact]
        public void Balance_RefusesAnItemOrAVatTotalOverBudget()
        {
            // No items are passed, so nothing is queued and no item dialog opens while filling.
            using (Form_VCProcurement1 frm = Filled("ใช้ในสำนักงาน"))
            {
                using (ModalDriver d = new ModalDriver())
                {
                    d.OnDialog = f => f.BeginInvoke(new Action(() =>
                    {
                        // 10000.01 is one cent over the 10,000 budget; OK is refused with the
                        // budget message and Cancel then closes the dialog.
                        FillItem(f, new[] { "โน้ตบุ๊ก", "1", "10000.01", cSupp1 });
                        Priv.Click(f, "bt_OK_Click");
                        Priv.Click(f, "bt_Cancel_Click");
                    }));
                    Priv.Click(frm, "bt_AddItem_Click");
                    Assert.Equal(new[] { "ยอดเงินงบประมาณไม่เพียงพอ" }, d.Messages);
                }
                // The refused item leaves the item grid empty.
                Assert.Equal(0, Priv.Get<DataGridView>(frm, "dg_BuyItem").Rows.Count);

                using (ModalDriver d = new ModalDriver())
                {
                    Work(d);
                    // 10000 fits the budget exactly, so the item is accepted.
                    aItems.Enqueue(new[] { "โน้ตบุ๊ก", "1", "10000", cSupp1 });
                    Priv.Click(frm, "bt_AddItem_Click");
                    // Choosing the second VAT type raises the total above the budget, so the save
                    // below is refused.
                    Priv.Get<ComboBox>(frm, "cbb_Vat_Type").SelectedIndex = 1;
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "ยอดเงินงบประมาณไม่เพียงพอ" }, d.Messages);
                }
                Assert.Equal(0, Rows("select * from mis.FA_Buy_head where Act_Id = @p0", cAct).Rows.Count);
            }
        }

        [Fact]
        public void Save_RefusesARequestPastWhatOthersLeftOfTheBudgetSinceTheFormOpened()
        {
            using (Form_VCProcurement1 frm = Filled("ใช้ในสำนักงาน", aPaper))
            {
                wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
                // After the form was filled, the activity is marked 9000 paid, leaving 1000 for a
                // 1200 request.
                objSQL.AddField("Paid_Amt", 9000.0);
                objSQL.createUpdate("mis.FA_Activity", "Act_Id = '" + cAct + "'");
                new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization());
                using (ModalDriver d = new ModalDriver())
                {
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "ยอดเงินงบประมาณไม่เพียงพอ" }, d.Messages);
                }
                // The form recomputes the balance from the stored amount at save: 1000 − 1200 =
                // −200.
                Assert.Equal("-200.00", Priv.Get<TextBox>(frm, "txt_Balance_Amt").Text);
                Assert.Equal(0, Rows("select * from mis.FA_Buy_head where Act_Id = @p0", cAct).Rows.Count);
            }
        }

        [Fact]
        public void Edit_SavesAnUnchangedTotalWithCents_CancelGivesBackTheStoredAmount()
        {
            // Two items of 0.10 and 0.20 give a 0.30 total in cents.
            using (Form_VCProcurement1 frm = Saved(DialogResult.No, new[] { "ยางลบ", "1", "0.10", cSupp1 }, new[] { "ดินสอ", "1", "0.20", cSupp1 }))
            {
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.No })
                {
                    Priv.Click(frm, "bt_Edit_Click");
                    // Saving an edit with the total unchanged succeeds and keeps Paid_Amt at 0.30.
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal("บันทึกข้อมูลเรียบร้อยแล้ว", d.Messages[0]);
                }
                Assert.Equal("0.30", ActPaid());
                using (ModalDriver d = new ModalDriver { Answer = DialogResult.Yes })
                {
                    Work(d);
                    Priv.Click(frm, "bt_Edit_Click");
                    // An extra item is added during the edit but not saved, so the form's total is
                    // no longer the stored 0.30.
                    aItems.Enqueue(aPaper);
                    Priv.Click(frm, "bt_AddItem_Click");
                    // Yes answers the delete question, and deleting gives back the stored 0.30,
                    // leaving 0.00 rather than a negative amount.
                    Priv.Click(frm, "bt_Delete_Click");
                    Assert.Equal(new[] { "ต้องการลบข้อมูลหรือไม่?", "ลบข้อมูลเรียบร้อยแล้ว" }, d.Messages);
                }
                Assert.Equal("0.00", ActPaid());
            }
        }

        [Fact]
        public void Save_RefusesAnEmptyRequiredFieldWithTheFormsMessage()
        {
            // The second reason is empty, which the first save reports.
            using (Form_VCProcurement1 frm = Filled("", aPaper))
            {
                using (ModalDriver d = new ModalDriver())
                {
                    Priv.Click(frm, "bt_Save_Click");
                    // With both the reason and the purpose now empty, the second message shows the
                    // purpose is checked before the reason.
                    Priv.Get<RadioButton>(frm, "rd_ProcessType1").Checked = false;
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "กรุณาใส่ เนื่องจาก/เหตุผล", "กรุณาเลือก ความประสงค์" }, d.Messages);
                }
                Assert.Equal(0, Rows("select * from mis.FA_Buy_head where Act_Id = @p0", cAct).Rows.Count);
            }
        }

        [Fact]
        public void CancelledDialogs_AddNothing()
        {
            using (Form_VCProcurement1 frm = new Form_VCProcurement1())
            {
                frm.Show();
                using (ModalDriver d = new ModalDriver())
                {
                    // Every dialog is cancelled, so the activity search leaves the field empty.
                    d.OnDialog = f => f.BeginInvoke(new Action(() => Priv.Click(f, "bt_Cancel_Click")));
                    Priv.Click(frm, "bt_Find_Act_Click");
                    Assert.Equal("", Priv.Get<TextBox>(frm, "txt_Activity_Id").Text);
                    Work(d);
                    Fill(frm, "ใช้ในสำนักงาน", aPaper);
                    // After a normal fill, the same dialogs are cancelled again; the category, the
                    // one member and the one item from the fill remain unchanged.
                    d.OnDialog = f => f.BeginInvoke(new Action(() => Priv.Click(f, "bt_Cancel_Click")));
                    Priv.Click(frm, "bt_Find_Paid_GItem_Click");
                    Priv.Click(frm, "bt_CS_Add_Click");
                    Priv.Click(frm, "bt_AddItem_Click");
                    // No message appears for any cancelled dialog.
                    Assert.Empty(d.Messages);
                }
                Assert.Equal("213001, วัสดุสำนักงาน", Priv.Get<TextBox>(frm, "txt_Paid_GItem").Text);
                Assert.Equal(1, Priv.Get<ListBox>(frm, "lb_CS_Name").Items.Count);
                Assert.Equal(1, Priv.Get<DataGridView>(frm, "dg_BuyItem").Rows.Count);

                using (Form_VCProcurement1_RV frmRV = new Form_VCProcurement1_RV())
                using (ModalDriver d = new ModalDriver())
                {
                    // The inspection form is given the arguments setDatas takes here, before it is
                    // shown.
                    frmRV.setDatas("1", new[] { "", "0", "21", "", "", "", "" });
                    frmRV.Show();
                    d.OnDialog = f => f.BeginInvoke(new Action(() => Priv.Click(f, "bt_Cancel_Click")));
                    // Cancelling the add dialog leaves the document grid empty.
                    Priv.Click(frmRV, "bt_AddItem_Click");
                    Assert.Equal(0, Priv.Get<DataGridView>(frmRV, "dg_BuyRV").Rows.Count);
                }
            }
        }

        [Fact]
        public void Save_RefusesItemsOfAnotherSupplierThanRowZeros()
        {
            using (Form_VCProcurement1 frm = Filled("ใช้ในสำนักงาน", aPaper))
            {
                string cDefault = "";
                using (ModalDriver d = new ModalDriver())
                {
                    d.OnDialog = f => f.BeginInvoke(new Action(() =>
                    {
                        // The new item dialog starts on row zero's supplier, which the assertion
                        // below checks.
                        cDefault = Priv.Get<ComboBox>(f, "cbb_Supp").Text;
                        // The second item names a different supplier, so the save is refused.
                        FillItem(f, new[] { "หมึกพิมพ์", "1", "500", cSupp2 });
                        Priv.Click(f, "bt_OK_Click");
                    }));
                    Priv.Click(frm, "bt_AddItem_Click");
                    Priv.Click(frm, "bt_Save_Click");
                    Assert.Equal(new[] { "กรุณาตรวจสอบผู้ขายให้ตรงกัน" }, d.Messages);
                }
                Assert.StartsWith(cSupp1 + ",", cDefault);
                Assert.Equal(0, Rows("select * from mis.FA_Buy_head where Act_Id = @p0", cAct).Rows.Count);
            }

            // This supplier's id is a prefix of cSupp1; because Choose adds a comma, it selects
            // this supplier and not cSupp1.
            Insert("mis.gf_Supplier", "supp_id", "0105551012", "supp_name", "ร้านทดสอบ", "tax_no", "0105551012", "supp_type", "2");
            // Row zero uses the short id and the second item cSupp1, so two suppliers whose ids
            // share a prefix still count as different.
            using (Form_VCProcurement1 frm = Filled("ใช้ในสำนักงาน", new[] { "กระดาษ A4", "10", "120", "0105551012" }, aPaper))
            using (ModalDriver d = new ModalDriver())
            {
                Priv.Click(frm, "bt_Save_Click");
                Assert.Equal(new[] { "กรุณาตรวจสอบผู้ขายให้ตรงกัน" }, d.Messages);
            }
            Assert.Equal(0, Rows("select * from mis.FA_Buy_head where Act_Id = @p0", cAct).Rows.Count);
        }
    }
}
