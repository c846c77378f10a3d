/*
 * Form_MainMenu is the main window. On load it checks whether the running software version has a
 * matching row in the database. With no match, it either launches an external updater or tells the
 * user to install the new package, and then exits. With a match, it shows a modal login dialog and
 * puts the user name and budget year from LogonDatas into the window title. Each menu Click
 * handler, wired up in InitializeComponent, either opens another form modally with this window as
 * owner or calls CloseMessage. Session state lives in LogonDatas: the login dialog fills it, and
 * the title and the general-ledger form read it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using wr_DBNAGA1;

namespace ElreLix
{
    public partial class Form_MainMenu : Form
    {
        /// <summary>
        /// InitializeComponent builds the whole menu tree and attaches every Click handler and the
        /// Load handler, so it must run before the form is shown.
        /// </summary>
        public Form_MainMenu()
        {
            InitializeComponent();
        }

        private void Form_MainMenu_Load(object sender, EventArgs e)
        {
            // The flag starts true and is cleared only when the version lookup finds no row; it
            // decides whether the login step runs at the end of Load.
            Boolean lVersionOk = true;
            // The wait cursor covers the blocking database call and is reset right after, whether
            // or not a row comes back.
            this.Cursor = Cursors.WaitCursor;
            DB_MIS1_WS mydb = new DB_MIS1_WS();   
            // Selects rows whose right-trimmed gf1_version equals the running version. A null
            // version becomes an empty string, and each single quote is doubled so the value stays
            // inside the SQL literal; for example, ab'c is sent as 'ab''c'.
            DataSet myds = mydb.SQLSelect("select * from mis.gf_ProData where rtrim(gf1_version)='" + (ProjectDatas.cSoftwareVersion ?? "").Replace("'", "''") + "' ");            
            this.Cursor = Cursors.Default;

            // A match needs at least one table holding at least one row. The empty branch leaves
            // lVersionOk true and lets execution fall through to the login below.
            if (myds.Tables.Count > 0 && myds.Tables[0].Rows.Count > 0)
            {
                
            }
            else
            {
                // Without a matching version the program cannot continue. It runs the updater from
                // its fixed install folder if that file exists, and otherwise asks the user to
                // install the new package by hand.
                if (File.Exists(@"C:\GarriRoAccount\UElreLix.exe"))
                {
                    Process oUpdater = Process.Start(@"C:\GarriRoAccount\UElreLix.exe");

                    // Waits at most one second for the updater. The form then closes whether or
                    // not the updater has finished.
                    oUpdater.WaitForExit(1000);

                    // Close ends this window, and Application.Exit then stops the message loop so
                    // the program quits while the updater runs.
                    this.Close();
                    Application.Exit();
                }
                else
                {
                    // The message box is modal, so the program only closes after the user has
                    // acknowledged the download instructions.
                    MessageBox.Show(this, "โปรแกรมมีการปรับปรุงใหม่กรุณา DownLoad ได้ที่ http://updates.example/Downloads/GarriRoAccount01.zip แล้ว Extract ไปไว้ที่ C:\\GarriRoAccount", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    Application.Exit();
                }
                               
                // Clearing the flag keeps the login dialog from opening on a form that is already
                // closing.
                lVersionOk = false;
            }

            if (lVersionOk)
            { 
              // The login form is modal. Its getResult reports success, and on success LogonDatas
              // carries the signed-in user's details.
              FormLogin myframe = new FormLogin();
              myframe.ShowDialog(this);
              if (myframe.getResult())
              {
                  // The greeting and the title both read the user name from LogonDatas, so they
                  // always show the account that just logged in.
                  MessageBox.Show(this, "ยินดีต้อนรับ " + LogonDatas.cUserName, "กล่องข้อความ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  // Builds the title from fixed text plus LogonDatas.cBudgetYear and cUserName.
                  // The same expression appears in the Log Off handler, so a change here should be
                  // copied there.
                  this.Text = "โปรแกรม"
                               + "ระบบบริหารบัญชีกองทุน"
                               + " Version 1.0, " + "ปีงบประมาณ " + LogonDatas.cBudgetYear + ", " + "Login by " + LogonDatas.cUserName;
              }
              else
              {
                // A failed or cancelled login closes the main window instead of leaving the menu
                // usable without a session.
                this.Close();
              }
            }
        }

        /// <summary>
        /// Shared response for menu entries that open no screen: a warning box owned by this form.
        /// It changes no state and returns as soon as the user dismisses it.
        /// </summary>
        private void CloseMessage()
        {
          MessageBox.Show(this, "ยังไม่เปิดใช้งาน!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Closes the main window; no confirmation is asked.
        /// </summary>
        private void ออกจากโปรแกรมToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repeats the login step from Load while the window stays open. Success replaces the
        /// greeting target and title with the new account; failure closes the window, just as at
        /// startup.
        /// </summary>
        private void logOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLogin myframe = new FormLogin();
            myframe.ShowDialog(this);
            if (myframe.getResult())
            {
                MessageBox.Show(this, "ยินดีต้อนรับ " + LogonDatas.cUserName, "กล่องข้อความ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
                this.Text = "โปรแกรม"
                             + "ระบบบริหารบัญชีกองทุน"
                             + " Version 1.0, "  +"ปีงบประมาณ " + LogonDatas.cBudgetYear +", "+ "Login by " + LogonDatas.cUserName;
            }
            else
            {
                this.Close();
            }    
        }

        /// <summary>
        /// Manual update launches the same updater executable as Load does when versions differ,
        /// then closes and exits. If the updater file is missing, nothing happens and no message is
        /// shown.
        /// </summary>
        private void ปรบปรงโปรแกรมลาสดToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(@"C:\GarriRoAccount\UElreLix.exe"))
            {                
                Process oUpdater = Process.Start(@"C:\GarriRoAccount\UElreLix.exe");

                oUpdater.WaitForExit(1000);

                this.Close();
                Application.Exit();
            }
        }

        /// <summary>
        /// Each working menu entry creates a new form instance per click and shows it modally. The
        /// menu stays blocked until that form closes.
        /// </summary>
        private void ลงบญชดานรบToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_PostRevenue1_List myFrm = new Form_PostRevenue1_List();
            myFrm.ShowDialog(this);
        }

        private void ลงบญชดานจายToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the list form for expense postings, following the same modal pattern as the
            // revenue entry above.
            Form_PostPay1_List myFrm = new Form_PostPay1_List();
            myFrm.ShowDialog(this);
        }

        /// <summary>
        /// The only handler that passes session data to its form. The user fields and the budget
        /// metadata (year, type, accounting start and stop dates, round) come from LogonDatas and
        /// are set before ShowDialog, so the form already has them when it loads.
        /// </summary>
        private void ลงบญชดานทวไปToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_GLBook1_Find myFrm = new Form_GLBook1_Find();
            myFrm.setUserDatas(LogonDatas.cUserId, LogonDatas.cUserName, LogonDatas.cUserRight, LogonDatas.cUserDep, LogonDatas.cUserType);
            myFrm.setMetaDatas(LogonDatas.cBudgetYear, LogonDatas.cBudgetType_Id, LogonDatas.dAccStart_Date, LogonDatas.dAccStop_Date, LogonDatas.cRoundNo);
            myFrm.ShowDialog(this);
        }

        /// <summary>
        /// Entries routed to CloseMessage are present in the menu but only show the warning.
        /// Pointing one at a form means replacing this call with a form creation and ShowDialog, as
        /// in the handlers above.
        /// </summary>
        private void กำหนดผงบญชToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void กำหนดระเภทกองทนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการยมเงนทดรองจายToolStripMenuItem_Click(object sender, EventArgs e)
        {
           CloseMessage();
        }

        private void บนทกการคนเงนยมทดรองจายToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการเพมหนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการลดหนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานลกหนคงเหลอรายตวToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานสรปลกหนรายตวแลรายการคนเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการรบเงนประกนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการคนเงนประกนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการเพมหนToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการลดหนToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานเงนประกนคงเหลอรายตวToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานเจาหนคงเหลอรายตวToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        /// <summary>
        /// toolStripMenuItem1 is the directly clickable item in the first top menu's list. Like the
        /// stubs above it, it only shows the warning.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void ปดงบประจำเดอนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void ปดงบประจำปToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการลงบญชประจำวนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report entries follow the same pattern. Each report form is created without
            // parameters, so any filtering happens inside that form.
            FormReport_Book2 myFrm = new FormReport_Book2();
            myFrm.ShowDialog(this);
        }

        private void รายงานบญชสมดรายวนทวไปToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormReport_Book1 myFrm = new FormReport_Book1();
            myFrm.ShowDialog(this);
        }

        private void รายงานบญชแยกประเภทToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานลกหนคงเหลอToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormReport_Book3 myFrm = new FormReport_Book3();
            myFrm.ShowDialog(this);
        }

        private void รายงานเจาหนคงเลหอToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานงบทดลองToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three GL report entries open FormReport_GLBook1, GLBook2 and GLBook3
            // respectively. The other entries in this report group use CloseMessage.
            FormReport_GLBook1 myFrm = new FormReport_GLBook1();
            myFrm.ShowDialog(this);
        }

        private void รายงานงบแสดงผลการดำเนนงานทางการเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormReport_GLBook2 myFrm = new FormReport_GLBook2();
            myFrm.ShowDialog(this);
        }

        private void รายงานแสดงฐานะทางการเงนงบดลToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormReport_GLBook3 myFrm = new FormReport_GLBook3();
            myFrm.ShowDialog(this);
        }

        private void ราบงานงบทดลองรปแบบบช11ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void สรปยอดบญชธนาคารToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานงบกระทบยอดบญชธนาคารToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void ออกใบเสรจรบเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการรบเงนจากมToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานสรปการรบเงนประจำวนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายการการรบเงนแยกตามรายการรบToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการรบเงนคนลหนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการรบเงนคาประกนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกขอมลโครงการToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project and activity entries sit under a submenu of the budget menu. Each opens
            // its own form modally and passes no session data.
            Form_Project1_List myFrm = new Form_Project1_List();
            myFrm.ShowDialog(this);
        }

        private void บนทกขอมลกจกรรมToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the activity add form directly rather than a list form, unlike the project
            // entry above.
            Form_Activity1_Add myFrm = new Form_Activity1_Add();
            myFrm.ShowDialog(this);
        }

        private void การเพมเงนงบประมาณToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void การลดเงนงบประมาณToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void การโอนเงนงบประมาณToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการตงเบกToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการจายเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการออกเชคToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void การจายเงนยมToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void การคนเงนประกนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการออกรหสโครงการหรอกจกรรมToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานสรปการตงวงเงนการตดจายและคงเหลอToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการเพมวงเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการลดวงเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการโอนเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานสรปการซอจางเชาToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานสรปการเบกคาตอนแทนคาใชสอยและเงนเดอนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนคมเบกToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนคมจายToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนคมจายเงนสดToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนคมจายเชคToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void ราบงานทะเบยนคมจายโอนเงนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนคมจายลางลกนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกขอมลสนทรพยToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void บนทกการจำหนายหรอโอนออกToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void คดคาเสอมToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานทะเบยนสนทรพยToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานการจำหนายออกหรอโอนออกToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานคาเสอมราคาตามหมวดToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void รายงานคาเสอมราคารายตวToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        private void การซอจางเขาวสดครภณฑToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two entries under the procurement menu that open screens: the procurement list
            // here and the request-pay list below. The report entries beside them use
            // CloseMessage.
            Form_VCProcurement1_List myFrm = new Form_VCProcurement1_List();
            myFrm.ShowDialog(this);
        }

        private void การเบกคาตอบแทนคาใชสอยเงนเดอนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same modal pattern; it receives no LogonDatas values, unlike the general-ledger
            // form.
            Form_VCRequestPay2_List myFrm = new Form_VCRequestPay2_List();
            myFrm.ShowDialog(this);
        }

        private void รายงานสรปการซอจางเชาToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

        /// <summary>
        /// Final stub. This report item and its counterpart in the budget menu's report list are
        /// separate items with separate handlers, so enabling one leaves the other showing the
        /// warning.
        /// </summary>
        private void รายงานสรปการเบกคาตอนแทนคาใชสอยเงนเดอนToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMessage();
        }

    }
}
