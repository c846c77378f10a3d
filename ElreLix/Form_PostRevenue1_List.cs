/*
 * Lists records from mis.GL_RBook1_Head in a ListView and opens Form_PostRevenue1 to add or edit
 * one of them. On load it selects the first search type, fills the list with recent rows and
 * writes department and fund lookup files. cmdFind calls LoadDatas with either the search key or
 * an empty key. LoadDatas builds a WHERE condition from the FindType choice and the FindKey text
 * when a key is given, or otherwise a 30-day date window, and then maps each returned row to a
 * list item. Add and edit open the detail form modally and reload the recent-rows list when it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1;
using wr_DBNAGA1;
using System.Data;

namespace ElreLix
{
    public class Form_PostRevenue1_List : wr_FormTemplate1 
    {
        private Button bt_Delete;
        private ColumnHeader CrAmt;
        /// <summary>
        /// The User and Chk columns have width 0, so they carry each row's User_Id and Chk values
        /// without showing them.
        /// </summary>
        private ColumnHeader User;
        private Button bt_Edit;
        private Button bt_AddNew;
        private ComboBox FindType;
        private ColumnHeader Chk;
        /// <summary>
        /// The subitem order in LoadDatas must match the column order set in InitializeComponent;
        /// bt_Edit_Click reads subitem 0 as the record number.
        /// </summary>
        private ListView listItem1;
        private Button cmdFind;
        private Label label7;
        private TextBox FindKey;
        private Label label14;
        private ColumnHeader Refer_No;
        private ColumnHeader Post_Date;
        private ColumnHeader Item;
        private ColumnHeader Remark;
        private ColumnHeader PostGL_No;
        private ColumnHeader Budget;
        private System.ComponentModel.Container components = null;

        public Form_PostRevenue1_List()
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
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PostRevenue1_List));
            this.bt_Delete = new System.Windows.Forms.Button();
            this.CrAmt = new System.Windows.Forms.ColumnHeader();
            this.User = new System.Windows.Forms.ColumnHeader();
            this.bt_Edit = new System.Windows.Forms.Button();
            this.bt_AddNew = new System.Windows.Forms.Button();
            this.FindType = new System.Windows.Forms.ComboBox();
            this.Chk = new System.Windows.Forms.ColumnHeader();
            this.Refer_No = new System.Windows.Forms.ColumnHeader();
            this.listItem1 = new System.Windows.Forms.ListView();
            this.Post_Date = new System.Windows.Forms.ColumnHeader();
            this.Item = new System.Windows.Forms.ColumnHeader();
            this.Remark = new System.Windows.Forms.ColumnHeader();
            this.PostGL_No = new System.Windows.Forms.ColumnHeader();
            this.cmdFind = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.FindKey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Budget = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // bt_Delete
            // 
            this.bt_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bt_Delete.Location = new System.Drawing.Point(832, 8);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(72, 40);
            this.bt_Delete.TabIndex = 5;
            this.bt_Delete.Text = "ลบ";
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // CrAmt
            // 
            this.CrAmt.Text = "จำนวนเงินที่รับ";
            this.CrAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CrAmt.Width = 100;
            // 
            // User
            // 
            this.User.Text = "User";
            this.User.Width = 0;
            // 
            // bt_Edit
            // 
            this.bt_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_Edit.Location = new System.Drawing.Point(736, 8);
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.Size = new System.Drawing.Size(88, 40);
            this.bt_Edit.TabIndex = 4;
            this.bt_Edit.Text = "แสดง/แก้ไข";
            this.bt_Edit.UseVisualStyleBackColor = false;
            this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
            // 
            // bt_AddNew
            // 
            this.bt_AddNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.bt_AddNew.Location = new System.Drawing.Point(656, 8);
            this.bt_AddNew.Name = "bt_AddNew";
            this.bt_AddNew.Size = new System.Drawing.Size(72, 40);
            this.bt_AddNew.TabIndex = 3;
            this.bt_AddNew.Text = "เพิ่มใหม่";
            this.bt_AddNew.UseVisualStyleBackColor = false;
            this.bt_AddNew.Click += new System.EventHandler(this.bt_AddNew_Click);
            // 
            // FindType
            // 
            this.FindType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FindType.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FindType.Items.AddRange(new object[] {
            "1. เลขที่อ้างอิง",
            "2. วันที่",
            "3. รายการ",
            "4. จำนวน"});
            this.FindType.Location = new System.Drawing.Point(104, 8);
            this.FindType.Name = "FindType";
            this.FindType.Size = new System.Drawing.Size(176, 37);
            this.FindType.TabIndex = 0;
            // 
            // Chk
            // 
            this.Chk.Text = "Chk";
            this.Chk.Width = 0;
            // 
            // Refer_No
            // 
            this.Refer_No.Text = "เลขที่อ้างอิง";
            this.Refer_No.Width = 100;
            // 
            // listItem1
            // 
            this.listItem1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Refer_No,
            this.Post_Date,
            this.Item,
            this.CrAmt,
            this.Remark,
            this.PostGL_No,
            this.User,
            this.Chk,
            this.Budget});
            this.listItem1.FullRowSelect = true;
            this.listItem1.GridLines = true;
            this.listItem1.Location = new System.Drawing.Point(8, 56);
            this.listItem1.Name = "listItem1";
            this.listItem1.Size = new System.Drawing.Size(989, 472);
            this.listItem1.TabIndex = 6;
            this.listItem1.UseCompatibleStateImageBehavior = false;
            this.listItem1.View = System.Windows.Forms.View.Details;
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
            // cmdFind
            // 
            this.cmdFind.BackColor = System.Drawing.Color.White;
            this.cmdFind.Image = ((System.Drawing.Image)(resources.GetObject("cmdFind.Image")));
            this.cmdFind.Location = new System.Drawing.Point(576, 8);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(48, 40);
            this.cmdFind.TabIndex = 2;
            this.cmdFind.UseVisualStyleBackColor = false;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(304, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 32);
            this.label7.TabIndex = 73;
            this.label7.Text = "คำค้น";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FindKey
            // 
            this.FindKey.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FindKey.Location = new System.Drawing.Point(368, 8);
            this.FindKey.MaxLength = 80;
            this.FindKey.Name = "FindKey";
            this.FindKey.Size = new System.Drawing.Size(204, 37);
            this.FindKey.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(16, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 72;
            this.label14.Text = "ค้นหาตาม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Budget
            // 
            this.Budget.Text = "ประเภทงบ";
            this.Budget.Width = 100;
            // 
            // Form_PostRevenue1_List
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1004, 534);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Edit);
            this.Controls.Add(this.bt_AddNew);
            this.Controls.Add(this.FindType);
            this.Controls.Add(this.listItem1);
            this.Controls.Add(this.cmdFind);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.FindKey);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "Form_PostRevenue1_List";
            this.Text = "รายการบันทึกรายการรับเงิน";
            this.Load += new System.EventHandler(this.Form_PostRevenue1_List_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void cmdFind_Click(object sender, EventArgs e)
        {
            // Keys of three or more characters after trimming run a search. Shorter input, such as
            // "ab", falls back to the recent-rows list and shows no not-found message.
            if (FindKey.Text.Trim().Length > 2)
            {
                LoadDatas(FindKey.Text.Trim());
            }
            else
            {
                LoadDatas("");
            }
        }
        /// <summary>
        /// cKey only chooses between the search query and the recent-rows query. The search
        /// condition itself is rebuilt from FindKey.Text, so a caller passing a non-empty key must
        /// also have that key in FindKey.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            bool IsOk=false;

            listItem1.Items.Clear();
            // The search column comes from the first character of the item text, such as "1. ...".
            // FindType is a drop-down list, so once the Load handler has selected an item it
            // always holds one.
            string cType = FindType.Text.Substring(0, 1);
            string cFind = " ";
            // Doubling each single quote keeps text such as O'Neil (sent as O''Neil) inside the
            // quoted LIKE literal.
            string cText = FindKey.Text.Trim().Replace("'", "''");
            switch (cType)
            { 
                case "1":
                    cFind = " PSBook_No like '%" + cText + "%' ";
                    break;
                case "2":
                    cFind = " PSBook_Date like '%" + cText + "%' ";
                    break;
                case "3":
                    cFind = " PSBook_Description like '%" + cText + "%' ";
                    break;
                case "4":
                    decimal nAmount;
                    // An amount search needs the whole key to parse as a number. Invariant
                    // formatting writes the value into the SQL with a dot as the decimal
                    // separator.
                    if (decimal.TryParse(FindKey.Text.Trim(), out nAmount))
                    {
                        cFind = " CR_Amount=" + nAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                    }
                    else
                    {
                        // An unparseable amount such as "abc" gives a condition that matches no
                        // rows, so the not-found message is shown.
                        cFind = " 1=0 ";
                    }
                    break;
            }
            // Computes a cutoff 30 days before today and formats it through the ThaiDate helper
            // for the date window used by the recent-rows query.
            wr_Lib1.ThaiFunction.ThaiDate cDateNow = new wr_Lib1.ThaiFunction.ThaiDate();
            DateTime dStartDate = cDateNow.ConvertThaiToEng(cDateNow.getThaiDate());
            dStartDate = dStartDate.AddDays(-30);   // 1 เดือน
            string cStart = (new wr_Lib1.ThaiFunction.ThaiDate(dStartDate)).getStringThaiDate();
     
            DB_MIS1_WS cDB = new DB_MIS1_WS();
            DataSet dT;
            if (cKey.Length >0)
            {
                 // Both queries exclude rows whose chk is x or X.
                 dT = cDB.SQLSelect(
                " select * "+
                " from mis.GL_RBook1_Head "+
                " where chk not  in ('x','X') and " +
                cFind);
            }
            else
            {
                 // The substrings take positions 7-10, 4-5 and 1-2, turning a stored dd/mm/yyyy
                 // date into yyyymmdd, so a plain string comparison against cStart orders by date.
                 // This holds only if cStart has the same eight-digit year-month-day form.
                 dT = cDB.SQLSelect(
                " select * "+
                " from mis.GL_RBook1_Head "+
                " where chk not in ('x','X') and (substring(PSBook_Date,7,4)+substring(PSBook_Date,4,2)+substring(PSBook_Date,1,2)>'"+cStart+"')");
            }
            if (dT.Tables.Count > 0)
            {
                try
                {
                    // IsOk becomes true only when at least one row was added. An exception while
                    // filling the list leaves it false.
                    if (dT.Tables[0].Rows.Count > 0)
                    {
                        ListViewItem Item;
                        for (int i = 0; i < dT.Tables[0].Rows.Count; i++)
                        {
                            Item = new ListViewItem(dT.Tables[0].Rows[i]["PSBook_No"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["PSBook_Date"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["PSBook_Description"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["CR_Amount"].ToString());
                            // Pay_Id fills the fifth column, which is the Remark column.
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["Pay_Id"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["GLBook_No"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["User_Id"].ToString());
                            Item.SubItems.Add(dT.Tables[0].Rows[i]["Chk"].ToString());
                            // The Budget column shows the name GBName returns for BudgetType_Id
                            // rather than the raw id. A new wr_ACBookType is created for each row.
                            Item.SubItems.Add(new wr_ACBookType().GBName(dT.Tables[0].Rows[i]["BudgetType_Id"].ToString()));
                            listItem1.Items.Add(Item);
                        }
                        IsOk = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error : " + ex.Message);
                }
            }
            // The not-found message is shown only for searches; an empty recent-rows list stays
            // silent.
            if (cKey.Length > 0)
            {
                if (!IsOk)
                {
                    MessageBox.Show(this,"ไม่พบข้อมูล!");
                }
            }
        }

        /// <summary>
        /// The detail form needs its user data and meta data set, then LoadDatasStart, before it is
        /// shown. These values come from fields inherited from wr_FormTemplate1.
        /// </summary>
        private void bt_AddNew_Click(object sender, EventArgs e)
        {
            Form_PostRevenue1 fDetail = new Form_PostRevenue1();
            fDetail.setUserDatas(this.cUserId, this.cUserName, this.cUserRight, this.cUserDep, this.cUserType);
            fDetail.setMetaDatas(this.cBudgetYear, this.cBudgetType_Id, this.dAccStart_Date, this.dAccStop_Date,this.cRoundNo);
            fDetail.LoadDatasStart();
            fDetail.ShowDialog(this);
            // ShowDialog blocks until the detail form closes, so this reload sees any changes made
            // there. It reloads the recent-rows list, not the last search.
            LoadDatas("");
        }

        private void bt_Edit_Click(object sender, EventArgs e)
        {
            if (listItem1.SelectedItems.Count > 0)
            {
                Form_PostRevenue1 fDetail = new Form_PostRevenue1();
                fDetail.setUserDatas(this.cUserId, this.cUserName, this.cUserRight, this.cUserDep, this.cUserType);
                fDetail.setMetaDatas(this.cBudgetYear, this.cBudgetType_Id, this.dAccStart_Date, this.dAccStop_Date, this.cRoundNo);
                fDetail.LoadDatasStart();
                // Subitem 0 holds PSBook_No, which identifies the record. It is loaded after
                // LoadDatasStart has prepared the form.
                fDetail.LoadDatas(listItem1.SelectedItems[0].SubItems[0].Text);
                fDetail.ShowDialog(this);
                LoadDatas("");
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted here; the handler only shows a message and refreshes the list.
            MessageBox.Show("ให้ไปลบที่หน้าจอการลงบัญชี นะครับ!");
            LoadDatas("");
        }

        private void Form_PostRevenue1_List_Load(object sender, EventArgs e)
        {
            // FindType must hold an item before LoadDatas runs, because LoadDatas takes the first
            // character of its text.
            new wr_ComboBox().setValue(FindType, "1");
            this.LoadDatas("");
            this.LoadHotDatas();
        }

        /// <summary>
        /// Writes two lookup text files in the working directory, one "Id, Name" line per row,
        /// replacing any earlier content.
        /// </summary>
        private void LoadHotDatas()
        {
            DB_MIS1_WS cDB = new DB_MIS1_WS();
            DataSet dT;
            try
            {

            // In LIKE each underscore matches exactly one character, so only five-character ids
            // ending in 000, such as 12000, are written.
            dT = cDB.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");

                System.IO.StreamWriter SW = new System.IO.StreamWriter("tmp_department.txt");
                if (dT.Tables.Count>0 && dT.Tables[0].Rows.Count>0) {
                    for (int r = 0; r < dT.Tables[0].Rows.Count; r++) {
                        SW.WriteLine(dT.Tables[0].Rows[r]["Dep_Id"].ToString() + ", " + dT.Tables[0].Rows[r]["Dep_Name"].ToString().Trim());
                    }
                }
                SW.Close();
            }
            catch { }
            try
            {
                dT = cDB.SQLSelect("select * from mis.Fund order by Fund_id ");

                System.IO.StreamWriter SW = new System.IO.StreamWriter("tmp_fund.txt");
                if (dT.Tables.Count > 0 && dT.Tables[0].Rows.Count > 0)
                {
                    for (int r = 0; r < dT.Tables[0].Rows.Count; r++)
                    {
                        SW.WriteLine(dT.Tables[0].Rows[r]["Fund_Id"].ToString() + ", " + dT.Tables[0].Rows[r]["Fund_Name"].ToString().Trim());
                    }
                }
                SW.Close();
            }
            catch { }
        }

    }
}
