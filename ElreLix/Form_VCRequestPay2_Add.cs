/*
 * A dialog built in code edits one item row of a payment request and returns it as strings. The
 * caller must call setDatas before showing it. That call fills the unit, GPSC, supplier and
 * paid-item lists from the database, sets the VAT type and rate, and loads either new-row defaults
 * or the existing row's values. Quantity and price edits recompute the total and VAT through
 * CalTotal and RowVat. OK repeats that arithmetic after CheckValid has checked the fields and the
 * amount limit. List items are "id, name" strings throughout, and ItemId and ItemName split them
 * back apart.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Adds or edits one item row of a payment request (Form_VCRequestPay2). getDatas returns the
    /// 13 values of the row, cells 1 to 13 of dg_BuyItem: [Item, "Unit_Id, unit_name", Num, Price,
    /// Total_Amt, VAT of the row, GPSC_ID, GPSC name, Supp_Id, supplier name, "PGI_Id, PGI_Name",
    /// ReferNo, ReferDate dd/MM/yyyy], or an empty array when the dialog is cancelled.
    /// </summary>
    public class Form_VCRequestPay2_Add : Form
    {
        /// <summary>
        /// "1" means add and any other value means edit. Only setDatas branches on it.
        /// </summary>
        private string cEditStt = "1";
        /// <summary>
        /// The first character of the request's VAT type text: "0" none, "1" exclusive, "2"
        /// inclusive.
        /// </summary>
        private string cVatType = "0";
        /// <summary>
        /// Used for exclusive VAT only; inclusive VAT in RowVat uses the logon rate instead.
        /// </summary>
        private double nVatRate = 0;
        /// <summary>
        /// The amount the row may charge: the balance when adding, the income amount when editing.
        /// </summary>
        private double nLimitAmt = 0;
        /// <summary>
        /// Stays empty until OK succeeds. Closing by the title bar, or by Esc through CancelButton,
        /// therefore returns an empty array, just as Cancel does.
        /// </summary>
        private string[] aRetDatas = new string[0];
        private IContainer components = null;
        private Label label1;
        private TextBox txt_Item;
        private Label label2;
        private ComboBox cbb_Unit;
        private Label label3;
        private TextBox txt_Num;
        private Label label4;
        private TextBox txt_Price;
        private Label label5;
        private TextBox txt_Total_Amt;
        private Label label6;
        private TextBox txt_Vat_Amt;
        private Label lb_Vat_Type;
        private Label label13;
        private Label label7;
        private ComboBox cbb_GPSC;
        private Label label8;
        private ComboBox cbb_Supplier;
        private Label label9;
        private ComboBox cbb_Paid_GItem;
        private Label label10;
        private TextBox txt_ReferNo;
        private Label label11;
        private TextBox txt_ReferDate;
        private Label label12;
        private TextBox txt_Limit_Amt;
        private Button bt_OK;
        private Button bt_Cancel;

        public Form_VCRequestPay2_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mode "1" (add): [balance, "suppId,suppName" or "", "gpscId,gpscName" or "", VAT type
        /// text, VAT rate, row 0's "PGI_Id, PGI_Name" or "", the activity's PaidSubType id].
        /// Mode "2" (edit): [income amount, cells 1 to 5 of the row, cells 7 to 13 of the row, VAT
        /// type text, VAT rate].
        /// </summary>
        public void setDatas(string cStatus, string[] aDatas)
        {
            cEditStt = cStatus;
            // The lists must be filled before SelectItem runs below. Otherwise every preset id
            // would be appended as a new item instead of matching an existing one.
            LoadUnits();
            LoadGPSC();
            LoadSuppliers();
            // Kept as a number for the check in CheckValid and shown read-only with two decimals.
            nLimitAmt = new Val(aDatas[0]).getDouble();
            txt_Limit_Amt.Text = nLimitAmt.ToString("N2");
            if (cEditStt == "1")
            {
                SetVat(aDatas[3], aDatas[4]);
                SelectItem(cbb_Supplier, aDatas[1], ",");
                SelectItem(cbb_GPSC, aDatas[2], ",");
                // The paid-item list depends on the activity's subtype in aDatas[6]. It is
                // therefore loaded here, apart from the other lists, and before aDatas[5] is
                // selected in it.
                LoadPaidGItems("select PGI_ID,PGI_Name from mis.gf_Paid_GItem where PaidSubType_Id=@p0 order by PGI_ID", aDatas[6]);
                SelectItem(cbb_Paid_GItem, aDatas[5], ",");
                // A new row starts at quantity 1. Setting the text fires CalTotal through
                // TextChanged.
                txt_Num.Text = "1";
            }
            else
            {
                label12.Text = "ยอดยกมา";
                SetVat(aDatas[13], aDatas[14]);
                txt_Item.Text = aDatas[1];
                SelectItem(cbb_Unit, aDatas[2], ",");
                // Quantity shows up to two decimals without trailing zeros, so 2.50 becomes 2.5;
                // price always shows two decimals.
                txt_Num.Text = new Val(aDatas[3]).getDouble().ToString("0.##");
                txt_Price.Text = new Val(aDatas[4]).getDouble().ToString("0.00");
                // GPSC and supplier arrive as separate id and name cells. They are joined with a
                // comma into the form that SelectItem splits.
                SelectItem(cbb_GPSC, aDatas[6] + "," + aDatas[7], ",");
                SelectItem(cbb_Supplier, aDatas[8] + "," + aDatas[9], ",");
                // The edit values carry no PaidSubType, so the list holds the paid items of the
                // row's own subtype.
                string cPGI = aDatas[10].Split(',')[0].Trim();
                LoadPaidGItems("select PGI_ID,PGI_Name from mis.gf_Paid_GItem where PaidSubType_Id=(select PaidSubType_Id from mis.gf_Paid_GItem where PGI_ID=@p0) order by PGI_ID", cPGI);
                SelectItem(cbb_Paid_GItem, aDatas[10], ",");
                txt_ReferNo.Text = aDatas[11];
                txt_ReferDate.Text = aDatas[12];
            }
            // Refreshes total and VAT from whatever the fields hold after loading.
            CalTotal();
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        private void SetVat(string cTypeText, string cRate)
        {
            // Only the first character of the type text counts; for example, text starting with
            // "2" selects inclusive. Empty text falls back to "0", no VAT.
            cVatType = cTypeText.Trim().Length > 0 ? cTypeText.Trim().Substring(0, 1) : "0";
            nVatRate = new Val(cRate).getDouble();
            lb_Vat_Type.Text = cTypeText.Trim();
        }

        private void LoadUnits()
        {
            DataSet ds = new DB_MIS1_WS().SQLSelect("select unit_id,unit_name from mis.gf_unit order by unit_id");
            FillCombo(cbb_Unit, ds, false);
        }

        private void LoadGPSC()
        {
            DataSet ds = new DB_MIS1_WS().SQLSelect("select gpsc_id,GPSC_name from mis.gf_GPSC order by gpsc_id");
            FillCombo(cbb_GPSC, ds, true);
        }

        private void LoadSuppliers()
        {
            DataSet ds = new DB_MIS1_WS().SQLSelect("select supp_id,supp_name from mis.gf_Supplier order by supp_name");
            FillCombo(cbb_Supplier, ds, true);
        }

        private void LoadPaidGItems(string cSql, string cKey)
        {
            // The key is the only parameter and binds to @p0 in both queries that setDatas uses.
            DataSet ds = new DB_MIS1_WS().SQLSelect(cSql, cKey.Trim());
            FillCombo(cbb_Paid_GItem, ds, false);
        }

        /// <summary>
        /// Fills a list with "id, name" from the first two columns. lBlank puts an empty first
        /// item for the lists that may stay empty (GPSC and supplier).
        /// </summary>
        private void FillCombo(ComboBox cbb, DataSet ds, bool lBlank)
        {
            // Clearing first lets a list be reloaded without duplicate items.
            cbb.Items.Clear();
            if (lBlank)
            {
                cbb.Items.Add("");
            }
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Items are built as id, comma, space, name. ItemId and SelectItem split that
                    // form on the first comma.
                    cbb.Items.Add(dr[0].ToString().Trim() + ", " + dr[1].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Selects the item whose id is the part of cValue before cSep. An id missing from the
        /// list is added with its name, so an edited row keeps what it had.
        /// </summary>
        private void SelectItem(ComboBox cbb, string cValue, string cSep)
        {
            // Only the first separator splits, so a name that contains a comma stays whole. For
            // example, "12, Box, large" gives id "12" and name "Box, large".
            int nPos = cValue.IndexOf(cSep);
            string cId = (nPos >= 0 ? cValue.Substring(0, nPos) : cValue).Trim();
            string cName = nPos >= 0 ? cValue.Substring(nPos + cSep.Length).Trim() : "";
            // A blank id leaves the list unselected. CheckValid then catches a missing unit or
            // paid item, while GPSC and supplier may stay unset.
            if (cId == "")
            {
                return;
            }
            for (int i = 0; i < cbb.Items.Count; i++)
            {
                if (ItemId(cbb.Items[i].ToString()) == cId)
                {
                    cbb.SelectedIndex = i;
                    return;
                }
            }
            // Items.Add returns the new index, which is selected at once.
            cbb.SelectedIndex = cbb.Items.Add(cId + ", " + cName);
        }

        /// <summary>
        /// Text without a comma is taken whole as the id. The blank first item gives an empty id.
        /// </summary>
        private static string ItemId(string cItem)
        {
            int nPos = cItem.IndexOf(',');
            return (nPos >= 0 ? cItem.Substring(0, nPos) : cItem).Trim();
        }

        private static string ItemName(string cItem)
        {
            int nPos = cItem.IndexOf(',');
            return nPos >= 0 ? cItem.Substring(nPos + 1).Trim() : "";
        }

        /// <summary>
        /// The row VAT as LoadBuyDatas of Form_VCRequestPay2 shows it: exclusive takes the
        /// request's rate, inclusive takes the logon rate out of the total.
        /// </summary>
        private double RowVat(double nTotal)
        {
            // For example, exclusive VAT at rate 7 on 1,000 gives 70. Inclusive VAT with a logon
            // rate of 7 gives 1,000 × 7 / 107, about 65.42, which is already part of the 1,000.
            if (cVatType == "1")
            {
                return nTotal * nVatRate / 100;
            }
            else if (cVatType == "2")
            {
                return nTotal * LogonDatas.nVatRate / (100 + LogonDatas.nVatRate);
            }
            return 0;
        }

        private void CalTotal()
        {
            // The product is not rounded here; only the displayed text is cut to two decimals.
            double nTotal = new Val(txt_Num.Text).getDouble() * new Val(txt_Price.Text).getDouble();
            txt_Total_Amt.Text = nTotal.ToString("N2");
            txt_Vat_Amt.Text = RowVat(nTotal).ToString("N2");
        }

        private void txt_Num_TextChanged(object sender, EventArgs e)
        {
            // Wired to both the quantity and the price box, so either edit refreshes total and
            // VAT.
            CalTotal();
        }

        private bool CheckValid()
        {
            // Both the charge and the limit are rounded to two places, so the comparison uses the
            // amounts as shown. For example, exclusive VAT at 7 on 1,000.00 charges 1,070.00 and
            // passes only if the limit is at least 1,070.00.
            double nTotal = Math.Round(new Val(txt_Num.Text).getDouble() * new Val(txt_Price.Text).getDouble(), 2);
            // Exclusive VAT is charged on top of the total; inclusive VAT is already in it.
            double nCharge = nTotal + (cVatType == "1" ? Math.Round(RowVat(nTotal), 2) : 0);
            // Checks follow the field order on screen and stop at the first failure, moving focus
            // to the field at fault. The limit failure focuses price.
            if (txt_Item.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาใส่ รายการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Item.Focus();
                return false;
            }
            else if (cbb_Unit.SelectedIndex < 0)
            {
                MessageBox.Show(this, "กรุณาเลือก หน่วยนับ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cbb_Unit.Focus();
                return false;
            }
            else if (new Val(txt_Num.Text).getDouble() <= 0)
            {
                MessageBox.Show(this, "กรุณาใส่ จำนวน", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Num.Focus();
                return false;
            }
            else if (new Val(txt_Price.Text).getDouble() <= 0)
            {
                MessageBox.Show(this, "กรุณาใส่ ราคา", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Price.Focus();
                return false;
            }
            else if (cbb_Paid_GItem.SelectedIndex < 0)
            {
                MessageBox.Show(this, "กรุณาเลือก รายการจ่าย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cbb_Paid_GItem.Focus();
                return false;
            }
            else if (txt_ReferDate.Text.Trim() != "" && !new ThaiDate().CheckThaiDate(txt_ReferDate.Text.Trim()))
            {
                MessageBox.Show(this, "วันที่อ้างอิงไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_ReferDate.Focus();
                return false;
            }
            else if (nCharge > Math.Round(nLimitAmt, 2))
            {
                MessageBox.Show(this, "ยอดเงินคงเหลือไม่พอ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Price.Focus();
                return false;
            }
            return true;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (CheckValid())
            {
                // The returned total uses the unrounded product, like CalTotal. Only the N2 text
                // is rounded.
                double nTotal = new Val(txt_Num.Text).getDouble() * new Val(txt_Price.Text).getDouble();
                // The blank first item of GPSC or supplier yields an empty id and an empty name in
                // the result.
                string cGPSC = cbb_GPSC.SelectedIndex >= 0 ? cbb_GPSC.Items[cbb_GPSC.SelectedIndex].ToString() : "";
                string cSupp = cbb_Supplier.SelectedIndex >= 0 ? cbb_Supplier.Items[cbb_Supplier.SelectedIndex].ToString() : "";
                // Quantity comes back with N2, unlike the edit-mode display, so 2.5 is returned as
                // 2.50, with group separators for large values.
                aRetDatas = new string[] {
                    txt_Item.Text.Trim(),
                    cbb_Unit.Items[cbb_Unit.SelectedIndex].ToString(),
                    new Val(txt_Num.Text).getDouble().ToString("N2"),
                    new Val(txt_Price.Text).getDouble().ToString("N2"),
                    nTotal.ToString("N2"),
                    RowVat(nTotal).ToString("N2"),
                    ItemId(cGPSC),
                    ItemName(cGPSC),
                    ItemId(cSupp),
                    ItemName(cSupp),
                    cbb_Paid_GItem.Items[cbb_Paid_GItem.SelectedIndex].ToString(),
                    txt_ReferNo.Text.Trim(),
                    txt_ReferDate.Text.Trim() };
                Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            aRetDatas = new string[0];
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbb_Unit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Num = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Price = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Total_Amt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Vat_Amt = new System.Windows.Forms.TextBox();
            this.lb_Vat_Type = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbb_GPSC = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbb_Supplier = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbb_Paid_GItem = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_ReferNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_ReferDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Limit_Amt = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            SetLabel(this.label1, "label1", "รายการ", 20, 13);
            SetLabel(this.label2, "label2", "หน่วยนับ", 20, 55);
            SetLabel(this.label3, "label3", "จำนวน", 20, 97);
            SetLabel(this.label4, "label4", "ราคา", 290, 97);
            SetLabel(this.label5, "label5", "รวม", 20, 139);
            SetLabel(this.label6, "label6", "VAT", 290, 139);
            SetLabel(this.label13, "label13", "การคิด VAT", 20, 181);
            SetLabel(this.label7, "label7", "รหัส GPSC", 20, 223);
            SetLabel(this.label8, "label8", "ผู้ขาย", 20, 265);
            SetLabel(this.label9, "label9", "รายการจ่าย", 20, 307);
            SetLabel(this.label10, "label10", "เลขที่อ้างอิง", 20, 349);
            SetLabel(this.label11, "label11", "วันที่อ้างอิง", 390, 349);
            SetLabel(this.label12, "label12", "ยอดคงเหลือ", 20, 391);
            SetLabel(this.lb_Vat_Type, "lb_Vat_Type", "", 130, 181);
            this.lb_Vat_Type.ForeColor = System.Drawing.Color.Black;
            this.lb_Vat_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Vat_Type.Size = new System.Drawing.Size(580, 26);
            // 
            // txt_Item
            // 
            SetTextBox(this.txt_Item, "txt_Item", 130, 10, 580, 1, false);
            this.txt_Item.MaxLength = 255;
            this.txt_Item.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // cbb_Unit
            // 
            SetComboBox(this.cbb_Unit, "cbb_Unit", 130, 52, 250, 2);
            // 
            // txt_Num
            // 
            SetTextBox(this.txt_Num, "txt_Num", 130, 94, 140, 3, false);
            this.txt_Num.TextChanged += new System.EventHandler(this.txt_Num_TextChanged);
            // 
            // txt_Price
            // 
            SetTextBox(this.txt_Price, "txt_Price", 400, 94, 150, 4, false);
            this.txt_Price.TextChanged += new System.EventHandler(this.txt_Num_TextChanged);
            // 
            // txt_Total_Amt
            // 
            SetTextBox(this.txt_Total_Amt, "txt_Total_Amt", 130, 136, 140, 20, true);
            // 
            // txt_Vat_Amt
            // 
            SetTextBox(this.txt_Vat_Amt, "txt_Vat_Amt", 400, 136, 100, 21, true);
            // 
            // cbb_GPSC
            // 
            SetComboBox(this.cbb_GPSC, "cbb_GPSC", 130, 220, 580, 5);
            // 
            // cbb_Supplier
            // 
            SetComboBox(this.cbb_Supplier, "cbb_Supplier", 130, 262, 580, 6);
            // 
            // cbb_Paid_GItem
            // 
            SetComboBox(this.cbb_Paid_GItem, "cbb_Paid_GItem", 130, 304, 580, 7);
            // 
            // txt_ReferNo
            // 
            SetTextBox(this.txt_ReferNo, "txt_ReferNo", 130, 346, 240, 8, false);
            this.txt_ReferNo.MaxLength = 50;
            this.txt_ReferNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txt_ReferDate
            // 
            SetTextBox(this.txt_ReferDate, "txt_ReferDate", 500, 346, 138, 9, false);
            this.txt_ReferDate.MaxLength = 10;
            this.txt_ReferDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txt_Limit_Amt
            // 
            SetTextBox(this.txt_Limit_Amt, "txt_Limit_Amt", 130, 388, 140, 22, true);
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_OK.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_OK.Location = new System.Drawing.Point(524, 434);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(2);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(88, 37);
            this.bt_OK.TabIndex = 10;
            this.bt_OK.Text = "ตกลง";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Location = new System.Drawing.Point(622, 434);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(88, 37);
            this.bt_Cancel.TabIndex = 11;
            this.bt_Cancel.Text = "ยกเลิก";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // Form_VCRequestPay2_Add
            // 
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(730, 484);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1, this.txt_Item, this.label2, this.cbb_Unit, this.label3, this.txt_Num,
            this.label4, this.txt_Price, this.label5, this.txt_Total_Amt, this.label6, this.txt_Vat_Amt,
            this.label13, this.lb_Vat_Type, this.label7, this.cbb_GPSC, this.label8, this.cbb_Supplier, this.label9,
            this.cbb_Paid_GItem, this.label10, this.txt_ReferNo, this.label11, this.txt_ReferDate,
            this.label12, this.txt_Limit_Amt, this.bt_OK, this.bt_Cancel});
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_VCRequestPay2_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "รายการขอเบิก";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Labels are right-aligned in a 105-pixel box, so the text ends just before the field
        /// column. For example, 20 + 105 ends at 125, beside fields at x 130.
        /// </summary>
        private static void SetLabel(Label lb, string cName, string cText, int nX, int nY)
        {
            lb.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            lb.Location = new System.Drawing.Point(nX, nY);
            lb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lb.Name = cName;
            lb.Size = new System.Drawing.Size(105, 26);
            lb.Text = cText;
            lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Read-only boxes are taken out of the tab order. Every box starts right-aligned, and the
        /// text fields override that after the call.
        /// </summary>
        private static void SetTextBox(TextBox txt, string cName, int nX, int nY, int nWidth, int nTab, bool lReadOnly)
        {
            txt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            txt.Location = new System.Drawing.Point(nX, nY);
            txt.Margin = new System.Windows.Forms.Padding(2);
            txt.Name = cName;
            txt.ReadOnly = lReadOnly;
            txt.Size = new System.Drawing.Size(nWidth, 34);
            txt.TabIndex = nTab;
            txt.TabStop = !lReadOnly;
            txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }

        /// <summary>
        /// DropDownList accepts only listed items, so every selection is an "id, name" item added
        /// by FillCombo or SelectItem.
        /// </summary>
        private static void SetComboBox(ComboBox cbb, string cName, int nX, int nY, int nWidth, int nTab)
        {
            cbb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbb.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            cbb.FormattingEnabled = true;
            cbb.Location = new System.Drawing.Point(nX, nY);
            cbb.Margin = new System.Windows.Forms.Padding(2);
            cbb.Name = cName;
            cbb.Size = new System.Drawing.Size(nWidth, 34);
            cbb.TabIndex = nTab;
        }

        #endregion
    }
}
