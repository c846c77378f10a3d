/*
 * Lists unmarked header records from mis.GL_PBook1_Head and opens an editing form for new or
 * selected records. On load it picks the first search type, shows records dated within the last 30
 * days, then writes department and fund lists to text files. A search key longer than two
 * characters filters on the chosen column, and a shorter key falls back to the 30-day list. After
 * the editing dialog closes, and after the delete message, the list reloads with the 30-day
 * default, so any active search is dropped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using wr_Lib1;
using ThaiFunction = wr_Lib1.ThaiFunction;
using wr_DBNAGA1;

namespace ElreLix
{
	/// <summary>
	/// Summary description for Form_PostPay1List.
	/// </summary>
	public class Form_PostPay1_List : wr_FormTemplate1
	{
		private System.Windows.Forms.Button bt_Edit;
		private System.Windows.Forms.Button bt_AddNew;
		private System.Windows.Forms.Button bt_Delete;
		private System.Windows.Forms.ComboBox FindType;
		private System.Windows.Forms.Button cmdFind;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ListView listItem1;
		private System.Windows.Forms.ColumnHeader Refer_No;
		private System.Windows.Forms.ColumnHeader Post_Date;
		private System.Windows.Forms.ColumnHeader Item;
		private System.Windows.Forms.ColumnHeader Remark;
		private System.Windows.Forms.ColumnHeader User;
		private System.Windows.Forms.ColumnHeader Chk;
		private System.Windows.Forms.TextBox FindKey;
		private System.Windows.Forms.ColumnHeader DrAmt;
		private System.Windows.Forms.ColumnHeader PostGL_No;
		private System.Windows.Forms.ColumnHeader Budget;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form_PostPay1_List()
		{
			// Required designer support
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PostPay1_List));
			this.bt_Edit = new System.Windows.Forms.Button();
			this.bt_AddNew = new System.Windows.Forms.Button();
			this.bt_Delete = new System.Windows.Forms.Button();
			this.FindType = new System.Windows.Forms.ComboBox();
			this.cmdFind = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.FindKey = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.listItem1 = new System.Windows.Forms.ListView();
			this.Refer_No = new System.Windows.Forms.ColumnHeader();
			this.Post_Date = new System.Windows.Forms.ColumnHeader();
			this.Item = new System.Windows.Forms.ColumnHeader();
			this.DrAmt = new System.Windows.Forms.ColumnHeader();
			this.Remark = new System.Windows.Forms.ColumnHeader();
			this.PostGL_No = new System.Windows.Forms.ColumnHeader();
			this.User = new System.Windows.Forms.ColumnHeader();
			this.Chk = new System.Windows.Forms.ColumnHeader();
			this.Budget = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// bt_Edit
			// 
			this.bt_Edit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.bt_Edit.Location = new System.Drawing.Point(736, 8);
			this.bt_Edit.Name = "bt_Edit";
			this.bt_Edit.Size = new System.Drawing.Size(88, 40);
			this.bt_Edit.TabIndex = 78;
			this.bt_Edit.Text = "แสดง/แก้ไข";
			this.bt_Edit.UseVisualStyleBackColor = false;
			this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
			// 
			// bt_AddNew
			// 
			this.bt_AddNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.bt_AddNew.Location = new System.Drawing.Point(656, 8);
			this.bt_AddNew.Name = "bt_AddNew";
			this.bt_AddNew.Size = new System.Drawing.Size(72, 40);
			this.bt_AddNew.TabIndex = 77;
			this.bt_AddNew.Text = "เพิ่มใหม่";
			this.bt_AddNew.UseVisualStyleBackColor = false;
			this.bt_AddNew.Click += new System.EventHandler(this.bt_AddNew_Click);
			// 
			// bt_Delete
			// 
			this.bt_Delete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.bt_Delete.Location = new System.Drawing.Point(832, 8);
			this.bt_Delete.Name = "bt_Delete";
			this.bt_Delete.Size = new System.Drawing.Size(72, 40);
			this.bt_Delete.TabIndex = 79;
			this.bt_Delete.Text = "ลบ";
			this.bt_Delete.UseVisualStyleBackColor = false;
			this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
			// 
			// FindType
			// 
			this.FindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FindType.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FindType.Items.AddRange(new object[] {
            "1. เลขที่อ้างอิง",
            "2. วันที่",
            "3. รายการ",
            "4. จำนวน"});
			this.FindType.Location = new System.Drawing.Point(104, 8);
			this.FindType.Name = "FindType";
			this.FindType.Size = new System.Drawing.Size(176, 37);
			this.FindType.TabIndex = 74;
			// 
			// cmdFind
			// 
			this.cmdFind.BackColor = System.Drawing.Color.White;
			this.cmdFind.Image = ((System.Drawing.Image)(resources.GetObject("cmdFind.Image")));
			this.cmdFind.Location = new System.Drawing.Point(576, 8);
			this.cmdFind.Name = "cmdFind";
			this.cmdFind.Size = new System.Drawing.Size(48, 40);
			this.cmdFind.TabIndex = 76;
			this.cmdFind.UseVisualStyleBackColor = false;
			this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label7.Location = new System.Drawing.Point(304, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 32);
			this.label7.TabIndex = 82;
			this.label7.Text = "คำค้น";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FindKey
			// 
			this.FindKey.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.FindKey.Location = new System.Drawing.Point(368, 8);
			this.FindKey.MaxLength = 80;
			this.FindKey.Name = "FindKey";
			this.FindKey.Size = new System.Drawing.Size(204, 37);
			this.FindKey.TabIndex = 75;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label14.Location = new System.Drawing.Point(16, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 32);
			this.label14.TabIndex = 81;
			this.label14.Text = "ค้นหาตาม";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listItem1
			// 
			this.listItem1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Refer_No,
            this.Post_Date,
            this.Item,
            this.DrAmt,
            this.Remark,
            this.PostGL_No,
            this.User,
            this.Chk,
            this.Budget});
			this.listItem1.FullRowSelect = true;
			this.listItem1.GridLines = true;
			this.listItem1.Location = new System.Drawing.Point(8, 56);
			this.listItem1.Name = "listItem1";
			this.listItem1.Size = new System.Drawing.Size(993, 472);
			this.listItem1.TabIndex = 83;
			this.listItem1.UseCompatibleStateImageBehavior = false;
			this.listItem1.View = System.Windows.Forms.View.Details;
			// 
			// Refer_No
			// 
			this.Refer_No.Text = "เลขที่อ้างอิง";
			this.Refer_No.Width = 100;
			// 
			// Post_Date
			// 
			this.Post_Date.Text = "วันที่";
			this.Post_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Post_Date.Width = 100;
			// 
			// Item
			// 
			this.Item.Text = "รายการ";
			this.Item.Width = 250;
			// 
			// DrAmt
			// 
			this.DrAmt.Text = "จำนวนเงินที่จ่าย";
			this.DrAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.DrAmt.Width = 100;
			// 
			// Remark
			// 
			this.Remark.Text = "หมายเหตุ";
			this.Remark.Width = 200;
			// 
			// PostGL_No
			// 
			this.PostGL_No.Text = "เลขที่การลงบัญชี";
			this.PostGL_No.Width = 120;
			// 
			// User
			// 
			this.User.Text = "User";
			this.User.Width = 0;
			// 
			// Chk
			// 
			this.Chk.Text = "Chk";
			this.Chk.Width = 0;
			// 
			// Budget
			// 
			this.Budget.Text = "ประเภทงบ";
			this.Budget.Width = 100;
			// 
			// Form_PostPay1_List
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(1002, 534);
			this.Controls.Add(this.listItem1);
			this.Controls.Add(this.bt_Edit);
			this.Controls.Add(this.bt_AddNew);
			this.Controls.Add(this.bt_Delete);
			this.Controls.Add(this.FindType);
			this.Controls.Add(this.cmdFind);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.FindKey);
			this.Controls.Add(this.label14);
			this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.Name = "Form_PostPay1_List";
			this.Text = "รายการบันทีกรายการจ่ายเงิน";
			this.Load += new System.EventHandler(this.Form_PostPay1_List_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#region  *** Event Handling ***

		private void cmdFind_Click(object sender, System.EventArgs e)
		{
			// Keys of one or two characters, such as "50", count as no key and show the 30-day
			// list; "500" is searched.
			if(FindKey.Text.Trim().Length>2)
			{
				LoadDatas(FindKey.Text.Trim());
			}
			else
			{
				LoadDatas("");
			}		
		}


		#endregion


		#region  *** NetGeneric ***

		/// <summary>
		/// cKey only chooses between the filtered and the default query; the filter text itself is
		/// read again from FindKey.
		/// </summary>
		private void LoadDatas(string cKey)
		{
			bool bLoadstatus=false;
			this.listItem1.Items.Clear();
			
			// Only the leading digit of the chosen item picks the column. FindType is a drop-down
			// list, so it always holds one of its items once Load has chosen one.
			string cFindType=FindType.Text.Substring(0,1);
			string cSql=" ";
			// Single quotes are doubled so that a key such as it's stays inside the quoted LIKE
			// pattern.
			string cFindKey=FindKey.Text.Trim().Replace("'","''");

			//==เลขที่อ้างอิง==
			if(cFindType=="1") cSql=" PSBook_No like '%"+cFindKey+"%' " ;
			//==วันที่==
			if(cFindType=="2") cSql=" PSBook_Date like '%"+cFindKey+"%' " ;
			//==รายการ==
			if(cFindType=="3") cSql=" PSBook_Description like '%"+cFindKey+"%' " ;
			//==จำนวน==
			if(cFindType=="4")
			{
				// Parsing uses the invariant culture, so "1,500.50" becomes DR_Amount=1500.50.
				// Non-numeric text gives 1=0, which matches no row and leads to the not-found
				// message.
				decimal dAmount;
				if(decimal.TryParse(FindKey.Text.Trim(),NumberStyles.Number,CultureInfo.InvariantCulture,out dAmount))
					cSql=" DR_Amount="+dAmount.ToString(CultureInfo.InvariantCulture)+" " ;
				else
					cSql=" 1=0 " ;
			}

			// Takes today as a Thai date, converts it to a DateTime, steps back 30 days, and turns
			// the result back into a Thai date string for the lower bound.
			ThaiFunction.ThaiDate th1=new ThaiFunction.ThaiDate();
			DateTime dt1=th1.ConvertThaiToEng(th1.getThaiDate());
			dt1=dt1.AddDays(-30);
			string cBefore=new ThaiFunction.ThaiDate(dt1).getStringThaiDate();
		
			//รับ connection string...
			DB_MIS1_WS db1=new DB_MIS1_WS();
			DataSet ds;
			if(cKey.Length>0)
			{
				ds=db1.SQLSelect("select * from mis.GL_PBook1_Head where chk not  in ('x','X') and "+cSql);
			}
			else
			{
				// The substrings reorder a date text such as 05/03/2567 into 25670305. The
				// comparison is therefore textual and orders correctly only when cBefore has the
				// same year-month-day digits; the > leaves out the cut-off day.
				ds=db1.SQLSelect("select * from mis.GL_PBook1_Head where chk not in ('x','X') and (substring(PSBook_Date,7,4)+substring(PSBook_Date,4,2)+substring(PSBook_Date,1,2)>'"+cBefore+"')");
			}
		
			if (ds.Tables.Count>0)
			{
				try
				{
					if(ds.Tables[0].Rows.Count>0)
					{
						// Sub-items follow the column order, so Pay_Id appears under the Remark
						// header, and User_Id and Chk fill zero-width columns.
						for(int i=0;i<ds.Tables[0].Rows.Count;i++)
						{
							ListViewItem lv1;
							lv1=new ListViewItem(ds.Tables[0].Rows[i]["PSBook_No"].ToString());
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["PSBook_Date"].ToString());
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["PSBook_Description"].ToString());
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["DR_Amount"].ToString());
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["Pay_Id"].ToString());      
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["GLBook_No"].ToString());      
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["User_Id"].ToString());
							lv1.SubItems.Add(ds.Tables[0].Rows[i]["Chk"].ToString());
							lv1.SubItems.Add(new wr_ACBookType().GBName(ds.Tables[0].Rows[i]["BudgetType_Id"].ToString()));

							listItem1.Items.Add(lv1);

							bLoadstatus=true;	
						}//end for...
					}
				}
				catch(Exception e)
				{
					MessageBox.Show("Error : "+e.Message  );
				}
			}//end if (ds.Tables.Count>0)...

			// Only a keyed search reports an empty result; an empty default list shows no message.
			if(cKey.Length>0)
			{
				if(!bLoadstatus) 
				{
					MessageBox.Show(this,"ไม่พบข้อมูล!");
				}
			}

		}
		
		private void bt_AddNew_Click(object sender, System.EventArgs e)
		{
			// Add and edit both pass the inherited user and meta fields and call LoadDatasStart
			// before the dialog is shown; edit also loads the chosen record.
			Form_PostPay1 fm1=new Form_PostPay1();
			fm1.setUserDatas(cUserId,cUserName,cUserRight,cUserDep,cUserType);
			fm1.setMetaDatas(cBudgetYear,cBudgetType_Id,dAccStart_Date,dAccStop_Date,cRoundNo);
			fm1.LoadDatasStart();
			fm1.ShowDialog(this);

			LoadDatas("");
		}

		private void bt_Edit_Click(object sender, System.EventArgs e)
		{
			if (listItem1.SelectedItems.Count>0)
			{
				Form_PostPay1 fm1=new Form_PostPay1();
				fm1.setUserDatas(cUserId,cUserName,cUserRight,cUserDep,cUserType);
				fm1.setMetaDatas(cBudgetYear,cBudgetType_Id,dAccStart_Date,dAccStop_Date,cRoundNo);
				fm1.LoadDatasStart();
				// Column 0 holds PSBook_No, which keys the record in the editing form.
				fm1.LoadDatas(listItem1.SelectedItems[0].SubItems[0].Text);
				fm1.ShowDialog(this);
		
				LoadDatas("");
			}//end if
	
		}

		private void bt_Delete_Click(object sender, System.EventArgs e)
		{
			// Nothing is deleted here; the handler only shows the message and reloads the list.
			MessageBox.Show("ให้ไปลบที่หน้าจอการลงบัญชี นะครับ!");
	
			LoadDatas("");
		}


		#endregion

		private void Form_PostPay1_List_Load(object sender, System.EventArgs e)
		{
			//===ค้นหาตาม===
			wr_ComboBox cb1=new wr_ComboBox();
			// A search type must be chosen before LoadDatas runs, because it takes the first
			// character of FindType.Text.
			cb1.setValue(FindType,"1");

			LoadDatas("");	
		
			//LoadDatas() แล้วค่อย Call LoadHotDatas()
			LoadHotDatas();
		}

		/// <summary>
		/// Each query writes its own file in the working directory, replacing any earlier copy with
		/// one "id, name" line per row. Errors are swallowed per block, so a failed department
		/// query still lets the fund file be written.
		/// </summary>
		private void LoadHotDatas()
		{
			DB_MIS1_WS db1 = new DB_MIS1_WS();

			//===แผนก...
			DataSet ds;
			System.IO.StreamWriter st1;
			try
			{
				// The pattern '__000' matches any two characters followed by 000, such as 12000.
				ds=db1.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");
				st1 =System.IO.File.CreateText("tmp_department.txt");
				if (ds.Tables.Count>0 &&ds.Tables[0].Rows.Count>0)
				{	
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						st1.WriteLine(ds.Tables[0].Rows[i]["Dep_Id"].ToString()+", "+ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
					}//end for...
				}
				st1.Close();
			}
			catch
			{
			}

			//===กองทุน...
			try
			{
				ds = db1.SQLSelect("select * from mis.Fund order by Fund_id ");
				st1 =System.IO.File.CreateText("tmp_fund.txt");
				if (ds.Tables.Count>0 &&ds.Tables[0].Rows.Count>0)
				{	
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						st1.WriteLine(ds.Tables[0].Rows[i]["Fund_Id"].ToString()+", "+ds.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
					}//end for...
				}
				st1.Close();
			}
			catch
			{
			}


		}//end LoadHotDatas()...



	}//end Form
}
