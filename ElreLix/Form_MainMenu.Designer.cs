namespace ElreLix
{
    partial class Form_MainMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MainMenu));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.การจดการงบประมาณToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ลงบญชประจำวนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ลงบญชดานรบToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ลงบญชดานจายToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ลงบญชดานทวไปToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.กำหนดผงบญชToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.กำหนดระเภทกองทนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บญชลกหนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการยมเงนทดรองจายToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการเพมหนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการลดหนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บญชเจาหนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการรบเงนประกนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการคนเงนประกนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการเพมหนToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการลดหนToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.การปดงบToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ปดงบประจำเดอนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ปดงบประจำปToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการลงบญชประจำวนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานบญชแยกประเภทToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานลกหนคงเหลอToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานเจาหนคงเลหอToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.รายงานงบทดลองToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.สรปยอดบญชธนาคารToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การรบจายเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ออกใบเสรจรบเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการรบเงนจากมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการรบเงนคนลหนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการรบเงนคาประกนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บญชToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การเพมเงนงบประมาณToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การลดเงนงบประมาณToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การโอนเงนงบประมาณToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.การเบกจายเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการตงเบกToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการจายเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการออกเชคToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การจายเงนยมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การคนเงนประกนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.รายงานToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการเพมวงเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการลดวงเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการโอนเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.รายงานสรปการซอจางเชาToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.รายงานทะเบยนคมเบกToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานทะเบยนคมจายToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.สนทรพยToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกขอมลสนทรพยToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.คดคาเสอมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานทะเบยนสนทรพยToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานคาเสอมราคารายตวToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การซอจางและขอเบกงนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การซอจางเขาวสดครภณฑToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปการซอจางเชาToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ออกจากโปรแกรมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ออกจากโปรแกรมToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.logOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกขอมลโครงการToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.บนทกขอมลกจกรรมToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.การจดการงบประมาณToolStripMenuItem,
            this.การรบจายเงนToolStripMenuItem,
            this.บญชToolStripMenuItem,
            this.สนทรพยToolStripMenuItem,
            this.การซอจางและขอเบกงนToolStripMenuItem,
            this.ออกจากโปรแกรมToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1095, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // การจดการงบประมาณToolStripMenuItem
            // 
            this.การจดการงบประมาณToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ลงบญชประจำวนToolStripMenuItem,
            this.บญชลกหนToolStripMenuItem,
            this.บญชเจาหนToolStripMenuItem,
            this.toolStripMenuItem1,
            this.การปดงบToolStripMenuItem,
            this.รายงานToolStripMenuItem});
            this.การจดการงบประมาณToolStripMenuItem.Name = "การจดการงบประมาณToolStripMenuItem";
            this.การจดการงบประมาณToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.การจดการงบประมาณToolStripMenuItem.Text = "บัญชีกองทุน";
            // 
            // ลงบญชประจำวนToolStripMenuItem
            // 
            this.ลงบญชประจำวนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ลงบญชดานรบToolStripMenuItem,
            this.ลงบญชดานจายToolStripMenuItem,
            this.ลงบญชดานทวไปToolStripMenuItem,
            this.toolStripSeparator3,
            this.กำหนดผงบญชToolStripMenuItem,
            this.กำหนดระเภทกองทนToolStripMenuItem});
            this.ลงบญชประจำวนToolStripMenuItem.Name = "ลงบญชประจำวนToolStripMenuItem";
            this.ลงบญชประจำวนToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.ลงบญชประจำวนToolStripMenuItem.Text = "ลงบัญชีประจำวัน";
            // 
            // ลงบญชดานรบToolStripMenuItem
            // 
            this.ลงบญชดานรบToolStripMenuItem.Name = "ลงบญชดานรบToolStripMenuItem";
            this.ลงบญชดานรบToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ลงบญชดานรบToolStripMenuItem.Text = "ลงบัญชีด้านรับ";
            this.ลงบญชดานรบToolStripMenuItem.Click += new System.EventHandler(this.ลงบญชดานรบToolStripMenuItem_Click);
            // 
            // ลงบญชดานจายToolStripMenuItem
            // 
            this.ลงบญชดานจายToolStripMenuItem.Name = "ลงบญชดานจายToolStripMenuItem";
            this.ลงบญชดานจายToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ลงบญชดานจายToolStripMenuItem.Text = "ลงบัญชีด้านจ่าย";
            this.ลงบญชดานจายToolStripMenuItem.Click += new System.EventHandler(this.ลงบญชดานจายToolStripMenuItem_Click);
            // 
            // ลงบญชดานทวไปToolStripMenuItem
            // 
            this.ลงบญชดานทวไปToolStripMenuItem.Name = "ลงบญชดานทวไปToolStripMenuItem";
            this.ลงบญชดานทวไปToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ลงบญชดานทวไปToolStripMenuItem.Text = "ลงบัญชีด้านทั่วไป";
            this.ลงบญชดานทวไปToolStripMenuItem.Click += new System.EventHandler(this.ลงบญชดานทวไปToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // กำหนดผงบญชToolStripMenuItem
            // 
            this.กำหนดผงบญชToolStripMenuItem.Name = "กำหนดผงบญชToolStripMenuItem";
            this.กำหนดผงบญชToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.กำหนดผงบญชToolStripMenuItem.Text = "กำหนดผังบัญชี";
            this.กำหนดผงบญชToolStripMenuItem.Click += new System.EventHandler(this.กำหนดผงบญชToolStripMenuItem_Click);
            // 
            // กำหนดระเภทกองทนToolStripMenuItem
            // 
            this.กำหนดระเภทกองทนToolStripMenuItem.Name = "กำหนดระเภทกองทนToolStripMenuItem";
            this.กำหนดระเภทกองทนToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.กำหนดระเภทกองทนToolStripMenuItem.Text = "กำหนดประเภทกองทุน";
            this.กำหนดระเภทกองทนToolStripMenuItem.Click += new System.EventHandler(this.กำหนดระเภทกองทนToolStripMenuItem_Click);
            // 
            // บญชลกหนToolStripMenuItem
            // 
            this.บญชลกหนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.บนทกการยมเงนทดรองจายToolStripMenuItem,
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem,
            this.บนทกการเพมหนToolStripMenuItem,
            this.บนทกการลดหนToolStripMenuItem,
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem,
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem});
            this.บญชลกหนToolStripMenuItem.Name = "บญชลกหนToolStripMenuItem";
            this.บญชลกหนToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.บญชลกหนToolStripMenuItem.Text = "บัญชีลูกหนี้";
            // 
            // บนทกการยมเงนทดรองจายToolStripMenuItem
            // 
            this.บนทกการยมเงนทดรองจายToolStripMenuItem.Name = "บนทกการยมเงนทดรองจายToolStripMenuItem";
            this.บนทกการยมเงนทดรองจายToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.บนทกการยมเงนทดรองจายToolStripMenuItem.Text = "บันทึกการยืมเงินทดรองจ่าย";
            this.บนทกการยมเงนทดรองจายToolStripMenuItem.Click += new System.EventHandler(this.บนทกการยมเงนทดรองจายToolStripMenuItem_Click);
            // 
            // บนทกการคนเงนยมทดรองจายToolStripMenuItem
            // 
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem.Name = "บนทกการคนเงนยมทดรองจายToolStripMenuItem";
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem.Text = "บันทึกการคืนเงินยืมทดรองจ่าย";
            this.บนทกการคนเงนยมทดรองจายToolStripMenuItem.Click += new System.EventHandler(this.บนทกการคนเงนยมทดรองจายToolStripMenuItem_Click);
            // 
            // บนทกการเพมหนToolStripMenuItem
            // 
            this.บนทกการเพมหนToolStripMenuItem.Name = "บนทกการเพมหนToolStripMenuItem";
            this.บนทกการเพมหนToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.บนทกการเพมหนToolStripMenuItem.Text = "บันทึกการเพิ่มหนี้";
            this.บนทกการเพมหนToolStripMenuItem.Click += new System.EventHandler(this.บนทกการเพมหนToolStripMenuItem_Click);
            // 
            // บนทกการลดหนToolStripMenuItem
            // 
            this.บนทกการลดหนToolStripMenuItem.Name = "บนทกการลดหนToolStripMenuItem";
            this.บนทกการลดหนToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.บนทกการลดหนToolStripMenuItem.Text = "บันทึกการลดหนี้";
            this.บนทกการลดหนToolStripMenuItem.Click += new System.EventHandler(this.บนทกการลดหนToolStripMenuItem_Click);
            // 
            // รายงานลกหนคงเหลอรายตวToolStripMenuItem
            // 
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem.Name = "รายงานลกหนคงเหลอรายตวToolStripMenuItem";
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem.Text = "รายงานลูกหนี้คงเหลือรายตัว";
            this.รายงานลกหนคงเหลอรายตวToolStripMenuItem.Click += new System.EventHandler(this.รายงานลกหนคงเหลอรายตวToolStripMenuItem_Click);
            // 
            // รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem
            // 
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem.Name = "รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem";
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem.Text = "รายงานสรุปลูกหนี้รายตัว แลรายการคืนเงิน";
            this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem_Click);
            // 
            // บญชเจาหนToolStripMenuItem
            // 
            this.บญชเจาหนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.บนทกการรบเงนประกนToolStripMenuItem,
            this.บนทกการคนเงนประกนToolStripMenuItem,
            this.บนทกการเพมหนToolStripMenuItem1,
            this.บนทกการลดหนToolStripMenuItem1,
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem,
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem});
            this.บญชเจาหนToolStripMenuItem.Name = "บญชเจาหนToolStripMenuItem";
            this.บญชเจาหนToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.บญชเจาหนToolStripMenuItem.Text = "บัญชีเจ้าหนี้";
            // 
            // บนทกการรบเงนประกนToolStripMenuItem
            // 
            this.บนทกการรบเงนประกนToolStripMenuItem.Name = "บนทกการรบเงนประกนToolStripMenuItem";
            this.บนทกการรบเงนประกนToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.บนทกการรบเงนประกนToolStripMenuItem.Text = "บันทึกการรับเงินประกัน";
            this.บนทกการรบเงนประกนToolStripMenuItem.Click += new System.EventHandler(this.บนทกการรบเงนประกนToolStripMenuItem_Click);
            // 
            // บนทกการคนเงนประกนToolStripMenuItem
            // 
            this.บนทกการคนเงนประกนToolStripMenuItem.Name = "บนทกการคนเงนประกนToolStripMenuItem";
            this.บนทกการคนเงนประกนToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.บนทกการคนเงนประกนToolStripMenuItem.Text = "บันทึกการคืนเงินประกัน";
            this.บนทกการคนเงนประกนToolStripMenuItem.Click += new System.EventHandler(this.บนทกการคนเงนประกนToolStripMenuItem_Click);
            // 
            // บนทกการเพมหนToolStripMenuItem1
            // 
            this.บนทกการเพมหนToolStripMenuItem1.Name = "บนทกการเพมหนToolStripMenuItem1";
            this.บนทกการเพมหนToolStripMenuItem1.Size = new System.Drawing.Size(214, 22);
            this.บนทกการเพมหนToolStripMenuItem1.Text = "บันทึกการเพิ่มหนี้";
            this.บนทกการเพมหนToolStripMenuItem1.Click += new System.EventHandler(this.บนทกการเพมหนToolStripMenuItem1_Click);
            // 
            // บนทกการลดหนToolStripMenuItem1
            // 
            this.บนทกการลดหนToolStripMenuItem1.Name = "บนทกการลดหนToolStripMenuItem1";
            this.บนทกการลดหนToolStripMenuItem1.Size = new System.Drawing.Size(214, 22);
            this.บนทกการลดหนToolStripMenuItem1.Text = "บันทึกการลดหนี้";
            this.บนทกการลดหนToolStripMenuItem1.Click += new System.EventHandler(this.บนทกการลดหนToolStripMenuItem1_Click);
            // 
            // รายงานเงนประกนคงเหลอรายตวToolStripMenuItem
            // 
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem.Name = "รายงานเงนประกนคงเหลอรายตวToolStripMenuItem";
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem.Text = "รายงานเงินประกันคงเหลือรายตัว";
            this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem.Click += new System.EventHandler(this.รายงานเงนประกนคงเหลอรายตวToolStripMenuItem_Click);
            // 
            // รายงานเจาหนคงเหลอรายตวToolStripMenuItem
            // 
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem.Name = "รายงานเจาหนคงเหลอรายตวToolStripMenuItem";
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem.Text = "รายงานเจ้าหนี้คงเหลือรายตัว";
            this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem.Click += new System.EventHandler(this.รายงานเจาหนคงเหลอรายตวToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItem1.Text = "บันทึกงบกระทบยอดบัญชีธนาคาร";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // การปดงบToolStripMenuItem
            // 
            this.การปดงบToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ปดงบประจำเดอนToolStripMenuItem,
            this.ปดงบประจำปToolStripMenuItem});
            this.การปดงบToolStripMenuItem.Name = "การปดงบToolStripMenuItem";
            this.การปดงบToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.การปดงบToolStripMenuItem.Text = "การปิดงบ";
            // 
            // ปดงบประจำเดอนToolStripMenuItem
            // 
            this.ปดงบประจำเดอนToolStripMenuItem.Name = "ปดงบประจำเดอนToolStripMenuItem";
            this.ปดงบประจำเดอนToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ปดงบประจำเดอนToolStripMenuItem.Text = "ปิดงบประจำเดือน";
            this.ปดงบประจำเดอนToolStripMenuItem.Click += new System.EventHandler(this.ปดงบประจำเดอนToolStripMenuItem_Click);
            // 
            // ปดงบประจำปToolStripMenuItem
            // 
            this.ปดงบประจำปToolStripMenuItem.Name = "ปดงบประจำปToolStripMenuItem";
            this.ปดงบประจำปToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ปดงบประจำปToolStripMenuItem.Text = "ปิดงบประจำปี";
            this.ปดงบประจำปToolStripMenuItem.Click += new System.EventHandler(this.ปดงบประจำปToolStripMenuItem_Click);
            // 
            // รายงานToolStripMenuItem
            // 
            this.รายงานToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.รายงานการลงบญชประจำวนToolStripMenuItem,
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem,
            this.รายงานบญชแยกประเภทToolStripMenuItem,
            this.รายงานลกหนคงเหลอToolStripMenuItem,
            this.รายงานเจาหนคงเลหอToolStripMenuItem,
            this.toolStripSeparator4,
            this.รายงานงบทดลองToolStripMenuItem,
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem,
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem,
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem,
            this.สรปยอดบญชธนาคารToolStripMenuItem,
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem});
            this.รายงานToolStripMenuItem.Name = "รายงานToolStripMenuItem";
            this.รายงานToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.รายงานToolStripMenuItem.Text = "รายงาน";
            // 
            // รายงานการลงบญชประจำวนToolStripMenuItem
            // 
            this.รายงานการลงบญชประจำวนToolStripMenuItem.Name = "รายงานการลงบญชประจำวนToolStripMenuItem";
            this.รายงานการลงบญชประจำวนToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานการลงบญชประจำวนToolStripMenuItem.Text = "รายงานการลงบัญชีประจำวัน";
            this.รายงานการลงบญชประจำวนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการลงบญชประจำวนToolStripMenuItem_Click);
            // 
            // รายงานบญชสมดรายวนทวไปToolStripMenuItem
            // 
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem.Name = "รายงานบญชสมดรายวนทวไปToolStripMenuItem";
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem.Text = "รายงานบัญชีสมุดรายวันทั่วไป";
            this.รายงานบญชสมดรายวนทวไปToolStripMenuItem.Click += new System.EventHandler(this.รายงานบญชสมดรายวนทวไปToolStripMenuItem_Click);
            // 
            // รายงานบญชแยกประเภทToolStripMenuItem
            // 
            this.รายงานบญชแยกประเภทToolStripMenuItem.Name = "รายงานบญชแยกประเภทToolStripMenuItem";
            this.รายงานบญชแยกประเภทToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานบญชแยกประเภทToolStripMenuItem.Text = "รายงานบัญชีแยกประเภท";
            this.รายงานบญชแยกประเภทToolStripMenuItem.Click += new System.EventHandler(this.รายงานบญชแยกประเภทToolStripMenuItem_Click);
            // 
            // รายงานลกหนคงเหลอToolStripMenuItem
            // 
            this.รายงานลกหนคงเหลอToolStripMenuItem.Name = "รายงานลกหนคงเหลอToolStripMenuItem";
            this.รายงานลกหนคงเหลอToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานลกหนคงเหลอToolStripMenuItem.Text = "รายงานลูกหนี้คงเหลือ";
            this.รายงานลกหนคงเหลอToolStripMenuItem.Click += new System.EventHandler(this.รายงานลกหนคงเหลอToolStripMenuItem_Click);
            // 
            // รายงานเจาหนคงเลหอToolStripMenuItem
            // 
            this.รายงานเจาหนคงเลหอToolStripMenuItem.Name = "รายงานเจาหนคงเลหอToolStripMenuItem";
            this.รายงานเจาหนคงเลหอToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานเจาหนคงเลหอToolStripMenuItem.Text = "รายงานเจ้าหนี้คงเลหือ";
            this.รายงานเจาหนคงเลหอToolStripMenuItem.Click += new System.EventHandler(this.รายงานเจาหนคงเลหอToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(265, 6);
            // 
            // รายงานงบทดลองToolStripMenuItem
            // 
            this.รายงานงบทดลองToolStripMenuItem.Name = "รายงานงบทดลองToolStripMenuItem";
            this.รายงานงบทดลองToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานงบทดลองToolStripMenuItem.Text = "รายงานงบทดลอง";
            this.รายงานงบทดลองToolStripMenuItem.Click += new System.EventHandler(this.รายงานงบทดลองToolStripMenuItem_Click);
            // 
            // รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem
            // 
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem.Name = "รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem";
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem.Text = "รายงานงบแสดงผลการดำเนินงานทางการเงิน";
            this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem.Click += new System.EventHandler(this.รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem_Click);
            // 
            // รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem
            // 
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem.Name = "รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem";
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem.Text = "รายงานแสดงฐานะทางการเงิน (งบดุล)";
            this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem.Click += new System.EventHandler(this.รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem_Click);
            // 
            // ราบงานงบทดลองรปแบบบช11ToolStripMenuItem
            // 
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem.Name = "ราบงานงบทดลองรปแบบบช11ToolStripMenuItem";
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem.Text = "ราบงานงบทดลองรูปแบบ บช.11";
            this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem.Click += new System.EventHandler(this.ราบงานงบทดลองรปแบบบช11ToolStripMenuItem_Click);
            // 
            // สรปยอดบญชธนาคารToolStripMenuItem
            // 
            this.สรปยอดบญชธนาคารToolStripMenuItem.Name = "สรปยอดบญชธนาคารToolStripMenuItem";
            this.สรปยอดบญชธนาคารToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.สรปยอดบญชธนาคารToolStripMenuItem.Text = "รายงานสรุปยอดบัญชีธนาคาร";
            this.สรปยอดบญชธนาคารToolStripMenuItem.Click += new System.EventHandler(this.สรปยอดบญชธนาคารToolStripMenuItem_Click);
            // 
            // รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem
            // 
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem.Name = "รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem";
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem.Text = "รายงานงบกระทบยอดบัญชีธนาคาร";
            this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem.Click += new System.EventHandler(this.รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem_Click);
            // 
            // การรบจายเงนToolStripMenuItem
            // 
            this.การรบจายเงนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ออกใบเสรจรบเงนToolStripMenuItem,
            this.บนทกการรบเงนจากมToolStripMenuItem,
            this.รายงานToolStripMenuItem1});
            this.การรบจายเงนToolStripMenuItem.Name = "การรบจายเงนToolStripMenuItem";
            this.การรบจายเงนToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.การรบจายเงนToolStripMenuItem.Text = "การรับเงิน";
            // 
            // ออกใบเสรจรบเงนToolStripMenuItem
            // 
            this.ออกใบเสรจรบเงนToolStripMenuItem.Name = "ออกใบเสรจรบเงนToolStripMenuItem";
            this.ออกใบเสรจรบเงนToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ออกใบเสรจรบเงนToolStripMenuItem.Text = "ออกใบเสร็จรับเงิน";
            this.ออกใบเสรจรบเงนToolStripMenuItem.Click += new System.EventHandler(this.ออกใบเสรจรบเงนToolStripMenuItem_Click);
            // 
            // บนทกการรบเงนจากมToolStripMenuItem
            // 
            this.บนทกการรบเงนจากมToolStripMenuItem.Name = "บนทกการรบเงนจากมToolStripMenuItem";
            this.บนทกการรบเงนจากมToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกการรบเงนจากมToolStripMenuItem.Text = "บันทึกการรับเงินจาก ม.";
            this.บนทกการรบเงนจากมToolStripMenuItem.Click += new System.EventHandler(this.บนทกการรบเงนจากมToolStripMenuItem_Click);
            // 
            // รายงานToolStripMenuItem1
            // 
            this.รายงานToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem,
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem,
            this.รายงานการรบเงนคนลหนToolStripMenuItem,
            this.รายงานการรบเงนคาประกนToolStripMenuItem});
            this.รายงานToolStripMenuItem1.Name = "รายงานToolStripMenuItem1";
            this.รายงานToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.รายงานToolStripMenuItem1.Text = "รายงาน";
            // 
            // รายงานสรปการรบเงนประจำวนToolStripMenuItem
            // 
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem.Name = "รายงานสรปการรบเงนประจำวนToolStripMenuItem";
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem.Text = "รายงานสรุปการรับเงินประจำวัน";
            this.รายงานสรปการรบเงนประจำวนToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปการรบเงนประจำวนToolStripMenuItem_Click);
            // 
            // รายการการรบเงนแยกตามรายการรบToolStripMenuItem
            // 
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem.Name = "รายการการรบเงนแยกตามรายการรบToolStripMenuItem";
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem.Text = "รายการการรับเงินแยกตามรายการรับ";
            this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem.Click += new System.EventHandler(this.รายการการรบเงนแยกตามรายการรบToolStripMenuItem_Click);
            // 
            // รายงานการรบเงนคนลหนToolStripMenuItem
            // 
            this.รายงานการรบเงนคนลหนToolStripMenuItem.Name = "รายงานการรบเงนคนลหนToolStripMenuItem";
            this.รายงานการรบเงนคนลหนToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.รายงานการรบเงนคนลหนToolStripMenuItem.Text = "รายงานการรับเงินคืนลูหนี้";
            this.รายงานการรบเงนคนลหนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการรบเงนคนลหนToolStripMenuItem_Click);
            // 
            // รายงานการรบเงนคาประกนToolStripMenuItem
            // 
            this.รายงานการรบเงนคาประกนToolStripMenuItem.Name = "รายงานการรบเงนคาประกนToolStripMenuItem";
            this.รายงานการรบเงนคาประกนToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.รายงานการรบเงนคาประกนToolStripMenuItem.Text = "รายงานการรับเงินค่าประกันต่างๆ";
            this.รายงานการรบเงนคาประกนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการรบเงนคาประกนToolStripMenuItem_Click);
            // 
            // บญชToolStripMenuItem
            // 
            this.บญชToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem,
            this.การเพมเงนงบประมาณToolStripMenuItem,
            this.การลดเงนงบประมาณToolStripMenuItem,
            this.การโอนเงนงบประมาณToolStripMenuItem,
            this.toolStripSeparator1,
            this.การเบกจายเงนToolStripMenuItem,
            this.การจายเงนยมToolStripMenuItem,
            this.การคนเงนประกนToolStripMenuItem,
            this.toolStripSeparator2,
            this.รายงานToolStripMenuItem2});
            this.บญชToolStripMenuItem.Name = "บญชToolStripMenuItem";
            this.บญชToolStripMenuItem.Size = new System.Drawing.Size(120, 20);
            this.บญชToolStripMenuItem.Text = "งบประมาณและเบิกจ่าย";
            // 
            // กำหนดขอมลโครงการกจกรรมToolStripMenuItem
            // 
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.บนทกขอมลโครงการToolStripMenuItem,
            this.บนทกขอมลกจกรรมToolStripMenuItem});
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem.Name = "กำหนดขอมลโครงการกจกรรมToolStripMenuItem";
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.กำหนดขอมลโครงการกจกรรมToolStripMenuItem.Text = "กำหนดข้อมูลโครงการ/กิจกรรม";
            // 
            // การเพมเงนงบประมาณToolStripMenuItem
            // 
            this.การเพมเงนงบประมาณToolStripMenuItem.Name = "การเพมเงนงบประมาณToolStripMenuItem";
            this.การเพมเงนงบประมาณToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การเพมเงนงบประมาณToolStripMenuItem.Text = "บันทึกการเพิ่มวงเงิน";
            this.การเพมเงนงบประมาณToolStripMenuItem.Click += new System.EventHandler(this.การเพมเงนงบประมาณToolStripMenuItem_Click);
            // 
            // การลดเงนงบประมาณToolStripMenuItem
            // 
            this.การลดเงนงบประมาณToolStripMenuItem.Name = "การลดเงนงบประมาณToolStripMenuItem";
            this.การลดเงนงบประมาณToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การลดเงนงบประมาณToolStripMenuItem.Text = "บันทึกการลดลดวงเงิน";
            this.การลดเงนงบประมาณToolStripMenuItem.Click += new System.EventHandler(this.การลดเงนงบประมาณToolStripMenuItem_Click);
            // 
            // การโอนเงนงบประมาณToolStripMenuItem
            // 
            this.การโอนเงนงบประมาณToolStripMenuItem.Name = "การโอนเงนงบประมาณToolStripMenuItem";
            this.การโอนเงนงบประมาณToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การโอนเงนงบประมาณToolStripMenuItem.Text = "บันทึกการโอนเงิน";
            this.การโอนเงนงบประมาณToolStripMenuItem.Click += new System.EventHandler(this.การโอนเงนงบประมาณToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // การเบกจายเงนToolStripMenuItem
            // 
            this.การเบกจายเงนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.บนทกการตงเบกToolStripMenuItem,
            this.บนทกการจายเงนToolStripMenuItem,
            this.บนทกการออกเชคToolStripMenuItem});
            this.การเบกจายเงนToolStripMenuItem.Name = "การเบกจายเงนToolStripMenuItem";
            this.การเบกจายเงนToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การเบกจายเงนToolStripMenuItem.Text = "บันทึกการเบิก-จ่ายเงิน";
            // 
            // บนทกการตงเบกToolStripMenuItem
            // 
            this.บนทกการตงเบกToolStripMenuItem.Name = "บนทกการตงเบกToolStripMenuItem";
            this.บนทกการตงเบกToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกการตงเบกToolStripMenuItem.Text = "บันทึกการตั้งเบิก";
            this.บนทกการตงเบกToolStripMenuItem.Click += new System.EventHandler(this.บนทกการตงเบกToolStripMenuItem_Click);
            // 
            // บนทกการจายเงนToolStripMenuItem
            // 
            this.บนทกการจายเงนToolStripMenuItem.Name = "บนทกการจายเงนToolStripMenuItem";
            this.บนทกการจายเงนToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกการจายเงนToolStripMenuItem.Text = "บันทึกการจ่ายเงิน";
            this.บนทกการจายเงนToolStripMenuItem.Click += new System.EventHandler(this.บนทกการจายเงนToolStripMenuItem_Click);
            // 
            // บนทกการออกเชคToolStripMenuItem
            // 
            this.บนทกการออกเชคToolStripMenuItem.Name = "บนทกการออกเชคToolStripMenuItem";
            this.บนทกการออกเชคToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกการออกเชคToolStripMenuItem.Text = "บันทึกการออกเช็ค";
            this.บนทกการออกเชคToolStripMenuItem.Click += new System.EventHandler(this.บนทกการออกเชคToolStripMenuItem_Click);
            // 
            // การจายเงนยมToolStripMenuItem
            // 
            this.การจายเงนยมToolStripMenuItem.Name = "การจายเงนยมToolStripMenuItem";
            this.การจายเงนยมToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การจายเงนยมToolStripMenuItem.Text = "บันทึกการจ่ายเงินยืม";
            this.การจายเงนยมToolStripMenuItem.Click += new System.EventHandler(this.การจายเงนยมToolStripMenuItem_Click);
            // 
            // การคนเงนประกนToolStripMenuItem
            // 
            this.การคนเงนประกนToolStripMenuItem.Name = "การคนเงนประกนToolStripMenuItem";
            this.การคนเงนประกนToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.การคนเงนประกนToolStripMenuItem.Text = "บันทึกการคืนเงินประกัน";
            this.การคนเงนประกนToolStripMenuItem.Click += new System.EventHandler(this.การคนเงนประกนToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
            // 
            // รายงานToolStripMenuItem2
            // 
            this.รายงานToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem,
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem,
            this.รายงานการเพมวงเงนToolStripMenuItem,
            this.รายงานการลดวงเงนToolStripMenuItem,
            this.รายงานการโอนเงนToolStripMenuItem,
            this.toolStripSeparator5,
            this.รายงานสรปการซอจางเชาToolStripMenuItem,
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem,
            this.toolStripSeparator6,
            this.รายงานทะเบยนคมเบกToolStripMenuItem,
            this.รายงานทะเบยนคมจายToolStripMenuItem,
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem,
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem,
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem,
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem});
            this.รายงานToolStripMenuItem2.Name = "รายงานToolStripMenuItem2";
            this.รายงานToolStripMenuItem2.Size = new System.Drawing.Size(212, 22);
            this.รายงานToolStripMenuItem2.Text = "รายงาน";
            // 
            // รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem
            // 
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem.Name = "รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem";
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem.Text = "รายงานการออกรหัสโครงการ หรือ กิจกรรม";
            this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem.Click += new System.EventHandler(this.รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem_Click);
            // 
            // รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem
            // 
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem.Name = "รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem";
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem.Text = "รายงานสรุปการตั้งวงเงิน การตัดจ่าย และคงเหลือ";
            this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem_Click);
            // 
            // รายงานการเพมวงเงนToolStripMenuItem
            // 
            this.รายงานการเพมวงเงนToolStripMenuItem.Name = "รายงานการเพมวงเงนToolStripMenuItem";
            this.รายงานการเพมวงเงนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานการเพมวงเงนToolStripMenuItem.Text = "รายงานการเพิ่มวงเงิน";
            this.รายงานการเพมวงเงนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการเพมวงเงนToolStripMenuItem_Click);
            // 
            // รายงานการลดวงเงนToolStripMenuItem
            // 
            this.รายงานการลดวงเงนToolStripMenuItem.Name = "รายงานการลดวงเงนToolStripMenuItem";
            this.รายงานการลดวงเงนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานการลดวงเงนToolStripMenuItem.Text = "รายงานการลดวงเงิน";
            this.รายงานการลดวงเงนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการลดวงเงนToolStripMenuItem_Click);
            // 
            // รายงานการโอนเงนToolStripMenuItem
            // 
            this.รายงานการโอนเงนToolStripMenuItem.Name = "รายงานการโอนเงนToolStripMenuItem";
            this.รายงานการโอนเงนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานการโอนเงนToolStripMenuItem.Text = "รายงานการโอนเงิน";
            this.รายงานการโอนเงนToolStripMenuItem.Click += new System.EventHandler(this.รายงานการโอนเงนToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(298, 6);
            // 
            // รายงานสรปการซอจางเชาToolStripMenuItem
            // 
            this.รายงานสรปการซอจางเชาToolStripMenuItem.Name = "รายงานสรปการซอจางเชาToolStripMenuItem";
            this.รายงานสรปการซอจางเชาToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานสรปการซอจางเชาToolStripMenuItem.Text = "รายงานสรุปการซื้อ-จ้าง-เช่า";
            this.รายงานสรปการซอจางเชาToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปการซอจางเชาToolStripMenuItem_Click);
            // 
            // รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem
            // 
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem.Name = "รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem";
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem.Text = "รายงานสรุปการเบิกค่าตอนแทน-ค่าใช้สอย-เงินเดือน";
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(298, 6);
            // 
            // รายงานทะเบยนคมเบกToolStripMenuItem
            // 
            this.รายงานทะเบยนคมเบกToolStripMenuItem.Name = "รายงานทะเบยนคมเบกToolStripMenuItem";
            this.รายงานทะเบยนคมเบกToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานทะเบยนคมเบกToolStripMenuItem.Text = "รายงานทะเบียนคุมเบิก";
            this.รายงานทะเบยนคมเบกToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนคมเบกToolStripMenuItem_Click);
            // 
            // รายงานทะเบยนคมจายToolStripMenuItem
            // 
            this.รายงานทะเบยนคมจายToolStripMenuItem.Name = "รายงานทะเบยนคมจายToolStripMenuItem";
            this.รายงานทะเบยนคมจายToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานทะเบยนคมจายToolStripMenuItem.Text = "รายงานทะเบียนคุมจ่าย";
            this.รายงานทะเบยนคมจายToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนคมจายToolStripMenuItem_Click);
            // 
            // รายงานทะเบยนคมจายเงนสดToolStripMenuItem
            // 
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem.Name = "รายงานทะเบยนคมจายเงนสดToolStripMenuItem";
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem.Text = "รายงานทะเบียนคุมจ่ายเงินสด";
            this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนคมจายเงนสดToolStripMenuItem_Click);
            // 
            // รายงานทะเบยนคมจายเชคToolStripMenuItem
            // 
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem.Name = "รายงานทะเบยนคมจายเชคToolStripMenuItem";
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem.Text = "รายงานทะเบียนคุมจ่ายเช็ค";
            this.รายงานทะเบยนคมจายเชคToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนคมจายเชคToolStripMenuItem_Click);
            // 
            // ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem
            // 
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem.Name = "ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem";
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem.Text = "ราบงานทะเบียนคุมจ่ายโอนเงิน";
            this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem.Click += new System.EventHandler(this.ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem_Click);
            // 
            // รายงานทะเบยนคมจายลางลกนToolStripMenuItem
            // 
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem.Name = "รายงานทะเบยนคมจายลางลกนToolStripMenuItem";
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem.Text = "รายงานทะเบียนคุมจ่ายล้างลูกนี้";
            this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนคมจายลางลกนToolStripMenuItem_Click);
            // 
            // สนทรพยToolStripMenuItem
            // 
            this.สนทรพยToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.บนทกขอมลสนทรพยToolStripMenuItem,
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem,
            this.คดคาเสอมToolStripMenuItem,
            this.รายงานToolStripMenuItem4});
            this.สนทรพยToolStripMenuItem.Name = "สนทรพยToolStripMenuItem";
            this.สนทรพยToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.สนทรพยToolStripMenuItem.Text = "สินทรัพย์";
            // 
            // บนทกขอมลสนทรพยToolStripMenuItem
            // 
            this.บนทกขอมลสนทรพยToolStripMenuItem.Name = "บนทกขอมลสนทรพยToolStripMenuItem";
            this.บนทกขอมลสนทรพยToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.บนทกขอมลสนทรพยToolStripMenuItem.Text = "บันทึกข้อมูลสินทรัพย์";
            this.บนทกขอมลสนทรพยToolStripMenuItem.Click += new System.EventHandler(this.บนทกขอมลสนทรพยToolStripMenuItem_Click);
            // 
            // บนทกการจำหนายหรอโอนออกToolStripMenuItem
            // 
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem.Name = "บนทกการจำหนายหรอโอนออกToolStripMenuItem";
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem.Text = "บันทึกการจำหน่าย หรือโอนออก";
            this.บนทกการจำหนายหรอโอนออกToolStripMenuItem.Click += new System.EventHandler(this.บนทกการจำหนายหรอโอนออกToolStripMenuItem_Click);
            // 
            // คดคาเสอมToolStripMenuItem
            // 
            this.คดคาเสอมToolStripMenuItem.Name = "คดคาเสอมToolStripMenuItem";
            this.คดคาเสอมToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.คดคาเสอมToolStripMenuItem.Text = "คิดค่าเสื่อม";
            this.คดคาเสอมToolStripMenuItem.Click += new System.EventHandler(this.คดคาเสอมToolStripMenuItem_Click);
            // 
            // รายงานToolStripMenuItem4
            // 
            this.รายงานToolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.รายงานทะเบยนสนทรพยToolStripMenuItem,
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem,
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem,
            this.รายงานคาเสอมราคารายตวToolStripMenuItem});
            this.รายงานToolStripMenuItem4.Name = "รายงานToolStripMenuItem4";
            this.รายงานToolStripMenuItem4.Size = new System.Drawing.Size(211, 22);
            this.รายงานToolStripMenuItem4.Text = "รายงาน";
            // 
            // รายงานทะเบยนสนทรพยToolStripMenuItem
            // 
            this.รายงานทะเบยนสนทรพยToolStripMenuItem.Name = "รายงานทะเบยนสนทรพยToolStripMenuItem";
            this.รายงานทะเบยนสนทรพยToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.รายงานทะเบยนสนทรพยToolStripMenuItem.Text = "รายงานทะเบียนสินทรัพย์";
            this.รายงานทะเบยนสนทรพยToolStripMenuItem.Click += new System.EventHandler(this.รายงานทะเบยนสนทรพยToolStripMenuItem_Click);
            // 
            // รายงานการจำหนายออกหรอโอนออกToolStripMenuItem
            // 
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem.Name = "รายงานการจำหนายออกหรอโอนออกToolStripMenuItem";
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem.Text = "รายงานการจำหน่ายออก หรือ โอนออก";
            this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem.Click += new System.EventHandler(this.รายงานการจำหนายออกหรอโอนออกToolStripMenuItem_Click);
            // 
            // รายงานคาเสอมราคาตามหมวดToolStripMenuItem
            // 
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem.Name = "รายงานคาเสอมราคาตามหมวดToolStripMenuItem";
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem.Text = "รายงานค่าเสื่อมราคา (หมวดสินทรัพย์)";
            this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem.Click += new System.EventHandler(this.รายงานคาเสอมราคาตามหมวดToolStripMenuItem_Click);
            // 
            // รายงานคาเสอมราคารายตวToolStripMenuItem
            // 
            this.รายงานคาเสอมราคารายตวToolStripMenuItem.Name = "รายงานคาเสอมราคารายตวToolStripMenuItem";
            this.รายงานคาเสอมราคารายตวToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.รายงานคาเสอมราคารายตวToolStripMenuItem.Text = "รายงานค่าเสื่อมราคา (รายตัว)";
            this.รายงานคาเสอมราคารายตวToolStripMenuItem.Click += new System.EventHandler(this.รายงานคาเสอมราคารายตวToolStripMenuItem_Click);
            // 
            // การซอจางและขอเบกงนToolStripMenuItem
            // 
            this.การซอจางและขอเบกงนToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.การซอจางเขาวสดครภณฑToolStripMenuItem,
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem,
            this.รายงานToolStripMenuItem3});
            this.การซอจางและขอเบกงนToolStripMenuItem.Name = "การซอจางและขอเบกงนToolStripMenuItem";
            this.การซอจางและขอเบกงนToolStripMenuItem.Size = new System.Drawing.Size(128, 20);
            this.การซอจางและขอเบกงนToolStripMenuItem.Text = "การซื้อ-จ้างและขอเบิกงิน";
            // 
            // การซอจางเขาวสดครภณฑToolStripMenuItem
            // 
            this.การซอจางเขาวสดครภณฑToolStripMenuItem.Name = "การซอจางเขาวสดครภณฑToolStripMenuItem";
            this.การซอจางเขาวสดครภณฑToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.การซอจางเขาวสดครภณฑToolStripMenuItem.Text = "การซื้อ-จ้าง-เข่า (วัสดุ ครุภัณฑ์)";
            this.การซอจางเขาวสดครภณฑToolStripMenuItem.Click += new System.EventHandler(this.การซอจางเขาวสดครภณฑToolStripMenuItem_Click);
            // 
            // การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem
            // 
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem.Name = "การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem";
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem.Text = "การเบิกค่าตอบแทน-ค่าใช้สอย-เงินเดือน";
            this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem.Click += new System.EventHandler(this.การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem_Click);
            // 
            // รายงานToolStripMenuItem3
            // 
            this.รายงานToolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.รายงานสรปการซอจางเชาToolStripMenuItem1,
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem});
            this.รายงานToolStripMenuItem3.Name = "รายงานToolStripMenuItem3";
            this.รายงานToolStripMenuItem3.Size = new System.Drawing.Size(250, 22);
            this.รายงานToolStripMenuItem3.Text = "รายงาน";
            // 
            // รายงานสรปการซอจางเชาToolStripMenuItem1
            // 
            this.รายงานสรปการซอจางเชาToolStripMenuItem1.Name = "รายงานสรปการซอจางเชาToolStripMenuItem1";
            this.รายงานสรปการซอจางเชาToolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
            this.รายงานสรปการซอจางเชาToolStripMenuItem1.Text = "รายงานสรุปการซื้อ-จ้าง-เช่า";
            this.รายงานสรปการซอจางเชาToolStripMenuItem1.Click += new System.EventHandler(this.รายงานสรปการซอจางเชาToolStripMenuItem1_Click);
            // 
            // รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem
            // 
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem.Name = "รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem";
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem.Text = "รายงานสรุปการเบิกค่าตอนแทน-ค่าใช้สอย-เงินเดือน";
            this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem.Click += new System.EventHandler(this.รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem_Click);
            // 
            // ออกจากโปรแกรมToolStripMenuItem
            // 
            this.ออกจากโปรแกรมToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ออกจากโปรแกรมToolStripMenuItem1,
            this.logOffToolStripMenuItem,
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem});
            this.ออกจากโปรแกรมToolStripMenuItem.Name = "ออกจากโปรแกรมToolStripMenuItem";
            this.ออกจากโปรแกรมToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ออกจากโปรแกรมToolStripMenuItem.Text = "จบการทำงาน";
            // 
            // ออกจากโปรแกรมToolStripMenuItem1
            // 
            this.ออกจากโปรแกรมToolStripMenuItem1.Name = "ออกจากโปรแกรมToolStripMenuItem1";
            this.ออกจากโปรแกรมToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.ออกจากโปรแกรมToolStripMenuItem1.Text = "ออกจากโปรแกรม";
            this.ออกจากโปรแกรมToolStripMenuItem1.Click += new System.EventHandler(this.ออกจากโปรแกรมToolStripMenuItem1_Click);
            // 
            // logOffToolStripMenuItem
            // 
            this.logOffToolStripMenuItem.Name = "logOffToolStripMenuItem";
            this.logOffToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.logOffToolStripMenuItem.Text = "Log Off";
            this.logOffToolStripMenuItem.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
            // 
            // ปรบปรงโปรแกรมลาสดToolStripMenuItem
            // 
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem.Name = "ปรบปรงโปรแกรมลาสดToolStripMenuItem";
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem.Text = "ปรับปรุงโปรแกรมล่าสุด";
            this.ปรบปรงโปรแกรมลาสดToolStripMenuItem.Click += new System.EventHandler(this.ปรบปรงโปรแกรมลาสดToolStripMenuItem_Click);
            // 
            // บนทกขอมลโครงการToolStripMenuItem
            // 
            this.บนทกขอมลโครงการToolStripMenuItem.Name = "บนทกขอมลโครงการToolStripMenuItem";
            this.บนทกขอมลโครงการToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกขอมลโครงการToolStripMenuItem.Text = "บันทึกข้อมูลโครงการ";
            this.บนทกขอมลโครงการToolStripMenuItem.Click += new System.EventHandler(this.บนทกขอมลโครงการToolStripMenuItem_Click);
            // 
            // บนทกขอมลกจกรรมToolStripMenuItem
            // 
            this.บนทกขอมลกจกรรมToolStripMenuItem.Name = "บนทกขอมลกจกรรมToolStripMenuItem";
            this.บนทกขอมลกจกรรมToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.บนทกขอมลกจกรรมToolStripMenuItem.Text = "บันทึกข้อมูลกิจกรรม";
            this.บนทกขอมลกจกรรมToolStripMenuItem.Click += new System.EventHandler(this.บนทกขอมลกจกรรมToolStripMenuItem_Click);
            // 
            // Form_MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ElreLix.Properties.Resources.bg1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1095, 657);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_MainMenu";
            this.Text = "โปรแกรมระบบบริหารบัญชีกองทุน";
            this.Load += new System.EventHandler(this.Form_MainMenu_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem การจดการงบประมาณToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ลงบญชประจำวนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ลงบญชดานรบToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ลงบญชดานจายToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ลงบญชดานทวไปToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem กำหนดผงบญชToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem กำหนดระเภทกองทนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บญชลกหนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการยมเงนทดรองจายToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการคนเงนยมทดรองจายToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการเพมหนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการลดหนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานลกหนคงเหลอรายตวToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บญชเจาหนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการรบเงนประกนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการคนเงนประกนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการเพมหนToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem บนทกการลดหนToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem รายงานเงนประกนคงเหลอรายตวToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานเจาหนคงเหลอรายตวToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem การปดงบToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ปดงบประจำเดอนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ปดงบประจำปToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการลงบญชประจำวนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานบญชสมดรายวนทวไปToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานบญชแยกประเภทToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานลกหนคงเหลอToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานเจาหนคงเลหอToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem รายงานงบทดลองToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ราบงานงบทดลองรปแบบบช11ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem สรปยอดบญชธนาคารToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การรบจายเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ออกใบเสรจรบเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการรบเงนจากมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการรบเงนประจำวนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายการการรบเงนแยกตามรายการรบToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการรบเงนคนลหนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการรบเงนคาประกนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บญชToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem กำหนดขอมลโครงการกจกรรมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การเพมเงนงบประมาณToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การลดเงนงบประมาณToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การโอนเงนงบประมาณToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem การเบกจายเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการตงเบกToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการจายเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการออกเชคToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การจายเงนยมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การคนเงนประกนToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem รายงานToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการเพมวงเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการลดวงเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการโอนเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการซอจางเชาToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนคมเบกToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนคมจายToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนคมจายเงนสดToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนคมจายเชคToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนคมจายลางลกนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem สนทรพยToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกขอมลสนทรพยToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกการจำหนายหรอโอนออกToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem คดคาเสอมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem รายงานทะเบยนสนทรพยToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานการจำหนายออกหรอโอนออกToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานคาเสอมราคาตามหมวดToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานคาเสอมราคารายตวToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การซอจางและขอเบกงนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การซอจางเขาวสดครภณฑToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem รายงานToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการซอจางเชาToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ออกจากโปรแกรมToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ออกจากโปรแกรมToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem logOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ปรบปรงโปรแกรมลาสดToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกขอมลโครงการToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem บนทกขอมลกจกรรมToolStripMenuItem;
    }
}
