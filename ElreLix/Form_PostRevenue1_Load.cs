/*
 * A small dialog that lets the user pick one category item and returns its trimmed text, such as
 * the item starting "C,", through GetResult. It returns an empty string when closed without a
 * choice. A caller may preselect an item with SetDatas, then calls ShowDialog and reads GetResult
 * afterwards. The Load handler clears the result each time the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using wr_Lib1;
namespace ElreLix
{
    public class Form_PostRevenue1_Load :  System.Windows.Forms.Form 
    {
        private ComboBox cbb_BillType1;
        private Label label12;
        private Button bt_Ok;
        private Button bt_Close;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Empty means no choice was made; only bt_Ok_Click sets a value.
        /// </summary>
        private string cRet = "";

        public Form_PostRevenue1_Load()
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbb_BillType1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.bt_Ok = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbb_BillType1
            // 
            this.cbb_BillType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_BillType1.Items.AddRange(new object[] {
            "0, รายได้ทั่วไป",
            "C, รายได้แผ่นดิน",
            "D, รายได้บูรณทรัพย์สิน",
            "E, เบิกเกินส่งคืน"});
            this.cbb_BillType1.Location = new System.Drawing.Point(144, 8);
            this.cbb_BillType1.Name = "cbb_BillType1";
            this.cbb_BillType1.Size = new System.Drawing.Size(232, 37);
            this.cbb_BillType1.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 32);
            this.label12.TabIndex = 41;
            this.label12.Text = "ดึงข้อมูลตามหมวด";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_Ok
            // 
            this.bt_Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.bt_Ok.Location = new System.Drawing.Point(64, 64);
            this.bt_Ok.Name = "bt_Ok";
            this.bt_Ok.Size = new System.Drawing.Size(96, 40);
            this.bt_Ok.TabIndex = 1;
            this.bt_Ok.Text = "ตกลง";
            this.bt_Ok.Click += new System.EventHandler(this.bt_Ok_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Close.Location = new System.Drawing.Point(240, 64);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(96, 40);
            this.bt_Close.TabIndex = 2;
            this.bt_Close.Text = "ปิด";
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // Form_PostRevenue1_Load
            // 
            this.AcceptButton = this.bt_Ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 30);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(392, 118);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Ok);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbb_BillType1);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "Form_PostRevenue1_Load";
            this.Text = "การดึงรายการการรับเงิน";
            this.Load += new System.EventHandler(this.Form_PostRevenue1_Load_Load);
            this.ResumeLayout(false);

        }
        #endregion


        private void Form_PostRevenue1_Load_Load(object sender, EventArgs e)
        {
            cRet = "";
        }

        public void SetDatas(string cType) {
            new wr_ComboBox().setValue(cbb_BillType1, cType);
        
        }

        private void bt_Ok_Click(object sender, EventArgs e)
        {
            // With a drop-down list and nothing selected, Text is empty, so OK does nothing and
            // the dialog stays open.
            if (cbb_BillType1.Text.Trim().Length > 0)
            {
                cRet = cbb_BillType1.Text.Trim();
                // Closing a modal form this way still makes ShowDialog return Cancel, so callers
                // tell a choice from a cancel through GetResult, not the dialog result.
                this.Close();
            }
        }

        /// <summary>
        /// bt_Close is also the CancelButton and has DialogResult Cancel, so pressing Esc closes
        /// the dialog the same way and leaves cRet empty.
        /// </summary>
        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string GetResult(){
            return cRet;
        }


   }
}
