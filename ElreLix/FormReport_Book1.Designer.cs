namespace ElreLix
{
    partial class FormReport_Book1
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
            this.ckb_fund_id = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckb_dep_id = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_bg_type = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.findDate2 = new System.Windows.Forms.Button();
            this.findDate1 = new System.Windows.Forms.Button();
            this.txt_date2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_print = new System.Windows.Forms.Button();
            this.txt_date1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ckb_fund_id
            // 
            this.ckb_fund_id.FormattingEnabled = true;
            this.ckb_fund_id.Items.AddRange(new object[] {
            "00, กองทุนจัดการศึกษา"});
            this.ckb_fund_id.Location = new System.Drawing.Point(91, 333);
            this.ckb_fund_id.Name = "ckb_fund_id";
            this.ckb_fund_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_fund_id.TabIndex = 114;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 333);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 113;
            this.label4.Text = "กองทุน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_dep_id
            // 
            this.ckb_dep_id.FormattingEnabled = true;
            this.ckb_dep_id.Items.AddRange(new object[] {
            "00000, สถาบันตัวอย่าง..."});
            this.ckb_dep_id.Location = new System.Drawing.Point(91, 195);
            this.ckb_dep_id.Name = "ckb_dep_id";
            this.ckb_dep_id.Size = new System.Drawing.Size(382, 132);
            this.ckb_dep_id.TabIndex = 112;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 32);
            this.label3.TabIndex = 111;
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
            this.ckb_bg_type.Location = new System.Drawing.Point(93, 57);
            this.ckb_bg_type.Name = "ckb_bg_type";
            this.ckb_bg_type.Size = new System.Drawing.Size(382, 132);
            this.ckb_bg_type.TabIndex = 110;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 32);
            this.label2.TabIndex = 109;
            this.label2.Text = "ประเภทงบ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // findDate2
            // 
            this.findDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate2.Location = new System.Drawing.Point(453, 11);
            this.findDate2.Name = "findDate2";
            this.findDate2.Size = new System.Drawing.Size(24, 40);
            this.findDate2.TabIndex = 104;
            this.findDate2.Text = "?";
            this.findDate2.UseVisualStyleBackColor = false;
            this.findDate2.Click += new System.EventHandler(this.findDate2_Click);
            // 
            // findDate1
            // 
            this.findDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.findDate1.Location = new System.Drawing.Point(221, 11);
            this.findDate1.Name = "findDate1";
            this.findDate1.Size = new System.Drawing.Size(24, 40);
            this.findDate1.TabIndex = 102;
            this.findDate1.Text = "?";
            this.findDate1.UseVisualStyleBackColor = false;
            this.findDate1.Click += new System.EventHandler(this.findDate1_Click);
            // 
            // txt_date2
            // 
            this.txt_date2.Location = new System.Drawing.Point(325, 11);
            this.txt_date2.MaxLength = 10;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(128, 37);
            this.txt_date2.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(261, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 32);
            this.label1.TabIndex = 108;
            this.label1.Text = "ถึงวันที่";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_cancel.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_cancel.Location = new System.Drawing.Point(282, 471);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(136, 40);
            this.bt_cancel.TabIndex = 106;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_print
            // 
            this.bt_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bt_print.Font = new System.Drawing.Font("CordiaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_print.Location = new System.Drawing.Point(90, 471);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(136, 40);
            this.bt_print.TabIndex = 105;
            this.bt_print.Text = "พิมพ์";
            this.bt_print.UseVisualStyleBackColor = false;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // txt_date1
            // 
            this.txt_date1.Location = new System.Drawing.Point(93, 11);
            this.txt_date1.MaxLength = 10;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(128, 37);
            this.txt_date1.TabIndex = 101;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(5, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 32);
            this.label14.TabIndex = 107;
            this.label14.Text = "วันที่เริ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormReport_Book1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(502, 529);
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
            this.Name = "FormReport_Book1";
            this.Text = "รายงานสมุดรายวัน";
            this.Load += new System.EventHandler(this.FormReport_Book1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox ckb_fund_id;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox ckb_dep_id;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox ckb_bg_type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button findDate2;
        private System.Windows.Forms.Button findDate1;
        private System.Windows.Forms.TextBox txt_date2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.TextBox txt_date1;
        private System.Windows.Forms.Label label14;
    }
}
