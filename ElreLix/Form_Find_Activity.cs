/*
 * Load and the search button both call LoadDatas, which queries the web service and refills the
 * grid. OK, or a double-click on a row, copies the selected row's id, name and balance cell into
 * aRetDatas and closes the dialog. setDatas has an empty body, so the status passed in changes
 * nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Picks one activity of the logged-in fund account (mis.FA_Activity not marked x/X, with its
    /// project's name). getDatas() gives [Act_Id (12 characters), Act_Name, remaining budget], or
    /// an empty array when the dialog is closed without a choice. Remaining budget =
    /// (Budget_Amt + TransferIn_Amt) - (TransferOut_Amt + Paid_Amt).
    /// </summary>
    public class Form_Find_Activity : Form
    {
        /// <summary>
        /// Stays empty unless OK runs with a selected row, so closing by the title bar also returns
        /// an empty array.
        /// </summary>
        private string[] aRetDatas = new string[0];
        private Label label3;
        private TextBox txt_KeySearch;
        private Button bt_Search1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Button bt_OK;
        private Button bt_Cancel;
        private System.ComponentModel.IContainer components = null;

        public Form_Find_Activity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Procurement passes "1" and payment requests "2"; the list is the same for both.
        /// </summary>
        public void setDatas(string cStatus)
        {
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        private void Form_Find_Activity_Load(object sender, EventArgs e)
        {
            LoadDatas("");
        }

        private void bt_Search1_Click(object sender, EventArgs e)
        {
            LoadDatas(txt_KeySearch.Text.Trim());
        }

        /// <summary>
        /// The fund account's activities, or those whose id or name holds the typed key.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            DB_MIS1_WS mDB = new DB_MIS1_WS();
            string cSql = "select a.Act_Id, isnull(a.Act_Name,' ') as Act_Name, isnull(b.Project_Name,' ') as Project_Name,\r\n" +
                          "(a.Budget_Amt + a.TransferIn_Amt) - (a.TransferOut_Amt + a.Paid_Amt) as Balance_Amt\r\n" +
                          "from mis.FA_Activity a\r\n" +
                          "left join mis.FA_Project b on a.Project_Id = b.Project_Id\r\n" +
                          "where a.FA_Id = @p0 and a.Chk not in('x','X')\r\n";
            // The @p1 clause is added only for a non-empty key, yet @p1 is always passed; with an
            // empty key the query leaves it unreferenced.
            if (cKey != "")
            {
                cSql += "and (a.Act_Id like @p1 or a.Act_Name like @p1)\r\n";
            }
            cSql += "order by a.Act_Id";
            // The key is wrapped as "%key%", so "01" matches any id or name containing 01. Any %
            // or _ the user types also acts as a LIKE wildcard.
            DataSet mDataSet = mDB.SQLSelect(cSql, LogonDatas.cFAId, "%" + cKey + "%");

            // Clearing first makes each search replace the grid rather than append to it.
            dataGridView1.Rows.Clear();
            if (mDataSet.Tables.Count > 0)
            {
                for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                {
                    // The balance is reparsed and formatted with N2, so 1234.5 becomes "1,234.50"
                    // under a culture using comma grouping.
                    dataGridView1.Rows.Add(new object[] {
                        mDataSet.Tables[0].Rows[i]["Act_Id"].ToString().Trim(),
                        mDataSet.Tables[0].Rows[i]["Act_Name"].ToString().Trim(),
                        mDataSet.Tables[0].Rows[i]["Project_Name"].ToString().Trim(),
                        new Val(mDataSet.Tables[0].Rows[i]["Balance_Amt"].ToString()).getDouble().ToString("N2") });
                }
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // With no row selected nothing happens and the dialog stays open.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Cell 3 holds the N2 text, so the returned balance carries grouping separators.
                // The project name in cell 2 is not returned.
                aRetDatas = new string[] {
                    dataGridView1.SelectedRows[0].Cells[0].Value.ToString(),
                    dataGridView1.SelectedRows[0].Cells[1].Value.ToString(),
                    dataGridView1.SelectedRows[0].Cells[3].Value.ToString() };
                Close();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so header double-clicks are ignored.
            if (e.RowIndex >= 0)
            {
                bt_OK_Click(sender, e);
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

        private void InitializeComponent()
        {
            Font fThai = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label3 = new Label();
            this.txt_KeySearch = new TextBox();
            this.bt_Search1 = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = fThai;
            this.label3.ForeColor = Color.FromArgb(0, 0, 192);
            this.label3.Location = new Point(10, 15);
            this.label3.Name = "label3";
            this.label3.Text = "คำค้น";
            // 
            // txt_KeySearch
            // 
            this.txt_KeySearch.Font = fThai;
            this.txt_KeySearch.Location = new Point(60, 12);
            this.txt_KeySearch.Name = "txt_KeySearch";
            this.txt_KeySearch.Size = new Size(286, 34);
            this.txt_KeySearch.TabIndex = 0;
            // 
            // bt_Search1
            // 
            this.bt_Search1.FlatStyle = FlatStyle.Flat;
            this.bt_Search1.Font = fThai;
            this.bt_Search1.ForeColor = Color.DeepSkyBlue;
            this.bt_Search1.Location = new Point(350, 11);
            this.bt_Search1.Name = "bt_Search1";
            this.bt_Search1.Size = new Size(80, 36);
            this.bt_Search1.TabIndex = 1;
            this.bt_Search1.Text = "ค้นหา";
            this.bt_Search1.UseVisualStyleBackColor = true;
            this.bt_Search1.Click += new EventHandler(this.bt_Search1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = fThai;
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 46;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4 });
            this.dataGridView1.Location = new Point(12, 52);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(736, 400);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "รหัสกิจกรรม";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "ชื่อกิจกรรม";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "โครงการ";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "งบคงเหลือ";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 110;
            // 
            // bt_OK
            // 
            this.bt_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_OK.FlatStyle = FlatStyle.Flat;
            this.bt_OK.Font = fThai;
            this.bt_OK.ForeColor = Color.ForestGreen;
            this.bt_OK.Location = new Point(564, 462);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(88, 37);
            this.bt_OK.TabIndex = 3;
            this.bt_OK.Text = "ตกลง";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_Cancel.FlatStyle = FlatStyle.Flat;
            this.bt_Cancel.Font = fThai;
            this.bt_Cancel.ForeColor = Color.Red;
            this.bt_Cancel.Location = new Point(660, 462);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(88, 37);
            this.bt_Cancel.TabIndex = 4;
            this.bt_Cancel.Text = "ยกเลิก";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // Form_Find_Activity
            // 
            this.AutoScaleDimensions = new SizeF(8F, 26F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(760, 510);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_KeySearch);
            this.Controls.Add(this.bt_Search1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Font = fThai;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Find_Activity";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ค้นหากิจกรรม";
            this.Load += new EventHandler(this.Form_Find_Activity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
