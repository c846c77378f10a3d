/*
 * Records a procurement cut-off against an activity's budget. The user picks an activity, fills in
 * purchase details, an item grid and two committee lists, and the form checks the budget, saves
 * everything in one batch and prints the related documents. The mode string cEditStt drives it:
 * "1" enters a new request, "2" holds a saved one that can be edited or cancelled, "3" is view
 * only, and DisableControls maps each mode to control states. A caller sets the mode with setDatas
 * before showing the form; LoadBuyDatas fills a saved request, while bt_Find_Act_Click and
 * LoadActivityDatas start a new one. Adding, editing or deleting items and changing the VAT type
 * each call SumTotal, and bt_Save_Click runs CheckValid, then Save1, then DisableControls, relying
 * on the grid's column order and on aCS_id and aCR_id staying index-paired with their list boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;
using wr_DBNAGA1;
using Naga_OfficeLib1.msOffice;
using Naga_OfficeLib1;

namespace ElreLix
{
    /// <summary>
    /// Item grid columns, used by index throughout: 0 sequence, 1 item text, 2 "unit id, unit
    /// name", 3 old price, 4 quantity, 5 price, 6 line total, 7 GPSC id, 8 GPSC name, 9 supplier
    /// id, 10 supplier name. Money cells hold N2 text such as "1,070.00", and SumTotal, CheckValid
    /// and Save1 parse them back from that text.
    /// </summary>
    public class Form_VCProcurement1 : Form
    {
        private Button bt_Find_Act;
        private System.Windows.Forms.Label label11;
        private TextBox txt_Activity_Id;
        private MonthCalendar monthCalendar1;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private TextBox txt_CutPaid_Date;
        private TextBox txt_CutPaid_No;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private TextBox txt_Act_Name;
        private System.Windows.Forms.Label label6;
        private TextBox txt_Project_Name;
        private RadioButton rd_ProcessType3;
        private RadioButton rd_ProcessType2;
        private RadioButton rd_ProcessType1;
        private System.Windows.Forms.Label label7;
        private TextBox txt_Buy_Name1;
        private Button bt_Find_Supp;
        private System.Windows.Forms.Label label8;
        private TextBox txt_Buy_Name2;
        private Button bt_Find_Supp2;
        private System.Windows.Forms.Label label9;
        private TextBox txt_Buy_Rem1;
        private System.Windows.Forms.Label label12;
        private TextBox txt_Buy_Rem2;
        private System.Windows.Forms.Label label15;
        private ComboBox cbb_Buy_Type;
        private System.Windows.Forms.Label label13;
        private ComboBox cbb_Vat_Type;
        private System.Windows.Forms.Label label14;
        private TextBox txt_VAT_Rate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Button bt_CS_Add;
        private Button bt_CR_Add;
        private DataGridView dg_BuyItem;
        private Button bt_AddItem;
        private Button bt_EditItem;
        private Button bt_Delete;
        private Button bt_DelItem;
        private Button bt_Print_REQ;
        private Button bt_Print_RV;
        private Button bt_Print_VO;
        private Button bt_Print_Pay1;
        private Button bt_Print_PO;
        private TextBox txt_Vat_Amount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private TextBox txt_Income_Amt;
        private System.Windows.Forms.Label label5;
        private TextBox txt_Paid_Amt;
        private System.Windows.Forms.Label label20;
        private TextBox txt_Balance_Amt;
        private ListBox lb_CS_Name;
        private ListBox lb_CR_Name;
        private Button bt_CS_Delete;
        private Button bt_CR_Delete;
        private System.Windows.Forms.Label label21;
        private Button bt_Save;
        private TextBox txt_Paid_GItem;
        private Button bt_Find_Paid_GItem;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn activity_create;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Amount_budget;
        private DataGridViewTextBoxColumn Type_amount;
        private DataGridViewTextBoxColumn Agency;
        private DataGridViewTextBoxColumn Fund;
        private DataGridViewTextBoxColumn Using_money;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Button bt_Edit;
        private Button bt_Cancel;
        /// <summary>
        /// Form mode: "1" new request, "2" saved request (also while it is being edited), "3" view
        /// only. It starts as "1", setDatas replaces it, and a good save sets "2", so the next save
        /// takes Save1's update path.
        /// </summary>
        private string cEditStt = "1";
        /// <summary>
        /// Net paid total as first loaded for a saved request; CheckValid in mode "2" requires the
        /// edited net total to match it to two decimals, and falls back to the stored head amount
        /// while it is still zero.
        /// </summary>
        private double nChkPaidAmt = 0;
        /// <summary>
        /// Inspection-committee ids, index-paired with the names in lb_CR_Name; Save1 writes
        /// aCR_id[i] together with Items[i].
        /// </summary>
        private ArrayList aCR_id = new ArrayList();
        /// <summary>
        /// Purchase-committee ids, index-paired with lb_CS_Name in the same way; loads, adds and
        /// removals touch both together.
        /// </summary>
        private ArrayList aCS_id = new ArrayList();

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_VCProcurement1()
        {
            // Creates the controls and hooks their events; setDatas and the Load handler both need
            // the controls to exist already.
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. A null value gives
        /// "".
        /// </summary>
        private static string SqlText(string cValue)
        {
            // Example: a value a'b becomes a''b, so the quote stays inside the literal. Queries in
            // this form pass their concatenated text values through it.
            return (cValue == null) ? "" : cValue.Replace("'", "''");
        }

        // Public methods
        public void setDatas(string cStatus, string[] aDatas)
        {
            // Must run before the form is shown, because the Load handler reads cEditStt to choose
            // defaults and control states. aDatas needs at least two entries.
            cEditStt = cStatus;

            // Slot 0 is the cut-off number and slot 1 the activity id. Both boxes are read-only,
            // so they are filled by code, not by typing.
            txt_CutPaid_No.Text = aDatas[0];
            txt_Activity_Id.Text = aDatas[1];

            // Loads head, items and committee lists for that number. This runs before Load, so in
            // mode "1" the Load handler then overwrites the date and resets both combos.
            LoadBuyDatas(txt_CutPaid_No.Text.Trim());
        }

        private void Form_VCProcurement1_Load(object sender, EventArgs e)
        {
            // Only a new request gets today's date and the first method and VAT entries. A loaded
            // request keeps the values LoadBuyDatas set.
            if (cEditStt == "1")
            {
                // Today's date as text from ThaiDate, the same form monthCalendar1_DateSelected
                // writes and CheckValid tests with CheckThaiDate.
                ThaiDate mDate = new ThaiDate();
                txt_CutPaid_Date.Text = mDate.getThaiDate();

                // Index 0 is the first purchase method, which Save1 stores as 0 in
                // mis.FA_Buy_head.
                cbb_Buy_Type.SelectedIndex = 0;
                // When the index actually changes, this raises cbb_Vat_Type_SelectedIndexChanged,
                // which sets the rate to 0.00 and runs SumTotal on the still-empty grid.
                cbb_Vat_Type.SelectedIndex = 0;
            }

            // Runs after the defaults so the button states match the mode; in mode "2" it also
            // queries for a live purchase order.
            DisableControls();
        }

        /// <summary>
        /// Opens the item dialog with the remaining balance and, when rows exist, the first row's
        /// "supplier id,name" and "GPSC id,name" as defaults. Keeping one supplier per request is
        /// what CheckValid enforces.
        /// </summary>
        private void bt_AddItem_Click(object sender, EventArgs e)
        {
            // A new dialog is created for each add, so no values carry over from an earlier add.
            Form_VCProcurement1_Add frm = new Form_VCProcurement1_Add();

            // Four slots are passed in add mode: balance, default supplier, default GPSC, and a
            // fourth slot that stays empty here.
            string[] xDatas = new string[] { "", "", "", "" };
            // Val turns the N2 balance text back into a number before it is passed on as a string.
            xDatas[0] = new Val(txt_Balance_Amt.Text.Trim()).getDouble().ToString();
            xDatas[1] = "";
            xDatas[2] = "";
            if (dg_BuyItem.Rows.Count > 0)
            {
                // Defaults come from row 0 alone, so a later item is offered the first item's
                // supplier and GPSC as "id,name" pairs with no space after the comma.
                xDatas[1] = dg_BuyItem.Rows[0].Cells[9].Value.ToString() + "," +
                            dg_BuyItem.Rows[0].Cells[10].Value.ToString();
                xDatas[2] = dg_BuyItem.Rows[0].Cells[7].Value.ToString() + "," +
                            dg_BuyItem.Rows[0].Cells[8].Value.ToString();
            }

            // Mode "1" marks an add; bt_EditItem_Click passes "2" together with the row's current
            // values.
            frm.setDatas("1", xDatas);
            frm.ShowDialog(this);

            // getDatas is read after the modal dialog has closed.
            string[] aDatas = frm.getDatas();

            // Fewer than ten values means the dialog was cancelled. Nothing is added, but the
            // totals are still recomputed.
            if (aDatas.Length >= 10)
            {
                // A blank row with all eleven cells is added first; the cells are then set one by
                // one through the last row's index.
                dg_BuyItem.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "" });
                // The sequence number is the new row count, so rows are numbered 1..n in the order
                // added.
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[0].Value = dg_BuyItem.Rows.Count;
                // Dialog slot order must match the grid columns: slot 0 item text, 1 "unit id,
                // unit name", 2 old price, 3 quantity, 4 price, 5 line total, 6–7 GPSC id and
                // name, 8–9 supplier id and name.
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[1].Value = aDatas[0];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[2].Value = aDatas[1];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[3].Value = aDatas[2];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[4].Value = aDatas[3];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[5].Value = aDatas[4];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[6].Value = aDatas[5];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[7].Value = aDatas[6];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[8].Value = aDatas[7];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[9].Value = aDatas[8];
                dg_BuyItem.Rows[dg_BuyItem.Rows.Count - 1].Cells[10].Value = aDatas[9];

                // Save, edit and delete are enabled once a row exists, since CheckValid refuses an
                // empty grid and the item buttons act on rows.
                bt_Save.Enabled = true;
                bt_EditItem.Enabled = true;
                bt_DelItem.Enabled = true;
            }
            SumTotal();
        }

        private void bt_Find_Supp_Click(object sender, EventArgs e)
        {
            // The supplier lookup dialog also supplies the officer name here.
            Form_Find_Supplier frm = new Form_Find_Supplier();
            // Mode "1" is passed here and in bt_Find_Supp2_Click; the committee buttons open the
            // same dialog without calling setDatas.
            frm.setDatas("1");
            frm.ShowDialog(this);
            string[] aDatas = frm.getDatas();

            // Slot 1 is the chosen name. The id in slot 0 is not kept, so only the name reaches
            // Buy_Name1.
            if (aDatas.Length >= 2)
            {
                txt_Buy_Name1.Text = aDatas[1];
            }
        }

        private void bt_Find_Act_Click(object sender, EventArgs e)
        {
            // A chosen row returns at least three values; only slot 0, the activity id, is used.
            Form_Find_Activity frm = new Form_Find_Activity();
            frm.setDatas("1");
            frm.ShowDialog(this);
            string[] aDatas = frm.getDatas();

            // Fewer than three values means the lookup was closed without a choice.
            if (aDatas.Length >= 3)
            {
                // Picking a new activity clears the previous request's items and committees first,
                // so nothing carries over to the new activity.
                ClearDatas();
                // Set after ClearDatas so the new id drives LoadActivityDatas and, later, the
                // money-category lookup.
                txt_Activity_Id.Text = aDatas[0];

                // Fills the names and the free budget, and sets both name boxes to the logged-in
                // user.
                LoadActivityDatas(txt_Activity_Id.Text.Trim());

                // DisableControls switched these off at load in mode "1"; they come on here once
                // an activity is picked.
                bt_AddItem.Enabled = true;
                bt_Find_Paid_GItem.Enabled = true;
                bt_Find_Supp.Enabled = true;
                bt_Find_Supp2.Enabled = true;
                bt_CS_Add.Enabled = true;
                bt_CS_Delete.Enabled = true;
                bt_CR_Add.Enabled = true;
                bt_CR_Delete.Enabled = true;
                bt_Save.Enabled = true;
            }
        }

        /// <summary>
        /// Resets the entry fields to a blank request. SumTotal runs last so the paid and balance
        /// boxes match the now-empty grid.
        /// </summary>
        private void ClearDatas()
        {
            // In bt_Find_Act_Click the activity, names and budget boxes are filled again right
            // after this; the date box is left as it was.
            txt_Buy_Rem1.Text = "";
            txt_Buy_Rem2.Text = "";

            lb_CS_Name.Items.Clear();
            lb_CR_Name.Items.Clear();
            // The id lists are cleared together with their list boxes so index pairing holds.
            aCS_id.Clear();
            aCR_id.Clear();

            dg_BuyItem.Rows.Clear();
            // With no option checked, CheckValid asks for a process type again.
            rd_ProcessType1.Checked = false;
            rd_ProcessType2.Checked = false;
            rd_ProcessType3.Checked = false;
            txt_Paid_GItem.Text = "";
            txt_Buy_Name1.Text = "";
            txt_Buy_Name2.Text = "";
            // No change event fires if the VAT combo is already at 0; the SumTotal call below
            // covers that case.
            cbb_Buy_Type.SelectedIndex = 0;
            cbb_Vat_Type.SelectedIndex = 0;
            SumTotal();
        }

        /// <summary>
        /// Fills the activity and project names and the budget still free for this fund account.
        /// Income = (Budget_Amt + TransferIn_Amt) − (TransferOut_Amt + Paid_Amt). Example: 100,000
        /// + 20,000 − (5,000 + 30,000) = 85,000.00.
        /// </summary>
        private void LoadActivityDatas(string cKey)
        {
            // Each query here creates its own DB_MIS1_WS and reads results through SQLSelect as a
            // DataSet.
            DB_MIS1_WS mDB = new DB_MIS1_WS();
            // Flagged rows (Chk 'x' or 'X') are excluded from both tables, and the left join keeps
            // an activity that has no project; isnull turns a missing name into one space, which
            // Trim later empties.
            string cSql = "\r\n" +
                "select a.Act_Id,isnull(a.Act_Name,' ') as Act_Name, isnull(b.Project_name,' ') as Project_name,a.TransferOut_Amt,a.Budget_Amt,a.TransferIn_Amt,a.Paid_Amt,a.Chk\r\n" +
                "from mis.FA_Activity a\r\n" +
                "left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + "' and CHK not in('x','X') ) b on a.Project_Id = b.Project_Id \r\n" +
                "where a.Chk not in('x','X')\r\n" +
                "and a.Act_Id ='" + SqlText(cKey) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + "' \r\n" +
                "order by a.Act_Id";
            DataSet mDataSet = mDB.SQLSelect(cSql);

            // With no matching row, nothing below is set except the two name defaults, so the
            // budget boxes keep their earlier values.
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    txt_Act_Name.Text = mDataSet.Tables[0].Rows[0]["Act_Name"].ToString().Trim();
                    txt_Project_Name.Text = mDataSet.Tables[0].Rows[0]["Project_Name"].ToString().Trim();

                    Double mTransferIn_Amt = Convert.ToDouble(mDataSet.Tables[0].Rows[0]["Budget_Amt"].ToString().Trim()) +
                                             Convert.ToDouble(mDataSet.Tables[0].Rows[0]["TransferIn_Amt"].ToString().Trim());

                    Double mTransferOut_Amt = Convert.ToDouble(mDataSet.Tables[0].Rows[0]["TransferOut_Amt"].ToString().Trim()) +
                                              Convert.ToDouble(mDataSet.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim());

                    txt_Income_Amt.Text = (mTransferIn_Amt - mTransferOut_Amt).ToString("N2");

                    // The balance is the free budget minus what the current grid already claims.
                    txt_Balance_Amt.Text = (Convert.ToDouble(txt_Income_Amt.Text.Trim()) - Convert.ToDouble(txt_Paid_Amt.Text.Trim())).ToString("N2");
                }
            }

            // Both the officer and the requester default to the logged-in user.
            txt_Buy_Name1.Text = LogonDatas.cUserName;
            txt_Buy_Name2.Text = LogonDatas.cUserName;
        }

        /// <summary>
        /// Loads a saved request. The head is joined to its activity, project, paid record, money
        /// category and VAT record. The items, purchase committee (CS) and inspection committee
        /// (CR) lists follow, each in its stored order.
        /// </summary>
        private void LoadBuyDatas(string cKey)
        {
            DB_MIS1_WS mDB = new DB_MIS1_WS();

            // One nested query builds the head row: activity matched on Act_id and Dep_id, then
            // project, then mis.FA_ActivityPaid on Act_id and CutPaid_No, then the category name
            // from mis.Paid_GItem, and finally Vat_Type and Vat_Amount from mis.FA_ActivityPaid2.
            // Only the first row is read.
            string cSql = "  \r\n" +
                          "select a.*,b.Vat_Type,Vat_Amount from \r\n" +
                          "(select a.*,b.PGI_Name from \r\n" +
                          "(select a.*,b.ProcessType from\r\n" +
                          "(select a.*,b.Project_Name from \r\n" +
                          "(select a.*,isnull(b.Act_Name,' ') as Act_Name,b.Project_Id  from mis.FA_Buy_head a \r\n" +
                          "left join (select * from mis.FA_Activity where FA_Id='" + SqlText(LogonDatas.cFAId) + "' and Chk not in('x','X') ) b on a.Act_id=b.Act_Id and a.Dep_id=b.Dep_Id) a\r\n" +
                          "left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + "' ) b on "+
                          " a.Project_Id = b.Project_Id ) a\r\n" +
                          "left join (select * from mis.FA_ActivityPaid where FA_Id='" + SqlText(LogonDatas.cFAId) + "' ) b on a.Act_id=b.Act_Id and a.CutPaid_No=b.CutPaid_No) a\r\n" +
                          "left join  mis.Paid_GItem b on a.PGI_ID=b.PGI_ID) a\r\n" +
                          "left join  mis.FA_ActivityPaid2 b on a.CutPaid_No =b.CutPaid_No\r\n" +
                          "where a.CutPaid_No ='" + SqlText(cKey) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + "'\r\n" +
                          "order by CutPaid_Order";
            

            DataSet mDataSet = mDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    // The stored date passes through ChkThaiDate.thaiDate, the call Save1 also
                    // uses when writing the date.
                    txt_CutPaid_Date.Text = new ChkThaiDate().thaiDate(mDataSet.Tables[0].Rows[0]["CutPaid_Date"].ToString().Trim());

                    txt_Act_Name.Text = mDataSet.Tables[0].Rows[0]["Act_Name"].ToString().Trim();
                    txt_Project_Name.Text = mDataSet.Tables[0].Rows[0]["Project_Name"].ToString().Trim();

                    // ProcessType codes: 0 purchase, 1 hire, 2 rent. Any other value leaves all
                    // three options unchecked.
                    if (mDataSet.Tables[0].Rows[0]["ProcessType"].ToString().Trim() == "0")
                    {
                        rd_ProcessType1.Checked = true;
                    }
                    else if (mDataSet.Tables[0].Rows[0]["ProcessType"].ToString().Trim() == "1")
                    {
                        rd_ProcessType2.Checked = true;
                    }
                    else if (mDataSet.Tables[0].Rows[0]["ProcessType"].ToString().Trim() == "2")
                    {
                        rd_ProcessType3.Checked = true;
                    }
                    // Rebuilt as "id, name" so Save1, Print1 and the purchase-order dialog can
                    // take the id back from the front of the text with Substring.
                    txt_Paid_GItem.Text = mDataSet.Tables[0].Rows[0]["PGI_ID"].ToString().Trim() + ", " +
                                          mDataSet.Tables[0].Rows[0]["PGI_Name"].ToString().Trim();
                    txt_Buy_Name1.Text = mDataSet.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim();
                    txt_Buy_Name2.Text = mDataSet.Tables[0].Rows[0]["Buy_Name2"].ToString().Trim();
                    txt_Buy_Rem1.Text = mDataSet.Tables[0].Rows[0]["Buy_Rem1"].ToString().Trim();
                    txt_Buy_Rem2.Text = mDataSet.Tables[0].Rows[0]["Buy_Rem2"].ToString().Trim();

                    // The stored 0–2 method value is used directly as the combo index.
                    cbb_Buy_Type.SelectedIndex = new Val(mDataSet.Tables[0].Rows[0]["Buy_Type"].ToString().Trim()).getInt();
                    // The stored Vat_Type digit equals the combo index. Setting it raises
                    // cbb_Vat_Type_SelectedIndexChanged, which runs SumTotal while the grid is
                    // still empty; the rate and amount lines below then overwrite those computed
                    // values with the stored ones, so this order matters.
                    cbb_Vat_Type.SelectedIndex = new Val(mDataSet.Tables[0].Rows[0]["Vat_Type"].ToString().Trim()).getInt();
                    txt_VAT_Rate.Text = mDataSet.Tables[0].Rows[0]["VAT_Rate"].ToString().Trim();
                    // These are the saved figures, not recomputed ones; they change only when an
                    // item or VAT change calls SumTotal.
                    txt_Vat_Amount.Text = new Val(mDataSet.Tables[0].Rows[0]["Vat_Amount"].ToString().Trim()).getDouble().ToString("N2");
                    txt_Income_Amt.Text = new Val(mDataSet.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).getDouble().ToString("N2");
                    txt_Paid_Amt.Text = new Val(mDataSet.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble().ToString("N2");
                    // Kept as the baseline total that CheckValid compares against in edit mode.
                    nChkPaidAmt = new Val(mDataSet.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();
                    txt_Balance_Amt.Text = new Val(mDataSet.Tables[0].Rows[0]["Balance_Amt"].ToString().Trim()).getDouble().ToString("N2");
                }
            }

            // Items exclude flagged rows and get unit, GPSC and supplier names from left joins, so
            // an unknown code yields an empty name.
            cSql = "\r\n" +
                              "select a.*,b.Supp_Name from\r\n" +
                              "(select a.*,b.GPSC_name from\r\n" +
                              "(select a.*,b.unit_name from mis.FA_Buy_item a left join mis.gf_unit b on a.Unit_Id=b.unit_id) a\r\n" +
                              "left join  mis.gf_GPSC  b on a.GPSC_ID =b.gpsc_id ) a\r\n" +
                              "left join  mis.gf_Supplier b on a.Supp_Id =b.supp_id\r\n" +
                              "where a.chk not in ('x','X') and a.CutPaid_No='" + SqlText(cKey) + "'\r\n" +
                              "order by a.item_no";

            mDataSet = mDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                    {
                        // Grid row i matches result row i because rows are appended in order to a
                        // grid that starts empty on a freshly opened form.
                        dg_BuyItem.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "" });
                        // Rows are renumbered 1..n by load order, which follows item_no.
                        dg_BuyItem.Rows[i].Cells[0].Value = (i+1).ToString("0");
                        dg_BuyItem.Rows[i].Cells[1].Value = mDataSet.Tables[0].Rows[i]["Item"].ToString().Trim();
                        // Kept as "unit id, unit name" so Save1 can split on the comma and store
                        // the id.
                        dg_BuyItem.Rows[i].Cells[2].Value = mDataSet.Tables[0].Rows[i]["Unit_Id"].ToString().Trim() + ", " +
                                                            mDataSet.Tables[0].Rows[i]["unit_name"].ToString().Trim();
                        // Prices, quantities and totals are formatted with N2, the form that
                        // SumTotal and Save1 parse back.
                        dg_BuyItem.Rows[i].Cells[3].Value = Convert.ToDouble(mDataSet.Tables[0].Rows[i]["OldPrice"].ToString().Trim()).ToString("N2");
                        dg_BuyItem.Rows[i].Cells[4].Value = Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Num"].ToString().Trim()).ToString("N2");
                        dg_BuyItem.Rows[i].Cells[5].Value = Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Price"].ToString().Trim()).ToString("N2");
                        dg_BuyItem.Rows[i].Cells[6].Value = Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()).ToString("N2");
                        dg_BuyItem.Rows[i].Cells[7].Value = mDataSet.Tables[0].Rows[i]["GPSC_ID"].ToString().Trim();
                        dg_BuyItem.Rows[i].Cells[8].Value = mDataSet.Tables[0].Rows[i]["gpsc_name"].ToString().Trim();
                        dg_BuyItem.Rows[i].Cells[9].Value = mDataSet.Tables[0].Rows[i]["Supp_Id"].ToString().Trim();
                        dg_BuyItem.Rows[i].Cells[10].Value = mDataSet.Tables[0].Rows[i]["supp_name"].ToString().Trim();
                    }
                }
            }

            // Committee members come back in their saved Item_Count order, which Save1 wrote from
            // list position.
            cSql = "select CS_Id,CS_Name,Item_Count from mis.FA_Buy_CSList where CutPaid_No = '" + SqlText(cKey) + "' order by Item_Count ";
            mDataSet = mDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                    {
                        // Id and name are added in the same iteration, keeping aCS_id[i] paired
                        // with lb_CS_Name.Items[i].
                        aCS_id.Add(mDataSet.Tables[0].Rows[i]["CS_Id"].ToString().Trim());
                        lb_CS_Name.Items.Add(mDataSet.Tables[0].Rows[i]["CS_Name"].ToString().Trim());
                    }
                }
            }

            cSql = "select CR_Id,CR_Name,Item_Count from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(cKey) + "' order by Item_Count ";
            mDataSet = mDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                    {
                        // The inspection committee is paired the same way.
                        aCR_id.Add(mDataSet.Tables[0].Rows[i]["CR_Id"].ToString().Trim());
                        lb_CR_Name.Items.Add(mDataSet.Tables[0].Rows[i]["CR_Name"].ToString().Trim());
                    }
                }
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // DisableControls disables this picture box in modes "2" and "3" and bt_Edit_Click
            // enables it again, so the date can change only while entering or editing.
            if (monthCalendar1.Visible == true)
            {
                monthCalendar1.Hide();
            }
            else
            {
                monthCalendar1.Show();
            }
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate mDate = new ThaiDate();
            // SelectionEnd is the picked date when a single day is chosen; day, month and year are
            // handed to ThaiDate separately.
            mDate.setDate(monthCalendar1.SelectionEnd.Date.Day,
                          monthCalendar1.SelectionEnd.Date.Month,
                          monthCalendar1.SelectionEnd.Date.Year);
            txt_CutPaid_Date.Text = mDate.getThaiDate();
            txt_CutPaid_Date.Focus();

            // Hidden after a pick so the calendar does not stay open over the form.
            monthCalendar1.Hide();
        }

        /// <summary>
        /// Saves only in new ("1") or saved/editing ("2") mode; in view-only mode ("3") the click
        /// does nothing. After a good save the form switches to mode "2", so a second click updates
        /// the same record and does not insert a new one.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if ((cEditStt == "1") || (cEditStt == "2"))
            {
                // For a new request CheckValid may rewrite txt_Income_Amt and the totals before
                // Save1 reads them.
                if (CheckValid() == true)
                {
                    // Save1 returns false when the database call reports no success, which leads
                    // to the error message below.
                    if (Save1() == true)
                    {
                        MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Mode "2" makes DisableControls lock the entry fields and offer the
                        // saved-request buttons.
                        cEditStt = "2";
                        DisableControls();

                        DialogResult rr = MessageBox.Show(this, "คุณต้องการพิมพ์ใบซื้อจ้าง หรือไม่?", "แจ้งเตือน",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
                        if (rr == DialogResult.Yes)
                        {
                            // Printing uses the values now on screen, including the cut-off number
                            // Save1 has just put in txt_CutPaid_No.
                            Print1();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure, showing a message and
        /// returning false: date, remaining activity budget, process type, money category, both
        /// names, both reasons, non-negative balance, at least one item, a single supplier, and in
        /// mode "2" an unchanged net total. For a new request it also replaces txt_Income_Amt with
        /// the activity's fresh balance and reruns SumTotal, so the boxes Save1 reads are already
        /// updated.
        /// </summary>
        private bool CheckValid()
        {

            if (new ThaiDate().CheckThaiDate(txt_CutPaid_Date.Text.Trim()) == false)
            {
                MessageBox.Show(this, "วันที่ไม่ถูกต้อง", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //มีหรือไม่
            DB_MIS1_WS xDB = new DB_MIS1_WS();
            // The activity row is read again here, not taken from the boxes, so the check uses the
            // database's current totals.
            string cSql = "select * from mis.FA_Activity where Act_Id='" + SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ";
            DataSet mDataSet = xDB.SQLSelect(cSql);
            // If no activity row is found, the budget checks are skipped and validation goes on
            // with the other fields.
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    // Same budget formula as LoadActivityDatas, but read fresh from the database
                    // at save time, so it includes amounts other requests have cut since the form
                    // was opened.
                    Double nIncome = new Val(mDataSet.Tables[0].Rows[0]["Budget_Amt"].ToString().Trim()).getDouble() +
                                new Val(mDataSet.Tables[0].Rows[0]["TransferIn_Amt"].ToString().Trim()).getDouble();

                    Double nUsed = new Val(mDataSet.Tables[0].Rows[0]["TransferOut_Amt"].ToString().Trim()).getDouble() +
                                new Val(mDataSet.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();

                    Double nBalance = nIncome - nUsed;
                    // Only an exactly zero remaining budget is refused here, for a new request;
                    // an edit's own amount is already inside Paid_Amt. A new request's balance is
                    // worked out again from this fresh figure, so the negative-balance check on
                    // txt_Balance_Amt counts what other requests cut since the form was opened.
                    if (cEditStt == "1")
                    {
                        // Example: budget 100,000 + transfer-in 20,000 − (transfer-out 5,000 +
                        // paid 40,000) gives 75,000.00 as the new income; with 80,000.00 of items,
                        // SumTotal then shows a balance of −5,000.00, which the balance check
                        // below refuses.
                        txt_Income_Amt.Text = nBalance.ToString("N2");
                        SumTotal();
                    }
                    if (nBalance == 0 && cEditStt == "1")
                    {
                        MessageBox.Show(this, "ยอดเงินคงเหลือไม่พอ", "แจ้งเตือน",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }


            if ((rd_ProcessType1.Checked == false) &&
                (rd_ProcessType2.Checked == false) &&
                (rd_ProcessType3.Checked == false))
            {
                MessageBox.Show(this, "กรุณาเลือก ความประสงค์", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The field checks from here on focus the box that needs fixing, where there is one.
            if (txt_Paid_GItem.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาเลือก หมวดเงิน", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Paid_GItem.Focus();
                return false;
            }
            if (txt_Buy_Name1.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาเลือก เจ้าหน้าที่พัสดุ", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Buy_Name1.Focus();
                return false;
            }
            if (txt_Buy_Name2.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาเลือก ผู้ต้องการใช้", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Buy_Name2.Focus();
                return false;
            }
            if (txt_Buy_Rem1.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาใส่ รายการ/เหตุผล", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Buy_Rem1.Focus();
                return false;
            }
            if (txt_Buy_Rem2.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาใส่ เนื่องจาก/เหตุผล", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Buy_Rem2.Focus();
                return false;
            }
            // Val reads the N2 balance text: in mode "1" it is the value SumTotal has just
            // written, in mode "2" the loaded or last computed one.
            if (new Val(txt_Balance_Amt.Text.Trim()).getDouble() < 0)
            {
                MessageBox.Show(this, "ยอดเงินงบประมาณไม่เพียงพอ", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Buy_Rem2.Focus();
                return false;
            }
            if (dg_BuyItem.Rows.Count == 0)
            {
                MessageBox.Show(this, "กรุณาเพิ่มรายการสิ้นค้า", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // cAllT gathers every supplier id followed by a comma; cAllS is the same list without
            // the last comma.
            string cAllT = "";
            string cAllS = "";

            if (dg_BuyItem.Rows.Count > 0)
            {
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    // Collects every row's supplier id (column 9) so each can be checked against
                    // the first row. Every item on one request must carry the first row's supplier
                    // id. A row with any other id stops the save.
                    cAllT = cAllT + dg_BuyItem.Rows[i].Cells[9].Value.ToString().Trim() + ",";
                }

                // Drops the trailing comma added by the loop. The grid is known to be non-empty
                // here, so the length is at least one.
                cAllS = cAllT.Substring(0, cAllT.Length - 1);
                string[] aT = cAllS.Split(',');

                // Example: supplier ids A, A, B give "A,A,B", and the third entry differs from row
                // 0, so the save stops. An id that itself contains a comma splits into several
                // entries, each compared with the whole first id.
                for (int i = 0; i < aT.Length; i++)
                {
                    if (!aT[i].Equals(dg_BuyItem.Rows[0].Cells[9].Value.ToString().Trim()))
                    {
                        MessageBox.Show(this, "กรุณาตรวจสอบผู้ขายให้ตรงกัน", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            if (cEditStt == "2")
            {
                // ตรวจสอบ Buy Item
                Double nTotal = 0.00, nNetPaid = 0;
                // Unlike SumTotal, this sum has no try, so a non-numeric line total throws here.
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    nTotal = nTotal + Convert.ToDouble(dg_BuyItem.Rows[i].Cells[6].Value.ToString());
                }

                nNetPaid = nTotal;
                // This mirrors SumTotal. With exclusive VAT (index 1) the paid figure includes the
                // tax, so the tax is added back before comparing. Inclusive VAT already has the
                // tax inside the item totals.
                if (cbb_Vat_Type.SelectedIndex == 1)
                {
                    // Example: items of 1,000.00 with VAT 70.00 give a net paid of 1,070.00, the
                    // same figure SumTotal put in txt_Paid_Amt.
                    nNetPaid = nTotal + Convert.ToDouble(txt_Vat_Amount.Text.Trim());
                }

                //มีหรือไม่
                cSql = "select * from mis.FA_Buy_head where CutPaid_No='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and CHK not in('x','X') and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ";
                // Checks that a live head row exists for this cut-off before falling back to its
                // Paid_Amt.
                mDataSet = xDB.SQLSelect(cSql);
                if (mDataSet.Tables.Count > 0)
                {
                    if (mDataSet.Tables[0].Rows.Count > 0)
                    {
                        // nChkPaidAmt is set by LoadBuyDatas. If it is still zero, the stored head
                        // Paid_Amt is used as the baseline for the comparison below.
                        if (nChkPaidAmt == 0)
                        {
                            nChkPaidAmt = new Val(mDataSet.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).getDouble();
                        }
                    }
                }

                // In edit mode the new net total must equal the amount first saved. The update
                // branch of Save1 never changes mis.FA_Activity.Paid_Amt, so a different total
                // would leave the activity's spent amount out of step with the items. To change
                // the total, cancel the cut-off and enter it again.
                if (Math.Round(nChkPaidAmt, 2) != Math.Round(nNetPaid, 2))
                {
                    MessageBox.Show(this, "กรุณาตรวจสอบยอดเงินจ่ายครั้งนี้ เนื่องจากยอดไม่ตรงกับยอดเดิม!", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one statement batch with wr_GenSQLStatement and sends it in a single call. Mode
        /// "1" inserts the head, items, paid records, committee lists and the activity total under
        /// a generated number; any other mode updates the existing cut-off and replaces its items
        /// and committees. It returns true only on a positive reply, and it relies on CheckValid
        /// having run first because it parses the boxes without checking them.
        /// </summary>
        private bool Save1()
        {
            bool chkS = false;
            string cProcessType = "";

            // Codes match LoadBuyDatas: 0 purchase, 1 hire, 2 rent. The last branch would also
            // catch no choice, which CheckValid has already refused.
            if (rd_ProcessType1.Checked == true) cProcessType = "0";
            else if (rd_ProcessType2.Checked == true) cProcessType = "1";
            else cProcessType = "2";

            // Used when mis.FA_RunNo returns no row; Budget_Year "0000" and cTerm "00" then go
            // into the running number and every insert.
            string Budget_Year = "0000", cTerm = "00", CR1 = "", CR2 = "", CR3 = "", CS1 = "", CS2 = "", CS3 = "";
            DB_MIS1_WS xDB = new DB_MIS1_WS();
            wr_GenSQLStatement xSQL = new wr_GenSQLStatement();
            // mis.FA_RunNo holds the budget year and the cut-off counter; only its first row is
            // read.
            DataSet mDataSet = xDB.SQLSelect("select * from mis.FA_RunNo");
            if (mDataSet.Tables.Count > 0)
            {
                if (mDataSet.Tables[0].Rows.Count > 0)
                {
                    Budget_Year = mDataSet.Tables[0].Rows[0]["Budget_Year"].ToString().Trim();
                    // The running-number prefix is characters 2–3 of the budget year, e.g. "2567"
                    // gives "67". A year shorter than four characters would throw here. "00" is
                    // kept only when mis.FA_RunNo has no row.
                    cTerm = Budget_Year.Substring(2, 2);
                }
            }

            //check for save
            if (lb_CR_Name.Items.Count > 0)
            {
                // Each slot stays an empty string when a list has fewer than three names.
                CR1 = lb_CR_Name.Items[0].ToString();
            }
            if (lb_CR_Name.Items.Count > 1)
            {
                CR2 = lb_CR_Name.Items[1].ToString();
            }
            if (lb_CR_Name.Items.Count > 2)
            {
                CR3 = lb_CR_Name.Items[2].ToString();
            }

            if (lb_CS_Name.Items.Count > 0)
            {
                CS1 = lb_CS_Name.Items[0].ToString();
            }
            if (lb_CS_Name.Items.Count > 1)
            {
                CS2 = lb_CS_Name.Items[1].ToString();
            }
            if (lb_CS_Name.Items.Count > 2)
            {
                CS3 = lb_CS_Name.Items[2].ToString();
            }

            if (cEditStt == "1")
            {
                // Kept at 1 when the activity has no earlier request.
                int iOrder = 1;
                // The next order number for this activity is the latest request's CutPaid_Order
                // plus one. The first request of an activity gets 1.
                mDataSet = xDB.SQLSelect("select CutPaid_Order from mis.FA_Buy_Head where Act_Id ='" + SqlText(txt_Activity_Id.Text.Trim()) +
                                        "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' " +
                                        " order by CutPaid_No DESC ");
                if (mDataSet.Tables.Count > 0)
                {
                    if (mDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Example: if the latest request for the activity has CutPaid_Order 4,
                        // this one gets 5.
                        iOrder = new Val(mDataSet.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim()).getInt() + 1;
                    }
                }

                // Every insert below writes "$0" into CutPaid_No, so the head, items, paid records
                // and committee lists all share the one number this running counter produces. The
                // counter row is incremented in the same batch.
                xSQL.setRunning(cTerm + "FA$0", "select Budget_Year,CutPaid_No from mis.FA_RunNo",
                                          "update mis.FA_RunNo set CutPaid_No = CutPaid_No + 1", 1, 4, 1);
                // The fields added since the previous createInsert or createUpdate form the next
                // statement, which createInsert closes for the named table, so statements go into
                // the batch in the order written here.
                xSQL.AddField("Budget_Year", Budget_Year);
                xSQL.AddField("CutPaid_No", "$0");
                // The date text is converted with ChkThaiDate.thaiDate before it is stored.
                xSQL.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                xSQL.AddField("Act_Id", txt_Activity_Id.Text.Trim());
                xSQL.AddField("FA_Id", LogonDatas.cFAId);
                // The department comes from the logged-in user; LoadBuyDatas and Print1 join the
                // activity on both Act_id and Dep_id.
                xSQL.AddField("Dep_id", LogonDatas.cUserDep);
                xSQL.AddField("Buy_Name1", txt_Buy_Name1.Text.Trim());
                xSQL.AddField("Buy_Name2", txt_Buy_Name2.Text.Trim());
                // mis.FA_Buy_head stores the method as 0–2: the combo's leading digit minus one,
                // e.g. "2, วิธีคัดเลือก" gives 1. mis.FA_ActivityPaid2 stores the raw digit 1–3
                // (see Buy_Type below).
                xSQL.AddField("Buy_Type", (Convert.ToInt32(cbb_Buy_Type.Text.Trim().Substring(0, 1)) - 1));  //เก็บเป็น 0,1,2
                xSQL.AddField("Buy_Rem1", txt_Buy_Rem1.Text.Trim());
                xSQL.AddField("Buy_Rem2", txt_Buy_Rem2.Text.Trim());
                // PGI_ID is the first six characters of the "id, name" text set by the
                // money-category lookup or by LoadBuyDatas. The text must be at least six
                // characters long.
                xSQL.AddField("PGI_ID", txt_Paid_GItem.Text.Substring(0, 6));
                xSQL.AddField("CutPaid_Order", iOrder);
                // Income, paid and balance are taken from the boxes as CheckValid and SumTotal
                // left them, parsed back with Val from N2 text.
                xSQL.AddField("Income_Amt", new Val(txt_Income_Amt.Text.Trim()).getDouble());
                xSQL.AddField("Paid_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                xSQL.AddField("Balance_Amt", new Val(txt_Balance_Amt.Text.Trim()).getDouble());
                xSQL.AddField("VAT_Rate", txt_VAT_Rate.Text.Trim());
                // The head keeps only the first three committee names of each list. The full lists
                // with ids go to mis.FA_Buy_CSList and mis.FA_Buy_CRList.
                xSQL.AddField("CS_Name1", CS1);
                xSQL.AddField("CS_Name2", CS2);
                xSQL.AddField("CS_Name3", CS3);
                xSQL.AddField("CR_Name1", CR1);
                xSQL.AddField("CR_Name2", CR2);
                xSQL.AddField("CR_Name3", CR3);
                // Single spaces fill the flag and later-stage columns. The chk not in('x','X')
                // filters treat a space as live, and bt_Delete_Click trims it to an empty string
                // when testing flags.
                xSQL.AddField("Budget_id", " ");
                xSQL.AddField("User_Id", LogonDatas.cUserId);
                xSQL.AddField("Delete_Date", " ");
                xSQL.AddField("Delete_User", " ");
                xSQL.AddField("CHK", " ");
                xSQL.createInsert("mis.FA_Buy_head");

                //Main Item
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    // Column 2 holds "unit id, unit name"; only the id part is stored.
                    string[] aTemp = dg_BuyItem.Rows[i].Cells[2].Value.ToString().Split(',');
                    xSQL.AddField("Budget_Year", Budget_Year);
                    xSQL.AddField("CutPaid_No", "$0");
                    // item_no follows grid position, not the sequence shown in cell 0, so gaps
                    // left by deleted rows are closed.
                    xSQL.AddField("item_no", (i + 1).ToString("0"));
                    xSQL.AddField("Item", dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                    // Only the part before the first comma is stored, untrimmed.
                    xSQL.AddField("Unit_Id", aTemp[0]);
                    xSQL.AddField("GPSC_ID", dg_BuyItem.Rows[i].Cells[7].Value.ToString());
                    xSQL.AddField("Supp_Id", dg_BuyItem.Rows[i].Cells[9].Value.ToString());
                    xSQL.AddField("OldPrice", new Val(dg_BuyItem.Rows[i].Cells[3].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Price", new Val(dg_BuyItem.Rows[i].Cells[5].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Num", new Val(dg_BuyItem.Rows[i].Cells[4].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Total_Amt", new Val(dg_BuyItem.Rows[i].Cells[6].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("chk", " ");
                    xSQL.createInsert("mis.FA_Buy_item");
                }

                // mis.FA_ActivityPaid gets the ledger row for this cut-off. Cut_Amt and Actual_Amt
                // both take the paid amount, and bt_Delete_Click later reverses Cut_Amt.
                xSQL.AddField("Budget_Year", Budget_Year);
                xSQL.AddField("CutPaid_No", "$0");
                xSQL.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                xSQL.AddField("FA_Id", LogonDatas.cFAId);
                xSQL.AddField("Act_Id", txt_Activity_Id.Text.Trim());
                xSQL.AddField("Item", txt_Buy_Rem1.Text.Trim());
                xSQL.AddField("Remark", txt_Buy_Rem2.Text.Trim());
                xSQL.AddField("ProcessType", cProcessType); //0 ซื้อ 1 จ้าง 2 เช่า
                xSQL.AddField("PGI_ID", txt_Paid_GItem.Text.Trim().Substring(0, 6));
                xSQL.AddField("SC_ID", LogonDatas.cUserId);
                xSQL.AddField("Income_Amt", new Val(txt_Income_Amt.Text.Trim()).getDouble());
                xSQL.AddField("Cut_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                xSQL.AddField("Balance_Amt", new Val(txt_Balance_Amt.Text.Trim()).getDouble());
                xSQL.AddField("Actual_Amt", new Val(txt_Paid_Amt.Text.Trim()).getDouble());
                xSQL.AddField("User_ID", LogonDatas.cUserId);
                // FinanceChk, PlanChk and Chk start blank, the one state in which bt_Delete_Click
                // allows a cancel.
                xSQL.AddField("FinanceChk", " ");
                xSQL.AddField("PlanChk", " ");
                xSQL.AddField("Delete_Date", " ");
                xSQL.AddField("Delete_User", " ");
                xSQL.AddField("Chk", " ");
                xSQL.createInsert("mis.FA_ActivityPaid");

                ThaiDate mDate = new ThaiDate();

                xSQL.AddField("CutPaid_No", "$0");
                // The first posting stamp is today's date and the current time as HH:mm; the other
                // six stay blank.
                xSQL.AddField("Post1_Date", new ChkThaiDate().thaiDate(mDate.getThaiDate()));
                xSQL.AddField("Post1_Time", DateTime.Now.ToString("HH:mm"));
                xSQL.AddField("Post2_Date", " ");
                xSQL.AddField("Post2_Time", " ");
                xSQL.AddField("Post3_Date", " ");
                xSQL.AddField("Post3_Time", " ");
                xSQL.AddField("Post4_Date", " ");
                xSQL.AddField("Post4_Time", " ");
                xSQL.AddField("Post5_Date", " ");
                xSQL.AddField("Post5_Time", " ");
                xSQL.AddField("Post6_Date", " ");
                xSQL.AddField("Post6_Time", " ");
                xSQL.AddField("Post7_Date", " ");
                xSQL.AddField("Post7_Time", " ");
                xSQL.AddField("ReferB_No", " ");
                // Stored here as the combo's leading digit 1–3, unlike the 0–2 value in
                // mis.FA_Buy_head.
                xSQL.AddField("Buy_Type", cbb_Buy_Type.Text.Substring(0, 1));
                xSQL.AddField("Refer_Plan", " ");
                xSQL.AddField("Refer_Resvr", " ");
                // The leading digit 0–2 equals the combo index, which is why LoadBuyDatas can use
                // the stored value directly as SelectedIndex.
                xSQL.AddField("Vat_Type", cbb_Vat_Type.Text.Substring(0, 1));
                xSQL.AddField("Vat_Amount", new Val(txt_Vat_Amount.Text.Trim()).getDouble());
                xSQL.AddField("ctrl_name", " ");
                xSQL.AddField("rv_type1", " ");
                xSQL.AddField("rv_date1", " ");
                xSQL.AddField("rv_no1", " ");
                xSQL.AddField("rv_date2", " ");
                xSQL.AddField("pay1_date", " ");
                xSQL.createInsert("mis.FA_ActivityPaid2");

                //Commite
                for (int i = 0; i < lb_CS_Name.Items.Count; i++)
                {
                    xSQL.AddField("CutPaid_No", "$0");
                    xSQL.AddField("Item_Count", (i + 1).ToString("0"));
                    // aCS_id and the list box are filled in step, so index i gives the id for the
                    // name at the same position. Item_Count keeps the on-screen order.
                    xSQL.AddField("CS_Id", aCS_id[i].ToString());
                    xSQL.AddField("CS_Name", lb_CS_Name.Items[i].ToString());
                    xSQL.createInsert("mis.FA_Buy_CSList");
                }

                // The inspection list is written the same way, pairing aCR_id[i] with
                // lb_CR_Name.Items[i].
                for (int i = 0; i < lb_CR_Name.Items.Count; i++)
                {
                    xSQL.AddField("CutPaid_No", "$0");
                    xSQL.AddField("Item_Count", (i + 1).ToString("0"));
                    xSQL.AddField("CR_Id", aCR_id[i].ToString());
                    xSQL.AddField("CR_Name", lb_CR_Name.Items[i].ToString());
                    xSQL.createInsert("mis.FA_Buy_CRList");
                }

                // The activity's spent total grows by this request's paid amount in the same batch
                // as the inserts. bt_Delete_Click subtracts the same amount when the request is
                // cancelled.
                xSQL.AddStatement("update mis.FA_Activity set Paid_Amt = Paid_Amt + " +
                                    new Val(txt_Paid_Amt.Text.Trim()).getDouble() + 
                                    " where Act_Id = '" + 
                                    SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");

                // The whole batch is sent in one call. The reply is "count,number": a positive
                // count means success, and the second part is the generated cut-off number, shown
                // back in the form.
                string cMsg = xDB.SQLExecuteRun2(xSQL.Serialization());
                string[] aM = cMsg.Split(',');
                // int.Parse throws if the first part is not an integer, so the reply must keep the
                // "count,number" form.
                if (int.Parse(aM[0]) > 0)
                {
                    // From here on the displayed number keys updates, cancels, prints and the
                    // purchase-order lookups.
                    txt_CutPaid_No.Text = aM[1].Trim();
                    chkS = true;
                }
                return chkS;
            }
            //------------update----------------------
            else
            {
                // Update mode keys every statement on the existing cut-off number instead of "$0".
                // Amounts and the activity total are not rewritten here, because CheckValid has
                // already required the total to be unchanged.
                xSQL.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                xSQL.AddField("Buy_Name1", txt_Buy_Name1.Text.Trim());
                xSQL.AddField("Buy_Name2", txt_Buy_Name2.Text.Trim());
                // Same 0–2 conversion as the insert path: the combo's leading digit minus one.
                xSQL.AddField("Buy_Type", (Convert.ToInt32(cbb_Buy_Type.Text.Trim().Substring(0, 1)) - 1));
                xSQL.AddField("Buy_Rem1", txt_Buy_Rem1.Text.Trim());
                xSQL.AddField("Buy_Rem2", txt_Buy_Rem2.Text.Trim());
                xSQL.AddField("PGI_ID", txt_Paid_GItem.Text.Substring(0, 6));
                xSQL.AddField("CS_Name1", CS1);
                xSQL.AddField("CS_Name2", CS2);
                xSQL.AddField("CS_Name3", CS3);
                xSQL.AddField("CR_Name1", CR1);
                xSQL.AddField("CR_Name2", CR2);
                xSQL.AddField("CR_Name3", CR3);
                xSQL.AddField("Budget_id", " ");
                xSQL.AddField("User_Id", LogonDatas.cUserId);
                // The head update is keyed on the cut-off number and fund account; amounts and the
                // running number are not part of it.
                xSQL.createUpdate("mis.FA_Buy_head", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");

                // Items are replaced wholesale: all rows of this cut-off are deleted and the grid
                // is reinserted with item_no renumbered from 1.
                xSQL.AddStatement("delete from mis.FA_Buy_item where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "'");
                // Each grid row is inserted again under the existing number, with the same column
                // mapping as the insert path.
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    string[] aTemp = dg_BuyItem.Rows[i].Cells[2].Value.ToString().Split(',');
                    xSQL.AddField("Budget_Year", Budget_Year);
                    xSQL.AddField("CutPaid_No", txt_CutPaid_No.Text.Trim());
                    xSQL.AddField("item_no", (i + 1).ToString("0"));
                    xSQL.AddField("Item", dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                    xSQL.AddField("Unit_Id", aTemp[0]);
                    xSQL.AddField("GPSC_ID", dg_BuyItem.Rows[i].Cells[7].Value.ToString());
                    xSQL.AddField("Supp_Id", dg_BuyItem.Rows[i].Cells[9].Value.ToString());
                    xSQL.AddField("OldPrice", new Val(dg_BuyItem.Rows[i].Cells[3].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Price", new Val(dg_BuyItem.Rows[i].Cells[5].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Num", new Val(dg_BuyItem.Rows[i].Cells[4].Value.ToString().Trim()).getDouble());
                    xSQL.AddField("Total_Amt", new Val(dg_BuyItem.Rows[i].Cells[6].Value.ToString().Trim()).getDouble());
                    // This path writes an empty chk where the insert path writes a single space;
                    // both pass the chk not in('x','X') filters.
                    xSQL.AddField("chk", "");
                    xSQL.createInsert("mis.FA_Buy_item");
                }

                // mis.FA_ActivityPaid gets only date, texts, process type, category and user;
                // Cut_Amt keeps the first saved amount, which bt_Delete_Click reverses.
                xSQL.AddField("CutPaid_Date", new ChkThaiDate().thaiDate(txt_CutPaid_Date.Text.Trim()));
                xSQL.AddField("Item", txt_Buy_Rem1.Text);
                xSQL.AddField("Remark", txt_Buy_Rem2.Text);
                xSQL.AddField("ProcessType", cProcessType); //0 ซื้อ 1 จ้าง 2 เช่า
                xSQL.AddField("PGI_ID", txt_Paid_GItem.Text.Substring(0, 6));
                xSQL.AddField("SC_ID", LogonDatas.cUserId);
                xSQL.AddField("User_ID", LogonDatas.cUserId);
                xSQL.createUpdate("mis.FA_ActivityPaid", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");

                // mis.FA_ActivityPaid2 is keyed on the cut-off number alone and takes the new
                // method digit, VAT type digit and VAT amount.
                xSQL.AddField("Buy_Type", cbb_Buy_Type.Text.Substring(0, 1));
                xSQL.AddField("Vat_Type", cbb_Vat_Type.Text.Substring(0, 1));
                xSQL.AddField("Vat_Amount", new Val(txt_Vat_Amount.Text.Trim()).getDouble());
                xSQL.createUpdate("mis.FA_ActivityPaid2", "CutPaid_No ='" + SqlText(txt_CutPaid_No.Text.Trim()) + "'");

                // The committee lists are replaced the same way, by deleting and then reinserting
                // in list order.
                xSQL.AddStatement("delete from mis.FA_Buy_CSList where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "'");
                xSQL.AddStatement("delete from mis.FA_Buy_CRList where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "'");
                // The deletes come before these inserts in the same batch, so the stored lists end
                // up as shown on screen.
                for (int i = 0; i < lb_CS_Name.Items.Count; i++)
                {
                    xSQL.AddField("CutPaid_No", txt_CutPaid_No.Text.Trim());
                    xSQL.AddField("Item_Count", (i + 1).ToString("0"));
                    xSQL.AddField("CS_Id", aCS_id[i].ToString());
                    xSQL.AddField("CS_Name", lb_CS_Name.Items[i].ToString());
                    xSQL.createInsert("mis.FA_Buy_CSList");
                }

                for (int i = 0; i < lb_CR_Name.Items.Count; i++)
                {
                    xSQL.AddField("CutPaid_No", txt_CutPaid_No.Text.Trim());
                    xSQL.AddField("Item_Count", (i + 1).ToString("0"));
                    xSQL.AddField("CR_Id", aCR_id[i].ToString());
                    xSQL.AddField("CR_Name", lb_CR_Name.Items[i].ToString());
                    xSQL.createInsert("mis.FA_Buy_CRList");
                }
                // The update batch reports only an affected-row count; any positive value counts
                // as saved.
                if (xDB.SQLExecuteRun(xSQL.Serialization()) > 0)
                {
                    chkS = true;
                }
                return chkS;
            }
        }

        private void bt_Find_Supp2_Click(object sender, EventArgs e)
        {
            // Same lookup as bt_Find_Supp_Click, here for the requester name in txt_Buy_Name2.
            Form_Find_Supplier frm = new Form_Find_Supplier();
            frm.setDatas("1");
            frm.ShowDialog(this);
            string[] aDatas = frm.getDatas();

            if (aDatas.Length >= 2)
            {
                txt_Buy_Name2.Text = aDatas[1];
            }
        }

        /// <summary>
        /// Without VAT and with inclusive VAT the rate box shows 0.00. Only exclusive VAT shows and
        /// uses the logon rate.
        /// </summary>
        private void cbb_Vat_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first so that no-VAT and inclusive VAT both end at 0.00.
            txt_VAT_Rate.Text = "0.00";
            if (cbb_Vat_Type.SelectedIndex == 1)
            {
                // Example: a logon rate of 7 shows "7.00", which SumTotal reads back as the
                // percentage.
                txt_VAT_Rate.Text = LogonDatas.nVatRate.ToString("N2");
            }
            // The totals follow the VAT change at once.
            SumTotal();
        }

        private void bt_CS_Add_Click(object sender, EventArgs e)
        {
            // No setDatas is called here, unlike the name lookups, which pass "1".
            Form_Find_Supplier frm = new Form_Find_Supplier();
            frm.ShowDialog(this);
            string[] aDatas = frm.getDatas();

            if (aDatas.Length >= 2)
            {
                // The id in slot 0 and the name in slot 1 are added together so index pairing
                // holds; the same entry can be added more than once.
                aCS_id.Add(aDatas[0]);
                lb_CS_Name.Items.Add(aDatas[1]);
            }
        }

        /// <summary>
        /// The id list and the names list are removed at the same index to keep them paired.
        /// </summary>
        private void bt_CS_Delete_Click(object sender, EventArgs e)
        {
            if (lb_CS_Name.Items.Count > 0)
            {
                // SelectedIndex is −1 when nothing is selected, which leads to the prompt below.
                if (lb_CS_Name.SelectedIndex >= 0)
                {
                    // The id goes first while SelectedIndex still points at the row; removing the
                    // list item first would change the selection before the id could be removed.
                    aCS_id.RemoveAt(lb_CS_Name.SelectedIndex);
                    lb_CS_Name.Items.RemoveAt(lb_CS_Name.SelectedIndex);
                }
                else
                {
                    MessageBox.Show(this, "กรุณาเลือก ชื่อกรรมซื้อจ้าง", "แจ้งเตือน",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(this, "ไม่พบข้อมูล ที่จะลบ!", "แจ้งเตือน",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bt_CR_Add_Click(object sender, EventArgs e)
        {
            // Same lookup dialog as the purchase committee, also opened without setDatas.
            Form_Find_Supplier frm = new Form_Find_Supplier();
            frm.ShowDialog(this);
            string[] aDatas = frm.getDatas();

            if (aDatas.Length >= 2)
            {
                // Added in step with the name, keeping aCR_id paired with lb_CR_Name.
                aCR_id.Add(aDatas[0]);
                lb_CR_Name.Items.Add(aDatas[1]);
            }
        }

        private void bt_CR_Delete_Click(object sender, EventArgs e)
        {
            if (lb_CR_Name.Items.Count > 0)
            {
                if (lb_CR_Name.SelectedIndex >= 0)
                {
                    // The id is removed only if one exists at that position. The name is removed
                    // either way.
                    if (lb_CR_Name.SelectedIndex < aCR_id.Count)
                    {
                        aCR_id.RemoveAt(lb_CR_Name.SelectedIndex);
                    }
                    lb_CR_Name.Items.RemoveAt(lb_CR_Name.SelectedIndex);
                }
                else
                {
                    MessageBox.Show(this, "กรุณาเลือก ชื่อกรรมซื้อจ้าง", "แจ้งเตือน",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(this, "ไม่พบข้อมูล ที่จะลบ!", "แจ้งเตือน",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txt_Income_Amt_TextChanged(object sender, EventArgs e)
        {
        }

        private void bt_Find_Paid_GItem_Click(object sender, EventArgs e)
        {
            // The category list depends on the activity id, so nothing opens until one is set.
            if (txt_Activity_Id.Text != "")
            {
                Form_Find_Paid_GItem frm = new Form_Find_Paid_GItem();
                // Characters 10–11 of the activity id select the category list, so the id must be
                // at least 12 characters long (the box allows 12).
                frm.setDatas(txt_Activity_Id.Text.Trim().Substring(10, 2));
                frm.ShowDialog(this);
                string[] aDatas = frm.getDatas();

                // Only the first returned value, the "id, name" text, is kept.
                if (aDatas.Length >= 2)
                {
                    txt_Paid_GItem.Text = aDatas[0];
                }
            }
        }

        private void bt_DelItem_Click(object sender, EventArgs e)
        {
            if (dg_BuyItem.Rows.Count > 0)
            {
                DialogResult rr = MessageBox.Show(this, "คุณต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question);
                if (rr == DialogResult.Yes)
                {
                    // The grid is full-row select, so the first selected row is the row to remove.
                    dg_BuyItem.Rows.Remove(dg_BuyItem.SelectedRows[0]);
                }
                // Runs whether or not the row was removed. Remaining rows keep their shown
                // sequence, e.g. deleting row 2 of 3 leaves 1 and 3; Save1 renumbers item_no by
                // position, while Print1 prints cell 0 as shown.
                SumTotal();
            }
            else
            {
                MessageBox.Show(this, "ไม่มีรายการที่จะลบ!", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Item edits are blocked once a live purchase order exists for this cut-off. Otherwise the
        /// selected row is sent to the item dialog and written back in place.
        /// </summary>
        private void bt_EditItem_Click(object sender, EventArgs e)
        {
            if (dg_BuyItem.Rows.Count > 0)
            {
                DB_MIS1_WS xDB = new DB_MIS1_WS();
                // The check uses the number in txt_CutPaid_No, which is still empty for a request
                // that has not been saved.
                string cTemp = "select PO_No from mis.FA_PO_Head where CutPaid_No='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and  chk not in('x','X') ";
                DataSet mDataSet = xDB.SQLSelect(cTemp);
                if (mDataSet.Tables.Count > 0 && mDataSet.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(this, "แก้ไขรายการไม่ได้ เนื่องจากมีการออกใบสั่งซื้อจ้างแล้ว หากต้องการแก้ไขรายการให้ไปยกเลิกใบสั่งซื้อ/จ้าง ก่อน", "แจ้งเตือน",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Remaining in mode "2" keeps the saved-record rules in force after the
                    // refusal.
                    cEditStt = "2";
                }
                else
                {
                    Form_VCProcurement1_Add frm = new Form_VCProcurement1_Add();

                    // Eleven slots: slot 0 is the income amount, and slots 1–10 copy cells 1–10 of
                    // the selected row.
                    string[] xDatas = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
                    if (dg_BuyItem.Rows.Count > 0)
                    {
                        // Edit passes the income amount as slot 0, while add passes the current
                        // balance.
                        xDatas[0] = new Val(txt_Income_Amt.Text.Trim()).getDouble().ToString();
                        xDatas[1] = dg_BuyItem.SelectedRows[0].Cells[1].Value.ToString();
                        xDatas[2] = dg_BuyItem.SelectedRows[0].Cells[2].Value.ToString();
                        xDatas[3] = dg_BuyItem.SelectedRows[0].Cells[3].Value.ToString();
                        xDatas[4] = dg_BuyItem.SelectedRows[0].Cells[4].Value.ToString();
                        xDatas[5] = dg_BuyItem.SelectedRows[0].Cells[5].Value.ToString();
                        xDatas[6] = dg_BuyItem.SelectedRows[0].Cells[6].Value.ToString();
                        xDatas[7] = dg_BuyItem.SelectedRows[0].Cells[7].Value.ToString();
                        xDatas[8] = dg_BuyItem.SelectedRows[0].Cells[8].Value.ToString();
                        xDatas[9] = dg_BuyItem.SelectedRows[0].Cells[9].Value.ToString();
                        xDatas[10] = dg_BuyItem.SelectedRows[0].Cells[10].Value.ToString();
                        // Mode "2" tells the dialog that it is editing the values passed in.
                        frm.setDatas("2", xDatas);
                    }
                    frm.ShowDialog(this);
                    string[] aDatas = frm.getDatas();

                    // A dialog closed without confirming returns fewer than ten values, and the
                    // row is left unchanged.
                    if (aDatas.Length >= 10)
                    {
                        // The dialog's slots 0–9 go back into cells 1–10; cell 0 keeps its
                        // sequence number.
                        dg_BuyItem.SelectedRows[0].Cells[1].Value = aDatas[0];
                        dg_BuyItem.SelectedRows[0].Cells[2].Value = aDatas[1];
                        dg_BuyItem.SelectedRows[0].Cells[3].Value = aDatas[2];
                        dg_BuyItem.SelectedRows[0].Cells[4].Value = aDatas[3];
                        dg_BuyItem.SelectedRows[0].Cells[5].Value = aDatas[4];
                        dg_BuyItem.SelectedRows[0].Cells[6].Value = aDatas[5];
                        dg_BuyItem.SelectedRows[0].Cells[7].Value = aDatas[6];
                        dg_BuyItem.SelectedRows[0].Cells[8].Value = aDatas[7];
                        dg_BuyItem.SelectedRows[0].Cells[9].Value = aDatas[8];
                        dg_BuyItem.SelectedRows[0].Cells[10].Value = aDatas[9];
                    }
                    // Runs even if the dialog was cancelled, recomputing the totals from the grid.
                    SumTotal();
                }
            }
            else
            {
                MessageBox.Show(this, "ไม่มีรายการที่ต้องการแก้ไข!", "แจ้งเตือน",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Recomputes the paid amount, VAT and balance from the grid's total column (cell 6). Call
        /// it after any change to the items, the VAT type or the income.
        /// </summary>
        private void SumTotal()
        {
            Double nSum = 0.00, nVat = 0.00, nBalance = 0.00;
            // This conversion sits outside the try, so a non-numeric income text throws here. The
            // grid loop below swallows bad cells and keeps the partial sum.
            Double nIncome_Amt = Convert.ToDouble(txt_Income_Amt.Text.Trim());
            try
            {
                for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                {
                    // The first cell that fails conversion ends the loop, so rows after it are
                    // left out of the sum.
                    nSum = nSum + Convert.ToDouble(dg_BuyItem.Rows[i].Cells[6].Value);
                }
            }
            catch
            {
            }

            // The VAT mode comes from the first character of the combo text ("0", "1", "2"), so
            // the item texts must keep that leading digit.
            if (cbb_Vat_Type.Text.Substring(0, 1) == "1")
            {
                // Exclusive VAT: tax is added on top of the item total. Example: items 1,000.00 at
                // rate 7.00 give VAT 70.00 and a paid amount of 1,070.00.
                nVat = nSum * Convert.ToDouble(txt_VAT_Rate.Text.Trim()) / 100;
                // The paid amount now includes the tax, so the balance below drops by it too.
                nSum = nSum + nVat;
            }
            else if (cbb_Vat_Type.Text.Substring(0, 1) == "2")
            {
                // Inclusive VAT: tax is taken out of a total that already contains it, and the
                // paid amount stays the same. Example: 1,070.00 at rate 7 gives VAT 70.00 and paid
                // 1,070.00. This branch uses the logon rate, not the rate text box.
                nVat = nSum * LogonDatas.nVatRate / (100 + LogonDatas.nVatRate);
            }

            // Balance = income − paid. It can go negative; CheckValid refuses to save a negative
            // balance.
            nBalance = nIncome_Amt - nSum;
            // All three boxes get N2 text, which CheckValid, Save1 and Print1 read back.
            txt_Paid_Amt.Text = nSum.ToString("N2");
            txt_Vat_Amount.Text = nVat.ToString("N2");
            txt_Balance_Amt.Text = nBalance.ToString("N2");
        }

        /// <summary>
        /// Locks the entry fields and enables every document button, in the same way as view-only
        /// mode.
        /// </summary>
        private void DisableControlsForSaved()
        {
            // Unlike DisableControls, this leaves bt_Save and the item buttons as they were and
            // does not query for a purchase order.
            bt_Print_REQ.Enabled = true;
            bt_Print_PO.Enabled = true;
            bt_Print_RV.Enabled = true;
            bt_Print_VO.Enabled = true;
            bt_Print_Pay1.Enabled = true;

            bt_Edit.Enabled = false;
            bt_Delete.Enabled = false;
            bt_Find_Act.Enabled = false;

            pictureBox1.Enabled = false;
            rd_ProcessType1.Enabled = false;
            rd_ProcessType2.Enabled = false;
            rd_ProcessType3.Enabled = false;
            bt_Find_Paid_GItem.Enabled = false;
            bt_Find_Supp.Enabled = false;
            bt_Find_Supp2.Enabled = false;

            txt_Buy_Rem1.Enabled = false;
            txt_Buy_Rem2.Enabled = false;

            lb_CS_Name.Enabled = false;
            bt_CS_Add.Enabled = false;
            bt_CS_Delete.Enabled = false;

            lb_CR_Name.Enabled = false;
            bt_CR_Add.Enabled = false;
            bt_CR_Delete.Enabled = false;

            cbb_Buy_Type.Enabled = false;
            cbb_Vat_Type.Enabled = false;
            txt_VAT_Rate.Enabled = false;
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; unsaved grid and field changes are dropped.
            this.Close();
        }

        /// <summary>
        /// Unlocks the saved request for changes. The activity stays fixed and document printing is
        /// off until the next save.
        /// </summary>
        private void bt_Edit_Click(object sender, EventArgs e)
        {
            // cEditStt stays "2", so the next save takes Save1's update path and CheckValid
            // requires the net total to still equal nChkPaidAmt.
            bt_Save.Enabled = true;
            bt_Find_Act.Enabled = false;

            pictureBox1.Enabled = true;
            rd_ProcessType1.Enabled = true;
            rd_ProcessType2.Enabled = true;
            rd_ProcessType3.Enabled = true;
            bt_Find_Paid_GItem.Enabled = true;
            bt_Find_Supp.Enabled = true;
            bt_Find_Supp2.Enabled = true;

            txt_Buy_Rem1.Enabled = true;
            txt_Buy_Rem2.Enabled = true;

            lb_CS_Name.Enabled = true;
            bt_CS_Add.Enabled = true;
            bt_CS_Delete.Enabled = true;

            lb_CR_Name.Enabled = true;
            bt_CR_Add.Enabled = true;
            bt_CR_Delete.Enabled = true;

            cbb_Buy_Type.Enabled = true;
            cbb_Vat_Type.Enabled = true;
            txt_VAT_Rate.Enabled = true;

            // The item buttons are enabled, but bt_EditItem_Click still refuses while a live
            // purchase order exists.
            bt_AddItem.Enabled = true;
            bt_EditItem.Enabled = true;
            bt_DelItem.Enabled = true;

            // bt_Print_PO is not changed here, so it keeps whatever state it had.
            bt_Print_REQ.Enabled = false;
            bt_Print_RV.Enabled = false;
            bt_Print_VO.Enabled = false;
            bt_Print_Pay1.Enabled = false;
        }

        /// <summary>
        /// Cancels a saved request by soft delete (chk = 'X') and gives its paid amount back to the
        /// activity. It is refused once finance has marked it "B" or its chk is "P". It goes ahead
        /// only when FinanceChk, Chk and PlanChk are all blank; any other flag combination does
        /// nothing and shows no message.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            DB_MIS1_WS xDB = new DB_MIS1_WS();
            wr_GenSQLStatement xSQL = new wr_GenSQLStatement();
            // A request already cancelled elsewhere is no longer found.
            DataSet mDataSet = xDB.SQLSelect("select FinanceChk, PlanChk, chk, CutPaid_No, Cut_Amt from mis.FA_ActivityPaid where chk not in('x','X') and CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
            // Also reached when the row is already flagged 'x' or 'X', since the query filters
            // those rows out.
            if (mDataSet.Tables.Count == 0 || mDataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (mDataSet.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "B")
            {
                MessageBox.Show(this, "ยกเลิกเลขที่ตัดยอด " + mDataSet.Tables[0].Rows[0]["CutPaid_No"].ToString().Trim() + " ไม่ได้! เนื่องจากได้ทำงบหน้าในใบสำคัญเบิกเงินแล้ว", "แจ้งเตือน",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (mDataSet.Tables[0].Rows[0]["Chk"].ToString().Trim() == "P")
            {
                MessageBox.Show(this, "ยกเลิกเลขที่ตัดยอด " + mDataSet.Tables[0].Rows[0]["CutPaid_No"].ToString().Trim() + " ไม่ได้! เนื่องจากมีการจ่ายเงินแล้ว", "แจ้งเตือน",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (mDataSet.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "" && mDataSet.Tables[0].Rows[0]["Chk"].ToString().Trim() == "" && mDataSet.Tables[0].Rows[0]["PlanChk"].ToString().Trim() == "")
            {
                DialogResult rr = MessageBox.Show(this, "ต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question);
                if (rr == DialogResult.Yes)
                {
                    // Only the paid row and the head row are flagged 'X'; items,
                    // mis.FA_ActivityPaid2 and the committee lists keep their rows.
                    xSQL.AddStatement("update mis.FA_ActivityPaid set chk = 'X' where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                    xSQL.AddStatement("update mis.FA_Buy_head set chk = 'X' where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                    // Reverses the increment made at insert time, using the stored amount, not
                    // the total on screen, which an unsaved edit may have changed.
                    xSQL.AddStatement("update mis.FA_Activity set Paid_Amt = Paid_Amt - " +
                                    new Val(mDataSet.Tables[0].Rows[0]["Cut_Amt"].ToString().Trim()).getDouble() + 
                                    " where Act_Id = '" + 
                                    SqlText(txt_Activity_Id.Text.Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                    // The three updates go in one batch, and any positive count is taken as
                    // success.
                    if (xDB.SQLExecuteRun(xSQL.Serialization()) > 0)
                    {
                        MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The form closes after a confirmed cancel whether or not the batch succeeded.
                    this.Close();
                }
            }
        }

        private void bt_Print_REQ_Click(object sender, EventArgs e)
        {
            Print1();
        }

        /// <summary>
        /// Fills the request form from the Word template. The template is copied to a "_p" file
        /// first and only the copy is edited, so the template stays untouched.
        /// </summary>
        private void Print1()
        {
            // Disabled while the document is built, and enabled again on both paths below.
            bt_Print_REQ.Enabled = false;

            DB_MIS1_WS xDB = new DB_MIS1_WS();
            // Reads the head joined to activity (on Act_id and Dep_id), project, department and
            // fund account names for the template tags.
            string cSql = "\r\n" +
                          "select a.*,isnull(b.FA_Name,' ') as FA_Name from \r\n" +
                          "(select a.*,isnull(b.Dep_Name,' ') as Dep_Name from\r\n" +
                          "(select a.*,isnull(b.Project_Name,' ') as Project_Name from\r\n" +
                          "(select a.CutPaid_No,a.Act_id,isnull(b.Act_Name,' ') as Act_Name,a.Dep_id,\r\n" +
                          "b.FA_Id,\r\n" +
                          "b.Project_Id,\r\n" +
                          "a.CutPaid_Order \r\n" +
                          "from mis.FA_buy_head a\r\n" +
                          "left join (select * from mis.FA_Activity where FA_Id='" + SqlText(LogonDatas.cFAId) + "' and CHK not in('x','X') ) b on a.Act_id=b.Act_Id and a.Dep_id=b.Dep_Id) a\r\n" +
                          "left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + "' ) b on " +
                          "a.Project_Id=b.Project_Id ) a\r\n" +
                          "left join mis.Department b on a.Dep_id=b.Dep_Id) a\r\n" +
                          "left join (select * from mis.FA_FundAccount where FA_Id='" + SqlText(LogonDatas.cFAId) + "' ) b on a.FA_Id=b.FA_id\r\n" +
                          "where a.CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + "' ";
            DataSet mDataSet = xDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0 && mDataSet.Tables[0].Rows.Count > 0)
            {
                Naga_File mNaga = new Naga_File();
                // Both names are built from LogonDatas.cReportPath, and the filled copy
                // psd01_p.doc is what the user sees.
                mNaga.CopyFile(LogonDatas.cReportPath + "psd01.doc", LogonDatas.cReportPath + "psd01_p.doc", true, true);

                msWord mWord = new msWord();
                // If Open returns false no tags are replaced, but SetVisible below still runs.
                if (mWord.Open(LogonDatas.cReportPath + "psd01_p.doc", false) == true)
                {
                    // Parsed from the cut-off date box so that day, month and year can be printed
                    // separately.
                    ThaiDate mDate = new ThaiDate(txt_CutPaid_Date.Text.Trim());

                    mWord.Replace("[cNo]", txt_CutPaid_No.Text.Trim());
                    mWord.Replace("[cNo]", txt_CutPaid_No.Text.Trim());
                    mWord.Replace("[cProjectId]", mDataSet.Tables[0].Rows[0]["Project_id"].ToString().Trim());
                    mWord.Replace("[cProjectName]", mDataSet.Tables[0].Rows[0]["Project_Name"].ToString().Trim());
                    mWord.Replace("[cDeptId]", mDataSet.Tables[0].Rows[0]["Dep_Id"].ToString().Trim());
                    mWord.Replace("[cDepartment]", mDataSet.Tables[0].Rows[0]["Dep_Name"].ToString().Trim());
                    mWord.Replace("[cFAId]", mDataSet.Tables[0].Rows[0]["FA_Id"].ToString().Trim());
                    mWord.Replace("[cFAName]", mDataSet.Tables[0].Rows[0]["FA_Name"].ToString().Trim());
                    mWord.Replace("[cDate]", mDate.getThaiDay() + " เดือน " + mDate.getThaiMonth() + " พ.ศ. " + mDate.getThaiYear());
                    mWord.Replace("[cName]", txt_Buy_Name1.Text.Trim());
                    mWord.Replace("[cDepartment]", LogonDatas.cUserDep_Name);
                    // Each process-type box prints "[ ]" or a tick, matching the radio buttons.
                    string cType1 = "[ ]", cType2 = "[ ]", cType3 = "[ ]";
                    if (rd_ProcessType1.Checked == true) cType1 = "[✓]";
                    if (rd_ProcessType2.Checked == true) cType2 = "[✓]";
                    if (rd_ProcessType3.Checked == true) cType3 = "[✓]";
                    mWord.Replace("[t1]", cType1);
                    mWord.Replace("[t2]", cType2);
                    mWord.Replace("[t3]", cType3);

                    // The item count is the grid's row count, which includes any unsaved rows.
                    mWord.Replace("[cNum]", dg_BuyItem.Rows.Count.ToString());
                    mWord.Replace("[cRem]", txt_Buy_Rem1.Text.Trim());

                    string cP1 = "[ ]", cP2 = "[ ]", cP3 = "[ ]", cP4 = "[ ]";
                    string cP1Name = "               ";
                    string cP2Name = "               ";
                    string cP3Name = "               ";
                    // The text after the comma is the category name; a category text without a
                    // comma would leave no second entry for the cases below.
                    string[] aPaidType1 = txt_Paid_GItem.Text.Trim().Split(',');
                    // The first three characters of the money category pick which box is ticked.
                    // The name shown is the text after the comma. Category 321 ticks its box
                    // without a name.
                    switch (txt_Paid_GItem.Text.Trim().Substring(0, 3))
                    {
                        case "213":
                            cP1 = "[✓]";
                            cP1Name = aPaidType1[1].Trim();
                            break;
                        case "212":
                            cP2 = "[✓]";
                            cP2Name = aPaidType1[1].Trim();
                            break;
                        case "311":
                            cP3 = "[✓]";
                            cP3Name = aPaidType1[1].Trim();
                            break;
                        case "321":
                            cP4 = "[✓]";
                            break;
                    }
                    // Any other category prefix leaves all four boxes as "[ ]" and the names as
                    // blank padding.
                    mWord.Replace("[p1]", cP1);
                    mWord.Replace("[p2]", cP2);
                    mWord.Replace("[p3]", cP3);
                    mWord.Replace("[p4]", cP4);
                    mWord.Replace("[cP1Name]", cP1Name);
                    mWord.Replace("[cP2Name]", cP2Name);
                    mWord.Replace("[cP3Name]", cP3Name);

                    mWord.Replace("[cWork]", mDataSet.Tables[0].Rows[0]["Project_Name"].ToString().Trim());
                    mWord.Replace("[cActivityName]", mDataSet.Tables[0].Rows[0]["Act_Name"].ToString().Trim());
                    mWord.Replace("[cActivityId]", mDataSet.Tables[0].Rows[0]["Act_id"].ToString().Trim());
                    mWord.Replace("[cCut]", mDataSet.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim());
                    mWord.Replace("[cIncomeAmt]", txt_Income_Amt.Text.Trim());
                    mWord.Replace("[cCutAmt]", txt_Paid_Amt.Text.Trim());
                    mWord.Replace("[cBalanceAmt]", txt_Balance_Amt.Text.Trim());
                    mWord.Replace("[cName2]", txt_Buy_Name2.Text.Trim());
                    mWord.Replace("[cDepartment]", mDataSet.Tables[0].Rows[0]["Dep_Name"].ToString().Trim());
                    mWord.Replace("[cRem2]", txt_Buy_Rem2.Text.Trim());

                    //ข้อมูลตารางเช็ค
                    if (lb_CS_Name.Items.Count > lb_CR_Name.Items.Count)
                    {
                        // The rows requested are the longer committee list minus one; e.g. three
                        // purchase and two inspection names ask for two.
                        mWord.InsertTableRows(2, 1, 1, lb_CS_Name.Items.Count - 1);
                    }
                    else
                    {
                        mWord.InsertTableRows(2, 1, 1, lb_CR_Name.Items.Count - 1);
                    }

                    // Purchase names fill columns 1–2 and inspection names columns 3–4, both
                    // starting at row 1 of the same table, so the two lists print side by side.
                    int iRow = 1;
                    if (lb_CS_Name.Items.Count > 0)
                    {
                        for (int i = 0; i < lb_CS_Name.Items.Count; i++)
                        {
                            mWord.SetTableCell(2, iRow, 1, ((i + 1)) + ".");
                            mWord.SetTableCell(2, iRow, 2, lb_CS_Name.Items[i].ToString());
                            iRow++;
                        }
                    }

                    iRow = 1;
                    string cPos = "";
                    if (lb_CR_Name.Items.Count > 0)
                    {
                        for (int i = 0; i < lb_CR_Name.Items.Count; i++)
                        {
                            // The first inspection member is printed as chairman and the rest as
                            // members.
                            if (i == 0)
                            {
                                cPos = "ประธานกรรมการ";
                            }
                            if (i >= 1)
                            {
                                cPos = "กรรมการ";
                            }
                            mWord.SetTableCell(2, iRow, 3, ((i + 1)) + ".");
                            mWord.SetTableCell(2, iRow, 4, lb_CR_Name.Items[i].ToString() + "  " + cPos);
                            iRow++;
                        }
                    }

                    //ข้อมูลตารางรายการสิ้นค้า
                    if (dg_BuyItem.Rows.Count >= 1)
                    {
                        // Example: for 5 items 4 rows are requested, and the loop below fills rows
                        // 3 to 7.
                        mWord.InsertTableRows(3, 3, 1, dg_BuyItem.Rows.Count - 1);
                    }

                    int iBRow = 3;
                    for (int i = 0; i < dg_BuyItem.Rows.Count; i++)
                    {
                        // The printed columns are sequence, item text, old price, quantity, price
                        // and line total; unit, GPSC and supplier are not printed.
                        mWord.SetTableCell(3, iBRow, 1, dg_BuyItem.Rows[i].Cells[0].Value.ToString());
                        mWord.SetTableCell(3, iBRow, 2, dg_BuyItem.Rows[i].Cells[1].Value.ToString());
                        mWord.SetTableCell(3, iBRow, 3, dg_BuyItem.Rows[i].Cells[3].Value.ToString());
                        mWord.SetTableCell(3, iBRow, 4, dg_BuyItem.Rows[i].Cells[4].Value.ToString());
                        mWord.SetTableCell(3, iBRow, 5, dg_BuyItem.Rows[i].Cells[5].Value.ToString());
                        mWord.SetTableCell(3, iBRow, 6, dg_BuyItem.Rows[i].Cells[6].Value.ToString());
                        iBRow++;
                    }

                    //ข้อมูลท้ายสุด
                    mWord.Replace("[cVAT]", txt_VAT_Rate.Text.Trim());
                    mWord.Replace("[tax_amount]", txt_Vat_Amount.Text.Trim());
                    // The amount is also written out in Thai words from the paid total.
                    mWord.Replace("[cAmount]", new BahtText().getBahtText(new Val(txt_Paid_Amt.Text.Trim()).getDouble()));
                    mWord.Replace("[total]", txt_Paid_Amt.Text.Trim());
                }
                // The document is shown even when Open failed.
                mWord.SetVisible(true);
                bt_Print_REQ.Enabled = true;
            }
            else
            {
                bt_Print_REQ.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Print_PO_Click(object sender, EventArgs e)
        {
            DB_MIS1_WS xDB = new DB_MIS1_WS();
            // Created before the grid check; with an empty grid it is never shown, but
            // DisableControls still runs below.
            Form_VCProcurement1_PO frm = new Form_VCProcurement1_PO();
            if (dg_BuyItem.Rows.Count > 0)
            {
                string cProcessType = "";
                // Same 0–2 process codes as Save1.
                if (rd_ProcessType1.Checked == true) cProcessType = "0";
                else if (rd_ProcessType2.Checked == true) cProcessType = "1";
                else cProcessType = "2";

                string cB_Type = "";
                // The supplier type is looked up by matching the first item's supplier id against
                // tax_no.
                DataSet mDataSet = xDB.SQLSelect("select supp_type from mis.gf_Supplier where tax_no = '" + SqlText(dg_BuyItem.Rows[0].Cells[9].Value.ToString()) + "' ");
                if (mDataSet.Tables.Count > 0)
                {
                    if (mDataSet.Tables[0].Rows.Count > 0)
                    {
                        cB_Type = mDataSet.Tables[0].Rows[0]["supp_type"].ToString().Trim();
                    }
                }

                // Ten slots, labelled field by field below; the supplier comes from the first item
                // alone, which CheckValid makes the same for all items.
                string[] aDatas = new string[] { "", "", "", "", "", "", "", "", "", "" };
                aDatas[0] = dg_BuyItem.Rows[0].Cells[9].Value.ToString();       //Supp ID
                // The PO dialog takes the process type as 1–3, one more than the stored 0–2 code.
                aDatas[1] = (new Val(cProcessType).getInt() + 1).ToString("0"); //Process Type
                aDatas[2] = cB_Type;                                            //Supp Biz Type    
                aDatas[3] = dg_BuyItem.Rows[0].Cells[10].Value.ToString();      //Supp Name      
                aDatas[4] = txt_Buy_Name2.Text.Trim();                          //Name2
                // The first six characters are the category id, as in Save1.
                aDatas[5] = txt_Paid_GItem.Text.Trim().Substring(0, 6);         //จ่ายจาก หมวดเงิน      
                aDatas[6] = txt_VAT_Rate.Text.Trim();                           //VAT Rate
                aDatas[7] = txt_Vat_Amount.Text.Trim();                         //VAT Amount
                aDatas[8] = txt_Paid_Amt.Text.Trim();                           //Paid Amount
                aDatas[9] = txt_CutPaid_No.Text.Trim();                         //cutpaid no

                // Mode "1" is set first and replaced by "2" below when a purchase order already
                // exists.
                frm.setDatas("1", aDatas);
                mDataSet = xDB.SQLSelect("select PO_No,PO_Date,PO_DueDate from mis.FA_PO_Head where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and chk not in('x','X')");
                if (mDataSet.Tables.Count > 0)
                {
                    if (mDataSet.Tables[0].Rows.Count > 0)
                    {
                        // When a live purchase order already exists, the dialog is reopened in
                        // mode "2" on the same data.
                        frm.setDatas("2", aDatas);
                    }
                }

                frm.ShowDialog(this);
            }
            // Recomputed after the PO dialog so that a newly created order enables the later
            // documents.
            DisableControls();
        }

        private void bt_Print_RV_Click(object sender, EventArgs e)
        {
            Form_VCProcurement1_RV frm = new Form_VCProcurement1_RV();

            // Seven slots; the last three take the first three inspection names and stay empty
            // when the list is shorter.
            string[] aDatas = new string[] { "", "", "", "", "", "", "" };
            string cProcessType = "";
            if (rd_ProcessType1.Checked == true) cProcessType = "0";
            else if (rd_ProcessType2.Checked == true) cProcessType = "1";
            else cProcessType = "2";

            aDatas[0] = txt_CutPaid_No.Text.Trim();
            // Passed as the stored 0–2 code, whereas the purchase-order dialog gets 1–3.
            aDatas[1] = cProcessType;
            // The receipt dialog gets only the first two characters of the money category.
            aDatas[2] = txt_Paid_GItem.Text.Substring(0, 2).Trim();
            aDatas[3] = txt_Buy_Rem1.Text.Trim();
            if (lb_CR_Name.Items.Count > 0)
            {
                aDatas[4] = lb_CR_Name.Items[0].ToString();
            }
            if (lb_CR_Name.Items.Count > 1)
            {
                aDatas[5] = lb_CR_Name.Items[1].ToString();
            }
            if (lb_CR_Name.Items.Count > 2)
            {
                aDatas[6] = lb_CR_Name.Items[2].ToString();
            }
            frm.setDatas("1", aDatas);
            frm.ShowDialog(this);
        }

        private void bt_Print_VO_Click(object sender, EventArgs e)
        {
            // Disabled while the sheet is filled, and enabled again on both paths.
            bt_Print_VO.Enabled = false;
            //รายละเอียดสินค้า
            DB_MIS1_WS xDB = new DB_MIS1_WS();
            // Items come from the saved rows, not the grid, so unsaved grid changes do not appear
            // on the sheet.
            string cSql = "select * from mis.FA_Buy_Item where chk not in('x','X') and CutPaid_No='" + SqlText(txt_CutPaid_No.Text.Trim()) + "' order by item_no";
            DataSet mDataSet = xDB.SQLSelect(cSql);
            if (mDataSet.Tables.Count > 0 && mDataSet.Tables[0].Rows.Count > 0)
            {
                Naga_File mNaga = new Naga_File();
                // As in Print1, only the _p copy of the template is opened and filled.
                mNaga.CopyFile(LogonDatas.cReportPath + "vo01.xls", LogonDatas.cReportPath + "vo01_p.xls", true, true);

                msExcel mExcel = new msExcel();
                if (mExcel.Open(LogonDatas.cReportPath + "vo01_p.xls", "Sheet1", false) == true)
                {
                    ThaiDate mDate = new ThaiDate();
                    // Single-element arrays serve as plain running values: nTemp holds the current
                    // line total and nAmounts the sum.
                    Double[] nAmounts = new Double[1] { 0 };
                    Double[] nTemp = new Double[1] { 0 };

                    mExcel.Cells(2, 1, " ใบเบิกที่ " + txt_CutPaid_No.Text.Trim());
                    // The header shows today's date, not the cut-off date.
                    mExcel.Cells(2, 5, " วันที่  : " + mDate.getThaiDay() + " เดือน " + mDate.getThaiMonth() + " พ.ศ. " + mDate.getThaiYear());

                    int iRowStart = 8, nAddRows = 0;

                    // The sheet's item area starts at row 8 and has fixed rows. Rows are inserted
                    // only when there are more than 19 items. The total cell at row 27 moves down
                    // by the same number of added rows.
                    if (mDataSet.Tables[0].Rows.Count > 19)
                    {
                        // Example: 25 items ask for 24 extra rows at A9:I9, the items go to rows 8
                        // to 32, and the total moves from row 27 to row 51.
                        mExcel.InsertRows("A9", "I9", mDataSet.Tables[0].Rows.Count - 1);
                        nAddRows = mDataSet.Tables[0].Rows.Count - 1;
                    }

                    for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                    {
                        nTemp[0] = Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Total_Amt"].ToString().Trim());
                        mExcel.Cells(iRowStart, 1, (i + 1).ToString("0"));
                        mExcel.Cells(iRowStart, 2, mDataSet.Tables[0].Rows[i]["Item"].ToString().Trim());
                        mExcel.Cells(iRowStart, 3, Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Price"].ToString().Trim()).ToString("N2"));
                        mExcel.Cells(iRowStart, 4, Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Num"].ToString().Trim()).ToString("N2"));
                        mExcel.Cells(iRowStart, 5, Convert.ToDouble(mDataSet.Tables[0].Rows[i]["Total_Amt"].ToString().Trim()).ToString("N2"));
                        iRowStart++;

                        nAmounts[0] += nTemp[0];
                    }
                    mExcel.Cells(27 + nAddRows, 5, nAmounts[0].ToString("N2"));
                }
                bt_Print_VO.Enabled = true;
                mExcel.SetVisible(true);
            }
            else
            {
                bt_Print_VO.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน",
                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bt_Print_Pay1_Click(object sender, EventArgs e)
        {
            Form_VCProcurement1_Pay1 frm = new Form_VCProcurement1_Pay1();
            // Only the cut-off number is passed to the payment dialog.
            frm.setDatas("1", txt_CutPaid_No.Text.Trim());
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Sets control states from cEditStt. Everything is first enabled, then restricted. "1":
        /// lookups and save stay off until an activity is chosen. "2": fields are locked, edit and
        /// cancel are enabled, and the receipt, withdrawal and payment documents are offered only
        /// once a live purchase order exists. "3": view only, with every document enabled.
        /// </summary>
        private void DisableControls()
        {
            // Item buttons start off in every mode; bt_Find_Act_Click, bt_AddItem_Click and
            // bt_Edit_Click turn them on later.
            bt_AddItem.Enabled = false;
            bt_EditItem.Enabled = false;
            bt_DelItem.Enabled = false;

            bt_Print_REQ.Enabled = false;
            bt_Print_PO.Enabled = false;
            bt_Print_RV.Enabled = false;
            bt_Print_VO.Enabled = false;
            bt_Print_Pay1.Enabled = false;

            bt_Edit.Enabled = false;
            bt_Delete.Enabled = false;

            // Everything below is enabled first, so each mode block only has to switch off what it
            // forbids.
            bt_Save.Enabled = true;
            bt_Find_Act.Enabled = true;

            pictureBox1.Enabled = true;
            rd_ProcessType1.Enabled = true;
            rd_ProcessType2.Enabled = true;
            rd_ProcessType3.Enabled = true;
            bt_Find_Paid_GItem.Enabled = true;
            bt_Find_Supp.Enabled = true;
            bt_Find_Supp2.Enabled = true;

            txt_Buy_Rem1.Enabled = true;
            txt_Buy_Rem2.Enabled = true;

            lb_CS_Name.Enabled = true;
            bt_CS_Add.Enabled = true;
            bt_CS_Delete.Enabled = true;

            lb_CR_Name.Enabled = true;
            bt_CR_Add.Enabled = true;
            bt_CR_Delete.Enabled = true;

            cbb_Buy_Type.Enabled = true;
            cbb_Vat_Type.Enabled = true;
            txt_VAT_Rate.Enabled = true;

            // New request: lookups, committee buttons and save wait for bt_Find_Act_Click, which
            // enables them once an activity is chosen.
            if (cEditStt == "1")
            {
                bt_Find_Paid_GItem.Enabled = false;
                bt_Find_Supp.Enabled = false;
                bt_Find_Supp2.Enabled = false;
                bt_CS_Add.Enabled = false;
                bt_CS_Delete.Enabled = false;
                bt_CR_Add.Enabled = false;
                bt_CR_Delete.Enabled = false;

                bt_Save.Enabled = false;
            }

            if (cEditStt == "2")
            {
                // A live purchase order is any mis.FA_PO_Head row for this cut-off whose chk is
                // not 'x' or 'X'.
                DB_MIS1_WS xDB = new DB_MIS1_WS();
                DataSet mDataSet = xDB.SQLSelect("select PO_No from mis.FA_PO_Head where CutPaid_No = '" + SqlText(txt_CutPaid_No.Text.Trim()) + "' and chk not in('x','X') ");
                if (mDataSet.Tables.Count > 0)
                {
                    if (mDataSet.Tables[0].Rows.Count > 0)
                    {
                        bt_Print_RV.Enabled = true;
                        bt_Print_VO.Enabled = true;
                        bt_Print_Pay1.Enabled = true;
                    }
                }

                // The request and purchase-order documents are offered in mode "2" whether or not
                // an order exists.
                bt_Print_REQ.Enabled = true;
                bt_Print_PO.Enabled = true;

                bt_Find_Act.Enabled = false;

                pictureBox1.Enabled = false;
                rd_ProcessType1.Enabled = false;
                rd_ProcessType2.Enabled = false;
                rd_ProcessType3.Enabled = false;
                bt_Find_Paid_GItem.Enabled = false;
                bt_Find_Supp.Enabled = false;
                bt_Find_Supp2.Enabled = false;

                txt_Buy_Rem1.Enabled = false;
                txt_Buy_Rem2.Enabled = false;

                lb_CS_Name.Enabled = false;
                bt_CS_Add.Enabled = false;
                bt_CS_Delete.Enabled = false;

                lb_CR_Name.Enabled = false;
                bt_CR_Add.Enabled = false;
                bt_CR_Delete.Enabled = false;

                cbb_Buy_Type.Enabled = false;
                cbb_Vat_Type.Enabled = false;
                txt_VAT_Rate.Enabled = false;
                bt_Save.Enabled = false;
                // Of the three modes, only this one enables edit and cancel.
                bt_Edit.Enabled = true;
                bt_Delete.Enabled = true;
            }

            if (cEditStt == "3")
            {
                bt_Save.Enabled = false;

                bt_Find_Act.Enabled = false;

                pictureBox1.Enabled = false;
                rd_ProcessType1.Enabled = false;
                rd_ProcessType2.Enabled = false;
                rd_ProcessType3.Enabled = false;
                bt_Find_Paid_GItem.Enabled = false;
                bt_Find_Supp.Enabled = false;
                bt_Find_Supp2.Enabled = false;

                txt_Buy_Rem1.Enabled = false;
                txt_Buy_Rem2.Enabled = false;

                lb_CS_Name.Enabled = false;
                bt_CS_Add.Enabled = false;
                bt_CS_Delete.Enabled = false;

                lb_CR_Name.Enabled = false;
                bt_CR_Add.Enabled = false;
                bt_CR_Delete.Enabled = false;

                cbb_Buy_Type.Enabled = false;
                cbb_Vat_Type.Enabled = false;
                txt_VAT_Rate.Enabled = false;

                // View-only mode enables all five document buttons without checking for a purchase
                // order.
                bt_Print_REQ.Enabled = true;
                bt_Print_PO.Enabled = true;
                bt_Print_RV.Enabled = true;
                bt_Print_VO.Enabled = true;
                bt_Print_Pay1.Enabled = true;

                bt_Edit.Enabled = false;
                bt_Delete.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when disposing, then lets the base form dispose its
            // controls.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_VCProcurement1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bt_Find_Act = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Activity_Id = new System.Windows.Forms.TextBox();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_CutPaid_Date = new System.Windows.Forms.TextBox();
            this.txt_CutPaid_No = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Act_Name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Project_Name = new System.Windows.Forms.TextBox();
            this.rd_ProcessType3 = new System.Windows.Forms.RadioButton();
            this.rd_ProcessType2 = new System.Windows.Forms.RadioButton();
            this.rd_ProcessType1 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Buy_Name1 = new System.Windows.Forms.TextBox();
            this.bt_Find_Supp = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Buy_Name2 = new System.Windows.Forms.TextBox();
            this.bt_Find_Supp2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Buy_Rem1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Buy_Rem2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbb_Buy_Type = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbb_Vat_Type = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_VAT_Rate = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.bt_CS_Add = new System.Windows.Forms.Button();
            this.bt_CR_Add = new System.Windows.Forms.Button();
            this.dg_BuyItem = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activity_create = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount_budget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Using_money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_AddItem = new System.Windows.Forms.Button();
            this.bt_EditItem = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_DelItem = new System.Windows.Forms.Button();
            this.bt_Print_REQ = new System.Windows.Forms.Button();
            this.bt_Print_RV = new System.Windows.Forms.Button();
            this.bt_Print_VO = new System.Windows.Forms.Button();
            this.bt_Print_Pay1 = new System.Windows.Forms.Button();
            this.bt_Print_PO = new System.Windows.Forms.Button();
            this.txt_Vat_Amount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Income_Amt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Paid_Amt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_Balance_Amt = new System.Windows.Forms.TextBox();
            this.lb_CS_Name = new System.Windows.Forms.ListBox();
            this.lb_CR_Name = new System.Windows.Forms.ListBox();
            this.bt_CS_Delete = new System.Windows.Forms.Button();
            this.bt_CR_Delete = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.txt_Paid_GItem = new System.Windows.Forms.TextBox();
            this.bt_Find_Paid_GItem = new System.Windows.Forms.Button();
            this.bt_Edit = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyItem)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_Find_Act
            // 
            this.bt_Find_Act.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Act.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Act.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Act.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Act.Image")));
            this.bt_Find_Act.Location = new System.Drawing.Point(284, 11);
            this.bt_Find_Act.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Act.Name = "bt_Find_Act";
            this.bt_Find_Act.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Act.TabIndex = 0;
            this.bt_Find_Act.UseVisualStyleBackColor = true;
            this.bt_Find_Act.Click += new System.EventHandler(this.bt_Find_Act_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(27, 15);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 26);
            this.label11.TabIndex = 157;
            this.label11.Text = "รหัสกิจกรรม";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Activity_Id
            // 
            this.txt_Activity_Id.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Activity_Id.Location = new System.Drawing.Point(117, 11);
            this.txt_Activity_Id.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Activity_Id.MaxLength = 12;
            this.txt_Activity_Id.Name = "txt_Activity_Id";
            this.txt_Activity_Id.ReadOnly = true;
            this.txt_Activity_Id.Size = new System.Drawing.Size(166, 34);
            this.txt_Activity_Id.TabIndex = 0;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.monthCalendar1.Location = new System.Drawing.Point(733, 49);
            this.monthCalendar1.Margin = new System.Windows.Forms.Padding(7);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowTodayCircle = false;
            this.monthCalendar1.TabIndex = 163;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(962, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 162;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(734, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 26);
            this.label2.TabIndex = 161;
            this.label2.Text = "วันที่ตัดยอด";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_CutPaid_Date
            // 
            this.txt_CutPaid_Date.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_CutPaid_Date.Location = new System.Drawing.Point(821, 12);
            this.txt_CutPaid_Date.Margin = new System.Windows.Forms.Padding(2);
            this.txt_CutPaid_Date.MaxLength = 10;
            this.txt_CutPaid_Date.Name = "txt_CutPaid_Date";
            this.txt_CutPaid_Date.ReadOnly = true;
            this.txt_CutPaid_Date.Size = new System.Drawing.Size(138, 34);
            this.txt_CutPaid_Date.TabIndex = 2;
            // 
            // txt_CutPaid_No
            // 
            this.txt_CutPaid_No.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_CutPaid_No.Location = new System.Drawing.Point(578, 11);
            this.txt_CutPaid_No.Margin = new System.Windows.Forms.Padding(2);
            this.txt_CutPaid_No.MaxLength = 8;
            this.txt_CutPaid_No.Name = "txt_CutPaid_No";
            this.txt_CutPaid_No.ReadOnly = true;
            this.txt_CutPaid_No.Size = new System.Drawing.Size(152, 34);
            this.txt_CutPaid_No.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(463, 15);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 26);
            this.label3.TabIndex = 164;
            this.label3.Text = "เลขที่การตัดยอด";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(35, 54);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 26);
            this.label10.TabIndex = 167;
            this.label10.Text = "ชื่อกิจกรรม";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Act_Name
            // 
            this.txt_Act_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Act_Name.Location = new System.Drawing.Point(117, 51);
            this.txt_Act_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Act_Name.MaxLength = 2;
            this.txt_Act_Name.Name = "txt_Act_Name";
            this.txt_Act_Name.ReadOnly = true;
            this.txt_Act_Name.Size = new System.Drawing.Size(842, 34);
            this.txt_Act_Name.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(49, 92);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 26);
            this.label6.TabIndex = 174;
            this.label6.Text = "โครงการ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Project_Name
            // 
            this.txt_Project_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Project_Name.Location = new System.Drawing.Point(117, 89);
            this.txt_Project_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Project_Name.MaxLength = 12;
            this.txt_Project_Name.Name = "txt_Project_Name";
            this.txt_Project_Name.ReadOnly = true;
            this.txt_Project_Name.Size = new System.Drawing.Size(843, 34);
            this.txt_Project_Name.TabIndex = 4;
            // 
            // rd_ProcessType3
            // 
            this.rd_ProcessType3.AutoSize = true;
            this.rd_ProcessType3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_ProcessType3.Location = new System.Drawing.Point(252, 130);
            this.rd_ProcessType3.Name = "rd_ProcessType3";
            this.rd_ProcessType3.Size = new System.Drawing.Size(51, 30);
            this.rd_ProcessType3.TabIndex = 3;
            this.rd_ProcessType3.Text = "เช่า";
            this.rd_ProcessType3.UseVisualStyleBackColor = true;
            // 
            // rd_ProcessType2
            // 
            this.rd_ProcessType2.AutoSize = true;
            this.rd_ProcessType2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_ProcessType2.Location = new System.Drawing.Point(185, 130);
            this.rd_ProcessType2.Name = "rd_ProcessType2";
            this.rd_ProcessType2.Size = new System.Drawing.Size(52, 30);
            this.rd_ProcessType2.TabIndex = 2;
            this.rd_ProcessType2.Text = "จ้าง";
            this.rd_ProcessType2.UseVisualStyleBackColor = true;
            // 
            // rd_ProcessType1
            // 
            this.rd_ProcessType1.AutoSize = true;
            this.rd_ProcessType1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_ProcessType1.Location = new System.Drawing.Point(116, 130);
            this.rd_ProcessType1.Name = "rd_ProcessType1";
            this.rd_ProcessType1.Size = new System.Drawing.Size(47, 30);
            this.rd_ProcessType1.TabIndex = 1;
            this.rd_ProcessType1.Text = "ซื้อ";
            this.rd_ProcessType1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(18, 169);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 26);
            this.label7.TabIndex = 177;
            this.label7.Text = "เจ้าหน้าที่พัสดุ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Name1
            // 
            this.txt_Buy_Name1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Name1.Location = new System.Drawing.Point(117, 166);
            this.txt_Buy_Name1.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Name1.MaxLength = 12;
            this.txt_Buy_Name1.Name = "txt_Buy_Name1";
            this.txt_Buy_Name1.ReadOnly = true;
            this.txt_Buy_Name1.Size = new System.Drawing.Size(324, 34);
            this.txt_Buy_Name1.TabIndex = 9;
            // 
            // bt_Find_Supp
            // 
            this.bt_Find_Supp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Supp.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Supp.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Supp.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Supp.Image")));
            this.bt_Find_Supp.Location = new System.Drawing.Point(443, 166);
            this.bt_Find_Supp.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Supp.Name = "bt_Find_Supp";
            this.bt_Find_Supp.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Supp.TabIndex = 5;
            this.bt_Find_Supp.UseVisualStyleBackColor = true;
            this.bt_Find_Supp.Click += new System.EventHandler(this.bt_Find_Supp_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.Location = new System.Drawing.Point(518, 170);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 26);
            this.label8.TabIndex = 180;
            this.label8.Text = "ผู้ต้องการใช้";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Name2
            // 
            this.txt_Buy_Name2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Name2.Location = new System.Drawing.Point(604, 166);
            this.txt_Buy_Name2.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Name2.MaxLength = 12;
            this.txt_Buy_Name2.Name = "txt_Buy_Name2";
            this.txt_Buy_Name2.ReadOnly = true;
            this.txt_Buy_Name2.Size = new System.Drawing.Size(355, 34);
            this.txt_Buy_Name2.TabIndex = 11;
            // 
            // bt_Find_Supp2
            // 
            this.bt_Find_Supp2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Supp2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Supp2.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Supp2.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Supp2.Image")));
            this.bt_Find_Supp2.Location = new System.Drawing.Point(960, 166);
            this.bt_Find_Supp2.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Supp2.Name = "bt_Find_Supp2";
            this.bt_Find_Supp2.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Supp2.TabIndex = 6;
            this.bt_Find_Supp2.UseVisualStyleBackColor = true;
            this.bt_Find_Supp2.Click += new System.EventHandler(this.bt_Find_Supp2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.Location = new System.Drawing.Point(9, 208);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 26);
            this.label9.TabIndex = 182;
            this.label9.Text = "รายการ/เหตุผล";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Rem1
            // 
            this.txt_Buy_Rem1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Rem1.Location = new System.Drawing.Point(116, 204);
            this.txt_Buy_Rem1.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Rem1.MaxLength = 200;
            this.txt_Buy_Rem1.Name = "txt_Buy_Rem1";
            this.txt_Buy_Rem1.Size = new System.Drawing.Size(324, 34);
            this.txt_Buy_Rem1.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label12.Location = new System.Drawing.Point(491, 208);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 26);
            this.label12.TabIndex = 184;
            this.label12.Text = "เนื่องจาก/เหตุผล";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Rem2
            // 
            this.txt_Buy_Rem2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Rem2.Location = new System.Drawing.Point(604, 204);
            this.txt_Buy_Rem2.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Rem2.MaxLength = 200;
            this.txt_Buy_Rem2.Name = "txt_Buy_Rem2";
            this.txt_Buy_Rem2.Size = new System.Drawing.Size(355, 34);
            this.txt_Buy_Rem2.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label15.Location = new System.Drawing.Point(532, 132);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 26);
            this.label15.TabIndex = 187;
            this.label15.Text = "หมวดเงิน";
            // 
            // cbb_Buy_Type
            // 
            this.cbb_Buy_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Buy_Type.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbb_Buy_Type.FormattingEnabled = true;
            this.cbb_Buy_Type.IntegralHeight = false;
            this.cbb_Buy_Type.ItemHeight = 26;
            this.cbb_Buy_Type.Items.AddRange(new object[] {
            "1, วิธีเฉพาะเจาะจง",
            "2, วิธีคัดเลือก",
            "3, วิธี e-bidding"});
            this.cbb_Buy_Type.Location = new System.Drawing.Point(116, 356);
            this.cbb_Buy_Type.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_Buy_Type.Name = "cbb_Buy_Type";
            this.cbb_Buy_Type.Size = new System.Drawing.Size(324, 34);
            this.cbb_Buy_Type.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label13.Location = new System.Drawing.Point(29, 359);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 26);
            this.label13.TabIndex = 189;
            this.label13.Text = "วิธีจัดซื้อจ้าง";
            // 
            // cbb_Vat_Type
            // 
            this.cbb_Vat_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Vat_Type.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbb_Vat_Type.FormattingEnabled = true;
            this.cbb_Vat_Type.IntegralHeight = false;
            this.cbb_Vat_Type.ItemHeight = 26;
            this.cbb_Vat_Type.Items.AddRange(new object[] {
            "0, ไม่คิด VAT",
            "1, คิด VAT นอก(ราคาบวกภาษีเพิ่มอีก)",
            "2, คิด VAT ใน (ราคารวมภาษีแล้ว)"});
            this.cbb_Vat_Type.Location = new System.Drawing.Point(605, 356);
            this.cbb_Vat_Type.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_Vat_Type.Name = "cbb_Vat_Type";
            this.cbb_Vat_Type.Size = new System.Drawing.Size(258, 34);
            this.cbb_Vat_Type.TabIndex = 14;
            this.cbb_Vat_Type.SelectedIndexChanged += new System.EventHandler(this.cbb_Vat_Type_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label14.Location = new System.Drawing.Point(516, 360);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 26);
            this.label14.TabIndex = 191;
            this.label14.Text = "การคิด VAT";
            // 
            // txt_VAT_Rate
            // 
            this.txt_VAT_Rate.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_VAT_Rate.Location = new System.Drawing.Point(909, 356);
            this.txt_VAT_Rate.Margin = new System.Windows.Forms.Padding(2);
            this.txt_VAT_Rate.MaxLength = 10;
            this.txt_VAT_Rate.Name = "txt_VAT_Rate";
            this.txt_VAT_Rate.ReadOnly = true;
            this.txt_VAT_Rate.Size = new System.Drawing.Size(50, 34);
            this.txt_VAT_Rate.TabIndex = 23;
            this.txt_VAT_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label16.Location = new System.Drawing.Point(867, 359);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 26);
            this.label16.TabIndex = 193;
            this.label16.Text = "VAT";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label17.Location = new System.Drawing.Point(964, 359);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 26);
            this.label17.TabIndex = 194;
            this.label17.Text = "%";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label18.Location = new System.Drawing.Point(29, 245);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 26);
            this.label18.TabIndex = 196;
            this.label18.Text = "กรรมซื้อจ้าง";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label19.Location = new System.Drawing.Point(503, 246);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 26);
            this.label19.TabIndex = 198;
            this.label19.Text = "กรรมการตรวจ";
            // 
            // bt_CS_Add
            // 
            this.bt_CS_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CS_Add.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_CS_Add.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_CS_Add.Image = ((System.Drawing.Image)(resources.GetObject("bt_CS_Add.Image")));
            this.bt_CS_Add.Location = new System.Drawing.Point(442, 242);
            this.bt_CS_Add.Margin = new System.Windows.Forms.Padding(2);
            this.bt_CS_Add.Name = "bt_CS_Add";
            this.bt_CS_Add.Size = new System.Drawing.Size(30, 30);
            this.bt_CS_Add.TabIndex = 9;
            this.bt_CS_Add.UseVisualStyleBackColor = true;
            this.bt_CS_Add.Click += new System.EventHandler(this.bt_CS_Add_Click);
            // 
            // bt_CR_Add
            // 
            this.bt_CR_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CR_Add.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_CR_Add.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_CR_Add.Image = ((System.Drawing.Image)(resources.GetObject("bt_CR_Add.Image")));
            this.bt_CR_Add.Location = new System.Drawing.Point(962, 243);
            this.bt_CR_Add.Margin = new System.Windows.Forms.Padding(2);
            this.bt_CR_Add.Name = "bt_CR_Add";
            this.bt_CR_Add.Size = new System.Drawing.Size(30, 30);
            this.bt_CR_Add.TabIndex = 11;
            this.bt_CR_Add.UseVisualStyleBackColor = true;
            this.bt_CR_Add.Click += new System.EventHandler(this.bt_CR_Add_Click);
            // 
            // dg_BuyItem
            // 
            this.dg_BuyItem.AllowUserToAddRows = false;
            this.dg_BuyItem.AllowUserToResizeRows = false;
            this.dg_BuyItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BuyItem.BackgroundColor = System.Drawing.Color.White;
            this.dg_BuyItem.ColumnHeadersHeight = 40;
            this.dg_BuyItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_BuyItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.activity_create,
            this.Column5,
            this.Amount_budget,
            this.Type_amount,
            this.Agency,
            this.Fund,
            this.Using_money,
            this.Column1,
            this.Column2,
            this.Column3});
            this.dg_BuyItem.Location = new System.Drawing.Point(12, 452);
            this.dg_BuyItem.Name = "dg_BuyItem";
            this.dg_BuyItem.ReadOnly = true;
            this.dg_BuyItem.RowHeadersVisible = false;
            this.dg_BuyItem.RowTemplate.Height = 24;
            this.dg_BuyItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_BuyItem.Size = new System.Drawing.Size(985, 212);
            this.dg_BuyItem.TabIndex = 199;
            // 
            // Id
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Id.DefaultCellStyle = dataGridViewCellStyle1;
            this.Id.FillWeight = 315.7895F;
            this.Id.HeaderText = "ลำดับ";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Width = 50;
            // 
            // activity_create
            // 
            this.activity_create.HeaderText = "รายการ";
            this.activity_create.Name = "activity_create";
            this.activity_create.ReadOnly = true;
            this.activity_create.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.activity_create.Width = 250;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "หน่วยนับ";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 120;
            // 
            // Amount_budget
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount_budget.DefaultCellStyle = dataGridViewCellStyle2;
            this.Amount_budget.FillWeight = 40.19138F;
            this.Amount_budget.HeaderText = "ราคากลาง";
            this.Amount_budget.Name = "Amount_budget";
            this.Amount_budget.ReadOnly = true;
            this.Amount_budget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount_budget.Width = 190;
            // 
            // Type_amount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Type_amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Type_amount.FillWeight = 40.19138F;
            this.Type_amount.HeaderText = "จำนวน";
            this.Type_amount.Name = "Type_amount";
            this.Type_amount.ReadOnly = true;
            this.Type_amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Agency
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Agency.DefaultCellStyle = dataGridViewCellStyle4;
            this.Agency.FillWeight = 40.19138F;
            this.Agency.HeaderText = "ราคา";
            this.Agency.Name = "Agency";
            this.Agency.ReadOnly = true;
            this.Agency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fund
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fund.DefaultCellStyle = dataGridViewCellStyle5;
            this.Fund.FillWeight = 81.81819F;
            this.Fund.HeaderText = "รวม";
            this.Fund.Name = "Fund";
            this.Fund.ReadOnly = true;
            this.Fund.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Using_money
            // 
            this.Using_money.FillWeight = 81.81819F;
            this.Using_money.HeaderText = "รหัส GPSC";
            this.Using_money.Name = "Using_money";
            this.Using_money.ReadOnly = true;
            this.Using_money.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Using_money.Width = 157;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ชื่อรหัส GPSC";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "รหัสผู้ขาย";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ชื่อผู้ขาย";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // bt_AddItem
            // 
            this.bt_AddItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_AddItem.ForeColor = System.Drawing.Color.Green;
            this.bt_AddItem.Location = new System.Drawing.Point(12, 410);
            this.bt_AddItem.Name = "bt_AddItem";
            this.bt_AddItem.Size = new System.Drawing.Size(101, 37);
            this.bt_AddItem.TabIndex = 15;
            this.bt_AddItem.Text = "เพิ่มรายการ";
            this.bt_AddItem.UseVisualStyleBackColor = true;
            this.bt_AddItem.Click += new System.EventHandler(this.bt_AddItem_Click);
            // 
            // bt_EditItem
            // 
            this.bt_EditItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EditItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_EditItem.ForeColor = System.Drawing.Color.Orange;
            this.bt_EditItem.Location = new System.Drawing.Point(116, 410);
            this.bt_EditItem.Margin = new System.Windows.Forms.Padding(2);
            this.bt_EditItem.Name = "bt_EditItem";
            this.bt_EditItem.Size = new System.Drawing.Size(102, 37);
            this.bt_EditItem.TabIndex = 16;
            this.bt_EditItem.Text = "แก้ไขรายการ";
            this.bt_EditItem.UseVisualStyleBackColor = true;
            this.bt_EditItem.Click += new System.EventHandler(this.bt_EditItem_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Delete.ForeColor = System.Drawing.Color.Red;
            this.bt_Delete.Location = new System.Drawing.Point(855, 711);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(142, 37);
            this.bt_Delete.TabIndex = 26;
            this.bt_Delete.Text = "ยกเลิกการตัดยอด";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_DelItem
            // 
            this.bt_DelItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_DelItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_DelItem.ForeColor = System.Drawing.Color.Red;
            this.bt_DelItem.Location = new System.Drawing.Point(222, 410);
            this.bt_DelItem.Margin = new System.Windows.Forms.Padding(2);
            this.bt_DelItem.Name = "bt_DelItem";
            this.bt_DelItem.Size = new System.Drawing.Size(95, 37);
            this.bt_DelItem.TabIndex = 17;
            this.bt_DelItem.Text = "ลบรายการ";
            this.bt_DelItem.UseVisualStyleBackColor = true;
            this.bt_DelItem.Click += new System.EventHandler(this.bt_DelItem_Click);
            // 
            // bt_Print_REQ
            // 
            this.bt_Print_REQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_REQ.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_REQ.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_REQ.Location = new System.Drawing.Point(335, 410);
            this.bt_Print_REQ.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_REQ.Name = "bt_Print_REQ";
            this.bt_Print_REQ.Size = new System.Drawing.Size(95, 37);
            this.bt_Print_REQ.TabIndex = 18;
            this.bt_Print_REQ.Text = "ใบซื้อ/จ้าง";
            this.bt_Print_REQ.UseVisualStyleBackColor = true;
            this.bt_Print_REQ.Click += new System.EventHandler(this.bt_Print_REQ_Click);
            // 
            // bt_Print_RV
            // 
            this.bt_Print_RV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_RV.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_RV.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_RV.Location = new System.Drawing.Point(532, 410);
            this.bt_Print_RV.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_RV.Name = "bt_Print_RV";
            this.bt_Print_RV.Size = new System.Drawing.Size(95, 37);
            this.bt_Print_RV.TabIndex = 20;
            this.bt_Print_RV.Text = " ใบตรวจรับ";
            this.bt_Print_RV.UseVisualStyleBackColor = true;
            this.bt_Print_RV.Click += new System.EventHandler(this.bt_Print_RV_Click);
            // 
            // bt_Print_VO
            // 
            this.bt_Print_VO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_VO.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_VO.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_VO.Location = new System.Drawing.Point(634, 410);
            this.bt_Print_VO.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_VO.Name = "bt_Print_VO";
            this.bt_Print_VO.Size = new System.Drawing.Size(77, 37);
            this.bt_Print_VO.TabIndex = 21;
            this.bt_Print_VO.Text = "ใบเบิก";
            this.bt_Print_VO.UseVisualStyleBackColor = true;
            this.bt_Print_VO.Click += new System.EventHandler(this.bt_Print_VO_Click);
            // 
            // bt_Print_Pay1
            // 
            this.bt_Print_Pay1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_Pay1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_Pay1.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_Pay1.Location = new System.Drawing.Point(715, 410);
            this.bt_Print_Pay1.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_Pay1.Name = "bt_Print_Pay1";
            this.bt_Print_Pay1.Size = new System.Drawing.Size(65, 37);
            this.bt_Print_Pay1.TabIndex = 22;
            this.bt_Print_Pay1.Text = "ใบกง.1";
            this.bt_Print_Pay1.UseVisualStyleBackColor = true;
            this.bt_Print_Pay1.Click += new System.EventHandler(this.bt_Print_Pay1_Click);
            // 
            // bt_Print_PO
            // 
            this.bt_Print_PO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_PO.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_PO.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_PO.Location = new System.Drawing.Point(434, 410);
            this.bt_Print_PO.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_PO.Name = "bt_Print_PO";
            this.bt_Print_PO.Size = new System.Drawing.Size(95, 37);
            this.bt_Print_PO.TabIndex = 19;
            this.bt_Print_PO.Text = "ใบสั่งซื้อ/จ้าง";
            this.bt_Print_PO.UseVisualStyleBackColor = true;
            this.bt_Print_PO.Click += new System.EventHandler(this.bt_Print_PO_Click);
            // 
            // txt_Vat_Amount
            // 
            this.txt_Vat_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Vat_Amount.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Vat_Amount.Location = new System.Drawing.Point(83, 669);
            this.txt_Vat_Amount.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Vat_Amount.MaxLength = 10;
            this.txt_Vat_Amount.Name = "txt_Vat_Amount";
            this.txt_Vat_Amount.ReadOnly = true;
            this.txt_Vat_Amount.Size = new System.Drawing.Size(143, 34);
            this.txt_Vat_Amount.TabIndex = 33;
            this.txt_Vat_Amount.Text = "0.00";
            this.txt_Vat_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(40, 672);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 26);
            this.label1.TabIndex = 243;
            this.label1.Text = "ภาษี";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(251, 672);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 26);
            this.label4.TabIndex = 245;
            this.label4.Text = "ยอดยกมา";
            // 
            // txt_Income_Amt
            // 
            this.txt_Income_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Income_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Income_Amt.Location = new System.Drawing.Point(327, 669);
            this.txt_Income_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Income_Amt.MaxLength = 10;
            this.txt_Income_Amt.Name = "txt_Income_Amt";
            this.txt_Income_Amt.ReadOnly = true;
            this.txt_Income_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Income_Amt.TabIndex = 34;
            this.txt_Income_Amt.Text = "0.00";
            this.txt_Income_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(515, 672);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 26);
            this.label5.TabIndex = 247;
            this.label5.Text = "จ่ายครั้งนี้";
            // 
            // txt_Paid_Amt
            // 
            this.txt_Paid_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Paid_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Paid_Amt.Location = new System.Drawing.Point(587, 669);
            this.txt_Paid_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Paid_Amt.MaxLength = 10;
            this.txt_Paid_Amt.Name = "txt_Paid_Amt";
            this.txt_Paid_Amt.ReadOnly = true;
            this.txt_Paid_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Paid_Amt.TabIndex = 35;
            this.txt_Paid_Amt.Text = "0.00";
            this.txt_Paid_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label20.Location = new System.Drawing.Point(765, 672);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 26);
            this.label20.TabIndex = 249;
            this.label20.Text = "ยอดคงเหลือ";
            // 
            // txt_Balance_Amt
            // 
            this.txt_Balance_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Balance_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Balance_Amt.Location = new System.Drawing.Point(854, 669);
            this.txt_Balance_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Balance_Amt.MaxLength = 10;
            this.txt_Balance_Amt.Name = "txt_Balance_Amt";
            this.txt_Balance_Amt.ReadOnly = true;
            this.txt_Balance_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Balance_Amt.TabIndex = 36;
            this.txt_Balance_Amt.Text = "0.00";
            this.txt_Balance_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lb_CS_Name
            // 
            this.lb_CS_Name.FormattingEnabled = true;
            this.lb_CS_Name.ItemHeight = 26;
            this.lb_CS_Name.Location = new System.Drawing.Point(116, 242);
            this.lb_CS_Name.Name = "lb_CS_Name";
            this.lb_CS_Name.Size = new System.Drawing.Size(325, 108);
            this.lb_CS_Name.TabIndex = 15;
            // 
            // lb_CR_Name
            // 
            this.lb_CR_Name.FormattingEnabled = true;
            this.lb_CR_Name.ItemHeight = 26;
            this.lb_CR_Name.Location = new System.Drawing.Point(605, 243);
            this.lb_CR_Name.Name = "lb_CR_Name";
            this.lb_CR_Name.Size = new System.Drawing.Size(355, 108);
            this.lb_CR_Name.TabIndex = 18;
            // 
            // bt_CS_Delete
            // 
            this.bt_CS_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CS_Delete.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_CS_Delete.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_CS_Delete.Image = ((System.Drawing.Image)(resources.GetObject("bt_CS_Delete.Image")));
            this.bt_CS_Delete.Location = new System.Drawing.Point(442, 274);
            this.bt_CS_Delete.Margin = new System.Windows.Forms.Padding(2);
            this.bt_CS_Delete.Name = "bt_CS_Delete";
            this.bt_CS_Delete.Size = new System.Drawing.Size(30, 30);
            this.bt_CS_Delete.TabIndex = 10;
            this.bt_CS_Delete.UseVisualStyleBackColor = true;
            this.bt_CS_Delete.Click += new System.EventHandler(this.bt_CS_Delete_Click);
            // 
            // bt_CR_Delete
            // 
            this.bt_CR_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CR_Delete.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_CR_Delete.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_CR_Delete.Image = ((System.Drawing.Image)(resources.GetObject("bt_CR_Delete.Image")));
            this.bt_CR_Delete.Location = new System.Drawing.Point(962, 276);
            this.bt_CR_Delete.Margin = new System.Windows.Forms.Padding(2);
            this.bt_CR_Delete.Name = "bt_CR_Delete";
            this.bt_CR_Delete.Size = new System.Drawing.Size(30, 30);
            this.bt_CR_Delete.TabIndex = 12;
            this.bt_CR_Delete.UseVisualStyleBackColor = true;
            this.bt_CR_Delete.Click += new System.EventHandler(this.bt_CR_Delete_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label21.Location = new System.Drawing.Point(7, 131);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 26);
            this.label21.TabIndex = 254;
            this.label21.Text = "มีความประสงค์";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_Save
            // 
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Save.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_Save.Location = new System.Drawing.Point(936, 410);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(62, 37);
            this.bt_Save.TabIndex = 24;
            this.bt_Save.Text = "บันทึก";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // txt_Paid_GItem
            // 
            this.txt_Paid_GItem.Location = new System.Drawing.Point(604, 128);
            this.txt_Paid_GItem.Name = "txt_Paid_GItem";
            this.txt_Paid_GItem.ReadOnly = true;
            this.txt_Paid_GItem.Size = new System.Drawing.Size(355, 34);
            this.txt_Paid_GItem.TabIndex = 255;
            // 
            // bt_Find_Paid_GItem
            // 
            this.bt_Find_Paid_GItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Paid_GItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Paid_GItem.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Paid_GItem.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Paid_GItem.Image")));
            this.bt_Find_Paid_GItem.Location = new System.Drawing.Point(960, 128);
            this.bt_Find_Paid_GItem.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Paid_GItem.Name = "bt_Find_Paid_GItem";
            this.bt_Find_Paid_GItem.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Paid_GItem.TabIndex = 4;
            this.bt_Find_Paid_GItem.UseVisualStyleBackColor = true;
            this.bt_Find_Paid_GItem.Click += new System.EventHandler(this.bt_Find_Paid_GItem_Click);
            // 
            // bt_Edit
            // 
            this.bt_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Edit.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(151)))), ((int)(((byte)(31)))));
            this.bt_Edit.Location = new System.Drawing.Point(756, 711);
            this.bt_Edit.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.Size = new System.Drawing.Size(89, 37);
            this.bt_Edit.TabIndex = 25;
            this.bt_Edit.Text = "แก้ไขข้อมูล";
            this.bt_Edit.UseVisualStyleBackColor = true;
            this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Location = new System.Drawing.Point(790, 410);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(60, 37);
            this.bt_Cancel.TabIndex = 23;
            this.bt_Cancel.Text = "ปิด";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // Form_VCProcurement1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1009, 760);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Edit);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.bt_Find_Paid_GItem);
            this.Controls.Add(this.txt_Paid_GItem);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.rd_ProcessType3);
            this.Controls.Add(this.rd_ProcessType2);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.rd_ProcessType1);
            this.Controls.Add(this.bt_CR_Delete);
            this.Controls.Add(this.bt_CS_Delete);
            this.Controls.Add(this.lb_CR_Name);
            this.Controls.Add(this.lb_CS_Name);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txt_Balance_Amt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Paid_Amt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Income_Amt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Vat_Amount);
            this.Controls.Add(this.bt_Print_PO);
            this.Controls.Add(this.bt_Print_Pay1);
            this.Controls.Add(this.bt_Print_VO);
            this.Controls.Add(this.bt_Print_RV);
            this.Controls.Add(this.bt_Print_REQ);
            this.Controls.Add(this.bt_DelItem);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_EditItem);
            this.Controls.Add(this.bt_AddItem);
            this.Controls.Add(this.dg_BuyItem);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txt_VAT_Rate);
            this.Controls.Add(this.cbb_Vat_Type);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbb_Buy_Type);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_Buy_Rem2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Buy_Rem1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_Buy_Name2);
            this.Controls.Add(this.bt_Find_Supp2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Buy_Name1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Project_Name);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_Act_Name);
            this.Controls.Add(this.txt_CutPaid_No);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_CutPaid_Date);
            this.Controls.Add(this.bt_CR_Add);
            this.Controls.Add(this.bt_CS_Add);
            this.Controls.Add(this.bt_Find_Supp);
            this.Controls.Add(this.bt_Find_Act);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_Activity_Id);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_VCProcurement1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกการซื้อ-จ้าง-เช่า วัสดุ ครุภัณฑ์ สิ่งก่อสร้าง";
            this.Load += new System.EventHandler(this.Form_VCProcurement1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
