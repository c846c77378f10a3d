/*
 * Runs a revenue-receipt entry screen. It builds an eleven-column grid of credit lines, fills it
 * from bill, voucher and account lookups or by hand, and writes a receipt head with item rows
 * followed by a matching general-ledger entry. LoadDatasStart must run first, because it creates
 * the grid table that every other handler casts from dataGrid1.DataSource, and it loads the aDP
 * and aFD lists that turn department and fund keys into display text. The cEditStt flag is "1" for
 * a new receipt and "2" while editing, and it becomes "3" once a receipt is saved or opened by
 * LoadDatas; CheckDatas refuses to save in state "3". A save runs the receipt batch, then Save1
 * for the ledger batch, then the Excel printouts, and cGLBook_No carries the ledger number between
 * these steps.
 */
namespace ElreLix
{
	using System.Threading;
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using wr_DBNAGA1;
	using Excel = Microsoft.Office.Interop.Excel;
	
	/// <summary>
	/// The cEditStt flag used throughout is not declared in this class, so it is a member of the
	/// wr_FormTemplate1 base.
	/// </summary>
	public class Form_PostRevenue1 : wr_FormTemplate1
	{
		/// <summary>
		/// Shows a DataView over the "AccountPost" table built by CreateDataGridItems. Every
		/// handler reads and writes that table by column position, from 0 (ItemNo) to 10 (Fund_Id),
		/// so the column order set there is relied on everywhere.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGrid1;
		/// <summary>
		/// Read-only box for the receipt number. bt_Save_Click fills it from the batch result, and
		/// it supplies the key for the update branch and for Save1.
		/// </summary>
		private System.Windows.Forms.TextBox Refer_No;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Each item is one Payment1 row joined as "Pay_Id, BAccount_No, Acc_Name, Remark,
		/// Account_No, GFMIS_Code". Its first six characters are taken as Pay_Id when saving and
		/// when LoadBill5 and LoadBill6 choose paid types.
		/// </summary>
		private System.Windows.Forms.ComboBox cbb_pay_id;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button bt_Add;
		private System.Windows.Forms.Button cmdDelItem;
		private System.Windows.Forms.TextBox ReferDescript;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Both voucher-type boxes are free-text combos. Their text goes through wr_ACBookType
		/// EdcodeType1 and EdcodeType2 on save and comes back through DecodeType1 and DecodeType2
		/// in LoadDatas.
		/// </summary>
		private System.Windows.Forms.ComboBox cbb_VCType2;
		private System.Windows.Forms.ComboBox cbb_VCType1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button findDate1;
		private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Edit;
        private System.Windows.Forms.Button bt_ReadPost;
        /// <summary>
        /// Holds the posting date as Thai-format text of at most 10 characters. It is stored as is
        /// in PSBook_Date and GLBook_Date, and each loader converts it in its own way before
        /// querying.
        /// </summary>
        private System.Windows.Forms.TextBox Post_Date;
        /// <summary>
        /// Shows the grid sum formatted by Recalculate. Saving reads this text back through Val for
        /// the head totals and the debit line, so it is only as current as the last Recalculate.
        /// </summary>
        private System.Windows.Forms.TextBox Total_Amount;
        private System.Windows.Forms.Button bt_Close;

        /// <summary>
        /// Free reference text saved to both PSBook_Voucher and GLBook_Voucher. LoadDatasStart sets
        /// it to a single space, not an empty string.
        /// </summary>
        private System.Windows.Forms.TextBox ReferNo;

		private System.Windows.Forms.Label label5 ;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Only the first character of the chosen entry is stored as PostType_Id, and LoadDatas
		/// selects the entry again from that stored character.
		/// </summary>
		private System.Windows.Forms.ComboBox cbb_PostType;
		/// <summary>
		/// This button is created hidden, and its handler only checks that a budget type is chosen.
		/// </summary>
		private System.Windows.Forms.Button bt_GF_Info;
		private System.Windows.Forms.Button bt_umix;
		private System.Windows.Forms.Button bt_mix;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// The first character of the chosen entry is the budget type code. bt_ReadPost_Click
		/// routes on it, both head rows store it, and Print1 picks its layout by it. The whole
		/// entry text is copied into the BudgetType cell of each new grid row.
		/// </summary>
		private System.Windows.Forms.ComboBox cbb_bg_type;
		private System.Windows.Forms.Label label6;

        /// <summary>
        /// Holds lines read from tmp_department.txt and tmp_fund.txt by LoadDatasStart.
        /// wr_ACBookType.GetNameByKey looks keys up in them, so they must be loaded before any
        /// handler adds rows or LoadDatas runs.
        /// </summary>
        private Object[] aDP ;
        private Object[] aFD;
        /// <summary>
        /// bill_no2 and bill_no1 bound the FIN01 bill pull for budget types 2 and 3. Each is used
        /// only when its trimmed text is exactly 10 characters long.
        /// </summary>
        private System.Windows.Forms.TextBox bill_no2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox bill_no1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Ledger number linked to the receipt on screen. When it is empty, Save1 inserts a new
        /// ledger entry with a fresh number. When it is set, Save1 rewrites that entry in place,
        /// and bt_Save_Click prints it through Print2.
        /// </summary>
        private string cGLBook_No = "";

		/// <summary>
		/// Only builds the controls. The grid has no data source until LoadDatasStart runs, so a
		/// caller must call LoadDatasStart before LoadDatas or any button can work.
		/// </summary>
		public Form_PostRevenue1()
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
			// Managed components are released only when disposing is true. The base class is
			// disposed in both cases.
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
		/// Designer layout. panel1 docks at the top and holds the entry fields and load buttons,
		/// panel3 docks at the bottom and holds the description, total and save buttons, and panel2
		/// fills the rest with the grid. The grid's CurrentCellChanged event and each button's
		/// Click event are wired to their handlers here. The voucher-type, post-type and
		/// budget-type lists are fixed here, while cbb_pay_id is filled later from the database.
		/// </summary>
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
			this.bt_ReadPost = new System.Windows.Forms.Button();
			this.ReferNo = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cbb_PostType = new System.Windows.Forms.ComboBox();
			this.bt_GF_Info = new System.Windows.Forms.Button();
			this.bt_umix = new System.Windows.Forms.Button();
			this.bt_mix = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.cbb_bg_type = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.bill_no2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.bill_no1 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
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
			this.label16.Text = "ประเภทการรับ";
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
			this.bt_Save.Text = "บันทึก/พิมพ์";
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
			// bt_ReadPost
			// 
			this.bt_ReadPost.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_ReadPost.Location = new System.Drawing.Point(910, 120);
			this.bt_ReadPost.Name = "bt_ReadPost";
			this.bt_ReadPost.Size = new System.Drawing.Size(113, 49);
			this.bt_ReadPost.TabIndex = 8;
			this.bt_ReadPost.Text = "ดึงรายการ";
			this.bt_ReadPost.UseVisualStyleBackColor = false;
			this.bt_ReadPost.Click += new System.EventHandler(this.bt_ReadPost_Click);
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
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(337, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(121, 37);
			this.label4.TabIndex = 123;
			this.label4.Text = "ประเภทใบสำคัญ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_PostType
			// 
			this.cbb_PostType.Items.AddRange(new object[] {
            "0, รายได้ทั่วไป",
            "C, รายได้แผ่นดิน",
            "D, รายได้บูรณทรัพย์สิน",
            "E, เบิกเกินส่งคืน"});
			this.cbb_PostType.Location = new System.Drawing.Point(461, 127);
			this.cbb_PostType.Name = "cbb_PostType";
			this.cbb_PostType.Size = new System.Drawing.Size(163, 37);
			this.cbb_PostType.TabIndex = 7;
			// 
			// bt_GF_Info
			// 
			this.bt_GF_Info.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.bt_GF_Info.Location = new System.Drawing.Point(267, 122);
			this.bt_GF_Info.Name = "bt_GF_Info";
			this.bt_GF_Info.Size = new System.Drawing.Size(51, 49);
			this.bt_GF_Info.TabIndex = 13;
			this.bt_GF_Info.Text = "GF";
			this.bt_GF_Info.UseVisualStyleBackColor = false;
			this.bt_GF_Info.Visible = false;
			this.bt_GF_Info.Click += new System.EventHandler(this.bt_GF_Info_Click);
			// 
			// bt_umix
			// 
			this.bt_umix.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_umix.Location = new System.Drawing.Point(136, 122);
			this.bt_umix.Name = "bt_umix";
			this.bt_umix.Size = new System.Drawing.Size(113, 49);
			this.bt_umix.TabIndex = 12;
			this.bt_umix.Text = "แยกรายการ";
			this.bt_umix.UseVisualStyleBackColor = false;
			this.bt_umix.Click += new System.EventHandler(this.bt_umix_Click);
			// 
			// bt_mix
			// 
			this.bt_mix.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_mix.Location = new System.Drawing.Point(13, 122);
			this.bt_mix.Name = "bt_mix";
			this.bt_mix.Size = new System.Drawing.Size(113, 49);
			this.bt_mix.TabIndex = 11;
			this.bt_mix.Text = "รวมรายการ";
			this.bt_mix.UseVisualStyleBackColor = false;
			this.bt_mix.Click += new System.EventHandler(this.bt_mix_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.bill_no2);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.bill_no1);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.cbb_bg_type);
			this.panel1.Controls.Add(this.Post_Date);
			this.panel1.Controls.Add(this.bt_umix);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.bt_mix);
			this.panel1.Controls.Add(this.Refer_No);
			this.panel1.Controls.Add(this.bt_GF_Info);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.cbb_pay_id);
			this.panel1.Controls.Add(this.cbb_PostType);
			this.panel1.Controls.Add(this.cmdDelItem);
			this.panel1.Controls.Add(this.ReferNo);
			this.panel1.Controls.Add(this.bt_Add);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.bt_ReadPost);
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
			this.cbb_bg_type.Items.AddRange(new object[] {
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
			// bill_no2
			// 
			this.bill_no2.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bill_no2.Location = new System.Drawing.Point(749, 132);
			this.bill_no2.MaxLength = 10;
			this.bill_no2.Name = "bill_no2";
			this.bill_no2.Size = new System.Drawing.Size(155, 37);
			this.bill_no2.TabIndex = 133;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label8.Location = new System.Drawing.Point(673, 132);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 37);
			this.label8.TabIndex = 132;
			this.label8.Text = "ถึง";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bill_no1
			// 
			this.bill_no1.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bill_no1.Location = new System.Drawing.Point(749, 92);
			this.bill_no1.MaxLength = 10;
			this.bill_no1.Name = "bill_no1";
			this.bill_no1.Size = new System.Drawing.Size(155, 37);
			this.bill_no1.TabIndex = 131;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label7.Location = new System.Drawing.Point(637, 93);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(107, 37);
			this.label7.TabIndex = 130;
			this.label7.Text = "เลขใบเสร็จเริ่ม";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Form_PostRevenue1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(1287, 713);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "Form_PostRevenue1";
			this.Text = "การบันทึกรายการดัานรับ";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form_PostRevenue1_Load);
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
		/// The Load event does nothing. All data loading is left to LoadDatasStart and LoadDatas,
		/// which callers invoke on the form.
		/// </summary>
		private void Form_PostRevenue1_Load(object sender, System.EventArgs e)
		{
					
		}

		/// <summary>
		/// This doubles single quotes for use inside a SQL string literal. Null becomes an empty
		/// string.
		/// </summary>
		private static string SqlText(string value)
		{
			// Example: the input O'Neil becomes O''Neil, so the quote stays inside the SQL literal
			// instead of ending it.
			return (value == null) ? "" : value.Replace("'", "''");
		}
		
		/// <summary>
		/// This resets the form to a new receipt. The grid table must be created here before any
		/// load or edit handler casts the DataSource to a DataView.
		/// </summary>
		public void LoadDatasStart()
		{
			// Resets the header text boxes and sets cEditStt to "1". Most of those values are set
			// again further down in this method.
			ClearAllValues();
			// The list is cleared before refilling so that a repeated call does not double the
			// payment entries.
			cbb_pay_id.Items.Clear();
			DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
			// Only Payment1 rows with Pay_Type 1 or 2 are offered. They are sorted by Pay_Id, so
			// the list order follows the id.
			DataSet ds = db_MIS1.SQLSelect("select "
				+ "Pay_Id," 
				+ "Pay_Name,"
				+ "Acc_Name,"
				+ "BAccount_No,"
				+ "Bank_Id,"
				+ "Account_No,"
				+ "GFMIS_Code,"
				+ "Remark,"
				+ "Cheque_Pay,"
				+ "Pay_Type"
				+ " from "
				+ wr_MISTemplate1.root
				+  ".Payment1 where Pay_Type in ('1','2') "
				+ " order by Pay_Id");
			
			// When there is no table or no rows, the payment list stays empty and no message is
			// shown.
			if (ds.Tables.Count > 0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
					for (int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						// Every field except BAccount_No is trimmed before joining. Save1 later
						// splits this text on commas and takes the account name, account and GFMIS
						// code by their position.
						cbb_pay_id.Items.Add(ds.Tables[0].Rows[i]["Pay_Id"].ToString() + ", " 
							+ ds.Tables[0].Rows[i]["BAccount_No"] + ", " 
							+ ds.Tables[0].Rows[i]["Acc_Name"].ToString().Trim() + ", " 
							+ ds.Tables[0].Rows[i]["Remark"].ToString().Trim() + ", " 
							+ ds.Tables[0].Rows[i]["Account_No"].ToString().Trim() + ", "
							+ ds.Tables[0].Rows[i]["GFMIS_Code"].ToString().Trim());
					}
				}
			}
			
			// Builds the grid style and the AccountPost table, then binds the view. Every handler
			// below casts dataGrid1.DataSource to DataView and needs this step to have run.
			CreateDataGridItems();
			
			// Defaults the posting date to today's date in the Thai text form that ThaiDate
			// produces.
			Post_Date.Text = (new wr_Lib1.ThaiFunction.ThaiDate()).getThaiDate();
			cbb_VCType1.Text = "RE";
			cbb_VCType2.Text = "ด้านรับ";
			Refer_No.Text = "";
			ReferDescript.Text = "";
			Total_Amount.Text = "0.00";
            // Asks wr_ComboBox to select the payment entry keyed 000000 and the post type keyed 0
            // as the defaults.
            new wr_ComboBox().setValue(cbb_pay_id, "000000");
			new wr_ComboBox().setValue(cbb_PostType, "0");
			// State "1" sends the next save down the insert branch, which draws a new receipt
			// number.
			cEditStt = "1";
			// An empty ledger number makes Save1 insert a new ledger entry rather than update an
			// existing one.
			cGLBook_No = "";
			ReferNo.Text = " ";
			
			// The lists are read once here for name lookups. The department and fund pickers read
			// their files again each time they open.
			aDP = new Naga_StreamReader().ReadLine("tmp_department.txt") ;  
			aFD = new Naga_StreamReader().ReadLine("tmp_fund.txt");
        }
		
		/// <summary>
		/// This loads a saved receipt read-only. The grid must already exist from LoadDatasStart,
		/// and aDP and aFD must already be loaded. An empty head result throws on Rows[0] inside
		/// the try and shows its message.
		/// </summary>
		public void LoadDatas(string cNo)
		{
			// The head and the items are both fetched by PSBook_No, skipping any row whose chk is
			// x or X.
			DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
			DataSet ds = db_MIS1.SQLSelect("select * from "
				+ wr_MISTemplate1.root
				+  ".GL_RBook1_Head where PSBook_No='"
				+ SqlText(cNo) 
				+ "' and chk not in ('x','X')");
			
			// Items come back in PSBook_Count order, so the grid is rebuilt in saved line order.
			DataSet ds2 = db_MIS1.SQLSelect("select * from "
				+ wr_MISTemplate1.root
				+ ".GL_RBook1_Item where PSBook_No='"
				+ SqlText(cNo) 
				+ "' and chk not in ('x','X') order by PSBook_Count ");
			
			
			
			// Only the presence of tables is checked here. A head table with no rows is caught by
			// the try block below.
			if ((ds.Tables.Count > 0) && (ds2.Tables.Count > 0))
			{
				// State "3" marks the receipt as read-only. bt_Edit_Click moves it to "2", so a
				// later save updates the receipt instead of inserting a new one.
				cEditStt = "3";
				try
				{
					Refer_No.Text = ds.Tables[0].Rows[0]["PSBook_No"].ToString();
					Post_Date.Text = ds.Tables[0].Rows[0]["PSBook_Date"].ToString();
					ReferNo.Text = ds.Tables[0].Rows[0]["PSBook_Voucher"].ToString();
					ReferDescript.Text = ds.Tables[0].Rows[0]["PSBook_Description"].ToString();
					Total_Amount.Text = ds.Tables[0].Rows[0]["CR_Amount"].ToString();
						
                    new wr_ComboBox().setValue(cbb_PostType, ds.Tables[0].Rows[0]["PostType_Id"].ToString());
					// Keeping the linked ledger number means a later save rewrites that ledger
					// entry instead of creating a second one.
					cGLBook_No = ds.Tables[0].Rows[0]["GLBook_No"].ToString();
                    new wr_ComboBox().setValue(cbb_pay_id, ds.Tables[0].Rows[0]["Pay_Id"].ToString());
                    new wr_ComboBox().setValue(cbb_bg_type, ds.Tables[0].Rows[0]["BudgetType_Id"].ToString());
					cbb_VCType1.Text = (new wr_ACBookType()).DecodeType1(ds.Tables[0].Rows[0]["VCType1"].ToString());
					cbb_VCType2.Text = (new wr_ACBookType()).DecodeType2(ds.Tables[0].Rows[0]["VCType2"].ToString());
						
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
						
					// DataColumn.ReadOnly blocks changes to a value once the row has been added,
					// and every cell here is set after Rows.Add. These three columns are therefore
					// unlocked first and locked again after the loop.
					table.Columns["ItemNo"].ReadOnly = false;
					table.Columns["Acc_No"].ReadOnly = false;
					table.Columns["SubAcc_No"].ReadOnly = false;
						
					// Any rows already in the grid are dropped before the saved lines go in.
					table.Rows.Clear();
					int j = 0;
					wr_ACBookType actbtype = new wr_ACBookType();
					for (int i=0;i<ds2.Tables[0].Rows.Count;i++)
					{
						// The row template fills all 11 columns in table order. Its defaults "2",
						// "00000" and "10" for budget type, department and fund are overwritten a
						// few lines below.
						table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });
							
						j++;
						// ItemNo is renumbered from 1 in load order, not copied from PSBook_Count.
						table.Rows[j-1][0] = j.ToString("0");
						table.Rows[j-1][1] = ds2.Tables[0].Rows[i]["Refer_No"].ToString();
						table.Rows[j-1][2] = ds2.Tables[0].Rows[i]["Account_No"].ToString();
						table.Rows[j-1][3] = ds2.Tables[0].Rows[i]["SubAcc_Id"].ToString();
						table.Rows[j-1][4] = ds2.Tables[0].Rows[i]["Description"].ToString();
						// The amount text is converted to the double CR_AMT column when it is
						// assigned.
						table.Rows[j-1][5] = ds2.Tables[0].Rows[i]["CR_Amount"].ToString();
						table.Rows[j-1][6] = ds2.Tables[0].Rows[i]["P_Book"].ToString();
						table.Rows[j-1][7] = ds2.Tables[0].Rows[i]["Remark"].ToString();
						// Stored codes are turned back into display text: GBName for the budget
						// type, and GetNameByKey over aDP and aFD for department and fund. This is
						// the form that saving later cuts back down to codes.
						table.Rows[j-1][8] = actbtype.GBName(ds2.Tables[0].Rows[i]["BudgetType_Id"].ToString());
						table.Rows[j-1][9] = actbtype.GetNameByKey(ds2.Tables[0].Rows[i]["Dep_Id"].ToString(),aDP) ;
						table.Rows[j-1][10] = actbtype.GetNameByKey(ds2.Tables[0].Rows[i]["Fund_Id"].ToString(),aFD);

					}
						
					table.Columns["ItemNo"].ReadOnly = true;
					table.Columns["Acc_No"].ReadOnly = true;
					table.Columns["SubAcc_No"].ReadOnly = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, "Error : " + ex.Message);
				}
					
				// Runs even after an error, so Total_Amount reflects the lines actually loaded and
				// replaces the head's CR_Amount shown above.
				Recalculate();
					
				DisableAllControls();
			}
			else
			{
				// Only the ErrorBox constructor runs. No Show call follows, and the same pattern
				// is used for every ErrorBox and InfoBox in this form.
				ErrorBox n = new ErrorBox(this,"ระบบข้อมูลไม่ถูกต้อง!");
				DisableAllControls();
			}
        }
		
		/// <summary>
		/// Resets only the header text boxes and the state. The grid, the combos and cGLBook_No are
		/// left as they are.
		/// </summary>
		private void ClearAllValues()
		{
			Refer_No.Text = "";
			ReferDescript.Text = "";
			Post_Date.Text = (new wr_Lib1.ThaiFunction.ThaiDate()).getThaiDate();
			Total_Amount.Text = "0.00";
			cEditStt = "1";
		}
		
		/// <summary>
		/// Locks editing after a save or load. cbb_bg_type, cbb_PostType, ReferNo and the
		/// bill-number boxes are not touched here, so they stay enabled.
		/// </summary>
		private void DisableAllControls()
		{
			ReferDescript.Enabled = false;
			Post_Date.Enabled = false;
			dataGrid1.ReadOnly = true;
			findDate1.Enabled = false;
			cmdDelItem.Enabled = false;
			bt_Add.Enabled = false;
			bt_ReadPost.Enabled = false;
			cbb_VCType1.Enabled = false;
			cbb_VCType2.Enabled = false;
			bt_Save.Enabled = false;
			cbb_pay_id.Enabled = false;
			bt_mix.Enabled = false;
			bt_umix.Enabled = false;
			bt_GF_Info.Enabled=false;
		}
		
		/// <summary>
		/// Undoes DisableAllControls control by control. bt_Edit_Click calls it to start an edit.
		/// </summary>
		private void EnableAllControls()
		{
			ReferDescript.Enabled = true;
			Post_Date.Enabled = true;
			dataGrid1.ReadOnly = false;
			findDate1.Enabled = true;
			cmdDelItem.Enabled = true;
			bt_Add.Enabled = true;
			bt_ReadPost.Enabled = true;
			cbb_VCType1.Enabled = true;
			cbb_VCType2.Enabled = true;
			bt_Save.Enabled = true;
			cbb_pay_id.Enabled = true;
			bt_mix.Enabled = true;
			bt_umix.Enabled = true;
			bt_GF_Info.Enabled=true;			
		}
		
		
		/// <summary>
		/// Builds a display style and a backing AccountPost table with the same eleven columns,
		/// then binds an unsorted view of that table to the grid.
		/// </summary>
		private void CreateDataGridItems()
		{
			// Grid column styles are matched to table columns by MappingName, and the order in
			// which they are added here is the on-screen order.
			DataGridTableStyle ts1 = new DataGridTableStyle();
			DataGridTextBoxColumn TextCol;
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "ItemNo";
			TextCol.HeaderText = "ลำดับ";
			TextCol.Alignment = HorizontalAlignment.Center;
			TextCol.Width = 60;
			// ReadOnly on the grid style only stops typing in the cell. The table column is locked
			// separately further down.
			TextCol.ReadOnly  =true;
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Refer_No";
			TextCol.HeaderText = "เลขที่ใบสำคัญรับ";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 120;
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Acc_No";
			TextCol.HeaderText = "เลขที่บัญชี";
			TextCol.Alignment = HorizontalAlignment.Center;
			TextCol.Width = 100;
			TextCol.ReadOnly = true;
			// Double-clicking the cell's edit box opens the account finder. The account and
			// sub-account columns share this handler.
			TextCol.TextBox.DoubleClick += new System.EventHandler(this.TB_AccNo_DoubleClick);
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "SubAcc_No";
			TextCol.HeaderText = "บัญชีย่อย";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 80;
			TextCol.ReadOnly = true;
			TextCol.TextBox.DoubleClick += new System.EventHandler(this.TB_AccNo_DoubleClick);
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Acc_Name";
			TextCol.HeaderText = "ชื่อบัญชี";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 300;
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "CR_AMT";
			TextCol.HeaderText = "จำนวนเงินรับ";
			TextCol.Alignment = HorizontalAlignment.Right;
			TextCol.Width = 120;
			// The format applies to display only, and the column value stays a double.
			TextCol.Format = "###,###,###,##0.00";
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "P_Book";
			TextCol.HeaderText = "หน้าบัญชี";
			TextCol.Alignment = HorizontalAlignment.Center;
			TextCol.Width = 80;
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Remark";
			TextCol.HeaderText = "หมายเหตุ";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 150;
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "BudgetType";
			TextCol.HeaderText = "ประเภท งปม.";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 100;
			TextCol.ReadOnly = true;
			// Budget type, department and fund cells are read-only in the grid, so these
			// double-click pickers are the only way a user changes them.
			TextCol.TextBox.DoubleClick += new System.EventHandler(this.BG_DoubleClick);
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Dep_Id";
			TextCol.HeaderText = "หน่วยงาน";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 200;
			TextCol.ReadOnly = true;
			TextCol.TextBox.DoubleClick += new System.EventHandler(this.DP_DoubleClick);
			ts1.GridColumnStyles.Add(TextCol);
			
			TextCol = new DataGridTextBoxColumn();
			TextCol.MappingName = "Fund_Id";
			TextCol.HeaderText = "กองทุน";
			TextCol.Alignment = HorizontalAlignment.Left;
			TextCol.Width = 100;
			TextCol.ReadOnly = true;
			TextCol.TextBox.DoubleClick += new System.EventHandler(this.FD_DoubleClick);
			ts1.GridColumnStyles.Add(TextCol);
			
			// Create DataTable
			DataTable table = new DataTable("AccountPost");
			// Table columns are added in the same order as the styles, and all code below writes
			// cells by index. Index 5 is therefore always the amount, and indexes 8 to 10 are the
			// display texts for budget type, department and fund.
			table.Columns.Add("ItemNo",Type.GetType("System.String"));
			table.Columns["ItemNo"].DefaultValue = "";
			// ItemNo, Acc_No and SubAcc_No are locked at table level. That is why every method
			// that writes them unlocks and relocks them around its changes.
			table.Columns["ItemNo"].ReadOnly = true;
			
			table.Columns.Add("Refer_No",Type.GetType("System.String"));
			table.Columns["Refer_No"].DefaultValue = "";
			
			table.Columns.Add("Acc_No",Type.GetType("System.String"));
			table.Columns["Acc_No"].DefaultValue = "";
			table.Columns["Acc_No"].ReadOnly = true;
			
			table.Columns.Add("SubAcc_No",Type.GetType("System.String"));
			table.Columns["SubAcc_No"].DefaultValue = "";
			table.Columns["SubAcc_No"].ReadOnly = true;
			
			table.Columns.Add("Acc_Name",Type.GetType("System.String"));
			table.Columns["Acc_Name"].DefaultValue = "-";
			
			// CR_AMT is the only numeric column. The loaders assign amount text to it, and the
			// column converts that text to double.
			table.Columns.Add("CR_AMT",Type.GetType("System.Double"));
			table.Columns["CR_AMT"].DefaultValue = 0;
			
			table.Columns.Add("P_Book",Type.GetType("System.String"));
			table.Columns["P_Book"].DefaultValue = "";
				
			table.Columns.Add("Remark",Type.GetType("System.String"));
			table.Columns["Remark"].DefaultValue = "";
				
			table.Columns.Add("BudgetType",Type.GetType("System.String"));
			table.Columns["BudgetType"].DefaultValue = "";
				
			table.Columns.Add("Dep_Id",Type.GetType("System.String"));
			table.Columns["Dep_Id"].DefaultValue = "";
			
			table.Columns.Add("Fund_Id",Type.GetType("System.String"));
			table.Columns["Fund_Id"].DefaultValue = "";
				
			// DataTable.ToString returns the table name, AccountPost, so this style matches the
			// bound table.
			ts1.MappingName = table.ToString();
			ts1.AllowSorting = false;
			ts1.HeaderBackColor = System.Drawing.Color.Azure;
			ts1.AlternatingBackColor =System.Drawing.Color.LightBlue;
			ts1.RowHeadersVisible = true;
			ts1.RowHeaderWidth = 16;
			dataGrid1.TableStyles.Add(ts1);
				
			DataView view = new DataView(table);
			// With AllowNew off, the grid shows no blank new row, and rows appear only through
			// code. The view has no sort or filter, so its indexes equal table row indexes;
			// delete, merge and split all rely on this.
			view.AllowNew = false;
			dataGrid1.DataSource = view;
			// Mono's DataGrid fails on the first row that reaches it while bound and then ignores
			// every move of the current cell, so that first row is added while it is unbound.
			table.RowChanging += (s, e) => { if (e.Action == DataRowAction.Add && table.Rows.Count == 0) dataGrid1.DataSource = null; };
			// Only the first row added to an empty table unbinds the grid, and later adds leave
			// the binding alone. The handler rebinds the same view object, so casts of DataSource
			// to DataView keep working.
			table.RowChanged += (s, e) => { if (dataGrid1.DataSource == null) dataGrid1.DataSource = view; };
		}
		private void TB_AccNo_DoubleClick(object sender, System.EventArgs e)
		{
			// Column 0 (ItemNo) is excluded, although the handler is attached only to the account
			// and sub-account columns.
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormAccountFind1 findForm = new FormAccountFind1();
				findForm.ShowDialog(this);
				// Each result is a comma-joined string. Part 0 goes to Acc_No, part 2 to
				// SubAcc_No, part 3 (or part 1 when part 3 is blank) to Acc_Name, and part 4 to
				// P_Book. Only the first result is used here, whereas bt_Add_Click adds every
				// result as a new row.
				ArrayList result = findForm.GetResult();
				if (result.Count > 0)
				{
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					table.Columns["ItemNo"].ReadOnly = false;
					table.Columns["Acc_No"].ReadOnly = false;
					table.Columns["SubAcc_No"].ReadOnly = false;
					
					// The current cell's row is a view index, which equals the table index because
					// the view is unsorted.
					int i = dataGrid1.CurrentCell.RowNumber;
					if (i >= 0)
					{
						string[] str = result[0].ToString().Split(new char[] { ',' });
						table.Rows[i][2] = str[0];
						table.Rows[i][3] = str[2];
						if (str[3].Trim().Length > 0)
						{ 
							table.Rows[i][4] = str[3];
						}
						else
						{ 
							table.Rows[i][4] = str[1];
						}
						table.Rows[i][6] = str[4];
						// Choosing a new account also resets the row's budget type to the header
						// combo's text.
						table.Rows[i][8] = cbb_bg_type.Text;
                    }
					
					table.Columns["ItemNo"].ReadOnly = true;
					table.Columns["Acc_No"].ReadOnly = true;
					table.Columns["SubAcc_No"].ReadOnly = true;
				}	
			}
		}
		private void BG_DoubleClick(object sender, System.EventArgs e)
		{
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormFind1 findForm = new FormFind1();
                // GBNameAll supplies the budget type texts offered in the picker.
                string[] cname = new wr_ACBookType().GBNameAll("");
                for (int i = 0; i < cname.Length; i++)
                {
                    findForm.addItem(cname[i]);
                }	
				findForm.ShowDialog(this);
				// An empty result leaves the row unchanged.
				string cKeyId = findForm.getValues();
				if (cKeyId.Length > 0)
				{
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					// The table never marks BudgetType as read-only, so this write needs no relock
					// afterwards.
					table.Columns["BudgetType"].ReadOnly = false;
					
					int i = dataGrid1.CurrentCell.RowNumber;
					if (i >= 0)
					{
						// The picked text is stored whole, and saving keeps only its first
						// character.
						table.Rows[i][8] = cKeyId;
					}
					
				}
			}
		}
		private void DP_DoubleClick(object sender, System.EventArgs e)
		{
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormFind1 findForm = new FormFind1();
                // The list is read from the file again here rather than taken from aDP.
                Object[] aDpId = new Naga_StreamReader().ReadLine("tmp_department.txt");

                for (int i = 0; i < aDpId.Length; i++)
				{
                    findForm.addItem(aDpId[i].ToString());
				}	
				findForm.ShowDialog(this);
				string cKeyId = findForm.getValues();
				if (cKeyId.Length > 0)
				{
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					table.Columns["Dep_Id"].ReadOnly = false;
					
					int i = dataGrid1.CurrentCell.RowNumber;
					if (i >= 0)
					{
						// Saving keeps the first five characters of this text as Dep_Id, so each
						// department line must start with its five-character key.
						table.Rows[i][9] = cKeyId;
					}
					
				}
			}
		}
		private void FD_DoubleClick(object sender, System.EventArgs e)
		{
			if (dataGrid1.CurrentCell.ColumnNumber > 0)
			{
				FormFind1 findForm = new FormFind1();
                // The fund list is read afresh, and the first two characters of the choice become
                // Fund_Id on save.
                Object[] aDpId = new Naga_StreamReader().ReadLine("tmp_fund.txt");
                for (int i = 0; i < aDpId.Length; i++)
				{
                    findForm.addItem(aDpId[i].ToString());
				}	
				findForm.ShowDialog(this);
				string cKeyId = findForm.getValues();
				if (cKeyId.Length > 0)
				{
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					table.Columns["Fund_Id"].ReadOnly = false;
					
					int i = dataGrid1.CurrentCell.RowNumber;
					if (i >= 0)
					{
						table.Rows[i][10] = cKeyId;
					}
					
				}
			}
		}

        /// <summary>
        /// Dispatches an MIS bill pull by post type. "0" chooses LoadBill2 and LoadBill3 calls by
        /// the first character of the budget type, and C, D and E go to LoadBill4. The counts
        /// returned are summed for the closing message.
        /// </summary>
        private void LoadBill1(string cKeyId)
        {

            int nCount = 0;
            // C = รายได้แผ่นดิน
            // D = รายได้บูรณทรัพย์สิน
            // E = เบิกเกินส่งคืน
            switch (cKeyId)
            {
                case "0":
                    if (cbb_bg_type.Text.Trim().Substring(0, 1) == "3")
                    {
                        nCount = nCount + LoadBill2("#", "P");// สถาน
                        nCount = nCount + LoadBill3("#", "P");// บุคคล
                    }
                    else
                    {
                        // The leading space means position 0 never matches, so any trimmed first
                        // character from 4 to 8 gives a positive index. For example, "5" is found
                        // at index 2 and takes the A bills.
                        if (" 45678".IndexOf(cbb_bg_type.Text.Trim().Substring(0, 1)) > 0)
                        {
                            nCount = nCount + LoadBill2("#", "A");// หมวดการเงิน
                        }
                        else
                        {
                            // หน่วยงานอื่นๆ
                            nCount = LoadBill2("0", ""); // เงิน
                            nCount = nCount + LoadBill2("#", "B"); // อาคารและพื้นที่
                            nCount = nCount + LoadBill2("#", "F"); // เงินบำรุง 
                            nCount = nCount + LoadBill2("#", "O"); // รัฐบาล 
                            nCount = nCount + LoadBill2("#", "R"); // รันศูนย์ 
                            nCount = nCount + LoadBill2("#", "C"); // กองพัสดุ                           
                        }
                    }
                    break;
                case "C":
                    nCount = LoadBill4("C", "");
                    break;
                case "D":
                    nCount = LoadBill4("D", "");
                    break;
                case "E":
                    nCount = LoadBill4("E", "");
                    break;
            }

            // Any other key leaves nCount at 0, so the method ends with the second message.
            if (nCount > 0)
            {
                MessageBox.Show(this, "ดึงข้อมูลได้ " + nCount.ToString("0") + " รายการ");
            }
            else
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!");
            }

        }
        /// <summary>
        /// Pulls MIS bill lines for the posting date and groups them into one grid row per account
        /// key. Every row added in one call gets the same receipt-range label. Returns the number
        /// of rows added.
        /// </summary>
        private int LoadBill2(string cKeyId, string cSubKeyId)
        {
            int retValue = 0;

            wr_Lib1.ThaiFunction.ThaiDate mDate = new wr_Lib1.ThaiFunction.ThaiDate();
            // ThaiDate converts the Thai-format text, and getSqlDate gives the string that is
            // compared with date_p.
            mDate.ConvertThaiToEng(Post_Date.Text);
            string sdatePost = mDate.getSqlDate();

            string cWhere = "";

            // "0" takes bill types 1 and S. "#" takes the single type given in cSubKeyId, and C, D
            // and E take their own type. Any other key adds no bill-type filter.
            switch (cKeyId)
            {
                case "0":
                    cWhere = " and Bill_Type in ('1','S') ";
                    break;
                case "#":
                    cWhere = " and Bill_Type in ('" + cSubKeyId + "') ";
                    // For type P, only lines with a non-blank sub-account are taken here.
                    // LoadBill3 takes the P lines whose sub-account is a single blank.
                    if (cSubKeyId == "P")
                    {
                        cWhere += " and SubAcc_Id<>' '  ";
                    }
                    break;
                case "C":
                    cWhere = " and Bill_Type in ('C')  ";
                    break;
                case "D":
                    cWhere = " and Bill_Type in ('D')  ";
                    break;
                case "E":
                    cWhere = " and Bill_Type in ('E')  ";
                    break;
            }

            // For A bills, the budget type also narrows rev_id. Budget types outside 4 to 8 add no
            // rev_id filter.
            if ((cKeyId == "#") && (cSubKeyId == "A"))
            {
                switch (cbb_bg_type.Text.Trim().Substring(0, 1))
                {
                    case "4":
                        cWhere += " and rev_id in ('52') ";
                        break;
                    case "5":
                        cWhere += " and rev_id in ('51') ";
                        break;
                    case "6":
                        cWhere += " and rev_id in ('53') ";
                        break;
                    case "7":
                        cWhere += " and rev_id in ('54') ";
                        break;
                    case "8":
                        cWhere += " and rev_id in ('55','56') ";
                        break;

                }
            }




            DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
            // This first query only supplies bill numbers for the label, ordered by date, number
            // and rev_id.
            DataSet lds1 = db_MIS1.SQLSelect("select no from "
                + wr_MISTemplate1.root
                + ".v_Bill_Item3 where date_p='" + sdatePost + "'" + cWhere + " order by date_p,no,rev_id");
            // The second query yields one grid row per Account_No, SubAcc_Id, AP_Id and Refer_No
            // group. When link_to is longer than 17 characters after trimming, its first 10
            // characters stand in for Account_No and characters 12 to 17 stand in for SubAcc_Id.
            // Every row pulled in one call shares the receipt-number text built from the first
            // query.
            DataSet lds2 = db_MIS1.SQLSelect("select Account_No,SubAcc_Id,AP_Id,Account_Name,SubAcc_Name,Refer_No,sum(amount) as Amount from (select a.*,b.Account_name,b.SubAcc_Name,b.Refer_No from (\r\nselect no, rev_id, item, num, price, amount, link_to, chk, term, tsc_no, oldid, date_p, amt, cust_name, bill_type, user_id, h_chk, PayType_id, Item_Type,case when len(rtrim(link_to)) > 17 then  substring(link_to, 1, 10) else Account_No end as Account_No,case when len(rtrim(link_to)) > 17 then  substring(link_to, 12, 6) else SubAcc_Id end as SubAcc_Id, AP_Id from "
                + wr_MISTemplate1.root
                + ".v_Bill_Item4 ) a left join "
                + wr_MISTemplate1.root
                + ".v_FA_SubAccountChart b on a.Account_No = b.Account_No and a.SubAcc_Id = b.SubAcc_Id ) a where date_p='" + sdatePost + "'" + cWhere + " group by Account_No,SubAcc_Id,AP_Id,Account_Name,SubAcc_Name,Refer_No");

            string chknoStr = "";
            string chknoStr2 = "";
            // The range label starts at row 0 once the first query returns a table. With no
            // matching bills, a present but empty table throws here. The rule is: one distinct
            // number gives "บร.n", up to three rows are listed with commas, and more give
            // "บร.first-last". With three rows 11, 12 and 13, for example, the result is
            // "บร.11,บร.12,บร.13".
            if (lds1.Tables.Count > 0)
            {
                chknoStr = lds1.Tables[0].Rows[0]["no"].ToString();
                chknoStr2 = lds1.Tables[0].Rows[lds1.Tables[0].Rows.Count - 1]["no"].ToString();
                if (!chknoStr.Equals(chknoStr2))
                {
                    // The count here is of rows, not distinct numbers. A bill with several items
                    // appears more than once, so the comma list can repeat a number.
                    if (lds1.Tables[0].Rows.Count <= 3)
                    {
                        chknoStr = "บร." + chknoStr.Trim();
                        for (int i = 1; i < lds1.Tables[0].Rows.Count; i++)
                        {
                            chknoStr += ",บร." + lds1.Tables[0].Rows[i]["no"].ToString().Trim();
                        }
                    }
                    else
                    {
                        chknoStr = "บร." + chknoStr.Trim() + "-" + chknoStr2.Trim();
                    }
                }
                else
                {
                    chknoStr = "บร." + chknoStr.Trim();
                }

            }

            // Rows are appended after any already in the grid. ItemNo keeps counting from the
            // current row count, so pulling twice on the same date doubles the lines.
            if ((lds2.Tables.Count > 0) && (lds1.Tables.Count > 0))
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                // New rows start after the existing ones, and j is the 1-based position of the row
                // just added, so Rows[j - 1] always refers to that row.
                int j = table.Rows.Count;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i = 0; i < lds2.Tables[0].Rows.Count; i++)
                {
                    table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });


                    j++;
                    // Example: with 3 rows already in the grid, the first new row is numbered 4.
                    table.Rows[j - 1][0] = j.ToString().Trim();
                    table.Rows[j - 1][1] = chknoStr;
                    table.Rows[j - 1][2] = lds2.Tables[0].Rows[i]["Account_No"].ToString();
                    table.Rows[j - 1][3] = lds2.Tables[0].Rows[i]["SubAcc_Id"].ToString();

                    if (lds2.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim().Length > 0)
                    {
                        table.Rows[j - 1][4] = lds2.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds2.Tables[0].Rows[i]["Account_Name"].ToString();
                    }

                    table.Rows[j - 1][5] = lds2.Tables[0].Rows[i]["Amount"].ToString();
                    table.Rows[j - 1][6] = lds2.Tables[0].Rows[i]["Refer_No"].ToString();
                    // Every pulled row takes the header's budget type text, whatever bill it came
                    // from.
                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    // GetNameByKey turns the default key left by the row template ("00000" and
                    // "10") into the display text from the department and fund lists. Save later
                    // cuts that text back to its first 5 and first 2 characters.
                    table.Rows[j - 1][9] = actbtype.GetNameByKey(table.Rows[j - 1][9].ToString(), aDP);
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(), aFD);

                    retValue++;

                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }

            return retValue;

        }
        /// <summary>
        /// Pulls P bills with a blank sub-account and groups them by AP_Id. For each group it
        /// reruns the label and detail queries filtered to that AP_Id, so each group gets its own
        /// label. It then resolves the sub-account through the chart rows of one fixed account.
        /// </summary>
        private int LoadBill3(string cKeyId, string cSubKeyId)
        {
            int retValue = 0;

            wr_Lib1.ThaiFunction.ThaiDate mDate = new wr_Lib1.ThaiFunction.ThaiDate();
            mDate.ConvertThaiToEng(Post_Date.Text);
            string sdatePost = mDate.getSqlDate();
            // For post type "P", this form only looks at lines whose SubAcc_Id is a single blank.
            // Those lines are grouped by AP_Id, and each group gets its own receipt-number label.
            string cWhere = " and Bill_Type in ('" + cSubKeyId + "')";


            DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
            DataSet lds1;
            // The chart rows are read once and scanned again for each detail line below.
            DataSet lds3 = db_MIS1.SQLSelect("select * from "
                                 + wr_MISTemplate1.root
                                 + ".v_FA_SubAccountChart where account_no in ('2111020199') and chk_item='1' order by Account_no,SubAcc_Id");
            // Only the AP_Id of each lds2 row drives the loop below. The amounts for the grid come
            // from lds22.
            DataSet lds2 = db_MIS1.SQLSelect("select Account_No,AP_Id,sum(amount) as Amount from "
                                 + wr_MISTemplate1.root
                                 + ".v_Bill_Item4 where date_p='" + sdatePost + "'" + cWhere + " and  SubAcc_Id=' ' group by Account_No,AP_Id");
            if ((lds2.Tables.Count > 0) && (lds3.Tables.Count > 0))
            {
                string chk_ap_id;
                wr_ACBookType actbtype = new wr_ACBookType();
                for (int i = 0; i < lds2.Tables[0].Rows.Count; i++)
                {
                    // AP_Id is escaped with SqlText before it is placed in the two per-group
                    // queries.
                    chk_ap_id = SqlText(lds2.Tables[0].Rows[i]["AP_Id"].ToString());

                    lds1 = db_MIS1.SQLSelect("select no from "
                    + wr_MISTemplate1.root
                    + ".v_Bill_Item3 where date_p='" + sdatePost + "'" + cWhere + " and AP_Id='" + chk_ap_id + "' order by date_p,no,rev_id");
                    // The detail query filters by AP_Id and bill type but not by sub-account.
                    DataSet lds22 = db_MIS1.SQLSelect("select Account_No,SubAcc_Id,AP_Id,Account_Name,SubAcc_Name,Refer_No,sum(amount) as Amount from "
                    + wr_MISTemplate1.root
                    + ".v_Bill_Item4 where date_p='" + sdatePost + "'" + cWhere + " and  AP_Id='" + chk_ap_id + "' group by Account_No,SubAcc_Id,AP_Id,Account_Name,SubAcc_Name,Refer_No");

                    string chknoStr = "";
                    string chknoStr2 = "";
                    if (lds1.Tables.Count > 0)
                    {
                        chknoStr = lds1.Tables[0].Rows[0]["no"].ToString();
                        chknoStr2 = lds1.Tables[0].Rows[lds1.Tables[0].Rows.Count - 1]["no"].ToString();
                        if (!chknoStr.Equals(chknoStr2))
                        {
                            if (lds1.Tables[0].Rows.Count <= 3)
                            {
                                chknoStr = "บร." + chknoStr.Trim();
                                for (int i2 = 1; i2 < lds1.Tables[0].Rows.Count; i2++)
                                {
                                    chknoStr += ",บร." + lds1.Tables[0].Rows[i2]["no"].ToString().Trim();
                                }
                            }
                            else
                            {
                                chknoStr = "บร." + chknoStr.Trim() + "-" + chknoStr2.Trim();
                            }
                        }
                        else
                        {
                            chknoStr = "บร." + chknoStr.Trim();
                        }

                    }
                    if (lds22.Tables.Count > 0)
                    {
                        DataView view = (DataView)dataGrid1.DataSource;
                        DataTable table = view.Table;

                        table.Columns["ItemNo"].ReadOnly = false;
                        table.Columns["Acc_No"].ReadOnly = false;
                        table.Columns["SubAcc_No"].ReadOnly = false;

                        // j is read again for each group, so ItemNo numbering continues across
                        // groups.
                        int j = table.Rows.Count;



                        for (int i2 = 0; i2 < lds22.Tables[0].Rows.Count; i2++)
                        {
                            table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });


                            j++;
                            table.Rows[j - 1][0] = j.ToString().Trim();
                            table.Rows[j - 1][1] = chknoStr;
                            table.Rows[j - 1][2] = lds22.Tables[0].Rows[i2]["Account_No"].ToString();
                            table.Rows[j - 1][5] = lds22.Tables[0].Rows[i2]["Amount"].ToString();

                            // An AP_Id of six or more characters is matched against the
                            // sub-account chart of account 2111020199 to get the sub-account, name
                            // and book page. If nothing matches, those cells keep their template
                            // defaults.
                            if (lds22.Tables[0].Rows[i2]["AP_Id"].ToString().Trim().Length >= 6)
                            {
                                for (int i3 = 0; i3 < lds3.Tables[0].Rows.Count; i3++)
                                {
                                    // The first chart row whose SubAcc_Id equals the trimmed AP_Id
                                    // is used, and the scan stops there.
                                    if (lds3.Tables[0].Rows[i3]["SubAcc_Id"].ToString().Trim().Equals(lds22.Tables[0].Rows[i2]["AP_Id"].ToString().Trim()))
                                    {
                                        table.Rows[j - 1][3] = lds3.Tables[0].Rows[i3]["SubAcc_Id"].ToString();

                                        if (lds3.Tables[0].Rows[i3]["SubAcc_Name"].ToString().Trim().Length > 0)
                                        {
                                            table.Rows[j - 1][4] = lds3.Tables[0].Rows[i3]["SubAcc_Name"].ToString();
                                        }
                                        else
                                        {
                                            table.Rows[j - 1][4] = lds3.Tables[0].Rows[i3]["Account_Name"].ToString();
                                        }
                                        table.Rows[j - 1][6] = lds3.Tables[0].Rows[i3]["Refer_No"].ToString();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // An AP_Id shorter than six characters uses the detail line's own
                                // sub-account, name and book page.
                                table.Rows[j - 1][3] = lds22.Tables[0].Rows[i2]["SubAcc_Id"].ToString();
                                if (lds22.Tables[0].Rows[i2]["SubAcc_Name"].ToString().Trim().Length > 0)
                                {
                                    table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["SubAcc_Name"].ToString();
                                }
                                else
                                {
                                    table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["Account_Name"].ToString();
                                }
                                table.Rows[j - 1][6] = lds22.Tables[0].Rows[i2]["Refer_No"].ToString();
                            }
                            table.Rows[j - 1][8] = cbb_bg_type.Text;

                            table.Rows[j - 1][9] = actbtype.GetNameByKey(table.Rows[j - 1][9].ToString(), aDP); ;
                            table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(), aFD);

                            retValue++;
                        }

                        table.Columns["ItemNo"].ReadOnly = true;
                        table.Columns["Acc_No"].ReadOnly = true;
                        table.Columns["SubAcc_No"].ReadOnly = true;
                    }
                }
            }

            return retValue;
        }
        /// <summary>
        /// Adds one grid row per bill item of type C, D or E on the posting date, in bill-number
        /// order and with no grouping. Each row's label is built from its own bill number.
        /// </summary>
        private int LoadBill4(string cKeyId, string cSubKeyId)
        {
            int retValue = 0;

            wr_Lib1.ThaiFunction.ThaiDate mDate = new wr_Lib1.ThaiFunction.ThaiDate();
            mDate.ConvertThaiToEng(Post_Date.Text);
            string sdatePost = mDate.getSqlDate();


            string cWhere = "";
            // A key other than C, D or E adds no bill-type filter, so every bill type for that
            // date is taken.
            switch (cKeyId)
            {
                case "C":
                    cWhere = " and Bill_Type in ('C')";
                    break;
                case "D":
                    cWhere = " and Bill_Type in ('D')";
                    break;
                case "E":
                    cWhere = " and Bill_Type in ('E')";
                    break;
            }





            DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
            DataSet lds1 = db_MIS1.SQLSelect("select Account_No,SubAcc_Id,AP_Id,Account_Name,SubAcc_Name,Refer_No,Amount,No,Cust_name,Item,Rev_Id from "
                 + wr_MISTemplate1.root
                 + ".v_Bill_Item4 where date_p='" + sdatePost + "'" + cWhere + " order by no");
            if (lds1.Tables.Count > 0)
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                int j = table.Rows.Count;
                string chknoStr;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i = 0; i < lds1.Tables[0].Rows.Count; i++)
                {
                    table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });

                    j++;
                    // The label is the prefix followed by the trimmed bill number of this row
                    // alone, not a range.
                    chknoStr = "บร." + lds1.Tables[0].Rows[i]["No"].ToString().Trim();
                    table.Rows[j - 1][0] = j.ToString().Trim();
                    table.Rows[j - 1][1] = chknoStr;
                    table.Rows[j - 1][2] = lds1.Tables[0].Rows[i]["Account_No"].ToString();
                    table.Rows[j - 1][3] = lds1.Tables[0].Rows[i]["SubAcc_Id"].ToString();

                    if (lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim().Length > 0)
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["Account_Name"].ToString();
                    }

                    table.Rows[j - 1][5] = lds1.Tables[0].Rows[i]["Amount"].ToString();
                    table.Rows[j - 1][6] = lds1.Tables[0].Rows[i]["Refer_No"].ToString();

                    // The remark joins the customer name and the item text with one space.
                    table.Rows[j - 1][7] = lds1.Tables[0].Rows[i]["Cust_Name"].ToString().Trim() + " " + lds1.Tables[0].Rows[i]["Item"].ToString().Trim();


                    // This writes column index 11. The grid table built in CreateDataGridItems has
                    // only 11 columns (0 to 10), so this assignment throws once the method reaches
                    // it.
                    table.Rows[j - 1][11] = "GF~ ~ ~ ~ ~ ~ ~ ~ ~ ~ ~" + lds1.Tables[0].Rows[i]["Rev_Id"].ToString() + "~ ~ ~";
                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    table.Rows[j - 1][9] = actbtype.GetNameByKey(table.Rows[j - 1][9].ToString(), aDP); ;
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(), aFD);

                    retValue++;

                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }

            return retValue;

        }
        private int LoadBill5(string cKeyId, string cSubKeyId)
        {
            int retValue = 0;

            // The bill-based loads (5 and 6) read the date through Naga_Function.ConvDate, not
            // ThaiDate.getSqlDate, and query the FIN01 database with its own table names.
            string sdatePost = new Naga_Function().ConvDate(Post_Date.Text.Trim());
            // The first six characters of the chosen payment entry, its Pay_Id, pick the set of
            // paid_type_id codes. An id not listed keeps the default ('00','02'). A blank combo
            // throws on Substring.
            string selPay = cbb_pay_id.Text.Trim().Substring(0, 6);
            // Pay ids not listed in the switch keep this default set of paid types.
            string payTypes = "('00','02')";
            string lcKeyId = " and bill_date='" + SqlText(sdatePost) + "' ";
            string addSqlWhere = "";

            // Example: a chosen entry starting with 006029 limits the bills to paid types 16 and
            // 17.
            switch (selPay)
            {
                case "000000":
                    payTypes = "('00','02')";
                    break;
                case "006018":
                    payTypes = "('01','05','06','11')";
                    break;
                case "002002":
                    payTypes = "('12')";
                    break;
                case "034002":
                    payTypes = "('13')";
                    break;
                case "025003":
                    payTypes = "('14')";
                    break;
                case "006020":
                    payTypes = "('15')";
                    break;
                case "006029":
                    payTypes = "('16','17')";
                    break;
            }

            // A non-blank bill-number range from the caller replaces the date filter entirely.
            // Bills are then picked by number and paid type only, whatever the date.
            if (cKeyId.Trim().Length > 0)
            {
                lcKeyId = cKeyId;
            }

            // For budget type "3" only sub-accounts starting with 2 are kept. Type "2" keeps all
            // the others. The filter sits on the chart join, so it drops lines after the left
            // joins.
            if (cSubKeyId == "3")
            {
                addSqlWhere = " where b.SubAcc_Id like '2%' ";
            }
            else if (cSubKeyId == "2")
            {
                addSqlWhere = " where not (b.SubAcc_Id like '2%') ";
            }

            // FIN01 is queried through DataSetSelect, while the MIS calls go through SQLSelect.
            DB_FIN01_WS db_fin1 = new DB_FIN01_WS();

            // str1 groups items by bill_no, so each bill number appears once in the label. The MIS
            // loaders, by contrast, read one row per bill line.
            string str1 = "select bill_no,count(8) as items from bill_item where bill_no in (select bill_no from bill_head where chk not in ('x','X') and  paid_type_id in " + payTypes + " " + lcKeyId + " ) group by bill_no order by bill_no ";
            // str2 chains bill items to their heads, maps each item through mapping_bill (by bill
            // type and item id) to an account and sub-account, adds the chart names, and sums
            // item_amount per account, sub-account, names, reference and faculty.
            string str2 = "select a.account_no,a.subacc_id,a.account_name,a.subacc_name,a.refer_no,sum(a.item_amount) as cr_amount,a.faculty_id from (\r\nselect a.*,b.account_name,b.subacc_name,b.refer_no from (\r\nselect a.*,b.item_type,b.account_no,b.subacc_id from (\r\nselect b.bill_date,b.bill_time,a.bill_no,b.cust_id,b.cust_name,b.cust_address,b.bill_type,b.std_type_id,b.faculty_id,b.paid_type_id,a.item_count,a.item_id,a.item_name,a.item_price,a.item_num,a.item_amount,a.item_refer from (\r\nselect * from bill_item where  bill_no in (select bill_no from bill_head where chk not in ('x','X') and  paid_type_id in " + payTypes + " " + lcKeyId + " )\r\n) a left join bill_head b on a.bill_no=b.bill_no \r\n) a left join mapping_bill b on a.bill_type=b.bill_type and a.item_id=b.rev_id\r\n) a left join v_subaccountchart b on a.account_no=b.account_no and a.subacc_id=b.subacc_id " + addSqlWhere + "\r\n) a \r\ngroup by a.account_no,a.subacc_id,a.account_name,a.subacc_name,a.refer_no,a.faculty_id order by  a.account_no,a.subacc_id,a.faculty_id\r\n";

            DataSet lds1 = db_fin1.DataSetSelect(str1);
            DataSet lds22 = db_fin1.DataSetSelect(str2);

            string chknoStr = "";
            string chknoStr2 = "";

            // Both the table and a first row are checked before the label reads Rows[0].
            if ((lds1.Tables.Count > 0) && (lds1.Tables[0].Rows.Count > 0))
            {
                chknoStr = lds1.Tables[0].Rows[0]["bill_no"].ToString().Trim();
                chknoStr2 = lds1.Tables[0].Rows[lds1.Tables[0].Rows.Count - 1]["bill_no"].ToString().Trim();
                // This label has no prefix. Example: two bills B1 and B2 give "B1,B2", and five
                // bills from B1 to B5 give "B1-B5".
                if (!chknoStr.Equals(chknoStr2))
                {
                    if (lds1.Tables[0].Rows.Count <= 3)
                    {
                        chknoStr = chknoStr.Trim();
                        for (int i = 1; i < lds1.Tables[0].Rows.Count; i++)
                        {
                            chknoStr += "," + lds1.Tables[0].Rows[i]["bill_no"].ToString().Trim();
                        }
                    }
                    else
                    {
                        chknoStr = chknoStr.Trim() + "-" + chknoStr2.Trim();
                    }
                }
                else
                {
                    chknoStr = chknoStr.Trim();
                }
            }

            if ((lds22.Tables.Count > 0) && (lds22.Tables[0].Rows.Count > 0))
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                int j = table.Rows.Count;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i2 = 0; i2 < lds22.Tables[0].Rows.Count; i2++)
                {
                    // Rows from FIN01 default to fund "11".
                    table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "11" });


                    j++;
                    table.Rows[j - 1][0] = j.ToString().Trim();
                    table.Rows[j - 1][1] = chknoStr;
                    table.Rows[j - 1][2] = lds22.Tables[0].Rows[i2]["account_no"].ToString();
                    table.Rows[j - 1][3] = lds22.Tables[0].Rows[i2]["subacc_id"].ToString();

                    if (lds22.Tables[0].Rows[i2]["subacc_name"].ToString().Trim().Length > 0)
                    {
                        table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["subacc_name"].ToString();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["account_name"].ToString();
                    }
                    table.Rows[j - 1][5] = lds22.Tables[0].Rows[i2]["cr_amount"].ToString();
                    table.Rows[j - 1][6] = lds22.Tables[0].Rows[i2]["refer_no"].ToString();

                    // faculty_id maps to a five-digit department key, which line 1620 then
                    // resolves to its display name. An unlisted faculty keeps the template default
                    // "00000".
                    switch (lds22.Tables[0].Rows[i2]["faculty_id"].ToString().Trim())
                    {
                        case "1": table.Rows[j - 1][9] = "02000"; break;
                        case "2": table.Rows[j - 1][9] = "01000"; break;
                        case "3": table.Rows[j - 1][9] = "03000"; break;
                        case "4": table.Rows[j - 1][9] = "04000"; break;
                        case "5": table.Rows[j - 1][9] = "06000"; break;
                        case "6": table.Rows[j - 1][9] = "05000"; break;
                        case "7": table.Rows[j - 1][9] = "16000"; break;
                        case "8": table.Rows[j - 1][9] = "08000"; break;
                        case "9":
                        // Faculty codes 9 and b share one department key. The letters are matched
                        // exactly, in lowercase.
                        case "b": table.Rows[j - 1][9] = "07000"; break;
                        case "a": table.Rows[j - 1][9] = "09000"; break;
                        case "c": table.Rows[j - 1][9] = "12000"; break;
                    }
                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    // The key set by the switch, or the template default, is replaced by its
                    // display text from aDP.
                    table.Rows[j - 1][9] = actbtype.GetNameByKey(table.Rows[j - 1][9].ToString(), aDP); ;
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(), aFD);

                    retValue++;
                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }

            return retValue;
        }

        /// <summary>
        /// Pulls single FIN01 bill items, one grid row each, for a fixed list of item ids, using
        /// its own Pay_Id to paid-type mapping. The bill number becomes the reference and the
        /// customer name becomes the remark.
        /// </summary>
        private int LoadBill6(string cKeyId, string cSubKeyId)
        {
            int retValue = 0;

            string sdatePost = new Naga_Function().ConvDate(Post_Date.Text.Trim());
            string selPay = cbb_pay_id.Text.Trim().Substring(0, 6);
            string payTypes = "('00','02')";
            string lcKeyId = " and bill_date='" + SqlText(sdatePost) + "' ";

            // This mapping differs from the one in LoadBill5. For example, 006007 selects paid
            // types 11 and 14 here.
            switch (selPay)
            {
                case "000000":
                    payTypes = "('00','02')";
                    break;
                case "002013":
                case "002008":
                    payTypes = "('12')";
                    break;
                case "006007":
                    payTypes = "('11','14')";
                    break;
                case "034001":
                    payTypes = "('13')";
                    break;
                case "004004":
                    payTypes = "('15')";
                    break;
                case "004005":
                    payTypes = "('21')";
                    break;
            }


            // As in LoadBill5, a non-blank key replaces the date filter.
            if (cKeyId.Trim().Length > 0)
            {
                lcKeyId = cKeyId;
            }

            DB_FIN01_WS db_fin1 = new DB_FIN01_WS();

            // rtrim(item_id) lets padded ids match the list. Rows come back in bill and item
            // order, so each bill's lines stay together.
            string str2 = "select a.*,b.account_name,b.subacc_name,b.refer_no from (\r\nselect a.*,b.item_type,b.account_no,b.subacc_id from (\r\nselect b.bill_date,b.bill_time,a.bill_no,b.cust_id,b.cust_name,b.cust_address,b.bill_type,b.std_type_id,b.faculty_id,b.paid_type_id,a.item_count,a.item_id,a.item_name,a.item_price,a.item_num,a.item_amount,a.item_refer from (\r\nselect * from bill_item where rtrim(item_id) in ('D1','DA','DC','80','86','88','81','59','50','37','51','70','71','63','60','61','82','68','67','66','83','85','62','6A','69','84','C4','99','65','B5','52','91','92','93') and bill_no in (select bill_no from bill_head where chk not in ('x','X') and  paid_type_id in " + payTypes + " " + lcKeyId + " )\r\n) a left join bill_head b on a.bill_no=b.bill_no \r\n) a left join mapping_bill b on a.bill_type=b.bill_type and a.item_id=b.rev_id\r\n) a left join v_subaccountchart b on a.account_no=b.account_no and a.subacc_id=b.subacc_id \r\norder by  a.bill_no,a.item_count \r\n";

            DataSet lds22 = db_fin1.DataSetSelect(str2);
            // Only the table is checked. An empty table adds nothing and returns 0.
            if (lds22.Tables.Count > 0)
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                int j = table.Rows.Count;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i2 = 0; i2 < lds22.Tables[0].Rows.Count; i2++)
                {

                    // These rows take fund "11" by default, while the MIS-based loads use "10".
                    table.Rows.Add(new object[] 							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "11" });
                    j++;
                    table.Rows[j - 1][0] = j.ToString().Trim();
                    table.Rows[j - 1][1] = lds22.Tables[0].Rows[i2]["bill_no"].ToString();
                    table.Rows[j - 1][2] = lds22.Tables[0].Rows[i2]["account_no"].ToString();
                    table.Rows[j - 1][3] = lds22.Tables[0].Rows[i2]["subacc_id"].ToString();

                    if (lds22.Tables[0].Rows[i2]["subacc_name"].ToString().Trim().Length > 0)
                    {
                        // The name shows the sub-account name (or the account name when that is
                        // blank), a colon, and then the item name.
                        table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["subacc_name"].ToString().Trim() + ":" + lds22.Tables[0].Rows[i2]["item_name"].ToString().Trim();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds22.Tables[0].Rows[i2]["account_name"].ToString().Trim() + ":" + lds22.Tables[0].Rows[i2]["item_name"].ToString().Trim();
                    }
                    table.Rows[j - 1][5] = lds22.Tables[0].Rows[i2]["item_amount"].ToString();
                    table.Rows[j - 1][6] = lds22.Tables[0].Rows[i2]["refer_no"].ToString();
                    table.Rows[j - 1][7] = lds22.Tables[0].Rows[i2]["cust_name"].ToString().Trim();

                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    table.Rows[j - 1][9] = actbtype.GetNameByKey(table.Rows[j - 1][9].ToString(), aDP); ;
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(), aFD);
                    retValue++;
                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }

            return retValue;
        }

		/// <summary>
		/// Pulls government-transfer voucher lines paid on the posting date, one grid row each.
		/// Each line's account is replaced by one chosen from a digit of its Act_Id.
		/// </summary>
		private int LoadPay1(string cKeyId)
		{
            int retValue = 0;

            // The raw Thai-format date text is compared with Paid_Date, not a converted SQL
            // date, so the view must store dates in the same form as Post_Date.
            string sdatePost = SqlText(Post_Date.Text);

            // Entry 0 repeats entry 6, so a digit of 0 maps to the same account and name as 6.
            // LoadPay2 instead maps 0 to 6 explicitly.
            string[] cParc = new string[] { "4307010108", "4307010103", "4307010105" ,  "4307010104" , "4307010106" , "4307010107" , "4307010108" , "4307010109" , "4307010110" , "4307010111" , "4307010112" } ;
            string[] cDesc = new string[] { "TR - หน่วยงานรับเงินงบกลางจากรัฐบาล", "TR - หน่วยงานรับเงินงบบุคลากรจากรัฐบาล" , "TR - หน่วยงานรับเงินงบดำเนินงานจากรัฐบาล" , "TR - หน่วยงานรับเงินงบลงทุนจากรัฐบาล" , "TR - หน่วยงานรับเงินงบอุดหนุนจากรัฐบาล" , "TR - หน่วยงานรับเงินงบรายจ่ายอื่นจากรัฐบาล" ,"TR - หน่วยงานรับเงินงบกลางจากรัฐบาล" , "TR - หน่วยงานรับเงินคงคลังจากรัฐบาล" , "TR - หน่วยงานรับเงินกู้จากรัฐบาล" ,"TR - เงินงบประมาณรายจ่ายอื่นชำระหนี้","TR - กรมบัญชีกลางรับเงินเบิกเกินส่งคืนจากหน่วยงาน"};
            // These starting values are replaced for every row before they are used.
            string cPayN = "1000000";
            int nActN = int.Parse(cPayN.Substring(0, 1));

            DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
            // VC_SNo pads the number between "." and "/" to 10 digits, so the order is numeric.
            // For example, "ฎ.25/67" sorts as "ฎ.0000000025/67", which puts it after
            // "ฎ.0000000003/67".
            DataSet lds1 = db_MIS1.SQLSelect("select a.Account_No,a.Item,a.Net_Amount,a.Paid_Date,a.VC_No,b.Account_Name,b.SubAcc_Id,b.SubAcc_Name,a.v_Advance_No,a.v_Advance_Amount,a.V_Tax_Amount, a.PGI_Id, a.Act_Id, a.VC_SNo  from (select *,left(VC_No,charindex('.',VC_No))+right('00000000000'+substring(VC_No,charindex('.',VC_No)+1,(charindex('/',VC_No)-charindex('.',VC_No)-1)),10)+substring(VC_No,charindex('/',VC_No),len(rtrim(VC_No))-charindex('/',VC_No)+1) as VC_SNo  from "
                + wr_MISTemplate1.root
                + ".v_VCPaid_Item where h_Chk not in ('x','X') ) a left join "
                + wr_MISTemplate1.root
                + ".v_FA_SubAccountChart b on a.Account_No=b.Account_No and '      '=b.SubAcc_Id"
                + " where a.vc_no<>'' and a.VC_No like '%ฎ.%' and a.Paid_Date='" + sdatePost + "' order by a.VC_SNo ");

            // The chart join matches the account row whose SubAcc_Id is six spaces, but the names
            // it brings are overwritten in the loop. A missing table shows the message; an empty
            // table adds nothing and returns 0 without one.
            if (lds1.Tables.Count > 0)
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                int j = table.Rows.Count;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i = 0; i < lds1.Tables[0].Rows.Count; i++)
                {
                    cPayN = lds1.Tables[0].Rows[i]["PGI_Id"].ToString();
                    // The 11th character of Act_Id must be a digit. It indexes cParc and cDesc,
                    // which replace the account with the matching government-transfer account. A
                    // shorter Act_Id or a non-digit throws.
                    nActN = int.Parse(lds1.Tables[0].Rows[i]["Act_Id"].ToString().Substring(10, 1) );
                    // Example: an Act_Id whose 11th character is 3 maps to 4307010104. Only the
                    // in-memory DataSet row is changed.
                    lds1.Tables[0].Rows[i]["Account_No"] = cParc[nActN];
                    lds1.Tables[0].Rows[i]["Account_Name"] = cDesc[nActN];
                    lds1.Tables[0].Rows[i]["SubAcc_Id"] = " ";
                    lds1.Tables[0].Rows[i]["SubAcc_Name"] = " ";
                    
                    // Voucher rows default to budget type "1", which is then overwritten with the
                    // header text.
                    table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "1" , "00000" , "10" });
                    j++;

                    table.Rows[j - 1][0] = j.ToString().Trim();
                    // The voucher number becomes the row's reference, and the book page is set to
                    // a single space below.
                    table.Rows[j - 1][1] = lds1.Tables[0].Rows[i]["VC_No"].ToString();
                    table.Rows[j - 1][2] = lds1.Tables[0].Rows[i]["Account_No"].ToString();
                    table.Rows[j - 1][3] = lds1.Tables[0].Rows[i]["SubAcc_Id"].ToString();

                    if (lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim().Length > 0)
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["Account_Name"].ToString();
                    }
                    table.Rows[j - 1][5] = lds1.Tables[0].Rows[i]["Net_Amount"].ToString();
                    table.Rows[j - 1][6] = " ";

                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    table.Rows[j - 1][9] = actbtype.GetNameByKey( table.Rows[j-1][9].ToString(),aDP) ;
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(),aFD);

                    retValue++;

                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }
            else
            {
                MessageBox.Show("ไม่มีข้อมูล");
            }


            return retValue;
        }

		/// <summary>
		/// Same as LoadPay1, except that it reads v_VCPay2_Item by VC_Date, takes VC_Amount2, and
		/// requires the voucher number to start with the prefix rather than merely contain it.
		/// </summary>
		private int LoadPay2(string cKeyId)
		{
            int retValue = 0;

            string sdatePost = SqlText(Post_Date.Text);

            string[] cParc = new string[] { "" , "4307010103", "4307010105",  "4307010104" , "4307010106" , "4307010107" , "4307010108" , "4307010109" , "4307010110" , "4307010111" , "4307010112" } ;
            string[] cDesc = new string[] { "" , "TR - หน่วยงานรับเงินงบบุคลากรจากรัฐบาล" , "TR - หน่วยงานรับเงินงบดำเนินงานจากรัฐบาล" , "TR - หน่วยงานรับเงินงบลงทุนจากรัฐบาล" , "TR - หน่วยงานรับเงินงบอุดหนุนจากรัฐบาล" , "TR - หน่วยงานรับเงินงบรายจ่ายอื่นจากรัฐบาล" ,"TR - หน่วยงานรับเงินงบกลางจากรัฐบาล" , "TR - หน่วยงานรับเงินคงคลังจากรัฐบาล" , "TR - หน่วยงานรับเงินกู้จากรัฐบาล" ,"TR - เงินงบประมาณรายจ่ายอื่นชำระหนี้","TR - กรมบัญชีกลางรับเงินเบิกเกินส่งคืนจากหน่วยงาน"};
            string cPayN = "1000000";
            int nActN = int.Parse(cPayN.Substring(0, 1));

            DB_MIS1_WS db_MIS1 = new DB_MIS1_WS();
            DataSet lds1 = db_MIS1.SQLSelect("select a.Account_No,a.VC_Item,a.VC_Amount2,a.VC_Date,a.VC_No,b.Account_Name,b.SubAcc_Id,b.SubAcc_Name,a.Advance_No,a.Advance_Amount,a.Tax_Amount, a.PGI_Id, a.Act_Id, a.VC_SNo  from (select *,left(VC_No,charindex('.',VC_No))+right('00000000000'+substring(VC_No,charindex('.',VC_No)+1,(charindex('/',VC_No)-charindex('.',VC_No)-1)),10)+substring(VC_No,charindex('/',VC_No),len(rtrim(VC_No))-charindex('/',VC_No)+1) as VC_SNo  from "
                + wr_MISTemplate1.root
                + ".v_VCPay2_Item where h_Chk not in ('x','X') ) a left join "
                + wr_MISTemplate1.root
                + ".v_FA_SubAccountChart b on a.Account_No=b.Account_No and '      '=b.SubAcc_Id"
                + " where a.vc_no<>'' and left(a.VC_No,2)='ฎ.' and VC_Date='" + sdatePost + "'  order by a.VC_SNo ");

            if (lds1.Tables.Count > 0)
            {
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                table.Columns["ItemNo"].ReadOnly = false;
                table.Columns["Acc_No"].ReadOnly = false;
                table.Columns["SubAcc_No"].ReadOnly = false;

                int j = table.Rows.Count;

                wr_ACBookType actbtype = new wr_ACBookType();

                for (int i = 0; i < lds1.Tables[0].Rows.Count; i++)
                {
                    cPayN = lds1.Tables[0].Rows[i]["PGI_Id"].ToString();

                    // In LoadPay2, index 0 is an empty placeholder, which is why a digit of 0 is
                    // moved to 6.
                    nActN = int.Parse(lds1.Tables[0].Rows[i]["Act_Id"].ToString().Substring(10, 1));
                    // Example: a digit of 0 becomes 6, which maps to 4307010108.
                    if (nActN == 0)
                    {
                        nActN = 6;
                    }

                    lds1.Tables[0].Rows[i]["Account_No"] = cParc[nActN];
                    lds1.Tables[0].Rows[i]["Account_Name"] = cDesc[nActN];
                    lds1.Tables[0].Rows[i]["SubAcc_Id"] = " ";
                    lds1.Tables[0].Rows[i]["SubAcc_Name"] = " ";
                    
                    table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "1" , "00000" , "10" });
                    j++;

                    table.Rows[j - 1][0] = j.ToString().Trim();
                    table.Rows[j - 1][1] = lds1.Tables[0].Rows[i]["VC_No"].ToString();
                    table.Rows[j - 1][2] = lds1.Tables[0].Rows[i]["Account_No"].ToString();
                    table.Rows[j - 1][3] = lds1.Tables[0].Rows[i]["SubAcc_Id"].ToString();

                    if (lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim().Length > 0)
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                    }
                    else
                    {
                        table.Rows[j - 1][4] = lds1.Tables[0].Rows[i]["Account_Name"].ToString();
                    }
                    table.Rows[j - 1][5] = lds1.Tables[0].Rows[i]["VC_Amount2"].ToString();
                    table.Rows[j - 1][6] = " ";

                    table.Rows[j - 1][8] = cbb_bg_type.Text;

                    table.Rows[j - 1][9] = actbtype.GetNameByKey( table.Rows[j-1][9].ToString(),aDP) ;
                    table.Rows[j - 1][10] = actbtype.GetNameByKey(table.Rows[j - 1][10].ToString(),aFD);

                    retValue++;

                }

                table.Columns["ItemNo"].ReadOnly = true;
                table.Columns["Acc_No"].ReadOnly = true;
                table.Columns["SubAcc_No"].ReadOnly = true;
            }
            else
            {
                MessageBox.Show("ไม่มีข้อมูล");
            }


            return retValue;
		}
		
		private void bt_ReadPost_Click(object sender, System.EventArgs e)
		{
            // Nothing is loaded until a budget type is chosen.
            if (cbb_bg_type.Text.Trim().Length <= 0)
            {
                ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
            }
            else
            {
                // Budget types 2 and 3 pull bills from the FIN01 system, optionally limited to
                // bill numbers. Type 1 pulls government transfer vouchers. No other type loads
                // anything.
                if ((cbb_bg_type.Text.Trim().Substring(0, 1) == "2") || (cbb_bg_type.Text.Trim().Substring(0, 1) == "3"))
                {
                    // An empty key keeps the date filter inside LoadBill5.
                    string cKeyId = "";

                    // A bill number is used only when it is exactly 10 characters. A start alone
                    // selects that one bill, and a start plus an end selects the inclusive range.
                    if (bill_no1.Text.Trim().Length == 10)
                    {
                        if (bill_no2.Text.Trim().Length == 10)
                        {
                            cKeyId = " and (bill_no>='" + SqlText(bill_no1.Text.Trim()) + "' and bill_no<='" + SqlText(bill_no2.Text.Trim()) + "') ";
                        }
                        else
                        {
                            cKeyId = " and bill_no='" + SqlText(bill_no1.Text.Trim()) + "' ";
                        }
                    }
                    // The sub key "2" or "3" sets the sub-account filter that LoadBill5 adds to
                    // its chart join. Neither branch here refreshes Total_Amount; it updates on
                    // the next current-cell change or at save.
                    LoadBill5(cKeyId, cbb_bg_type.Text.Trim().Substring(0, 1));
                }


                if (cbb_bg_type.Text.Trim().Substring(0, 1) == "1")
                {
                    LoadPay1(cbb_PostType.Text.Substring(0, 1));
                }

            }
            
			
		}
		
		private void findDate1_Click(object sender, System.EventArgs e)
		{
			
			wr_Calendar findCalendar1 = new wr_Calendar();
			findCalendar1.ShowDialog(this);
			// Only a 10-character result replaces the date, so any other result keeps the current
			// one.
			string chdate = findCalendar1.getThaiDate();
			if (chdate.Trim().Length==10)
			{
				Post_Date.Text = chdate;				
			}
			
		}
		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// The total follows each cell move, so an edited amount is counted once the user
			// leaves the cell.
			Recalculate();
		}
		/// <summary>
		/// This is the only place Total_Amount is rebuilt from the grid. Unparsable amounts stop
		/// the loop through the empty catch, so the total may hold only a partial sum.
		/// </summary>
		private void Recalculate()
		{
			// Example: amounts 100 and 250.5 give "350.50", and 1234567.8 gives "1,234,567.80".
			DataView view = (DataView) dataGrid1.DataSource;
			DataTable table = view.Table;
			
			double sAmt = 0;
			try
			{
				for (int i=0;i<table.Rows.Count;i++)
				{
					// Each cell is read as text through Val, whether it holds a double or a
					// converted string.
					sAmt += (new Val(table.Rows[i][5].ToString())).getDouble();
				}
			}
			catch
			{
			}
			Total_Amount.Text = sAmt.ToString("###,###,###,##0.00");
		}
		private void bt_Add_Click(object sender, System.EventArgs e)
		{
            if (cbb_bg_type.Text.Trim().Length <= 0)
            {
                ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
            }
            else
            {
                // The finder can return several results. Each becomes its own row, with amount 0
                // from the template and an empty reference.
                FormAccountFind1 findForm = new FormAccountFind1();
                findForm.ShowDialog(this);
                ArrayList result = findForm.GetResult();
                if (result.Count > 0)
                {
                    DataView view = (DataView)dataGrid1.DataSource;
                    DataTable table = view.Table;

                    table.Columns["ItemNo"].ReadOnly = false;
                    table.Columns["Acc_No"].ReadOnly = false;
                    table.Columns["SubAcc_No"].ReadOnly = false;

                    // cRows tracks the 1-based position of the row just added, so Rows[cRows - 1]
                    // is always the new row.
                    int cRows = table.Rows.Count;

                    string[] str;

                    wr_ACBookType actbtype = new wr_ACBookType();

                    for (int i = 0; i < result.Count; i++)
                    {
                        str = result[i].ToString().Split(new char[] { ',' });

                        table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });
                        cRows++;

                        table.Rows[cRows - 1][0] = cRows.ToString().Trim();
                        table.Rows[cRows - 1][1] = "";
                        table.Rows[cRows - 1][2] = str[0];
                        table.Rows[cRows - 1][3] = str[2];
                        if (str[3].Trim().Length > 0)
                        {
                            table.Rows[cRows - 1][4] = str[3];
                        }
                        else
                        {
                            table.Rows[cRows - 1][4] = str[1];
                        }
                        table.Rows[cRows - 1][6] = str[4];
                        table.Rows[cRows - 1][8] = cbb_bg_type.Text;

                        table.Rows[cRows - 1][9] = actbtype.GetNameByKey(table.Rows[cRows - 1][9].ToString(), aDP); ;
                        table.Rows[cRows - 1][10] = actbtype.GetNameByKey(table.Rows[cRows - 1][10].ToString(), aFD);
                    }

                    table.Columns["ItemNo"].ReadOnly = true;
                    table.Columns["Acc_No"].ReadOnly = true;
                    table.Columns["SubAcc_No"].ReadOnly = true;

                }
            }
		}
		private void cmdDelItem_Click(object sender, System.EventArgs e)
		{
			// Deletion follows the grid's selection, not the current row. When nothing is
			// selected, no row is deleted, but the rows are still renumbered and the total
			// recalculated.
			if (dataGrid1.CurrentRowIndex >= 0)
			{
				int i = dataGrid1.CurrentRowIndex;
				
				DataView view = (DataView) dataGrid1.DataSource;
				DataTable table = view.Table;
				
				ArrayList iArr = new ArrayList();
				
				// Rows are read by view index but deleted by table index. This holds only because
				// the view neither sorts nor filters. Deleting from the highest index down keeps
				// the lower indexes valid.
				for (i=0;i<view.Count;i++)
				{
					if (dataGrid1.IsSelected(i))
					{
						iArr.Add(i);
					}
				}
				
				for (i=iArr.Count-1;i>=0;i--)
				{
					// Delete on a row added since the last AcceptChanges removes it outright,
					// which is why the renumbering below runs over the shortened Rows collection.
					table.Rows[Convert.ToInt32(iArr[i])].Delete();
				}
				
				table.Columns["ItemNo"].ReadOnly = false;
				table.Columns["Acc_No"].ReadOnly = false;
				table.Columns["SubAcc_No"].ReadOnly = false;
				
				i = 0;
				for (int j=0;j<table.Rows.Count;j++)
				{
					i++;
					table.Rows[j][0] = i.ToString().Trim();
				}
				table.Columns["ItemNo"].ReadOnly = true;
				table.Columns["Acc_No"].ReadOnly = true;
				table.Columns["SubAcc_No"].ReadOnly = true;
				
				Recalculate();
			}
		}
		
		/// <summary>
		/// All checks run so every problem is shown in turn. cEditStt must be "1" (new) or "2"
		/// (editing); "3" means already saved or loaded read-only, and saving is refused.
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
			else
			{
			}
			
			// Depends on Total_Amount being current. bt_Save_Click recalculates it first.
			if ((new Val(Total_Amount.Text)).getDouble() <= 0)
			{
				ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้ใส่จำนวนเงิน!");
				retValue = false;
			} 
			
			// A state other than "1" or "2" makes the check fail without showing any message.
			if ((cEditStt == "1") || (cEditStt == "2"))
			{ 
			}
			else
			{ 
				retValue = false; 
			}
			
			return retValue ;
		}
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			// Recalculating first makes the head total and the amount check agree with the grid.
			Recalculate();
			
			bool retValue = true;
			
			// sCmd gathers every statement of the batch. Fields are added afresh before each
			// createInsert or createUpdate, and Serialization sends the whole list in one call.
			wr_DBNAGA1.wr_GenSQLStatement sCmd = new wr_DBNAGA1.wr_GenSQLStatement();
			if (CheckDatas())
			{
				// State "1" inserts a new receipt, state "2" rewrites the existing one, and
				// CheckDatas has already refused any other state.
				if (cEditStt == "1")
				{
					this.Cursor = Cursors.WaitCursor;
					
					// The receipt number is two digits of the budget year followed by "RB".
					// setRunning reads and increments the RB counter in RunNo2 and fills "$0" with
					// the running number, using the 3, 6 and 0 layout arguments as passed.
					string cKeyN = (LogonDatas.cBudgetYear.Substring(2,2))+"RB";
					
					sCmd.setRunning(cKeyN + "$0"
						, "select * from " 
						+ wr_MISTemplate1.root
						+  ".RunNo2 where Budget_Year='" + LogonDatas.cBudgetYear 
						+ "' and Run_Id='RB' "
						, "update " 
						+ wr_MISTemplate1.root
						+  ".RunNo2 set Run_No1=Run_No1+1 where Budget_Year='" + LogonDatas.cBudgetYear 
						+ "' and Run_Id='RB' "
						, 3
						, 6
						, 0);
					
					// The placeholder '$0' is filled with the running number drawn by setRunning,
					// so the head and all items share it.
					sCmd.AddField("PSBook_No" , "'$0'");
					// The receipt head starts with a blank GLBook_No. Save1 fills it in once the
					// ledger entry exists.
					sCmd.AddField("GLBook_No" , " ");
					sCmd.AddField("Budget_Year" , LogonDatas.cBudgetYear);
					// The receipt head stores round "00", while the ledger head in Save1 takes
					// LogonDatas.cRoundNo.
					sCmd.AddField("Round_No" , "00");
					sCmd.AddField("VCType1" , (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text));
					sCmd.AddField("VCType2" , (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
					sCmd.AddField("PSBook_Date" , Post_Date.Text);
					sCmd.AddField("PSBook_Voucher" , ReferNo.Text);
					sCmd.AddField("PSBook_Description" , ReferDescript.Text);
					sCmd.AddField("PostType_Id" , cbb_PostType.Text.Substring(0,1));
					sCmd.AddField("Pay_Id" , cbb_pay_id.Text.Substring(0,6));
					// Debit and credit on the head both carry the grid total.
					sCmd.AddField("DR_Amount" , ( new Val(Total_Amount.Text)).getDouble());
					sCmd.AddField("CR_Amount" , ( new Val(Total_Amount.Text)).getDouble());
					sCmd.AddField("BudgetType_Id" , cbb_bg_type.Text.Substring(0,1));
					// The head uses fixed department, fund-centre and fund values, and the
					// per-line values are stored on the items.
					sCmd.AddField("Dep_Id" , "00000");
					sCmd.AddField("FundCenter_Id" , "0000");
					sCmd.AddField("Fund_Id" , "10");
					sCmd.AddField("ProjectType_Id" , " ");
					sCmd.AddField("User_Id" , LogonDatas.cUserId);
					sCmd.AddField("Chk" , " ");
					
					sCmd.createInsert(wr_MISTemplate1.root
							   + ".GL_RBook1_Head");
					
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					for (int i=0;i<table.Rows.Count;i++)
					{
						sCmd.AddField("PSBook_No" , "'$0'");
						// PSBook_Count is the grid's ItemNo text, so it follows the on-screen
						// numbering.
						sCmd.AddField("PSBook_Count" , table.Rows[i][0]);
						sCmd.AddField("Account_No" , table.Rows[i][2]);
						sCmd.AddField("SubAcc_Id" , table.Rows[i][3]);
						sCmd.AddField("Description" , table.Rows[i][4]);
						// Items are credit lines, with debit 0 and the grid amount as credit.
						sCmd.AddField("DR_Amount" , 0d);
						sCmd.AddField("CR_Amount" , table.Rows[i][5]);
						sCmd.AddField("P_Book" , table.Rows[i][6]);
						sCmd.AddField("Refer_No",table.Rows[i][1]);
						sCmd.AddField("Remark" , table.Rows[i][7]);
						// BudgetType, Dep_Id and Fund_Id cells hold display text, and only their
						// leading code is stored. Each cell must be at least 1, 5 and 2 characters
						// long, or Substring throws.
						sCmd.AddField("BudgetType_Id" , table.Rows[i][8].ToString().Substring(0,1));
						sCmd.AddField("Dep_Id" , table.Rows[i][9].ToString().Substring(0,5));
						sCmd.AddField("FundCenter_Id" , "0000");
						sCmd.AddField("Fund_Id" , table.Rows[i][10].ToString().Substring(0,2));
						sCmd.AddField("ProjectType_Id" , " ");
						sCmd.AddField("Chk" , " ");
						
						sCmd.createInsert(wr_MISTemplate1.root
								   + ".GL_RBook1_Item");
					}
					
					// SQLExecuteRun2 returns "count,key". A positive count means the batch ran,
					// and the key is the new receipt number.
					string[] str = (new wr_DBNAGA1.DB_MIS1_WS()).SQLExecuteRun2( sCmd.Serialization()).Split(new char[] { ',' });
					
					// Int32.Parse throws when the first part of the result is not a number.
					if (Int32.Parse(str[0]) > 0)
					{
						// The new number goes to Refer_No and to cKeyN. Save1 uses cKeyN to stamp
						// the ledger number on this head.
						Refer_No.Text = str[1].Trim();
						cKeyN = str[1].Trim();
					}
					else
					{
						cKeyN = "";
						retValue = false;
					}
					this.Cursor = Cursors.Default;
					
					if (retValue)
					{ 
						InfoBox x1 = new InfoBox(this, "ทำการบันทึกข้อมูลเรียบร้อย");
						
						// The ledger entry is written only after the receipt is saved, so its
						// failure leaves a saved receipt with no GLBook_No. Printing goes ahead
						// either way.
						this.Save1(cKeyN);
						this.Print1();
						if (cGLBook_No.Trim().Length > 0)
						{
							Print2(cGLBook_No);
						}
						
						// The state changes only after Save1 has run, because Save1 repeats
						// CheckDatas, which refuses state "3".
						cEditStt = "3";
						DisableAllControls();
					}
					else
					{ 
						ErrorBox x1 = new ErrorBox(this, "ไม่สามารถบันทึกข้อมูลได้! ");
					}					
				}
				else if (cEditStt == "2")
				{
					// Editing keeps the receipt number shown in Refer_No and overwrites the head
					// row that has that PSBook_No.
					string cKeyN = Refer_No.Text;
					
					// The head keeps the linked ledger number from cGLBook_No.
					sCmd.AddField("GLBook_No" , cGLBook_No);
					sCmd.AddField("Budget_Year" , LogonDatas.cBudgetYear);
					sCmd.AddField("Round_No" , "00");
					sCmd.AddField("VCType1" , (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text));
					sCmd.AddField("VCType2" , (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
					sCmd.AddField("PSBook_Date" , Post_Date.Text);
					sCmd.AddField("PSBook_Voucher" , ReferNo.Text);
					sCmd.AddField("PSBook_Description" , ReferDescript.Text);
					sCmd.AddField("PostType_Id" , cbb_PostType.Text.Substring(0,1));
					sCmd.AddField("Pay_Id" , cbb_pay_id.Text.Substring(0,6));
					sCmd.AddField("DR_Amount" , ( new Val( Total_Amount.Text)).getDouble());
					sCmd.AddField("CR_Amount" , ( new Val( Total_Amount.Text)).getDouble());
					sCmd.AddField("BudgetType_Id" , cbb_bg_type.Text.Substring(0,1));
					sCmd.AddField("Dep_Id" , "00000");
					sCmd.AddField("FundCenter_Id" , "0000");
					sCmd.AddField("Fund_Id" , "10");
					sCmd.AddField("ProjectType_Id" , " ");
					sCmd.AddField("User_Id" , LogonDatas.cUserId);
					sCmd.AddField("Chk" , " ");
					
					sCmd.createUpdate(wr_MISTemplate1.root
							   + ".GL_RBook1_Head" , " PSBook_No='"+SqlText(cKeyN)+"'" );
					
					// On edit, the item lines are replaced wholesale, deleted and then reinserted
					// from the grid, so renumbered or merged lines never leave old rows behind.
					sCmd.AddStatement( "delete from " 
						+ wr_MISTemplate1.root
						+  ".GL_RBook1_Item where  PSBook_No='"+SqlText(cKeyN)+"'" );

					
					DataView view = (DataView) dataGrid1.DataSource;
					DataTable table = view.Table;
					
					for (int i=0;i<table.Rows.Count;i++)
					{
						// Here the key is passed as plain text, while the insert branch passes the
						// quoted placeholder.
						sCmd.AddField("PSBook_No" , cKeyN);
						sCmd.AddField("PSBook_Count" , table.Rows[i][0]);
						sCmd.AddField("Account_No" , table.Rows[i][2]);
						sCmd.AddField("SubAcc_Id" , table.Rows[i][3]);
						sCmd.AddField("Description" , table.Rows[i][4]);
						sCmd.AddField("DR_Amount" , 0d);
						sCmd.AddField("CR_Amount" ,table.Rows[i][5]);
						sCmd.AddField("P_Book" , table.Rows[i][6]);
						sCmd.AddField("Refer_No" , table.Rows[i][1]);
						sCmd.AddField("Remark" , table.Rows[i][7]);
						sCmd.AddField("BudgetType_Id" , table.Rows[i][8].ToString().Substring(0,1));
						sCmd.AddField("Dep_Id" , table.Rows[i][9].ToString().Substring(0,5));
						sCmd.AddField("FundCenter_Id" , "0000");
						sCmd.AddField("Fund_Id" , table.Rows[i][10].ToString().Substring(0,2));
						sCmd.AddField("ProjectType_Id" , " ");
						sCmd.AddField("Chk" , " ");
						
						sCmd.createInsert( wr_MISTemplate1.root
								   + ".GL_RBook1_Item");
					}
					
					// SQLExecuteRun returns a count, and zero or less is treated as failure.
					if ( (new wr_DBNAGA1.DB_MIS1_WS()).SQLExecuteRun(sCmd.Serialization()) <= 0)
					{
						retValue = false;
					}
					
					this.Cursor = Cursors.Default;

					if (retValue)
					{ 
						InfoBox x1 = new InfoBox(this, "ทำการบันทึกข้อมูลเรียบร้อย");
						// A non-empty cGLBook_No makes Save1 update that ledger entry, and an
						// empty one makes it insert a new entry.
						Save1(Refer_No.Text);
						this.Print1();
						if (cGLBook_No.Trim().Length > 0)
						{
							Print2(cGLBook_No);
						}
						
						cEditStt = "3";
						DisableAllControls();
					}
					else
					{ 
						ErrorBox x1 = new ErrorBox(this, "ไม่สามารถบันทึกข้อมูลได้! ");
					}					
				}			
			}
		}

        /// <summary>
        /// This writes the general-ledger entry for receipt cNoP. Line 0 is the debit to the chosen
        /// payment account for the full total. Credit lines follow, one per distinct account,
        /// sub-account, budget type, department and fund, numbered from 1.
        /// </summary>
        public void Save1(string cNoP)
        {
            bool retValue = true;

            // Save1 does nothing when CheckDatas fails, including when the state is already "3".
            if (CheckDatas())
            {
                // cbb_pay_id text is built in LoadDatasStart as "Pay_Id, BAccount_No, Acc_Name,
                // Remark, Account_No, GFMIS_Code". Parts 4 and 5 become the debit account and
                // sub-account. A comma inside a name shifts these indexes.
                string[] topSubId = cbb_pay_id.Text.Split(new char[] { ',' });
                // Example: a payment entry starting with 000004 posts the debit with a blank
                // sub-account. Any id not listed uses part 5 of the entry as the sub-account.
                if (
                    topSubId[0].Trim().Equals("000000") ||
                    topSubId[0].Trim().Equals("000001") ||
                    topSubId[0].Trim().Equals("000010") ||
                    topSubId[0].Trim().Equals("000004") ||
                    topSubId[0].Trim().Equals("000006") ||
                    topSubId[0].Trim().Equals("000007")
                    ||
                    topSubId[0].Trim().Equals("000003")
                    )
                {
                    // These payment ids post the debit with no sub-account, so the GFMIS code part
                    // is blanked.
                    topSubId[5] = " ";
                }

                wr_DBNAGA1.wr_GenSQLStatement sCmd = new wr_DBNAGA1.wr_GenSQLStatement();

                // An empty ledger number takes the insert branch with a new number. Otherwise the
                // existing entry is rewritten under the same number.
                if (cGLBook_No.Trim().Length <= 0)
                {
                    
                    this.Cursor = Cursors.WaitCursor;

                    // The ledger number uses the voucher-type code (RE, PP and so on) as both
                    // prefix and RunNo2 counter, separate from the receipt's RB counter.
                    string cKeyN = (LogonDatas.cBudgetYear.Substring(2, 2)) + (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text);

                    sCmd.setRunning(cKeyN + "$0"
                        , "select * from "
                        + wr_MISTemplate1.root
                        + ".RunNo2 where Budget_Year='" + LogonDatas.cBudgetYear
                        + "' and Run_Id='" + SqlText((new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text)) + "' "
                        , "update "
                        + wr_MISTemplate1.root
                        + ".RunNo2 set Run_No1=Run_No1+1 where Budget_Year='" + LogonDatas.cBudgetYear
                        + "' and Run_Id='" + SqlText((new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text)) + "' "
                        , 3
                        , 6
                        , 0);

                    sCmd.AddField("GLBook_No", "'$0'");
                    sCmd.AddField("Budget_Year", LogonDatas.cBudgetYear);
                    sCmd.AddField("Round_No", LogonDatas.cRoundNo);
                    sCmd.AddField("VCType1", (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text));
                    sCmd.AddField("VCType2", (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
                    sCmd.AddField("GLBook_Date", Post_Date.Text);
                    sCmd.AddField("GLBook_Voucher", ReferNo.Text);
                    sCmd.AddField("GLBook_Description", ReferDescript.Text);
                    // The ledger head always stores PostType_Id "1", whatever post type the
                    // receipt has.
                    sCmd.AddField("PostType_Id", "1");
                    sCmd.AddField("DR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("CR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
                    sCmd.AddField("Dep_Id", "00000");
                    sCmd.AddField("FundCenter_Id", "0000");
                    sCmd.AddField("Fund_Id", "10");
                    sCmd.AddField("ProjectType_Id", " ");
                    sCmd.AddField("User_Id", LogonDatas.cUserId);
                    sCmd.AddField("Chk", " ");

                    sCmd.createInsert(wr_MISTemplate1.root
                               + ".GL_Book1_Head");

                    sCmd.AddField("GLBook_No", "'$0'");
                    // Count 0 is the single debit line for the full total. Its account comes from
                    // part 4 of the payment entry, its sub-account from part 5, and its
                    // description from part 2.
                    sCmd.AddField("GLBook_Count", 0);
                    sCmd.AddField("Account_No", topSubId[4].Trim());
                    sCmd.AddField("SubAcc_Id", topSubId[5].Trim());
                    sCmd.AddField("Description", topSubId[2].Trim());
                    sCmd.AddField("DR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("P_Book", " ");
                    sCmd.AddField("Refer_No", " ");
                    sCmd.AddField("Remark", " ");
                    sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
                    sCmd.AddField("Dep_Id", "00000");
                    sCmd.AddField("FundCenter_Id", "0000");
                    sCmd.AddField("Fund_Id", "10");
                    sCmd.AddField("ProjectType_Id", " ");
                    sCmd.AddField("Chk", " ");

                    sCmd.createInsert(wr_MISTemplate1.root
                               + ".GL_Book1_Item");

                    DataView view = (DataView)dataGrid1.DataSource;
                    DataTable table = view.Table;

                    ArrayList arr = new ArrayList();
                    ArrayList arrTmp;

                    int n = -1;
                    double cAmt = 0;
                    // Lines with the same key are summed into one credit. The kept description,
                    // page, reference and remark come from the first such line. For example, two
                    // 100.00 lines on one account become a single 200.00 credit.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        n = -1;
                        for (int j = 0; j < arr.Count; j++)
                        {
                            arrTmp = (ArrayList)arr[j];
                            // Lines match on account, sub-account and the budget, department and
                            // fund texts. Description, book page and reference do not take part in
                            // the match.
                            if (
                                table.Rows[i][2].ToString().Equals(arrTmp[0].ToString()) &&
                                table.Rows[i][3].ToString().Equals(arrTmp[1].ToString()) &&
                                table.Rows[i][8].ToString().Equals(arrTmp[7].ToString()) &&
                                table.Rows[i][9].ToString().Equals(arrTmp[8].ToString()) &&
                                table.Rows[i][10].ToString().Equals(arrTmp[9].ToString())
                                )
                            {
                                cAmt = (double)arrTmp[2];
                                cAmt += (new Val(table.Rows[i][5].ToString())).getDouble();
                                arrTmp[2] = cAmt;
                                n = j;
                                break;
                            }
                        }
                        if (n < 0)
                        {

                            // Each group list holds, by index: 0 account, 1 sub-account, 2 summed
                            // amount, 3 description, 4 book page, 5 reference, 6 remark, 7 budget
                            // type, 8 department, 9 fund text.
                            arrTmp = new ArrayList();
                            arrTmp.Add(table.Rows[i][2]);
                            arrTmp.Add(table.Rows[i][3]);
                            arrTmp.Add((new Val(table.Rows[i][5].ToString())).getDouble());
                            arrTmp.Add(table.Rows[i][4]);
                            arrTmp.Add(table.Rows[i][6]);
                            arrTmp.Add(table.Rows[i][1]);
                            arrTmp.Add(table.Rows[i][7]);
                            arrTmp.Add(table.Rows[i][8]);
                            arrTmp.Add(table.Rows[i][9]);
                            arrTmp.Add(table.Rows[i][10]);
                            arr.Add(arrTmp);
                        }
                    }

                    // Credits are sorted by IComparAccNo1 before numbering, so GLBook_Count
                    // follows that order, not the grid's.
                    IComparer myComparer = new IComparAccNo1();
                    arr.Sort(myComparer);

                    // Credit lines are numbered from 1 because count 0 is the debit line.
                    n = 1;
                    for (int i = 0; i < arr.Count; i++)
                    {
                        arrTmp = (ArrayList)arr[i];

                        sCmd.AddField("GLBook_No", "'$0'");
                        sCmd.AddField("GLBook_Count", n);
                        sCmd.AddField("Account_No", arrTmp[0].ToString());
                        sCmd.AddField("SubAcc_Id", arrTmp[1].ToString());
                        sCmd.AddField("Description", arrTmp[3].ToString());
                        // Credit lines carry only CR_Amount, and DR_Amount is not set for them.
                        sCmd.AddField("CR_Amount", (double)arrTmp[2]);
                        sCmd.AddField("P_Book", arrTmp[4].ToString());
                        sCmd.AddField("Refer_No", arrTmp[5].ToString());
                        sCmd.AddField("Remark", arrTmp[6].ToString());
                        // The stored codes are cut from the display texts, as on the receipt
                        // items.
                        sCmd.AddField("BudgetType_Id", arrTmp[7].ToString().Substring(0, 1));
                        sCmd.AddField("Dep_Id", arrTmp[8].ToString().Substring(0, 5));
                        sCmd.AddField("FundCenter_Id", "0000");
                        sCmd.AddField("Fund_Id", arrTmp[9].ToString().Substring(0, 2));
                        sCmd.AddField("ProjectType_Id", " ");
                        sCmd.AddField("Chk", " ");

                        sCmd.createInsert(wr_MISTemplate1.root
                                  + ".GL_Book1_Item");
                        n++;
                    }

                    // This final statement in the same batch stamps the new ledger number onto the
                    // receipt head, linking the two.
                    sCmd.AddField("GLBook_No", "'$0'");
                    sCmd.createUpdate(wr_MISTemplate1.root
                            + ".GL_RBook1_Head", " PSBook_No='" + SqlText(cNoP) + "'");

                    string[] str = (new wr_DBNAGA1.DB_MIS1_WS()).SQLExecuteRun2( sCmd.Serialization()).Split(new char[] { ',' });

                    if (Int32.Parse(str[0]) > 0)
                    {
                        // The new ledger number is kept in cGLBook_No, which bt_Save_Click then
                        // uses to print the ledger voucher.
                        cGLBook_No = str[1].Trim();
                        cKeyN = str[1].Trim();
                    }
                    else
                    {
                        // A failed batch clears the number, so bt_Save_Click skips Print2.
                        cGLBook_No = "";
                        cKeyN = "";
                        retValue = false;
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
                else
                {
                    // Rewrites the ledger head in place, then deletes all its item rows and
                    // reinserts a fresh debit line and freshly grouped credits in the same batch.
                    string cKeyN = cGLBook_No;

                    sCmd.AddField("Budget_Year", LogonDatas.cBudgetYear);
                    sCmd.AddField("Round_No", LogonDatas.cRoundNo);
                    sCmd.AddField("VCType1", (new wr_ACBookType()).EdcodeType1(cbb_VCType1.Text));
                    sCmd.AddField("VCType2", (new wr_ACBookType()).EdcodeType2(cbb_VCType2.Text));
                    sCmd.AddField("GLBook_Date", Post_Date.Text);
                    sCmd.AddField("GLBook_Voucher", ReferNo.Text);
                    sCmd.AddField("GLBook_Description", ReferDescript.Text);
                    sCmd.AddField("PostType_Id", "1");
                    sCmd.AddField("DR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("CR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
                    sCmd.AddField("Dep_Id", "00000");
                    sCmd.AddField("FundCenter_Id", "0000");
                    sCmd.AddField("Fund_Id", "10");
                    sCmd.AddField("ProjectType_Id", " ");
                    sCmd.AddField("User_Id", LogonDatas.cUserId);
                    sCmd.AddField("Chk", " ");

                    // GLBook_No is not among the updated fields, so the ledger keeps its number.
                    sCmd.createUpdate(wr_MISTemplate1.root
                               + ".GL_Book1_Head", " GLBook_No='" + SqlText(cKeyN) + "'");

                    sCmd.AddStatement("delete from "
                        + wr_MISTemplate1.root
                        + ".GL_Book1_Item where GLBook_No='" + SqlText(cKeyN) + "'");

                    // In the update branch, GLBook_No is passed without quotes, unlike "'$0'" in
                    // the insert branch. The quoting is left to AddField.
                    sCmd.AddField("GLBook_No", cKeyN);
                    sCmd.AddField("GLBook_Count", 0);
                    sCmd.AddField("Account_No", topSubId[4].Trim());
                    sCmd.AddField("SubAcc_Id", topSubId[5].Trim());
                    sCmd.AddField("Description", topSubId[2].Trim());
                    sCmd.AddField("DR_Amount", (new Val(Total_Amount.Text)).getDouble());
                    sCmd.AddField("P_Book", " ");
                    sCmd.AddField("Refer_No", " ");
                    sCmd.AddField("Remark", " ");
                    sCmd.AddField("BudgetType_Id", cbb_bg_type.Text.Substring(0, 1));
                    sCmd.AddField("Dep_Id", "00000");
                    sCmd.AddField("FundCenter_Id", "0000");
                    sCmd.AddField("Fund_Id", "10");
                    sCmd.AddField("ProjectType_Id", " ");
                    sCmd.AddField("Chk", " ");

                    sCmd.createInsert(wr_MISTemplate1.root
                               + ".GL_Book1_Item");

                    DataView view = (DataView)dataGrid1.DataSource;
                    DataTable table = view.Table;

                    ArrayList arr = new ArrayList();
                    ArrayList arrTmp;

                    int n = -1;
                    double cAmt = 0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        n = -1;
                        for (int j = 0; j < arr.Count; j++)
                        {
                            arrTmp = (ArrayList)arr[j];
                            if (
                                table.Rows[i][2].ToString().Equals(arrTmp[0].ToString()) &&
                                table.Rows[i][3].ToString().Equals(arrTmp[1].ToString()) &&
                                table.Rows[i][8].ToString().Equals(arrTmp[7].ToString()) &&
                                table.Rows[i][9].ToString().Equals(arrTmp[8].ToString()) &&
                                table.Rows[i][10].ToString().Equals(arrTmp[9].ToString())
                                )
                            {
                                cAmt = (double)arrTmp[2];
                                cAmt += (new Val(table.Rows[i][5].ToString())).getDouble();
                                arrTmp[2] = cAmt;
                                n = j;
                                break;
                            }
                        }
                        if (n < 0)
                        {

                            arrTmp = new ArrayList();
                            arrTmp.Add(table.Rows[i][2]);
                            arrTmp.Add(table.Rows[i][3]);
                            arrTmp.Add((new Val(table.Rows[i][5].ToString())).getDouble());
                            arrTmp.Add(table.Rows[i][4]);
                            arrTmp.Add(table.Rows[i][6]);
                            arrTmp.Add(table.Rows[i][1]);
                            arrTmp.Add(table.Rows[i][7]);
                            arrTmp.Add(table.Rows[i][8]);
                            arrTmp.Add(table.Rows[i][9]);
                            arrTmp.Add(table.Rows[i][10]);
                            arr.Add(arrTmp);
                        }
                    }

                    IComparer myComparer = new IComparAccNo1();
                    arr.Sort(myComparer);

                    n = 1;
                    for (int i = 0; i < arr.Count; i++)
                    {
                        arrTmp = (ArrayList)arr[i];

                        sCmd.AddField("GLBook_No" , cKeyN);
                        sCmd.AddField("GLBook_Count", n);
                        sCmd.AddField("Account_No", arrTmp[0].ToString());
                        sCmd.AddField("SubAcc_Id", arrTmp[1].ToString());
                        sCmd.AddField("Description", arrTmp[3].ToString());
                        sCmd.AddField("CR_Amount", (double)arrTmp[2]);
                        sCmd.AddField("P_Book", arrTmp[4].ToString());
                        sCmd.AddField("Refer_No", arrTmp[5].ToString());
                        sCmd.AddField("Remark", arrTmp[6].ToString());
                        sCmd.AddField("BudgetType_Id", arrTmp[7].ToString().Substring(0, 1));
                        sCmd.AddField("Dep_Id", arrTmp[8].ToString().Substring(0, 5));
                        sCmd.AddField("FundCenter_Id", "0000");
                        sCmd.AddField("Fund_Id", arrTmp[9].ToString().Substring(0, 2));
                        sCmd.AddField("ProjectType_Id", " ");
                        sCmd.AddField("Chk", " ");

                        sCmd.createInsert(wr_MISTemplate1.root
                                  + ".GL_Book1_Item");
                        n++;
                    }

                    // A result of zero or less counts as failure, and cGLBook_No keeps its value
                    // either way.
                    if ((new wr_DBNAGA1.DB_MIS1_WS()).SQLExecuteRun(sCmd.Serialization()) <= 0)
                    {
                        retValue = false;
                    }
                    if (retValue)
                    {
                        InfoBox x1 = new InfoBox(this, "ทำการบันทึกการลงบัญชีเรียบร้อย");
                    }
                    else
                    {
                        ErrorBox x1 = new ErrorBox(this, "ไม่สามารถบันทึกการลงบัญชีได้!");
                    }
                }

            }

        }



		private void Print1()
		{
            // Budget type 1 prints the government-transfer layout, grouped by account. All other
            // types group by sub-account into the revenue-column layout.
            if (cbb_bg_type.Text.Trim().Substring(0, 1) == "1")
            {
                Print1_1();
            }
            else
            {
                // Each group is an ArrayList. Index 0 holds the receipt text, index 1 a double[13]
                // of column sums (entries 0 to 8 are printed), and index 2 the joined remarks.
                // From index 3 on, there is one list per detail line holding name, amount, remark
                // and account.
                ArrayList arrHd = new ArrayList();
                ArrayList arrTmp;
                ArrayList arrD;
                double[] cCol = new double[13];
                string cNo = "######";
                string cDesc = "";

                int n;
                // col adds one for each new group and one for each detail entry added to an
                // existing group. It is the line count used to size the sheet.
                int col = 0;
                int k;
                DataView view = (DataView)dataGrid1.DataSource;
                DataTable table = view.Table;

                // Grid rows are grouped by receipt number. Sub-accounts that map to columns 0 to 8
                // are summed into that group's column. Any other row is kept as its own detail
                // entry, starting at index 3 of the group list.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    n = -1;
                    for (int j = 0; j < arrHd.Count; j++)
                    {
                        arrTmp = (ArrayList)arrHd[j];
                        cNo = arrTmp[0].ToString();

                        if (table.Rows[i][1].ToString().Trim().Equals(cNo))
                        {
                            cCol = (double[])arrTmp[1];
                            cDesc = arrTmp[2].ToString();
                            // GetCol_RevAcc1 returns 9, never -1, for any non-blank sub-account
                            // that is not listed, so such rows become detail entries. Only a blank
                            // sub-account returns -1.
                            k = GetCol_RevAcc1(table.Rows[i][3].ToString().Trim());
                            if ((k >= 0) && (k <= 8))
                            {
                                cCol[k] = cCol[k] + (new Val(table.Rows[i][5].ToString())).getDouble();
                                // A remark already contained in the joined text, even as part of a
                                // longer remark, is skipped. An empty remark is always found, so
                                // it is never added.
                                if (cDesc.LastIndexOf(table.Rows[i][7].ToString().Trim()) < 0)
                                {
                                    if (cDesc.Length > 0)
                                    {
                                        cDesc += ", ";
                                    }
                                    cDesc += table.Rows[i][7].ToString().Trim();
                                }
                            }
                            else
                            {
                                arrD = new ArrayList();
                                arrD.Add(table.Rows[i][4]);
                                arrD.Add(table.Rows[i][5]);
                                arrD.Add(table.Rows[i][7]);
                                arrD.Add(table.Rows[i][2]);
                                arrTmp.Add(arrD);
                                col++;
                            }

                            arrTmp[1] = cCol;
                            arrTmp[2] = cDesc;
                            arrHd[j] = arrTmp;
                            n = j;
                            break;
                        }
                    }
                    if (n < 0)
                    {
                        arrTmp = new ArrayList();
                        arrTmp.Add(table.Rows[i][1].ToString().Trim());
                        cCol = new double[13];
                        arrTmp.Add(cCol);
                        arrTmp.Add("");
                        cDesc = "";
                        k = GetCol_RevAcc1(table.Rows[i][3].ToString().Trim());
                        if ((k >= 0) && (k <= 8))
                        {
                            cCol[k] = cCol[k] + (new Val(table.Rows[i][5].ToString())).getDouble();
                            // A new group starts its remark text from its first column line.
                            cDesc = table.Rows[i][7].ToString().Trim();
                        }
                        else
                        {
                            arrD = new ArrayList();
                            arrD.Add(table.Rows[i][4]);
                            arrD.Add(table.Rows[i][5]);
                            arrD.Add(table.Rows[i][7]);
                            arrD.Add(table.Rows[i][2]);
                            arrTmp.Add(arrD);
                        }
                        arrTmp[1] = cCol;
                        arrTmp[2] = cDesc;
                        arrHd.Add(arrTmp);
                        col++;
                    }
                }

                // Every new group adds to col, so the sheet is produced whenever the grid has
                // rows, and an empty grid prints nothing.
                if (col > 0)
                {

                    int nRowPage = 0;

                    this.Cursor = Cursors.WaitCursor;
                    // The culture is switched to Thai for the rest of this thread, so it also
                    // affects number and date formatting after printing.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");

                    // Excel is driven through COM interop, with alerts off and the window hidden
                    // until filling ends.
                    Excel.Application newExcelApplication = new Excel.Application();
                    newExcelApplication.DisplayAlerts = false;
                    newExcelApplication.Visible = false;

                    string headPath = "C:\\GarriRoAccount\\Reports\\RevenuePost1_p.xls";
                    string bodyPath = "C:\\GarriRoAccount\\Reports\\RevenuePost1.xls";
                    // The template is copied over the working file first, so the original template
                    // is never changed. Excel stays open and visible for the user to print or
                    // save.
                    new Naga_OfficeLib1.Naga_File().CopyFile(bodyPath, headPath, true);

                    try
                    {
                        Excel.Workbook newWorkbook = newExcelApplication.Workbooks.Open(headPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        // The sheet is looked up by the name Sheet1.
                        Excel.Worksheet newWorksheet = (Excel.Worksheet)newWorkbook.Sheets["Sheet1"];
                        try
                        {
                            // Row 4, column 13 gets the receipt number, and row 3, column 1 gets
                            // the long Thai date.
                            newWorksheet.Cells[4, 13] = "No : " + Refer_No.Text;
                            newWorksheet.Cells[3, 1] = (new wr_Lib1.ThaiFunction.ThaiDate(Post_Date.Text)).getLongThaiDate();

                            // The template holds 16 body rows. Each extra counted line inserts one
                            // row above row 10, which also moves the signature cell down by the
                            // same number.
                            if (col > 16)
                            {
                                // Example: a col of 20 inserts 4 rows.
                                nRowPage = col - 16;
                            }

                            int i;
                            cNo = "A10";
                            cDesc = "N10";
                            // The entire row of A10:N10 is the insert point, and each Insert
                            // pushes the rows below it down by one.
                            Excel.Range excelCellrange = newWorksheet.get_Range(cNo, cDesc);
                            Excel.Range workRange = excelCellrange.EntireRow;
                            for (k = 0; k < nRowPage; k++)
                            {
                                 workRange.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                            }
                            

                            // The row total formula is written for row 9 and re-targeted by
                            // swapping every "9" for the row number, so each row sums its own
                            // columns B to J plus L.
                            cNo = "=B9+C9+D9+E9+F9+G9+H9+I9+J9+L9";
                            n = 9;
                            for (i = 0; i < arrHd.Count; i++)
                            {
                                arrTmp = (ArrayList)arrHd[i];
                                cCol = (double[])arrTmp[1];
                                // Column A holds the receipt text. Columns B to J get the nine
                                // sums, each written only when positive, so zero cells stay blank.
                                newWorksheet.Cells[n, 1] = arrTmp[0].ToString();
                                if (cCol[0] > 0) { newWorksheet.Cells[n, 2] = cCol[0].ToString(); }
                                if (cCol[1] > 0) { newWorksheet.Cells[n, 3] = cCol[1].ToString(); }
                                if (cCol[2] > 0) { newWorksheet.Cells[n, 4] = cCol[2].ToString(); }
                                if (cCol[3] > 0) { newWorksheet.Cells[n, 5] = cCol[3].ToString(); }
                                if (cCol[4] > 0) { newWorksheet.Cells[n, 6] = cCol[4].ToString(); }
                                if (cCol[5] > 0) { newWorksheet.Cells[n, 7] = cCol[5].ToString(); }
                                if (cCol[6] > 0) { newWorksheet.Cells[n, 8] = cCol[6].ToString(); }
                                if (cCol[7] > 0) { newWorksheet.Cells[n, 9] = cCol[7].ToString(); }
                                if (cCol[8] > 0) { newWorksheet.Cells[n, 10] = cCol[8].ToString(); }
                                newWorksheet.Cells[n, 14] = arrTmp[2].ToString(); 
                                // The first detail entry shares the group's row and replaces its
                                // remark. The later ones go on their own rows below.
                                if (arrTmp.Count > 3)
                                {
                                    arrD = (ArrayList)arrTmp[3];
                                    newWorksheet.Cells[n, 11] = arrD[0].ToString();
                                    newWorksheet.Cells[n, 12] = arrD[1].ToString();
                                    newWorksheet.Cells[n, 14] = arrD[2].ToString(); 
                                }
                                // Example: on row 12 the formula becomes
                                // "=B12+C12+D12+E12+F12+G12+H12+I12+J12+L12".
                                newWorksheet.Cells[n, 13] = cNo.Replace("9", n.ToString("0").Trim());
                                n++;
                                for (k = 4; k < arrTmp.Count; k++)
                                {
                                    arrD = (ArrayList)arrTmp[k];
                                    newWorksheet.Cells[n, 11] = arrD[0].ToString();
                                    newWorksheet.Cells[n, 12] = arrD[1].ToString();
                                    newWorksheet.Cells[n, 13] = cNo.Replace("9", n.ToString("0").Trim());
                                    newWorksheet.Cells[n, 14] = arrD[2].ToString();
                                    n++;
                                }
                            }

                            // The user's name goes on the signature row, moved down by the number
                            // of inserted rows.
                            newWorksheet.Cells[29 + nRowPage, 1] = "(" + LogonDatas.cUserName.Trim() + ")";


                        }
                        catch (Exception ex)
                        {
                           // An error while filling shows its message, and Excel is still made
                           // visible afterwards.
                           MessageBox.Show(this, ex.Message);
                        }
                   
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                    // The workbook is left open in a visible Excel, and nothing here closes or
                    // quits it.
                    newExcelApplication.Visible = true;
                    this.Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Groups lines by receipt text in the same way as Print1, but chooses the column by
        /// account number through GetCol_RevAcc2 and fills the RevenuePost1_1 template. An account
        /// not in that list gives -1 and becomes a detail line.
        /// </summary>
        private void Print1_1()
        {
            ArrayList arrHd = new ArrayList();
            ArrayList arrTmp;
            ArrayList arrD;
            double[] cCol = new double[13];
            string cNo = "######";
            string cDesc = "";

            int n;
            int col = 0;
            int k;
            DataView view = (DataView)dataGrid1.DataSource;
            DataTable table = view.Table;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                n = -1;
                for (int j = 0; j < arrHd.Count; j++)
                {
                    arrTmp = (ArrayList)arrHd[j];
                    cNo = arrTmp[0].ToString();

                    if (table.Rows[i][1].ToString().Trim().Equals(cNo))
                    {
                        cCol = (double[])arrTmp[1];
                        cDesc = arrTmp[2].ToString();
                        // Column choice here uses the account in cell 2, not the sub-account in
                        // cell 3 that Print1 uses.
                        k = GetCol_RevAcc2(table.Rows[i][2].ToString().Trim());
                        if ((k >= 0) && (k <= 8))
                        {
                            cCol[k] = cCol[k] + (new Val(table.Rows[i][5].ToString())).getDouble();
                            if (cDesc.LastIndexOf(table.Rows[i][7].ToString().Trim()) < 0)
                            {
                                if (cDesc.Length > 0)
                                {
                                    cDesc += ", ";
                                }
                                cDesc += table.Rows[i][7].ToString().Trim();
                            }
                        }
                        else
                        {
                            arrD = new ArrayList();
                            arrD.Add(table.Rows[i][4]);
                            arrD.Add(table.Rows[i][5]);
                            arrD.Add(table.Rows[i][7]);
                            arrD.Add(table.Rows[i][2]);
                            arrTmp.Add(arrD);
                            col++;
                        }

                        arrTmp[1] = cCol;
                        arrTmp[2] = cDesc;
                        arrHd[j] = arrTmp;
                        n = j;
                        break;
                    }
                }
                if (n < 0)
                {
                    arrTmp = new ArrayList();
                    arrTmp.Add(table.Rows[i][1].ToString().Trim());
                    cCol = new double[13];
                    arrTmp.Add(cCol);
                    arrTmp.Add("");
                    cDesc = "";
                    k = GetCol_RevAcc2(table.Rows[i][2].ToString().Trim());
                    if ((k >= 0) && (k <= 8))
                    {
                        cCol[k] = cCol[k] + (new Val(table.Rows[i][5].ToString())).getDouble();
                        cDesc = table.Rows[i][7].ToString().Trim();
                    }
                    else
                    {
                        arrD = new ArrayList();
                        arrD.Add(table.Rows[i][4]);
                        arrD.Add(table.Rows[i][5]);
                        arrD.Add(table.Rows[i][7]);
                        arrD.Add(table.Rows[i][2]);
                        arrTmp.Add(arrD);
                    }
                    arrTmp[1] = cCol;
                    arrTmp[2] = cDesc;
                    arrHd.Add(arrTmp);
                    col++;
                }
            }

            if (col > 0)
            {

                int nRowPage = 0;

                this.Cursor = Cursors.WaitCursor;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");

                Excel.Application newExcelApplication = new Excel.Application();
                newExcelApplication.DisplayAlerts = false;
                newExcelApplication.Visible = false;

                string headPath = "C:\\GarriRoAccount\\Reports\\RevenuePost1_1_p.xls";
                string bodyPath = "C:\\GarriRoAccount\\Reports\\RevenuePost1_1.xls";
                new Naga_OfficeLib1.Naga_File().CopyFile(bodyPath, headPath, true);

                try
                {
                    Excel.Workbook newWorkbook = newExcelApplication.Workbooks.Open(headPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Excel.Worksheet newWorksheet = (Excel.Worksheet)newWorkbook.Sheets["Sheet1"];
                    try
                    {
                        newWorksheet.Cells[4, 13] = "No : " + Refer_No.Text;
                        newWorksheet.Cells[3, 1] = (new wr_Lib1.ThaiFunction.ThaiDate(Post_Date.Text)).getLongThaiDate();

                        if (col > 16)
                        {
                            nRowPage = col - 16;
                        }

                        int i;
                        cNo = "A10";
                        cDesc = "N10";
                        Excel.Range excelCellrange = newWorksheet.get_Range(cNo, cDesc);
                        Excel.Range workRange = excelCellrange.EntireRow;
                        for (k = 0; k < nRowPage; k++)
                        {
                            workRange.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                        }

                        cNo = "=B9+C9+D9+E9+F9+G9+H9+I9+J9+L9";
                        n = 9;
                        for (i = 0; i < arrHd.Count; i++)
                        {
                            arrTmp = (ArrayList)arrHd[i];
                            cCol = (double[])arrTmp[1];
                            newWorksheet.Cells[n, 1] = arrTmp[0].ToString();
                            if (cCol[0] > 0) { newWorksheet.Cells[n, 2] = cCol[0].ToString(); }
                            if (cCol[1] > 0) { newWorksheet.Cells[n, 3] = cCol[1].ToString(); }
                            if (cCol[2] > 0) { newWorksheet.Cells[n, 4] = cCol[2].ToString(); }
                            if (cCol[3] > 0) { newWorksheet.Cells[n, 5] = cCol[3].ToString(); }
                            if (cCol[4] > 0) { newWorksheet.Cells[n, 6] = cCol[4].ToString(); }
                            if (cCol[5] > 0) { newWorksheet.Cells[n, 7] = cCol[5].ToString(); }
                            if (cCol[6] > 0) { newWorksheet.Cells[n, 8] = cCol[6].ToString(); }
                            if (cCol[7] > 0) { newWorksheet.Cells[n, 9] = cCol[7].ToString(); }
                            if (cCol[8] > 0) { newWorksheet.Cells[n, 10] = cCol[8].ToString(); }
                            newWorksheet.Cells[n, 14] = arrTmp[2].ToString();
                            if (arrTmp.Count > 3)
                            {
                                arrD = (ArrayList)arrTmp[3];
                                newWorksheet.Cells[n, 11] = arrD[0].ToString();
                                newWorksheet.Cells[n, 12] = arrD[1].ToString();
                                newWorksheet.Cells[n, 14] = arrD[2].ToString();
                            }
                            newWorksheet.Cells[n, 13] = cNo.Replace("9", n.ToString("0").Trim());
                            n++;
                            for (k = 4; k < arrTmp.Count; k++)
                            {
                                arrD = (ArrayList)arrTmp[k];
                                newWorksheet.Cells[n, 11] = arrD[0].ToString();
                                newWorksheet.Cells[n, 12] = arrD[1].ToString();
                                newWorksheet.Cells[n, 13] = cNo.Replace("9", n.ToString("0").Trim());
                                newWorksheet.Cells[n, 14] = arrD[2].ToString();
                                n++;
                            }
                        }

                        newWorksheet.Cells[29 + nRowPage, 1] = "(" + LogonDatas.cUserName.Trim() + ")";


                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
                newExcelApplication.Visible = true;
                this.Cursor = Cursors.Default;
            }

        }


		
		private void Print2(string cNo)
		{
			// A blank ledger number prints nothing and shows no message.
			if (cNo.Trim().Length > 0)
			{
				DB_MIS1_WS db_MIS = new DB_MIS1_WS();
				DataSet ds = db_MIS.SQLSelect("select * from " 
					+ wr_MISTemplate1.root
					+  ".GL_Book1_Head where GLBook_No='" 
					+ SqlText(cNo) 
					+ "' and chk not in ('x','X')");
					
				DataSet ds2 = db_MIS.SQLSelect("select * from "
					+ wr_MISTemplate1.root
					+ ".GL_Book1_Item where GLBook_No='"
					+ SqlText(cNo) 
					+ "' and chk not in ('x','X') order by GLBook_Count ");
					
				// Only the presence of tables is checked. A head with no rows throws on Rows[0]
				// inside the try block and shows its message.
				if ((ds.Tables.Count > 0) && (ds2.Tables.Count > 0))
				{
					DataTable dt1 = ds.Tables[0];
					DataTable dt2 = ds2.Tables[0];

					string headPath,bodyPath;
				    
				    int i = 0;

					this.Cursor = Cursors.WaitCursor;
					
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
		
					Excel.Application newExcelApplication = new Excel.Application();
					newExcelApplication.DisplayAlerts = false;
					newExcelApplication.Visible = false;

                    headPath = "C:\\GarriRoAccount\\Reports\\AccountPost1_p.xls";
                    bodyPath = "C:\\GarriRoAccount\\Reports\\AccountPost1.xls";
                    new Naga_OfficeLib1.Naga_File().CopyFile(bodyPath, headPath, true);

                    try
                    {
                        Excel.Workbook newWorkbook = newExcelApplication.Workbooks.Open(headPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Worksheet newWorksheet = (Excel.Worksheet)newWorkbook.Sheets["Sheet1"];
                        try
                        {

                            // Shapes 1, 3 and 2 are the three VCType2 marks. Any value other than
                            // "1" or "2" marks shape 2.
                            if (dt1.Rows[0]["VCType2"].ToString() == "1")
                            {
                                newWorksheet.Shapes.Item(1).TextFrame.Characters(0, 0).Text = "X";
                            }
                            else
                            {
                                if (dt1.Rows[0]["VCType2"].ToString() == "2")
                                {
                                    newWorksheet.Shapes.Item(3).TextFrame.Characters(0, 0).Text = "X";
                                }
                                else
                                {
                                    newWorksheet.Shapes.Item(2).TextFrame.Characters(0, 0).Text = "X";
                                }
                            }

                            // Shapes 4 to 8 mark the VCType1 codes, and any other code marks none.
                            switch (dt1.Rows[0]["VCType1"].ToString())
                            {
                                case "RE": newWorksheet.Shapes.Item(4).TextFrame.Characters(0, 0).Text = "X"; break;
                                case "PP": newWorksheet.Shapes.Item(5).TextFrame.Characters(0, 0).Text = "X"; break;
                                case "JV": newWorksheet.Shapes.Item(6).TextFrame.Characters(0, 0).Text = "X"; break;
                                case "JR": newWorksheet.Shapes.Item(7).TextFrame.Characters(0, 0).Text = "X"; break;
                                case "OO": newWorksheet.Shapes.Item(8).TextFrame.Characters(0, 0).Text = "X"; break;
                            }

                            // Substring(3) drops the code, the comma and the space, so "1, abc"
                            // gives "abc".
                            newWorksheet.Cells[1, 1] = "No : " + dt1.Rows[0]["GLBook_No"].ToString() + " (" + cbb_bg_type.Text.Substring(3).Trim() + ")";
                            newWorksheet.Cells[1, 7] = "เลขที่อ้างอิง " + dt1.Rows[0]["GLBook_Voucher"].ToString();
                            newWorksheet.Cells[9, 1] = (new wr_Lib1.ThaiFunction.ThaiDate(dt1.Rows[0]["GLBook_Date"].ToString())).getLongThaiDate();

                            int n = 0 ;
                            string cNo1;
                            string cNoEnd;

                            // The GL template has 13 item rows. Extra items insert rows above row
                            // 14, and the description and signature cells move down by n.
                            if (dt2.Rows.Count > 13) { n = dt2.Rows.Count - 13; }
						
						    cNo1 = "A14";
						    cNoEnd = "G14";
                            Excel.Range excelCellrange1 = newWorksheet.get_Range(cNo1, cNoEnd);
                            Excel.Range workRange = excelCellrange1.EntireRow;
                            // Example: 15 item rows insert 2 rows above row 14.
                            for (int j = 0; j < n; j++)
                            {
                                workRange.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                            }
						
						    // Items start on sheet row 13 and take one row each, in GLBook_Count
						    // order.
						    i = 13;
						    string cDepSuffix = "";
						    for (int j = 0; j < dt2.Rows.Count; j++)
						    {
                                cDepSuffix = "";
                                // A department code other than 0000 in its first four characters
                                // is appended to the line description as "(xxxxx)".
                                if (dt2.Rows[j]["Dep_Id"].ToString().Substring(0, 4) != "0000")
                                {
                                    cDepSuffix = " (" + dt2.Rows[j]["Dep_Id"].ToString().Substring(0, 5) + ")";
                                }
                                
                                // The account goes in column B and the book page in column E.
                                // Debit lines use columns C and F, and credit lines use D and G.
                                newWorksheet.Cells[i, 2] = dt2.Rows[j]["Account_No"].ToString();
                                newWorksheet.Cells[i, 5] = dt2.Rows[j]["P_Book"].ToString();
							    // A line with a positive DR_Amount goes to the debit columns, and
							    // every other line to the credit columns.
							    if ((new Val(dt2.Rows[j]["DR_Amount"].ToString())).getDouble()>0)
							    {
								    newWorksheet.Cells[i, 3] = dt2.Rows[j]["Description"].ToString()+cDepSuffix ;
								    newWorksheet.Cells[i, 6] = dt2.Rows[j]["DR_Amount"].ToString();
							    }
							    else
							    {
								    newWorksheet.Cells[i, 4] = dt2.Rows[j]["Description"].ToString() + cDepSuffix ;
								    newWorksheet.Cells[i, 7] = dt2.Rows[j]["CR_Amount"].ToString();
							    }
							
							    i++;
						    }
						
						    // The description and user-name rows shift down by the number of
						    // inserted rows.
						    newWorksheet.Cells[27 + n, 3] = dt1.Rows[0]["GLBook_Description"].ToString();
						    newWorksheet.Cells[31 + n, 1] = "(" + LogonDatas.cUserName.Trim() + ")";

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex.Message);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                    newExcelApplication.Visible = true;
                    this.Cursor = Cursors.Default;
				}
				else
				{
					// This message appears when either query returns no table.
					MessageBox.Show(this,"ไม่มีข้อมูล!");
				}
			}
		}
		
		/// <summary>
		/// Moves to state "2" and unlocks the controls without checking the current state. A save
		/// then updates the receipt under the number in Refer_No instead of drawing a new one.
		/// </summary>
		private void bt_Edit_Click(object sender, System.EventArgs e)
		{
			cEditStt = "2";
			EnableAllControls();
		}
		
		private void bt_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void bt_mix_Click(object sender, System.EventArgs e)
		{
			DataView view = (DataView) dataGrid1.DataSource;
			DataTable table = view.Table;

			ArrayList aItem = new ArrayList();
			// Selected view indexes are collected in ascending order, so the kept row is the
			// topmost selected one.
			for (int i=0;i<view.Count;i++)
			{
				if (dataGrid1.IsSelected(i))
				{
					aItem.Add(i);
				}
			}
			
			// Merging keeps the first selected row, adds the other amounts into it, and joins in
			// any receipt numbers not already contained in its text. The other selected rows are
			// then deleted.
			if (aItem.Count < 2)
			{
                ErrorBox x1 = new ErrorBox(this, "การรวมรายการจะต้องเลือกรายการมากกว่า 1 รายการ!");
			}
			else
			{
				table.Columns["ItemNo"].ReadOnly = false;
				table.Columns["Acc_No"].ReadOnly = false;
				table.Columns["SubAcc_No"].ReadOnly = false;
				
				int rowNumber = (int) aItem[0];
				string chknoStr = table.Rows[rowNumber][1].ToString().Trim();
				double nAmount = (new Val(table.Rows[rowNumber][5].ToString().Trim())).getDouble(); 

				for (int i=1;i<aItem.Count;i++ )
				{
					// A blank receipt number, or one already contained in the kept text (such as
					// 12 inside 112), is not added again.
					if  ( (table.Rows[(int)aItem[i]][1].ToString().Trim().Length > 0) 
						&& (chknoStr.IndexOf( table.Rows[(int)aItem[i]][1].ToString().Trim() ) < 0 ) ) 
					{
						chknoStr = chknoStr + "," + table.Rows[(int)aItem[i]][1].ToString().Trim() ;
					}
					nAmount += (new Val(table.Rows[(int)aItem[i]][5].ToString().Trim())).getDouble(); 
				}
				table.Rows[rowNumber][1] = chknoStr;
				// The merged amount is stored as a double in CR_AMT.
				table.Rows[rowNumber][5] = nAmount ;
				
				// Deleting from the highest index down keeps the lower indexes valid, and the loop
				// stops before index 0, the kept row.
				for (int i=aItem.Count-1;i>0;i--)
				{
					table.Rows[(int)aItem[i]].Delete();
				}
				
				// The total is not recalculated here, because the amounts were only moved into the
				// kept row.
				rowNumber = 0;
				for (int i=0;i<table.Rows.Count;i++)
				{
					rowNumber ++;
					table.Rows[i][0] = rowNumber.ToString().Trim();
				}

				table.Columns["ItemNo"].ReadOnly = true;
				table.Columns["Acc_No"].ReadOnly = true;
				table.Columns["SubAcc_No"].ReadOnly = true;
				
			}
		}

		private void bt_umix_Click(object sender, System.EventArgs e)
		{
            if (cbb_bg_type.Text.Trim().Length <= 0)
            {
                ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
            }
            else
            {
                // Splitting requires the dialog to return at least two amounts. One row per extra
                // amount is appended at the end and every row below the current one shifts down, so
                // the current row is copied in place once per amount; each copy gets one amount.
                if (dataGrid1.CurrentCell.RowNumber >= 0)
                {
                    // The current row is a view index, equal to the table index in this unsorted
                    // view.
                    int nRow = dataGrid1.CurrentCell.RowNumber;

                    DataView view = (DataView)dataGrid1.DataSource;
                    DataTable table = view.Table;

                    FormVCPay12_IList dLg = new FormVCPay12_IList();
                    // The dialog receives "ItemNo, name" as its caption and the row's amount as
                    // the value to split.
                    dLg.setDatas(table.Rows[nRow][0].ToString()+", "+ table.Rows[nRow][4].ToString(), (new Val(table.Rows[nRow][5].ToString()).getDouble()));

                    dLg.ShowDialog(this);

                    // The result holds the split amounts as doubles, and fewer than two amounts
                    // leaves the grid unchanged.
                    ArrayList aAmount = dLg.getResult();
                    if (aAmount.Count > 1)
                    {
                        table.Columns["ItemNo"].ReadOnly = false;
                        table.Columns["Acc_No"].ReadOnly = false;
                        table.Columns["SubAcc_No"].ReadOnly = false;


                        // One template row is appended for each amount beyond the first.
                        for (int k = 1; k < aAmount.Count; k++)
                        table.Rows.Add(new object[] 
							{ "", "", "" , "" , "" , 0.0, "", "" , "2" , "00000" , "10" });

                        for (int i = table.Rows.Count-1; i>nRow; i--)
                        {
                            for (int  j=0 ; j < table.Columns.Count ; j++)
                            {
                                // Example: with 5 rows, nRow 1 and 3 amounts, the rows grow to 7.
                                // Row 6 copies old row 4, row 5 copies row 3 and row 4 copies row
                                // 2, while rows 3 and 2 both copy row 1. Rows 1 to 3 then hold the
                                // three copies of the split row.
                                table.Rows[i][j] = table.Rows[Math.Max(i - aAmount.Count + 1, nRow)][j] ;
                            }
                        }

                        // The dialog has checked that the amounts add up to the original.
                        for (int k = 0; k < aAmount.Count; k++)
                        table.Rows[nRow + k][5] = (double)aAmount[k];

                        // Renumbering runs over the whole table, because the copies also carried
                        // over their old ItemNo values.
                        nRow = 0;
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            nRow++;
                            table.Rows[i][0] = nRow.ToString().Trim();
                        }

                        table.Columns["ItemNo"].ReadOnly = true;
                        table.Columns["Acc_No"].ReadOnly = true;
                        table.Columns["SubAcc_No"].ReadOnly = true;
                        Recalculate();
                    }
                }
            }
		}

		private void bt_GF_Info_Click(object sender, System.EventArgs e)
		{
            // Only the blank check runs, and nothing else happens when a type is chosen.
            if (cbb_bg_type.Text.Trim().Length <= 0)
            {
                ErrorBox x1 = new ErrorBox(this, "ยังไม่ได้เลือกประเภทงบ!");
            }
		}

		/// <summary>
		/// The sub-account is matched by substring search in a space-separated list. Any code that
		/// occurs in the list text counts as a match, and line 3306 excludes blank codes.
		/// </summary>
		private int GetCol_RevAcc1(string cSubId)
		{
			int retValue = -1;

			if (cSubId.Trim().Length <= 0) { return retValue ; }
			
			// The lists are checked in order, and the first list whose text contains the code
			// wins. For example, "401011" gives 0 and "401021" gives 4.
			if ( "401010 401011 ".IndexOf(cSubId) >=0 ) { retValue = 0; }
			else if ( "4xxxxx ".IndexOf(cSubId) >=0 ) { retValue = 1; }
			else if ( "401013 ".IndexOf(cSubId) >=0 ) { retValue = 2; }
			else if ( "401012 ".IndexOf(cSubId) >=0 ) { retValue = 3; }
			else if ( "401020 401021 ".IndexOf(cSubId) >=0 ) { retValue = 4; }
			else if ( "401022 ".IndexOf(cSubId) >=0 ) { retValue = 5; }
			else if ( "421020 ".IndexOf(cSubId) >=0 ) { retValue = 6; }
			else if ( "4xxxxx ".IndexOf(cSubId) >=0 ) { retValue = 7; }
			else if ( "4xxxxx ".IndexOf(cSubId) >=0 ) { retValue = 8; }
			else
			{
				// A return of 9 makes Print1 print the line as a detail entry instead of adding it
				// to a column.
				retValue = 9;
			}
			
			return retValue;			
		}
		private int GetCol_RevAcc2(string cSubId)
		{

			// Indexes 0 to 8 become print columns. 4307010110 is not listed, so it prints as a
			// detail line.
			string[] SubIdArr = new string[] {"4307010103"
				                                 ,"4307010105"
												 ,"4307010104"
                                                 ,"4307010106"
                                                 ,"4307010107"
                                                 ,"4307010108"
                                                 ,"4307010109"
                                                 ,"4307010111"
                                                 ,"4307010112" } ;
			int retValue = -1;
			// Matching is exact. For example, "4307010105" gives 1, and any account not in the
			// array gives -1.
			for (int i = 0 ; i<SubIdArr.Length;i++)
			{
				if (cSubId == SubIdArr[i])
				{
					retValue = i ;
					break;
				}
			}
			return retValue;			
		}
    }
}
