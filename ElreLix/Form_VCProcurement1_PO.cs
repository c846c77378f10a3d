/*
 * Lets a user create, edit, cancel and print one purchase or hire order linked to a cut-paid
 * number. The caller passes the supplier and amount data through setDatas. On load,
 * Disablecontrols looks for a live order with that cut-paid number and fills in its number and
 * dates. Saving builds one batch of SQL statements with wr_GenSQLStatement and sends it to the
 * DB_MIS1_WS service. An insert copies the head row and the request items from FA_Buy_item, while
 * an update rewrites the head and replaces the items. The mode in cEditStt, the total in cTotalAmt
 * and the number shown in txt_PO_No together decide whether a save inserts or updates, which
 * number is used, and what printing reads back.
 */
using wr_Lib1;
using wr_Lib1.ThaiFunction;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using wr_DBNAGA1;
using System;
using Naga_OfficeLib1;
using Naga_OfficeLib1.msOffice;

namespace ElreLix
{
    /// <summary>
    /// Dialog for one order tied to a single cut-paid number. setDatas must be called before the
    /// form loads, because Disablecontrols reads cCutPaidNo and cTotalAmt at load time.
    /// </summary>
    public class Form_VCProcurement1_PO : Form
    {
        /// <summary>
        /// Pop-up calendar for the order date, hidden by the designer. pictureBox1 toggles it, and
        /// picking a date writes the Thai-format text into txt_PO_Date.
        /// </summary>
        MonthCalendar monthCalendar1;
        PictureBox pictureBox1;
        Label label2;
        TextBox txt_PO_Date;
        /// <summary>
        /// Pop-up calendar for the delivery due date. It works the same way as monthCalendar1 but
        /// is toggled by pictureBox2 and fills txt_PO_DueDate.
        /// </summary>
        MonthCalendar monthCalendar2;
        PictureBox pictureBox2;
        Label label1;
        /// <summary>
        /// Contract number box, read-only from the designer. Its ReadOnly flag is the signal
        /// CheckValid uses to decide whether a contract number is required.
        /// </summary>
        TextBox txt_PO_No1;
        Label label3;
        Label label4;
        /// <summary>
        /// Order number on display and the key for update, delete and print. It stays empty until
        /// Disablecontrols loads an existing order or Save1 reports the stored number.
        /// </summary>
        TextBox txt_PO_No;
        Label label5;
        /// <summary>
        /// Supplier name from aDatas[3], shown read-only and printed into the [cName1] placeholder.
        /// </summary>
        TextBox txt_PO_Name1;
        /// <summary>
        /// Disabled by the designer. Only Disablecontrols enables it, when a live order for the
        /// cut-paid number is found, and no code disables it again.
        /// </summary>
        Button bt_Delete;
        Button bt_Save;
        Button bt_Cancel;
        TextBox txt_PO_DueDate;

        /// <summary>
        /// "1" means a new order is inserted on save. Any other value updates the order whose
        /// number is shown in txt_PO_No.
        /// </summary>
        string cEditStt = "1";
        /// <summary>
        /// Links the order to its request items in FA_Buy_item and is the lookup key in
        /// Disablecontrols. It stays empty until setDatas runs.
        /// </summary>
        string cCutPaidNo = "";
        /// <summary>
        /// Copied from aDatas and written unchanged to the head row. cPOType also selects the Thai
        /// type letters in the generated number and the wording in the printout.
        /// </summary>
        string cSuppID = "", cPOType = "", cSuppType = "", cSuppName = "", cPOName2 = "";
        /// <summary>
        /// Held as text and converted with Val only when saved. cTotalAmt is also compared with
        /// 100000 in Save1 and Disablecontrols to decide which order number applies.
        /// </summary>
        string cPGIId = "", cVATRate = "", cTaxAmt = "", cTotalAmt = "";

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Order data arrives later through setDatas.
        /// </summary>
        public Form_VCProcurement1_PO()
        {
            InitializeComponent();
        }
        /// <summary>
        /// aDatas needs at least 10 entries: supplier id, PO type, supplier type, supplier name,
        /// second name, PGI id, VAT rate, tax amount, total amount, cut-paid number. Fewer entries
        /// throw IndexOutOfRangeException.
        /// </summary>
        public void setDatas(string cStatus, string[] aDatas)
        {
            // A caller passing anything other than "1" makes the first save an update, keyed on
            // whatever Disablecontrols loads into txt_PO_No.
            cEditStt = cStatus;
            // The same entry also goes into cSuppName, so the displayed name and the stored
            // PO_Name1 match.
            txt_PO_Name1.Text = aDatas[3];
            cSuppID = aDatas[0];
            cPOType = aDatas[1];
            cSuppType = aDatas[2];
            cSuppName = aDatas[3];
            cPOName2 = aDatas[4];
            cPGIId = aDatas[5];
            cVATRate = aDatas[6];
            cTaxAmt = aDatas[7];
            cTotalAmt = aDatas[8];
            // Totals of 100000 or more need a contract number typed by the user. That number then
            // becomes the order number, so the box is unlocked only for these totals.
            if (new Val(aDatas[8]).getDouble() >= 100000)
                txt_PO_No1.ReadOnly = false;
            cCutPaidNo = aDatas[9];
        }
        /// <summary>
        /// Runs once when the form is first shown. Disablecontrols also runs again after each
        /// successful save.
        /// </summary>
        private void Form_VCProcurement1_PO_Load(object sender, System.EventArgs e)
        {
            Disablecontrols();
        }

        /// <summary>
        /// Clicking the icon a second time hides the calendar without changing the date.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            if (monthCalendar1.Visible)
                monthCalendar1.Hide();
            else
                monthCalendar1.Show();
        }

        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            if (monthCalendar2.Visible)
                monthCalendar2.Hide();
            else
                monthCalendar2.Show();
        }

        /// <summary>
        /// Uses the end of the selection, so a dragged range yields its last day. The box receives
        /// whatever text ThaiDate.getThaiDate produces, and Save1 converts that text back with
        /// ChkThaiDate.thaiDate before storing it.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate mDate = new ThaiDate();
            mDate.setDate(monthCalendar1.SelectionEnd.Date.Day, monthCalendar1.SelectionEnd.Date.Month, monthCalendar1.SelectionEnd.Date.Year);
            txt_PO_Date.Text = mDate.getThaiDate();
            txt_PO_Date.Focus();
            monthCalendar1.Hide();
        }

        /// <summary>
        /// Same conversion as monthCalendar1_DateSelected, applied to the due date.
        /// </summary>
        private void monthCalendar2_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate mDate = new ThaiDate();
            mDate.setDate(monthCalendar2.SelectionEnd.Date.Day, monthCalendar2.SelectionEnd.Date.Month, monthCalendar2.SelectionEnd.Date.Year);
            txt_PO_DueDate.Text = mDate.getThaiDate();
            txt_PO_DueDate.Focus();
            monthCalendar2.Hide();
        }

        /// <summary>
        /// Works from the number in txt_PO_No, so it can act only after an order has been loaded or
        /// saved.
        /// </summary>
        private void bt_Delete_Click(object sender, System.EventArgs e)
        {
            // One service proxy serves both the existence check and the batch execution.
            DB_MIS1_WS ws = new DB_MIS1_WS();
            wr_GenSQLStatement objSQLCommand = new wr_GenSQLStatement();
            DataSet ds = ws.SQLSelect("select PO_No from mis.FA_PO_Head where PO_No = '" + SqlEscape(txt_PO_No.Text.Trim()) + "' and chk not in('x','X') ");
            // The confirmation appears only when a live order with this number exists. Otherwise
            // the click does nothing.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DialogResult result = MessageBox.Show(this, "ต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Cancelling is a soft delete. Head and items are marked 'X' in one batch so
                    // they stay consistent, and the order then disappears from every query that
                    // filters on chk.
                    objSQLCommand.AddStatement("update mis.FA_PO_Head set chk = 'X' where PO_No = '" + SqlEscape(txt_PO_No.Text.Trim()) + "'");
                    objSQLCommand.AddStatement("update mis.FA_PO_Item set chk = 'X' where PO_No = '" + SqlEscape(txt_PO_No.Text.Trim()) + "'");
                    // SQLExecuteRun returns a count, and any positive value counts as success. The
                    // form then closes, so no stale order stays on screen.
                    if (ws.SQLExecuteRun(objSQLCommand.Serialization()) > 0)
                    {
                        MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        // On failure the form stays open with its fields unchanged, so the user
                        // can try again.
                        MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Flow: CheckValid, then Save1. Only after a successful save is printing offered, and then
        /// the controls are refreshed.
        /// </summary>
        private void bt_Save_Click(object sender, System.EventArgs e)
        {
            if (CheckValid() == true)
            {
                if (Save1() == true)
                {
                    MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult result = MessageBox.Show(this, "คุณต้องการพิมพ์ใบสั่งซื้อจ้างหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                        Print1();
                    // The state is set to update mode even if printing was declined, so saving
                    // again edits the same order.
                    cEditStt = "2";
                    // Runs again with txt_PO_No now filled. It locks the contract box, copies the
                    // number into it for large totals and enables delete. Because cEditStt is now
                    // "2", the dates are not reset.
                    Disablecontrols();
                }
                else
                {
                    // cEditStt is left as it was, so another click retries in the same mode.
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The dates need no check here because their boxes are read-only and Disablecontrols
        /// pre-fills them in insert mode.
        /// </summary>
        private bool CheckValid()
        {
            bool lChk = false;
            // The contract number is required only when the box was unlocked by the 100000 rule.
            // Below that total, the order number comes from the running counter instead.
            if (txt_PO_No1.ReadOnly == false && txt_PO_No1.Text == "")
            {
                MessageBox.Show(this, "กรุณาใส่ เลขที่สัญญา", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt_PO_No1.Focus();
                return false;
            }
            else
                lChk = true;
            return lChk;
        }

        /// <summary>
        /// Returns true only when the service reports a positive row count. Everything goes out as
        /// one batch, so the head and the item statements are sent together.
        /// </summary>
        private bool Save1()
        {
            bool lChk = false;
            // Substring(0, 2) throws if the user's department code is shorter than two characters.
            // cDepPrefix becomes part of the generated order number.
            string cYear = "00", cDepPrefix = LogonDatas.cUserDep.Substring(0, 2);
            string cSql = "";
            DB_MIS1_WS ws = new DB_MIS1_WS();
            wr_GenSQLStatement objSQLCommand = new wr_GenSQLStatement();

            // The department's counter row supplies the year part of the generated number. Without
            // such a row, cYear stays "00".
            cSql = @"select * from mis.FA_PO_Runno where Dep_Id='"+ SqlEscape(LogonDatas.cUserDep)+"'";
            DataSet ds = ws.SQLSelect(cSql);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                cYear = ds.Tables[0].Rows[0]["Byear"].ToString().Trim();
            // Type "1" and type "2" have their own letters. Any other value, empty included, gets
            // the third set.
            string cPO_Type = "";
            if (cPOType == "1")
                cPO_Type = "บส";
            else if (cPOType == "2")
                cPO_Type = "บช";
            else
                cPO_Type = "บจ";
            // "$0" is written as PO_No for totals under 100000. The number actually stored is the
            // one SQLExecuteRun2 returns in cResults[1], which is shown after the save.
            string cPONo = "$0";
            if (new Val(cTotalAmt).getDouble() >= 100000)
            {
                cPONo = txt_PO_No1.Text.Trim();
            }

            #region Saving
            // Insert branch: the counter update, the head insert and every item insert are queued
            // before a single SQLExecuteRun2 call.
            if (cEditStt == "1")
            {
                // The department's counter row is read and incremented in the same batch as the
                // inserts. The generated number is prefix + department + year + "$0", built from the FA id,
                // type letters, cDepPrefix and cYear.
                objSQLCommand.setRunning("กท." + LogonDatas.cFAId + cPO_Type + cDepPrefix + cYear + "$0", "select Byear,runno1 from mis.FA_PO_Runno where Dep_Id='" + SqlEscape(LogonDatas.cUserDep) + "'", "update mis.FA_PO_Runno set runno1=runno1+1 where Dep_Id='" + SqlEscape(LogonDatas.cUserDep) + "'", 1, 4, 1);
                // Budget_Year and User_Id come from the logged-on session, not from setDatas.
                objSQLCommand.AddField("Budget_Year", LogonDatas.cBudgetYear);
                objSQLCommand.AddField("CutPaid_No", cCutPaidNo);
                objSQLCommand.AddField("PO_No", cPONo);
                // The displayed Thai date text is converted back with ChkThaiDate before storing,
                // and the due date is handled the same way.
                objSQLCommand.AddField("PO_Date", new ChkThaiDate().thaiDate(txt_PO_Date.Text.Trim()));
                // PO_Type is stored one higher than the incoming type code, so type "1" is saved
                // as 2. Readers of FA_PO_Head must subtract one to match cPOType.
                objSQLCommand.AddField("PO_Type", new Val(cPOType).getInt() + 1);
                objSQLCommand.AddField("Supp_Id", cSuppID);
                objSQLCommand.AddField("Supp_Type", cSuppType);
                objSQLCommand.AddField("PO_Name1", cSuppName);
                objSQLCommand.AddField("PO_Name2", cPOName2);
                objSQLCommand.AddField("PO_Department", LogonDatas.cUserDep_Name);
                objSQLCommand.AddField("PO_DueDate", new ChkThaiDate().thaiDate(txt_PO_DueDate.Text.Trim()));
                // These numbers arrive as text from setDatas and are parsed with Val at this
                // point.
                objSQLCommand.AddField("PGI_Id", new Val(cPGIId).getDouble());
                objSQLCommand.AddField("VAT_Rate", new Val(cVATRate).getDouble());
                objSQLCommand.AddField("Tax_Amt", new Val(cTaxAmt).getDouble());
                objSQLCommand.AddField("Total_Amt", new Val(cTotalAmt).getDouble());

                // Accounting columns the dialog does not collect are filled with a single space
                // rather than left null.
                objSQLCommand.AddField("GF_PO_Type", "K");
                objSQLCommand.AddField("GF_PO_BuyType", " ");
                objSQLCommand.AddField("Fund_Id", " ");
                objSQLCommand.AddField("Budget_Id", " ");
                objSQLCommand.AddField("Func_Id", " ");
                objSQLCommand.AddField("Account_No", " ");
                objSQLCommand.AddField("Acc_No", " ");
                objSQLCommand.AddField("Acc_Name", " ");
                objSQLCommand.AddField("Acc_Bank", " ");
                objSQLCommand.AddField("GF_PO_No", " ");
                objSQLCommand.AddField("User_Id", LogonDatas.cUserId);
                objSQLCommand.AddField("chk", " ");
                objSQLCommand.createInsert("mis.FA_PO_Head");
                
                // Items are read from the request at save time, so the order copies them as they
                // stand at that moment. With no request items, only the head row is inserted.
                ds = ws.SQLSelect("select * from mis.FA_Buy_item where CutPaid_No='" + SqlEscape(cCutPaidNo) + "' order by item_no ");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Item numbers are reassigned from 1 in item_no order, whatever the request's
                    // own numbering. For example, request items 3, 5, 9 become 1, 2, 3.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        objSQLCommand.AddField("PO_No", cPONo);
                        objSQLCommand.AddField("item_no", (i + 1).ToString());
                        objSQLCommand.AddField("PO_Item", ds.Tables[0].Rows[i]["Item"].ToString().Trim());
                        objSQLCommand.AddField("Unit_Id", ds.Tables[0].Rows[i]["Unit_Id"].ToString().Trim());
                        objSQLCommand.AddField("GPSC_Id", ds.Tables[0].Rows[i]["GPSC_Id"].ToString().Trim());
                        objSQLCommand.AddField("Price", ds.Tables[0].Rows[i]["Price"].ToString().Trim());
                        objSQLCommand.AddField("Num", ds.Tables[0].Rows[i]["Num"].ToString().Trim());
                        objSQLCommand.AddField("Total_Amt", ds.Tables[0].Rows[i]["Total_Amt"].ToString().Trim());
                        objSQLCommand.AddField("chk", " ");
                        objSQLCommand.createInsert("mis.FA_PO_Item");
                    }
                }
                // The whole batch is sent, including the counter increment, and the service
                // replies with a string that the next lines split.
                string cResult = ws.SQLExecuteRun2(objSQLCommand.Serialization());
                // The reply is expected as "count,number". int.Parse throws if the first part is
                // not numeric, and a reply without a comma throws when cResults[1] is read.
                string[] cResults = cResult.Split(new char[] { ',' });
                // Success is a positive count in the first field. Otherwise lChk stays false and
                // the form shows the error message.
                if (int.Parse(cResults[0]) > 0)
                {
                    // The number shown must match what was stored: the typed contract number for
                    // large totals, otherwise the generated one.
                    if (new Val(cTotalAmt).getDouble() >= 100000)
                        txt_PO_No.Text = cPONo;
                    else
                        txt_PO_No.Text = cResults[1].Trim();
                    // Switching to "2" makes the next save update this order instead of inserting
                    // a second one.
                    cEditStt = "2";

                    lChk = true;
                }
                return lChk;
            }
            #endregion
            else
            {
                // Update branch: the head fields match the insert except PO_No, and Budget_Year
                // and User_Id are overwritten with the current session's values.
                objSQLCommand.AddField("Budget_Year", LogonDatas.cBudgetYear);
                objSQLCommand.AddField("CutPaid_No", cCutPaidNo);
                objSQLCommand.AddField("PO_Date", new ChkThaiDate().thaiDate(txt_PO_Date.Text.Trim()));
                // Keeps the same one-higher type code as the insert branch.
                objSQLCommand.AddField("PO_Type", new Val(cPOType).getInt() + 1);
                objSQLCommand.AddField("Supp_Id", cSuppID);
                objSQLCommand.AddField("Supp_Type", cSuppType);
                objSQLCommand.AddField("PO_Name1", cSuppName);
                objSQLCommand.AddField("PO_Name2", cPOName2);
                objSQLCommand.AddField("PO_Department", LogonDatas.cUserDep_Name);
                objSQLCommand.AddField("PO_DueDate", new ChkThaiDate().thaiDate(txt_PO_DueDate.Text.Trim()));
                objSQLCommand.AddField("PGI_Id", new Val(cPGIId).getDouble());
                objSQLCommand.AddField("VAT_Rate", new Val(cVATRate).getDouble());
                objSQLCommand.AddField("Tax_Amt", new Val(cTaxAmt).getDouble());
                objSQLCommand.AddField("Total_Amt", new Val(cTotalAmt).getDouble());

                objSQLCommand.AddField("GF_PO_Type", "K");
                objSQLCommand.AddField("GF_PO_BuyType", " ");
                objSQLCommand.AddField("Fund_Id", " ");
                objSQLCommand.AddField("Budget_Id", " ");
                objSQLCommand.AddField("Func_Id", " ");
                objSQLCommand.AddField("Account_No", " ");
                objSQLCommand.AddField("Acc_No", " ");
                objSQLCommand.AddField("Acc_Name", " ");
                objSQLCommand.AddField("Acc_Bank", " ");
                objSQLCommand.AddField("GF_PO_No", " ");
                objSQLCommand.AddField("User_Id", LogonDatas.cUserId);
                objSQLCommand.AddField("chk", " ");
                // The update keys on txt_PO_No, so the order number itself is never changed on
                // update.
                objSQLCommand.createUpdate("mis.FA_PO_Head", " PO_No='" + SqlEscape(txt_PO_No.Text.Trim()) + "' ");

                // Items are replaced rather than merged. The old rows are deleted in the same
                // batch, and the current request items are reinserted with fresh numbering.
                objSQLCommand.AddStatement("delete from mis.FA_PO_Item where PO_No = '" + SqlEscape(txt_PO_No.Text.Trim()) + "'");
                // Items are read again from the request, so edits made to the request since the
                // first save are carried into the order.
                ds = ws.SQLSelect("select * from mis.FA_Buy_item where CutPaid_No='" + SqlEscape(cCutPaidNo) + "' order by item_no ");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The order number already on display is reused for every replacement item
                        // row.
                        objSQLCommand.AddField("PO_No", txt_PO_No.Text.Trim());
                        objSQLCommand.AddField("item_no", (i + 1).ToString());
                        objSQLCommand.AddField("PO_Item", ds.Tables[0].Rows[i]["Item"].ToString().Trim());
                        objSQLCommand.AddField("Unit_Id", ds.Tables[0].Rows[i]["Unit_Id"].ToString().Trim());
                        objSQLCommand.AddField("GPSC_Id", ds.Tables[0].Rows[i]["GPSC_Id"].ToString().Trim());
                        objSQLCommand.AddField("Price", ds.Tables[0].Rows[i]["Price"].ToString().Trim());
                        objSQLCommand.AddField("Num", ds.Tables[0].Rows[i]["Num"].ToString().Trim());
                        objSQLCommand.AddField("Total_Amt", ds.Tables[0].Rows[i]["Total_Amt"].ToString().Trim());
                        objSQLCommand.AddField("chk", " ");
                        objSQLCommand.createInsert("mis.FA_PO_Item");
                    }
                }
                // An update produces no new number, so SQLExecuteRun's count is enough and
                // txt_PO_No is left as it is.
                if (ws.SQLExecuteRun(objSQLCommand.Serialization()) > 0)
                {
                    lChk = true;
                }
                return lChk;
            }
        }
                              
        /// <summary>
        /// Called on load and after each successful save. It loads the live order for the cut-paid
        /// number, sets up the contract box and the delete button, and in insert mode resets the
        /// dates.
        /// </summary>
        private void Disablecontrols()
        {
            DB_MIS1_WS ws = new DB_MIS1_WS();
            // Rows marked 'x' or 'X' count as cancelled and are ignored. If several live orders
            // share the cut-paid number, only the first returned is loaded.
            DataSet ds = ws.SQLSelect("select PO_No,PO_Date,PO_DueDate from mis.FA_PO_Head where CutPaid_No = '" + SqlEscape(cCutPaidNo) + "' and chk not in('x','X') ");
            // With no live order, the number and date boxes keep their current text and the delete
            // button keeps its current state.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                txt_PO_No.Text = ds.Tables[0].Rows[0]["PO_No"].ToString().Trim();
                bt_Delete.Enabled = true;
                txt_PO_Date.Text = new ChkThaiDate().thaiDate(ds.Tables[0].Rows[0]["PO_Date"].ToString().Trim());
                txt_PO_DueDate.Text = new ChkThaiDate().thaiDate(ds.Tables[0].Rows[0]["PO_DueDate"].ToString().Trim());
            }

            // Once an order number exists, the contract number can no longer be edited. For large
            // totals it mirrors the order number.
            if (txt_PO_No.Text == "")
            {
                // Only Enabled is set here. Whether the contract box can be typed in still depends
                // on the ReadOnly flag set in setDatas.
                txt_PO_No1.Enabled = true;
            }
            else
            {
                txt_PO_No1.Enabled = false;
                if(new Val(cTotalAmt).getDouble() >= 100000)
                {
                    txt_PO_No1.Text = txt_PO_No.Text;
                }
            }

            // For a new order both dates reset to today, replacing any dates just loaded from an
            // existing order.
            if (cEditStt == "1")
            {
                // ThaiDate built without arguments supplies the current date, used for both boxes.
                ThaiDate mDate = new ThaiDate();
                txt_PO_Date.Text = mDate.getThaiDate();
                txt_PO_DueDate.Text = mDate.getThaiDate();
            }
        }

        /// <summary>
        /// The Save button is disabled while Word is filled, to block a second save during
        /// printing, and enabled again on both paths.
        /// </summary>
        private void Print1()
        {
            // Prints from the stored order items (FA_PO_item) for the number on display, not from
            // the request, so it reflects what Save1 wrote.
            bt_Save.Enabled = false;
            DB_MIS1_WS ws = new DB_MIS1_WS();

            DataSet ds = ws.SQLSelect("select * from mis.FA_PO_item where PO_No ='" + SqlEscape(txt_PO_No.Text.Trim()) + "' and chk not in('x','X') ");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Naga_File handles the template copy. The two true arguments are passed as they
                // stand.
                Naga_File mNaga = new Naga_File();
                // The template is copied to a working file each time, so filling never writes into
                // po02.doc itself. The same working file is overwritten on every print.
                mNaga.CopyFile(LogonDatas.cReportPath + "po02.doc", LogonDatas.cReportPath + "po02_p.doc", true, true);

                // Placeholders are filled only if the working copy opens.
                msWord mWord = new msWord();
                if (mWord.Open(LogonDatas.cReportPath + "po02_p.doc", false))
                {
                    string cProcessType = "", cProcessTypeName = "",cPercen = "";
                    // cPOType selects the wording and the percentage text. Type "1" gets 0.2,
                    // while type "2" and every other value get 0.1.
                    switch (cPOType)
                    {
                        case "1":
                            cProcessType = "ซื้อ";
                            cProcessTypeName = "ผู้ขาย";
                            cPercen = "0.2";
                            break;
                        case "2":
                            cProcessType = "จ้าง";
                            cProcessTypeName = "ผู้รับจ้าง";
                            cPercen = "0.1";
                            break;
                        default:
                            cProcessType = "เช่า";
                            cProcessTypeName = "ผู้ให้เช่า";
                            cPercen = "0.1";
                            break;
                    }

                    // Both dates are rebuilt from the displayed text so they can be split into
                    // day, month and year for the long-form date lines.
                    ThaiDate mPODate = new ThaiDate(txt_PO_Date.Text.Trim());
                    ThaiDate mDueDate = new ThaiDate(txt_PO_DueDate.Text.Trim());
                    mWord.Replace("[cProcessType]", cProcessType);
                    mWord.Replace("[cPONo]", txt_PO_No.Text.Trim());
                    mWord.Replace("[cName1]", txt_PO_Name1.Text.Trim());
                    mWord.Replace("[cName2]", LogonDatas.cUserDep_Name);
                    mWord.Replace("[cday]", mPODate.getThaiDay() + " เดือน " + mPODate.getThaiMonth() + " พ.ศ. " + mPODate.getThaiYear());
                    mWord.Replace("[cDepart]", LogonDatas.cUserDep_Name);
                    mWord.Replace("[cNo]", cCutPaidNo);
                    mWord.Replace("[cDate]", txt_PO_Date.Text.Trim());
                    mWord.Replace("[cPercen]", cPercen);
                    mWord.Replace("[ceday]", mDueDate.getThaiDay() + " เดือน " + mDueDate.getThaiMonth() + " พ.ศ. " + mDueDate.getThaiYear()); 
                    mWord.Replace("[cVAT]", cVATRate);
                    mWord.Replace("[tax_amount]", cTaxAmt);
                    // BahtText spells the total in words for [cTotal], while [Total] receives the
                    // raw total string.
                    mWord.Replace("[cTotal]", new BahtText().getBahtText(new Val(cTotalAmt).getDouble()));
                    mWord.Replace("[Total]", cTotalAmt);
                    // The template table is assumed to hold room for 7 items. From 8 items on,
                    // rows are added so that each item gets its own row.
                    if (ds.Tables[0].Rows.Count >= 8)
                    {
                        // Adds Rows.Count - 7 rows. For example, 10 items give 10 - 7 = 3 added
                        // rows.
                        mWord.InsertTableRows(2, 2, 2, ds.Tables[0].Rows.Count - 7);
                    }
                    // Row 1 of table 2 is the header, so items start at row 2.
                    int iRow = 2;
                    for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                    {
                        mWord.SetTableCell(2, iRow, 1, (k + 1).ToString());
                        mWord.SetTableCell(2, iRow, 2, ds.Tables[0].Rows[k]["PO_Item"].ToString().Trim());
                        mWord.SetTableCell(2, iRow, 3, Convert.ToDouble(ds.Tables[0].Rows[k]["Price"].ToString().Trim()).ToString("N2"));
                        mWord.SetTableCell(2, iRow, 4, Convert.ToDouble(ds.Tables[0].Rows[k]["Num"].ToString().Trim()).ToString("N2"));
                        mWord.SetTableCell(2, iRow, 5, Convert.ToDouble(ds.Tables[0].Rows[k]["Total_Amt"].ToString().Trim()).ToString("N2"));
                        iRow += 1;
                    }

                    string cSql = "";
                    // The supplier is matched by tax_no against cSuppID. If no match is found, the
                    // address and id placeholders stay in the document unreplaced.
                    ds = ws.SQLSelect("select * from mis.gf_Supplier where tax_no = '" + SqlEscape(cSuppID) + "' ");
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        mWord.Replace("[cAddress]", ds.Tables[0].Rows[0]["supp_address"].ToString().Trim());
                        mWord.Replace("[cpid]", ds.Tables[0].Rows[0]["supp_id"].ToString().Trim());
                    }

                    // Joins the request items with unit, GPSC and supplier names, although only
                    // Supp_Name is used below.
                    cSql = @"select a.*,b.Supp_Name from
(select a.*, b.GPSC_name from
(select a.*, b.unit_name from mis.FA_Buy_item a left join mis.gf_unit b on a.Unit_Id = b.unit_id) a
left join  mis.gf_GPSC  b on a.GPSC_ID = b.gpsc_id) a
left join mis.gf_Supplier b on a.Supp_Id = b.supp_id
where a.chk not in ('x','X') and a.CutPaid_No = '" + SqlEscape(cCutPaidNo) + @"'
order by a.item_no";

                    ds = ws.SQLSelect(cSql);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // The supplier name is taken from the first request item only.
                        mWord.Replace("[SuppName]", ds.Tables[0].Rows[0]["Supp_Name"].ToString().Trim());
                    }
                    // [cProcessType] is replaced again so that any occurrences inside rows added
                    // above also get filled.
                    mWord.Replace("[cProcessType]", cProcessType);
                    mWord.Replace("[cProcessTypeName]", cProcessTypeName);
                }
                // Word is shown even when the file failed to open.
                mWord.SetVisible(true);
                // Re-enabled whether or not the document opened, matching the no-data path below.
                bt_Save.Enabled = true;
            }
            else
            {
                bt_Save.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void bt_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Doubles single quotes so that values can sit inside quoted SQL literals. Null becomes an
        /// empty string, which matches no stored key.
        /// </summary>
        private static string SqlEscape(string cValue)
        {
            if (cValue == null)
                return "";
            return cValue.Replace("'", "''");
        }

        /// <summary>
        /// Standard designer disposal: managed components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. It sets the defaults the other code relies on: hidden
        /// calendars, read-only date, number and contract boxes, and a disabled delete button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_VCProcurement1_PO));
            this.monthCalendar1 = new MonthCalendar();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.txt_PO_Date = new TextBox();
            this.monthCalendar2 = new MonthCalendar();
            this.pictureBox2 = new PictureBox();
            this.label1 = new Label();
            this.txt_PO_No1 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_PO_No = new TextBox();
            this.label5 = new Label();
            this.txt_PO_Name1 = new TextBox();
            this.bt_Delete = new Button();
            this.bt_Save = new Button();
            this.bt_Cancel = new Button();
            this.txt_PO_DueDate = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.monthCalendar1.Location = new Point(23, 47);
            this.monthCalendar1.Margin = new Padding(7);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowTodayCircle = false;
            this.monthCalendar1.TabIndex = 167;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(252, 11);
            this.pictureBox1.Margin = new Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(34, 34);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 166;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.FromArgb(0, 0, 192);
            this.label2.Location = new Point(11, 14);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 26);
            this.label2.TabIndex = 165;
            this.label2.Text = "วันที่สั่งซื้อ/จ้าง";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_PO_Date
            // 
            this.txt_PO_Date.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txt_PO_Date.Location = new Point(112, 11);
            this.txt_PO_Date.Margin = new Padding(2);
            this.txt_PO_Date.MaxLength = 10;
            this.txt_PO_Date.Name = "txt_PO_Date";
            this.txt_PO_Date.ReadOnly = true;
            this.txt_PO_Date.Size = new Size(138, 34);
            this.txt_PO_Date.TabIndex = 164;
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.monthCalendar2.Location = new Point(299, 47);
            this.monthCalendar2.Margin = new Padding(7);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.ShowTodayCircle = false;
            this.monthCalendar2.TabIndex = 171;
            this.monthCalendar2.Visible = false;
            this.monthCalendar2.DateSelected += new DateRangeEventHandler(this.monthCalendar2_DateSelected);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(528, 11);
            this.pictureBox2.Margin = new Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(34, 34);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 170;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = Color.FromArgb(0, 0, 192);
            this.label1.Location = new Point(303, 14);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 26);
            this.label1.TabIndex = 169;
            this.label1.Text = "วันที่ส่งมอบ";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_PO_No1
            // 
            this.txt_PO_No1.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txt_PO_No1.Location = new Point(112, 104);
            this.txt_PO_No1.Margin = new Padding(2);
            this.txt_PO_No1.MaxLength = 13;
            this.txt_PO_No1.Name = "txt_PO_No1";
            this.txt_PO_No1.ReadOnly = true;
            this.txt_PO_No1.Size = new Size(174, 34);
            this.txt_PO_No1.TabIndex = 172;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = Color.FromArgb(0, 0, 192);
            this.label3.Location = new Point(25, 104);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 26);
            this.label3.TabIndex = 173;
            this.label3.Text = "เลขที่สัญญา";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = Color.FromArgb(0, 0, 192);
            this.label4.Location = new Point(573, 15);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 26);
            this.label4.TabIndex = 173;
            this.label4.Text = "เลขที่ใบสั่ง/จ้าง";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_PO_No
            // 
            this.txt_PO_No.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txt_PO_No.Location = new Point(677, 11);
            this.txt_PO_No.Margin = new Padding(2);
            this.txt_PO_No.MaxLength = 8;
            this.txt_PO_No.Name = "txt_PO_No";
            this.txt_PO_No.ReadOnly = true;
            this.txt_PO_No.Size = new Size(152, 34);
            this.txt_PO_No.TabIndex = 172;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = Color.FromArgb(0, 0, 192);
            this.label5.Location = new Point(342, 107);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(42, 26);
            this.label5.TabIndex = 173;
            this.label5.Text = "เรียน";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_PO_Name1
            // 
            this.txt_PO_Name1.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txt_PO_Name1.Location = new Point(388, 104);
            this.txt_PO_Name1.Margin = new Padding(2);
            this.txt_PO_Name1.MaxLength = 8;
            this.txt_PO_Name1.Name = "txt_PO_Name1";
            this.txt_PO_Name1.ReadOnly = true;
            this.txt_PO_Name1.Size = new Size(441, 34);
            this.txt_PO_Name1.TabIndex = 172;
            // 
            // bt_Delete
            // 
            this.bt_Delete.Enabled = false;
            this.bt_Delete.FlatStyle = FlatStyle.Flat;
            this.bt_Delete.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bt_Delete.ForeColor = Color.Red;
            this.bt_Delete.Location = new Point(504, 167);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new Size(151, 37);
            this.bt_Delete.TabIndex = 0;
            this.bt_Delete.Text = "ยกเลิกเลขที่ใบสั่ง/จ้าง";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new EventHandler(this.bt_Delete_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.FlatStyle = FlatStyle.Flat;
            this.bt_Save.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bt_Save.ForeColor = Color.ForestGreen;
            this.bt_Save.Location = new Point(660, 167);
            this.bt_Save.Margin = new Padding(2);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new Size(105, 37);
            this.bt_Save.TabIndex = 1;
            this.bt_Save.Text = "บันทึก/พิมพ์";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = FlatStyle.Flat;
            this.bt_Cancel.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = Color.Red;
            this.bt_Cancel.Location = new Point(769, 167);
            this.bt_Cancel.Margin = new Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(60, 37);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "ปิด";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // txt_PO_DueDate
            // 
            this.txt_PO_DueDate.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.txt_PO_DueDate.Location = new Point(388, 11);
            this.txt_PO_DueDate.Margin = new Padding(2);
            this.txt_PO_DueDate.MaxLength = 10;
            this.txt_PO_DueDate.Name = "txt_PO_DueDate";
            this.txt_PO_DueDate.ReadOnly = true;
            this.txt_PO_DueDate.Size = new Size(138, 34);
            this.txt_PO_DueDate.TabIndex = 168;
            // 
            // Form_VCProcurement1_PO
            // 
            this.AutoScaleDimensions = new SizeF(8F, 26F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(847, 216);
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.txt_PO_No);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_PO_Name1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_PO_No1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_PO_DueDate);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_PO_Date);
            this.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 6, 4, 6);
            this.Name = "Form_VCProcurement1_PO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "พิมพ์ใบสั่งซื้อจ้าง";
            this.Load += new EventHandler(this.Form_VCProcurement1_PO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
