/*
 * Lets the user set the pay1_date of one mis.FA_ActivityPaid2 record, chosen by the key passed to
 * setDatas, and then fill a Word copy of a report template and show it. The date box is read-only,
 * so its date comes either from today's date at load or from the pop-up calendar that the picture
 * box toggles. Save first checks the date with CheckValid and looks the record up. It writes the
 * date through Save1 only if no date is stored yet, and in either case it can call Print1. Print1
 * runs a joined query for the same key and fills the template's bracketed placeholders from the
 * first row it returns and from LogonDatas.
 */
using System;
using System.Data;
using System.Windows.Forms;

using wr_Lib1;
using wr_Lib1.ThaiFunction;
using wr_DBNAGA1;

using Naga_OfficeLib1;
using Naga_OfficeLib1.msOffice;


namespace ElreLix
{
    public partial class Form_VCProcurement1_Pay1 : Form
    {

        string cEditStt = "1";
        /// <summary>
        /// Record key used by the lookup, the update, the print query and the [cNo] placeholder;
        /// setDatas must run before Save is pressed for it to point at a record.
        /// </summary>
        string cCutPaidNo = "";

        public Form_VCProcurement1_Pay1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// กำหนด Properties
        /// </summary>
        /// <param name="cStatus">0 = เพิ่มใหม่ , 1 = modify</param>
        /// <param name="cCutPaid">รหัสใบงวด</param>
        public void setDatas(string cStatus, string cCutPaid)
        {

            // Only stores the values and loads nothing, so the date box keeps whatever Load or the
            // calendar put there.
            cEditStt = cStatus;
            cCutPaidNo = cCutPaid;
        }

        private static string SqlText(string cValue)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null turns into an empty string instead of throwing.
            return cValue == null ? "" : cValue.Replace("'", "''");
        }


        private void Form_VCProcurement1_Pay1_Load(object sender, EventArgs e)
        {
            ThaiDate cThaiDate = new ThaiDate();
            // Fills the read-only box with today's date in ThaiDate's format, so Save works even
            // if the calendar is never opened.
            txt_Pay1_Date.Text = cThaiDate.getThaiDate();
        }




        private void bt_Save_Click(object sender, EventArgs e)
        {
            DB_SQLServer_WS xDB = new DB_MIS1_WS();

            if (CheckValid())
            {
                // Reads the stored pay1_date first so an existing date is never overwritten: an
                // empty value leads to Save1, while a filled one skips saving and only offers to
                // print. If no row matches the key, nothing happens and no message is shown.
                DataSet ds = xDB.SQLSelect("select CutPaid_No,pay1_date from mis.FA_ActivityPaid2 where CutPaid_No = '" + SqlText(cCutPaidNo) + "'  ");

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["pay1_date"].ToString().Trim() == "")
                    {
                        // Printing is offered only after the update reports success; a failed save
                        // shows an error and skips printing.
                        if (Save1())
                        {
                            MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            DialogResult dlgr = MessageBox.Show(this, "คุณต้องการพิมพ์ใบกง.1 หรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dlgr == DialogResult.Yes)
                            {


                                Print1();
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        // The form prints the date already saved, not today's date in the box.
                        txt_Pay1_Date.Text = new ChkThaiDate().thaiDate(ds.Tables[0].Rows[0]["pay1_date"].ToString().Trim());
                        // Print1 reads txt_Pay1_Date for the date markers, so the box must hold
                        // the stored date before this prompt.
                        DialogResult dlgr = MessageBox.Show(this, "คุณต้องการพิมพ์ใบกง.1 หรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dlgr == DialogResult.Yes)
                        {


                            Print1();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ตรวจสอบค่าใน textbox ว่าถูกต้องหรือไม่
        /// </summary>
        /// <returns></returns>
        private bool CheckValid()
        {
            ThaiDate cThaiDate = new ThaiDate();

            // The same text later goes to ChkThaiDate.thaiDate in Save1 and to the ThaiDate
            // constructor in Print1, so a date that fails here reaches neither.
            if (!cThaiDate.CheckThaiDate(txt_Pay1_Date.Text.Trim()))
            {
                MessageBox.Show(this, "วันที่ไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private bool Save1()
        {
            bool lSaved = false;

            ChkThaiDate cChkThaidate = new ChkThaiDate();

            DB_SQLServer_WS xDB = new DB_MIS1_WS();

            wr_GenSQLStatement xSQL = new wr_GenSQLStatement();

            // The box text is converted by ChkThaiDate.thaiDate into the stored form, and the
            // update touches every row with this CutPaid_No.
            xSQL.AddStatement("update mis.FA_ActivityPaid2 set pay1_date = '" + cChkThaidate.thaiDate(txt_Pay1_Date.Text.Trim()) + "' where CutPaid_No = '" + SqlText(cCutPaidNo) + "'");

            // Only a positive return from SQLExecuteRun counts as saved; zero, as when no row
            // matches, gives false.
            if (xDB.SQLExecuteRun(xSQL.Serialization()) > 0)
            {
                lSaved = true;
            }

            return lSaved;
        }

        private void Print1()
        {

            // Save stays disabled while the query runs and Word is filled; both outcome branches
            // below enable it again.
            bt_Save.Enabled = false;
            DB_MIS1_WS xDB = new DB_MIS1_WS();

            // Nested left joins start from mis.FA_buy_head and add the paid record, activity, paid
            // item, project, PO, budget type and buyer name, with each joined table except
            // gf_Paid_GItem and FA_PO_Head filtered to the logged-in FA_Id. A missing PO_No or
            // Act_Name becomes a space. BudgetType_Id is characters 3 to 5 of Project_Id, because
            // SQL substring is 1-based: 'AB123X' gives '123', which is matched against FA_Id
            // followed by BudgetType_Id. Rows whose CHK is x or X are dropped.
            String cSqlQuery =
@"
select a.*,b.Buy_Name1 from
(select a.*,b.BudgetType_STT,b.BudgetType_Name from 
(select a.*,isnull(b.PO_No,' ') as PO_No from
(select a.*,b.Project_Name,substring(a.Project_Id,3,3) as  BudgetType_Id from 
(select a.*,b.PGI_Name from
(select a.*,isnull(b.Act_Name,' ') as Act_Name,b.Project_id from
(select a.Act_id,a.PGI_ID,a.CutPaid_Order,a.CutPaid_No,
a.Income_Amt,
a.Paid_Amt,
a.Balance_Amt,
a.CHK,a.FA_Id,
b.ProcessType from mis.FA_buy_head a 
left join (select * from mis.FA_ActivityPaid where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.CutPaid_No=b.CutPaid_No) a
left join (select * from mis.FA_Activity where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.Act_id=b.Act_Id) a
left join mis.gf_Paid_GItem b on a.PGI_ID=b.PGI_ID) a
left join (select * from mis.FA_Project where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on  a.Project_Id = b.Project_Id) a 
left join mis.FA_PO_Head b on a.CutPaid_No = b.CutPaid_No) a 
left join (select * from mis.FA_BudgetType where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.BudgetType_Id=b.FA_Id+b.BudgetType_Id) a
left join (select * from mis.FA_buy_head where FA_Id='" + SqlText(LogonDatas.cFAId) + @"') b on a.CutPaid_No=b.CutPaid_No
where a.CHK not in('x','X')
and a.CutPaid_No ='" + SqlText(cCutPaidNo) + @"' and a.FA_Id='" + SqlText(LogonDatas.cFAId) + @"' ";


            DataSet ds = xDB.SQLSelect(cSqlQuery);

            // Only the first row feeds the placeholders; any other rows for the same key are
            // ignored.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                //======================= print ใบ กง.1 ========================

                Naga_File cFile = new Naga_File();

                // Filling happens on the copy pay1_p.doc, so pay1.doc keeps its placeholders for
                // the next print.
                cFile.CopyFile(LogonDatas.cReportPath + @"pay1.doc", LogonDatas.cReportPath + @"pay1_p.doc", true, true);


                msWord cDocument = new msWord();

                // If Open returns false, no placeholder is filled, but SetVisible below is still
                // called.
                if (cDocument.Open(LogonDatas.cReportPath + @"pay1_p.doc", false))
                {
                    //============= ใส่ข้อมูล

                    ThaiDate cThaiDate1 = new ThaiDate(txt_Pay1_Date.Text.Trim());

                    // The date markers take the box text parsed by ThaiDate just above, not the
                    // stored value, which is why bt_Save_Click refreshes the box first.
                    cDocument.Replace("[cNo]", cCutPaidNo);

                    cDocument.Replace("[po_no]", ds.Tables[0].Rows[0]["PO_No"].ToString().Trim());

                    cDocument.Replace("[cDepId]", LogonDatas.cUserDep);

                    cDocument.Replace("[cDay]", cThaiDate1.getThaiDay() + " เดือน " + cThaiDate1.getThaiMonth() + " พ.ศ. " + cThaiDate1.getThaiYear());
                    cDocument.Replace("[cName]", ds.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim());
                    cDocument.Replace("[cDepName]", LogonDatas.cUserDep_Name);


                    string s1 = "[ ]";
                    string s2 = "[ ]";
                    string s3 = "[ ]";

                    // ProcessType 0, 1 or 2 ticks exactly one of [s1] to [s3]; any other value,
                    // including empty, leaves all three as [ ].
                    switch (ds.Tables[0].Rows[0]["ProcessType"].ToString().Trim())
                    {
                        case "0":
                            s1 = "[✓]";
                            break;
                        case "1":
                            s2 = "[✓]";
                            break;
                        case "2":
                            s3 = "[✓]";
                            break;
                    }

                    cDocument.Replace("[s1]", s1);
                    cDocument.Replace("[s2]", s2);
                    cDocument.Replace("[s3]", s3);



                    string t1 = "[ ]";
                    string t2 = "[ ]";
                    string t3 = "[ ]";
                    string t4 = "[ ]";

                    // Blank padding fills a type-name slot whose box is not ticked; only the slot
                    // chosen in the switch below gets PGI_Name.
                    string tName1 = "               ";
                    string tName2 = "               ";
                    string tName3 = "              .";
                    string tName4 = "               ";




                    // The first three characters of PGI_ID choose which box is ticked and which
                    // name slot gets PGI_Name; an unlisted prefix leaves every box unticked and
                    // every name padded.
                    switch (ds.Tables[0].Rows[0]["PGI_ID"].ToString().Trim().Substring(0, 3))
                    {
                        case "213":
                            t1 = "[✓]";
                            tName2 = ds.Tables[0].Rows[0]["PGI_Name"].ToString().Trim();
                            break;
                        case "212":
                            t2 = "[✓]";
                            tName1 = ds.Tables[0].Rows[0]["PGI_Name"].ToString().Trim();
                            break;
                        case "311":
                            t3 = "[✓]";
                            tName3 = ds.Tables[0].Rows[0]["PGI_Name"].ToString().Trim();
                            break;
                        case "321":
                            t4 = "[✓]";
                            tName4 = ds.Tables[0].Rows[0]["PGI_Name"].ToString().Trim();
                            break;
                        default:
                            break;
                    }
                    // [t1] receives the 212 mark and [t2] the 213 mark, which pairs them with
                    // tName1 and tName2 as set in the same cases, so each box sits beside its own
                    // name. [t5] and [cTypeName5] are always blank.
                    cDocument.Replace("[t1]", t2);
                    cDocument.Replace("[t2]", t1);
                    cDocument.Replace("[t3]", t3);
                    cDocument.Replace("[t4]", t4);
                    cDocument.Replace("[t5]", "[ ]");

                    cDocument.Replace("[cTypeName1]", tName1);
                    cDocument.Replace("[cTypeName2]", tName2);
                    cDocument.Replace("[cTypeName3]", tName3);
                    cDocument.Replace("[cTypeName4]", tName4);
                    cDocument.Replace("[cTypeName5]", " ");





                    cDocument.Replace("[cWorkName]", ds.Tables[0].Rows[0]["Project_Name"].ToString().Trim());



                    cDocument.Replace("[cActivityId]", ds.Tables[0].Rows[0]["Act_id"].ToString().Trim());
                    cDocument.Replace("[cActivityName]", ds.Tables[0].Rows[0]["Act_Name"].ToString().Trim());

                    cDocument.Replace("[nCutNo]", ds.Tables[0].Rows[0]["CutPaid_Order"].ToString().Trim());




                    string b1 = "[ ]";

                    string b1Name = "                 ";


                    // Only BudgetType_STT 1 ticks [b1] and prints BudgetType_Name; 0 or any other
                    // value leaves the box empty and the padding in place.
                    switch (ds.Tables[0].Rows[0]["BudgetType_STT"].ToString().Trim())
                    {
                        case "0":
                            break;
                        case "1":
                            b1 = "[✓]";
                            b1Name = ds.Tables[0].Rows[0]["BudgetType_Name"].ToString().Trim();
                            break;
                    }

                    cDocument.Replace("[b1]", b1);


                    cDocument.Replace("[cBudgetName1]", b1Name);




                    // Amounts are parsed as double and formatted N2 in the current culture, e.g.
                    // 1234.5 becomes 1,234.50 where commas group thousands.
                    cDocument.Replace("[cIncomeAmt]", Convert.ToDouble(ds.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).ToString("N2"));
                    cDocument.Replace("[cCutAmt]", Convert.ToDouble(ds.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).ToString("N2"));
                    cDocument.Replace("[cBalanceAmt]", Convert.ToDouble(ds.Tables[0].Rows[0]["Balance_Amt"].ToString().Trim()).ToString("N2"));


                    cDocument.Replace("[cName]", ds.Tables[0].Rows[0]["Buy_Name1"].ToString().Trim());

                    cDocument.Replace("[cIncomeAmt]", Convert.ToDouble(ds.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()).ToString("N2"));
                    cDocument.Replace("[cCutAmt]", Convert.ToDouble(ds.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()).ToString("N2"));


                }



                // The filled copy reaches the user by making the Word window visible; this method
                // makes no print call.
                cDocument.SetVisible(true);

                bt_Save.Enabled = true;
            }
            else
            {
                bt_Save.Enabled = true;
                MessageBox.Show(this, "ไม่พบข้อมูล", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }



        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The calendar starts hidden, so the first click shows it and the next hides it.
            if (monthCalendar1.Visible)
            {
                monthCalendar1.Hide();
            }
            else
            {
                monthCalendar1.Show();
            }
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            ThaiDate cThaiDate = new ThaiDate();

            // Uses SelectionEnd, so a dragged range gives its last day, and ThaiDate then formats
            // that day the same way as the Load default.
            cThaiDate.setDate(monthCalendar1.SelectionEnd.Date.Day, monthCalendar1.SelectionEnd.Date.Month, monthCalendar1.SelectionEnd.Date.Year);

            txt_Pay1_Date.Text = cThaiDate.getThaiDate();
            txt_Pay1_Date.Focus();
            monthCalendar1.Hide();
        }
    }
}
