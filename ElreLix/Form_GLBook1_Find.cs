/*
 * Searches the ledger-entry head table for one budget year and shows the chosen entry's lines in a
 * second list. On load and on each Find click, LoadDatas empties both lists, builds an optional
 * filter from the find type and the key, and fills the upper list. Selecting a row there makes
 * listItem1_SelectedIndexChanged pass that row's first-column text to LoadItems, which refills the
 * lower list. The lower list is emptied whenever the upper list is reloaded or its selection
 * changes, so it shows either nothing or the lines of the current selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Finds ledger entries (mis.GL_Book1_Head) of the budget year given by setMetaDatas and
    /// shows the lines (mis.GL_Book1_Item) of the selected entry. Look only: entries are made by
    /// the receipt- and payment-side screens.
    /// </summary>
    public class Form_GLBook1_Find : wr_FormTemplate1
    {
        /// <summary>
        /// Its text's first character, not its index, picks the search column in LoadDatas.
        /// </summary>
        private ComboBox FindType;
        /// <summary>
        /// One row per entry head; column 0 holds GLBook_No, which is the key LoadItems is called
        /// with.
        /// </summary>
        private ListView listItem1;
        /// <summary>
        /// Lines of the entry selected in listItem1, refilled by LoadItems on each selection
        /// change.
        /// </summary>
        private ListView listItem2;
        private Button cmdFind;
        private Label label7;
        /// <summary>
        /// Trimmed before use; an empty key lists the whole year with no filter.
        /// </summary>
        private TextBox FindKey;
        private Label label14;
        private ColumnHeader GLBook_No;
        private ColumnHeader GLBook_Date;
        private ColumnHeader VCType1;
        private ColumnHeader GLBook_Description;
        private ColumnHeader DR_Amount;
        private ColumnHeader CR_Amount;
        private ColumnHeader User;
        private ColumnHeader GLBook_Count;
        private ColumnHeader Account_No;
        private ColumnHeader Account_Name;
        private ColumnHeader SubAcc_Id;
        private ColumnHeader SubAcc_Name;
        private ColumnHeader Description;
        private ColumnHeader Item_DR_Amount;
        private ColumnHeader Item_CR_Amount;
        private System.ComponentModel.Container components = null;

        public Form_GLBook1_Find()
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
        private void InitializeComponent()
        {
            this.FindType = new System.Windows.Forms.ComboBox();
            this.listItem1 = new System.Windows.Forms.ListView();
            this.listItem2 = new System.Windows.Forms.ListView();
            this.GLBook_No = new System.Windows.Forms.ColumnHeader();
            this.GLBook_Date = new System.Windows.Forms.ColumnHeader();
            this.VCType1 = new System.Windows.Forms.ColumnHeader();
            this.GLBook_Description = new System.Windows.Forms.ColumnHeader();
            this.DR_Amount = new System.Windows.Forms.ColumnHeader();
            this.CR_Amount = new System.Windows.Forms.ColumnHeader();
            this.User = new System.Windows.Forms.ColumnHeader();
            this.GLBook_Count = new System.Windows.Forms.ColumnHeader();
            this.Account_No = new System.Windows.Forms.ColumnHeader();
            this.Account_Name = new System.Windows.Forms.ColumnHeader();
            this.SubAcc_Id = new System.Windows.Forms.ColumnHeader();
            this.SubAcc_Name = new System.Windows.Forms.ColumnHeader();
            this.Description = new System.Windows.Forms.ColumnHeader();
            this.Item_DR_Amount = new System.Windows.Forms.ColumnHeader();
            this.Item_CR_Amount = new System.Windows.Forms.ColumnHeader();
            this.cmdFind = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.FindKey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FindType
            // 
            this.FindType.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FindType.Items.AddRange(new object[] {
            "1. เลขที่",
            "2. วันที่",
            "3. รายการ",
            "4. ประเภทใบสำคัญ"});
            this.FindType.Location = new System.Drawing.Point(104, 8);
            this.FindType.Name = "FindType";
            this.FindType.Size = new System.Drawing.Size(176, 37);
            this.FindType.TabIndex = 0;
            // 
            // GLBook_No ... User (entries)
            // 
            this.GLBook_No.Text = "เลขที่";
            this.GLBook_No.Width = 130;
            this.GLBook_Date.Text = "วันที่";
            this.GLBook_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GLBook_Date.Width = 110;
            this.VCType1.Text = "ประเภท";
            this.VCType1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.VCType1.Width = 85;
            this.GLBook_Description.Text = "รายการ";
            this.GLBook_Description.Width = 295;
            this.DR_Amount.Text = "เดบิต";
            this.DR_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DR_Amount.Width = 110;
            this.CR_Amount.Text = "เครดิต";
            this.CR_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CR_Amount.Width = 110;
            this.User.Text = "User";
            this.User.Width = 100;
            // 
            // listItem1
            // 
            this.listItem1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.GLBook_No,
            this.GLBook_Date,
            this.VCType1,
            this.GLBook_Description,
            this.DR_Amount,
            this.CR_Amount,
            this.User});
            this.listItem1.FullRowSelect = true;
            this.listItem1.GridLines = true;
            this.listItem1.HideSelection = false;
            this.listItem1.Location = new System.Drawing.Point(8, 56);
            this.listItem1.MultiSelect = false;
            this.listItem1.Name = "listItem1";
            this.listItem1.Size = new System.Drawing.Size(989, 264);
            this.listItem1.TabIndex = 3;
            this.listItem1.UseCompatibleStateImageBehavior = false;
            this.listItem1.View = System.Windows.Forms.View.Details;
            this.listItem1.SelectedIndexChanged += new System.EventHandler(this.listItem1_SelectedIndexChanged);
            // 
            // GLBook_Count ... Item_CR_Amount (lines)
            // 
            this.GLBook_Count.Text = "ลำดับ";
            this.GLBook_Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GLBook_Count.Width = 55;
            this.Account_No.Text = "รหัสบัญชี";
            this.Account_No.Width = 125;
            this.Account_Name.Text = "ชื่อบัญชี";
            this.Account_Name.Width = 185;
            this.SubAcc_Id.Text = "บัญชีย่อย";
            this.SubAcc_Id.Width = 90;
            this.SubAcc_Name.Text = "ชื่อบัญชีย่อย";
            this.SubAcc_Name.Width = 160;
            this.Description.Text = "รายการ";
            this.Description.Width = 120;
            this.Item_DR_Amount.Text = "เดบิต";
            this.Item_DR_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Item_DR_Amount.Width = 100;
            this.Item_CR_Amount.Text = "เครดิต";
            this.Item_CR_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Item_CR_Amount.Width = 100;
            // 
            // listItem2
            // 
            this.listItem2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.GLBook_Count,
            this.Account_No,
            this.Account_Name,
            this.SubAcc_Id,
            this.SubAcc_Name,
            this.Description,
            this.Item_DR_Amount,
            this.Item_CR_Amount});
            this.listItem2.FullRowSelect = true;
            this.listItem2.GridLines = true;
            this.listItem2.Location = new System.Drawing.Point(8, 328);
            this.listItem2.Name = "listItem2";
            this.listItem2.Size = new System.Drawing.Size(989, 200);
            this.listItem2.TabIndex = 4;
            this.listItem2.UseCompatibleStateImageBehavior = false;
            this.listItem2.View = System.Windows.Forms.View.Details;
            // 
            // cmdFind
            // 
            this.cmdFind.BackColor = System.Drawing.Color.White;
            this.cmdFind.Location = new System.Drawing.Point(576, 8);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(72, 48);
            this.cmdFind.TabIndex = 2;
            this.cmdFind.Text = "ค้นหา";
            this.cmdFind.UseVisualStyleBackColor = false;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(288, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 44);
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
            this.label14.Location = new System.Drawing.Point(0, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 44);
            this.label14.TabIndex = 72;
            this.label14.Text = "ค้นหาตาม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_GLBook1_Find
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1004, 534);
            this.Controls.Add(this.FindType);
            this.Controls.Add(this.listItem1);
            this.Controls.Add(this.listItem2);
            this.Controls.Add(this.cmdFind);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.FindKey);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "Form_GLBook1_Find";
            this.Text = "ค้นหารายการลงบัญชี";
            this.Load += new System.EventHandler(this.Form_GLBook1_Find_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Presets the find type with key "1", then lists every entry of the year; the key is
        /// empty, so no not-found message appears even when the year has no entries.
        /// </summary>
        private void Form_GLBook1_Find_Load(object sender, EventArgs e)
        {
            new wr_ComboBox().setValue(FindType, "1");
            this.LoadDatas("");
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            // Trimming means a key of only spaces is treated as empty and lists everything without
            // a message.
            LoadDatas(FindKey.Text.Trim());
        }

        /// <summary>
        /// Lists the entries of cBudgetYear not marked x/X. An empty cKey lists them all; otherwise
        /// the find type ("1." number, "2." date, "3." description, "4." voucher type) picks the
        /// column the key is looked for in. The lines list is cleared.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            bool IsOk = false;

            listItem1.Items.Clear();
            listItem2.Items.Clear();
            string cFind = "";
            // @p0 is the budget year; when a key is given the array is replaced so the key becomes
            // @p1.
            object[] aValues = new object[] { this.cBudgetYear };
            if (cKey.Length > 0)
            {
                // Substring match, e.g. key "12" with find type 1 becomes "%12%" and matches any
                // number containing 12.
                string cValue = "%" + cKey + "%";
                // A find type whose text starts with anything other than 1 to 4 adds no condition,
                // so the whole year is listed even though a key was given.
                switch (FindType.Text.Substring(0, 1))
                {
                    case "1":
                        cFind = " and GLBook_No like @p1 ";
                        break;
                    case "2":
                        cFind = " and GLBook_Date like @p1 ";
                        break;
                    case "3":
                        cFind = " and GLBook_Description like @p1 ";
                        break;
                    case "4":
                        // The voucher type code (RE, PP, JV, JR, OO) is matched whole.
                        cFind = " and VCType1 = @p1 ";
                        // Upper-cased and without wildcards, so typing "pp" finds exactly the
                        // entries of type "PP".
                        cValue = cKey.ToUpper();
                        break;
                }
                aValues = new object[] { this.cBudgetYear, cValue };
            }

            // Entries whose Chk is x or X are left out; the rest come in number order.
            DataSet dT = new DB_MIS1_WS().SQLSelect(
                " select GLBook_No,GLBook_Date,VCType1,GLBook_Description,DR_Amount,CR_Amount,User_Id " +
                " from mis.GL_Book1_Head " +
                " where Budget_Year=@p0 and Chk not in ('x','X') " + cFind +
                " order by GLBook_No ", aValues);
            if (dT.Tables.Count > 0)
            {
                try
                {
                    ListViewItem Item;
                    for (int i = 0; i < dT.Tables[0].Rows.Count; i++)
                    {
                        DataRow dR = dT.Tables[0].Rows[i];
                        Item = new ListViewItem(dR["GLBook_No"].ToString().Trim());
                        Item.SubItems.Add(dR["GLBook_Date"].ToString());
                        Item.SubItems.Add(dR["VCType1"].ToString().Trim());
                        Item.SubItems.Add(dR["GLBook_Description"].ToString());
                        Item.SubItems.Add(dR["DR_Amount"].ToString());
                        Item.SubItems.Add(dR["CR_Amount"].ToString());
                        Item.SubItems.Add(dR["User_Id"].ToString().Trim());
                        listItem1.Items.Add(Item);
                        // Set only once a row has been added, so an empty result with a key
                        // triggers the not-found message below.
                        IsOk = true;
                    }
                }
                catch (Exception ex)
                {
                    // Rows added before the failure stay in the list.
                    MessageBox.Show("Error : " + ex.Message);
                }
            }
            // The not-found message appears only for a keyed search, so an empty year stays
            // silent.
            if (cKey.Length > 0 && !IsOk)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!");
            }
        }

        private void listItem1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that a selection change that leaves nothing selected also empties
            // the lines list.
            listItem2.Items.Clear();
            if (listItem1.SelectedItems.Count > 0)
            {
                // The first column holds GLBook_No.
                LoadItems(listItem1.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Lists the lines of entry cGLBook_No in GLBook_Count order, with the account and
        /// sub-account names of mis.v_FA_SubAccountChart (blank when the pair is not in the chart).
        /// </summary>
        private void LoadItems(string cGLBook_No)
        {
            // The entry number is the only parameter, bound as @p0.
            DataSet dT = new DB_MIS1_WS().SQLSelect(
                " select a.GLBook_Count,a.Account_No,b.Account_Name,a.SubAcc_Id,b.SubAcc_Name,a.Description,a.DR_Amount,a.CR_Amount " +
                " from mis.GL_Book1_Item a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id " +
                " where a.GLBook_No=@p0 " +
                " order by a.GLBook_Count ", cGLBook_No);
            if (dT.Tables.Count > 0)
            {
                try
                {
                    ListViewItem Item;
                    for (int i = 0; i < dT.Tables[0].Rows.Count; i++)
                    {
                        DataRow dR = dT.Tables[0].Rows[i];
                        // The line number is shown untrimmed; the names come from a left join, so
                        // a missing chart row gives DBNull, whose ToString is an empty string.
                        Item = new ListViewItem(dR["GLBook_Count"].ToString());
                        Item.SubItems.Add(dR["Account_No"].ToString().Trim());
                        Item.SubItems.Add(dR["Account_Name"].ToString().Trim());
                        Item.SubItems.Add(dR["SubAcc_Id"].ToString().Trim());
                        Item.SubItems.Add(dR["SubAcc_Name"].ToString().Trim());
                        Item.SubItems.Add(dR["Description"].ToString());
                        Item.SubItems.Add(dR["DR_Amount"].ToString());
                        Item.SubItems.Add(dR["CR_Amount"].ToString());
                        listItem2.Items.Add(Item);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error : " + ex.Message);
                }
            }
        }
    }
}
