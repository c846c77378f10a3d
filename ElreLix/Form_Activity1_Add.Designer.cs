namespace ElreLix
{
    partial class Form_Activity1_Add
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Activity1_Add));
            this.dg_BudgetType = new System.Windows.Forms.DataGridView();
            this.Id_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_budget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_Activity = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activity_create = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount_budget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Using_money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_Activity_Add = new System.Windows.Forms.Button();
            this.bt_Activity_Delete = new System.Windows.Forms.Button();
            this.bt_Activity_Edit = new System.Windows.Forms.Button();
            this.dg_Project = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Budget_Amt = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BudgetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Activity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Project)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_BudgetType
            // 
            this.dg_BudgetType.AllowUserToAddRows = false;
            this.dg_BudgetType.AllowUserToResizeColumns = false;
            this.dg_BudgetType.AllowUserToResizeRows = false;
            this.dg_BudgetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BudgetType.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dg_BudgetType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_BudgetType.ColumnHeadersHeight = 40;
            this.dg_BudgetType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_BudgetType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id_amount,
            this.Type_budget,
            this.Column3});
            this.dg_BudgetType.Location = new System.Drawing.Point(492, 12);
            this.dg_BudgetType.Name = "dg_BudgetType";
            this.dg_BudgetType.ReadOnly = true;
            this.dg_BudgetType.RowHeadersVisible = false;
            this.dg_BudgetType.RowTemplate.Height = 24;
            this.dg_BudgetType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_BudgetType.Size = new System.Drawing.Size(505, 225);
            this.dg_BudgetType.TabIndex = 0;
            this.dg_BudgetType.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_BudgetType_CellMouseClick);
            // 
            // Id_amount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("BrowalliaUPC", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Id_amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Id_amount.HeaderText = "รหัส";
            this.Id_amount.Name = "Id_amount";
            this.Id_amount.ReadOnly = true;
            this.Id_amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id_amount.Width = 60;
            // 
            // Type_budget
            // 
            this.Type_budget.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Type_budget.HeaderText = "ประเภทงบประมาณ";
            this.Type_budget.Name = "Type_budget";
            this.Type_budget.ReadOnly = true;
            this.Type_budget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "รหัสกองทุน";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // dg_Activity
            // 
            this.dg_Activity.AllowUserToAddRows = false;
            this.dg_Activity.AllowUserToResizeRows = false;
            this.dg_Activity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Activity.BackgroundColor = System.Drawing.Color.White;
            this.dg_Activity.ColumnHeadersHeight = 40;
            this.dg_Activity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.activity_create,
            this.Amount_budget,
            this.Type_amount,
            this.Agency,
            this.Fund,
            this.Using_money});
            this.dg_Activity.Location = new System.Drawing.Point(12, 286);
            this.dg_Activity.Name = "dg_Activity";
            this.dg_Activity.ReadOnly = true;
            this.dg_Activity.RowHeadersVisible = false;
            this.dg_Activity.RowTemplate.Height = 24;
            this.dg_Activity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Activity.Size = new System.Drawing.Size(985, 431);
            this.dg_Activity.TabIndex = 0;
            // 
            // Id
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Id.DefaultCellStyle = dataGridViewCellStyle3;
            this.Id.HeaderText = "รหัส";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Width = 150;
            // 
            // activity_create
            // 
            this.activity_create.HeaderText = "ชื่อกิจกรรม";
            this.activity_create.Name = "activity_create";
            this.activity_create.ReadOnly = true;
            this.activity_create.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.activity_create.Width = 400;
            // 
            // Amount_budget
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount_budget.DefaultCellStyle = dataGridViewCellStyle4;
            this.Amount_budget.HeaderText = "จำนวนงบประมาณ";
            this.Amount_budget.Name = "Amount_budget";
            this.Amount_budget.ReadOnly = true;
            this.Amount_budget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount_budget.Width = 190;
            // 
            // Type_amount
            // 
            this.Type_amount.HeaderText = "ประเภทรายจ่าย";
            this.Type_amount.Name = "Type_amount";
            this.Type_amount.ReadOnly = true;
            this.Type_amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_amount.Width = 130;
            // 
            // Agency
            // 
            this.Agency.HeaderText = "หน่วยงาน";
            this.Agency.Name = "Agency";
            this.Agency.ReadOnly = true;
            this.Agency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Agency.Width = 120;
            // 
            // Fund
            // 
            this.Fund.HeaderText = "กองทุน";
            this.Fund.Name = "Fund";
            this.Fund.ReadOnly = true;
            this.Fund.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Fund.Width = 150;
            // 
            // Using_money
            // 
            this.Using_money.HeaderText = "แผนการใช้เงิน";
            this.Using_money.Name = "Using_money";
            this.Using_money.ReadOnly = true;
            this.Using_money.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Using_money.Width = 300;
            // 
            // bt_Activity_Add
            // 
            this.bt_Activity_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Activity_Add.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Activity_Add.ForeColor = System.Drawing.Color.Green;
            this.bt_Activity_Add.Location = new System.Drawing.Point(12, 243);
            this.bt_Activity_Add.Name = "bt_Activity_Add";
            this.bt_Activity_Add.Size = new System.Drawing.Size(109, 37);
            this.bt_Activity_Add.TabIndex = 2;
            this.bt_Activity_Add.Text = "เพิ่มกิจกรรม";
            this.bt_Activity_Add.UseVisualStyleBackColor = true;
            this.bt_Activity_Add.Click += new System.EventHandler(this.bt_Activity_Add_Click);
            // 
            // bt_Activity_Delete
            // 
            this.bt_Activity_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Activity_Delete.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Activity_Delete.ForeColor = System.Drawing.Color.Red;
            this.bt_Activity_Delete.Location = new System.Drawing.Point(240, 243);
            this.bt_Activity_Delete.Name = "bt_Activity_Delete";
            this.bt_Activity_Delete.Size = new System.Drawing.Size(101, 37);
            this.bt_Activity_Delete.TabIndex = 2;
            this.bt_Activity_Delete.Text = "ลบกิจกรรม";
            this.bt_Activity_Delete.UseVisualStyleBackColor = true;
            this.bt_Activity_Delete.Click += new System.EventHandler(this.bt_Activity_Delete_Click);
            // 
            // bt_Activity_Edit
            // 
            this.bt_Activity_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Activity_Edit.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Activity_Edit.ForeColor = System.Drawing.Color.DarkOrange;
            this.bt_Activity_Edit.Location = new System.Drawing.Point(127, 243);
            this.bt_Activity_Edit.Name = "bt_Activity_Edit";
            this.bt_Activity_Edit.Size = new System.Drawing.Size(107, 37);
            this.bt_Activity_Edit.TabIndex = 2;
            this.bt_Activity_Edit.Text = "แก้ไขกิจกรรม";
            this.bt_Activity_Edit.UseVisualStyleBackColor = true;
            this.bt_Activity_Edit.Click += new System.EventHandler(this.bt_Activity_Edit_Click);
            // 
            // dg_Project
            // 
            this.dg_Project.AllowUserToAddRows = false;
            this.dg_Project.AllowUserToResizeColumns = false;
            this.dg_Project.AllowUserToResizeRows = false;
            this.dg_Project.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Project.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dg_Project.ColumnHeadersHeight = 40;
            this.dg_Project.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_Project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dg_Project.Location = new System.Drawing.Point(12, 12);
            this.dg_Project.Name = "dg_Project";
            this.dg_Project.ReadOnly = true;
            this.dg_Project.RowHeadersVisible = false;
            this.dg_Project.RowTemplate.Height = 24;
            this.dg_Project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Project.Size = new System.Drawing.Size(467, 225);
            this.dg_Project.TabIndex = 0;
            this.dg_Project.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_Project_CellMouseClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.HeaderText = "รหัส";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "ชื่อแผนงาน/โครงการ";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label15.Location = new System.Drawing.Point(709, 248);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 26);
            this.label15.TabIndex = 98;
            this.label15.Text = "รวมเงินงบประมาณ";
            // 
            // txt_Budget_Amt
            // 
            this.txt_Budget_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Budget_Amt.Location = new System.Drawing.Point(839, 245);
            this.txt_Budget_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Budget_Amt.MaxLength = 18;
            this.txt_Budget_Amt.Name = "txt_Budget_Amt";
            this.txt_Budget_Amt.ReadOnly = true;
            this.txt_Budget_Amt.Size = new System.Drawing.Size(158, 34);
            this.txt_Budget_Amt.TabIndex = 99;
            this.txt_Budget_Amt.Text = "0.00";
            this.txt_Budget_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Form_Activity1_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1009, 729);
            this.Controls.Add(this.txt_Budget_Amt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.bt_Activity_Add);
            this.Controls.Add(this.bt_Activity_Delete);
            this.Controls.Add(this.dg_Activity);
            this.Controls.Add(this.bt_Activity_Edit);
            this.Controls.Add(this.dg_BudgetType);
            this.Controls.Add(this.dg_Project);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_Activity1_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกรายงานงบประมาณ";
            this.Load += new System.EventHandler(this.Form_Activity1_Add_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_BudgetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Activity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Project)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dg_BudgetType;
        private System.Windows.Forms.Button bt_Activity_Add;
        private System.Windows.Forms.Button bt_Activity_Delete;
        private System.Windows.Forms.Button bt_Activity_Edit;
        public System.Windows.Forms.DataGridView dg_Project;
        private System.Windows.Forms.DataGridView dg_Activity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_budget;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn activity_create;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount_budget;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Agency;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fund;
        private System.Windows.Forms.DataGridViewTextBoxColumn Using_money;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_Budget_Amt;
    }
}
