/*
 * Shows a searchable two-column list and hands back the picked row. On Load and on each ค้นหา
 * click, LoadDatas passes the trimmed key to the virtual FindRows, clears the grid and refills it
 * from the first two columns of the first table. ตกลง or a double click sends the selected id and
 * name through the virtual Result and closes the form. ยกเลิก clears the result. Subclasses
 * replace the query, the shape of the returned array and, through setDatas, the values the query
 * uses.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Picks one row of mis.gf_Supplier (suppliers, and the people named as officer, requester
    /// and committee members). getDatas() gives [supp_id, supp_name], or an empty array when the
    /// dialog is closed without a choice. Form_Find_Paid_GItem is the same dialog over another
    /// list.
    /// </summary>
    public class Form_Find_Supplier : Form
    {
        /// <summary>
        /// Only bt_OK_Click sets a non-empty value, so closing without a choice leaves getDatas
        /// empty.
        /// </summary>
        private string[] aRetDatas = new string[0];
        private Label label3;
        private TextBox txt_KeySearch;
        private Button bt_Search1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Protected so a subclass can retitle the name column.
        /// </summary>
        protected DataGridViewTextBoxColumn Column2;
        private Button bt_OK;
        private Button bt_Cancel;
        private System.ComponentModel.IContainer components = null;

        public Form_Find_Supplier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers pass "1" or nothing; the list is the same for every caller.
        /// </summary>
        public virtual void setDatas(string cStatus)
        {
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        private void Form_Find_Supplier_Load(object sender, EventArgs e)
        {
            LoadDatas("");
        }

        private void bt_Search1_Click(object sender, EventArgs e)
        {
            LoadDatas(txt_KeySearch.Text.Trim());
        }

        /// <summary>
        /// All suppliers, or those whose id or name holds the typed key: id and name first.
        /// </summary>
        protected virtual DataSet FindRows(string cKey)
        {
            string cSql = "select supp_id, supp_name from mis.gf_Supplier ";
            // An empty key adds no filter, yet "%%" is still passed as @p0. For key "ab", both id
            // and name are matched against "%ab%".
            if (cKey != "")
            {
                cSql += "where supp_id like @p0 or supp_name like @p0 ";
            }
            cSql += "order by supp_id";
            return new DB_MIS1_WS().SQLSelect(cSql, "%" + cKey + "%");
        }

        /// <summary>
        /// What getDatas gives for the chosen row.
        /// </summary>
        protected virtual string[] Result(string cId, string cName)
        {
            return new string[] { cId, cName };
        }

        private void LoadDatas(string cKey)
        {
            DataSet mDataSet = FindRows(cKey);

            // Clearing first makes each search replace the list rather than add to it.
            dataGridView1.Rows.Clear();
            if (mDataSet.Tables.Count > 0)
            {
                for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
                {
                    dataGridView1.Rows.Add(new object[] {
                        mDataSet.Tables[0].Rows[i][0].ToString().Trim(),
                        mDataSet.Tables[0].Rows[i][1].ToString().Trim() });
                }
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the dialog stays open.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                aRetDatas = Result(dataGridView1.SelectedRows[0].Cells[0].Value.ToString(),
                    dataGridView1.SelectedRows[0].Cells[1].Value.ToString());
                Close();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // -1 is the header row, so double-clicking a header is ignored.
            if (e.RowIndex >= 0)
            {
                bt_OK_Click(sender, e);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel always leaves getDatas empty.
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
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridView1.Location = new Point(12, 52);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(636, 400);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "รหัส";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "ชื่อ";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // bt_OK
            // 
            this.bt_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_OK.FlatStyle = FlatStyle.Flat;
            this.bt_OK.Font = fThai;
            this.bt_OK.ForeColor = Color.ForestGreen;
            this.bt_OK.Location = new Point(464, 462);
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
            this.bt_Cancel.Location = new Point(560, 462);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(88, 37);
            this.bt_Cancel.TabIndex = 4;
            this.bt_Cancel.Text = "ยกเลิก";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // Form_Find_Supplier
            // 
            this.AutoScaleDimensions = new SizeF(8F, 26F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(660, 510);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_KeySearch);
            this.Controls.Add(this.bt_Search1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Font = fThai;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Find_Supplier";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ค้นหารายชื่อ";
            this.Load += new EventHandler(this.Form_Find_Supplier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
