/*
 * Edits one payment voucher: header combo boxes and text boxes, plus a grid of debit lines kept in
 * a DataTable behind dvLines. LoadDatasStart fills the payment-account list, builds the grid table
 * and reads the department and fund lists; LoadDatas then fills header and lines from the saved
 * payment and locks the form. The cEditStt flag ties the steps together: "1" new, "2" editing
 * after bt_Edit, "3" saved or shown, and CheckDatas lets a save through only in the first two.
 * bt_Save_Click writes the payment in one batch and then calls Save1, which groups the lines and
 * writes the balanced ledger entry.
 */
namespace ElreLix
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using wr_DBNAGA1;

	/// <summary>
	/// การบันทึกรายการด้านจ่าย: the payment-side twin of Form_PostRevenue1 (header, lines, save
	/// into GL_PBook1_Head / GL_PBook1_Item, and the ledger entry in GL_Book1_Head / GL_Book1_Item).
	/// Opened from Form_PostPay1_List: LoadDatasStart() for a new payment, then LoadDatas(no) to
	/// show a saved one.
	/// </summary>
	public class Form_PostPay1 : wr_FormTemplate1
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.TextBox Refer_No;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbb_pay_id;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button bt_Add;
		private System.Windows.Forms.Button cmdDelItem;
		private System.Windows.Forms.TextBox ReferDescript;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cbb_VCType2;
		private System.Windows.Forms.ComboBox cbb_VCType1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button findDate1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_Save;
		private System.Windows.Forms.Button bt_Edit;
		private System.Windows.Forms.TextBox Post_Date;
		private System.Windows.Forms.TextBox Total_Amount;
		private System.Windows.Forms.Button bt_Close;
		private System.Windows.Forms.TextBox ReferNo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox cbb_bg_type;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Department list lines from tmp_department.txt, read in LoadDatasStart; GetNameByKey
		/// turns a Dep_Id code into its display text with it.
		/// </summary>
		private Object[] aDP;
		/// <summary>
		/// Fund list lines from tmp_fund.txt, used the same way for Fund_Id.
		/// </summary>
		private Object[] aFD;
		/// <summary>
		/// View over the line table; the grid binds to it, and every handler reaches the rows
		/// through dvLines.Table.
		/// </summary>
		private DataView dvLines;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Ledger number of the shown payment; blank means not yet posted, which makes Save1 insert
		/// a new entry instead of updating.
		/// </summary>
		private string cGLBook_No = "";

		public Form_PostPay1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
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

		private void InitializeComponent()
		{
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.Refer_No = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbb_pay_id = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.bt_Add = new System.Windows.Forms.Button();
			this.cmdDelItem = new System.Windows.Forms.Button();
			this.ReferDescript = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbb_VCType2 = new System.Windows.Forms.ComboBox();
			this.cbb_VCType1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.findDate1 = new System.Windows.Forms.Button();
			this.Post_Date = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Total_Amount = new System.Windows.Forms.TextBox();
			this.bt_Close = new System.Windows.Forms.Button();
			this.bt_Save = new System.Windows.Forms.Button();
			this.bt_Edit = new System.Windows.Forms.Button();
			this.ReferNo = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.cbb_bg_type = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.AllowSorting = false;
			this.dataGrid1.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.RowHeadersVisible = false;
			this.dataGrid1.Size = new System.Drawing.Size(1287, 423);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
			// 
			// Refer_No
			// 
			this.Refer_No.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Refer_No.ForeColor = System.Drawing.Color.Blue;
			this.Refer_No.Location = new System.Drawing.Point(1034, 5);
			this.Refer_No.Name = "Refer_No";
			this.Refer_No.ReadOnly = true;
			this.Refer_No.Size = new System.Drawing.Size(226, 37);
			this.Refer_No.TabIndex = 14;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.Location = new System.Drawing.Point(982, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 49);
			this.label3.TabIndex = 26;
			this.label3.Text = "No";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_pay_id
			// 
			this.cbb_pay_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_pay_id.Location = new System.Drawing.Point(157, 50);
			this.cbb_pay_id.Name = "cbb_pay_id";
			this.cbb_pay_id.Size = new System.Drawing.Size(747, 37);
			this.cbb_pay_id.TabIndex = 5;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(13, 51);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(134, 34);
			this.label16.TabIndex = 85;
			this.label16.Text = "ประเภทการจ่าย";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bt_Add
			// 
			this.bt_Add.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_Add.Location = new System.Drawing.Point(1034, 120);
			this.bt_Add.Name = "bt_Add";
			this.bt_Add.Size = new System.Drawing.Size(113, 49);
			this.bt_Add.TabIndex = 9;
			this.bt_Add.Text = "เพิ่มรายการ";
			this.bt_Add.UseVisualStyleBackColor = false;
			this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
			// 
			// cmdDelItem
			// 
			this.cmdDelItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.cmdDelItem.Location = new System.Drawing.Point(1157, 120);
			this.cmdDelItem.Name = "cmdDelItem";
			this.cmdDelItem.Size = new System.Drawing.Size(103, 49);
			this.cmdDelItem.TabIndex = 10;
			this.cmdDelItem.Text = "ลบรายการ";
			this.cmdDelItem.UseVisualStyleBackColor = false;
			this.cmdDelItem.Click += new System.EventHandler(this.cmdDelItem_Click);
			// 
			// ReferDescript
			// 
			this.ReferDescript.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.ReferDescript.Location = new System.Drawing.Point(184, 6);
			this.ReferDescript.MaxLength = 1024;
			this.ReferDescript.Name = "ReferDescript";
			this.ReferDescript.Size = new System.Drawing.Size(668, 37);
			this.ReferDescript.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label10.Location = new System.Drawing.Point(9, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(165, 37);
			this.label10.TabIndex = 89;
			this.label10.Text = "หมายเหตุ/คำอธิบาย";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_VCType2
			// 
			this.cbb_VCType2.Items.AddRange(new object[] {
            "ด้านรับ",
            "ด้านจ่าย",
            "ทั่วไป"});
			this.cbb_VCType2.Location = new System.Drawing.Point(885, 5);
			this.cbb_VCType2.Name = "cbb_VCType2";
			this.cbb_VCType2.Size = new System.Drawing.Size(92, 37);
			this.cbb_VCType2.TabIndex = 4;
			// 
			// cbb_VCType1
			// 
			this.cbb_VCType1.Items.AddRange(new object[] {
            "RE",
            "PP",
            "JV",
            "JR",
            "อื่นๆ"});
			this.cbb_VCType1.Location = new System.Drawing.Point(811, 5);
			this.cbb_VCType1.Name = "cbb_VCType1";
			this.cbb_VCType1.Size = new System.Drawing.Size(66, 37);
			this.cbb_VCType1.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label2.Location = new System.Drawing.Point(725, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 49);
			this.label2.TabIndex = 90;
			this.label2.Text = "ประเภท";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// findDate1
			// 
			this.findDate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.findDate1.Location = new System.Drawing.Point(696, 4);
			this.findDate1.Name = "findDate1";
			this.findDate1.Size = new System.Drawing.Size(30, 39);
			this.findDate1.TabIndex = 2;
			this.findDate1.Text = "?";
			this.findDate1.UseVisualStyleBackColor = false;
			this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
			// 
			// Post_Date
			// 
			this.Post_Date.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Post_Date.Location = new System.Drawing.Point(541, 5);
			this.Post_Date.MaxLength = 10;
			this.Post_Date.Name = "Post_Date";
			this.Post_Date.Size = new System.Drawing.Size(155, 37);
			this.Post_Date.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.Location = new System.Drawing.Point(419, 5);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(118, 39);
			this.label12.TabIndex = 95;
			this.label12.Text = "วันที่ลงบัญชี";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(852, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 37);
			this.label1.TabIndex = 96;
			this.label1.Text = "รวมทั้งสิ้น";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Total_Amount
			// 
			this.Total_Amount.Font = new System.Drawing.Font("AngsanaUPC", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Total_Amount.ForeColor = System.Drawing.Color.Blue;
			this.Total_Amount.Location = new System.Drawing.Point(955, 6);
			this.Total_Amount.Name = "Total_Amount";
			this.Total_Amount.ReadOnly = true;
			this.Total_Amount.Size = new System.Drawing.Size(165, 37);
			this.Total_Amount.TabIndex = 1;
			this.Total_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bt_Close
			// 
			this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.bt_Close.Location = new System.Drawing.Point(762, 56);
			this.bt_Close.Name = "bt_Close";
			this.bt_Close.Size = new System.Drawing.Size(155, 49);
			this.bt_Close.TabIndex = 4;
			this.bt_Close.Text = "ปิด";
			this.bt_Close.UseVisualStyleBackColor = false;
			this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
			// 
			// bt_Save
			// 
			this.bt_Save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_Save.Location = new System.Drawing.Point(310, 56);
			this.bt_Save.Name = "bt_Save";
			this.bt_Save.Size = new System.Drawing.Size(154, 49);
			this.bt_Save.TabIndex = 2;
			this.bt_Save.Text = "บันทึก";
			this.bt_Save.UseVisualStyleBackColor = false;
			this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
			// 
			// bt_Edit
			// 
			this.bt_Edit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_Edit.Location = new System.Drawing.Point(536, 56);
			this.bt_Edit.Name = "bt_Edit";
			this.bt_Edit.Size = new System.Drawing.Size(154, 49);
			this.bt_Edit.TabIndex = 3;
			this.bt_Edit.Text = "แก้ไข";
			this.bt_Edit.UseVisualStyleBackColor = false;
			this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
			// 
			// ReferNo
			// 
			this.ReferNo.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.ReferNo.Location = new System.Drawing.Point(1034, 48);
			this.ReferNo.MaxLength = 25;
			this.ReferNo.Name = "ReferNo";
			this.ReferNo.Size = new System.Drawing.Size(226, 37);
			this.ReferNo.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label5.Location = new System.Drawing.Point(931, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 40);
			this.label5.TabIndex = 98;
			this.label5.Text = "เลขอ้างอิง";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.cbb_bg_type);
			this.panel1.Controls.Add(this.Post_Date);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.Refer_No);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.cbb_pay_id);
			this.panel1.Controls.Add(this.cmdDelItem);
			this.panel1.Controls.Add(this.ReferNo);
			this.panel1.Controls.Add(this.bt_Add);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbb_VCType1);
			this.panel1.Controls.Add(this.cbb_VCType2);
			this.panel1.Controls.Add(this.findDate1);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1287, 179);
			this.panel1.TabIndex = 124;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label6.Location = new System.Drawing.Point(13, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(134, 40);
			this.label6.TabIndex = 125;
			this.label6.Text = "ประเภทงบ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_bg_type
			// 
			this.cbb_bg_type.Items.AddRange((new wr_ACBookType()).GBNameAll(""));
			this.cbb_bg_type.Location = new System.Drawing.Point(157, 5);
			this.cbb_bg_type.Name = "cbb_bg_type";
			this.cbb_bg_type.Size = new System.Drawing.Size(269, 37);
			this.cbb_bg_type.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dataGrid1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 179);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1287, 423);
			this.panel2.TabIndex = 125;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.ReferDescript);
			this.panel3.Controls.Add(this.label10);
			this.panel3.Controls.Add(this.Total_Amount);
			this.panel3.Controls.Add(this.bt_Edit);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.bt_Close);
			this.panel3.Controls.Add(this.bt_Save);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 602);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1287, 111);
			this.panel3.TabIndex = 126;
			// 
			// Form_PostPay1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(1287, 713);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "Form_PostPay1";
			this.Text = "การบันทึกรายการด้านจ่าย";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Resets the form to a new payment. The grid table (dvLines) is created here, before
		/// LoadDatas or any line handler uses it.
		/// </summary>
		public void LoadDatasStart()
		{
			// Sets cEditStt to "1" and today's date before the lists are loaded.
			ClearAllValues();
			cbb_pay_id.Items.Clear();
			DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
			// Only payment accounts of Pay_Type 1 or 2 are offered; each combo item packs six
			// comma-separated fields, which Save1 and AddHeadFields later read back by position.
			DataSet ds = db_MIS1.SQLSelect("select Pay_Id,Acc_Name,BAccount_No,Account_No,GFMIS_Code,Remark from "
				+ wr_MISTemplate1.root
				+ ".Payment1 where Pay_Type in (@p0,@p1) order by Pay_Id", "1", "2");

			if (ds.Tables.Count > 0)
			{
				for (int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					cbb_pay_id.Items.Add(ds.Tables[0].Rows[i]["Pay_Id"].ToString() + ", "
						+ ds.Tables[0].Rows[i]["BAccount_No"] + ", "
						+ ds.Tables[0].Rows[i]["Acc_Name"].ToString().Trim() + ", "
						+ ds.Tables[0].Rows[i]["Remark"].ToString().Trim() + ", "
						+ ds.Tables[0].Rows[i]["Account_No"].ToString().Trim() + ", "
						+ ds.Tables[0].Rows[i]["GFMIS_Code"].ToString().Trim());
				}
			}

			// The line table must exist before aDP and aFD are used by bt_Add and before LoadDatas
			// fills rows.
			CreateDataGridItems();

			cbb_VCType1.Text = "PP";
			cbb_VCType2.Text = "ด้านจ่าย";
			new wr_ComboBox().setValue(cbb_pay_id, "000000");
			cGLBook_No = "";
			ReferNo.Text = " ";

			aDP = new Naga_StreamReader().ReadLine("tmp_department.txt");
			aFD = new Naga_StreamReader().ReadLine("tmp_fund.txt");
		}

		/// <summary>
		/// Shows saved payment cNo read-only (bt_Edit opens it for change). LoadDatasStart must
		/// have run first.
		/// </summary>
		public void LoadDatas(string cNo)
		{
			DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
			DataSet ds = db_MIS1.SQLSelect("select * from "
				+ wr_MISTemplate1.root
				+ ".GL_PBook1_Head where PSBook_No=@p0 and chk not in ('x','X')", cNo);
			DataSet ds2 = db_MIS1.SQLSelect("select * from "
				+ wr_MISTemplate1.root
				+ ".GL_PBook1_Item where PSBook_No=@p0 and chk not in ('x','X') order by PSBook_Count", cNo);

			if ((ds.Tables.Count > 0) && (ds2.Tables.Count > 0))
			{
				// Marked as shown before the fields are filled, so a save is refused until bt_Edit
				// sets "2".
				cEditStt = "3";
				try
				{
					Refer_No.Text = ds.Tables[0].Rows[0]["PSBook_No"].ToString();
					Post_Date.Text = ds.Tables[0].Rows[0]["PSBook_Date"].ToString();
					ReferNo.Text = ds.Tables[0].Rows[0]["PSBook_Voucher"].ToString();
					ReferDescript.Text = ds.Tables[0].Rows[0]["PSBook_Description"].ToString();
					// Total_Amount is rebuilt from the lines by Recalculate further down.
					Total_Amount.Text = ds.Tables[0].Rows[0]["DR_Amount"].ToString();
					cGLBook_No = ds.Tables[0].Rows[0]["GLBook_No"].ToString();
					new wr_ComboBox().setValue(cbb_pay_id, ds.Tables[0].Rows[0]["Pay_Id"].ToString());
					new wr_ComboBox().setValue(cbb_bg_type, ds.Tables[0].Rows[0]["BudgetType_Id"].ToString());
					cbb_VCType1.Text = (new wr_ACBookType()).DecodeType1(ds.Tables[0].Rows[0]["VCType1"].ToString());
					cbb_VCType2.Text = (new wr_ACBookType()).DecodeType2(ds.Tables[0].Rows[0]["VCType2"].ToString());

					// The grid is unbound and the key columns unlocked so rows can be rebuilt;
					// lines are renumbered from 1 instead of using the saved PSBook_Count.
					DataTable table = dvLines.Table;
					BindLines(false);
					SetKeyColumnsReadOnly(table, false);
					table.Rows.Clear();
					wr_ACBookType actbtype = new wr_ACBookType();
					for (int i=0;i<ds2.Tables[0].Rows.Count;i++)
					{
						DataRow dr = ds2.Tables[0].Rows[i];
						// Budget type, department and fund codes are turned back into the display
						// texts the grid holds, e.g. Dep_Id code to its tmp_department.txt line.
						table.Rows.Add(new object[]
							{ (i + 1).ToString("0")
							, dr["Refer_No"].ToString()
							, dr["Account_No"].ToString()
							, dr["SubAcc_Id"].ToString()
							, dr["Description"].ToString()
							, (new Val(dr["DR_Amount"].ToString())).getDouble()
							, dr["P_Book"].ToString()
							, dr["Remark"].ToString()
							, actbtype.GBName(dr["BudgetType_Id"].ToString())
							, actbtype.GetNameByKey(dr["Dep_Id"].ToString(), aDP)
							, actbtype.GetNameByKey(dr["Fund_Id"].ToString(), aFD) });
					}
					SetKeyColumnsReadOnly(table, true);
				}
				catch (Exception ex)
				{
					// If the head query returns a table with no rows, Rows[0] throws here and its
					// message is shown; the code after the catch still rebinds, recalculates and
					// locks.
					MessageBox.Show(this, "Error : " + ex.Message);
				}
				// Outside the try so the grid is bound again even after an error.
				BindLines(true);

				Recalculate();
				DisableAllControls();
			}
			else
			{
				ErrorBox n = new ErrorBox(this, "ระบบข้อมูลไม่ถูกต้อง!");
				DisableAllControls();
			}
		}

		private void ClearAllValues()
		{
			Refer_No.Text = "";
			ReferDescript.Text = "";
			Post_Date.Text = (new wr_Lib1.ThaiFunction.ThaiDate()).getThaiDate();
			Total_Amount.Text = "0.00";
			// "1" marks a new payment for CheckDatas and bt_Save_Click.
			cEditStt = "1";
		}

		private void DisableAllControls()
		{
			SetControlsEnabled(false);
		}

		private void EnableAllControls()
		{
			SetControlsEnabled(true);
		}

		/// <summary>
		/// cbb_bg_type, ReferNo and bt_Edit are not switched here, so they stay usable while the
		/// form is locked.
		/// </summary>
		private void SetControlsEnabled(bool lEnabled)
		{
			ReferDescript.Enabled = lEnabled;
			Post_Date.Enabled = lEnabled;
			dataGrid1.ReadOnly = !lEnabled;
			findDate1.Enabled = lEnabled;
			cmdDelItem.Enabled = lEnabled;
			bt_Add.Enabled = lEnabled;
			cbb_VCType1.Enabled = lEnabled;
			cbb_VCType2.Enabled = lEnabled;
			bt_Save.Enabled = lEnabled;
			cbb_pay_id.Enabled = lEnabled;
		}

		/// <summary>
		/// While ReadOnly is set, code writes to these columns of existing rows throw, so every
		/// method that sets them unlocks first and locks again afterwards.
		/// </summary>
		private static void SetKeyColumnsReadOnly(DataTable table, bool lReadOnly)
		{
			table.Columns["ItemNo"].ReadOnly = lReadOnly;
			table.Columns["Acc_No"].ReadOnly = lReadOnly;
			table.Columns["SubAcc_No"].ReadOnly = lReadOnly;
		}

		/// <summary>
		/// Adds the grid column style and the matching DataTable column together; DR_AMT is the
		/// only numeric column (Double, default 0, money format), the rest are strings defaulting
		/// to "" except Acc_Name, which defaults to "-".
		/// </summary>
		private void AddGridColumn(DataGridTableStyle ts1, DataTable table, string cName, string cHeader,
			HorizontalAlignment nAlign, int nWidth, bool lReadOnly, EventHandler oDoubleClick)
		{
			DataGridTextBoxColumn TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = cName;
			TextCol.HeaderText = cHeader;
			TextCol.Alignment = nAlign;
			TextCol.Width = nWidth;
			TextCol.ReadOnly = lReadOnly;
			if (oDoubleClick != null)
			{
				// The handler is hooked on the column's editing TextBox, so it fires on a
				// double-click inside the cell.
				TextCol.TextBox.DoubleClick += oDoubleClick;
			}
			ts1.GridColumnStyles.Add(TextCol);

			if (cName == "DR_AMT")
			{
				TextCol.Format = "###,###,###,##0.00";
				table.Columns.Add(cName, Type.GetType("System.Double"));
				table.Columns[cName].DefaultValue = 0;
			}
			else
			{
				table.Columns.Add(cName, Type.GetType("System.String"));
				table.Columns[cName].DefaultValue = (cName == "Acc_Name") ? "-" : "";
			}
		}

		/// <summary>
		/// The line columns, by index: 0 ItemNo, 1 Refer_No, 2 Acc_No, 3 SubAcc_No, 4 Acc_Name,
		/// 5 DR_AMT, 6 P_Book, 7 Remark, 8 BudgetType, 9 Dep_Id, 10 Fund_Id (display texts whose
		/// first 1, 5 and 2 characters are the codes saved).
		/// </summary>
		private void CreateDataGridItems()
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			DataTable table = new DataTable("AccountPost");

			AddGridColumn(ts1, table, "ItemNo", "ลำดับ", HorizontalAlignment.Center, 60, true, null);
			AddGridColumn(ts1, table, "Refer_No", "เลขที่ใบสำคัญจ่าย", HorizontalAlignment.Left, 120, false, null);
			AddGridColumn(ts1, table, "Acc_No", "เลขที่บัญชี", HorizontalAlignment.Center, 100, true, new System.EventHandler(this.TB_AccNo_DoubleClick));
			AddGridColumn(ts1, table, "SubAcc_No", "บัญชีย่อย", HorizontalAlignment.Left, 80, true, new System.EventHandler(this.TB_AccNo_DoubleClick));
			AddGridColumn(ts1, table, "Acc_Name", "ชื่อบัญชี", HorizontalAlignment.Left, 300, false, null);
			AddGridColumn(ts1, table, "DR_AMT", "จำนวนเงินจ่าย", HorizontalAlignment.Right, 120, false, null);
			AddGridColumn(ts1, table, "P_Book", "หน้าบัญชี", HorizontalAlignment.Center, 80, false, null);
			AddGridColumn(ts1, table, "Remark", "หมายเหตุ", HorizontalAlignment.Left, 150, false, null);
			AddGridColumn(ts1, table, "BudgetType", "ประเภท งปม.", HorizontalAlignment.Left, 100, true, new System.EventHandler(this.BG_DoubleClick));
			AddGridColumn(ts1, table, "Dep_Id", "หน่วยงาน", HorizontalAlignment.Left, 200, true, new System.EventHandler(this.DP_DoubleClick));
			AddGridColumn(ts1, table, "Fund_Id", "กองทุน", HorizontalAlignment.Left, 100, true, new System.EventHandler(this.FD_DoubleClick));
			SetKeyColumnsReadOnly(table, true);

			// DataTable.ToString returns the table name, "AccountPost", so the style applies to
			// the bound table.
			ts1.MappingName = table.ToString();
			ts1.AllowSorting = false;
			ts1.HeaderBackColor = System.Drawing.Color.Azure;
			ts1.AlternatingBackColor = System.Drawing.Color.LightBlue;
			ts1.RowHeadersVisible = true;
			ts1.RowHeaderWidth = 16;
			dataGrid1.TableStyles.Clear();
			dataGrid1.TableStyles.Add(ts1);

			dvLines = new DataView(table);
			// The grid cannot append blank rows itself; lines come only from bt_Add or LoadDatas.
			dvLines.AllowNew = false;
			BindLines(true);
		}

		/// <summary>
		/// Unbinds the grid while lines are added or removed and binds it again afterwards: Mono's
		/// DataGrid does not follow rows added under it, and its current cell then stops following
		/// the mouse.
		/// </summary>
		private void BindLines(bool lBind)
		{
			dataGrid1.DataSource = lBind ? dvLines : null;
		}

		/// <summary>
		/// Puts one FormAccountFind1 result ("Account_No,Account_Name,SubAcc_Id,SubAcc_Name,
		/// Refer_No") into line i: account, sub-account, name (the sub-account's if it has one),
		/// book page, and the budget type chosen in the header.
		/// </summary>
		private void SetAccount(DataTable table, int i, string cResult)
		{
			// Example: "A,NameA,S1,,P" sets account A, sub-account S1, name NameA (the sub-account
			// name is blank) and page P.
			string[] str = cResult.Split(new char[] { ',' });
			table.Rows[i][2] = str[0];
			table.Rows[i][3] = str[2];
			table.Rows[i][4] = (str[3].Trim().Length > 0) ? str[3] : str[1];
			table.Rows[i][6] = str[4];
			table.Rows[i][8] = cbb_bg_type.Text;
		}

		private void TB_AccNo_DoubleClick(object sender, System.EventArgs e)
		{
			// The result is written into the table row at the grid's row index, which matches
			// because the view neither sorts nor filters.
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormAccountFind1 findForm = new FormAccountFind1();
				findForm.ShowDialog(this);
				ArrayList result = findForm.GetResult();
				int i = dataGrid1.CurrentCell.RowNumber;
				// Only the first picked account is used here; bt_Add uses them all.
				if ((result.Count > 0) && (i >= 0))
				{
					DataTable table = dvLines.Table;
					SetKeyColumnsReadOnly(table, false);
					SetAccount(table, i, result[0].ToString());
					SetKeyColumnsReadOnly(table, true);
				}
			}
		}

		/// <summary>
		/// Lets the user pick a value for column nCol of the current line from FormFind1.
		/// </summary>
		private void FindCellValue(int nCol, string[] aItems)
		{
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormFind1 findForm = new FormFind1();
				for (int i = 0; i < aItems.Length; i++)
				{
					findForm.addItem(aItems[i]);
				}
				findForm.ShowDialog(this);
				string cKeyId = findForm.getValues();
				int nRow = dataGrid1.CurrentCell.RowNumber;
				// An empty pick leaves the cell unchanged; columns 8 to 10 are not key columns, so
				// no unlocking is needed for this write.
				if ((cKeyId.Length > 0) && (nRow >= 0))
				{
					dvLines.Table.Rows[nRow][nCol] = cKeyId;
				}
			}
		}

		private static string[] ReadList(string cFile)
		{
			Object[] aLines = new Naga_StreamReader().ReadLine(cFile);
			string[] aItems = new string[aLines.Length];
			for (int i = 0; i < aLines.Length; i++)
			{
				aItems[i] = aLines[i].ToString();
			}
			return aItems;
		}

		private void BG_DoubleClick(object sender, System.EventArgs e)
		{
			FindCellValue(8, new wr_ACBookType().GBNameAll(""));
		}

		private void DP_DoubleClick(object sender, System.EventArgs e)
		{
			FindCellValue(9, ReadList("tmp_department.txt"));
		}

		private void FD_DoubleClick(object sender, System.EventArgs e)
		{
			FindCellValue(10, ReadList("tmp_fund.txt"));
		}

		private void findDate1_Click(object sender, System.EventArgs e)
		{
			wr_Calendar findCalendar1 = new wr_Calendar();
			findCalendar1.ShowDialog(this);
			string chdate = findCalendar1.getThaiDate();
			// Only a full ten-character date replaces the field, so a dialog closed without a pick
			// keeps the old date.
			if (chdate.Trim().Length==10)
			{
				Post_Date.Text = chdate;
			}
		}

		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Refreshes the total whenever the user moves to another cell, after editing an amount
			// for example.
			Recalculate();
		}

		/// <summary>
		/// Rebuilds Total_Amount from the lines' amounts.
		/// </summary>
		private void Recalculate()
		{
			DataTable table = dvLines.Table;
			double sAmt = 0;
			for (int i=0;i<table.Rows.Count;i++)
			{
				sAmt += (new Val(table.Rows[i][5].ToString())).getDouble();
			}
			Total_Amount.Text = sAmt.ToString("###,###,###,##0.00");
		}

		private void bt_Add_Click(object sender, System.EventArgs e)
		{
			// A budget type is required because SetAccount copies the header's budget type into
			// each new line.
			if (cbb_bg_type.Text.Trim().Length <= 0)
			{
				ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
			}
			else
			{
				FormAccountFind1 findForm = new FormAccountFind1();
				findForm.ShowDialog(this);
				ArrayList result = findForm.GetResult();
				if (result.Count > 0)
				{
					DataTable table = dvLines.Table;
					BindLines(false);
					SetKeyColumnsReadOnly(table, false);

					wr_ACBookType actbtype = new wr_ACBookType();
					for (int i = 0; i < result.Count; i++)
					{
						// Each picked account becomes one line numbered after the last one, with
						// department "00000" and fund "10" as defaults before SetAccount fills the
						// account.
						int nRow = table.Rows.Count;
						table.Rows.Add(new object[]
							{ (nRow + 1).ToString(), "", "", "", "", 0.0, "", ""
							, "", actbtype.GetNameByKey("00000", aDP), actbtype.GetNameByKey("10", aFD) });
						SetAccount(table, nRow, result[i].ToString());
					}

					SetKeyColumnsReadOnly(table, true);
					BindLines(true);
				}
			}
		}

		private void cmdDelItem_Click(object sender, System.EventArgs e)
		{
			if (dataGrid1.CurrentRowIndex >= 0)
			{
				DataTable table = dvLines.Table;

				// The view neither sorts nor filters, so view and table indexes agree; deleting from
				// the highest index down keeps the lower ones valid.
				ArrayList iArr = new ArrayList();
				for (int i=0;i<dvLines.Count;i++)
				{
					if (dataGrid1.IsSelected(i))
					{
						iArr.Add(i);
					}
				}
				BindLines(false);
				for (int i=iArr.Count-1;i>=0;i--)
				{
					// No AcceptChanges is called on this table, so each row is in the Added state
					// and Delete removes it at once; e.g. four lines with the 2nd and 4th selected
					// delete index 3 then 1, and the two left are renumbered 1 and 2.
					table.Rows[Convert.ToInt32(iArr[i])].Delete();
				}

				SetKeyColumnsReadOnly(table, false);
				for (int j=0;j<table.Rows.Count;j++)
				{
					table.Rows[j][0] = (j + 1).ToString();
				}
				SetKeyColumnsReadOnly(table, true);
				BindLines(true);

				Recalculate();
			}
		}

		/// <summary>
		/// All checks run, so every problem is shown in turn. cEditStt must be "1" (new) or "2"
		/// (editing); "3" (saved or shown read-only) refuses the save.
		/// </summary>
		private bool CheckDatas()
		{
			bool retValue = true;

			if (cbb_bg_type.Text.Trim().Length <= 0)
			{
				ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
				retValue = false;
			}

			if (ReferDescript.Text.Trim().Length <= 0)
			{
				ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้ใส่คำอธิบาย!");
				retValue = false;
			}

			if (!((new wr_Lib1.ThaiFunction.ThaiDate()).CheckThaiDate(Post_Date.Text)))
			{
				ErrorBox x1 = new ErrorBox(this, "วันที่ไม่ถูกต้อง!");
				retValue = false;
			}

			// bt_Save_Click runs Recalculate first, so this checks the sum of the current lines.
			if ((new Val(Total_Amount.Text)).getDouble() <= 0)
			{
				ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้ใส่จำนวนเงิน!");
				retValue = false;
			}

			// No message here: a refused state only stops the save.
			if (!((cEditStt == "1") || (cEditStt == "2")))
			{
				retValue = false;
			}

			return retValue;
		}

		/// <summary>
		/// The head fields of GL_PBook1_Head, the same for a new payment and an edit.
		/// </summary>
		private void AddHeadFields(wr_GenSQLStatement sCmd)
		{
			sCmd.AddField("Budget_Year", LogonDatas.cBudgetYear);
			// The payment head gets round "00", while Save1 writes the session round into the
			// ledger head.
			sCmd.AddField("Round_No", "00");
			sCmd.AddField("VCType1", (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text));
			sCmd.AddField("VCType2", (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
			sCmd.AddField("PSBook_Date", Post_Date.Text);
			sCmd.AddField("PSBook_Voucher", ReferNo.Text);
			sCmd.AddField("PSBook_Description", ReferDescript.Text);
			sCmd.AddField("PostType_Id", "0");
			// The first six characters of the combo text are the Pay_Id; BudgetType_Id below is
			// the first character of the budget-type text.
			sCmd.AddField("Pay_Id", cbb_pay_id.Text.Substring(0,6));
			sCmd.AddField("DR_Amount", (new Val(Total_Amount.Text)).getDouble());
			sCmd.AddField("CR_Amount", (new Val(Total_Amount.Text)).getDouble());
			sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0,1));
			sCmd.AddField("Dep_Id", "00000");
			sCmd.AddField("FundCenter_Id", "0000");
			sCmd.AddField("Fund_Id", "10");
			sCmd.AddField("ProjectType_Id", " ");
			sCmd.AddField("User_Id", LogonDatas.cUserId);
			sCmd.AddField("Chk", " ");
		}

		/// <summary>
		/// One GL_PBook1_Item insert per grid line; cKey is the payment number or "'$0'" (the
		/// running key of the batch).
		/// </summary>
		private void AddItemInserts(wr_GenSQLStatement sCmd, string cKey)
		{
			DataTable table = dvLines.Table;
			for (int i=0;i<table.Rows.Count;i++)
			{
				sCmd.AddField("PSBook_No", cKey);
				// ItemNo is stored as the line count; amounts go only to DR_Amount, CR_Amount is
				// 0.
				sCmd.AddField("PSBook_Count", table.Rows[i][0]);
				sCmd.AddField("Account_No", table.Rows[i][2]);
				sCmd.AddField("SubAcc_Id", table.Rows[i][3]);
				sCmd.AddField("Description", table.Rows[i][4]);
				sCmd.AddField("DR_Amount", table.Rows[i][5]);
				sCmd.AddField("CR_Amount", 0d);
				sCmd.AddField("P_Book", table.Rows[i][6]);
				sCmd.AddField("Refer_No", table.Rows[i][1]);
				sCmd.AddField("Remark", table.Rows[i][7]);
				// Codes are cut from the display texts: 1 character of budget type, 5 of
				// department, 2 of fund.
				sCmd.AddField("BudgetType_Id", table.Rows[i][8].ToString().Substring(0,1));
				sCmd.AddField("Dep_Id", table.Rows[i][9].ToString().Substring(0,5));
				sCmd.AddField("FundCenter_Id", "0000");
				sCmd.AddField("Fund_Id", table.Rows[i][10].ToString().Substring(0,2));
				sCmd.AddField("ProjectType_Id", " ");
				sCmd.AddField("Chk", " ");
				sCmd.createInsert(wr_MISTemplate1.root + ".GL_PBook1_Item");
			}
		}

		/// <summary>
		/// Saves the payment (a new number from RunNo2 row PB, or an update of the shown one),
		/// then posts its ledger entry with Save1.
		/// </summary>
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			Recalculate();

			if (!CheckDatas())
			{
				return;
			}

			bool retValue = true;
			// The shown payment number, blank for a new payment until the insert returns one.
			string cKeyN = Refer_No.Text;
			wr_GenSQLStatement sCmd = new wr_GenSQLStatement();
			this.Cursor = Cursors.WaitCursor;

			// Fields queued before a statement are bound as its @p0, @p1...; the where clauses
			// below use the first field for the key.
			if (cEditStt == "1")
			{
				// The payment number is two digits of the budget year, "PB" and the PB counter of
				// RunNo2 (e.g. 65PB000001). The running statements take no parameters, so the
				// budget year of the logged-in session is written into them.
				sCmd.setRunning(LogonDatas.cBudgetYear.Substring(2,2) + "PB$0"
					, "select * from " + wr_MISTemplate1.root
					+ ".RunNo2 where Budget_Year='" + LogonDatas.cBudgetYear + "' and Run_Id='PB'"
					, "update " + wr_MISTemplate1.root
					+ ".RunNo2 set Run_No1=Run_No1+1 where Budget_Year='" + LogonDatas.cBudgetYear + "' and Run_Id='PB'"
					, 3
					, 6
					, 0);

				sCmd.AddField("PSBook_No", "'$0'");
				// GLBook_No stays blank until Save1 posts the ledger entry.
				sCmd.AddField("GLBook_No", " ");
				AddHeadFields(sCmd);
				sCmd.createInsert(wr_MISTemplate1.root + ".GL_PBook1_Head");
				AddItemInserts(sCmd, "'$0'");

				// The reply is "count,number": a positive count means success and the second part
				// is the new payment number, shown in Refer_No.
				string[] str = (new DB_MIS1_WS()).SQLExecuteRun2(sCmd.Serialization()).Split(new char[] { ',' });
				if (Int32.Parse(str[0]) > 0)
				{
					cKeyN = str[1].Trim();
					Refer_No.Text = cKeyN;
				}
				else
				{
					retValue = false;
				}
			}
			else
			{
				// Added first so the update's where clause binds it as @p0.
				sCmd.AddField("PSBook_No", cKeyN);
				sCmd.AddField("GLBook_No", cGLBook_No);
				AddHeadFields(sCmd);
				sCmd.createUpdate(wr_MISTemplate1.root + ".GL_PBook1_Head", " PSBook_No=@p0");

				// The lines are replaced wholesale: deleted, then inserted again from the grid.
				sCmd.AddField("PSBook_No", cKeyN);
				sCmd.AddStatement("delete from " + wr_MISTemplate1.root + ".GL_PBook1_Item where PSBook_No=@p0");
				AddItemInserts(sCmd, cKeyN);

				if ((new DB_MIS1_WS()).SQLExecuteRun(sCmd.Serialization()) <= 0)
				{
					retValue = false;
				}
			}
			this.Cursor = Cursors.Default;

			if (retValue)
			{
				InfoBox x1 = new InfoBox(this, "ทำการบันทึกข้อมูลเรียบร้อย");

				// The ledger entry is posted after the payment is saved; if it fails, the payment
				// keeps a blank GLBook_No and the next save posts it.
				this.Save1(cKeyN);

				cEditStt = "3";
				DisableAllControls();
			}
			else
			{
				ErrorBox x1 = new ErrorBox(this, "ไม่สามารถบันทึกข้อมูลได้! ");
			}
		}

		/// <summary>
		/// Lines with the same account, sub-account, budget type, department and fund summed into
		/// one: [Acc_No, SubAcc_No, amount, Acc_Name, P_Book, Refer_No, Remark, BudgetType, Dep_Id,
		/// Fund_Id], sorted by account and sub-account (IComparAccNo1). Name, page, reference and
		/// remark come from the first such line.
		/// </summary>
		private ArrayList GroupLines()
		{
			DataTable table = dvLines.Table;
			ArrayList arr = new ArrayList();
			for (int i = 0; i < table.Rows.Count; i++)
			{
				// Example: two lines on the same account, sub-account, budget type, department and
				// fund with 100 and 50 become one group of 150.
				double nAmt = (new Val(table.Rows[i][5].ToString())).getDouble();
				ArrayList arrTmp = null;
				for (int j = 0; j < arr.Count; j++)
				{
					ArrayList aOld = (ArrayList)arr[j];
					if (table.Rows[i][2].ToString().Equals(aOld[0].ToString()) &&
						table.Rows[i][3].ToString().Equals(aOld[1].ToString()) &&
						table.Rows[i][8].ToString().Equals(aOld[7].ToString()) &&
						table.Rows[i][9].ToString().Equals(aOld[8].ToString()) &&
						table.Rows[i][10].ToString().Equals(aOld[9].ToString()))
					{
						arrTmp = aOld;
						break;
					}
				}
				if (arrTmp != null)
				{
					arrTmp[2] = (double)arrTmp[2] + nAmt;
				}
				else
				{
					arr.Add(new ArrayList { table.Rows[i][2], table.Rows[i][3], nAmt, table.Rows[i][4], table.Rows[i][6]
						, table.Rows[i][1], table.Rows[i][7], table.Rows[i][8], table.Rows[i][9], table.Rows[i][10] });
				}
			}
			arr.Sort(new IComparAccNo1());
			return arr;
		}

		/// <summary>
		/// Writes the ledger entry of payment cNoP: the debit lines first, numbered from 0, one per
		/// group of GroupLines, then one line crediting the chosen payment account with the total
		/// (as the seeded entry 65PP000001 is laid out). A new entry takes
		/// the next number of RunNo2 row PP (e.g. 65PP000001), and the same batch writes it back
		/// to the payment head; an entry already posted is updated under its number.
		/// </summary>
		public void Save1(string cNoP)
		{
			if (!CheckDatas())
			{
				return;
			}

			// cbb_pay_id reads "Pay_Id, BAccount_No, Acc_Name, Remark, Account_No, GFMIS_Code":
			// parts 4 and 5 are the credit account and sub-account.
			string[] topSubId = cbb_pay_id.Text.Split(new char[] { ',' });
			// Parts by index: 0 Pay_Id, 2 Acc_Name (the credit line's description), 4 Account_No,
			// 5 GFMIS_Code.
			if (Array.IndexOf(new string[] { "000000", "000001", "000003", "000004", "000006", "000007", "000010" }, topSubId[0].Trim()) >= 0)
			{
				// These payment ids post with no sub-account.
				topSubId[5] = " ";
			}

			bool lNew = cGLBook_No.Trim().Length <= 0;
			string cKeyN = lNew ? "'$0'" : cGLBook_No;
			string cType1 = (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text);
			double nTotal = (new Val(Total_Amount.Text)).getDouble();
			wr_GenSQLStatement sCmd = new wr_GenSQLStatement();
			this.Cursor = Cursors.WaitCursor;

			// Fields queued before a statement are bound as its @p0, @p1...
			if (lNew)
			{
				// The running statements take no parameters: the budget year of the session and
				// the voucher-type code (one of the fixed codes of EdcodeType1) are written in.
				sCmd.setRunning(LogonDatas.cBudgetYear.Substring(2, 2) + cType1 + "$0"
					, "select * from " + wr_MISTemplate1.root
					+ ".RunNo2 where Budget_Year='" + LogonDatas.cBudgetYear + "' and Run_Id='" + cType1 + "'"
					, "update " + wr_MISTemplate1.root
					+ ".RunNo2 set Run_No1=Run_No1+1 where Budget_Year='" + LogonDatas.cBudgetYear + "' and Run_Id='" + cType1 + "'"
					, 3
					, 6
					, 0);
			}

			// GLBook_No is queued first so both the insert and the update's where clause bind it
			// as @p0.
			sCmd.AddField("GLBook_No", cKeyN);
			sCmd.AddField("Budget_Year", LogonDatas.cBudgetYear);
			sCmd.AddField("Round_No", LogonDatas.cRoundNo);
			sCmd.AddField("VCType1", cType1);
			sCmd.AddField("VCType2", (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
			sCmd.AddField("GLBook_Date", Post_Date.Text);
			sCmd.AddField("GLBook_Voucher", ReferNo.Text);
			sCmd.AddField("GLBook_Description", ReferDescript.Text);
			sCmd.AddField("PostType_Id", "1");
			sCmd.AddField("DR_Amount", nTotal);
			sCmd.AddField("CR_Amount", nTotal);
			sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
			sCmd.AddField("Dep_Id", "00000");
			sCmd.AddField("FundCenter_Id", "0000");
			sCmd.AddField("Fund_Id", "10");
			sCmd.AddField("ProjectType_Id", " ");
			sCmd.AddField("User_Id", LogonDatas.cUserId);
			sCmd.AddField("Chk", " ");
			if (lNew)
			{
				sCmd.createInsert(wr_MISTemplate1.root + ".GL_Book1_Head");
			}
			else
			{
				sCmd.createUpdate(wr_MISTemplate1.root + ".GL_Book1_Head", " GLBook_No=@p0");
				// Re-queued as @p0 of the delete, which removes the old lines before the regrouped
				// ones are inserted.
				sCmd.AddField("GLBook_No", cKeyN);
				sCmd.AddStatement("delete from " + wr_MISTemplate1.root + ".GL_Book1_Item where GLBook_No=@p0");
			}

			ArrayList arr = GroupLines();
			for (int i = 0; i < arr.Count; i++)
			{
				ArrayList arrTmp = (ArrayList)arr[i];
				sCmd.AddField("GLBook_No", cKeyN);
				sCmd.AddField("GLBook_Count", i);
				sCmd.AddField("Account_No", arrTmp[0].ToString());
				sCmd.AddField("SubAcc_Id", arrTmp[1].ToString());
				sCmd.AddField("Description", arrTmp[3].ToString());
				sCmd.AddField("DR_Amount", (double)arrTmp[2]);
				sCmd.AddField("P_Book", arrTmp[4].ToString());
				sCmd.AddField("Refer_No", arrTmp[5].ToString());
				sCmd.AddField("Remark", arrTmp[6].ToString());
				sCmd.AddField("BudgetType_Id", arrTmp[7].ToString().Substring(0, 1));
				sCmd.AddField("Dep_Id", arrTmp[8].ToString().Substring(0, 5));
				sCmd.AddField("FundCenter_Id", "0000");
				sCmd.AddField("Fund_Id", arrTmp[9].ToString().Substring(0, 2));
				sCmd.AddField("ProjectType_Id", " ");
				sCmd.AddField("Chk", " ");
				sCmd.createInsert(wr_MISTemplate1.root + ".GL_Book1_Item");
			}

			sCmd.AddField("GLBook_No", cKeyN);
			sCmd.AddField("GLBook_Count", arr.Count);
			sCmd.AddField("Account_No", topSubId[4].Trim());
			sCmd.AddField("SubAcc_Id", topSubId[5].Trim());
			sCmd.AddField("Description", topSubId[2].Trim());
			sCmd.AddField("CR_Amount", nTotal);
			sCmd.AddField("P_Book", " ");
			sCmd.AddField("Refer_No", " ");
			sCmd.AddField("Remark", " ");
			sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
			sCmd.AddField("Dep_Id", "00000");
			sCmd.AddField("FundCenter_Id", "0000");
			sCmd.AddField("Fund_Id", "10");
			sCmd.AddField("ProjectType_Id", " ");
			sCmd.AddField("Chk", " ");
			sCmd.createInsert(wr_MISTemplate1.root + ".GL_Book1_Item");

			bool retValue;
			if (lNew)
			{
				// The new ledger number is stamped on the payment head in the same batch.
				sCmd.AddField("PSBook_No", cNoP);
				sCmd.AddField("GLBook_No", "'$0'");
				sCmd.createUpdate(wr_MISTemplate1.root + ".GL_PBook1_Head", " PSBook_No=@p0");

				string[] str = (new DB_MIS1_WS()).SQLExecuteRun2(sCmd.Serialization()).Split(new char[] { ',' });
				retValue = Int32.Parse(str[0]) > 0;
				// Kept on success so a later save of this payment updates the entry instead of
				// posting a second one.
				cGLBook_No = retValue ? str[1].Trim() : "";
			}
			else
			{
				retValue = (new DB_MIS1_WS()).SQLExecuteRun(sCmd.Serialization()) > 0;
			}
			this.Cursor = Cursors.Default;

			if (retValue)
			{
				InfoBox x1 = new InfoBox(this, "ทำการบันทึกการลงบัญชีเรียบร้อย");
			}
			else
			{
				ErrorBox x1 = new ErrorBox(this, "ไม่สามารถบันทึกการลงบัญชีได้!");
			}
		}

		private void bt_Edit_Click(object sender, System.EventArgs e)
		{
			// Sets "2" so CheckDatas accepts the next save, and unlocks the fields that
			// SetControlsEnabled covers.
			cEditStt = "2";
			EnableAllControls();
		}

		private void bt_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
