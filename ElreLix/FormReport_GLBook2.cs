/*
 * Builds a revenue and expense report for a date range and writes it into an Excel copy of a
 * template workbook. On load the three checked lists are refilled with budget types, departments
 * whose five-character id ends in 000, and funds, each as a "code, name" string. The two date
 * buttons fill the text boxes from a calendar dialog. The print button turns the dates and the
 * code prefixes of the checked items into one nested SQL query. It splits the returned accounts
 * into revenue (account number starting with 4) and expense (starting with 5) lists, each row with
 * a net amount, and writes both lists side by side into Sheet1 before showing Excel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using wr_DBNAGA1;

namespace ElreLix
{
    public partial class FormReport_GLBook2 : Form
    {
        public FormReport_GLBook2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal, e.g.
        /// O'Neil becomes O''Neil; every value pasted into the print query goes through it.
        /// </summary>
        private static string SqlText(string s)
        {
            return s.Replace("'", "''");
        }

        private void FormReport_GLBook2_Load(object sender, EventArgs e)
        {
            // The designer fills these lists with sample items; clearing them first means only the
            // data loaded below appears.
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();

            // Budget type entries are added as returned. bt_print reads the first character as the
            // code and the text from index 3 as the name, so each entry is expected to be a
            // one-character code, a comma and a space.
            string[] aBGName = new wr_ACBookType().GBNameAll("");
            for (int i = 0; i < aBGName.Length; i++)
            {
                ckb_bg_type.Items.Add(aBGName[i]);
            }

            DB_MIS1_WS mis_ws = new DB_MIS1_WS();
            DataSet ds;

            // LIKE '__000' matches ids of any two characters followed by 000, e.g. 12000 but not
            // 12345. bt_print cuts the first five characters of each item back out as the
            // department id.
            ds = mis_ws.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");
            // An empty result leaves the list empty without an error.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ckb_dep_id.Items.Add(ds.Tables[0].Rows[i]["Dep_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
                    }
                }
            }

            // Fund items follow the same "id, name" form; bt_print takes their first two
            // characters as the fund id.
            ds = mis_ws.SQLSelect("select * from mis.Fund order by Fund_id ");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ckb_fund_id.Items.Add(ds.Tables[0].Rows[i]["Fund_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
                    }
                }
            }

        }
        private void findDate1_Click(object sender, EventArgs e)
        {
            // The chosen date is used only when it is exactly 10 characters after trimming, the
            // dd/mm/yyyy layout that bt_print slices; any other length leaves the text box
            // unchanged.
            wr_Calendar fd = new wr_Calendar(); ;
            fd.ShowDialog(this);
            string s = fd.getThaiDate();
            if (s.Trim().Length == 10)
            {
                txt_date1.Text = s;
            }
        }

        private void findDate2_Click(object sender, EventArgs e)
        {
            // Same as findDate1_Click, but fills the end date.
            wr_Calendar fd = new wr_Calendar(); ;
            fd.ShowDialog(this);
            string s = fd.getThaiDate();
            if (s.Trim().Length == 10)
            {
                txt_date2.Text = s;
            }
        }

        private void bt_print_Click(object sender, EventArgs e)
        {
            // Both dates need at least 10 characters; otherwise the click does nothing and shows
            // no message.
            if (txt_date1.Text.Trim().Length >= 10 && txt_date2.Text.Trim().Length >= 10)
            {
                string sdate1 = txt_date1.Text.Trim();
                string sdate2 = txt_date2.Text.Trim();

                // Reorders dd/mm/yyyy into yyyymmdd so that dates compare correctly as strings:
                // "15/03/2556" becomes "25560315". Characters after the tenth are ignored.
                sdate1 = sdate1.Substring(6, 4) + sdate1.Substring(3, 2) + sdate1.Substring(0, 2);
                sdate2 = sdate2.Substring(6, 4) + sdate2.Substring(3, 2) + sdate2.Substring(0, 2);

                string cBG_Type = "";
                string cExCond = "";

                #region +++ สร้าง query +++
                // Budget codes become a quoted list for an IN clause, e.g. checking items 1 and A
                // gives '1','A'. When nothing is checked, every item in the list is used, so the
                // query always has a budget filter.
                if (ckb_bg_type.CheckedItems.Count > 0)
                {
                    cBG_Type = "'" + SqlText(ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1)) + "'";
                    for (int i = 1; i < ckb_bg_type.CheckedItems.Count; i++)
                    {
                        cBG_Type = cBG_Type + ",'" + SqlText(ckb_bg_type.CheckedItems[i].ToString().Substring(0, 1)) + "'";
                    }
                }
                else
                {
                    cBG_Type = "'" + SqlText(ckb_bg_type.Items[0].ToString().Substring(0, 1)) + "'";
                    for (int i = 1; i < ckb_bg_type.Items.Count; i++)
                    {
                        cBG_Type = cBG_Type + ",'" + SqlText(ckb_bg_type.Items[i].ToString().Substring(0, 1)) + "'";
                    }
                }
                // Department and fund conditions are added only when something is checked; an
                // unchecked list adds no condition, so all departments or funds are included.
                // cExCond starts with " and" so it can follow the WHERE clause directly.
                if (ckb_dep_id.CheckedItems.Count > 0)
                {
                    cExCond = " and a.Dep_Id in ('"+ SqlText(ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5)) + "'";
                    for (int i = 1; i < ckb_dep_id.CheckedItems.Count; i++)
                    {
                        cExCond = cExCond + ",'" + SqlText(ckb_dep_id.CheckedItems[i].ToString().Substring(0, 5)) + "'";
                    }
                    cExCond = cExCond + ") ";
                }


                if (ckb_fund_id.CheckedItems.Count > 0)
                {
                    cExCond = cExCond + " and a.Fund_Id in ('"+ SqlText(ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2)) + "'";
                    for (int i = 1; i < ckb_fund_id.CheckedItems.Count; i++)
                    {
                        cExCond = cExCond + ",'" + SqlText(ckb_fund_id.CheckedItems[i].ToString().Substring(0, 2)) + "'";
                    }
                    cExCond = cExCond + ") ";
                }

                bool blnRec = false;
                DB_MIS1_WS mis_ws = new DB_MIS1_WS();
                string strSQL = "";

                // The query nests three derived tables. They all share the budget, department and
                // fund filters and drop heads whose Chk is x or X. The innermost table lists every
                // account and sub-account pair with any matching item, whatever its date. This
                // fixes the row set, so an account still appears when it has no movement in the
                // period.
                strSQL = "select a.*," + 
                    "isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount" + 
                    " from ";
                strSQL = strSQL + "( ";
                strSQL = strSQL + "select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from " +
                    " ";
                strSQL = strSQL + "( ";
                strSQL = strSQL + "select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from " +
                    " ";
                strSQL = strSQL + "( ";

                strSQL = strSQL + "SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count FROM mis.GL_Book1_Item a " +
                    "Left Join mis.GL_Book1_Head b " +
                    "ON a.GLBook_No   = b.GLBook_No  " +
                    "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X')  " +
                    "group by a.Account_No, a.SubAcc_Id  ";
                // The chart view supplies names and Refer_No. The left join keeps pairs that have
                // no chart entry; their names come back null and end up as empty text.
                strSQL = strSQL + "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
                strSQL = strSQL + ") a left join " +
                    " ";
                strSQL = strSQL + "( ";

                // Sums debits and credits dated before the start date, counting from a fixed
                // literal lower bound, as the INC_ amounts. GLBook_Date is rearranged with 1-based
                // SQL substrings into the same yyyymmdd string as sdate1, so the comparison is
                // plain string ordering.
                strSQL = strSQL + "SELECT a.Account_No, a.SubAcc_Id, " +
                    "SUM(a.DR_Amount) AS INC_DR_Amount," +
                    "SUM(a.CR_Amount) AS INC_CR_Amount " +
                    "FROM    mis.GL_Book1_Item a " +
                    "Left Join " +
                    "mis.GL_Book1_Head b " +
                    "ON a.GLBook_No = b.GLBook_No " +
                    "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + SqlText(sdate1) + "') " +
                    "GROUP BY a.Account_No, " +
                    "a.SubAcc_Id  ";
                strSQL = strSQL + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
                strSQL = strSQL + ") a left join " +
                    " ";
                strSQL = strSQL + "( ";

                // Sums the items from the start date through the end date inclusive as DR_Amount
                // and CR_Amount. The left joins and isnull turn missing sums into 0.00.
                strSQL = strSQL + "SELECT a.Account_No, a.SubAcc_Id, " +
                    "SUM(a.DR_Amount) AS DR_Amount," +
                    "SUM(a.CR_Amount) AS CR_Amount " +
                    "FROM " +
                    "mis.GL_Book1_Item a " +
                    "Left Join " +
                    "mis.GL_Book1_Head b " +
                    "ON a.GLBook_No = b.GLBook_No " +
                    "WHERE a.BudgetType_Id in (" + cBG_Type + ") " + cExCond + " and b.Chk not in ('x','X') and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + SqlText(sdate1) + "' and (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + SqlText(sdate2) + "') " +
                    "GROUP BY a.Account_No, " +
                    "a.SubAcc_Id ";
                strSQL = strSQL + ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";

                // Rows are sorted by account, then sub-account, and this order carries through to
                // the sheet.
                strSQL = strSQL + " ORDER BY a.Account_No, a.SubAcc_Id ";
                #endregion

                DataSet ds = mis_ws.SQLSelect(strSQL);

                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        blnRec = true;
                    }
                }

                if (blnRec == true)
                {
                    ArrayList aRevenue = new ArrayList();
                    ArrayList aExpense = new ArrayList();
                    string[] aLine;
                    double cur_amt = 0.00;

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    { 
                        // The label suffix is the sub-account id and name when there is one. A
                        // non-empty Refer_No replaces that suffix instead of adding to it.
                        string cSubAccText = "";
                        if (ds.Tables[0].Rows[i]["SubAcc_Id"].ToString().Trim().Length > 0)
                        {
                            cSubAccText = ", " + ds.Tables[0].Rows[i]["SubAcc_Id"].ToString().Trim() + ", " + ds.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim();      
                        }
                        if (ds.Tables[0].Rows[i]["Refer_No"].ToString().Trim().Length > 0)
                        {
                            cSubAccText = " (" + ds.Tables[0].Rows[i]["Refer_No"].ToString().Trim() + ")";
                        }

                        // Only accounts starting with 4 (revenue) or 5 (expense) are kept; all
                        // others are dropped. The amount is the net debit across both date blocks,
                        // INC_DR - INC_CR + DR - CR, e.g. 0 - 1500 + 200 - 700 = -2000.00, stored
                        // as text with two decimals.
                        if (ds.Tables[0].Rows[i]["Account_No"].ToString().Trim().Substring(0, 1) == "4")
                        {
                            aLine = new string[3];
                            aLine[0] = ds.Tables[0].Rows[i]["Account_No"].ToString().Trim();
                            aLine[1] = ds.Tables[0].Rows[i]["Account_Name"].ToString().Trim() + cSubAccText;
                            cur_amt = double.Parse(ds.Tables[0].Rows[i]["INC_DR_Amount"].ToString().Trim());
                            cur_amt = cur_amt - double.Parse(ds.Tables[0].Rows[i]["INC_CR_Amount"].ToString().Trim());
                            cur_amt = cur_amt + double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString());
                            cur_amt = cur_amt - double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString());
                            aLine[2] = cur_amt.ToString("0.00").Trim();

                            aRevenue.Add(aLine);
                        }
                        else if (ds.Tables[0].Rows[i]["Account_No"].ToString().Trim().Substring(0, 1) == "5")
                        {
                            aLine = new string[3];
                            aLine[0] = ds.Tables[0].Rows[i]["Account_No"].ToString().Trim();
                            aLine[1] = ds.Tables[0].Rows[i]["Account_Name"].ToString().Trim() + cSubAccText;
                            cur_amt = double.Parse(ds.Tables[0].Rows[i]["INC_DR_Amount"].ToString().Trim());
                            cur_amt = cur_amt - double.Parse(ds.Tables[0].Rows[i]["INC_CR_Amount"].ToString().Trim());
                            cur_amt = cur_amt + double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString());
                            cur_amt = cur_amt - double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString());
                            aLine[2] = cur_amt.ToString("0.00").Trim();

                            aExpense.Add(aLine);
                        }
                    }

                    // Missing.Value fills the optional COM parameters of Open and Insert.
                    object oMissing = System.Reflection.Missing.Value;

                    string sNewFileName = @"C:\GarriRoAccount\Reports\ListGLBook2_p.xls";
                    string sTempFileName = @"C:\GarriRoAccount\Reports\ListGLBook2.xls";
                    // The template is copied over the working file on every run, so filling the
                    // sheet never changes the template. An existing copy is overwritten. When the
                    // copy fails (the working file still open, no template), Excel is not started.
                    if (!new Naga_OfficeLib1.Naga_File().CopyFile(sTempFileName, sNewFileName, true))
                    {
                        MessageBox.Show(this, "ไม่สามารถสำเนาแฟ้มรายงานได้", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The wait cursor is restored after both try blocks, whether filling succeeds
                    // or not.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    Excel.Application oExcel = null;
                    oExcel = new Excel.Application();

                    oExcel.Visible = false;

                    try
                    {
                        Excel.Workbook oWorkbook = oExcel.Workbooks.Open(sNewFileName, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);

                        Excel.Worksheet oSheet = (Excel.Worksheet)oWorkbook.Sheets["Sheet1"];

                        try
                        {
                            Excel.Range oRange, oRows;
                            // The code treats the template as having room for 10 data rows
                            // starting at row 5. When the longer list exceeds that, the surplus is
                            // inserted as whole rows at row 6, pushing everything below down. For
                            // example, 14 revenue and 8 expense rows insert 4 rows.
                            int max_Row = Math.Max(aRevenue.Count, aExpense.Count);
                            int nRowIns = 0;
                            if (max_Row > 10)
                            {
                                nRowIns = max_Row - 10;
                            }
                            oRange = oSheet.Range["A6", "J6"];
                            oRows = oRange.EntireRow;
                            for (int V = 0; V < nRowIns; V++)
                            {
                                oRows.Insert(Excel.XlInsertShiftDirection.xlShiftDown, oMissing);
                            }




                            // The header label is "(รวมทุกงบ)" when no budget type or every budget
                            // type is checked. Otherwise it joins each checked item's text from
                            // index 3 with ", " and wraps the result in parentheses.
                            string strBGType = "(รวมทุกงบ)";

                            if (ckb_bg_type.CheckedItems.Count > 0 && ckb_bg_type.CheckedItems.Count < ckb_bg_type.Items.Count)
                            {

                                strBGType = "";
                                for (int X = 0; X < ckb_bg_type.CheckedItems.Count; X++)
                                {
                                    if (strBGType.Length > 0)
                                    {
                                        strBGType = strBGType + ", " + ckb_bg_type.CheckedItems[X].ToString().Substring(3).Trim();
                                    }
                                    else
                                    {
                                        strBGType = strBGType + ckb_bg_type.CheckedItems[X].ToString().Substring(3).Trim();
                                    }
                                }
                                strBGType = "(" + strBGType + ")";
                            }
                            // Row 2, column A gets the dates exactly as typed plus the budget
                            // label.
                            oSheet.Cells[2, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text + "  " + strBGType;

                            int nSheetRow;
                            nSheetRow = 5;
                            // Revenue goes into columns A to C from row 5. The amount is written
                            // as an =abs() formula, so a credit balance shows positive: -2000.00
                            // displays as 2000.
                            for (int X = 0; X < aRevenue.Count; X++)
                            {
                                aLine = (string[])aRevenue[X];

                                oSheet.Cells[nSheetRow, 1] = aLine[0];
                                oSheet.Cells[nSheetRow, 2] = aLine[1];
                                oSheet.Cells[nSheetRow, 3] = "=abs(" + aLine[2] + ")";

                                nSheetRow = nSheetRow + 1;
                            }
                            // Expense restarts at row 5, so the two lists run side by side in
                            // columns D to F. Its amount is written signed, as computed.
                            nSheetRow = 5;
                            for (int X = 0; X < aExpense.Count; X++)
                            {
                                aLine = (string[])aExpense[X];

                                oSheet.Cells[nSheetRow, 4] = aLine[0];
                                oSheet.Cells[nSheetRow, 5] = aLine[1];
                                oSheet.Cells[nSheetRow, 6] = aLine[2];

                                nSheetRow = nSheetRow + 1;
                            }


                        }

                        catch (Exception ex)
                        {
                            // An error while filling is only reported; Excel is still shown with
                            // whatever had been written.
                            MessageBox.Show(this, ex.Message);
                        }

                        // Excel is made visible and left open for the user; the workbook is
                        // neither saved nor closed here.
                        oExcel.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        // Reports a failure to open the copied workbook or to find Sheet1.
                        MessageBox.Show(this, ex.Message);
                    }
                 
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // Reached when the query returns no table or no rows.
                    MessageBox.Show(this, "ไม่มีข้อมูล!");
                }



            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // Closes the form without building a report.
            this.Close();
        }
    }
}
