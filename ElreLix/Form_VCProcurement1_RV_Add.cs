/*
 * A fixed dialog built in code collects one inspection document and hands it back through a field
 * that the caller reads after the dialog closes. Load fills both date boxes, so setDatas must run
 * before the dialog is shown; the document date always starts as today. OK checks the fields in
 * order and stops at the first failure. It stores the four values only when every check passes.
 * Cancel, or closing the window without OK, leaves the returned array empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;

namespace ElreLix
{
    /// <summary>
    /// One document of an inspection. setDatas("1", cDate) gives the default inspection date
    /// (dd/MM/yyyy, Buddhist year; "" means today). getDatas() gives [document type "NN, name",
    /// document date, document number, inspection date], or an empty array when cancelled.
    /// </summary>
    public class Form_VCProcurement1_RV_Add : Form
    {
        /// <summary>
        /// Held until Load, because the text box is filled there rather than in setDatas.
        /// </summary>
        private string cRvDate2 = "";
        private string[] aRetDatas = new string[0];
        private Label label1;
        private ComboBox cbb_RV_Type;
        private Label label2;
        private TextBox txt_RV_Date;
        private Label label3;
        private TextBox txt_RV_No;
        private Label label4;
        private TextBox txt_RV_Date2;
        private Button bt_OK;
        private Button bt_Cancel;
        private System.ComponentModel.IContainer components = null;

        public Form_VCProcurement1_RV_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the date. It takes effect when the form loads, so a call made after
        /// ShowDialog changes nothing on screen.
        /// </summary>
        public void setDatas(string cStatus, string cDate)
        {
            cRvDate2 = cDate;
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        private void Form_VCProcurement1_RV_Add_Load(object sender, EventArgs e)
        {
            txt_RV_Date.Text = new ThaiDate().getThaiDate();
            txt_RV_Date2.Text = (cRvDate2 == "") ? new ThaiDate().getThaiDate() : cRvDate2;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            string cMsg = "";
            // Checks run in the order of the fields and only the first failure is shown. Both date
            // checks give the same message.
            if (cbb_RV_Type.SelectedIndex < 0) cMsg = "กรุณาเลือก ประเภทเอกสาร";
            else if (new ThaiDate().CheckThaiDate(txt_RV_Date.Text.Trim()) == false) cMsg = "วันที่ไม่ถูกต้อง";
            else if (txt_RV_No.Text.Trim() == "") cMsg = "กรุณาใส่ เลขที่/เล่มที่";
            else if (new ThaiDate().CheckThaiDate(txt_RV_Date2.Text.Trim()) == false) cMsg = "วันที่ไม่ถูกต้อง";
            if (cMsg != "")
            {
                MessageBox.Show(this, cMsg, "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // cbb_RV_Type.Text is the whole list item, a two-digit code, a comma and the type
            // name. The caller therefore receives code and name in one string.
            aRetDatas = new string[] { cbb_RV_Type.Text, txt_RV_Date.Text.Trim(), txt_RV_No.Text.Trim(), txt_RV_Date2.Text.Trim() };
            Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            aRetDatas = new string[0];
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit 3 pixels below the row's y, beside text boxes placed at y itself.
        /// </summary>
        private Label NewLabel(string cName, string cText, int y)
        {
            Label lb = new Label();
            lb.AutoSize = true;
            lb.Font = this.Font;
            lb.ForeColor = Color.FromArgb(0, 0, 192);
            lb.Location = new Point(20, y + 3);
            lb.Name = cName;
            lb.Text = cText;
            this.Controls.Add(lb);
            return lb;
        }

        private TextBox NewText(string cName, int y, int w)
        {
            TextBox txt = new TextBox();
            txt.Font = this.Font;
            txt.Location = new Point(140, y);
            txt.Name = cName;
            txt.Size = new Size(w, 34);
            // TabIndex takes the current control count, so tab order follows creation order.
            // InitializeComponent must create controls top to bottom to keep tabbing in visual
            // order.
            txt.TabIndex = this.Controls.Count;
            this.Controls.Add(txt);
            return txt;
        }

        private Button NewButton(string cName, string cText, Color cColor, int x)
        {
            Button bt = new Button();
            bt.FlatStyle = FlatStyle.Flat;
            bt.Font = this.Font;
            bt.ForeColor = cColor;
            // Every button sits on the row at y 185 and differs only by x.
            bt.Location = new Point(x, 185);
            bt.Name = cName;
            bt.Size = new Size(88, 37);
            bt.TabIndex = this.Controls.Count;
            bt.Text = cText;
            bt.UseVisualStyleBackColor = true;
            this.Controls.Add(bt);
            return bt;
        }

        /// <summary>
        /// The form font is set first because the helpers copy this.Font into each control they
        /// create.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("BrowalliaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1 = NewLabel("label1", "ประเภทเอกสาร", 15);
            this.cbb_RV_Type = new ComboBox();
            this.cbb_RV_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_RV_Type.Font = this.Font;
            this.cbb_RV_Type.Items.AddRange(new object[] {
            "01, ใบแจ้งหนี้",
            "02, ใบส่งสินค้า",
            "03, ใบเสร็จรับเงิน",
            "04, บิลเงินสด",
            "05, ใบกำกับภาษี",
            "06, ใบแจ้งค่าบริการ",
            "07, ใบวางบิล",
            "08, บิลส่งของ",
            "09, ใบส่งงาน",
            "10, ใบส่องของ",
            "11, หนังสือส่งงาน",
            "12, ใบสำคัญรับเงิน",
            "13, ใบสำคัญรับสินค้า"});
            this.cbb_RV_Type.Location = new Point(140, 15);
            this.cbb_RV_Type.Name = "cbb_RV_Type";
            this.cbb_RV_Type.Size = new Size(260, 34);
            this.cbb_RV_Type.TabIndex = this.Controls.Count;
            this.Controls.Add(this.cbb_RV_Type);
            this.label2 = NewLabel("label2", "เอกสารลงวันที่", 55);
            this.txt_RV_Date = NewText("txt_RV_Date", 55, 130);
            this.label3 = NewLabel("label3", "เลขที่/เล่มที่", 95);
            this.txt_RV_No = NewText("txt_RV_No", 95, 260);
            this.txt_RV_No.MaxLength = 50;
            this.label4 = NewLabel("label4", "วันที่ตรวจรับ", 135);
            this.txt_RV_Date2 = NewText("txt_RV_Date2", 135, 130);
            this.bt_OK = NewButton("bt_OK", "ตกลง", Color.ForestGreen, 214);
            this.bt_Cancel = NewButton("bt_Cancel", "ยกเลิก", Color.Red, 312);
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            this.AutoScaleDimensions = new SizeF(8F, 26F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(420, 235);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_VCProcurement1_RV_Add";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "เพิ่มใบตรวจรับ";
            this.Load += new EventHandler(this.Form_VCProcurement1_RV_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
