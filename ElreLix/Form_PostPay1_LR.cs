/*
 * Shows a list of rows, filled by the caller, with check boxes, and hands back the rows the user
 * ticked. The caller fills the list through ClearList and AddItems, shows the form, and after it
 * closes reads GetCheckItems. OK replaces the stored selection, and Cancel closes without changing
 * it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElreLix
{
	/// <summary>
	/// Summary description for Form_PostPay1_LR.
	/// </summary>
	public class Form_PostPay1_LR : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listItem1;
		private System.Windows.Forms.ColumnHeader Refer_No;
		private System.Windows.Forms.ColumnHeader Post_Date;
		private System.Windows.Forms.ColumnHeader Item;
		private System.Windows.Forms.ColumnHeader DrAmt;
		private System.Windows.Forms.ColumnHeader Remark;
		private System.Windows.Forms.ColumnHeader PostGL_No;
		private System.Windows.Forms.ColumnHeader Chk;
		/// <summary>
		/// Holds the rows ticked at the last successful OK. It starts empty and is replaced only
		/// when OK is pressed with at least one row checked.
		/// </summary>
		private System.Collections.ArrayList aRet=new ArrayList();
		private System.Windows.Forms.ColumnHeader Doc_No;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.ColumnHeader Account_No;
		private System.Windows.Forms.ColumnHeader SubAccount_Id;
		private System.Windows.Forms.ColumnHeader Account_Name;
		private System.Windows.Forms.ColumnHeader P_Book;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form_PostPay1_LR()
		{
			InitializeComponent();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.listItem1 = new System.Windows.Forms.ListView();
			this.Refer_No = new System.Windows.Forms.ColumnHeader();
			this.Post_Date = new System.Windows.Forms.ColumnHeader();
			this.Doc_No = new System.Windows.Forms.ColumnHeader();
			this.DrAmt = new System.Windows.Forms.ColumnHeader();
			this.Item = new System.Windows.Forms.ColumnHeader();
			this.PostGL_No = new System.Windows.Forms.ColumnHeader();
			this.Remark = new System.Windows.Forms.ColumnHeader();
			this.Chk = new System.Windows.Forms.ColumnHeader();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.Account_No = new System.Windows.Forms.ColumnHeader();
			this.SubAccount_Id = new System.Windows.Forms.ColumnHeader();
			this.Account_Name = new System.Windows.Forms.ColumnHeader();
			this.P_Book = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listItem1
			// 
			this.listItem1.CheckBoxes = true;
			this.listItem1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Refer_No,
            this.Post_Date,
            this.Doc_No,
            this.DrAmt,
            this.Item,
            this.PostGL_No,
            this.Account_No,
            this.SubAccount_Id,
            this.Account_Name,
            this.P_Book,
            this.Remark,
            this.Chk});
			this.listItem1.FullRowSelect = true;
			this.listItem1.GridLines = true;
			this.listItem1.Location = new System.Drawing.Point(8, 8);
			this.listItem1.Name = "listItem1";
			this.listItem1.Size = new System.Drawing.Size(832, 376);
			this.listItem1.TabIndex = 0;
			this.listItem1.View = System.Windows.Forms.View.Details;
			// 
			// Refer_No
			// 
			this.Refer_No.Text = "เลขที่อ้างอิง";
			this.Refer_No.Width = 120;
			// 
			// Post_Date
			// 
			this.Post_Date.Text = "วันที่";
			this.Post_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Post_Date.Width = 104;
			// 
			// Doc_No
			// 
			this.Doc_No.Text = "เลขที่เอกสาร";
			this.Doc_No.Width = 130;
			// 
			// DrAmt
			// 
			this.DrAmt.Text = "จำนวนเงินที่รับ";
			this.DrAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.DrAmt.Width = 150;
			// 
			// Item
			// 
			this.Item.Text = "รายการ";
			this.Item.Width = 300;
			// 
			// PostGL_No
			// 
			this.PostGL_No.Text = "เลขที่การลงบัญชี";
			this.PostGL_No.Width = 200;
			// 
			// Remark
			// 
			this.Remark.Text = "หมายเหตุ";
			this.Remark.Width = 0;
			// 
			// Chk
			// 
			this.Chk.Text = "Chk";
			this.Chk.Width = 0;
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_cancel.Location = new System.Drawing.Point(488, 392);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(136, 40);
			this.bt_cancel.TabIndex = 2;
			this.bt_cancel.Text = "ยกเลิก";
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bt_ok.Location = new System.Drawing.Point(208, 392);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(136, 40);
			this.bt_ok.TabIndex = 1;
			this.bt_ok.Text = "ตกลง";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// Account_No
			// 
			this.Account_No.Width = 0;
			// 
			// SubAccount_Id
			// 
			this.SubAccount_Id.Width = 0;
			// 
			// Account_Name
			// 
			this.Account_Name.Width = 0;
			// 
			// P_Book
			// 
			this.P_Book.Width = 0;
			// 
			// Form_PostPay1_LR
			// 
			this.AcceptButton = this.bt_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(848, 438);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.listItem1);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "Form_PostPay1_LR";
			this.Text = "รายการจัดเก็บรายได้";
			this.Load += new System.EventHandler(this.Form_PostPay1_LR_Load);
			this.ResumeLayout(false);

		}
		#region ListView Interface

		public void ClearList()
		{
			this.listItem1.Items.Clear();
		}

		/// <summary>
		/// Sub-items are read in column order: after the reference come date, document, amount,
		/// item and posting number, then four zero-width columns, remark and Chk, which stay in the
		/// item but are not visible.
		/// </summary>
		public void AddItems(ListViewItem lv)
		{
			this.listItem1.Items.Add(lv);
		}

		/// <summary>
		/// Returns the field itself, not a copy, so a later OK clears and refills the list the
		/// caller already holds.
		/// </summary>
		public ArrayList GetCheckItems()
		{
			return this.aRet;
		}

		#endregion


		private void Form_PostPay1_LR_Load(object sender, System.EventArgs e)
		{
		
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			// With nothing checked the click does nothing and the form stays open.
			if (listItem1.CheckedItems.Count>0)
			{
				aRet.Clear();
				
				for(int i=0;i<listItem1.CheckedItems.Count;i++)
				{
					aRet.Add(listItem1.CheckedItems[i]);
				}//end for
				this.Close();	
			}//end if
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}





	}//end Form
}
