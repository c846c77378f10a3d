namespace ElreLix
{
    partial class Form_VCRequestPay2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_VCRequestPay2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bt_Find_Act = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Activity_Id = new System.Windows.Forms.TextBox();
            this.txt_CutPaid_No = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_CutPaid_Date = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Activity_Name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Buy_Name1 = new System.Windows.Forms.TextBox();
            this.bt_Find_Supp = new System.Windows.Forms.Button();
            this.rd_Buy_Type3 = new System.Windows.Forms.RadioButton();
            this.rd_Buy_Type2 = new System.Windows.Forms.RadioButton();
            this.rd_Buy_Type1 = new System.Windows.Forms.RadioButton();
            this.rd_Buy_Type4 = new System.Windows.Forms.RadioButton();
            this.rd_Buy_Type5 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Buy_Rem1 = new System.Windows.Forms.TextBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Print_Pay2 = new System.Windows.Forms.Button();
            this.bt_DelItem = new System.Windows.Forms.Button();
            this.bt_EditItem = new System.Windows.Forms.Button();
            this.bt_AddItem = new System.Windows.Forms.Button();
            this.dg_BuyItem = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activity_create = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_Balance_Amt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Paid_Amt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Income_Amt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Vat_Amount = new System.Windows.Forms.TextBox();
            this.bt_Edit = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_VAT_Rate = new System.Windows.Forms.TextBox();
            this.cbb_Vat_Type = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Project_Name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyItem)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_Find_Act
            // 
            this.bt_Find_Act.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Act.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Act.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Act.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Act.Image")));
            this.bt_Find_Act.Location = new System.Drawing.Point(284, 9);
            this.bt_Find_Act.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Act.Name = "bt_Find_Act";
            this.bt_Find_Act.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Act.TabIndex = 0;
            this.bt_Find_Act.UseVisualStyleBackColor = true;
            this.bt_Find_Act.Click += new System.EventHandler(this.bt_Find_Act_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(27, 13);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 26);
            this.label11.TabIndex = 161;
            this.label11.Text = "รหัสกิจกรรม";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Activity_Id
            // 
            this.txt_Activity_Id.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Activity_Id.Location = new System.Drawing.Point(117, 9);
            this.txt_Activity_Id.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Activity_Id.MaxLength = 12;
            this.txt_Activity_Id.Name = "txt_Activity_Id";
            this.txt_Activity_Id.ReadOnly = true;
            this.txt_Activity_Id.Size = new System.Drawing.Size(166, 34);
            this.txt_Activity_Id.TabIndex = 160;
            // 
            // txt_CutPaid_No
            // 
            this.txt_CutPaid_No.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_CutPaid_No.Location = new System.Drawing.Point(578, 11);
            this.txt_CutPaid_No.Margin = new System.Windows.Forms.Padding(2);
            this.txt_CutPaid_No.MaxLength = 8;
            this.txt_CutPaid_No.Name = "txt_CutPaid_No";
            this.txt_CutPaid_No.ReadOnly = true;
            this.txt_CutPaid_No.Size = new System.Drawing.Size(152, 34);
            this.txt_CutPaid_No.TabIndex = 165;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(463, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 26);
            this.label3.TabIndex = 169;
            this.label3.Text = "เลขที่การตัดยอด";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(963, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 168;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(734, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 26);
            this.label2.TabIndex = 167;
            this.label2.Text = "วันที่ตัดยอด";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_CutPaid_Date
            // 
            this.txt_CutPaid_Date.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_CutPaid_Date.Location = new System.Drawing.Point(821, 11);
            this.txt_CutPaid_Date.Margin = new System.Windows.Forms.Padding(2);
            this.txt_CutPaid_Date.MaxLength = 10;
            this.txt_CutPaid_Date.Name = "txt_CutPaid_Date";
            this.txt_CutPaid_Date.ReadOnly = true;
            this.txt_CutPaid_Date.Size = new System.Drawing.Size(138, 34);
            this.txt_CutPaid_Date.TabIndex = 166;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(37, 52);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 26);
            this.label10.TabIndex = 177;
            this.label10.Text = "ชื่อกิจกรรม";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Activity_Name
            // 
            this.txt_Activity_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Activity_Name.Location = new System.Drawing.Point(117, 49);
            this.txt_Activity_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Activity_Name.MaxLength = 2;
            this.txt_Activity_Name.Name = "txt_Activity_Name";
            this.txt_Activity_Name.ReadOnly = true;
            this.txt_Activity_Name.Size = new System.Drawing.Size(842, 34);
            this.txt_Activity_Name.TabIndex = 175;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.Location = new System.Drawing.Point(36, 134);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 26);
            this.label9.TabIndex = 184;
            this.label9.Text = "ชื่อผู้ขอเบิก";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Name1
            // 
            this.txt_Buy_Name1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Name1.Location = new System.Drawing.Point(117, 130);
            this.txt_Buy_Name1.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Name1.MaxLength = 255;
            this.txt_Buy_Name1.Name = "txt_Buy_Name1";
            this.txt_Buy_Name1.ReadOnly = true;
            this.txt_Buy_Name1.Size = new System.Drawing.Size(842, 34);
            this.txt_Buy_Name1.TabIndex = 183;
            // 
            // bt_Find_Supp
            // 
            this.bt_Find_Supp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Supp.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Supp.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Supp.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Supp.Image")));
            this.bt_Find_Supp.Location = new System.Drawing.Point(961, 130);
            this.bt_Find_Supp.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Supp.Name = "bt_Find_Supp";
            this.bt_Find_Supp.Size = new System.Drawing.Size(33, 34);
            this.bt_Find_Supp.TabIndex = 1;
            this.bt_Find_Supp.UseVisualStyleBackColor = true;
            this.bt_Find_Supp.Click += new System.EventHandler(this.bt_Find_Supp_Click);
            // 
            // rd_Buy_Type3
            // 
            this.rd_Buy_Type3.AutoSize = true;
            this.rd_Buy_Type3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_Buy_Type3.Location = new System.Drawing.Point(384, 169);
            this.rd_Buy_Type3.Name = "rd_Buy_Type3";
            this.rd_Buy_Type3.Size = new System.Drawing.Size(130, 30);
            this.rd_Buy_Type3.TabIndex = 257;
            this.rd_Buy_Type3.Text = "ค่าสาธารณูปโภค";
            this.rd_Buy_Type3.UseVisualStyleBackColor = true;
            // 
            // rd_Buy_Type2
            // 
            this.rd_Buy_Type2.AutoSize = true;
            this.rd_Buy_Type2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_Buy_Type2.Location = new System.Drawing.Point(290, 169);
            this.rd_Buy_Type2.Name = "rd_Buy_Type2";
            this.rd_Buy_Type2.Size = new System.Drawing.Size(85, 30);
            this.rd_Buy_Type2.TabIndex = 256;
            this.rd_Buy_Type2.Text = "ค่าใช้สอย";
            this.rd_Buy_Type2.UseVisualStyleBackColor = true;
            // 
            // rd_Buy_Type1
            // 
            this.rd_Buy_Type1.AutoSize = true;
            this.rd_Buy_Type1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_Buy_Type1.Location = new System.Drawing.Point(183, 169);
            this.rd_Buy_Type1.Name = "rd_Buy_Type1";
            this.rd_Buy_Type1.Size = new System.Drawing.Size(100, 30);
            this.rd_Buy_Type1.TabIndex = 255;
            this.rd_Buy_Type1.Text = "ค่าตอบแทน";
            this.rd_Buy_Type1.UseVisualStyleBackColor = true;
            // 
            // rd_Buy_Type4
            // 
            this.rd_Buy_Type4.AutoSize = true;
            this.rd_Buy_Type4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_Buy_Type4.Location = new System.Drawing.Point(520, 169);
            this.rd_Buy_Type4.Name = "rd_Buy_Type4";
            this.rd_Buy_Type4.Size = new System.Drawing.Size(96, 30);
            this.rd_Buy_Type4.TabIndex = 259;
            this.rd_Buy_Type4.Text = "เงินอุดหนุน";
            this.rd_Buy_Type4.UseVisualStyleBackColor = true;
            // 
            // rd_Buy_Type5
            // 
            this.rd_Buy_Type5.AutoSize = true;
            this.rd_Buy_Type5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rd_Buy_Type5.Location = new System.Drawing.Point(622, 169);
            this.rd_Buy_Type5.Name = "rd_Buy_Type5";
            this.rd_Buy_Type5.Size = new System.Drawing.Size(57, 30);
            this.rd_Buy_Type5.TabIndex = 260;
            this.rd_Buy_Type5.Text = "อื่นๆ";
            this.rd_Buy_Type5.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(32, 207);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 26);
            this.label1.TabIndex = 262;
            this.label1.Text = "รายละเอียด";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Buy_Rem1
            // 
            this.txt_Buy_Rem1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Buy_Rem1.Location = new System.Drawing.Point(116, 204);
            this.txt_Buy_Rem1.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Buy_Rem1.MaxLength = 80;
            this.txt_Buy_Rem1.Name = "txt_Buy_Rem1";
            this.txt_Buy_Rem1.Size = new System.Drawing.Size(843, 34);
            this.txt_Buy_Rem1.TabIndex = 2;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Location = new System.Drawing.Point(850, 295);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(60, 37);
            this.bt_Cancel.TabIndex = 8;
            this.bt_Cancel.Text = "ปิด";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Save.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_Save.Location = new System.Drawing.Point(932, 295);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(62, 37);
            this.bt_Save.TabIndex = 9;
            this.bt_Save.Text = "บันทึก";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Print_Pay2
            // 
            this.bt_Print_Pay2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Print_Pay2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Print_Pay2.ForeColor = System.Drawing.Color.Green;
            this.bt_Print_Pay2.Location = new System.Drawing.Point(382, 295);
            this.bt_Print_Pay2.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Print_Pay2.Name = "bt_Print_Pay2";
            this.bt_Print_Pay2.Size = new System.Drawing.Size(65, 37);
            this.bt_Print_Pay2.TabIndex = 7;
            this.bt_Print_Pay2.Text = "ใบกง.2";
            this.bt_Print_Pay2.UseVisualStyleBackColor = true;
            this.bt_Print_Pay2.Click += new System.EventHandler(this.bt_Print_Pay2_Click);
            // 
            // bt_DelItem
            // 
            this.bt_DelItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_DelItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_DelItem.ForeColor = System.Drawing.Color.Red;
            this.bt_DelItem.Location = new System.Drawing.Point(218, 295);
            this.bt_DelItem.Margin = new System.Windows.Forms.Padding(2);
            this.bt_DelItem.Name = "bt_DelItem";
            this.bt_DelItem.Size = new System.Drawing.Size(95, 37);
            this.bt_DelItem.TabIndex = 6;
            this.bt_DelItem.Text = "ลบรายการ";
            this.bt_DelItem.UseVisualStyleBackColor = true;
            this.bt_DelItem.Click += new System.EventHandler(this.bt_DelItem_Click);
            // 
            // bt_EditItem
            // 
            this.bt_EditItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EditItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_EditItem.ForeColor = System.Drawing.Color.Orange;
            this.bt_EditItem.Location = new System.Drawing.Point(112, 295);
            this.bt_EditItem.Margin = new System.Windows.Forms.Padding(2);
            this.bt_EditItem.Name = "bt_EditItem";
            this.bt_EditItem.Size = new System.Drawing.Size(102, 37);
            this.bt_EditItem.TabIndex = 5;
            this.bt_EditItem.Text = "แก้ไขรายการ";
            this.bt_EditItem.UseVisualStyleBackColor = true;
            this.bt_EditItem.Click += new System.EventHandler(this.bt_EditItem_Click);
            // 
            // bt_AddItem
            // 
            this.bt_AddItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AddItem.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_AddItem.ForeColor = System.Drawing.Color.Green;
            this.bt_AddItem.Location = new System.Drawing.Point(9, 295);
            this.bt_AddItem.Name = "bt_AddItem";
            this.bt_AddItem.Size = new System.Drawing.Size(101, 37);
            this.bt_AddItem.TabIndex = 4;
            this.bt_AddItem.Text = "เพิ่มรายการ";
            this.bt_AddItem.UseVisualStyleBackColor = true;
            this.bt_AddItem.Click += new System.EventHandler(this.bt_AddItem_Click);
            // 
            // dg_BuyItem
            // 
            this.dg_BuyItem.AllowUserToAddRows = false;
            this.dg_BuyItem.AllowUserToResizeRows = false;
            this.dg_BuyItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BuyItem.BackgroundColor = System.Drawing.Color.White;
            this.dg_BuyItem.ColumnHeadersHeight = 40;
            this.dg_BuyItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_BuyItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.activity_create,
            this.Column5,
            this.Type_amount,
            this.Agency,
            this.Fund,
            this.Column1,
            this.Column4,
            this.Column6,
            this.Column2,
            this.Column3,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dg_BuyItem.Location = new System.Drawing.Point(9, 338);
            this.dg_BuyItem.Name = "dg_BuyItem";
            this.dg_BuyItem.ReadOnly = true;
            this.dg_BuyItem.RowHeadersVisible = false;
            this.dg_BuyItem.RowTemplate.Height = 24;
            this.dg_BuyItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_BuyItem.Size = new System.Drawing.Size(985, 297);
            this.dg_BuyItem.TabIndex = 273;
            // 
            // Id
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Id.DefaultCellStyle = dataGridViewCellStyle1;
            this.Id.FillWeight = 315.7895F;
            this.Id.HeaderText = "ลำดับ";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Width = 50;
            // 
            // activity_create
            // 
            this.activity_create.HeaderText = "รายการ";
            this.activity_create.Name = "activity_create";
            this.activity_create.ReadOnly = true;
            this.activity_create.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.activity_create.Width = 250;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "หน่วยนับ";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 120;
            // 
            // Type_amount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Type_amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Type_amount.FillWeight = 40.19138F;
            this.Type_amount.HeaderText = "จำนวน";
            this.Type_amount.Name = "Type_amount";
            this.Type_amount.ReadOnly = true;
            this.Type_amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Agency
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Agency.DefaultCellStyle = dataGridViewCellStyle3;
            this.Agency.FillWeight = 40.19138F;
            this.Agency.HeaderText = "ราคา";
            this.Agency.Name = "Agency";
            this.Agency.ReadOnly = true;
            this.Agency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fund
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fund.DefaultCellStyle = dataGridViewCellStyle4;
            this.Fund.FillWeight = 81.81819F;
            this.Fund.HeaderText = "รวม";
            this.Fund.Name = "Fund";
            this.Fund.ReadOnly = true;
            this.Fund.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column1.HeaderText = "VAT(%)";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "รหัส GPSC";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "ชื่อรหัส GPSC";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "รหัสผู้ขาย";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ชื่อผู้ขาย";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 150;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "PGI";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "ReferNo";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Visible = false;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "ReferDate";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Visible = false;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label20.Location = new System.Drawing.Point(762, 643);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 26);
            this.label20.TabIndex = 282;
            this.label20.Text = "ยอดคงเหลือ";
            // 
            // txt_Balance_Amt
            // 
            this.txt_Balance_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Balance_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Balance_Amt.Location = new System.Drawing.Point(851, 640);
            this.txt_Balance_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Balance_Amt.MaxLength = 10;
            this.txt_Balance_Amt.Name = "txt_Balance_Amt";
            this.txt_Balance_Amt.ReadOnly = true;
            this.txt_Balance_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Balance_Amt.TabIndex = 278;
            this.txt_Balance_Amt.Text = "0.00";
            this.txt_Balance_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(512, 643);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 26);
            this.label5.TabIndex = 281;
            this.label5.Text = "จ่ายครั้งนี้";
            // 
            // txt_Paid_Amt
            // 
            this.txt_Paid_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Paid_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Paid_Amt.Location = new System.Drawing.Point(584, 640);
            this.txt_Paid_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Paid_Amt.MaxLength = 10;
            this.txt_Paid_Amt.Name = "txt_Paid_Amt";
            this.txt_Paid_Amt.ReadOnly = true;
            this.txt_Paid_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Paid_Amt.TabIndex = 277;
            this.txt_Paid_Amt.Text = "0.00";
            this.txt_Paid_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(248, 643);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 26);
            this.label4.TabIndex = 280;
            this.label4.Text = "ยอดยกมา";
            // 
            // txt_Income_Amt
            // 
            this.txt_Income_Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Income_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Income_Amt.Location = new System.Drawing.Point(324, 640);
            this.txt_Income_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Income_Amt.MaxLength = 10;
            this.txt_Income_Amt.Name = "txt_Income_Amt";
            this.txt_Income_Amt.ReadOnly = true;
            this.txt_Income_Amt.Size = new System.Drawing.Size(143, 34);
            this.txt_Income_Amt.TabIndex = 276;
            this.txt_Income_Amt.Text = "0.00";
            this.txt_Income_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(37, 643);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 26);
            this.label7.TabIndex = 279;
            this.label7.Text = "ภาษี";
            // 
            // txt_Vat_Amount
            // 
            this.txt_Vat_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Vat_Amount.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Vat_Amount.Location = new System.Drawing.Point(80, 640);
            this.txt_Vat_Amount.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Vat_Amount.MaxLength = 10;
            this.txt_Vat_Amount.Name = "txt_Vat_Amount";
            this.txt_Vat_Amount.ReadOnly = true;
            this.txt_Vat_Amount.Size = new System.Drawing.Size(143, 34);
            this.txt_Vat_Amount.TabIndex = 275;
            this.txt_Vat_Amount.Text = "0.00";
            this.txt_Vat_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bt_Edit
            // 
            this.bt_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Edit.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(151)))), ((int)(((byte)(31)))));
            this.bt_Edit.Location = new System.Drawing.Point(758, 681);
            this.bt_Edit.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.Size = new System.Drawing.Size(89, 37);
            this.bt_Edit.TabIndex = 10;
            this.bt_Edit.Text = "แก้ไขข้อมูล";
            this.bt_Edit.UseVisualStyleBackColor = true;
            this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Delete.ForeColor = System.Drawing.Color.Red;
            this.bt_Delete.Location = new System.Drawing.Point(852, 680);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(142, 37);
            this.bt_Delete.TabIndex = 11;
            this.bt_Delete.Text = "ยกเลิกการตัดยอด";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label17.Location = new System.Drawing.Point(474, 247);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 26);
            this.label17.TabIndex = 290;
            this.label17.Text = "%";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label16.Location = new System.Drawing.Point(378, 247);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 26);
            this.label16.TabIndex = 289;
            this.label16.Text = "VAT";
            // 
            // txt_VAT_Rate
            // 
            this.txt_VAT_Rate.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_VAT_Rate.Location = new System.Drawing.Point(420, 244);
            this.txt_VAT_Rate.Margin = new System.Windows.Forms.Padding(2);
            this.txt_VAT_Rate.MaxLength = 10;
            this.txt_VAT_Rate.Name = "txt_VAT_Rate";
            this.txt_VAT_Rate.ReadOnly = true;
            this.txt_VAT_Rate.Size = new System.Drawing.Size(50, 34);
            this.txt_VAT_Rate.TabIndex = 287;
            this.txt_VAT_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbb_Vat_Type
            // 
            this.cbb_Vat_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Vat_Type.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbb_Vat_Type.FormattingEnabled = true;
            this.cbb_Vat_Type.IntegralHeight = false;
            this.cbb_Vat_Type.ItemHeight = 26;
            this.cbb_Vat_Type.Items.AddRange(new object[] {
            "0, ไม่คิด VAT",
            "1, คิด VAT นอก(ราคาบวกภาษีเพิ่มอีก)",
            "2, คิด VAT ใน (ราคารวมภาษีแล้ว)"});
            this.cbb_Vat_Type.Location = new System.Drawing.Point(116, 244);
            this.cbb_Vat_Type.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_Vat_Type.Name = "cbb_Vat_Type";
            this.cbb_Vat_Type.Size = new System.Drawing.Size(258, 34);
            this.cbb_Vat_Type.TabIndex = 3;
            this.cbb_Vat_Type.SelectedIndexChanged += new System.EventHandler(this.cbb_Vat_Type_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label14.Location = new System.Drawing.Point(29, 247);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 26);
            this.label14.TabIndex = 288;
            this.label14.Text = "การคิด VAT";
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.monthCalendar1.Location = new System.Drawing.Point(732, 47);
            this.monthCalendar1.Margin = new System.Windows.Forms.Padding(7);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowTodayCircle = false;
            this.monthCalendar1.TabIndex = 291;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.Location = new System.Drawing.Point(8, 171);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 26);
            this.label8.TabIndex = 292;
            this.label8.Text = "ความประสงค์ขอเบิกเงิน";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Project_Name
            // 
            this.txt_Project_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Project_Name.Location = new System.Drawing.Point(117, 90);
            this.txt_Project_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Project_Name.MaxLength = 12;
            this.txt_Project_Name.Name = "txt_Project_Name";
            this.txt_Project_Name.ReadOnly = true;
            this.txt_Project_Name.Size = new System.Drawing.Size(842, 34);
            this.txt_Project_Name.TabIndex = 176;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(51, 93);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 26);
            this.label6.TabIndex = 178;
            this.label6.Text = "โครงการ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_VCRequestPay2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.rd_Buy_Type1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rd_Buy_Type2);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.rd_Buy_Type3);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.rd_Buy_Type4);
            this.Controls.Add(this.rd_Buy_Type5);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txt_VAT_Rate);
            this.Controls.Add(this.cbb_Vat_Type);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.bt_Edit);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txt_Balance_Amt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Paid_Amt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Income_Amt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_Vat_Amount);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Print_Pay2);
            this.Controls.Add(this.bt_DelItem);
            this.Controls.Add(this.bt_EditItem);
            this.Controls.Add(this.bt_AddItem);
            this.Controls.Add(this.dg_BuyItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Buy_Rem1);
            this.Controls.Add(this.bt_Find_Supp);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Buy_Name1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Project_Name);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_CutPaid_No);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_CutPaid_Date);
            this.Controls.Add(this.bt_Find_Act);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_Activity_Id);
            this.Controls.Add(this.txt_Activity_Name);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_VCRequestPay2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกใบขออนุมัติเบิกเงิน ค่าตอบแทน/ค่าใช้สอย";
            this.Load += new System.EventHandler(this.Form_VCRequestPay2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BuyItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button bt_Find_Act;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_Activity_Id;
        private System.Windows.Forms.TextBox txt_CutPaid_No;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_CutPaid_Date;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Activity_Name;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Buy_Name1;
        private System.Windows.Forms.Button bt_Find_Supp;
        private System.Windows.Forms.RadioButton rd_Buy_Type3;
        private System.Windows.Forms.RadioButton rd_Buy_Type2;
        private System.Windows.Forms.RadioButton rd_Buy_Type1;
        private System.Windows.Forms.RadioButton rd_Buy_Type4;
        private System.Windows.Forms.RadioButton rd_Buy_Type5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Buy_Rem1;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Print_Pay2;
        private System.Windows.Forms.Button bt_DelItem;
        private System.Windows.Forms.Button bt_EditItem;
        private System.Windows.Forms.Button bt_AddItem;
        private System.Windows.Forms.DataGridView dg_BuyItem;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_Balance_Amt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Paid_Amt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Income_Amt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Vat_Amount;
        private System.Windows.Forms.Button bt_Edit;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_VAT_Rate;
        private System.Windows.Forms.ComboBox cbb_Vat_Type;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Project_Name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn activity_create;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Agency;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fund;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    }
}
