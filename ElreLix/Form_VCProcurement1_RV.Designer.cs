namespace ElreLix
{
    partial class Form_VCProcurement1_RV
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_VCProcurement1_RV));
            this.dg_BuyRV = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activity_create = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount_budget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_AddRV = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_DelRV = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyRV)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_BuyRV
            // 
            this.dg_BuyRV.AllowUserToAddRows = false;
            this.dg_BuyRV.AllowUserToResizeRows = false;
            this.dg_BuyRV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BuyRV.BackgroundColor = System.Drawing.Color.White;
            this.dg_BuyRV.ColumnHeadersHeight = 40;
            this.dg_BuyRV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_BuyRV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.activity_create,
            this.Column5,
            this.Amount_budget,
            this.Agency});
            this.dg_BuyRV.Location = new System.Drawing.Point(12, 61);
            this.dg_BuyRV.Name = "dg_BuyRV";
            this.dg_BuyRV.ReadOnly = true;
            this.dg_BuyRV.RowHeadersVisible = false;
            this.dg_BuyRV.RowTemplate.Height = 24;
            this.dg_BuyRV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_BuyRV.Size = new System.Drawing.Size(762, 355);
            this.dg_BuyRV.TabIndex = 228;
            // 
            // Id
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Id.DefaultCellStyle = dataGridViewCellStyle7;
            this.Id.FillWeight = 315.7895F;
            this.Id.HeaderText = "ลำดับ";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Width = 50;
            // 
            // activity_create
            // 
            this.activity_create.HeaderText = "ประเภทใบแจ้งหนี้";
            this.activity_create.Name = "activity_create";
            this.activity_create.ReadOnly = true;
            this.activity_create.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.activity_create.Width = 200;
            // 
            // Column5
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column5.HeaderText = "เอกสารลงวันที่";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 180;
            // 
            // Amount_budget
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Amount_budget.DefaultCellStyle = dataGridViewCellStyle9;
            this.Amount_budget.FillWeight = 40.19138F;
            this.Amount_budget.HeaderText = "เลขที่/เล่มที่";
            this.Amount_budget.Name = "Amount_budget";
            this.Amount_budget.ReadOnly = true;
            this.Amount_budget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount_budget.Width = 160;
            // 
            // Agency
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Agency.DefaultCellStyle = dataGridViewCellStyle10;
            this.Agency.FillWeight = 40.19138F;
            this.Agency.HeaderText = "วันที่ตรวจรับ";
            this.Agency.Name = "Agency";
            this.Agency.ReadOnly = true;
            this.Agency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Agency.Width = 150;
            // 
            // bt_AddRV
            // 
            this.bt_AddRV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddRV.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_AddRV.ForeColor = System.Drawing.Color.Green;
            this.bt_AddRV.Location = new System.Drawing.Point(553, 18);
            this.bt_AddRV.Name = "bt_AddRV";
            this.bt_AddRV.Size = new System.Drawing.Size(112, 37);
            this.bt_AddRV.TabIndex = 0;
            this.bt_AddRV.Text = "เพิ่มใบตรวจรับ";
            this.bt_AddRV.UseVisualStyleBackColor = true;
            this.bt_AddRV.Click += new System.EventHandler(this.bt_AddItem_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Save.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_Save.Location = new System.Drawing.Point(309, 430);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(95, 37);
            this.bt_Save.TabIndex = 2;
            this.bt_Save.Text = "บันทึก/พิมพ์";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Location = new System.Drawing.Point(417, 430);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(60, 37);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "ปิด";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_DelRV
            // 
            this.bt_DelRV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_DelRV.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_DelRV.ForeColor = System.Drawing.Color.Red;
            this.bt_DelRV.Location = new System.Drawing.Point(670, 18);
            this.bt_DelRV.Margin = new System.Windows.Forms.Padding(2);
            this.bt_DelRV.Name = "bt_DelRV";
            this.bt_DelRV.Size = new System.Drawing.Size(104, 37);
            this.bt_DelRV.TabIndex = 1;
            this.bt_DelRV.Text = "ลบใบตรวจรับ";
            this.bt_DelRV.UseVisualStyleBackColor = true;
            this.bt_DelRV.Click += new System.EventHandler(this.bt_DelRV_Click);
            // 
            // Form_VCProcurement1_RV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(786, 478);
            this.Controls.Add(this.bt_DelRV);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_AddRV);
            this.Controls.Add(this.dg_BuyRV);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_VCProcurement1_RV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "พิมพ์ใบตรวจรับ";
            this.Load += new System.EventHandler(this.Form_VCProcurement1_RV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyRV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dg_BuyRV;
        private System.Windows.Forms.Button bt_AddRV;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_DelRV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn activity_create;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount_budget;
        private System.Windows.Forms.DataGridViewTextBoxColumn Agency;

    }
}
