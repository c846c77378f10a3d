using System;
using System.Data;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Lists mis.FA_FundAccount for Form_Activity1_Create. getDatas returns [FA_Id, FA_Name] of
    /// the row chosen with ตกลง (or a double click), or an empty array when closed without one.
    /// </summary>
    public class Form_Find_Fund : Form
    {
        private string[] aRetDatas = new string[0];
        private DataGridView dg_Fund;
        private DataGridViewTextBoxColumn FA_Id;
        private DataGridViewTextBoxColumn FA_Name;
        private Button bt_OK;
        private Button bt_Cancel;

        public Form_Find_Fund()
        {
            InitializeComponent();
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        private void Form_Find_Fund_Load(object sender, EventArgs e)
        {
            DB_MIS1_WS ws = new DB_MIS1_WS();
            DataSet ds = ws.SQLSelect("select * from mis.FA_FundAccount order by FA_Id");
            if (ds.Tables.Count > 0)
            {
                for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dg_Fund.Rows.Add(ds.Tables[0].Rows[i]["FA_Id"].ToString().Trim(), ds.Tables[0].Rows[i]["FA_Name"].ToString().Trim());
                }
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (dg_Fund.SelectedRows.Count > 0)
            {
                aRetDatas = new string[] { dg_Fund.SelectedRows[0].Cells[0].Value.ToString(), dg_Fund.SelectedRows[0].Cells[1].Value.ToString() };
                Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            aRetDatas = new string[0];
            Close();
        }

        private void dg_Fund_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                bt_OK_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dg_Fund = new System.Windows.Forms.DataGridView();
            this.FA_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FA_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Fund)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Fund
            // 
            this.dg_Fund.AllowUserToAddRows = false;
            this.dg_Fund.AllowUserToResizeColumns = false;
            this.dg_Fund.AllowUserToResizeRows = false;
            this.dg_Fund.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Fund.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dg_Fund.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_Fund.ColumnHeadersHeight = 40;
            this.dg_Fund.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_Fund.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FA_Id,
            this.FA_Name});
            this.dg_Fund.Location = new System.Drawing.Point(12, 12);
            this.dg_Fund.MultiSelect = false;
            this.dg_Fund.Name = "dg_Fund";
            this.dg_Fund.ReadOnly = true;
            this.dg_Fund.RowHeadersVisible = false;
            this.dg_Fund.RowTemplate.Height = 24;
            this.dg_Fund.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Fund.Size = new System.Drawing.Size(536, 300);
            this.dg_Fund.TabIndex = 0;
            this.dg_Fund.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Fund_CellDoubleClick);
            // 
            // FA_Id
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FA_Id.DefaultCellStyle = dataGridViewCellStyle2;
            this.FA_Id.HeaderText = "รหัส";
            this.FA_Id.Name = "FA_Id";
            this.FA_Id.ReadOnly = true;
            this.FA_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FA_Id.Width = 80;
            // 
            // FA_Name
            // 
            this.FA_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FA_Name.HeaderText = "ชื่อกองทุน";
            this.FA_Name.Name = "FA_Name";
            this.FA_Name.ReadOnly = true;
            this.FA_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bt_OK
            // 
            this.bt_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_OK.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_OK.Location = new System.Drawing.Point(362, 320);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(2);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(88, 37);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = "ตกลง";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Location = new System.Drawing.Point(460, 320);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(88, 37);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "ยกเลิก";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // Form_Find_Fund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(560, 368);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.dg_Fund);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Find_Fund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เลือกกองทุน";
            this.Load += new System.EventHandler(this.Form_Find_Fund_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Fund)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
