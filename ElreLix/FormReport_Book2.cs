/*
 * Lets the user pick a date range and filter by budget type, department and fund, then loads rows
 * of mis.GL_Book1_Item joined to mis.GL_Book1_Head through DB_MIS1_WS and writes them into an
 * Excel copy of a report template. The load handler fills the three checklists, replacing the
 * sample items set in InitializeComponent. The calendar buttons fill the two date boxes. The print
 * handler turns the boxes and checked items into SQL filter text and writes the result sheet row
 * by row. Every checklist item has the form "code, name", and the print handler cuts the code back
 * out of that text with Substring.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElreLix
{
    /// <summary>
    /// รายงานการลงบัญชี
    /// </summary>
    public class FormReport_Book2 : Form
    {
        private CheckedListBox ckb_fund_id;
        private Label label4;
        private CheckedListBox ckb_dep_id;
        private Label label3;
        /// <summary>
        /// Each item's first character is the budget-type code used in the SQL filter, for example
        /// "A, ..." gives 'A'.
        /// </summary>
        private CheckedListBox ckb_bg_type;
        private Label label2;
        private Button findDate2;
        private Button findDate1;
        private TextBox txt_date2;
        private Label label1;
        private Button bt_cancel;
        private Button bt_print;
        private TextBox txt_date1;
        private Label label14;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// รายงานการลงบัญชี
        /// </summary>
        public FormReport_Book2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing first removes the sample entries added in InitializeComponent, so the lists
        /// hold only loaded data.
        /// </summary>
        private void FormReport_Book2_Load(object sender, EventArgs e)
        {
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();

            //โหลดชนิดงบ
            string[] acBookType = (new wr_ACBookType()).GBNameAll("");
            for (int i = 0; i < acBookType.Length; i++)
            {
                ckb_bg_type.Items.Add(acBookType[i]);//เพิ่มรายการชนิดงบ
            }
            //โหลดหน่วยงาน
            wr_DBNAGA1.DB_MIS1_WS db = new wr_DBNAGA1.DB_MIS1_WS();
            // In SQL LIKE, '__000' matches any two characters followed by 000, so only ids of that
            // shape are listed.
            DataSet data = db.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");
            if (data.Tables.Count > 0)
            {
                if (data.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                    {
                        // The item text starts with the five-character Dep_Id, which the print
                        // handler reads back with Substring(0, 5).
                        ckb_dep_id.Items.Add(data.Tables[0].Rows[i]["Dep_Id"] + ", " + data.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
                    }
                }
            }

            //โหลดกองทุน
            data = db.SQLSelect("select * from mis.Fund order by Fund_id ");
            if (data.Tables.Count > 0)
            {
                if (data.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                    {
                        // The print handler reads the fund code back from this text as its first
                        // two characters.
                        ckb_fund_id.Items.Add(data.Tables[0].Rows[i]["Fund_Id"] + ", " + data.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
                    }
                }
            }
        }

        private void findDate1_Click(object sender, EventArgs e)
        {
            wr_Calendar frmWRC = new wr_Calendar();
            frmWRC.ShowDialog(this);
            string date = frmWRC.getThaiDate();
            // Only a 10-character result replaces the box text; a result of any other length
            // leaves the previous value in place.
            if (date.Trim().Length == 10)
            {
                txt_date1.Text = date;
            }
        }

        private void findDate2_Click(object sender, EventArgs e)
        {
            wr_Calendar frmWRC = new wr_Calendar();
            frmWRC.ShowDialog(this);
            string date = frmWRC.getThaiDate();
            if (date.Trim().Length == 10)
            {
                txt_date2.Text = date;
            }
        }

        private void bt_print_Click(object sender, EventArgs e)
        {

            // If either box holds fewer than 10 characters, the click does nothing and shows no
            // message.
            if (txt_date1.Text.Trim().Length >= 10 && txt_date2.Text.Trim().Length >= 10)
            {
                string date1 = txt_date1.Text.Trim();
                string date2 = txt_date2.Text.Trim();
                // Reorders a dd/mm/yyyy value to yyyymmdd, so comparing it as a string against
                // post_date follows calendar order; for example "05/03/2020" becomes "20200305".
                // Any single quote is doubled before the value goes into the SQL literal.
                date1 = (date1.Substring(6, 4) + date1.Substring(3, 2) + date1.Substring(0, 2)).Replace("'", "''");
                date2 = (date2.Substring(6, 4) + date2.Substring(3, 2) + date2.Substring(0, 2)).Replace("'", "''");
                string where_bt = "";
                string where_dep = "";
                // When no budget type is checked, the else branch lists every item's code, so no
                // budget type is excluded.
                if(ckb_bg_type.CheckedItems.Count>0)
                {
                    where_bt = "'" + ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1) + "'";
                    for (int i = 1; i < ckb_bg_type.CheckedItems.Count; i++)
                    {
                        where_bt += ",'" + ckb_bg_type.CheckedItems[i].ToString().Substring(0, 1) + "'";
                    }
                }
                else
                {
                    where_bt = "'" + ckb_bg_type.Items[0].ToString().Substring(0, 1) + "'";
                    for (int i = 1; i < ckb_bg_type.Items.Count; i++)
                    {
                        where_bt += ",'" + ckb_bg_type.Items[i].ToString().Substring(0, 1) + "'";
                    }
                }

                //หน่วยงาน
                if (ckb_dep_id.CheckedItems.Count > 0)
                {
                    // where_dep collects both the department clause and the fund clause; an
                    // unchecked list adds nothing, so all departments or funds are included.
                    where_dep = " and a.Dep_Id in ('" + ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5) + "'";
                    for (int i = 1; i < ckb_dep_id.CheckedItems.Count; i++)
                    {
                        where_dep += ",'" + ckb_dep_id.CheckedItems[i].ToString().Substring(0, 5) + "'";
                    }
                    where_dep += ") ";
                }

                //กองทุน
                if (ckb_fund_id.CheckedItems.Count > 0)
                {
                    where_dep += " and a.Fund_Id in ('" + ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2) + "'";
                    for (int i = 1; i < ckb_fund_id.CheckedItems.Count; i++)
                    {
                        where_dep += ",'" + ckb_fund_id.CheckedItems[i].ToString().Substring(0, 2) + "'";
                    }
                    where_dep += ") ";
                }

                bool canPrint = false;
                wr_DBNAGA1.DB_MIS1_WS db = new wr_DBNAGA1.DB_MIS1_WS();
                // The inner query builds post_date from GLBook_Date with 1-based SQL substring in
                // the same yyyymmdd order as the C# conversion, and it drops rows whose head Chk
                // is x or X. Sorting by post_date, GLBook_No and GLBook_Count keeps each book's
                // lines together, and the sheet loop depends on that.
                string sql = "select a.* from\r\n"+
"(\r\n"+
"select a.*,b.Budget_Year,b.GLBook_Date,b.GLBook_Voucher,b.GLBook_Description,b.Round_No,b.VCType1,b.VCType2,b.PostType_Id,b.BudgetType_id as h_BudgetType_Id,b.Dep_Id as h_Dep_Id,b.FundCenter_Id as h_FundCenter_Id,b.Fund_Id as h_Fund_Id,b.ProjectType_Id as h_ProjectType_Id,b.User_Id,b.Chk as h_Chk,(substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2)) as post_date  from mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b on a.GLBook_No = b.GLBook_No where a.BudgetType_Id in (" + where_bt + ") " + where_dep + " and b.Chk not in ('x','X') \r\n"+
") a where  a.post_date>='"+date1+"' and a.post_date<='"+date2+"' order by a.post_date,a.GLBook_No,a.GLBook_Count";
                DataSet dataR = db.SQLSelect(sql);
                if (dataR.Tables.Count > 0)
                {
                    if (dataR.Tables[0].Rows.Count > 0)
                    {
                        canPrint = true;
                    }
                }
                if (canPrint == false)
                {
                    MessageBox.Show(this, "ไม่มีข้อมูล!");
                    return;
                }

                // Once the cursor is set here, both later exits (the copy failure and the end of
                // the method) set it back to Default.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string newFile = "C:\\GarriRoAccount\\Reports\\PostBook1_p.xls";
                string orgFile = "C:\\GarriRoAccount\\Reports\\PostBook1.xls";

                Naga_OfficeLib1.Naga_File naf = new Naga_OfficeLib1.Naga_File();
                // The sheet is written into newFile, which is opened below, and orgFile is not
                // opened.
                if (naf.CopyFile(orgFile, newFile, true) == false)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show(this, "ไม่สามารถสำเนาแฟ้มรายงานได้", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Naga_OfficeLib1.msOffice.msExcel gRep = new Naga_OfficeLib1.msOffice.msExcel();
                gRep.Open(newFile, "Sheet1", false);
                try
                {
                    try
                    {
                        int numRows = 0;
                        // Extra sheet rows are inserted at row 5 only when there are more than 15
                        // result rows; for example 40 rows insert 25 rows, and 10 rows insert 0.
                        if (dataR.Tables[0].Rows.Count > 15)
                        {
                            numRows = dataR.Tables[0].Rows.Count - 15;
                        }
                        gRep.InsertRows("A5", "J5", numRows);
                        // Data rows start at sheet row 4, and row 2, column 1 gets the date-range
                        // title.
                        int gRow = 4;
                        gRep.Cells(2, 1, "ประจำวันที่ "+txt_date1.Text+" ถึงวันที่ "+txt_date2.Text);
                        // Holds the previous row's book number, so a change in GLBook_No marks the
                        // first line of a new book.
                        string GLBook_No_old = "xxxxxxxxxx";

                        for (int i = 0; i < dataR.Tables[0].Rows.Count; i++)
                        {
                            // Columns 1–3 and 8–10 are filled only on a book's first line and left
                            // blank on its later lines, which works only because the query sorts
                            // by GLBook_No inside each post_date.
                            if (GLBook_No_old != dataR.Tables[0].Rows[i]["GLBook_No"].ToString().Trim())
                            {
                                gRep.Cells(gRow, 1, dataR.Tables[0].Rows[i]["GLBook_Date"].ToString().Trim());
                                gRep.Cells(gRow, 2, dataR.Tables[0].Rows[i]["GLBook_No"].ToString().Trim()+", "+dataR.Tables[0].Rows[i]["GLBook_Voucher"].ToString().Trim());
                                gRep.Cells(gRow, 3, dataR.Tables[0].Rows[i]["GLBook_Description"].ToString().Trim());
                                gRep.Cells(gRow, 8, dataR.Tables[0].Rows[i]["BudgetType_Id"].ToString());
                                gRep.Cells(gRow, 9, dataR.Tables[0].Rows[i]["Dep_Id"].ToString());
                                gRep.Cells(gRow, 10, dataR.Tables[0].Rows[i]["Fund_Id"].ToString());
                                GLBook_No_old = dataR.Tables[0].Rows[i]["GLBook_No"].ToString().Trim();

                            }
                            // Columns 4–7 are written for every row, and column 7 joins Remark and
                            // P_Book with a comma.
                            gRep.Cells(gRow, 4, dataR.Tables[0].Rows[i]["Description"].ToString().Trim());
                            gRep.Cells(gRow, 5, dataR.Tables[0].Rows[i]["DR_Amount"].ToString());
                            gRep.Cells(gRow, 6, dataR.Tables[0].Rows[i]["CR_Amount"].ToString());
                            gRep.Cells(gRow, 7, dataR.Tables[0].Rows[i]["Remark"].ToString() + ", "+dataR.Tables[0].Rows[i]["P_Book"].ToString());
                            gRow++;

                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while filling shows its message, and the workbook is still
                        // made visible with the rows written so far.
                        MessageBox.Show(this, ex.Message);
                    }
                    gRep.SetVisible(true);
                }
                catch
                {

                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // Closing is the only thing the cancel button does; no report state is kept.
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
        /// ตัวออกแบบวิดเจ็ต - ห้ามแก้ไข
        /// </summary>
        private void InitializeComponent()
        {
            this.ckb_fund_id = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckb_dep_id = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_bg_type = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.findDate2 = new System.Windows.Forms.Button();
            this.findDate1 = new System.Windows.Forms.Button();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ckb_fund_id
            // 
            this.ckb_fund_id.FormattingEnabled = true;
            this.ckb_fund_id.Items.AddRange(new object[] {
            "00, กองทุนจัดการศึกษา"});
            this.ckb_fund_id.Location = new System.Drawing.Point(91, 329);
            this.ckb_fund_id.Name = "ckb_fund_id";
            this.ckb_fund_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_fund_id.TabIndex = 128;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 329);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 127;
            this.label4.Text = "กองทุน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_dep_id
            // 
            this.ckb_dep_id.FormattingEnabled = true;
            this.ckb_dep_id.Items.AddRange(new object[] {
            "00000, มหาวิทยาลัยตัวอย่าง..."});
            this.ckb_dep_id.Location = new System.Drawing.Point(91, 191);
            this.ckb_dep_id.Name = "ckb_dep_id";
            this.ckb_dep_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_dep_id.TabIndex = 126;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 32);
            this.label3.TabIndex = 125;
            this.label3.Text = "หน่วยงาน";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_bg_type
            // 
            this.ckb_bg_type.FormattingEnabled = true;
            this.ckb_bg_type.Items.AddRange(new object[] {
            "1, เงินรายได้และผลประโยชน์จากทรัพย์สิน",
            "2, เงินรายได้จากการจัดหาผลประโยชน์อาคารพื้นที่ถนนตัดใหม่",
            "3, อาคารชุดที่พักอาสัยสำหรับบุคลากร (พื้นที่ย่านตัวอย่าง) กลุ่มงานทรัพย์สินและรายได้",
            "4, เงินมัดจำประกันสัญญการพักอาศัยหอพักนักศึกษา กลุ่งงานทรัพย์สินและรายได้",
            "5, เงินรับฝากถอนคืน กลุ่งงานทรัพย์สินและรายได้",
            "6, โรงเรียนสาธิตมหาวิทยาลัยตัวอย่าง",
            "7, กองทุนสวัสดิการและพัฒนาวิชาการพนักงานในสถาบันอุดมศึกษา",
            "8, งานหอพักนักศึกษา (ย่านตัวอย่าง)",
            "9, ศูนย์ฝึกประสบการณ์วิชาชีพธุรกิจ (อาคารต้นน้ำ)",
            "A, หน่วยบ่มเพาะวิสาหกิจมหาวิทยาลัยตัวอย่าง"});
            this.ckb_bg_type.Location = new System.Drawing.Point(93, 53);
            this.ckb_bg_type.Name = "ckb_bg_type";
            this.ckb_bg_type.Size = new System.Drawing.Size(382, 132);
            this.ckb_bg_type.TabIndex = 124;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 32);
            this.label2.TabIndex = 123;
            this.label2.Text = "ประเภทงบ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate2.Location = new System.Drawing.Point(453, 7);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 118;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate1.Location = new System.Drawing.Point(221, 7);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 116;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(325, 7);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(261, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 122;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(282, 467);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 120;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(90, 467);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 119;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(93, 7);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 115;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(5, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 121;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormReport_Book2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(498, 518);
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
            this.Name = "FormReport_Book2";
            this.Text = "รายงานการลงบัญชี";
            this.Load += new System.EventHandler(this.FormReport_Book2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
