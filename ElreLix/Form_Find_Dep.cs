/*
 * Shows the first table of a caller-supplied DataSet as a read-only id/name list and hands back
 * the picked row. The caller fills the grid with setDatas before or while the form shows, then
 * reads getDatas after it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ElreLix
{
    /// <summary>
    /// Lists the departments that Form_Activity1_Create has already loaded (mis.Department) and
    /// passes in with setDatas (id and name are the first two columns). getDatas returns
    /// [Dep_Id, Dep_Name] of the row chosen with ตกลง (or a double click), or an empty array when
    /// closed without one. Form_Find_Fund is the same dialog over mis.FA_FundAccount.
    /// </summary>
    public class Form_Find_Dep : Form
    {
        /// <summary>
        /// Only bt_OK_Click fills this, so closing by any other route leaves getDatas returning an
        /// empty array.
        /// </summary>
        private string[] aRetDatas = new string[0];
        private DataGridView dg_Dep;
        private DataGridViewTextBoxColumn Dep_Id;
        /// <summary>
        /// Protected so a subclass can retitle the name column.
        /// </summary>
        protected DataGridViewTextBoxColumn Dep_Name;
        private Button bt_OK;
        private Button bt_Cancel;

        public Form_Find_Dep()
        {
            InitializeComponent();
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        public void setDatas(DataSet ds)
        {
            // With no tables the grid stays empty. Only the first table's first two columns are
            // read, and rows are appended to whatever the grid already holds.
            if (ds.Tables.Count > 0)
            {
                for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dg_Dep.Rows.Add(ds.Tables[0].Rows[i][0].ToString().Trim(), ds.Tables[0].Rows[i][1].ToString().Trim());
                }
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and FullRowSelect is on, so at most one row is selected. With
            // none, OK does nothing and the dialog stays open.
            if (dg_Dep.SelectedRows.Count > 0)
            {
                aRetDatas = new string[] { dg_Dep.SelectedRows[0].Cells[0].Value.ToString(), dg_Dep.SelectedRows[0].Cells[1].Value.ToString() };
                Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            aRetDatas = new string[0];
            Close();
        }

        private void dg_Dep_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row, so double-clicking a header is ignored.
            if (e.RowIndex >= 0)
            {
                bt_OK_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dg_Dep = new System.Windows.Forms.DataGridView();
            this.Dep_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dep_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Dep)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Dep
            // 
            this.dg_Dep.AllowUserToAddRows = false;
            this.dg_Dep.AllowUserToResizeColumns = false;
            this.dg_Dep.AllowUserToResizeRows = false;
            this.dg_Dep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Dep.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dg_Dep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_Dep.ColumnHeadersHeight = 40;
            this.dg_Dep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_Dep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Dep_Id,
            this.Dep_Name});
            this.dg_Dep.Location = new System.Drawing.Point(12, 12);
            this.dg_Dep.MultiSelect = false;
            this.dg_Dep.Name = "dg_Dep";
            this.dg_Dep.ReadOnly = true;
            this.dg_Dep.RowHeadersVisible = false;
            this.dg_Dep.RowTemplate.Height = 24;
            this.dg_Dep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Dep.Size = new System.Drawing.Size(536, 300);
            this.dg_Dep.TabIndex = 0;
            this.dg_Dep.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Dep_CellDoubleClick);
            // 
            // Dep_Id
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dep_Id.DefaultCellStyle = dataGridViewCellStyle2;
            this.Dep_Id.HeaderText = "รหัส";
            this.Dep_Id.Name = "Dep_Id";
            this.Dep_Id.ReadOnly = true;
            this.Dep_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dep_Id.Width = 80;
            // 
            // Dep_Name
            // 
            this.Dep_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Dep_Name.HeaderText = "ชื่อหน่วยงาน";
            this.Dep_Name.Name = "Dep_Name";
            this.Dep_Name.ReadOnly = true;
            this.Dep_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // Form_Find_Dep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(560, 368);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.dg_Dep);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Find_Dep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เลือกหน่วยงาน";
            ((System.ComponentModel.ISupportInitialize)(this.dg_Dep)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
