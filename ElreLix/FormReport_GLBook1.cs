/*
 * Builds Excel reports of account balances from the debit and credit rows in mis.GL_Book1_Item,
 * filtered by budget type, department, fund and a date range. On load the form fills three checked
 * lists from wr_ACBookType and from two SQLSelect calls. The user then enters a start and end date
 * as dd/mm/yyyy text, either typed or picked with the calendar buttons. Each of the three print
 * handlers turns the dates into yyyymmdd keys and turns the ticked list items into SQL IN filters.
 * It then runs a nested query that gives each account an opening balance plus period debit and
 * credit totals, copies an Excel template and fills the copy. The handlers share no state except
 * the form's controls, and they rely on the "code, name" item layout that the Load handler sets
 * up.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElreLix
{
    public class FormReport_GLBook1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes the form without building any report.
        /// </summary>
        private System.Windows.Forms.Button bt_cancel;
        /// <summary>
        /// Starts the detailed report, which has one row per account and sub-account and an Excel
        /// formula for each closing balance.
        /// </summary>
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Start date as dd/mm/yyyy text. The designer limits it to 10 characters, which is exactly
        /// the length every print handler needs before it slices the text by position.
        /// </summary>
        private System.Windows.Forms.TextBox txt_date1;
        /// <summary>
        /// End date, with the same format and limit as txt_date1. button1_Click also builds the
        /// AC11 end date from it, and button2_Click takes the round number from its month.
        /// </summary>
        private System.Windows.Forms.TextBox txt_date2;
        /// <summary>
        /// Opens the calendar dialog for the start date; the matching button below does the same
        /// for the end date.
        /// </summary>
        private System.Windows.Forms.Button findDate1;
        private System.Windows.Forms.Button findDate2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Budget-type list. The first character of each item is the code that goes into every
        /// BudgetType_Id filter.
        /// </summary>
        private System.Windows.Forms.CheckedListBox ckb_bg_type;
        /// <summary>
        /// Department list. The first five characters of each item are used as Dep_Id in the
        /// filters.
        /// </summary>
        private System.Windows.Forms.CheckedListBox ckb_dep_id;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Fund list. The first two characters of each item are used as Fund_Id in the filters.
        /// </summary>
        private System.Windows.Forms.CheckedListBox ckb_fund_id;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Starts the AC11 report, which rolls sub-accounts up into one row per account and writes
        /// to the template's "Input" sheet.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Starts the two-sheet report that puts the chosen range on Sheet1 and the same range one
        /// year earlier on Sheet3.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Only button2_Click reads this box. When it is ticked, PostType_Id '2' postings are left
        /// out of the period sums for both years.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_close_year;

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only creates and places the controls. The lists still hold their designer items until
        /// the Load handler replaces them.
        /// </summary>
        public FormReport_GLBook1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose call, not during
            // finalization. base.Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.findDate1 = new System.Windows.Forms.Button();
            this.findDate2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ckb_bg_type = new System.Windows.Forms.CheckedListBox();
            this.ckb_dep_id = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_fund_id = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chk_close_year = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(340, 567);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 11;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(94, 520);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 8;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(96, 8);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 82;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(328, 8);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(264, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 84;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.findDate1.Location = new System.Drawing.Point(224, 7);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 1;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.findDate2.Location = new System.Drawing.Point(456, 7);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 3;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 32);
            this.label2.TabIndex = 85;
            this.label2.Text = "ประเภทงบ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_bg_type
            // 
            this.ckb_bg_type.FormattingEnabled = true;
            this.ckb_bg_type.Items.AddRange(new object[] {
            "1, เงินรายได้และผลประโยชน์จากทรัพย์สิน",
            "2, เงินรายได้จากการจัดหาผลประโยชน์อาคารพื้นที่ถนนตัดใหม่",
            "3, อาคารชุดที่พักอาสัยสำหรับบุคลากร (พื้นที่ย่านมัทรี) กลุ่มงานทรัพย์สินและรายได้",
            "4, เงินมัดจำประกันสัญญการพักอาศัยหอพักนักศึกษา กลุ่งงานทรัพย์สินและรายได้",
            "5, เงินรับฝากถอนคืน กลุ่งงานทรัพย์สินและรายได้",
            "6, โรงเรียนสาธิตสถาบันตัวอย่าง",
            "7, กองทุนสวัสดิการและพัฒนาวิชาการพนักงานในสถาบันอุดมศึกษา",
            "8, งานหอพักนักศึกษา (ย่านมัทรี)",
            "9, ศูนย์ฝึกประสบการณ์วิชาชีพธุรกิจ (อาคารต้นน้ำ)",
            "A, หน่วยบ่มเพาะวิสาหกิจสถาบันตัวอย่าง"});
            this.ckb_bg_type.Location = new System.Drawing.Point(98, 54);
            this.ckb_bg_type.Name = "ckb_bg_type";
            this.ckb_bg_type.Size = new System.Drawing.Size(382, 132);
            this.ckb_bg_type.TabIndex = 4;
            // 
            // ckb_dep_id
            // 
            this.ckb_dep_id.FormattingEnabled = true;
            this.ckb_dep_id.Items.AddRange(new object[] {
            "00000, สถาบันตัวอย่าง..."});
            this.ckb_dep_id.Location = new System.Drawing.Point(96, 192);
            this.ckb_dep_id.Name = "ckb_dep_id";
            this.ckb_dep_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_dep_id.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 32);
            this.label3.TabIndex = 87;
            this.label3.Text = "หน่วยงาน";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_fund_id
            // 
            this.ckb_fund_id.FormattingEnabled = true;
            this.ckb_fund_id.Items.AddRange(new object[] {
            "00, กองทุนจัดการศึกษา"});
            this.ckb_fund_id.Location = new System.Drawing.Point(96, 330);
            this.ckb_fund_id.Name = "ckb_fund_id";
            this.ckb_fund_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_fund_id.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 330);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 89;
            this.label4.Text = "กองทุน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
            this.button1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.button1.Location = new System.Drawing.Point(94, 566);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(136, 40);
            this.button1.TabIndex = 9;
            this.button1.Text = "พิมพ์ แบบ บช.11";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.button2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.button2.Location = new System.Drawing.Point(340, 522);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(136, 40);
            this.button2.TabIndex = 10;
            this.button2.Text = "พิมพ์ แบบ งบรวม";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chk_close_year
            // 
            this.chk_close_year.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
            this.chk_close_year.Location = new System.Drawing.Point(99, 467);
            this.chk_close_year.Name = "chk_close_year";
            this.chk_close_year.Size = new System.Drawing.Size(336, 49);
            this.chk_close_year.TabIndex = 7;
            this.chk_close_year.Text = "ไม่รวมรายการปรับปรุง ปิดบัญชีสิ้นปี";
            // 
            // FormReport_GLBook1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(527, 633);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.chk_close_year);
            this.Controls.Add(this.button1);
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
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.Name = "FormReport_GLBook1";
            this.Text = "รายงานงบทดลอง";
            this.Load += new System.EventHandler(this.FormReport_GLBook1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The lists are cleared first so that design-time items never mix with loaded ones.
        /// </summary>
        private void FormReport_GLBook1_Load(object sender, System.EventArgs e)
        {
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();

            // Budget types come from the service and replace the design-time list. Each item
            // starts with a one-character code followed by ", ", which the print handlers cut off
            // with Substring.
            wr_ACBookType AccBookType = new wr_ACBookType();
            // The names are added in the order the service returns them. The print handlers read
            // them back by index in that same order when nothing is ticked.
            string[] aBGName = AccBookType.GBNameAll("");
            for (int iRow = 0; iRow < aBGName.Length; iRow++)
            {
                ckb_bg_type.Items.Add(aBGName[iRow]);
            }

            // One client instance serves both lookup queries. Each SQLSelect call returns a
            // DataSet whose first table holds the rows.
            wr_DBNAGA1.DB_MIS1_WS wsData1 = new wr_DBNAGA1.DB_MIS1_WS();
            System.Data.DataSet DataSet3;

            // Loads only department ids that match "__000" and lists them as "id, name". The print
            // handlers read the first five characters of each item as the id.
            DataSet3 = wsData1.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");
            // Both the table count and the row count are checked. An empty or missing result
            // leaves the department list empty instead of throwing.
            if (DataSet3.Tables.Count > 0)
            {
                if (DataSet3.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < DataSet3.Tables[0].Rows.Count; iRow++)
                    {
                        // Only the name is trimmed. The id is written as returned, and the
                        // handlers read just its first five characters.
                        ckb_dep_id.Items.Add(DataSet3.Tables[0].Rows[iRow]["Dep_Id"].ToString() + ", " + DataSet3.Tables[0].Rows[iRow]["Dep_Name"].ToString().Trim());
                    }
                }
            }

            // Fund items are "Fund_Id, name". The handlers take the first two characters as the
            // id.
            DataSet3 = wsData1.SQLSelect("select * from mis.Fund order by Fund_id ");
            // DataSet3 is reused for the fund lookup, because the department rows are already
            // copied into the list.
            if (DataSet3.Tables.Count > 0)
            {
                if (DataSet3.Tables[0].Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < DataSet3.Tables[0].Rows.Count; iRow++)
                    {
                        // Fund rows are added in Fund_id order, with the same "id, name" layout
                        // and the same name-only trim as departments.
                        ckb_fund_id.Items.Add(DataSet3.Tables[0].Rows[iRow]["Fund_Id"].ToString() + ", " + DataSet3.Tables[0].Rows[iRow]["Fund_Name"].ToString().Trim());
                    }
                }
            }

        }

        /// <summary>
        /// Fills txt_date1 from the calendar dialog.
        /// </summary>
        private void findDate1_Click(object sender, System.EventArgs e)
        {
            wr_Calendar oCalendar = new wr_Calendar();
            // ShowDialog is modal, so getThaiDate is read only after the user has closed the
            // dialog.
            oCalendar.ShowDialog(this);
            string cDate = oCalendar.getThaiDate();
            // Only a 10-character result is copied into the box. If the dialog is closed without a
            // full date, the current text is kept.
            if (cDate.Trim().Length == 10)
            {
                txt_date1.Text = cDate;
            }
        }

        /// <summary>
        /// Works the same way as findDate1_Click, but writes to txt_date2.
        /// </summary>
        private void findDate2_Click(object sender, System.EventArgs e)
        {
            wr_Calendar oCalendar = new wr_Calendar();
            oCalendar.ShowDialog(this);
            string cDate = oCalendar.getThaiDate();
            if (cDate.Trim().Length == 10)
            {
                txt_date2.Text = cDate;
            }
        }

        /// <summary>
        /// Returns true for an empty string, and accepts only the ASCII digits 0-9.
        /// </summary>
        private static bool isDigits(string cText)
        {
            // Compares each character's code against '0' and '9' and returns false at the first
            // character outside that range. Callers pass Substring results, so the argument is
            // never null here.
            for (int i = 0; i < cText.Length; i++)
            {
                if (cText[i] < '0' || cText[i] > '9') return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the detailed report on the template's Sheet1. Each row holds an account, a
        /// sub-account, an opening balance, the period debit and credit, and a formula for the
        /// closing balance.
        /// </summary>
        private void bt_print_Click(object sender, System.EventArgs e)
        {
            // A date shorter than 10 characters exits silently with no message. The Substring
            // calls below need positions 0 to 9, so this check must stay ahead of them.
            if (txt_date1.Text.Trim().Length < 10) return;
            // Neither check compares the two dates. A start after the end leaves the period range
            // empty, so every period total comes out as 0.00.
            if (txt_date2.Text.Trim().Length < 10) return;
            // The text is trimmed only after the length checks, so leading or trailing spaces
            // cannot shift the fixed Substring positions used next.
            string cDate1 = txt_date1.Text.Trim();
            string cDate2 = txt_date2.Text.Trim();
            // Turns dd/mm/yyyy into yyyymmdd, so "05/11/2556" becomes "25561105". The SQL compares
            // dates as strings, so only this fixed-width year-month-day order sorts the same way
            // as the calendar.
            cDate1 = cDate1.Substring(6, 4) + cDate1.Substring(3, 2) + cDate1.Substring(0, 2);
            cDate2 = cDate2.Substring(6, 4) + cDate2.Substring(3, 2) + cDate2.Substring(0, 2);
            // Both keys must be all digits. The date values that are pasted into the SQL text
            // below therefore contain nothing else.
            if (!isDigits(cDate1) || !isDigits(cDate2)) return;
            // cBG_Type becomes a quoted, comma-separated list. Ticking the items coded 1 and A,
            // for example, gives '1','A'.
            string cBG_Type = "";
            string cExCond = "";
            if (ckb_bg_type.CheckedItems.Count > 0)
            {
                // The first code is written without a leading comma and each later code adds
                // ",'x'", so the list never starts or ends with a comma.
                cBG_Type = "'" + ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.CheckedItems.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.CheckedItems[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            else
            {
                // When no budget type is ticked, every listed type is used, and the title later
                // shows the all-budgets text. The list must hold at least one item, or Items[0]
                // throws.
                cBG_Type = "'" + ckb_bg_type.Items[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.Items.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.Items[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            // cExCond stays empty when no department or fund is ticked, so no department or fund
            // filter applies. Department and fund conditions are joined with AND.
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                // With one department ticked, for example "00000", this gives " and a.Dep_Id in
                // ('00000') " once the closing bracket is added below.
                cExCond = " and a.Dep_Id in ('" + ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5) + "'";
                for (int iRow = 1; iRow < ckb_dep_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_dep_id.CheckedItems[iRow].ToString().Substring(0, 5) + "'";
                }
                cExCond = cExCond + ") ";
            }
            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                // The fund text is appended to whatever department text is already there, so it
                // works both on its own and after a department filter.
                cExCond = cExCond + " and a.Fund_Id in ('" + ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2) + "'";
                for (int iRow = 1; iRow < ckb_fund_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_fund_id.CheckedItems[iRow].ToString().Substring(0, 2) + "'";
                }
                cExCond = cExCond + ") ";
            }

            // bFound becomes true only when the first result table has at least one row. That
            // single flag decides between filling Excel and showing the no-data message.
            bool bFound = false;
            // Each click creates a new client for the report query.
            wr_DBNAGA1.DB_MIS1_WS mis_ws = new wr_DBNAGA1.DB_MIS1_WS();
            // The isnull calls turn a missing opening or period sum into 0.00. Every row therefore
            // carries numbers, and BL_Amount and INC_BL_Amount are debit minus credit.
            string cSql = " select a.*,isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, ";
            cSql = cSql + " (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount from ";
            // The query nests three levels. The innermost level lists the account pairs, the
            // middle level adds the opening sums, and the outer level adds the period sums, each
            // through a left join on the account and sub-account pair.
            cSql = cSql + " ( ";
            cSql = cSql + " select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, ";
            cSql = cSql + " (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from  ";
            cSql = cSql + " ( ";
            // Account_name, SubAcc_Name and Refer_No come from the chart view, not from the
            // postings. This is why the handlers can read them by these names from the result.
            cSql = cSql + " select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from  ";
            cSql = cSql + " ( ";
            // This innermost query lists every account/sub-account pair that has any posting under
            // the filters, whatever its date. This is why accounts with no activity in the range
            // still appear with zero amounts. Sub-accounts missing from v_FA_SubAccountChart keep
            // their row but get null names.
            cSql = cSql + " SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count ";
            // The left join still drops items whose head row is missing. "b.Chk not in" is never
            // true when b.Chk is null, and rows marked x or X are also excluded.
            cSql = cSql + "     FROM   mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No   = b.GLBook_No  ";
            // Filters come straight from the first characters of the list items, so items must
            // keep the "code, name" layout. Budget codes are one character, departments five and
            // funds two. If a code length changes, the Substring lengths here must change with it.
            cSql = cSql + "     WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X')  ";
            // Grouping by the pair gives exactly one row per account and sub-account, so the later
            // left joins cannot duplicate rows.
            cSql = cSql + "     group by a.Account_No, a.SubAcc_Id  ";
            // A left join keeps each posted pair even when the chart view has no matching entry.
            cSql = cSql + "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            // Opening sums per pair, using the same key columns so they can be joined back onto
            // the account list.
            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "  SUM(a.DR_Amount) AS INC_DR_Amount,";
            cSql = cSql + "  SUM(a.CR_Amount) AS INC_CR_Amount ";
            cSql = cSql + "FROM    mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            // This uses the same budget, department and fund filters as the account list, plus the
            // date bound. Every pair summed here therefore already has a row in the outer list,
            // and no sum is lost in the left join.
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            // The opening balance sums every posting from a fixed lower bound up to the day before
            // cDate1, using a strict "<". The period totals below use ">= cDate1" and "<= cDate2".
            // Together the two ranges never count a posting twice and never skip the start day.
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' ";
            // GLBook_Date is stored as dd/mm/yyyy text. The three substrings rebuild it as
            // yyyymmdd so it can be compared with cDate1 and cDate2.
            cSql = cSql + "      and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + cDate1 + "') ";

            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id  ";
            // The join matches on both account and sub-account. Pairs with no posting before the
            // start date get null sums, which the outer isnull turns into 0.00.
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            // Period sums per pair, built the same way as the opening sums but over the chosen
            // range.
            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "SUM(a.DR_Amount) AS DR_Amount,";
            cSql = cSql + "SUM(a.CR_Amount) AS CR_Amount ";
            cSql = cSql + "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            // Both ends are inclusive. With equal start and end dates, only that one day's
            // postings are summed.
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + cDate1 + "' and ";
            cSql = cSql + "      (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + cDate2 + "') ";
            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id ";
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            // The sort order here is the order in which rows are written down the sheet, since the
            // fill loop takes them as they come.
            cSql = cSql + " ORDER BY a.Account_No, a.SubAcc_Id ";

            System.Data.DataSet DataSet1;
            // The whole nested query is sent as one call and returns one table.
            DataSet1 = mis_ws.SQLSelect(cSql);
            if (DataSet1.Tables.Count > 0)
            {
                if (DataSet1.Tables[0].Rows.Count > 0)
                {
                    bFound = true;
                }
            }
            if (bFound)
            {
                // The wait cursor stays on while Excel is filled. It is reset only after both try
                // blocks have finished.
                this.Cursor = Cursors.WaitCursor;
                // A new Excel instance is started for each report.
                Excel.Application objExcel = new Excel.Application();
                // Excel stays hidden while it is filled and is shown only at the end. If an error
                // occurs, it is shown and the inner catch still reaches Visible = true with
                // whatever was filled so far. An error in Open leaves the instance hidden.
                objExcel.DisplayAlerts = false;
                objExcel.Visible = false;
                // Each run copies the clean template over the _p working file and opens only the
                // copy, so the template itself is never written.
                string fileR = "C:\\GarriRoAccount\\Reports\\ListGLBook1_p.xls";
                string fileS = "C:\\GarriRoAccount\\Reports\\ListGLBook1.xls";
                Naga_OfficeLib1.Naga_File FileCopy = new Naga_OfficeLib1.Naga_File();
                // The copy must finish before Workbooks.Open. Otherwise the previous run's filled
                // copy would be opened instead.
                FileCopy.CopyFile(fileS, fileR, true);
                try
                {
                    // Only the file name is given. Type.Missing leaves every other Open option at
                    // Excel's default.
                    Excel.Workbook theWorkbook = objExcel.Workbooks.Open(fileR, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // The sheet is looked up by its name, so the template must contain a sheet
                    // called "Sheet1".
                    Excel.Worksheet RSheet1 = (Excel.Worksheet)theWorkbook.Sheets["Sheet1"];
                    try
                    {
                        // iAddRow stays 0 when there are 10 result rows or fewer, so no rows are
                        // inserted.
                        int iAddRow = 0;
                        Excel.Range objRange1, objRange2;
                        if (true) // true ต้องการปรับขนาดตาราง
                        {
                            // The template holds 10 data rows. Each extra result row inserts one
                            // more copy of row 8 above it, so formatting and any totals below move
                            // down with the data. For example, 25 rows insert 15.
                            if (DataSet1.Tables[0].Rows.Count > 10)
                            {
                                iAddRow = DataSet1.Tables[0].Rows.Count - 10;
                            }
                        }
                        // The range is taken once before the loop and reused for every insert.
                        objRange1 = RSheet1.get_Range("A8", "I8");
                        objRange2 = objRange1.EntireRow;
                        for (int iRow = 0; iRow < iAddRow; iRow++)
                        {
                            objRange2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        }

                        // Data starts at row 5. Without inserts, ten rows fill rows 5 to 14, and
                        // row 8 lies inside that block.
                        int iStartRow = 5;
                        // This is the suffix used when nothing is ticked or every item is ticked.
                        string ExTitle = "(รวมทุกงบ)";
                        // The title lists the chosen budget names only for a partial selection.
                        // Ticking none or all keeps the all-budgets text. Substring(3) drops the
                        // "X, " prefix, so it relies on one-character codes.
                        if (ckb_bg_type.CheckedItems.Count > 0 && ckb_bg_type.CheckedItems.Count < ckb_bg_type.Items.Count) // ไม่ใช่ งบรวมทุกงบ
                        {
                            ExTitle = "";
                            for (int iRow = 0; iRow < ckb_bg_type.CheckedItems.Count; iRow++)
                            {
                                if (ExTitle.Length > 0)
                                {
                                    // Later names are joined with ", ". For example, two ticked
                                    // types give "(name1, name2)" once the brackets are added
                                    // below.
                                    ExTitle = ExTitle + ", " + ckb_bg_type.CheckedItems[iRow].ToString().Substring(3).Trim();
                                }
                                else
                                {
                                    ExTitle = ExTitle + ckb_bg_type.CheckedItems[iRow].ToString().Substring(3).Trim();
                                }
                            }
                            ExTitle = "(" + ExTitle + ")";
                        }
                        // The title goes in A3 and uses the date text exactly as typed, not the
                        // yyyymmdd keys.
                        RSheet1.Cells[3, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text + "  " + ExTitle;

                        // Writes one sheet row per result row, moving iStartRow down by one each
                        // time.
                        for (int iRow = 0; iRow < DataSet1.Tables[0].Rows.Count; iRow++)
                        {
                            RSheet1.Cells[iStartRow, 1] = DataSet1.Tables[0].Rows[iRow]["Account_No"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 2] = DataSet1.Tables[0].Rows[iRow]["Account_Name"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 3] = DataSet1.Tables[0].Rows[iRow]["SubAcc_Id"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 4] = DataSet1.Tables[0].Rows[iRow]["SubAcc_Name"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 5] = DataSet1.Tables[0].Rows[iRow]["Refer_No"].ToString().Trim();
                            // The opening balance goes into column F, and the period debit and
                            // credit go into G and H, all as the text returned by the query.
                            RSheet1.Cells[iStartRow, 6] = DataSet1.Tables[0].Rows[iRow]["INC_BL_Amount"].ToString();
                            RSheet1.Cells[iStartRow, 7] = DataSet1.Tables[0].Rows[iRow]["DR_Amount"].ToString();
                            RSheet1.Cells[iStartRow, 8] = DataSet1.Tables[0].Rows[iRow]["CR_Amount"].ToString();
                            // For row 5 this writes "=F5+G5-H5". The closing balance is the
                            // opening balance plus debit minus credit, and Excel works it out.
                            RSheet1.Cells[iStartRow, 9] = "=F" + iStartRow.ToString().Trim() + "+G" + iStartRow.ToString().Trim() + "-H" + iStartRow.ToString().Trim();
                            iStartRow++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error while filling is shown to the user. Execution then goes on to
                        // make Excel visible with the rows written so far.
                        MessageBox.Show(this, ex.Message);
                    }
                    objExcel.Visible = true;
                }
                catch (Exception ex)
                {
                    // An error from Open or from the sheet lookup ends up here, before Visible is
                    // set.
                    MessageBox.Show(this, ex.Message);
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Excel is never started when the query returns no rows.
                MessageBox.Show(this, "ไม่มีข้อมูล!");
            }
        }

        private void bt_cancel_Click(object sender, System.EventArgs e)
        {
            // Closes the form. Any Excel instance opened earlier stays open.
            this.Close();
        }

        /// <summary>
        /// Builds the AC11 sheet. It has one row per account, with the opening balance split by
        /// sign into debit or credit columns, followed by the period debit and credit.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txt_date1.Text.Trim().Length < 10) return;
            if (txt_date2.Text.Trim().Length < 10) return;
            string cDate1 = txt_date1.Text.Trim();
            string cDate2 = txt_date2.Text.Trim();
            // Keeps the untouched end-date text, because cDate2 is reordered to yyyymmdd just
            // below.
            string cEndDate = txt_date2.Text.Trim();
            cDate1 = cDate1.Substring(6, 4) + cDate1.Substring(3, 2) + cDate1.Substring(0, 2);
            cDate2 = cDate2.Substring(6, 4) + cDate2.Substring(3, 2) + cDate2.Substring(0, 2);
            // Builds the end date for the AC11 sheet as mm/dd/yyyy with 543 taken off the year.
            // For example, "31/03/2556" becomes "03/31/2013".
            cEndDate = cEndDate.Substring(3, 2) + "/" + cEndDate.Substring(0, 2) + "/" + (new Val().getInt(cEndDate.Substring(6, 4)) - 543).ToString("0000");
            // Only the two yyyymmdd keys are tested here. cEndDate has already been built and is
            // not checked.
            if (!isDigits(cDate1) || !isDigits(cDate2)) return;
            string cBG_Type = "";
            string cExCond = "";
            if (ckb_bg_type.CheckedItems.Count > 0)
            {
                cBG_Type = "'" + ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.CheckedItems.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.CheckedItems[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            else
            {
                cBG_Type = "'" + ckb_bg_type.Items[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.Items.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.Items[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            // The department and fund filters are built exactly as in bt_print_Click. If a code
            // length changes, all three handlers must change in the same way.
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                cExCond = " and a.Dep_Id in ('" + ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5) + "'";
                for (int iRow = 1; iRow < ckb_dep_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_dep_id.CheckedItems[iRow].ToString().Substring(0, 5) + "'";
                }
                cExCond = cExCond + ") ";
            }
            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                cExCond = cExCond + " and a.Fund_Id in ('" + ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2) + "'";
                for (int iRow = 1; iRow < ckb_fund_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_fund_id.CheckedItems[iRow].ToString().Substring(0, 2) + "'";
                }
                cExCond = cExCond + ") ";
            }

            bool bFound = false;
            wr_DBNAGA1.DB_MIS1_WS mis_ws = new wr_DBNAGA1.DB_MIS1_WS();

            // Rolls the sub-account rows up to one row per account by summing all amounts, so the
            // AC11 form shows accounts only.
            string cSql = " select a.Account_No, a.Account_name, ";
            cSql = cSql + " sum(a.INC_DR_Amount) as INC_DR_Amount, sum(a.INC_CR_Amount) as INC_CR_Amount, sum(a.INC_BL_Amount) as INC_BL_Amount, ";
            // Summing each sub-account balance gives the same result as the account's total debit
            // minus total credit, because every balance is debit minus credit.
            cSql = cSql + " sum(a.DR_Amount) as DR_Amount, sum(a.CR_Amount) as CR_Amount, sum(a.BL_Amount) as BL_Amount from (";

            cSql = cSql + " select a.*,isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, ";
            cSql = cSql + " (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount from ";
            cSql = cSql + " ( ";
            cSql = cSql + " select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, ";
            cSql = cSql + " (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from  ";
            cSql = cSql + " ( ";
            // Account_name comes from the chart view through a left join. A sub-account missing
            // from the view has a null name, so it forms its own group under the same Account_No
            // in the final grouping.
            cSql = cSql + " select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from  ";
            cSql = cSql + " ( ";
            cSql = cSql + " SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count ";
            cSql = cSql + "     FROM   mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No   = b.GLBook_No  ";
            cSql = cSql + "     WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X')  ";
            cSql = cSql + "     group by a.Account_No, a.SubAcc_Id  ";
            cSql = cSql + "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "  SUM(a.DR_Amount) AS INC_DR_Amount,";
            cSql = cSql + "  SUM(a.CR_Amount) AS INC_CR_Amount ";
            cSql = cSql + "FROM    mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' ";
            // The opening range runs from the fixed lower bound up to, but not including, cDate1,
            // the same as in bt_print_Click.
            cSql = cSql + "      and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + cDate1 + "') ";

            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id  ";
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "SUM(a.DR_Amount) AS DR_Amount,";
            cSql = cSql + "SUM(a.CR_Amount) AS CR_Amount ";
            cSql = cSql + "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + cDate1 + "' and ";
            cSql = cSql + "      (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + cDate2 + "') ";
            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id ";
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            // The outer grouping collapses sub-accounts. The result is sorted by Account_No only.
            cSql = cSql + ") a group by a.Account_No, a.Account_name " + " ORDER BY a.Account_No";

            System.Data.DataSet DataSet1;
            // One call returns the per-account table.
            DataSet1 = mis_ws.SQLSelect(cSql);
            if (DataSet1.Tables.Count > 0)
            {
                if (DataSet1.Tables[0].Rows.Count > 0)
                {
                    bFound = true;
                }
            }
            if (bFound)
            {
                this.Cursor = Cursors.WaitCursor;
                Excel.Application objExcel = new Excel.Application();
                objExcel.DisplayAlerts = false;
                objExcel.Visible = false;
                // Uses the same copy-then-open step as bt_print_Click, but with the AC11 template
                // and its _p working copy.
                string fileR = "C:\\GarriRoAccount\\Reports\\AC11_p.xls";
                string fileS = "C:\\GarriRoAccount\\Reports\\AC11.xls";
                Naga_OfficeLib1.Naga_File FileCopy = new Naga_OfficeLib1.Naga_File();
                FileCopy.CopyFile(fileS, fileR, true);
                try
                {
                    Excel.Workbook theWorkbook = objExcel.Workbooks.Open(fileR, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // The template must contain a sheet named "Input"; the lookup fails otherwise.
                    Excel.Worksheet RSheet1 = (Excel.Worksheet)theWorkbook.Sheets["Input"];
                    try
                    {
                        int iAddRow = 0;
                        Excel.Range objRange1, objRange2;
                        if (true) // true ต้องการปรับขนาดตาราง
                        {
                            // The AC11 template has room for 160 rows, and row 25 is copied for
                            // each row beyond that.
                            if (DataSet1.Tables[0].Rows.Count > 160)
                            {
                                iAddRow = DataSet1.Tables[0].Rows.Count - 160;
                            }
                        }
                        // The row that is copied is row 25, from column A through K.
                        objRange1 = RSheet1.get_Range("A25", "K25");
                        objRange2 = objRange1.EntireRow;
                        for (int iRow = 0; iRow < iAddRow; iRow++)
                        {
                            objRange2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        }
                        // Account rows start at row 20, with column B holding the account number
                        // and column C the name.
                        int iStartRow = 20;
                        // The converted end date goes into D5.
                        RSheet1.Cells[5, 4] = cEndDate;
                        double dMoney1;
                        // A single Val instance parses every row's opening balance.
                        Val ThisV = new Val();
                        for (int iRow = 0; iRow < DataSet1.Tables[0].Rows.Count; iRow++)
                        {
                            // The balance is parsed from trimmed text so the sign test below can
                            // split it into debit or credit.
                            dMoney1 = ThisV.getDouble(DataSet1.Tables[0].Rows[iRow]["INC_BL_Amount"].ToString().Trim());
                            RSheet1.Cells[iStartRow, 2] = DataSet1.Tables[0].Rows[iRow]["Account_No"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 3] = DataSet1.Tables[0].Rows[iRow]["Account_Name"].ToString().Trim();
                            // A positive or zero opening balance goes in the debit column (4), and
                            // a negative one goes in the credit column (5) as a positive value.
                            // For example, -1200.5 is written as "1200.50" in column 5.
                            if (dMoney1 >= 0)
                            {
                                RSheet1.Cells[iStartRow, 4] = dMoney1.ToString("0.00");
                            }
                            else
                            {
                                dMoney1 = dMoney1 * -1;
                                RSheet1.Cells[iStartRow, 5] = dMoney1.ToString("0.00");
                            }
                            // The period debit and credit go into columns F and G exactly as the
                            // query returns them.
                            RSheet1.Cells[iStartRow, 6] = DataSet1.Tables[0].Rows[iRow]["DR_Amount"].ToString();
                            RSheet1.Cells[iStartRow, 7] = DataSet1.Tables[0].Rows[iRow]["CR_Amount"].ToString();
                            // Columns 10 and 11 are overwritten with a space for every data row.
                            RSheet1.Cells[iStartRow, 10] = " ";
                            RSheet1.Cells[iStartRow, 11] = " ";
                            iStartRow++;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                    // Excel is made visible after the inner catch, even if filling stopped
                    // partway.
                    objExcel.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                // No workbook is created when no account matches the filters.
                MessageBox.Show(this, "ไม่มีข้อมูล!");
            }

        }

        /// <summary>
        /// Builds a two-sheet report. Sheet1 covers the chosen range, and Sheet3 covers the same
        /// day and month range one year earlier, using the same filters. Each sheet splits opening
        /// and closing balances into debit and credit columns.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (txt_date1.Text.Trim().Length < 10) return;
            if (txt_date2.Text.Trim().Length < 10) return;
            string cDate1 = txt_date1.Text.Trim();
            string cDate2 = txt_date2.Text.Trim();
            // These copies of the date text are reworked below into the prior-year keys and
            // labels, separately from cDate1 and cDate2.
            string cAppDate1 = txt_date1.Text.Trim();
            string cAppDate2 = txt_date2.Text.Trim();
            string cPrevDate1 = txt_date1.Text.Trim();
            string cPrevDate2 = txt_date2.Text.Trim();
            // Builds the prior-year dates used only for display on the second sheet. The text
            // stays in dd/mm/yyyy form with the year lowered by one, so "01/10/2556" becomes
            // "01/10/2555". A non-numeric year gives a negative year, which the isDigits check below
            // turns away.
            cPrevDate1 = cPrevDate1.Substring(0, 6) + ((new Val().getInt(cPrevDate1.Substring(6, 4))) - 1).ToString("0000");
            // The end date gets the same one-year shift as the start date, keeping its day and
            // month.
            cPrevDate2 = cPrevDate2.Substring(0, 6) + ((new Val().getInt(cPrevDate2.Substring(6, 4))) - 1).ToString("0000");
            cDate1 = cDate1.Substring(6, 4) + cDate1.Substring(3, 2) + cDate1.Substring(0, 2);
            cDate2 = cDate2.Substring(6, 4) + cDate2.Substring(3, 2) + cDate2.Substring(0, 2);
            // Builds the prior-year range in yyyymmdd form for cSql2, so "31/03/2556" becomes
            // "25550331". This form must match the key built from GLBook_Date in the SQL, so the
            // string comparisons order by date.
            cAppDate1 = ((new Val().getInt(cAppDate1.Substring(6, 4))) - 1).ToString("0000") + cAppDate1.Substring(3, 2) + cAppDate1.Substring(0, 2);
            // The end of the prior-year range is built the same way as its start.
            cAppDate2 = ((new Val().getInt(cAppDate2.Substring(6, 4))) - 1).ToString("0000") + cAppDate2.Substring(3, 2) + cAppDate2.Substring(0, 2);
            // Checks digits only after the reordering. A date typed with other separators still
            // passes if its digit positions hold digits, because the separators at positions 2 and
            // 5 are dropped.
            if (!isDigits(cDate1) || !isDigits(cDate2) || !isDigits(cAppDate1) || !isDigits(cAppDate2)) return;
            string cBG_Type = "";
            string cExCond = "";
            // This stays empty unless the close-year box is ticked, so by default the period sums
            // include every post type.
            string cCloseYearCond = "";
            if (ckb_bg_type.CheckedItems.Count > 0)
            {
                cBG_Type = "'" + ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.CheckedItems.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.CheckedItems[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            else
            {
                cBG_Type = "'" + ckb_bg_type.Items[0].ToString().Substring(0, 1) + "'";
                for (int iRow = 1; iRow < ckb_bg_type.Items.Count; iRow++)
                {
                    cBG_Type = cBG_Type + ",'" + ckb_bg_type.Items[iRow].ToString().Substring(0, 1) + "'";
                }
            }
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                cExCond = " and a.Dep_Id in ('" + ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5) + "'";
                for (int iRow = 1; iRow < ckb_dep_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_dep_id.CheckedItems[iRow].ToString().Substring(0, 5) + "'";
                }
                cExCond = cExCond + ") ";
            }
            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                cExCond = cExCond + " and a.Fund_Id in ('" + ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2) + "'";
                for (int iRow = 1; iRow < ckb_fund_id.CheckedItems.Count; iRow++)
                {
                    cExCond = cExCond + ",'" + ckb_fund_id.CheckedItems[iRow].ToString().Substring(0, 2) + "'";
                }
                cExCond = cExCond + ") ";
            }

            // PostType_Id '2' rows are left out only from the period sums (cCloseYearCond in the two
            // WHERE clauses below). Opening balances always include them.
            if (chk_close_year.Checked)
            { // รายงาน ไม่รวม รายการปิดบัญชีสิ้นปี
                // Here b is the head table, so the condition tests the head row's PostType_Id.
                cCloseYearCond = " and b.PostType_Id<>'2' ";
            }

            bool bFound = false;
            wr_DBNAGA1.DB_MIS1_WS mis_ws = new wr_DBNAGA1.DB_MIS1_WS();
            // The current-year query has the same shape as in bt_print_Click. The only difference
            // is the optional cCloseYearCond in the period subquery.
            string cSql = "select a.*,isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount from ";
            cSql = cSql + " ( ";
            cSql = cSql + " select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from  ";
            cSql = cSql + " ( ";
            cSql = cSql + " select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from  ";
            cSql = cSql + " ( ";
            cSql = cSql + " SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count ";
            cSql = cSql + "     FROM   mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No   = b.GLBook_No  ";
            cSql = cSql + "     WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X')  ";
            cSql = cSql + "     group by a.Account_No, a.SubAcc_Id  ";
            cSql = cSql + "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "  SUM(a.DR_Amount) AS INC_DR_Amount,";
            cSql = cSql + "  SUM(a.CR_Amount) AS INC_CR_Amount ";
            cSql = cSql + "FROM    mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' ";
            // The opening range runs from the fixed lower bound up to, but not including, cDate1.
            // When cDate1 is not above that bound, no posting qualifies and every opening balance
            // is 0.00.
            cSql = cSql + "      and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + cDate1 + "') ";

            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id  ";
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql = cSql + ") a left join  ";
            cSql = cSql + "( ";

            cSql = cSql + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql = cSql + "SUM(a.DR_Amount) AS DR_Amount,";
            cSql = cSql + "SUM(a.CR_Amount) AS CR_Amount ";
            cSql = cSql + "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            // cCloseYearCond is inserted only into this period subquery, not into the account list
            // or the opening sums.
            cSql = cSql + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + cCloseYearCond + " and b.Chk not in ('x','X') ";
            cSql = cSql + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + cDate1 + "' and ";
            cSql = cSql + "      (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + cDate2 + "') ";
            cSql = cSql + "GROUP BY a.Account_No, a.SubAcc_Id ";
            cSql = cSql + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql = cSql + " ORDER BY a.Account_No, a.SubAcc_Id ";

            // รายงานปีก่อน
            string cSql2 = "select a.*,isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount from ";
            cSql2 = cSql2 + " ( ";
            cSql2 = cSql2 + " select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from  ";
            cSql2 = cSql2 + " ( ";
            cSql2 = cSql2 + " select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from  ";
            cSql2 = cSql2 + " ( ";
            cSql2 = cSql2 + " SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count ";
            cSql2 = cSql2 + "     FROM   mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No   = b.GLBook_No  ";
            // The innermost account list has no date condition and uses the same filters as cSql.
            // This query therefore lists the same account and sub-account pairs, and only the
            // amounts differ.
            cSql2 = cSql2 + "     WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X')  ";
            cSql2 = cSql2 + "     group by a.Account_No, a.SubAcc_Id  ";
            cSql2 = cSql2 + "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
            cSql2 = cSql2 + ") a left join  ";
            cSql2 = cSql2 + "( ";

            cSql2 = cSql2 + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql2 = cSql2 + "  SUM(a.DR_Amount) AS INC_DR_Amount,";
            cSql2 = cSql2 + "  SUM(a.CR_Amount) AS INC_CR_Amount ";
            cSql2 = cSql2 + "FROM    mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            cSql2 = cSql2 + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') ";
            cSql2 = cSql2 + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' ";
            // The prior opening range ends just before cAppDate1. If cAppDate1 is at or below the
            // fixed lower bound, every prior opening balance is 0.00.
            cSql2 = cSql2 + "      and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + cAppDate1 + "') ";

            cSql2 = cSql2 + "GROUP BY a.Account_No, a.SubAcc_Id  ";
            cSql2 = cSql2 + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql2 = cSql2 + ") a left join  ";
            cSql2 = cSql2 + "( ";

            cSql2 = cSql2 + "SELECT a.Account_No, a.SubAcc_Id, ";
            cSql2 = cSql2 + "SUM(a.DR_Amount) AS DR_Amount,";
            cSql2 = cSql2 + "SUM(a.CR_Amount) AS CR_Amount ";
            cSql2 = cSql2 + "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            // The close-year exclusion applies to the prior-year period sums as well, so both
            // sheets follow the same rule.
            cSql2 = cSql2 + "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + cCloseYearCond + " and b.Chk not in ('x','X') ";
            cSql2 = cSql2 + "      and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + cAppDate1 + "' and ";
            cSql2 = cSql2 + "      (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + cAppDate2 + "') ";
            cSql2 = cSql2 + "GROUP BY a.Account_No, a.SubAcc_Id ";
            cSql2 = cSql2 + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            cSql2 = cSql2 + " ORDER BY a.Account_No, a.SubAcc_Id ";

            System.Data.DataSet DataSet1, DataSet2;
            // The current-year result fills Sheet1.
            DataSet1 = mis_ws.SQLSelect(cSql);
            // Both queries run before any check. Only the current-year result decides whether a
            // report is produced, so an empty prior year still gives a workbook with an empty
            // Sheet3.
            DataSet2 = mis_ws.SQLSelect(cSql2);
            if (DataSet1.Tables.Count > 0)
            {
                if (DataSet1.Tables[0].Rows.Count > 0)
                {
                    bFound = true;
                }
            }
            if (bFound)
            {
                this.Cursor = Cursors.WaitCursor;
                Excel.Application objExcel = new Excel.Application();
                objExcel.DisplayAlerts = false;
                objExcel.Visible = false;
                // Uses the same copy-then-open step, with the ListGLBook1_3 template.
                string fileR = "C:\\GarriRoAccount\\Reports\\ListGLBook1_3_p.xls";
                string fileS = "C:\\GarriRoAccount\\Reports\\ListGLBook1_3.xls";
                Naga_OfficeLib1.Naga_File FileCopy = new Naga_OfficeLib1.Naga_File();
                FileCopy.CopyFile(fileS, fileR, true);
                try
                {
                    Excel.Workbook theWorkbook = objExcel.Workbooks.Open(fileR, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Excel.Worksheet RSheet1 = (Excel.Worksheet)theWorkbook.Sheets["Sheet1"];
                    // The prior-year data goes to the sheet named "Sheet3", so the template must
                    // contain sheets called both "Sheet1" and "Sheet3".
                    Excel.Worksheet RSheet2 = (Excel.Worksheet)theWorkbook.Sheets["Sheet3"];
                    try
                    {
                        int iAddRow = 0;
                        Excel.Range objRange1, objRange2;
                        if (true) // true ต้องการปรับขนาดตาราง
                        {
                            if (DataSet1.Tables[0].Rows.Count > 10)
                            {
                                iAddRow = DataSet1.Tables[0].Rows.Count - 10;
                            }
                        }
                        // Sheet1 is resized exactly as in bt_print_Click: one copy of row 8 is
                        // inserted for each row beyond ten.
                        objRange1 = RSheet1.get_Range("A8", "I8");
                        objRange2 = objRange1.EntireRow;
                        for (int iRow = 0; iRow < iAddRow; iRow++)
                        {
                            objRange2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        }

                        // Data starts at row 5. Cells with lower row numbers hold the headings.
                        int iStartRow = 5;
                        // In this template the title goes in A2, not A3 as in bt_print_Click.
                        RSheet1.Cells[2, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text;
                        // Column M of rows 2-4 holds the round number and the long start and end
                        // dates for the current-year sheet. Both sheets take the round from
                        // txt_date2.
                        RSheet1.Cells[2, 13] = getAccRound(txt_date2.Text);
                        RSheet1.Cells[3, 13] = new wr_Lib1.ThaiFunction.ThaiDate(txt_date1.Text).getLongThaiDate();
                        // Both long dates are built from the raw dd/mm/yyyy text, not from the
                        // yyyymmdd keys.
                        RSheet1.Cells[4, 13] = new wr_Lib1.ThaiFunction.ThaiDate(txt_date2.Text).getLongThaiDate();

                        // VF parses the amount text into doubles so the balances can be split by
                        // sign and added up here.
                        Naga_Function VF = new Naga_Function();
                        double dMoney1 = 0;
                        for (int iRow = 0; iRow < DataSet1.Tables[0].Rows.Count; iRow++)
                        {
                            // dMoney1 starts as the opening balance. It is then carried forward to
                            // the closing balance within the same pass.
                            dMoney1 = VF.getDouble(DataSet1.Tables[0].Rows[iRow]["INC_BL_Amount"].ToString().Trim());

                            RSheet1.Cells[iStartRow, 1] = DataSet1.Tables[0].Rows[iRow]["Account_No"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 2] = DataSet1.Tables[0].Rows[iRow]["Account_Name"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 3] = DataSet1.Tables[0].Rows[iRow]["SubAcc_Id"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 4] = DataSet1.Tables[0].Rows[iRow]["SubAcc_Name"].ToString().Trim();
                            RSheet1.Cells[iStartRow, 5] = DataSet1.Tables[0].Rows[iRow]["Refer_No"].ToString().Trim();
                            // The opening balance is split by sign into debit (F) or credit (G)
                            // columns. The closing balance is then worked out in code, not by a
                            // formula. For example, an opening of -100 with debit 300 and credit
                            // 50 gives 150, which goes in column J.
                            if (dMoney1 >= 0)
                            {
                                RSheet1.Cells[iStartRow, 6] = dMoney1.ToString("0.00");
                            }
                            else
                            {
                                RSheet1.Cells[iStartRow, 7] = (dMoney1 * -1).ToString("0.00");
                            }
                            RSheet1.Cells[iStartRow, 8] = DataSet1.Tables[0].Rows[iRow]["DR_Amount"].ToString();
                            RSheet1.Cells[iStartRow, 9] = DataSet1.Tables[0].Rows[iRow]["CR_Amount"].ToString();
                            // Adding the period debit and subtracting the credit turns the opening
                            // balance into the closing balance for columns J or K.
                            dMoney1 = dMoney1 + VF.getDouble(DataSet1.Tables[0].Rows[iRow]["DR_Amount"].ToString().Trim());
                            dMoney1 = dMoney1 - VF.getDouble(DataSet1.Tables[0].Rows[iRow]["CR_Amount"].ToString().Trim());
                            if (dMoney1 >= 0)
                            {
                                RSheet1.Cells[iStartRow, 10] = dMoney1.ToString("0.00");
                            }
                            else
                            {
                                RSheet1.Cells[iStartRow, 11] = (dMoney1 * -1).ToString("0.00");
                            }
                            // Column M gets the key "Account_No-SubAcc_Id" for each row.
                            RSheet1.Cells[iStartRow, 13] = DataSet1.Tables[0].Rows[iRow]["Account_No"].ToString().Trim() + "-" + DataSet1.Tables[0].Rows[iRow]["SubAcc_Id"].ToString().Trim();
                            // Moves on to the next sheet row. Column L is never written.
                            iStartRow++;
                        }

                        // iAddRow is reset so that Sheet1's insert count does not carry over to
                        // Sheet3.
                        iAddRow = 0;
                        if (true) // true ต้องการปรับขนาดตาราง
                        {
                            // Sheet3 is resized from its own row count, separately from Sheet1,
                            // because the two years can return different numbers of accounts.
                            if (DataSet2.Tables[0].Rows.Count > 10)
                            {
                                iAddRow = DataSet2.Tables[0].Rows.Count - 10;
                            }
                        }
                        // Sheet3 copies the same row 8, A through I, as Sheet1.
                        objRange1 = RSheet2.get_Range("A8", "I8");
                        objRange2 = objRange1.EntireRow;
                        for (int iRow = 0; iRow < iAddRow; iRow++)
                        {
                            objRange2.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                        }

                        // Row writing on Sheet3 starts again at row 5.
                        iStartRow = 5;
                        // The prior-year sheet shows the shifted dd/mm/yyyy text. Its data comes
                        // from cAppDate1 and cAppDate2, which cover the same range one year
                        // earlier.
                        RSheet2.Cells[2, 1] = "ประจำวันที่ " + cPrevDate1 + " ถึงวันที่ " + cPrevDate2;
                        // The round number comes from txt_date2. cPrevDate2 has the same month
                        // text, so it would give the same round.
                        RSheet2.Cells[2, 13] = getAccRound(txt_date2.Text);
                        RSheet2.Cells[3, 13] = new wr_Lib1.ThaiFunction.ThaiDate(cPrevDate1).getLongThaiDate();
                        RSheet2.Cells[4, 13] = new wr_Lib1.ThaiFunction.ThaiDate(cPrevDate2).getLongThaiDate();

                        // dMoney1 is reset before the prior-year loop. Each row also sets it again
                        // from its own opening balance.
                        dMoney1 = 0;
                        for (int iRow = 0; iRow < DataSet2.Tables[0].Rows.Count; iRow++)
                        {
                            // The prior-year rows go through the same opening, period and closing
                            // steps as Sheet1, reading from DataSet2.
                            dMoney1 = VF.getDouble(DataSet2.Tables[0].Rows[iRow]["INC_BL_Amount"].ToString().Trim());

                            RSheet2.Cells[iStartRow, 1] = DataSet2.Tables[0].Rows[iRow]["Account_No"].ToString().Trim();
                            RSheet2.Cells[iStartRow, 2] = DataSet2.Tables[0].Rows[iRow]["Account_Name"].ToString().Trim();
                            RSheet2.Cells[iStartRow, 3] = DataSet2.Tables[0].Rows[iRow]["SubAcc_Id"].ToString().Trim();
                            RSheet2.Cells[iStartRow, 4] = DataSet2.Tables[0].Rows[iRow]["SubAcc_Name"].ToString().Trim();
                            RSheet2.Cells[iStartRow, 5] = DataSet2.Tables[0].Rows[iRow]["Refer_No"].ToString().Trim();
                            if (dMoney1 >= 0)
                            {
                                RSheet2.Cells[iStartRow, 6] = dMoney1.ToString("0.00");
                            }
                            else
                            {
                                RSheet2.Cells[iStartRow, 7] = (dMoney1 * -1).ToString("0.00");
                            }
                            RSheet2.Cells[iStartRow, 8] = DataSet2.Tables[0].Rows[iRow]["DR_Amount"].ToString();
                            RSheet2.Cells[iStartRow, 9] = DataSet2.Tables[0].Rows[iRow]["CR_Amount"].ToString();
                            dMoney1 = dMoney1 + VF.getDouble(DataSet2.Tables[0].Rows[iRow]["DR_Amount"].ToString().Trim());
                            dMoney1 = dMoney1 - VF.getDouble(DataSet2.Tables[0].Rows[iRow]["CR_Amount"].ToString().Trim());
                            if (dMoney1 >= 0)
                            {
                                RSheet2.Cells[iStartRow, 10] = dMoney1.ToString("0.00");
                            }
                            else
                            {
                                RSheet2.Cells[iStartRow, 11] = (dMoney1 * -1).ToString("0.00");
                            }
                            // The prior-year rows use the same "Account_No-SubAcc_Id" key in
                            // column M as Sheet1.
                            RSheet2.Cells[iStartRow, 13] = DataSet2.Tables[0].Rows[iRow]["Account_No"].ToString().Trim() + "-" + DataSet2.Tables[0].Rows[iRow]["SubAcc_Id"].ToString().Trim();
                            iStartRow++;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                    // Excel is shown once both sheets are done, or after the first error while
                    // filling either one.
                    objExcel.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
                // The normal cursor is restored once the Excel work has ended, whether it
                // succeeded or not.
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Only an empty current-year result leads here. The prior-year result is never
                // checked for rows.
                MessageBox.Show(this, "ไม่มีข้อมูล!");
            }
        }

        /// <summary>
        /// Maps the month of a dd/mm/yyyy date to a round number that starts at "10" = 1 and runs
        /// to "09" = 12. For example, "15/01/2556" has month "01" and gives "4". Month "00" gives
        /// "13". Any other month text, such as "13" or a malformed date, falls through and keeps
        /// the default of "1". The caller must pass at least five characters, or Substring throws.
        /// </summary>
        private string getAccRound(string cEndDate)
        {
            // The value is returned as a string. Any month text not listed below returns this "1".
            string cRound = "1";
            // Reads characters 3-4 only, so the day and year do not affect the result.
            switch (cEndDate.Substring(3, 2))
            {
                case "10":
                    cRound = "1";
                    break;
                case "11":
                    cRound = "2";
                    break;
                case "12":
                    cRound = "3";
                    break;
                // Months 01 to 09 continue on from 12, so the round is the month plus 3 for 01 to
                // 09 and the month minus 9 for 10 to 12. For example, "06" gives 9.
                case "01":
                    cRound = "4";
                    break;
                case "02":
                    cRound = "5";
                    break;
                case "03":
                    cRound = "6";
                    break;
                case "04":
                    cRound = "7";
                    break;
                case "05":
                    cRound = "8";
                    break;
                case "06":
                    cRound = "9";
                    break;
                case "07":
                    cRound = "10";
                    break;
                case "08":
                    cRound = "11";
                    break;
                case "09":
                    cRound = "12";
                    break;
                // "00" is not a calendar month but maps to its own round, 13.
                case "00":
                    cRound = "13";
                    break;
            }
            // Both sheets of button2_Click write this value into M2.
            return cRound;
        }

    }
}
