/*
 * Records a payment approval request against a budget activity: the request type, a description,
 * line items with VAT, and the activity's remaining budget. The form has two states held in
 * cEditStt, "1" for a new request and "2" for a saved one that setDatas loads or that a save
 * switches to. A new request runs: pick an activity (its remaining budget), add items through a
 * dialog, let SumTotal work out VAT, paid total and balance, then CheckValid, Save1 and optionally
 * Print1. Save1 sends one batch that writes the head, items and two paid records and raises the
 * activity's Paid_Amt. Editing may change descriptive fields and items but not the paid total, and
 * cancelling marks the rows 'X' and gives the amount back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using wr_Lib1;
using wr_Lib1.ThaiFunction;
using wr_DBNAGA1;
using System.Data;
using Naga_OfficeLib1;
using Naga_OfficeLib1.msOffice;

namespace ElreLix
{
    public partial class Form_VCRequestPay2 : Form
    {
        /// <summary>
        /// "1" means a new request and "2" means a saved request. DisableControls,
        /// DisablecontrolsRadio, CheckValid and Save1 all branch on it, and Load fills in defaults
        /// only while it is "1".
        /// </summary>
        private string cEditStt = "1";
        /// <summary>
        /// Order number of the loaded request within its activity, read from CutPaid_Order by
        /// LoadBuyDatas.
        /// </summary>
        private string cCutPaidOrder = "";
        /// <summary>
        /// Paid total stored with the loaded request. In status "2", CheckValid requires the
        /// on-screen total to match it. It stays 0 until LoadBuyDatas reads it, and CheckValid
        /// re-reads the head row if it is still 0.
        /// </summary>
        private double nChkPaidAmt = 0;
        public Form_VCRequestPay2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load fills defaults only when the
        /// status is still "1". aDatas needs at least two elements: [0] is the cut-paid number and
        /// [1] the activity id. The status is set first so that DisableControls and LoadBuyDatas
        /// see it.
        /// </summary>
        public void setDatas(string cStatus, string[] aDatas)
        {
            cEditStt = cStatus;
            txt_CutPaid_No.Text = aDatas[0];
            txt_Activity_Id.Text = aDatas[1];
            DisableControls();
            LoadBuyDatas(txt_CutPaid_No.Text);
        }
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal; for example
        /// O'Brien becomes O''Brien, and null becomes an empty string. Every value spliced into a
        /// query in this form goes through it.
        /// </summary>
        private static string SqlText(string cValue)
        {
            return cValue == null ? "" : cValue.Replace("'", "''");
        }
        private void Form_VCRequestPay2_Load(object sender, EventArgs e)
        {
            // Defaults for a new request. Setting SelectedIndex to 0 raises SelectedIndexChanged,
            // which resets the VAT rate to 0.00 and runs SumTotal against the "0.00" amounts from
            // the designer.
            if (cEditStt =="1")
            {
                ThaiDate cDate = new ThaiDate();
                txt_CutPaid_Date.Text = cDate.getThaiDate();
                cbb_Vat_Type.SelectedIndex = 0;
                rd_Buy_Type1.Checked = true;
            }
            // Runs again for a new request, where setDatas was not called, so the item and save
            // buttons stay locked until an activity is picked.
            DisableControls();
        }

        /// <summary>
        /// The calendar is hidden at start and is shown or hidden on each click of the picture.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (monthCalendar1.Visible == true)
            {
                monthCalendar1.Hide();
            }
            else
            {
                monthCalendar1.Show();
            }
        }

        /// <summary>
        /// The end of the selection is used, so a dragged range records its last day. ThaiDate
        /// turns it into the same text form that Load writes and CheckValid tests.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        { 
            ThaiDate cDate = new ThaiDate();
            cDate.setDate(monthCalendar1.SelectionEnd.Date.Day, monthCalendar1.SelectionEnd.Date.Month,
            monthCalendar1.SelectionEnd.Date.Year);
            txt_CutPaid_Date.Text = cDate.getThaiDate();
            txt_CutPaid_Date.Focus();
            monthCalendar1.Hide();
        }

        private void bt_Find_Act_Click(object sender, EventArgs e)
        {
            Form_Find_Activity cDialog = new Form_Find_Activity();
            // The picker opens in mode "2" and is read after it closes. A result with fewer than
            // three values, for example when the picker is closed without a choice, leaves the
            // form unchanged.
            cDialog.setDatas("2");
            cDialog.ShowDialog(this);
            string[] cDatas = cDialog.getDatas();
            if (cDatas.Length >= 3)
            {
                // Clearing first drops the items and VAT setting of any previously chosen
                // activity, before the new activity's figures are loaded.
                ClearDatas();
                bt_AddItem.Enabled = true;
                txt_Buy_Rem1.Enabled = true;
                    txt_Activity_Id.Text = cDatas[0];
                    LoadActivityDatas(txt_Activity_Id.Text.Trim());
                    // Characters 10 and 11 of the activity id choose which request types are
                    // allowed. This needs an id of at least 12 characters, which matches the box's
                    // MaxLength of 12.
                    DisablecontrolsRadio(txt_Activity_Id.Text.Trim().Substring(10, 2));
                
            }
        }
        /// <summary>
        /// Empties the requester, description and items, and unlocks the VAT controls because no
        /// rows remain. SumTotal then sets the paid and VAT totals to 0.00, so the balance equals
        /// the carried-forward amount.
        /// </summary>
        private void ClearDatas()
        {
            txt_Buy_Name1.Text = "";
            txt_Buy_Rem1.Text = "";
            dg_BuyItem.Rows.Clear();
            cbb_Vat_Type.SelectedIndex = 0;
            cbb_Vat_Type.Enabled = true;
            txt_VAT_Rate.Enabled = true;
            SumTotal();
        }
        /// <summary>
        /// Enables all five types, then narrows them by key. A type is ticked only in status "1",
        /// so a loaded request keeps its stored type. A key not listed below leaves all five types
        /// open and changes no tick.
        /// </summary>
        private void DisablecontrolsRadio(string cKey)
        {
            rd_Buy_Type1.Enabled = true;
            rd_Buy_Type2.Enabled = true;
            rd_Buy_Type3.Enabled = true;
            rd_Buy_Type4.Enabled = true;
            rd_Buy_Type5.Enabled = true;

            switch (cKey)
            {
                // Keys "11" to "14" allow only the fifth type.
                case "11":
                case "12":
                case "13":
                case "14":
                    rd_Buy_Type1.Enabled = false;
                    rd_Buy_Type2.Enabled = false;
                    rd_Buy_Type3.Enabled = false;
                    rd_Buy_Type4.Enabled = false;
                    if (cEditStt == "1")
                    {
                        rd_Buy_Type5.Checked = true;
                    }
                    break;
                case "21": //ค่าตอบแทน
                // For these keys only the first two types stay selectable, and the first is ticked
                // on a new request.
                case "42":
                case "52":
                     if (cEditStt == "1")
                    {
                        rd_Buy_Type1.Checked = true;
                    }
                    rd_Buy_Type3.Enabled = false;
                    rd_Buy_Type4.Enabled = false;
                    rd_Buy_Type5.Enabled = false;
                    break;
                // Key "22" allows only the third type.
                case "22":
                    if (cEditStt == "1")
                    {
                        rd_Buy_Type3.Checked = true;
                    }
                    rd_Buy_Type1.Enabled = false;
                    rd_Buy_Type2.Enabled = false;
                    rd_Buy_Type4.Enabled = false;
                    rd_Buy_Type5.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the activity and project names and the activity's remaining budget. Remaining =
        /// (Budget_Amt + TransferIn_Amt) − (TransferOut_Amt + Paid_Amt).
        /// </summary>
        private void LoadActivityDatas(string cKey)
        {
            DB_MIS1_WS cDB = new DB_MIS1_WS();

            // Left joins give ' ' for a missing project name. Rows marked 'x' or 'X' are left out,
            // and both tables are limited to the logged-on FA_Id.
            string cSql = @"
select a.Act_Id,isnull(a.Act_Name,' ') as Act_Name,
isnull(b.Project_name,' ') as Project_name,
a.Budget_Amt,
a.TransferIn_Amt,
a.TransferOut_Amt,
a.Paid_Amt,
a.FA_Id
from mis.FA_Activity a 
left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + @"' and CHK not in('x','X') ) b on a.Project_Id = b.Project_Id 
where a.Chk not in('x','X')
and a.Act_Id ='"+SqlText(cKey)+"' and a.FA_Id='"+SqlText(LogonDatas.cFAId)+"' \r\norder by a.Act_Id";
            DataSet cData = cDB.SQLSelect(cSql);
            if (cData.Tables.Count > 0 && cData.Tables[0].Rows.Count > 0)
            {
                txt_Activity_Name.Text = cData.Tables[0].Rows[0]["Act_Name"].ToString().Trim();
                txt_Project_Name.Text = cData.Tables[0].Rows[0]["Project_name"].ToString().Trim();
                // Example: budget 100,000 + transfer in 20,000 − transfer out 5,000 − paid 30,000
                // gives 85,000.00 shown as the carried-forward amount.
                double nBudget = Convert.ToDouble(cData.Tables[0].Rows[0]["Budget_Amt"].ToString().Trim())
                    + Convert.ToDouble(cData.Tables[0].Rows[0]["TransferIn_Amt"].ToString().Trim());
                double nUsed = Convert.ToDouble(cData.Tables[0].Rows[0]["TransferOut_Amt"].ToString().Trim())
                    + Convert.ToDouble(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim());
                txt_Income_Amt.Text = (nBudget-nUsed).ToString("N2");
                txt_Balance_Amt.Text = (Convert.ToDouble(txt_Income_Amt.Text.Trim())-Convert.ToDouble(txt_Paid_Amt.Text.Trim())).ToString("N2");
            }
            // The requester defaults to the logged-on user's name even when no activity row is
            // found. bt_Find_Supp can replace it.
            txt_Buy_Name1.Text = LogonDatas.cUserName;
        }

        /// <summary>
        /// Fills the form from a saved request in two queries: first the head with its names and
        /// VAT data, then the items, which go into the grid.
        /// </summary>
        private void LoadBuyDatas(string cKey)
        {
            DB_MIS1_WS cDB = new DB_MIS1_WS();

            // The head is joined to its activity (matched on activity and department), the
            // activity's project, and FA_ActivityPaid2, which holds the VAT type and VAT amount.
            string cSql = @"  
select a.*,b.Vat_Type,Vat_Amount from 
(select a.*,b.Project_Name from 
(select a.*,isnull(b.Act_Name,' ') as Act_Name,b.Project_Id from mis.FA_buy2_head a 
left join (select * from mis.FA_Activity where  FA_Id='" + SqlText(LogonDatas.cFAId) + @"' and CHK not in('x','X') ) b on a.Act_id=b.Act_Id and a.Dep_id=b.Dep_Id ) a
left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on  a.Project_Id = b.Project_Id ) a
left join  mis.FA_ActivityPaid2 b on a.CutPaid_No =b.CutPaid_No
where a.CutPaid_No ='" + SqlText(cKey) + "' and a.FA_Id='"+SqlText(LogonDatas.cFAId)+"'\r\norder by CutPaid_Order"; 
            DataSet cData = cDB.SQLSelect(cSql);
            if (cData.Tables.Count > 0 && cData.Tables[0].Rows.Count > 0)
            {
                ChkThaiDate cCkDate = new ChkThaiDate();
                txt_CutPaid_Date.Text = cCkDate.thaiDate(cData.Tables[0].Rows[0]["CutPaid_Date"].ToString().Trim());
                txt_Activity_Name.Text = cData.Tables[0].Rows[0]["Act_Name"].ToString().Trim();
                txt_Project_Name.Text = cData.Tables[0].Rows[0]["Project_Name"].ToString().Trim();
                // Stored Buy_Type 0 to 3 ticks types one to four, and any other value ticks the
                // fifth. Save1 uses the same mapping in reverse.
                if (cData.Tables[0].Rows[0]["Buy_Type"].ToString().Trim() == "0")
                {
                    rd_Buy_Type1.Checked = true;
                }
                else if (cData.Tables[0].Rows[0]["Buy_Type"].ToString().Trim() == "1")
                {
                    rd_Buy_Type2.Checked = true;
                }
                else if (cData.Tables[0].Rows[0]["Buy_Type"].ToString().Trim() == "2")
                {
                    rd_Buy_Type3.Checked = true;
                }
                else if (cData.Tables[0].Rows[0]["Buy_Type"].ToString().Trim() == "3")
                {
                    rd_Buy_Type4.Checked = true;
                }
                else
                {
                    rd_Buy_Type5.Checked = true;
                }
                txt_Buy_Name1.Text = cData.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim();
                txt_Buy_Rem1.Text = cData.Tables[0].Rows[0]["Buy_Rem1"].ToString().Trim();
                // Setting the index raises SelectedIndexChanged, which rewrites the rate and runs
                // SumTotal. The stored rate and amounts are assigned after it so they replace what
                // the handler computed.
                cbb_Vat_Type.SelectedIndex = new Val(cData.Tables[0].Rows[0]["Vat_Type"].ToString().Trim()).getInt();
                txt_VAT_Rate.Text = cData.Tables[0].Rows[0]["VAT_Rate"].ToString().Trim();
                txt_Vat_Amount.Text = new Val(cData.Tables[0].Rows[0]["Vat_Amount"].ToString().Trim()).getDouble().ToString("N2");
                txt_Income_Amt.Text = new Val(cData.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).getDouble().ToString("N2");
                txt_Paid_Amt.Text = new Val(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble().ToString("N2");
                // Kept as a number for the paid-total match in CheckValid.
                nChkPaidAmt = new Val(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();
                txt_Balance_Amt.Text = new Val(cData.Tables[0].Rows[0]["Balance_Amt"].ToString().Trim()).getDouble().ToString("N2");
                cCutPaidOrder = cData.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim();
            }


            // Items not marked 'x' or 'X', with unit, GPSC, supplier and PGI names joined in.
            cSql = @"
select a.*,isnull(b.PGI_Name,' ') as PGI_Name from
(select a.*,isnull(b.Supp_Name,' ') as Supp_Name from
(select a.*,b.GPSC_name from
(select a.*,b.unit_name from mis.FA_buy2_item a left join mis.gf_unit b on a.Unit_Id=b.unit_id) a
left join mis.gf_GPSC  b on a.GPSC_ID =b.gpsc_id ) a
left join mis.gf_Supplier b on a.Supp_Id =b.supp_id ) a
left join mis.gf_Paid_GItem b on a.PGI_Id =b.PGI_Id
where a.chk not in ('x','X')
and a.CutPaid_No='" + SqlText(cKey) + "'";
            cData = cDB.SQLSelect(cSql);
            
            if (cData.Tables.Count > 0 && cData.Tables[0].Rows.Count > 0)
            {
                // Declared outside the loop. The VAT type is the same for every row, so with type
                // 0 it stays 0 for all rows.
                double nAmt = 0;
                for (int i = 0; i < cData.Tables[0].Rows.Count; i++)
                {
                    // The 14 slots follow the 14 grid columns: sequence, item, "unit id, unit
                    // name", quantity, price, total, VAT, GPSC id, GPSC name, supplier id,
                    // supplier name, "PGI id, PGI name", reference number and reference date.
                    Object[] a = new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                    a[0] = (i + 1).ToString("0");

                    a[1] = cData.Tables[0].Rows[i]["Item"].ToString().Trim();
                    a[2] = cData.Tables[0].Rows[i]["Unit_Id"].ToString().Trim() + ", " + cData.Tables[0].Rows[i]["unit_name"].ToString().Trim();
                    a[3] = Convert.ToDouble(cData.Tables[0].Rows[i]["Num"].ToString().Trim()).ToString("N2");
                    a[4] = Convert.ToDouble(cData.Tables[0].Rows[i]["Price"].ToString().Trim()).ToString("N2");
                    a[5] = Convert.ToDouble(cData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()).ToString("N2");
                    // The first character of the combo text is the VAT type digit. With type 1 and
                    // rate 7, a 1,000.00 line gives 70.00. With type 2 the logon rate is used, not
                    // the box, so a 1,070.00 line gives 1,070 × 7 / 107 = 70.00.
                    if (cbb_Vat_Type.Text.Substring(0, 1) == "1")
                    {
                        nAmt = Convert.ToDouble(cData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()) * Convert.ToDouble(txt_VAT_Rate.Text.Trim()) / 100;
                    }
                    else if(cbb_Vat_Type.Text.Substring(0, 1) == "2")
                    {
                        nAmt = Convert.ToDouble(cData.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()) * LogonDatas.nVatRate / (100 + LogonDatas.nVatRate);
                    }
                    a[6] = nAmt.ToString("N2");
                    a[7] = cData.Tables[0].Rows[i]["GPSC_ID"].ToString().Trim();
                    a[8] = cData.Tables[0].Rows[i]["gpsc_name"].ToString().Trim();
                    a[9] = cData.Tables[0].Rows[i]["Supp_Id"].ToString().Trim();
                    a[10] = cData.Tables[0].Rows[i]["supp_name"].ToString().Trim();
                    a[11] = cData.Tables[0].Rows[i]["PGI_Id"].ToString().Trim()+", "+cData.Tables[0].Rows[i]["PGI_Name"].ToString().Trim();
                    a[12] = cData.Tables[0].Rows[i]["ReferNo"].ToString().Trim() ;
                    ChkThaiDate cDate = new ChkThaiDate();
                    a[13] = cDate.thaiDate(cData.Tables[0].Rows[i]["ReferDate"].ToString().Trim());
                    // SumTotal is not run after loading, so the totals shown stay the stored ones.
                    dg_BuyItem.Rows.Add(a);
                }
            }
        }

        /// <summary>
        /// The rate box shows the logon VAT rate only for exclusive VAT (index 1). For inclusive
        /// VAT it shows 0.00 while SumTotal still uses the logon rate. The totals are then worked
        /// out again.
        /// </summary>
        private void cbb_Vat_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_VAT_Rate.Text = "0.00";
            if (cbb_Vat_Type.SelectedIndex==1)
            {
                txt_VAT_Rate.Text = LogonDatas.nVatRate.ToString("N2");
            }
            SumTotal();
        }

        /// <summary>
        /// Removes the selected row after confirmation. SumTotal runs whether or not the user
        /// confirmed. Other rows keep their shown sequence numbers, while Save1 numbers item_no by
        /// row position.
        /// </summary>
        private void bt_DelItem_Click(object sender, EventArgs e)
        {
            if (dg_BuyItem.Rows.Count > 0)
            {
                DialogResult cResult = MessageBox.Show(this, "คุณต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cResult == DialogResult.Yes)
                {
                    dg_BuyItem.Rows.Remove(dg_BuyItem.SelectedRows[0]);
                }
                SumTotal();
                // VAT controls unlock only when the grid is empty, because all rows must share one
                // VAT setting.
                if (dg_BuyItem.Rows.Count == 0)
                {
                    cbb_Vat_Type.Enabled = true;
                    txt_VAT_Rate.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(this, "ไม่มีรายการที่จะลบ!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bt_EditItem_Click(object sender, EventArgs e)
        {
            if (dg_BuyItem.Rows.Count > 0)
            {
                // The edit dialog gets 15 values: [0] the carried-forward amount, [1] to [5] cells
                // 1 to 5, [6] to [12] cells 7 to 13 (skipping the VAT cell 6), [13] the VAT type
                // text and [14] the rate.
                Form_VCRequestPay2_Add cDialog = new Form_VCRequestPay2_Add();

                string[] cDatas = new string[] { "", "", "", "", "", "", "", "", "", "","", "", "", "", "" };
                if (dg_BuyItem.Rows.Count > 0)
                {
                    cDatas[0] = new Val(txt_Income_Amt.Text.Trim()).getDouble().ToString();
                    cDatas[1] = dg_BuyItem.SelectedRows[0].Cells[1].Value.ToString();
                    cDatas[2] = dg_BuyItem.SelectedRows[0].Cells[2].Value.ToString();
                    cDatas[3] = dg_BuyItem.SelectedRows[0].Cells[3].Value.ToString();
                    cDatas[4] = dg_BuyItem.SelectedRows[0].Cells[4].Value.ToString();
                    cDatas[5] = dg_BuyItem.SelectedRows[0].Cells[5].Value.ToString();
                    cDatas[6] = dg_BuyItem.SelectedRows[0].Cells[7].Value.ToString();
                    cDatas[7] = dg_BuyItem.SelectedRows[0].Cells[8].Value.ToString();
                    cDatas[8] = dg_BuyItem.SelectedRows[0].Cells[9].Value.ToString();
                    cDatas[9] = dg_BuyItem.SelectedRows[0].Cells[10].Value.ToString();
                    cDatas[10] = dg_BuyItem.SelectedRows[0].Cells[11].Value.ToString();
                    cDatas[11] = dg_BuyItem.SelectedRows[0].Cells[12].Value.ToString();
                    cDatas[12] = dg_BuyItem.SelectedRows[0].Cells[13].Value.ToString();
                    cDatas[13] = cbb_Vat_Type.Text.Trim();
                    cDatas[14] = txt_VAT_Rate.Text.Trim();
                    cDialog.setDatas("2", cDatas);
                }
                cDialog.ShowDialog(this);
                string[] cRet = cDialog.getDatas();
                // Returned values 0 to 12 go to cells 1 to 13, including the VAT cell. A shorter
                // result leaves the row as it was, and totals are worked out again in either case.
                if (cRet.Length >= 13)
                {
                    dg_BuyItem.SelectedRows[0].Cells[1].Value = cRet[0];
                    dg_BuyItem.SelectedRows[0].Cells[2].Value = cRet[1];
                    dg_BuyItem.SelectedRows[0].Cells[3].Value = cRet[2];
                    dg_BuyItem.SelectedRows[0].Cells[4].Value = cRet[3];
                    dg_BuyItem.SelectedRows[0].Cells[5].Value = cRet[4];
                    dg_BuyItem.SelectedRows[0].Cells[6].Value = cRet[5];
                    dg_BuyItem.SelectedRows[0].Cells[7].Value = cRet[6];
                    dg_BuyItem.SelectedRows[0].Cells[8].Value = cRet[7];
                    dg_BuyItem.SelectedRows[0].Cells[9].Value = cRet[8];
                    dg_BuyItem.SelectedRows[0].Cells[10].Value = cRet[9];
                    dg_BuyItem.SelectedRows[0].Cells[11].Value = cRet[10];
                    dg_BuyItem.SelectedRows[0].Cells[12].Value = cRet[11];
                    dg_BuyItem.SelectedRows[0].Cells[13].Value = cRet[12];
                }
                SumTotal();
            }
            else
            {
                MessageBox.Show(this, "ไม่มีรายการที่ต้องการแก้ไข!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bt_AddItem_Click(object sender, EventArgs e)
        {
            // The add dialog gets 7 values: [0] the current balance, [1] supplier and [2] GPSC as
            // "id,name", [3] VAT type text, [4] rate, [5] the PGI cell and [6] the activity id
            // suffix used by DisablecontrolsRadio. Slots 1, 2 and 5 are empty for the first item
            // and copied from the first row after that.
            Form_VCRequestPay2_Add cDialog = new Form_VCRequestPay2_Add();
            string[] cDatas = new string[] { "", "", "", "", "", "","" };
            cDatas[0] = new Val(txt_Balance_Amt.Text.Trim()).getDouble().ToString();
            cDatas[1] = "";
            cDatas[2] = "";
            cDatas[3] = cbb_Vat_Type.Text.Trim();
            cDatas[4] = txt_VAT_Rate.Text.Trim();
            cDatas[5] = "";
            cDatas[6] = txt_Activity_Id.Text.Trim().Substring(10, 2);
            if(dg_BuyItem.Rows.Count > 0)
            {
                cDatas[1] = dg_BuyItem.Rows[0].Cells[9].Value.ToString() +","+ dg_BuyItem.Rows[0].Cells[10].Value.ToString();
                cDatas[2] = dg_BuyItem.Rows[0].Cells[7].Value.ToString() + "," + dg_BuyItem.Rows[0].Cells[8].Value.ToString();
                cDatas[5] = dg_BuyItem.Rows[0].Cells[11].Value.ToString();
                cDatas[6] = txt_Activity_Id.Text.Trim().Substring(10, 2);
            }
            cDialog.setDatas("1", cDatas);
            cDialog.ShowDialog(this);
            string[] cRet = cDialog.getDatas();
            if (cRet.Length >= 11)
            {
                Object[] a = new object[] { "", "", "", "", "", "", "","", "", "", "", "", "", "" };
                // The sequence number is the row count plus one. Returned values 0 to 12 fill
                // cells 1 to 13.
                a[0] = (dg_BuyItem.Rows.Count + 1).ToString("0");
                a[1] = cRet[0];
                a[2] = cRet[1];
                a[3] = cRet[2];
                a[4] = cRet[3];
                a[5] = cRet[4];
                a[6] = cRet[5];
                a[7] = cRet[6];
                a[8] = cRet[7];
                a[9] = cRet[8];
                a[10] = cRet[9];
                a[11] = cRet[10];
                a[12] = cRet[11];
                a[13] = cRet[12];
                dg_BuyItem.Rows.Add(a);

                // Save and the item buttons become available once there is at least one item.
                bt_Save.Enabled = true;
                bt_DelItem.Enabled = true;
                bt_EditItem.Enabled = true;
            }
            // Once any row exists, the VAT type and rate are locked so every row is costed the
            // same way. ClearDatas and bt_DelItem unlock them when the grid is empty.
            if (dg_BuyItem.Rows.Count > 0)
            {
                cbb_Vat_Type.Enabled = false;
                txt_VAT_Rate.Enabled = false;
            }
            SumTotal();
        }

        
        /// <summary>
        /// Prints from the current cut-paid number. Print1 reports when no saved head is found.
        /// </summary>
        private void bt_Print_Pay2_Click(object sender, EventArgs e)
        {
            Print1();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After a successful save, both answers to the print question switch the status to "2" and
        /// lock the form into the saved-request view with edit, cancel and print. Printing can come
        /// first because Save1 has already filled in the new cut-paid number.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (CheckValid())
            {
                if (Save1())
                {
                    MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult cResult = MessageBox.Show(this, "คุณต้องการพิมพ์ใบกง2 หรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (cResult == DialogResult.Yes)
                    {
                        Print1();
                        cEditStt = "2";
                        DisableControls();
                    }
                    else
                    {
                        cEditStt = "2";
                        DisableControls();
                    }
                }
                else
                {
                    MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs its checks in this order and stops at the first failure: the date, the activity's
        /// remaining budget being exactly zero (new requests only), a request type, a requester
        /// name, a description, then (in edit status only) a match with the saved paid amount, and
        /// finally a non-negative balance. Each failure shows a message and returns false.
        /// </summary>
        private bool CheckValid()
        {
            // The date text must pass the ThaiDate check before any database read.
            if (!new ThaiDate().CheckThaiDate(txt_CutPaid_Date.Text.Trim()))
            {
                MessageBox.Show(this, "วันที่ไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                //เช็คยอดงบประมาณ
                DB_MIS1_WS cDB = new DB_MIS1_WS();
                // The activity is read again from the database instead of using the figures shown
                // when it was chosen.
                string cSql = @"select * from mis.FA_Activity where Act_Id='" + SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='"+SqlText(LogonDatas.cFAId)+"' ";
                DataSet cData = cDB.SQLSelect(cSql);
                if (cData.Tables.Count > 0 && cData.Tables[0].Rows.Count > 0)
                {
                    double nBudget = new Val(cData.Tables[0].Rows[0]["Budget_Amt"].ToString().Trim()).getDouble() 
                        + new Val(cData.Tables[0].Rows[0]["TransferIn_Amt"].ToString().Trim()).getDouble();
                    double nUsed = new Val(cData.Tables[0].Rows[0]["TransferOut_Amt"].ToString().Trim()).getDouble()
                        + new Val(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();
                    double nKeep = nBudget - nUsed;

                    // Only an exact zero remainder of a new request is refused here; an edit's own
                    // amount is already inside Paid_Amt. A new request's balance is worked out
                    // again from this fresh figure, so the balance check below counts what other
                    // requests cut since the form was opened.
                    if (cEditStt == "1")
                    {
                        txt_Income_Amt.Text = nKeep.ToString("N2");
                        SumTotal();
                    }
                    if (nKeep == 0 && cEditStt == "1")
                    {
                        MessageBox.Show(this, "ยอดเงินคงเหลือไม่พอ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                // Type one is ticked on load for a new request, so this mainly catches a saved row
                // whose type left none ticked.
                if (!rd_Buy_Type1.Checked && !rd_Buy_Type2.Checked && !rd_Buy_Type3.Checked && !rd_Buy_Type4.Checked && !rd_Buy_Type5.Checked)
                {
                    MessageBox.Show(this, "กรุณาเลือก ความประสงค์ขอเบิกเงิน", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (txt_Buy_Name1.Text.Trim() == "")
                {
                    MessageBox.Show(this, "กรุณาเลือก ชื่อผู้ขอเบิก", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_Buy_Name1.Focus();
                    return false;
                }
                else if (txt_Buy_Rem1.Text.Trim() == "")
                {
                    MessageBox.Show(this, "กรุณาใส่ รายละเอียด", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_Buy_Rem1.Focus();
                    return false;
                }
                else
                {
                    if (cEditStt == "2")
                    {
                        // Rebuilds the paid total from the grid. Example: items of 1,000.00 and
                        // 500.00 with exclusive VAT showing 105.00 give 1,605.00. With no VAT or
                        // inclusive VAT the total is just 1,500.00.
                        double nTotal = 0, nNewPaid = 0;
                        for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                        {
                            nTotal += Convert.ToDouble(dg_BuyItem.Rows[i].Cells[5].Value.ToString());
                        }
                       
                        if (cbb_Vat_Type.SelectedIndex==1)
                        {
                            nNewPaid = nTotal + Convert.ToDouble(txt_Vat_Amount.Text.Trim());
                        }
                        else
                        {
                            nNewPaid = nTotal;
                        }

                        cSql = @"select * from mis.FA_Buy2_head where CutPaid_No='" + SqlText(txt_CutPaid_No.Text.Trim()) + @"' and CHK not in('x','X') and FA_Id='"+SqlText(LogonDatas.cFAId)+"' ";
                        cData = cDB.SQLSelect(cSql);
                        if(cData.Tables.Count>0 && cData.Tables[0].Rows.Count > 0)
                        {
                            if (nChkPaidAmt ==0)
                            {
                                nChkPaidAmt = new Val(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();
                            }
                        }
                        // Compared to the cent, since summed two-decimal amounts carry binary
                        // rounding error.
                        if (Math.Round(nChkPaidAmt, 2) != Math.Round(nNewPaid, 2))
                        {
                            MessageBox.Show(this, "กรุณาตรวจสอบยอดเงินจ่ายครั้งนี้ เนื่องจากยอดไม่ตรงกับยอดเดิม!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                    }
                    // Checked in both states. In status "2" the balance box holds whatever
                    // SumTotal last computed from the stored carried-forward amount.
                    if (new Val(txt_Balance_Amt.Text.Trim()).getDouble() < 0)
                    {
                        MessageBox.Show(this, "ยอดเงินงบประมาณไม่เพียงพอ ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Builds all statements in one wr_GenSQLStatement and sends them in a single call. A new
        /// request inserts the head, items, FA_ActivityPaid and FA_ActivityPaid2 rows and raises
        /// the activity's Paid_Amt. An edit updates descriptive fields and rebuilds the items,
        /// leaving the amounts alone.
        /// </summary>
        private bool Save1()
        {
            bool lSave = false;
            string cBuyType = "";
            // Types one to four map to "0" to "3", and the fifth or no type maps to "4", matching
            // LoadBuyDatas and Print1.
            if (rd_Buy_Type1.Checked)
            {
                cBuyType = "0";
            }
            else if (rd_Buy_Type2.Checked)
            {
                cBuyType = "1";
            }
            else if (rd_Buy_Type3.Checked)
            {
                cBuyType = "2";
            }
            else if (rd_Buy_Type4.Checked)
            {
                cBuyType = "3";
            }
            else
            {
                cBuyType = "4";
            }
            
            string cBudgetYear = "0000", cFaNo = "00";
            DB_MIS1_WS cDB = new DB_MIS1_WS();
            wr_GenSQLStatement cSqlX = new wr_GenSQLStatement();

            // Takes Budget_Year from the first FA_RunNo row, and its characters at positions 2 and
            // 3 as cFaNo. The year needs at least four characters. With no row, "0000" and "00"
            // are used.
            DataSet ds3 = cDB.SQLSelect("select * from mis.FA_RunNo");
            if (ds3.Tables.Count > 0 && ds3.Tables[0].Rows.Count > 0)
            {
                cBudgetYear = ds3.Tables[0].Rows[0]["Budget_Year"].ToString().Trim();
                cFaNo = cBudgetYear.Substring(2, 2);
            }

            if (cEditStt == "1")
            {
                //ดึงลำดับการตัดยอด ในกิจกรรม
                int nCutPaidOrder = 1;
                // The next order number is the order of the activity's head with the highest
                // CutPaid_No, plus one; for example 3 becomes 4. An activity with no heads starts
                // at 1.
                ds3 = cDB.SQLSelect("select CutPaid_Order from mis.FA_buy2_head where Act_Id ='" + SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' order by CutPaid_No DESC ");
                if (ds3.Tables.Count > 0 && ds3.Tables[0].Rows.Count > 0)
                {
                    nCutPaidOrder = new Val(ds3.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim()).getInt() + 1;
                }

                

                // The pattern combines cFaNo, "FA" and the token "$0", and is paired with a select
                // of and an update to FA_RunNo's CutPaid_No. The head, each item and both paid
                // records below pass that same "$0" token as CutPaid_No.
                cSqlX.setRunning(cFaNo + "FA$0", "select Budget_Year,CutPaid_No from mis.FA_RunNo", "update mis.FA_RunNo set CutPaid_No = CutPaid_No + 1", 1, 4, 1);

                // Head amounts are read from the text boxes that SumTotal filled. VAT_Rate is
                // stored as the box's text.
                cSqlX.AddField("Budget_Year", cBudgetYear);//header
                cSqlX.AddField("CutPaid_No", "$0");
                cSqlX.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                cSqlX.AddField("Dep_id", LogonDatas.cUserDep);
                cSqlX.AddField("Act_Id", txt_Activity_Id.Text.Trim());
                cSqlX.AddField("FA_Id", LogonDatas.cFAId);
                cSqlX.AddField("Buy_Name1", txt_Buy_Name1.Text.Trim());
                cSqlX.AddField("Buy_Type", new Val(cBuyType).getInt());
                cSqlX.AddField("Buy_Rem1", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("CutPaid_Order", nCutPaidOrder);
                cSqlX.AddField("Income_Amt",new Val( txt_Income_Amt.Text.Trim()).getDouble() );
                cSqlX.AddField("Paid_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                cSqlX.AddField("Balance_Amt", new Val(txt_Balance_Amt.Text.Trim()).getDouble());
                cSqlX.AddField("VAT_Rate", txt_VAT_Rate.Text.Trim());
                cSqlX.AddField("Budget_id", " ");
                cSqlX.AddField("User_Id", LogonDatas.cUserId);
                cSqlX.AddField("Delete_Date", " ");
                cSqlX.AddField("Delete_User", " ");
                cSqlX.AddField("CHK", " ");
                cSqlX.createInsert("mis.FA_buy2_head");

                string[] cUnit;
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    // Cell 2 holds "unit id, unit name", so the split keeps the id. Cell 11 holds
                    // "PGI id, PGI name", and its first six characters, trimmed, become PGI_Id, so
                    // that cell needs at least six characters. item_no follows row position.
                    cUnit = dg_BuyItem.Rows[i].Cells[2].Value.ToString().Split(',');
                    cSqlX.AddField("Budget_Year", cBudgetYear);//item
                    cSqlX.AddField("CutPaid_No", "$0");
                    cSqlX.AddField("item_no", (i + 1).ToString());
                    cSqlX.AddField("ReferNo", dg_BuyItem.Rows[i].Cells[12].Value.ToString());
                    cSqlX.AddField("ReferDate", new ChkThaiDate().thaiDate(dg_BuyItem.Rows[i].Cells[13].Value.ToString()));
                    cSqlX.AddField("Item", dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                    cSqlX.AddField("Unit_Id", cUnit[0]);
                    cSqlX.AddField("GPSC_ID", dg_BuyItem.Rows[i].Cells[7].Value.ToString());
                    cSqlX.AddField("Supp_Id", dg_BuyItem.Rows[i].Cells[9].Value.ToString());
                    cSqlX.AddField("PGI_Id", dg_BuyItem.Rows[i].Cells[11].Value.ToString().Substring(0, 6).Trim());
                    cSqlX.AddField("Account_No", "-");
                    cSqlX.AddField("Price", new Val(dg_BuyItem.Rows[i].Cells[4].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("Num", new Val(dg_BuyItem.Rows[i].Cells[3].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("Total_Amt", new Val(dg_BuyItem.Rows[i].Cells[5].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("chk", " ");
                    cSqlX.createInsert("mis.FA_buy2_item");
                }

                //activityPaid
                cSqlX.AddField("Budget_Year", cBudgetYear);
                cSqlX.AddField("CutPaid_No", "$0");
                cSqlX.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                cSqlX.AddField("FA_Id", LogonDatas.cFAId);
                cSqlX.AddField("Act_Id", txt_Activity_Id.Text.Trim());
                cSqlX.AddField("Item", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("Remark", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("ProcessType", new Val( cBuyType).getInt());
                // The PGI id comes from the first row only, so the grid must hold at least one row
                // here.
                cSqlX.AddField("PGI_ID", dg_BuyItem.Rows[0].Cells[11].Value.ToString().Substring(0, 6).Trim());
                cSqlX.AddField("SC_ID", LogonDatas.cUserId);
                cSqlX.AddField("Income_Amt", new Val(txt_Income_Amt.Text.Trim()).getDouble());
                // Cut_Amt and Actual_Amt both get the paid total. bt_Delete_Click gives back
                // Cut_Amt when the request is cancelled.
                cSqlX.AddField("Cut_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                cSqlX.AddField("Balance_Amt", new Val(txt_Balance_Amt.Text.Trim()).getDouble());
                cSqlX.AddField("Actual_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                cSqlX.AddField("User_ID", LogonDatas.cUserId);
                cSqlX.AddField("FinanceChk", " ");
                cSqlX.AddField("PlanChk", " ");
                cSqlX.AddField("Delete_Date", " ");
                cSqlX.AddField("Delete_User", " ");
                cSqlX.AddField("Chk", " ");
                cSqlX.createInsert("mis.FA_ActivityPaid");

                ThaiDate cDateTime = new ThaiDate();
                cSqlX.AddField("CutPaid_No", "$0");
                // Only the first posting step is stamped, with today's Thai date and the current
                // time. The later steps are left blank.
                cSqlX.AddField("Post1_Date", new ChkThaiDate().thaiDate(cDateTime.getThaiDate()));
                cSqlX.AddField("Post1_Time", DateTime.Now.ToString(@"HH:mm"));
                cSqlX.AddField("Post2_Date", " ");
                cSqlX.AddField("Post2_Time", " ");
                cSqlX.AddField("Post3_Date", " ");
                cSqlX.AddField("Post3_Time", " ");
                cSqlX.AddField("Post4_Date", " ");
                cSqlX.AddField("Post4_Time", " ");
                cSqlX.AddField("Post5_Date", " ");
                cSqlX.AddField("Post5_Time", " ");
                cSqlX.AddField("Post6_Date", " ");
                cSqlX.AddField("Post6_Time", " ");
                cSqlX.AddField("Post7_Date", " ");
                cSqlX.AddField("Post7_Time", " ");
                cSqlX.AddField("ReferB_No", " ");
                cSqlX.AddField("Buy_Type", new Val(cBuyType).getInt());
                cSqlX.AddField("Refer_Plan", " ");
                cSqlX.AddField("Refer_Resvr", " ");
                // The first character of the combo text is the VAT type digit, which LoadBuyDatas
                // reads back as the combo index.
                cSqlX.AddField("Vat_Type", cbb_Vat_Type.Text.Substring(0, 1));
                cSqlX.AddField("Vat_Amount", new Val(  txt_Vat_Amount.Text.Trim()).getDouble());

                cSqlX.AddField("ctrl_name", " ");
                cSqlX.AddField("rv_type1", " ");
                cSqlX.AddField("rv_date1", " ");
                cSqlX.AddField("rv_no1", " ");
                cSqlX.AddField("rv_date2", " ");
                cSqlX.AddField("pay1_date", " ");
                cSqlX.createInsert("mis.FA_ActivityPaid2");

                // Adds the paid total to the activity's Paid_Amt, which LoadActivityDatas and
                // CheckValid count as used budget. The double is joined into the SQL text as
                // formatted by its ToString.
                cSqlX.AddStatement("update mis.FA_Activity set Paid_Amt = Paid_Amt + " + new Val(txt_Paid_Amt.Text.Trim()).getDouble()
                    + " where Act_Id = '" + SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='"+SqlText(LogonDatas.cFAId)+"' ");

                // The reply is comma-separated: a count greater than zero marks success, and the
                // second part is the number given to the new request. It is shown on the form,
                // where Print1 and later edits read it.
                string cSave = cDB.SQLExecuteRun2(cSqlX.Serialization());
                string[] cSaves = cSave.Split(',');

                if (int.Parse(cSaves[0]) > 0)
                {
                    txt_CutPaid_No.Text = cSaves[1].Trim();
                    lSave = true;
                }
                return lSave;
            }

            else //cEditStt = "2" แก้ไข
            {
                // Only descriptive head fields change. Income_Amt, Paid_Amt and Balance_Amt stay
                // as saved, which is why CheckValid requires an edited paid total to equal the
                // stored one.
                cSqlX.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                cSqlX.AddField("Buy_Name1", txt_Buy_Name1.Text.Trim());
                cSqlX.AddField("Buy_Type", new Val(cBuyType).getInt());
                cSqlX.AddField("Buy_Rem1", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("Budget_id", " ");
                cSqlX.AddField("User_Id", LogonDatas.cUserId);
                cSqlX.AddField("CHK", " ");
                cSqlX.createUpdate("mis.FA_buy2_head", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim())+ "' and FA_Id='"+SqlText(LogonDatas.cFAId)+"' ");

                // All items of this number are deleted and the grid is inserted again, so removed
                // rows disappear and item_no is renumbered 1 to n.
                cSqlX.AddStatement("delete from mis.FA_buy2_item where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' ");

                string[] cUnit;
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    
                    cUnit = dg_BuyItem.Rows[i].Cells[2].Value.ToString().Split(',');
                    cSqlX.AddField("Budget_Year", cBudgetYear);//item
                    cSqlX.AddField("CutPaid_No", txt_CutPaid_No.Text.Trim());
                    cSqlX.AddField("item_no", (i + 1).ToString());
                    cSqlX.AddField("ReferNo", dg_BuyItem.Rows[i].Cells[12].Value.ToString());
                    cSqlX.AddField("ReferDate", new ChkThaiDate().thaiDate(dg_BuyItem.Rows[i].Cells[13].Value.ToString()));
                    cSqlX.AddField("Item", dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                    cSqlX.AddField("Unit_Id", cUnit[0]);
                    cSqlX.AddField("GPSC_ID", dg_BuyItem.Rows[i].Cells[7].Value.ToString());
                    cSqlX.AddField("Supp_Id", dg_BuyItem.Rows[i].Cells[9].Value.ToString());
                    cSqlX.AddField("PGI_Id", dg_BuyItem.Rows[i].Cells[11].Value.ToString().Substring(0, 6).Trim());
                    cSqlX.AddField("Account_No", "-");
                    cSqlX.AddField("Price", new Val(dg_BuyItem.Rows[i].Cells[4].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("Num", new Val(dg_BuyItem.Rows[i].Cells[3].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("Total_Amt", new Val(dg_BuyItem.Rows[i].Cells[5].Value.ToString().Trim()).getDouble());
                    cSqlX.AddField("chk", " ");
                    cSqlX.createInsert("mis.FA_buy2_item");
                }

                //activityPaid
                cSqlX.AddField("CutPaid_Date", new ThaiDate(txt_CutPaid_Date.Text.Trim()).getSqlDate());
                cSqlX.AddField("Item", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("Remark", txt_Buy_Rem1.Text.Trim());
                cSqlX.AddField("ProcessType", new Val(cBuyType).getInt());
                cSqlX.AddField("PGI_ID", dg_BuyItem.Rows[0].Cells[11].Value.ToString().Substring(0, 6).Trim());
                cSqlX.AddField("SC_ID", LogonDatas.cUserId);
                cSqlX.AddField("User_ID", LogonDatas.cUserId);
                cSqlX.createUpdate("mis.FA_ActivityPaid", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim())+ "' and FA_Id='"+SqlText(LogonDatas.cFAId)+"'");

                //ActivityPaid2
                cSqlX.AddField("Buy_Type", new Val(cBuyType).getInt());
                cSqlX.AddField("Vat_Type", cbb_Vat_Type.Text.Substring(0, 1));
                cSqlX.AddField("Vat_Amount", new Val(txt_Vat_Amount.Text.Trim()).getDouble());
                cSqlX.createUpdate("mis.FA_ActivityPaid2", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim())+ "'");
                // Success is a count greater than zero from SQLExecuteRun.
                if (cDB.SQLExecuteRun(cSqlX.Serialization()) > 0)
                {
                    lSave = true;
                }
                return lSave;
            }
        }

        /// <summary>
        /// Fills a Word copy of the pay2 template. Names and amounts come from the saved head in
        /// the database, the item table comes from the grid on screen, and VAT figures come from
        /// the text boxes. The print button stays disabled while it runs.
        /// </summary>
        private void Print1()
        {
            bt_Print_Pay2.Enabled = false;
            DB_MIS1_WS cDB = new DB_MIS1_WS();

            // The budget type id is three characters of Project_Id starting at position 3, matched
            // against FA_Id joined to BudgetType_Id. A second join to the head supplies Buy_Name1.
            string cSql = @"
select a.*,b.Buy_Name1 from 
(select a.*,isnull(b.Dep_Name,' ') as Dep_Name from
(select a.*,b.BudgetType_STT,b.BudgetType_Name from 
(select a.*,b.Project_Name,substring(a.Project_Id,3,3) as  BudgetType_Id from 
(select a.*,b.Act_Name,b.Project_Id from 
(select a.Act_id,a.CutPaid_Order,a.CutPaid_No,
a.Income_Amt,
a.Paid_Amt,
a.Balance_Amt,
a.CHK,
a.Dep_id,
a.FA_Id
from mis.FA_buy2_head a ) a
left join (select * from mis.FA_Activity where FA_Id='" + SqlText(LogonDatas.cFAId) + @"' ) b on  a.Act_Id = b.Act_Id) a
left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + @"' ) b on a.Project_Id = b.Project_Id) a
left join (select * from mis.FA_BudgetType where FA_Id='"+ SqlText(LogonDatas.cFAId) + @"' ) b on a.BudgetType_Id=b.FA_Id+b.BudgetType_Id)a
left join mis.Department b on a.Dep_id=b.Dep_id ) a
left join (select * from mis.FA_buy2_head where FA_Id='"+SqlText(LogonDatas.cFAId)+@"') b on a.CutPaid_No=b.CutPaid_No
where a.CHK not in('x','X')
and a.CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + "'";
            DataSet cData = cDB.SQLSelect(cSql);
            if (cData.Tables.Count > 0 && cData.Tables[0].Rows.Count > 0)
            {
                Naga_File cFile = new Naga_File();
                // The template is copied to a working file with overwrite, and only the copy is
                // opened and changed.
                cFile.CopyFile(LogonDatas.cReportPath + "pay2.doc", LogonDatas.cReportPath + "pay2_p.doc", true, true);
                msWord cWord = new msWord();
                if (cWord.Open(LogonDatas.cReportPath + "pay2_p.doc", false))
                {
                    // Each Replace swaps a bracketed placeholder in the document for form or
                    // database text. The date is written as Thai day, month and year.
                    ThaiDate cDateTime = new ThaiDate(txt_CutPaid_Date.Text.Trim());
                    cWord.Replace("[cNo]", txt_CutPaid_No.Text.Trim());
                    cWord.Replace("[cDepId]", LogonDatas.cUserDep);
                    cWord.Replace("[cDay]", cDateTime.getThaiDay() + " เดือน " + cDateTime.getThaiMonth() + " พ.ศ. " + cDateTime.getThaiYear());
                    cWord.Replace("[cName]", txt_Buy_Name1.Text.Trim());
                    cWord.Replace("[cDepName]", cData.Tables[0].Rows[0]["Dep_Name"].ToString().Trim());
                    //radioType
                    string v1 = "[ ]", v2 = "[ ]", v3 = "[ ]", v4 = "[ ]", v5 = "[ ]";
                    // Only the ticked type gets the mark. With none ticked the fifth is marked, as
                    // in Save1.
                    if (rd_Buy_Type1.Checked)
                    {
                        v1 = "[✓]";
                    }
                    else if (rd_Buy_Type2.Checked)
                    {
                        v2 = "[✓]";
                    }
                    else if (rd_Buy_Type3.Checked)
                    {
                        v3 = "[✓]";
                    }
                    else if (rd_Buy_Type4.Checked)
                    {
                        v4 = "[✓]";
                    }
                    else
                    {
                        v5 = "[✓]";
                    }

                    cWord.Replace("[t1]", v1);
                    cWord.Replace("[t2]", v2);
                    cWord.Replace("[t3]", v3);
                    cWord.Replace("[t4]", v4);
                    cWord.Replace("[t5]", v5);
                    cWord.Replace("[cRem1]", txt_Buy_Rem1.Text.Trim());
                    cWord.Replace("[cWorkName]", cData.Tables[0].Rows[0]["Project_Name"].ToString().Trim());
                    cWord.Replace("[cActivityId]", cData.Tables[0].Rows[0]["Act_id"].ToString().Trim());
                    cWord.Replace("[cActivityName]", cData.Tables[0].Rows[0]["Act_Name"].ToString().Trim());
                    cWord.Replace("[nCutNo]", cData.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim());

                    string v10 = "[ ]";
                    string cBudgetName1 = "                 ";
                    
                    // Only BudgetType_STT "1" ticks the budget box and prints the type name;
                    // otherwise blank padding fills the name slot.
                    switch (cData.Tables[0].Rows[0]["BudgetType_STT"].ToString().Trim())
                    {
                        case "1":
                            v10 = "[✓]";
                            cBudgetName1 = cData.Tables[0].Rows[0]["BudgetType_Name"].ToString().Trim();
                            break;
                    }

                    cWord.Replace("[b1]", v10);
                    cWord.Replace("[cBudgetName1]", cBudgetName1);
                    cWord.Replace("[cIncomeAmt]", Convert.ToDouble(cData.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).ToString("N2"));
                    cWord.Replace("[cCutAmt]", Convert.ToDouble(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).ToString("N2"));
                    cWord.Replace("[cBalanceAmt]", Convert.ToDouble(cData.Tables[0].Rows[0]["Balance_Amt"].ToString().Trim()).ToString("N2"));
                    cWord.Replace("[cName]", txt_Buy_Name1.Text.Trim());
                    cWord.Replace("[cIncomeAmt]", Convert.ToDouble(cData.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).ToString("N2"));
                    cWord.Replace("[cCutAmt]", Convert.ToDouble(cData.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).ToString("N2"));

                    // The template's table 1 has one item row starting at row 2, so count − 1 rows
                    // are added. Example: 3 items add 2 rows, and rows 2 to 4 are filled.
                    if (dg_BuyItem.Rows.Count > 1)
                    {
                        cWord.InsertTableRows(1, 2, 1, dg_BuyItem.Rows.Count - 1);
                    }

                    int nRowStart = 2;
                    if (dg_BuyItem.Rows.Count > 0)
                    {
                        for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                        {
                            cWord.SetTableCell(1, nRowStart, 1, (i + 1).ToString());
                            cWord.SetTableCell(1, nRowStart, 2, dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                            // The document puts price (cell 4) before quantity (cell 3), unlike
                            // the grid's order.
                            cWord.SetTableCell(1, nRowStart, 3, dg_BuyItem.Rows[i].Cells[4].Value.ToString());
                            cWord.SetTableCell(1, nRowStart, 4, dg_BuyItem.Rows[i].Cells[3].Value.ToString());
                            cWord.SetTableCell(1, nRowStart, 5, dg_BuyItem.Rows[i].Cells[5].Value.ToString());
                            nRowStart++;
                        }
                    }
                    cWord.Replace("[cVAT]", txt_VAT_Rate.Text.Trim());
                    cWord.Replace("[tax_amount]", txt_Vat_Amount.Text.Trim());
                    // The paid total is written out as baht text by BahtText, and the numeric
                    // total follows.
                    cWord.Replace("[cTotal]", new BahtText().getBahtText(new Val(txt_Paid_Amt.Text.Trim()).getDouble()));
                    cWord.Replace("[total]", txt_Paid_Amt.Text.Trim());
                    cWord.Replace("[cNo]", txt_CutPaid_No.Text.Trim());
                    
                }
                // Word is made visible outside the Open check, so it is shown whether or not the
                // copy opened.
                cWord.SetVisible(true);

                bt_Print_Pay2.Enabled = true;
            }
            else
            {
                bt_Print_Pay2.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The status is already "2". This unlocks the items, type and supplier picker. The VAT
        /// controls and the activity picker stay locked from DisableControls, and
        /// DisablecontrolsRadio applies the activity's type limits again without changing the tick.
        /// </summary>
        private void bt_Edit_Click(object sender, EventArgs e)
        {
            bt_AddItem.Enabled = true;
            bt_EditItem.Enabled = true;
            bt_DelItem.Enabled = true;
            bt_Print_Pay2.Enabled = false;
            bt_Save.Enabled = true;
            rd_Buy_Type1.Enabled = true;
            rd_Buy_Type2.Enabled = true;
            rd_Buy_Type3.Enabled = true;
            rd_Buy_Type4.Enabled = true;
            rd_Buy_Type5.Enabled = true;
            bt_Find_Supp.Enabled = true;
            txt_Buy_Rem1.Enabled = true;
            DisablecontrolsRadio(txt_Activity_Id.Text.Trim().Substring(10, 2));
        }

        /// <summary>
        /// Cancels a request by marking its paid record and head with 'X' and returning the paid
        /// amount to the activity. It is refused when FinanceChk is "B" or Chk is "P". It proceeds
        /// only when FinanceChk, Chk and PlanChk are all blank. Any other combination does nothing
        /// and shows no message. A request no longer found (cancelled elsewhere) is reported as not
        /// deleted.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            //ใช้ CutPaidNo
            wr_DBNAGA1.DB_MIS1_WS cDB = new wr_DBNAGA1.DB_MIS1_WS();
            wr_DBNAGA1.wr_GenSQLStatement cSQLx = new wr_DBNAGA1.wr_GenSQLStatement();

            // Reads the request's paid record, skipping one already marked 'x' or 'X', to decide
            // whether cancelling is allowed.
            DataSet ds3 = cDB.SQLSelect("select FinanceChk, PlanChk, chk, CutPaid_No, Cut_Amt from mis.FA_ActivityPaid where chk not in('x','X') and CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "'  and FA_Id='"+SqlText(LogonDatas.cFAId)+"'");
            if (ds3.Tables.Count == 0 || ds3.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ds3.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "B")
            {
                MessageBox.Show(this, "ยกเลิกเลขที่ตัดยอด " + ds3.Tables[0].Rows[0]["CutPaid_No"].ToString().Trim() + " ไม่ได้! เนื่องจากได้ทำงบหน้าในใบสำคัญเบิกเงินแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ds3.Tables[0].Rows[0]["Chk"].ToString().Trim() == "P")
            {
                MessageBox.Show(this, "ยกเลิกเลขที่ตัดยอด " + ds3.Tables[0].Rows[0]["CutPaid_No"].ToString().Trim() + " ไม่ได้! เนื่องจากมีการจ่ายเงินแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ds3.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "" &&
                ds3.Tables[0].Rows[0]["Chk"].ToString().Trim() == "" &&
                ds3.Tables[0].Rows[0]["PlanChk"].ToString().Trim() == "")
            {
                DialogResult cResult = MessageBox.Show(this, "ต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (cResult == DialogResult.Yes)
                {
                    // Cancelling marks rows with 'X' instead of deleting them, so every query here
                    // that excludes 'x' and 'X' stops seeing the request.
                    cSQLx.AddStatement("update mis.FA_ActivityPaid set chk = 'X' where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                    cSQLx.AddStatement("update mis.FA_buy2_head set CHK = 'X' where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                    // The stored amount is given back, not the total on screen, which an unsaved
                    // edit may have changed.
                    cSQLx.AddStatement("update mis.FA_Activity set Paid_Amt = Paid_Amt - " + new Val(ds3.Tables[0].Rows[0]["Cut_Amt"].ToString().Trim()).getDouble() + " where Act_Id = '" + SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='"+SqlText(LogonDatas.cFAId)+"'");
                    
                    // The three updates go in one call. After a Yes, the form closes whatever the
                    // result.
                    if (cDB.SQLExecuteRun(cSQLx.Serialization()) > 0)
                    {
                        MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Sums the grid's total cells, applies the VAT mode, and writes the paid total, VAT and
        /// balance boxes. It is called after every change to the items or the VAT type.
        /// </summary>
        private void SumTotal()
        {
            double nPaid =0;
            double nVat = 0;
            double nExAmt = 0;
            double nIncomeAmt = Convert.ToDouble(txt_Income_Amt.Text.Trim());//ยอดยกมา
            try
            {
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    // A cell that fails to convert ends the loop with only the earlier rows
                    // summed, and no message is shown.
                    nPaid += Convert.ToDouble(dg_BuyItem.Rows[i].Cells[5].Value);
                }
            }
            catch { }

            // Exclusive VAT adds on top: 1,000.00 at 7% gives VAT 70.00 and paid 1,070.00.
            // Inclusive VAT takes the tax out of the total using the logon rate: 1,070.00 gives
            // VAT 70.00 and paid stays 1,070.00.
            if (cbb_Vat_Type.Text.Substring(0, 1) =="1")
            {
                nVat = nPaid * Convert.ToDouble(txt_VAT_Rate.Text.Trim())/100;
                nPaid += nVat;
            }
            else if (cbb_Vat_Type.Text.Substring(0, 1) == "2")
            {
                nVat = nPaid * LogonDatas.nVatRate / (100 + LogonDatas.nVatRate);
            }
            
            // Example: carried forward 85,000.00 less paid 1,070.00 leaves a balance of 83,930.00,
            // which CheckValid refuses if it goes below zero.
            nExAmt = nIncomeAmt - nPaid;//ยอดคงเหลือ

            txt_Paid_Amt.Text = nPaid.ToString("N2");
            txt_Vat_Amount.Text = nVat.ToString("N2");
            txt_Balance_Amt.Text = nExAmt.ToString("N2");
        }

        /// <summary>
        /// The second value from the picker becomes the requester name. A result with fewer than
        /// two values leaves the name as it was.
        /// </summary>
        private void bt_Find_Supp_Click(object sender, EventArgs e)
        {
            Form_Find_Supplier cDialog = new Form_Find_Supplier();
            cDialog.ShowDialog(this);
            string[] cDatas = cDialog.getDatas();
            if (cDatas.Length >= 2)
            {
                txt_Buy_Name1.Text = cDatas[1];
            }
        }

        /// <summary>
        /// Locks every action and the description box. A new request stays this way until an
        /// activity is picked, which unlocks adding items and the description.
        /// </summary>
        private void DisableControls()
        {
            bt_AddItem.Enabled = false;
            bt_EditItem.Enabled = false;
            bt_DelItem.Enabled = false;
            bt_Print_Pay2.Enabled = false;
            bt_Save.Enabled = false;
            bt_Edit.Enabled = false;
            bt_Delete.Enabled = false;
            txt_Buy_Rem1.Enabled = false;

            // A saved request can only be edited, cancelled or printed. Its activity, requester
            // picker, type and VAT setting are locked until bt_Edit_Click unlocks some of them.
            if (cEditStt == "2")
            {
                bt_Edit.Enabled = true;
                bt_Delete.Enabled = true;
                bt_Print_Pay2.Enabled = true;
                bt_Find_Act.Enabled = false;
                bt_Find_Supp.Enabled = false;
                rd_Buy_Type1.Enabled = false;
                rd_Buy_Type2.Enabled = false;
                rd_Buy_Type3.Enabled = false;
                rd_Buy_Type4.Enabled = false;
                rd_Buy_Type5.Enabled = false;
                cbb_Vat_Type.Enabled = false;
                txt_VAT_Rate.Enabled = false;
            }
        }
    }
}
