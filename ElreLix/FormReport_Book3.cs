/*
 * Builds the receivable balance report in Excel from general-ledger item lines, filtered by a date
 * range, budget type, department and fund. Load fills the three checked lists from the web
 * service, and the calendar buttons fill the two date boxes. Print turns the checked items into
 * numbered SQL parameters through InList, runs one grouped query, then writes the rows into a copy
 * of a workbook template. The parameter list is shared inside print: the two dates must be added
 * first so they become @p0 and @p1, because each InList call numbers its placeholders from the
 * list's current count.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElreLix
{
    /// <summary>
    /// รายงานลูกหนี้คงเหลือ: บัญชี 1102... ยอดยกมา เดบิต เครดิต และคงเหลือ ต่อบัญชีและบัญชีย่อย
    /// </summary>
    public class FormReport_Book3 : Form
    {
        private Button findDate2;
        private Button findDate1;
        private TextBox txt_date2;
        private Label label1;
        private Button bt_cancel;
        private Button bt_print;
        private TextBox txt_date1;
        private Label label14;
        private CheckedListBox ckb_fund_id;
        private Label label4;
        private CheckedListBox ckb_dep_id;
        private Label label3;
        private CheckedListBox ckb_bg_type;
        private Label label2;
        private System.ComponentModel.IContainer components = null;

        public FormReport_Book3()
        {
            InitializeComponent();
        }

        private void FormReport_Book3_Load(object sender, EventArgs e)
        {
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();

            string[] aBG = new wr_ACBookType().GBNameAll("");
            for (int i = 0; i < aBG.Length; i++)
            {
                ckb_bg_type.Items.Add(aBG[i]);
            }

            wr_DBNAGA1.DB_MIS1_WS xWS = new wr_DBNAGA1.DB_MIS1_WS();
            // The LIKE pattern "__000" matches any two characters followed by 000, so only those
            // department ids are offered.
            DataSet ds = xWS.SQLSelect("select * from mis.Department where dep_id like @p0 order by dep_id ", "__000");
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each item reads "id, name". Print takes the first five characters of a
                    // checked department and the first two of a checked fund as the id, so the ids
                    // must keep those widths.
                    ckb_dep_id.Items.Add(ds.Tables[0].Rows[i]["Dep_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
                }
            }

            ds = xWS.SQLSelect("select * from mis.Fund order by Fund_id ");
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ckb_fund_id.Items.Add(ds.Tables[0].Rows[i]["Fund_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
                }
            }
        }

        private void findDate1_Click(object sender, EventArgs e)
        {
            wr_Calendar xFindDlg = new wr_Calendar();
            xFindDlg.ShowDialog(this);
            string cDate = xFindDlg.getThaiDate();
            // Only a 10-character result replaces the box, matching the width print slices into
            // day, month and year. Any other result leaves the previous text.
            if (cDate.Trim().Length == 10)
            {
                txt_date1.Text = cDate;
            }
        }

        private void findDate2_Click(object sender, EventArgs e)
        {
            wr_Calendar xFindDlg = new wr_Calendar();
            xFindDlg.ShowDialog(this);
            string cDate = xFindDlg.getThaiDate();
            if (cDate.Trim().Length == 10)
            {
                txt_date2.Text = cDate;
            }
        }

        /// <summary>
        /// " in (@pN,@pN+1...)" for the first nLen characters of each item; the values go to aValues.
        /// </summary>
        private string InList(IList aItems, int nLen, ArrayList aValues)
        {
            // With the two dates already in aValues and two items given, the loop emits @p2 and
            // @p3 and returns " in (@p2,@p3) ", appending each item's first nLen characters as
            // values. An item shorter than nLen makes Substring throw.
            string cIn = "";
            for (int i = 0; i < aItems.Count; i++)
            {
                cIn += (i > 0 ? "," : "") + "@p" + aValues.Count;
                aValues.Add(aItems[i].ToString().Substring(0, nLen));
            }
            return " in (" + cIn + ") ";
        }

        private void bt_print_Click(object sender, EventArgs e)
        {
            if (txt_date1.Text.Trim().Length < 10) return;
            if (txt_date2.Text.Trim().Length < 10) return;
            string cDate1 = txt_date1.Text.Trim();
            string cDate2 = txt_date2.Text.Trim();
            // Reorders dd/mm/yyyy into yyyymmdd so that text comparison follows date order, for
            // example "01/02/2560" becomes "25600201".
            cDate1 = cDate1.Substring(6, 4) + cDate1.Substring(3, 2) + cDate1.Substring(0, 2);
            cDate2 = cDate2.Substring(6, 4) + cDate2.Substring(3, 2) + cDate2.Substring(0, 2);

            // @p0 วันที่เริ่ม, @p1 ถึงวันที่, ต่อด้วย ประเภทงบ หน่วยงาน กองทุน
            ArrayList aValues = new ArrayList();
            aValues.Add(cDate1);
            aValues.Add(cDate2);
            // With no budget type checked, every listed type is passed, so the budget filter is
            // always present. Department and fund filters are added only when something is
            // checked.
            string cCond1 = " and a.BudgetType_Id" + InList(ckb_bg_type.CheckedItems.Count > 0 ? (IList)ckb_bg_type.CheckedItems : ckb_bg_type.Items, 1, aValues);
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                cCond1 += " and a.Dep_Id" + InList(ckb_dep_id.CheckedItems, 5, aValues);
            }
            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                cCond1 += " and a.Fund_Id" + InList(ckb_fund_id.CheckedItems, 2, aValues);
            }

            // ยอดยกมา: ตั้งแต่ 25551001 ถึงก่อนวันที่เริ่ม; เดบิต เครดิต: วันที่เริ่ม ถึงวันที่
            string cSql = "select a.Account_No, b.Account_Name, a.SubAcc_Id, b.SubAcc_Name, b.Refer_No, a.INC_BL_Amount, a.DR_Amount, a.CR_Amount from ( ";
            cSql += "select a.Account_No, a.SubAcc_Id, ";
            cSql += " sum(case when a.post_date>='25551001' and a.post_date<@p0 then a.DR_Amount-a.CR_Amount else 0 end) as INC_BL_Amount, ";
            cSql += " sum(case when a.post_date>=@p0 and a.post_date<=@p1 then a.DR_Amount else 0 end) as DR_Amount, ";
            cSql += " sum(case when a.post_date>=@p0 and a.post_date<=@p1 then a.CR_Amount else 0 end) as CR_Amount from ( ";
            // SQL substring is 1-based, so positions 7, 4 and 1 pick the same year, month and day
            // as the C# Substring(6,4), (3,2) and (0,2) above. This gives a post_date comparable
            // with @p0 and @p1.
            cSql += "  select a.*,(substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2)) as post_date ";
            cSql += "  from mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b on a.GLBook_No = b.GLBook_No ";
            // An item whose head row is missing gets a null Chk, which NOT IN does not pass. Such
            // items are left out along with heads marked x or X.
            cSql += "  where a.Account_No like '1102%' " + cCond1 + " and b.Chk not in ('x','X') ";
            // Lines after the end date are dropped here. Of the rest, those before @p0 (from the
            // fixed lower bound) add DR minus CR to the opening balance, and those from @p0 to @p1
            // feed the period sums. For example, DR 500 and CR 200 before @p0 give INC_BL 300.
            cSql += " ) a where a.post_date<=@p1 group by a.Account_No, a.SubAcc_Id ";
            cSql += ") a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql += "order by a.Account_No, a.SubAcc_Id ";
            wr_DBNAGA1.DB_MIS1_WS xWS = new wr_DBNAGA1.DB_MIS1_WS();
            DataSet ds = xWS.SQLSelect(cSql, aValues.ToArray());
            if ((ds.Tables.Count == 0) || (ds.Tables[0].Rows.Count == 0))
            {
                MessageBox.Show(this, "ไม่มีข้อมูล!");
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            Excel.Application objExcel = new Excel.Application();
            objExcel.DisplayAlerts = false;
            objExcel.Visible = false;
            string fileR = "C:\\GarriRoAccount\\Reports\\ListBook3_p.xls";
            string fileS = "C:\\GarriRoAccount\\Reports\\ListBook3.xls";
            // The sheet is filled in the copy fileR, not in fileS, and the report stops with a
            // message when the copy call reports failure.
            if (!new Naga_OfficeLib1.Naga_File().CopyFile(fileS, fileR, true))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "ไม่สามารถสำเนาแฟ้มรายงานได้", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                Excel.Workbook theWorkbook = objExcel.Workbooks.Open(fileR, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel.Worksheet RSheet1 = (Excel.Worksheet)theWorkbook.Sheets["Sheet1"];
                try
                {
                    // แบบฟอร์มมี 10 บรรทัด (แถว 5-14) เพิ่มแถวเมื่อรายการมากกว่านั้น
                    Excel.Range objRange2 = RSheet1.get_Range("A8", "I8").EntireRow;
                    // Each result row past the tenth inserts one row above row 8, pushing the
                    // template's lower rows down. For example, 13 result rows insert 3 rows, so
                    // rows 5 onward hold every record.
                    for (int i = 10; i < ds.Tables[0].Rows.Count; i++)
                    {
                        objRange2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    }
                    string ExTitle = "(รวมทุกงบ)";
                    // The title lists the checked types only for a partial choice; none or all
                    // checked keeps the all-types text. Substring(3) drops each item's first three
                    // characters before the names are joined with commas.
                    if (ckb_bg_type.CheckedItems.Count > 0 && ckb_bg_type.CheckedItems.Count < ckb_bg_type.Items.Count)
                    {
                        ExTitle = "";
                        for (int i = 0; i < ckb_bg_type.CheckedItems.Count; i++)
                        {
                            ExTitle += (i > 0 ? ", " : "") + ckb_bg_type.CheckedItems[i].ToString().Substring(3).Trim();
                        }
                        ExTitle = "(" + ExTitle + ")";
                    }
                    RSheet1.Cells[3, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text + "  " + ExTitle;

                    int iStartRow = 5;
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = ds.Tables[0].Rows[i];
                        RSheet1.Cells[iStartRow, 1] = dr["Account_No"].ToString().Trim();
                        RSheet1.Cells[iStartRow, 2] = dr["Account_Name"].ToString().Trim();
                        RSheet1.Cells[iStartRow, 3] = dr["SubAcc_Id"].ToString().Trim();
                        RSheet1.Cells[iStartRow, 4] = dr["SubAcc_Name"].ToString().Trim();
                        RSheet1.Cells[iStartRow, 5] = dr["Refer_No"].ToString().Trim();
                        RSheet1.Cells[iStartRow, 6] = dr["INC_BL_Amount"].ToString();
                        RSheet1.Cells[iStartRow, 7] = dr["DR_Amount"].ToString();
                        RSheet1.Cells[iStartRow, 8] = dr["CR_Amount"].ToString();
                        RSheet1.Cells[iStartRow, 9] = "=F" + iStartRow + "+G" + iStartRow + "-H" + iStartRow;
                        iStartRow++;
                    }
                }
                catch
                {
                }
                // This line is reached even if filling threw, because the inner catch absorbs the
                // error, so Excel shows what was written so far. The workbook is left open for the
                // user.
                objExcel.Visible = true;
            }
            catch
            {
            }
            this.Cursor = Cursors.Default;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Besides placing controls, this wires Load and the click handlers, so a renamed handler
        /// needs its matching line here changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.findDate2 = new System.Windows.Forms.Button();
            this.findDate1 = new System.Windows.Forms.Button();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ckb_fund_id = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckb_dep_id = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_bg_type = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate2.Location = new System.Drawing.Point(457, 7);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 3;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate1.Location = new System.Drawing.Point(225, 7);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 1;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(329, 7);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(265, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 11;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(286, 467);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 8;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(94, 467);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 7;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(97, 7);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(9, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 10;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_fund_id
            // 
            this.ckb_fund_id.FormattingEnabled = true;
            this.ckb_fund_id.Location = new System.Drawing.Point(95, 329);
            this.ckb_fund_id.Name = "ckb_fund_id";
            this.ckb_fund_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_fund_id.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 329);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 14;
            this.label4.Text = "กองทุน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_dep_id
            // 
            this.ckb_dep_id.FormattingEnabled = true;
            this.ckb_dep_id.Location = new System.Drawing.Point(95, 191);
            this.ckb_dep_id.Name = "ckb_dep_id";
            this.ckb_dep_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_dep_id.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 32);
            this.label3.TabIndex = 13;
            this.label3.Text = "หน่วยงาน";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_bg_type
            // 
            this.ckb_bg_type.FormattingEnabled = true;
            this.ckb_bg_type.Location = new System.Drawing.Point(97, 53);
            this.ckb_bg_type.Name = "ckb_bg_type";
            this.ckb_bg_type.Size = new System.Drawing.Size(382, 132);
            this.ckb_bg_type.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 32);
            this.label2.TabIndex = 12;
            this.label2.Text = "ประเภทงบ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormReport_Book3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(516, 518);
            this.Controls.Add(this.ckb_fund_id);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ckb_dep_id);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ckb_bg_type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.findDate2);
            this.Controls.Add(this.findDate1);
            this.Controls.Add(this.txt_date2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.txt_date1);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormReport_Book3";
            this.Text = "รายงานลูกหนี้คงเหลือ";
            this.Load += new System.EventHandler(this.FormReport_Book3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
