/*
 * Builds a balance-style report into an Excel workbook from general-ledger entries, filtered by
 * date range, budget type, department and fund. The Load handler fills three checked lists with
 * entries shaped "code, name", and the print handler slices the codes back out of those strings by
 * fixed width to build SQL IN lists. One query returns, per account and sub-account, an opening
 * total up to the start date and a period total up to the end date. These are combined into a
 * single balance and written into two column groups of a copy of a spreadsheet template, which is
 * then shown in Excel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace ElreLix
{
    public partial class FormReport_GLBook3 : Form
    {
        public FormReport_GLBook3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; every value spliced into the report query passes
        /// through here.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FormReport_GLBook3_Load(object sender, EventArgs e)
        {
            // --- Initial ---
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();

            wr_ACBookType bookType = new wr_ACBookType();
            // The print handler takes the first character of each entry as the budget-type code
            // and the text from index 3 as its name, so it relies on entries shaped as a
            // one-character code followed by ", ".
            string[] sBudgetType_Name = bookType.GBNameAll("");
            for (int i = 0; i < sBudgetType_Name.Length; i++)
            {
                ckb_bg_type.Items.Add(sBudgetType_Name[i]);
            }

            wr_DBNAGA1.DB_MIS1_WS mis_ws = new wr_DBNAGA1.DB_MIS1_WS();
            DataSet ds;

            // The pattern matches any dep_id of two characters followed by "000". The code goes
            // first in each entry so that Substring(0, 5) in the print handler gets it back.
            ds = mis_ws.SQLSelect("select * from mis.Department where dep_id like '__000' order by dep_id ");
            // An empty result, or one with no tables, leaves the list empty without any message.
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ckb_dep_id.Items.Add(ds.Tables[0].Rows[i]["Dep_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
                }
            }

            ds = mis_ws.SQLSelect("select * from mis.Fund order by Fund_id ");
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // The code goes first in each entry because the print handler cuts it back out
                    // with Substring(0, 2).
                    ckb_fund_id.Items.Add(ds.Tables[0].Rows[i]["Fund_Id"].ToString() + ", " + ds.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
                }
            }
        }

        private void findDate1_Click(object sender, EventArgs e)
        {
            wr_Calendar f1 = new wr_Calendar();
            // The dialog is modal, so the date is read only after it closes. A result of any
            // length other than 10 leaves the text box unchanged.
            f1.ShowDialog(this);
            string sDate;
            sDate = f1.getThaiDate();
            if (sDate.Trim().Length == 10)
            {
                txt_date1.Text = sDate;
            }
        }

        private void findDate2_Click(object sender, EventArgs e)
        {
            wr_Calendar f1 = new wr_Calendar();
            // Same as the start-date picker, but it fills the end-date box.
            f1.ShowDialog(this);
            string sDate;
            sDate = f1.getThaiDate();
            if (sDate.Trim().Length == 10)
            {
                txt_date2.Text = sDate;
            }
        }

        private void bt_print_Click(object sender, EventArgs e)
        {
            // Either date shorter than 10 characters ends the click silently, with no message and
            // no query.
            if (txt_date1.Text.Trim().Length < 10) return;
            if (txt_date2.Text.Trim().Length < 10) return;

            string sDate1, sDate2;
            sDate1 = txt_date1.Text.Trim();
            sDate2 = txt_date2.Text.Trim();

            // --- แปลง Format ของวันที่ ---
            sDate1 = sDate1.Substring(6, 4) + sDate1.Substring(3, 2) + sDate1.Substring(0, 2);
            sDate2 = sDate2.Substring(6, 4) + sDate2.Substring(3, 2) + sDate2.Substring(0, 2);
            sDate1 = SqlText(sDate1);
            sDate2 = SqlText(sDate2);

            string BudgetType, strWhere, sSql;
            BudgetType = "";
            strWhere = "";
            // Builds a quoted, comma-separated list such as '1','4' from the checked budget types,
            // for use in the IN clauses.
            if (ckb_bg_type.CheckedItems.Count > 0)
            {
                BudgetType = "'" + SqlText(ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1)) + "'";
                for (int i = 1; i < ckb_bg_type.CheckedItems.Count; i++)
                {
                    BudgetType = BudgetType + ",'" + SqlText(ckb_bg_type.CheckedItems[i].ToString().Substring(0, 1)) + "'";
                }
            }
            else
            {
                // With nothing checked, every listed type goes into the list, so the filter covers
                // all loaded types. Reading Items[0] requires the list to have at least one entry.
                BudgetType = "'" + SqlText(ckb_bg_type.Items[0].ToString().Substring(0, 1)) + "'";
                for (int i = 1; i < ckb_bg_type.Items.Count; i++)
                {
                    BudgetType = BudgetType + ",'" + SqlText(ckb_bg_type.Items[i].ToString().Substring(0, 1)) + "'";
                }
            }

            // Department and fund filters are added only when something is checked; with nothing
            // checked no clause is added, so every department or fund is included.
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                strWhere = " and a.Dep_Id in ('" + SqlText(ckb_dep_id.CheckedItems[0].ToString().Substring(0, 5)) + "'";
                for (int i = 1; i < ckb_dep_id.CheckedItems.Count; i++)
                {
                    strWhere = strWhere + ",'" + SqlText(ckb_dep_id.CheckedItems[i].ToString().Substring(0, 5)) + "'";
                }
                strWhere += ") ";
            }

            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                strWhere = strWhere + " and a.Fund_Id in ('" + SqlText(ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2)) + "'";
                for (int i = 1; i < ckb_fund_id.CheckedItems.Count; i++)
                {
                    strWhere = strWhere + ",'" + SqlText(ckb_fund_id.CheckedItems[i].ToString().Substring(0, 2)) + "'";
                }
                strWhere += ") ";
            }

            bool CheckRecord = false;
            wr_DBNAGA1.DB_MIS1_WS mis_ws = new wr_DBNAGA1.DB_MIS1_WS();
            // Three nested layers: the innermost gives the distinct account and sub-account pairs,
            // with names from the chart view. The next adds the opening sums (INC_*), and the
            // outer one adds the sums for the period. Left joins with isnull keep pairs that have
            // no entries in a range, showing them as 0.00.
            sSql = "select a.*,isnull(b.DR_Amount,0.00) as DR_Amount, isnull(b.CR_Amount,0.00) as CR_Amount, (isnull(b.DR_Amount,0.00)-isnull(b.CR_Amount,0.00)) as BL_Amount from ";
            sSql += "( ";
            sSql += "select a.*,isnull(b.INC_DR_Amount,0.00) as INC_DR_Amount, isnull(b.INC_CR_Amount,0.00) as INC_CR_Amount, (isnull(b.INC_DR_Amount,0.00)-isnull(b.INC_CR_Amount,0.00)) as INC_BL_Amount from  ";
            sSql += "( ";
            sSql += "select a.Account_No,b.Account_name,a.SubAcc_Id,b.SubAcc_Name,b.Refer_No from  ";
            sSql += "( ";
            sSql += "SELECT a.Account_No, a.SubAcc_Id, count(*) as items_count ";
            sSql += "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No   = b.GLBook_No ";
            // Because b.Chk is tested in WHERE, rows whose head is missing (Chk NULL) fail NOT IN
            // and drop out despite the left join, as do heads marked x or X.
            sSql += " WHERE a.BudgetType_Id in (" + BudgetType + ") " + strWhere + " and b.Chk not in ('x','X') ";
            sSql += " group by a.Account_No, a.SubAcc_Id  ";
            sSql += "  ) a left join mis.v_FA_SubAccountChart b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id  ";
            sSql += ") a left join  ";
            sSql += "( ";
            sSql += "SELECT a.Account_No, a.SubAcc_Id, SUM(a.DR_Amount) AS INC_DR_Amount,SUM(a.CR_Amount) AS INC_CR_Amount ";
            sSql += "FROM    mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            // Opening sums cover header dates from the fixed string bound '25551001' up to, but
            // not including, sDate1. The stored date is rebuilt into yyyyMMdd with one-based
            // substrings.
            sSql += "WHERE a.BudgetType_Id in (" + BudgetType + ") " + strWhere + " and b.Chk not in ('x','X') and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='25551001' and (substring   (b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<'" + sDate1 + "') ";
            sSql += "GROUP BY a.Account_No, a.SubAcc_Id  ";
            sSql += ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            sSql += ") a left join  ";
            sSql += "( ";
            sSql += "SELECT a.Account_No, a.SubAcc_Id, SUM(a.DR_Amount) AS DR_Amount,SUM(a.CR_Amount) AS CR_Amount ";
            sSql += "FROM mis.GL_Book1_Item a Left Join mis.GL_Book1_Head b ON a.GLBook_No = b.GLBook_No ";
            // Period sums include both ends, from sDate1 through sDate2. The same filters are
            // repeated in each layer, so all three layers see the same set of entries.
            sSql += "WHERE a.BudgetType_Id in (" + BudgetType + ") " + strWhere + " and b.Chk not in ('x','X') and ((substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))>='" + sDate1 + "' and (substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2))<='" + sDate2 + "') GROUP BY a.Account_No, a.SubAcc_Id ";
            sSql += ") b on a.Account_No=b.Account_No and a.SubAcc_Id=b.SubAcc_Id ";
            sSql += " ORDER BY a.Account_No, a.SubAcc_Id ";
            DataSet ds = mis_ws.SQLSelect(sSql);
            // CheckRecord is set only when the first table exists and has at least one row;
            // otherwise the "no data" message is shown.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    CheckRecord = true;
                }
            }
            if (CheckRecord == true)
            {
                string[] sData;
                ArrayList ar_sData1 = new ArrayList();
                ArrayList ar_sData2 = new ArrayList();
                double Balance = 0;
                string cSubAccText;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cSubAccText = "";
                    if (ds.Tables[0].Rows[i]["SubAcc_Id"].ToString().Trim().Length > 0) cSubAccText = ", " + ds.Tables[0].Rows[i]["SubAcc_Id"].ToString().Trim() + ", " + ds.Tables[0].Rows[i]["SubAcc_Name"].ToString().Trim();
                    if (ds.Tables[0].Rows[i]["Refer_No"].ToString().Trim().Length > 0) cSubAccText = " (" + ds.Tables[0].Rows[i]["Refer_No"].ToString().Trim() + ")";
                    // Accounts whose number starts with "1" go to the left group; those starting
                    // with "2" or "3" go to the right group. Any other leading digit is left out
                    // of the report.
                    if (ds.Tables[0].Rows[i]["Account_No"].ToString().Trim().Substring(0, 1) == "1")
                    {
                        sData = new string[3];
                        sData[0] = ds.Tables[0].Rows[i]["Account_No"].ToString().Trim();
                        sData[1] = ds.Tables[0].Rows[i]["Account_Name"].ToString().Trim() + cSubAccText;
                        // Balance is opening debit minus opening credit plus period debit minus
                        // period credit; for example 1000 - 200 + 300 - 50 gives "1050.00".
                        Balance = double.Parse(ds.Tables[0].Rows[i]["INC_DR_Amount"].ToString().Trim());
                        Balance -= double.Parse(ds.Tables[0].Rows[i]["INC_CR_Amount"].ToString().Trim());
                        Balance += double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString());
                        Balance -= double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString());
                        sData[2] = Balance.ToString("0.00").Trim();
                        ar_sData1.Add(sData);
                    }
                    else if ((ds.Tables[0].Rows[i]["Account_No"].ToString().Trim().Substring(0, 1) == "2") || (ds.Tables[0].Rows[i]["Account_No"].ToString().Trim().Substring(0, 1) == "3"))
                    {
                        sData = new string[3];
                        sData[0] = ds.Tables[0].Rows[i]["Account_No"].ToString().Trim();
                        sData[1] = ds.Tables[0].Rows[i]["Account_Name"].ToString().Trim() + cSubAccText;
                        Balance = double.Parse(ds.Tables[0].Rows[i]["INC_DR_Amount"].ToString().Trim());
                        Balance -= double.Parse(ds.Tables[0].Rows[i]["INC_CR_Amount"].ToString().Trim());
                        Balance += double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString());
                        Balance -= double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString());
                        sData[2] = Balance.ToString("0.00").Trim();
                        ar_sData2.Add(sData);
                    }
                }

                object oMissing = System.Type.Missing;
                string oFile1, oTmp;
                oTmp = "C:\\GarriRoAccount\\Reports\\ListGLBook3_p.xls";
                oFile1 = "C:\\GarriRoAccount\\Reports\\ListGLBook3.xls";
                // The template is copied to a working file first so the report is filled without
                // altering ListGLBook3.xls; the copy overwrites any earlier output. When it fails
                // (the working file still open in Excel, no template), Excel is not started.
                if (!new Naga_OfficeLib1.Naga_File().CopyFile(oFile1, oTmp, true))
                {
                    MessageBox.Show(this, "ไม่สามารถสำเนาแฟ้มรายงานได้", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // This Excel instance is never closed or saved by this code. It is made visible at
                // the end and left for the user.
                Excel.Application oExcel = new Excel.Application();
                oExcel.Visible = false;
                try
                {
                    Excel.Workbook oWB = oExcel.Workbooks.Open(oTmp, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                    Excel.Worksheet oSheet = (Excel.Worksheet)oWB.Sheets["Sheet1"];
                    try
                    {
                        Excel.Range oRange, oRows;
                        int MaxRows;
                        // The longer of the two lists sets the row count. The template holds 10
                        // data rows, so for 14 left and 9 right rows, 4 rows are inserted at row
                        // 6, pushing the rows below (the template's lower rows) down.
                        MaxRows = Math.Max(ar_sData1.Count, ar_sData2.Count);
                        int NewRows = 0;
                        if (MaxRows > 10) NewRows = MaxRows - 10;
                        oRange = oSheet.get_Range("A6", "J6");
                        oRows = oRange.EntireRow;
                        for (int i = 0; i < NewRows; i++)
                        {
                            oRows.Insert(Excel.XlInsertShiftDirection.xlShiftDown, oMissing);
                        }
                        string strBudget;
                        strBudget = "(รวมทุกงบ)";
                        // The label lists names only when some but not all types are checked; none
                        // checked or all checked both give the all-budgets label. Substring(3)
                        // removes the "X, " prefix from each entry.
                        if ((ckb_bg_type.CheckedItems.Count > 0) && (ckb_bg_type.CheckedItems.Count < ckb_bg_type.Items.Count))
                        {
                            strBudget = "";
                            for (int i = 0; i < ckb_bg_type.CheckedItems.Count; i++)
                            {
                                if (strBudget.Length > 0)
                                {
                                    strBudget += ", " + ckb_bg_type.CheckedItems[i].ToString().Substring(3).Trim();
                                }
                                else
                                {
                                    strBudget = strBudget + ckb_bg_type.CheckedItems[i].ToString().Substring(3).Trim();
                                }
                            }
                            strBudget = "(" + strBudget + ")";
                        }

                        // --- Report Sheet1 ---
                        oSheet.Cells[2, 1] = "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text + "  "
                            + strBudget;
                        int iRow;
                        // Both groups start at row 5 and fill down on their own counters, so the
                        // left group uses columns A to C and the right group D to F, row by row.
                        iRow = 5;
                        for (int i = 0; i < ar_sData1.Count; i++)
                        {
                            sData = (string[])ar_sData1[i];
                            oSheet.Cells[iRow, 1] = sData[0];
                            oSheet.Cells[iRow, 2] = sData[1];
                            oSheet.Cells[iRow, 3] = sData[2];
                            iRow += 1;
                        }
                        iRow = 5;
                        for (int i = 0; i < ar_sData2.Count; i++)
                        {
                            sData = (string[])ar_sData2[i];
                            oSheet.Cells[iRow, 4] = sData[0];
                            oSheet.Cells[iRow, 5] = sData[1];
                            oSheet.Cells[iRow, 6] = sData[2];
                            iRow += 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                    }
                    // This runs even after the inner catch has shown an error, so a half-filled
                    // sheet is still displayed.
                    oExcel.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
                // The cursor is reset after both the success and the error paths of the outer try.
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageBox.Show(this, "ไม่มีข้อมูล!");
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // Closing only this form leaves any Excel window opened from it untouched.
            Close();
        }
    }
}
