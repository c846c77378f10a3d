/*
 * Lets the user pick one or more rows from mis.v_FA_SubAccountChart and hands them back to the
 * caller as strings. The list can be filled in several ways: a typed search, the empty-key prefix
 * search on cAccGId, four preset buttons, or AutoLoad and AutoLoad2 called from outside. Every
 * fill replaces the list with comma-joined row strings and clears aRet. OK or a double-click
 * copies the selected strings into aRet and closes the form, while cancel empties aRet and closes.
 * Callers read the outcome through GetResult or GetTextResult.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace ElreLix
{
	/// <summary>
	/// Summary description for FormAccountFind1.
	/// </summary>
	public class FormAccountFind1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.ListBox listItem;
		private System.Windows.Forms.TextBox txt_key;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_find;

		/// <summary>
		///ค้นหาบัญชี แบบ GL
		/// </summary>
        public System.Collections.ArrayList aRet = new System.Collections.ArrayList();
        /// <summary>
        /// Account-number prefix used by the empty-key queries in bt_find_Click and AutoLoad as
        /// account_no like '&lt;prefix&gt;%'. A null value is treated as empty, so the pattern
        /// becomes '%' and matches every chk_item='1' row.
        /// </summary>
        public string cAccGId = "5";
        private System.Windows.Forms.Button bt_hot2;
        private System.Windows.Forms.Button bt_hot3;
        private System.Windows.Forms.Button bt_hot1;
        private System.Windows.Forms.Button bt_hot4;
        private System.ComponentModel.Container components = null;

		public FormAccountFind1()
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
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.listItem = new System.Windows.Forms.ListBox();
            this.txt_key = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_find = new System.Windows.Forms.Button();
            this.bt_hot2 = new System.Windows.Forms.Button();
            this.bt_hot3 = new System.Windows.Forms.Button();
            this.bt_hot1 = new System.Windows.Forms.Button();
            this.bt_hot4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(617, 622);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(175, 49);
            this.bt_cancel.TabIndex = 7;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_ok.Location = new System.Drawing.Point(257, 622);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(175, 49);
            this.bt_ok.TabIndex = 6;
            this.bt_ok.Text = "ตกลง";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // listItem
            // 
            this.listItem.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.listItem.HorizontalScrollbar = true;
            this.listItem.ItemHeight = 36;
            this.listItem.Location = new System.Drawing.Point(10, 69);
            this.listItem.Name = "listItem";
            this.listItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listItem.Size = new System.Drawing.Size(1008, 508);
            this.listItem.TabIndex = 5;
            this.listItem.DoubleClick += new System.EventHandler(this.listItem_DoubleClick);
            // 
            // txt_key
            // 
            this.txt_key.Location = new System.Drawing.Point(82, 10);
            this.txt_key.MaxLength = 50;
            this.txt_key.Name = "txt_key";
            this.txt_key.Size = new System.Drawing.Size(268, 44);
            this.txt_key.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 39);
            this.label2.TabIndex = 28;
            this.label2.Text = "คำค้น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_find
            // 
            this.bt_find.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_find.Location = new System.Drawing.Point(360, 10);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(72, 49);
            this.bt_find.TabIndex = 1;
            this.bt_find.Text = "ค้นหา";
            this.bt_find.UseVisualStyleBackColor = false;
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // bt_hot2
            // 
            this.bt_hot2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot2.Location = new System.Drawing.Point(792, 10);
            this.bt_hot2.Name = "bt_hot2";
            this.bt_hot2.Size = new System.Drawing.Size(103, 49);
            this.bt_hot2.TabIndex = 3;
            this.bt_hot2.Text = "บัญชี ธ.";
            this.bt_hot2.UseVisualStyleBackColor = false;
            this.bt_hot2.Click += new System.EventHandler(this.bt_hot2_Click);
            // 
            // bt_hot3
            // 
            this.bt_hot3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot3.Location = new System.Drawing.Point(905, 10);
            this.bt_hot3.Name = "bt_hot3";
            this.bt_hot3.Size = new System.Drawing.Size(103, 49);
            this.bt_hot3.TabIndex = 4;
            this.bt_hot3.Text = "เงินรับฝาก";
            this.bt_hot3.UseVisualStyleBackColor = false;
            this.bt_hot3.Click += new System.EventHandler(this.bt_hot3_Click);
            // 
            // bt_hot1
            // 
            this.bt_hot1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot1.Location = new System.Drawing.Point(566, 10);
            this.bt_hot1.Name = "bt_hot1";
            this.bt_hot1.Size = new System.Drawing.Size(103, 49);
            this.bt_hot1.TabIndex = 2;
            this.bt_hot1.Text = "รายได้อื่น";
            this.bt_hot1.UseVisualStyleBackColor = false;
            this.bt_hot1.Click += new System.EventHandler(this.bt_hot1_Click);
            // 
            // bt_hot4
            // 
            this.bt_hot4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_hot4.Location = new System.Drawing.Point(679, 10);
            this.bt_hot4.Name = "bt_hot4";
            this.bt_hot4.Size = new System.Drawing.Size(103, 49);
            this.bt_hot4.TabIndex = 29;
            this.bt_hot4.Text = "ค่าใช้จ่าย";
            this.bt_hot4.UseVisualStyleBackColor = false;
            this.bt_hot4.Click += new System.EventHandler(this.bt_hot4_Click);
            // 
            // FormAccountFind1
            // 
            this.AcceptButton = this.bt_find;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 36F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(1037, 684);
            this.Controls.Add(this.bt_hot4);
            this.Controls.Add(this.bt_hot1);
            this.Controls.Add(this.bt_hot3);
            this.Controls.Add(this.bt_hot2);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.listItem);
            this.Controls.Add(this.txt_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_find);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "FormAccountFind1";
            this.Text = "ค้นหารายการบัญชี GL";
            this.Load += new System.EventHandler(this.FormAccountFind1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Load clears any result left over from before the form was shown, but rows loaded earlier
		/// by AutoLoad or AutoLoad2 stay in the list. Focus goes to the list so keyboard selection
		/// starts there.
		/// </summary>
		private void FormAccountFind1_Load(object sender, System.EventArgs e)
		{
            aRet.Clear();
            listItem.Select();
		}

        /// <summary>
        /// Also runs on Enter, because AcceptButton is bt_find. It replaces the list with matches
        /// for the typed key, or with rows under cAccGId when the box is empty, and warns when
        /// nothing is found.
        /// </summary>
        private void bt_find_Click(object sender, System.EventArgs e)
        {
            //Search
            string cKey = txt_key.Text.Trim().Replace("'", "''");
            // cExCond is always empty in this method; it stays as a slot between the filter and the
            // ORDER BY, so anything placed in it must begin with a space and a valid SQL condition
            // such as " and ...".
            string cExCond = "";
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            // A non-empty key must equal Account_No exactly or appear anywhere in Account_Name or
            // SubAcc_Name. Key 110 finds Account_No 110 and any name containing 110, but not
            // Account_No 1101.
            if (cKey.Length > 0)
            {
                dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where chk_item='1' and (Account_No='"
                    + cKey + "' or Account_Name like '%"
                    + cKey + "%' or SubAcc_Name like '%"
                    + cKey + "%') " + cExCond + " order by Account_no,SubAcc_Id ");
            }
            else
            {
                // With an empty box the cAccGId prefix decides. For the default 5 the pattern is
                // like '5%', so account numbers starting with 5 appear and those starting with 1
                // do not.
                dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where account_no like '" + (cAccGId ?? "").Replace("'", "''") + "%' and chk_item='1' " + cExCond + " order by Account_no,SubAcc_Id ");
            }
            string cItem = "";
            // The list is cleared before the results are checked, so a search with no hits leaves
            // it empty instead of showing the previous rows.
            listItem.Items.Clear();
            bool lFound = false;
            // A DataSet with no table and a table with no rows are handled alike: lFound stays
            // false and the warning appears.
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    lFound = true;
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        // Each row becomes Account_No, Account_Name, SubAcc_Id, SubAcc_Name and
                        // Refer_No joined by commas in that order. A DBNull column turns into an
                        // empty field, as in A1,,01,Main,R9. These strings reach callers
                        // unchanged, so callers rely on this field order.
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            if (!lFound)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // An earlier pick no longer matches the new list, so it is dropped; only OK or a
            // double-click fills aRet again.
            aRet.Clear();
        }//end Search
        /// <summary>
        /// Fills the list without user action, before the form is shown. Unlike bt_find_Click, it
        /// does not trim the key, ignores SubAcc_Name, and shows no warning on an empty result. It
        /// expects a non-null key, because Replace is called on it directly.
        /// </summary>
        public void AutoLoad(string cHKey)
        {
            string cKey = cHKey.Replace("'", "''");
            string cExCond = "";
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            if (cKey.Length > 0)
            {
                dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where chk_item='1' and (Account_No='"
                    + cKey + "' or Account_Name like '%"
                    + cKey + "%') " + cExCond + " order by Account_no,SubAcc_Id ");
            }
            else
            {
                dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where account_no like '" + (cAccGId ?? "").Replace("'", "''") + "%' and chk_item='1' " + cExCond + " order by Account_no,SubAcc_Id ");
            }
            string cItem = "";
            listItem.Items.Clear();
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            aRet.Clear();
        }//end AutoLoad
        /// <summary>
        /// Loads the rows whose Account_No is in a caller-given list. cAccId holds the numbers
        /// joined by the three characters ',' without outer quotes, so 1101','1102 becomes
        /// Account_No in ('1101','1102').
        /// </summary>
        public void AutoLoad2(string cAccId)
        {
            // Splitting on the separator before escaping lets quotes inside each number be doubled
            // without touching the separators, which are restored by the Join.
            string[] aKey = cAccId.Split(new string[] { "','" }, StringSplitOptions.None);
            for (int k = 0; k < aKey.Length; k++)
            {
                aKey[k] = aKey[k].Replace("'", "''");
            }
            string cKey = string.Join("','", aKey);
            // An empty argument splits into one empty piece, so cKey is empty and no query runs.
            // The list keeps what it held, but aRet is still cleared below.
            if (cKey.Length > 0)
            {
                DataSet dR = new DataSet();
                wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
                dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where chk_item='1' and (Account_No in ('" + cKey + "'))  order by Account_no,SubAcc_Id ");
                string cItem = "";
                listItem.Items.Clear();
                if (dR.Tables.Count > 0)
                {
                    if (dR.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                        {
                            cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                            cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                            cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                            cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                            cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                            listItem.Items.Add(cItem);
                        }
                    }
                }
            }
            aRet.Clear();
        }//end AutoLoad2
        /// <summary>
        /// Copies every selected string into aRet in SelectedItems order, then closes. With nothing
        /// selected it does nothing and the form stays open.
        /// </summary>
        private void bt_ok_Click(object sender, System.EventArgs e)
		{
            //Take Results
            if (listItem.SelectedItems.Count > 0)
            {
                aRet.Clear();
                for (int i = 0; i < listItem.SelectedItems.Count; i++)
                {
                    aRet.Add(listItem.SelectedItems[i].ToString());
                }
                Close();
            }
        }//end Ok

		/// <summary>
		/// Escape reaches this handler too, through CancelButton; the empty aRet tells the caller
		/// that nothing was chosen.
		/// </summary>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
            //Clear
            aRet.Clear();
			Close();
		}

		/// <summary>
		/// Returns the whole current selection, not just the clicked row, exactly as OK does.
		/// </summary>
		private void listItem_DoubleClick(object sender, System.EventArgs e)
		{
            //Double Take
            if (listItem.SelectedItems.Count > 0)
            {
                aRet.Clear();
                for (int i = 0; i < listItem.SelectedItems.Count; i++)
                {
                    aRet.Add(listItem.SelectedItems[i].ToString());
                }
                Close();
            }			
		}//end double

        /// <summary>
        /// Changes only the prefix for later empty-key searches; the list is not reloaded.
        /// </summary>
        public void setDefaultG(string cG)
        {
            cAccGId = cG;
        }
        /// <summary>
        /// Returns the aRet object itself, not a copy, so a later search or Load inside the form
        /// empties what the caller holds.
        /// </summary>
        public System.Collections.ArrayList GetResult()
        {
            return aRet;
        }
        /// <summary>
        /// Returns the first selected row string, or an empty string when nothing was chosen or the
        /// form was cancelled.
        /// </summary>
        public string GetTextResult()
        {
            string cRet = "";
            if (aRet.Count > 0) {
                cRet = aRet[0].ToString();
            }
            return cRet;
        }
        /// <summary>
        /// Preset: a fixed set of account numbers plus any row whose SubAcc_Id starts with 4, with
        /// chk_item='1'. It ignores the search box and cAccGId; the list filling below matches
        /// bt_find_Click.
        /// </summary>
        private void bt_hot1_Click(object sender, System.EventArgs e)
        {
            //S1
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where (account_no in ('4313010199','4301020107','4303010101') or SubAcc_Id like '4%') and chk_item='1' order by Account_no,SubAcc_Id ");
            string cItem = "";
            listItem.Items.Clear();
            bool lFound = false;
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    lFound = true;
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            if (!lFound)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            aRet.Clear();
            //End S1
        }

        /// <summary>
        /// Preset: the first group of account numbers counts only where SubAcc_Id is not empty, the
        /// separately listed account counts with every sub-account, and any SubAcc_Id starting with
        /// 0 is added.
        /// </summary>
        private void bt_hot2_Click(object sender, System.EventArgs e)
        {
            //S1
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where ((account_no in ('1101020603','1101030101','1101030102','1104010101','1101030112','1104010104','1104010105') and SubAcc_Id<>'') or  account_no in ('1101010101') or SubAcc_Id like '0%') and chk_item='1' order by Account_no,SubAcc_Id ");
            string cItem = "";
            listItem.Items.Clear();
            bool lFound = false;
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    lFound = true;
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            if (!lFound)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            aRet.Clear();
            //End S1        
        }

        /// <summary>
        /// Preset: one fixed account number, or any SubAcc_Id starting with 2.
        /// </summary>
        private void bt_hot3_Click(object sender, System.EventArgs e)
        {
            //S1
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where (account_no in ('2111020199') or SubAcc_Id like '2%') and chk_item='1' order by Account_no,SubAcc_Id ");
            string cItem = "";
            listItem.Items.Clear();
            bool lFound = false;
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    lFound = true;
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            if (!lFound)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            aRet.Clear();
            //End S1
        }

        /// <summary>
        /// Preset made only of fixed account numbers with no SubAcc_Id pattern, so changing it
        /// means editing the in list.
        /// </summary>
        private void bt_hot4_Click(object sender, System.EventArgs e)
        {
            //S1
            DataSet dR = new DataSet();
            wr_DBNAGA1.DB_MIS1_WS o_sv = new wr_DBNAGA1.DB_MIS1_WS();
            dR = o_sv.SQLSelect("select * from mis.v_FA_SubAccountChart where account_no in ('1102010102','5101010116','5101010199','5101020105','5101020106','5101020109','5102010106','5102010199','5102020105','5102020199','5102030199','5103010102','5103010103','5103010199','5103020102','5103020103','5103020199','5104010104','5104010107','5104010110','5104010112','5104010113','5104010115','5104020101','5104020103','5104020105','5104020106','5104020107','5104030206','5104030207','5104030212','5104030219','5104030299','5104040101','5104040102','5104040199','5107020199','5212010199','5107010199','1204030101','1205050101','1205050102','1206110101','1206110103','1206170101','1206170102','1208060101','1211010103','1211010102','5101010108','5101010113','5101010115') and chk_item='1' order by Account_no,SubAcc_Id ");
            string cItem = "";
            listItem.Items.Clear();
            bool lFound = false;
            if (dR.Tables.Count > 0)
            {
                if (dR.Tables[0].Rows.Count > 0)
                {
                    lFound = true;
                    for (int i = 0; i < dR.Tables[0].Rows.Count; i++)
                    {
                        cItem = dR.Tables[0].Rows[i]["Account_No"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Account_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Id"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["SubAcc_Name"].ToString();
                        cItem = cItem + "," + dR.Tables[0].Rows[i]["Refer_No"].ToString();
                        listItem.Items.Add(cItem);
                    }
                }
            }
            if (!lFound)
            {
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            aRet.Clear();
            //End S1
        }
    }
}
