/*
 * Builds a journal report in Excel. On load it fills three checklists: budget types from
 * wr_ACBookType, and departments and funds from the database. The print button turns the date
 * range and checked items into one SQL query over journal items joined to their headers. It then
 * writes the rows into a copied workbook, one sheet row per item, filling the voucher header
 * columns only on each voucher's first item. Every checklist entry starts with its code followed
 * by a comma, and the print step recovers the codes by fixed prefix width.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using wr_DBNAGA1;
using Excel = Microsoft.Office.Interop.Excel;

using Naga_OfficeLib1.msOffice;

using Naga_OfficeLib1;

namespace ElreLix
{
    public partial class FormReport_Book1 : Form
    {
        public FormReport_Book1()
        {
            InitializeComponent();
        }

        private void FormReport_Book1_Load(object sender, EventArgs e)
        {
            // The designer's sample entries are removed so that only the loaded data is listed.
            ckb_bg_type.Items.Clear();
            ckb_dep_id.Items.Clear();
            ckb_fund_id.Items.Clear();
            // ประเภทงบ
            String[] xBg = new wr_ACBookType().GBNameAll("");
            for (int i = 0; i < xBg.Length; i++)
            {
                ckb_bg_type.Items.Add(xBg[i]);
            }
            // หน่วยงาน
            DB_MIS1_WS xWS = new DB_MIS1_WS();
            String cSql;
            DataSet ds;
            // The pattern matches five-character ids whose last three characters are 000.
            cSql = "select * from mis.Department where dep_id like '__000' order by dep_id ";
            ds = xWS.SQLSelect(cSql);
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Entries are stored as "code, name"; bt_print_Click reads the code back as
                    // the first 5 characters, so Dep_Id needs to be five characters wide.
                    ckb_dep_id.Items.Add(ds.Tables[0].Rows[i]["Dep_Id"].ToString() + ", " +
                        ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim());
                }
            }
            // กองทุน
            cSql = "select * from mis.Fund order by Fund_id ";
            ds = xWS.SQLSelect(cSql);
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Fund codes are read back later as the first 2 characters of each entry.
                    ckb_fund_id.Items.Add(ds.Tables[0].Rows[i]["Fund_Id"].ToString() + ", " +
                        ds.Tables[0].Rows[i]["Fund_Name"].ToString().Trim());
                }
            }
        }

        private void findDate1_Click(object sender, EventArgs e)
        {
            wr_Calendar xFindDlg = new wr_Calendar();
            xFindDlg.ShowDialog(this);
            String cDateTime = xFindDlg.getThaiDate();
            // Any result that is not 10 characters after trimming leaves the box as it was.
            if (cDateTime.Trim().Length == 10)
            {
                txt_date1.Text = cDateTime;
            }
        }

        /// <summary>
        /// Same as findDate1_Click, but fills the end date box.
        /// </summary>
        private void findDate2_Click(object sender, EventArgs e)
        {
            wr_Calendar xFindDlg = new wr_Calendar();
            xFindDlg.ShowDialog(this);
            String cDateTime = xFindDlg.getThaiDate();
            if (cDateTime.Trim().Length == 10)
            {
                txt_date2.Text = cDateTime;
            }
        }

        private void bt_print_Click(object sender, EventArgs e)
        {
            // Both dates must be at least 10 characters long; otherwise the click does nothing and
            // shows no message.
            if ((txt_date1.Text.Trim().Length < 10) || (txt_date2.Text.Trim().Length < 10))
                return;
            String cDate1, cDate2;
            cDate1 = txt_date1.Text.Trim();
            cDate2 = txt_date2.Text.Trim();
            // Rearranges dd/MM/yyyy into yyyyMMdd by taking characters 6-9, then 3-4, then 0-1.
            // The result compares as a string in date order and matches the post_date column built
            // in the query.
            cDate1 = cDate1.Substring(6, 4) + cDate1.Substring(3, 2) + cDate1.Substring(0, 2);
            cDate2 = cDate2.Substring(6, 4) + cDate2.Substring(3, 2) + cDate2.Substring(0, 2);

            String cBook_Type,cCond1;
            //สำหรับ Condition งบ
            cBook_Type = "";
            cCond1 = "";
            // The first character of each entry forms a quoted list, for example checking "1, ..."
            // and "A, ..." gives '1','A'. With nothing checked, every listed type is used, so the
            // budget filter always has values.
            if (ckb_bg_type.CheckedItems.Count > 0)
            {
                cBook_Type = "'"+ckb_bg_type.CheckedItems[0].ToString().Substring(0, 1)+"'";
                for (int i = 1; i < ckb_bg_type.CheckedItems.Count; i++)
                {
                    cBook_Type += ",'" + ckb_bg_type.CheckedItems[i].ToString().Substring(0, 1) + "'";
                }
            }
            else
            {
                cBook_Type = "'" + ckb_bg_type.Items[0].ToString().Substring(0, 1) + "'";
                for (int i = 1; i < ckb_bg_type.Items.Count; i++)
                {
                    cBook_Type += ",'" + ckb_bg_type.Items[i].ToString().Substring(0, 1) + "'";
                }
            }
            // รหัสหน่วยงาน
            if (ckb_dep_id.CheckedItems.Count > 0)
            {
                // Unlike budget types, departments and funds add a filter only when something is
                // checked; with none checked, no department or fund limit applies.
                cCond1 = " and a.Dep_Id in ('" + ckb_dep_id.CheckedItems[0].ToString().Substring(0,5) + "'";
                for (int i = 1; i < ckb_dep_id.CheckedItems.Count; i++)
                {
                    cCond1 += ",'" + ckb_dep_id.CheckedItems[i].ToString().Substring(0, 5) + "'";
                }
                cCond1 += ") ";
            }
            // รหัส กองทุน
            if (ckb_fund_id.CheckedItems.Count > 0)
            {
                // Appended after any department filter, so both conditions apply together.
                cCond1 += " and a.Fund_Id in ('" + ckb_fund_id.CheckedItems[0].ToString().Substring(0, 2) + "'";
                for (int i = 1; i < ckb_fund_id.CheckedItems.Count; i++)
                {
                    cCond1 += ",'" + ckb_fund_id.CheckedItems[i].ToString().Substring(0, 2) + "'";
                }
                cCond1 += ") ";
            }

            Boolean lChkData = false;
            DB_MIS1_WS xWS = new DB_MIS1_WS();
            String cSql, cSql0, cSql1, cOrderBy;
            cSql0 = "select a.*,b.Budget_Year,b.GLBook_Date,b.GLBook_Voucher,b.GLBook_Description,b.Round_No,b.VCType1,b.VCType2 ";
            cSql0 += ",b.PostType_Id,b.BudgetType_id as h_BudgetType_Id,b.Dep_Id as h_Dep_Id,b.FundCenter_Id as h_FundCenter_Id,b.Fund_Id as h_Fund_Id ";
            // post_date rebuilds GLBook_Date into yyyyMMdd from fixed character positions, which
            // lets the outer query compare it as a string with cDate1 and cDate2.
            cSql0 += ",b.ProjectType_Id as h_ProjectType_Id,b.User_Id,b.Chk as h_Chk,(substring(b.GLBook_Date,7,4)+substring(b.GLBook_Date,4,2)+substring(b.GLBook_Date,1,2)) as post_date ";
            cSql0 += "from mis.GL_Book1_Item a ";
            cSql0 += "Left Join mis.GL_Book1_Head b on a.GLBook_No = b.GLBook_No ";
            // Headers whose Chk is x or X are left out.
            cSql0 += "where a.BudgetType_Id in (" + cBook_Type + ") " + cCond1 + " and b.Chk not in ('x','X')  ";
            // The date filter sits in an outer query because post_date is a computed alias that
            // the inner WHERE cannot reference.
            cSql1 = "select a.* from ("+cSql0+
                    ")a where  "+
                    " a.post_date>='" + cDate1.Replace("'", "''") + "' and a.post_date<='" + cDate2.Replace("'", "''") + "' ";
            // Sorting by post_date and then GLBook_No keeps each voucher's items next to each
            // other, which the header logic in the write loop relies on; GLBook_Count orders the
            // items inside a voucher.
            cOrderBy = " order by a.post_date,a.GLBook_No,a.GLBook_Count";
            cSql = cSql1 + cOrderBy;
            DataSet ds = xWS.SQLSelect(cSql);
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                lChkData = true;
            }
            if (lChkData)
            {
                this.Cursor = Cursors.WaitCursor;
                // สำเนา Excel
                String cCopyFile,cFile;
                // xExcel opens cCopyFile, so the copy made below is the workbook that gets filled.
                // If the copy fails, the cursor is reset and Excel is not opened.
                cCopyFile = "C:\\GarriRoAccount\\Reports\\PostBook1_p.xls";
                cFile = "C:\\GarriRoAccount\\Reports\\PostBook1.xls";
                Naga_File xFile = new Naga_File();
                if (!xFile.CopyFile(cFile, cCopyFile, true))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "ไม่สามารถสำเนาแฟ้มรายงานได้", "Error", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // เปิด Excel
                msExcel xExcel = new msExcel();
                xExcel.Open(cCopyFile,"Sheet1",false);
                try
                {
                    int i;
                    int nRow;
                    nRow = 0;
                    // The code allows for 15 data rows in the sheet, and any surplus is inserted
                    // at row 5. For example, 40 rows inserts 25.
                    if (ds.Tables[0].Rows.Count > 15)
                        nRow = ds.Tables[0].Rows.Count - 15;
                    xExcel.InsertRows("A5", "J5", nRow);
                    int no_Row;
                    // Item rows start at sheet row 4, and row 2 gets the date range heading.
                    no_Row = 4;
                    xExcel.Cells(2, 1, "ประจำวันที่ " + txt_date1.Text + " ถึงวันที่ " + txt_date2.Text);
                    // Holds the last voucher number written; header columns are written whenever
                    // the current row's GLBook_No differs from it.
                    String GLBook_No_X = "xxxxxxxxxx";
                    for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (GLBook_No_X != ds.Tables[0].Rows[i]["GLBook_No"].ToString().Trim())
                        {
                            xExcel.Cells(no_Row, 1, ds.Tables[0].Rows[i]["GLBook_Date"].ToString().Trim());
                            xExcel.Cells(no_Row, 2, ds.Tables[0].Rows[i]["GLBook_Voucher"].ToString().Trim());
                            xExcel.Cells(no_Row, 3, ds.Tables[0].Rows[i]["GLBook_Description"].ToString().Trim());
                            xExcel.Cells(no_Row, 8, ds.Tables[0].Rows[i]["BudgetType_Id"].ToString());
                            xExcel.Cells(no_Row, 9, ds.Tables[0].Rows[i]["Dep_Id"].ToString());
                            xExcel.Cells(no_Row, 10, ds.Tables[0].Rows[i]["Fund_Id"].ToString());
                            GLBook_No_X = ds.Tables[0].Rows[i]["GLBook_No"].ToString().Trim();
                        }
                        // Columns 4 to 7 are written for every item. A voucher with three items
                        // fills three sheet rows, but its date, voucher and description appear
                        // only on the first.
                        xExcel.Cells(no_Row, 4, ds.Tables[0].Rows[i]["Description"].ToString().Trim());
                        xExcel.Cells(no_Row, 5, ds.Tables[0].Rows[i]["DR_Amount"].ToString());
                        xExcel.Cells(no_Row, 6, ds.Tables[0].Rows[i]["CR_Amount"].ToString());
                        xExcel.Cells(no_Row, 7, ds.Tables[0].Rows[i]["Remark"].ToString());
                        no_Row++;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while filling cells is reported, but the workbook is still made
                    // visible with whatever was already written.
                    MessageBox.Show(this, ex.Message);
                }
                try
                {
                    // Errors from showing Excel are ignored so that the cursor is still reset
                    // afterwards.
                    xExcel.SetVisible(true);
                }
                catch
                {
                }
                this.Cursor = Cursors.Default;
            }else{
                // Reached when the query returns no rows; no file is copied and Excel is not
                // opened.
                MessageBox.Show(this,"ไม่มีข้อมูล!");
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
