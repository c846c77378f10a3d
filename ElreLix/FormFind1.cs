/*
 * Shows caller-supplied strings and returns the user's pick. The caller fills the list with
 * addItem, may switch between single and multi-row selection, then shows the form. OK or a
 * double-click stores the first selected string in cRet and all selected strings in aRet before
 * closing, and cancel empties both. The results are read with getValues and getSelectItems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElreLix
{
	/// <summary>
	/// Summary description for FormFind1.
	/// </summary>
	public class FormFind1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.ListBox listItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Also updated on every selection change, so it can hold a row even when the form closes
		/// without OK. Load resets it to empty.
		/// </summary>
		public string cRet;
	    /// <summary>
	    /// Starts as an empty array, and each assignment in this form replaces it as a whole.
	    /// </summary>
	    public string[] aRet = new string[0];
		public FormFind1()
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
            this.listItem = new System.Windows.Forms.ListBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(429, 474);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 16;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // listItem
            // 
            this.listItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.listItem.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.listItem.HorizontalScrollbar = true;
            this.listItem.ItemHeight = 29;
            this.listItem.Location = new System.Drawing.Point(8, 8);
            this.listItem.Name = "listItem";
            this.listItem.Size = new System.Drawing.Size(778, 439);
            this.listItem.TabIndex = 14;
            this.listItem.SelectedIndexChanged += new System.EventHandler(this.listItem_SelectedIndexChanged);
            this.listItem.DoubleClick += new System.EventHandler(this.listItem_DoubleClick);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bt_ok.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_ok.Location = new System.Drawing.Point(189, 474);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(136, 40);
            this.bt_ok.TabIndex = 15;
            this.bt_ok.Text = "ตกลง";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // FormFind1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.LightCyan;
            this.ClientSize = new System.Drawing.Size(798, 526);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.listItem);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "FormFind1";
            this.Text = "รายการข้อมูล";
            this.Load += new System.EventHandler(this.FormFind1_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void FormFind1_Load(object sender, System.EventArgs e)
		{
			cRet="";
            listItem.Select();
		}

		public void addItem(string cItem)
		{
            listItem.Items.Add(cItem);
		}
        /// <summary>
        /// Allows shift and ctrl range selection. In this mode aRet can hold several strings, while
        /// cRet keeps only the first.
        /// </summary>
        public void setSelectModeMulti()
        {
            listItem.SelectionMode = SelectionMode.MultiExtended;
        }
        public void setSelectModeOne()
        {
            listItem.SelectionMode = SelectionMode.One;
        }
		private void listItem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listItem.SelectedItems.Count>0)
			{
				cRet=listItem.SelectedItem.ToString();
			}
		}
		public string getValues()
		{
			return cRet;
		}
	    public string[] getSelectItems()
		{
            return aRet;
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if (listItem.SelectedItems.Count>0)
			{
                // The first selected string goes to cRet, which is what getValues returns in
                // single-selection use.
                cRet = listItem.SelectedItems[0].ToString();
                aRet = new string[listItem.SelectedItems.Count];
                for (int i = 0; i < listItem.SelectedItems.Count; i++)
                {
                    aRet[i] = listItem.SelectedItems[i].ToString();
                }//endfor
				Close();
			}		
		}

		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
			cRet="";
            aRet = new string[0];
			Close();
		}

		private void listItem_DoubleClick(object sender, System.EventArgs e)
		{
			if (listItem.SelectedItems.Count>0)
			{
				cRet=listItem.SelectedItems[0].ToString();
                aRet = new string[listItem.SelectedItems.Count];
                for (int i = 0; i < listItem.SelectedItems.Count; i++)
                {
                    aRet[i] = listItem.SelectedItems[i].ToString();
                }//endfor
                Close();
			}			
		}
	}
}
