namespace ElreLix
{
    partial class FormReport_GLBook2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.findDate2 = new System.Windows.Forms.Button();
            this.findDate1 = new System.Windows.Forms.Button();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ckb_fund_id = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckb_dep_id = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_bg_type = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate2.Location = new System.Drawing.Point(462, 9);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 89;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate1.Location = new System.Drawing.Point(230, 9);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 87;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(334, 9);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(270, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 94;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(292, 463);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 92;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(100, 463);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 91;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(102, 9);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 86;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(14, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 93;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_fund_id
            // 
            this.ckb_fund_id.FormattingEnabled = true;
            this.ckb_fund_id.Items.AddRange(new object[] {
            "00, กองทุนจัดการศึกษา"});
            this.ckb_fund_id.Location = new System.Drawing.Point(101, 328);
            this.ckb_fund_id.Name = "ckb_fund_id";
            this.ckb_fund_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_fund_id.TabIndex = 100;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 328);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 99;
            this.label4.Text = "กองทุน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_dep_id
            // 
            this.ckb_dep_id.FormattingEnabled = true;
            this.ckb_dep_id.Items.AddRange(new object[] {
            "00000, สถาบันตัวอย่าง..."});
            this.ckb_dep_id.Location = new System.Drawing.Point(101, 190);
            this.ckb_dep_id.Name = "ckb_dep_id";
            this.ckb_dep_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_dep_id.TabIndex = 98;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 32);
            this.label3.TabIndex = 97;
            this.label3.Text = "หน่วยงาน";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_bg_type
            // 
            this.ckb_bg_type.FormattingEnabled = true;
            this.ckb_bg_type.Items.AddRange(new object[] {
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
            this.ckb_bg_type.Location = new System.Drawing.Point(103, 52);
            this.ckb_bg_type.Name = "ckb_bg_type";
            this.ckb_bg_type.Size = new System.Drawing.Size(382, 132);
            this.ckb_bg_type.TabIndex = 96;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 32);
            this.label2.TabIndex = 95;
            this.label2.Text = "ประเภทงบ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormReport_GLBook2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(519, 516);
            this.Controls.Add(this.ckb_fund_id);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ckb_dep_id);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ckb_bg_type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.findDate2);
            this.Controls.Add(this.findDate1);
            this.Controls.Add(this.txt_date2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.txt_date1);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.Name = "FormReport_GLBook2";
            this.Text = "รายงานงบกำไร/ขาดทุน";
            this.Load += new System.EventHandler(this.FormReport_GLBook2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button findDate2;
        private System.Windows.Forms.Button findDate1;
        private System.Windows.Forms.TextBox txt_date2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.TextBox txt_date1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox ckb_fund_id;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox ckb_dep_id;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox ckb_bg_type;
        private System.Windows.Forms.Label label2;
    }
}
