/*
 * Lets the user drill down from budget types to projects to activities for the fund account held
 * in LogonDatas.cFAId, and shows the activities' budget total. A click on a budget type reloads
 * the projects whose IDs start with that type's prefix. A click on a project loads the activities
 * whose IDs start with the project ID's first 8 characters, then recomputes txt_Budget_Amt from
 * the grid. Add and Edit pass a string array to a modal Form_Activity1_Create and reload when it
 * closes. Delete runs its own SQL through DB_MIS1_WS, and every value placed in a query is first
 * passed through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    public partial class Form_Activity1_Add : Form
    {
        public Form_Activity1_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; Convert.ToString turns a null value into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void bt_Activity_Add_Click(object sender, EventArgs e)
        {
            // Collects the first 10 characters of every listed activity ID, each followed by a
            // comma; the last comma is cut off below.
            string cListAct = "";
            if (dg_Project.SelectedRows.Count > 0)
            {
                // Layout passed in add mode: [0] project ID, [1] project name, [2] a two-character
                // slice of the last activity ID, [3] the comma-joined list of existing activity ID
                // prefixes.
                string[] XData = { "", "", "", "" };
                XData[0] = dg_Project.SelectedRows[0].Cells[0].Value.ToString().Trim();
                XData[1] = dg_Project.SelectedRows[0].Cells[1].Value.ToString().Trim();
                if (dg_Activity.Rows.Count > 0)
                {
                    // Rows come ordered by Act_Id, so the last row has the highest ID; for
                    // "2401300102..." characters 8–9 give "02", and with no activities "0" is
                    // used.
                    XData[2] = dg_Activity.Rows[dg_Activity.Rows.Count - 1].Cells[0].Value.ToString().Substring(8, 2);
                }
                else
                {
                    XData[2] = "0";
                }

                // If any activity ID is shorter than 10 characters, Substring throws and the
                // exception is swallowed, leaving XData[3] as "" while cListAct is discarded.
                try
                {
                    // น้ำข้อมูลรหัสที่มีอยู่มาต่อกัน 
                    if (dg_Activity.Rows.Count > 0)
                    {                        
                        for (int row = 0; row < dg_Activity.Rows.Count; row++)
                        {
                            cListAct = cListAct + dg_Activity.Rows[row].Cells[0].Value.ToString().Substring(0, 10) + ",";
                        }
                       
                        // Example: IDs "2401300101xx" and "2401300102xx" give
                        // "2401300101,2401300102".
                        XData[3] = cListAct.Substring(0, cListAct.Length-1);
                    }
                }
                catch
                { }

                
                Form_Activity1_Create ObjForm = new Form_Activity1_Create();
                // Mode "1" is sent here and "2" from Edit, with a differently laid out array for
                // each.
                ObjForm.setDatas("1", XData);
                ObjForm.ShowDialog(this);
                // ShowDialog blocks until the dialog closes, so the reload and total reflect
                // whatever it saved.
                LoadActivityDatas(dg_Project.SelectedRows[0].Cells[0].Value.ToString().Substring(0, 8).Trim());
                txt_Budget_Amt.Text = CalculatorBudgetAmt().ToString("N2");
            }
            else
            {
                MessageBox.Show(this, "กรุณาเลือก ชื่อกิจกรรมหลัก หรือ ชื่อโครงการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Form_Activity1_Add_Load(object sender, EventArgs e)
        {
            // The activity buttons stay disabled until a project cell is clicked, because the
            // handlers read dg_Project.SelectedRows[0].
            bt_Activity_Add.Enabled = false;
            bt_Activity_Edit.Enabled = false;
            bt_Activity_Delete.Enabled = false;

            // Budget types for the current fund account are listed in BudgetType_Id order;
            // LoadProjectDatas then reads the selected row of this grid.
            DB_MIS1_WS ws = new DB_MIS1_WS();
            //เอาประเภทงบประมาณ มาแสดงใน grid
            DataSet ds = ws.SQLSelect("select * from mis.FA_BudgetType where FA_Id='" + SqlText(LogonDatas.cFAId) + "' order by BudgetType_Id ");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        Object[] XRowData ={ "", "", ""};
                        XRowData[0] = ds.Tables[0].Rows[i]["BudgetType_Id"].ToString().Trim();
                        XRowData[1] = ds.Tables[0].Rows[i]["BudgetType_Name"].ToString().Trim();
                        // Column 2 (FA_Id) is hidden in the grid.
                        XRowData[2] = ds.Tables[0].Rows[i]["FA_Id"].ToString().Trim();
                        dg_BudgetType.Rows.Add(XRowData);
                    }
                }
            }

            //โหลดข้อมูลโครงการมาแสดงใน dg_Project
            LoadProjectDatas();
        }

        /// <summary>
        /// Sums column 2 of every activity row; these cells hold N2 text such as "1,234.50", which
        /// is converted back through Val.getDouble. Returns 0 when the grid is empty, which callers
        /// show as "0.00".
        /// </summary>
        private Double CalculatorBudgetAmt()
        {
            Double nBudget_Amt = 0;

            if (dg_Activity.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dg_Activity.Rows.Count; i++)
                {
                    nBudget_Amt = nBudget_Amt + (new Val(dg_Activity.Rows[i].Cells[2].Value.ToString())).getDouble();
                }
            }

            return nBudget_Amt;
        }

        private void bt_Activity_Edit_Click(object sender, EventArgs e)
        {
            if (dg_Activity.SelectedRows.Count > 0)
            {
                // Layout passed in edit mode: [0] project ID, [1] project name, [2] activity ID,
                // [3] paid-subtype cell, [4] activity name, [5] budget text, [6] department cell,
                // [7] fund cell; the cells for [3], [6] and [7] hold "id, name" text.
                string[] XData = { "", "", "", "", "", "", "", "" };
                XData[0] = dg_Project.SelectedRows[0].Cells[0].Value.ToString();
                XData[1] = dg_Project.SelectedRows[0].Cells[1].Value.ToString();
                XData[2] = dg_Activity.SelectedRows[0].Cells[0].Value.ToString();
                XData[3] = dg_Activity.SelectedRows[0].Cells[3].Value.ToString();
                XData[4] = dg_Activity.SelectedRows[0].Cells[1].Value.ToString();
                XData[5] = dg_Activity.SelectedRows[0].Cells[2].Value.ToString();
                XData[6] = dg_Activity.SelectedRows[0].Cells[4].Value.ToString();
                XData[7] = dg_Activity.SelectedRows[0].Cells[5].Value.ToString();

                Form_Activity1_Create ObjForm = new Form_Activity1_Create();
                // Mode "2" tells the dialog it edits the activity identified in XData[2].
                ObjForm.setDatas("2", XData);
                ObjForm.ShowDialog(this);
                LoadActivityDatas(dg_Project.SelectedRows[0].Cells[0].Value.ToString().Substring(0, 8).Trim());
                txt_Budget_Amt.Text = CalculatorBudgetAmt().ToString("N2");
            }
        }

        private void bt_Activity_Delete_Click(object sender, EventArgs e)
        {
            if (dg_Activity.SelectedRows.Count > 0)
            {
                // The activity is deleted only if its stored row exists and its five money columns
                // sum to zero; when no row is found, nothing is shown or deleted.
                DB_MIS1_WS ws = new DB_MIS1_WS();
                wr_GenSQLStatement SQL = new wr_GenSQLStatement();

                //เช็ค FA_Activity ก่อนว่ามีการใช้งานไหม
                DataSet ds = ws.SQLSelect("select * from mis.FA_Activity where Act_Id = '" + SqlText(dg_Activity.SelectedRows[0].Cells[0].Value.ToString().Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                       double nSummary = Convert.ToDouble(ds.Tables[0].Rows[0]["Income_Amt"].ToString().Trim()) +
                                            Convert.ToDouble(ds.Tables[0].Rows[0]["Paid_Amt"].ToString().Trim()) +
                                            Convert.ToDouble(ds.Tables[0].Rows[0]["ChangeDue_Amt"].ToString().Trim()) +
                                            Convert.ToDouble(ds.Tables[0].Rows[0]["TransferIn_Amt"].ToString().Trim()) +
                                            Convert.ToDouble(ds.Tables[0].Rows[0]["TransferOut_Amt"].ToString().Trim());

                        // The check passes only when the five amounts add up to exactly 0.
                        if (nSummary == 0)
                        {
                            DialogResult Ans = MessageBox.Show(this, "ต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (Ans == System.Windows.Forms.DialogResult.Yes)
                            {
                                SQL.AddStatement("delete from mis.FA_Activity where Act_Id = '" + SqlText(dg_Activity.SelectedRows[0].Cells[0].Value.ToString().Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' ");
                                // A result greater than 0 from SQLExecuteRun counts as success.
                                if (ws.SQLExecuteRun(SQL.Serialization()) > 0)
                                {
                                    MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The row is removed from the grid directly instead of
                                    // reloading, then the total is recomputed from the remaining
                                    // rows.
                                    dg_Activity.Rows.Remove(dg_Activity.SelectedRows[0]);
                                    txt_Budget_Amt.Text = CalculatorBudgetAmt().ToString("N2");
                                }
                                else
                                {
                                    MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "ลบข้อมูลไม่ได้เนื่องจากรหัสกิจกรรมนี้มีการใช้งาน", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void dg_Project_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The buttons are enabled on the first project click and stay enabled afterwards.
            bt_Activity_Add.Enabled = true;
            bt_Activity_Edit.Enabled = true;
            bt_Activity_Delete.Enabled = true;
            // Cleared here because LoadActivityDatas clears the grid only when its query returns
            // rows; without this, a project with no activities would keep the previous project's
            // rows.
            dg_Activity.Rows.Clear();
            // The key is the first 8 characters of the project ID, so the ID must be at least 8
            // characters long.
            LoadActivityDatas(dg_Project.SelectedRows[0].Cells[0].Value.ToString().Substring(0, 8).Trim());
            txt_Budget_Amt.Text = CalculatorBudgetAmt().ToString("N2");
        }

        private void dg_BudgetType_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Changing budget type reloads projects; the activities belong to a project of the
            // previous type, so they are cleared too and the total drops to zero.
            dg_Activity.Rows.Clear();
            // Projects are reloaded for the budget-type row that is now selected.
            LoadProjectDatas();
            txt_Budget_Amt.Text = CalculatorBudgetAmt().ToString("N2");
        }

        /// <summary>
        /// Fills dg_Activity with the activities of the selected project whose IDs start with cKey
        /// and that belong to the current fund account, ordered by Act_Id, after joining
        /// department, fund and paid-subtype names.
        /// </summary>
        private void LoadActivityDatas(string cKey)
        {
            DB_MIS1_WS ws = new DB_MIS1_WS();
            // SQL substring is 1-based, so substring(Act_Id,11,2) takes ID characters 11–12 as the
            // paid-subtype ID used both for the join and the displayed column.
            string SQL = @"
        select a.*,substring(a.Act_Id,11,2) as PaidSubType_Id, b.PaidSubType_Name  from 
        (select a.*, b.FA_Name  from 
        (select a.*, b.Dep_Name from mis.FA_Activity a left join mis.Department b on a.Dep_Id=b.Dep_Id ) a  
        left join (select * from mis.FA_FundAccount where FA_Id='" + SqlText(LogonDatas.cFAId) + @"' ) b on a.FA_Id=b.FA_Id) a 
        left join mis.PaidSubType b on substring(a.Act_Id,11,2) =b.PaidSubType_Id  
        where Act_Id like '" + SqlText(cKey) + @"%' and Project_Id ='" + SqlText(dg_Project.SelectedRows[0].Cells[0].Value.ToString().Trim()) + "' and FA_Id='" + SqlText(LogonDatas.cFAId) + "' order by Act_Id ";

            DataSet ds = ws.SQLSelect(SQL);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The grid is cleared only when rows come back; an empty result leaves the
                    // current rows in place.
                    dg_Activity.Rows.Clear();
                    for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        Object[] XRowData ={ "","","","","","","" };
                        XRowData[0] = ds.Tables[0].Rows[i]["Act_Id"].ToString().Trim();
                        XRowData[1] = ds.Tables[0].Rows[i]["Act_Name"].ToString().Trim();
                        // Stored as N2 text, which CalculatorBudgetAmt parses back.
                        XRowData[2] = Convert.ToDouble(ds.Tables[0].Rows[i]["Budget_Amt"]).ToString("N2").Trim();
                        XRowData[3] = ds.Tables[0].Rows[i]["PaidSubType_Id"].ToString().Trim() + ", " + ds.Tables[0].Rows[i]["PaidSubType_Name"].ToString().Trim();
                        XRowData[4] = ds.Tables[0].Rows[i]["Dep_Id"].ToString().Trim() + ", " + ds.Tables[0].Rows[i]["Dep_Name"].ToString().Trim();
                        XRowData[5] = ds.Tables[0].Rows[i]["FA_Id"].ToString().Trim() +", " + ds.Tables[0].Rows[i]["FA_Name"].ToString().Trim();
                        // The loop body does not use j, so each pass builds the same month list
                        // and assigns it again.
                        for (Int32 j = 0; j < 12; j++)
                        {
                            string cMonths = "";
                            // ScheduleMonth must have at least 12 characters; a "1" at positions 0
                            // to 11 adds the Thai month abbreviation for October through
                            // September, in that order.
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[0].ToString() == "1")
                            {
                                cMonths = cMonths + "ต.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[1].ToString() == "1")
                            {
                                cMonths = cMonths + "พ.ย.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[2].ToString() == "1")
                            {
                                cMonths = cMonths + "ธ.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[3].ToString() == "1")
                            {
                                cMonths = cMonths + "ม.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[4].ToString() == "1")
                            {
                                cMonths = cMonths + "ก.พ.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[5].ToString() == "1")
                            {
                                cMonths = cMonths + "มี.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[6].ToString() == "1")
                            {
                                cMonths = cMonths + "เม.ย.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[7].ToString() == "1")
                            {
                                cMonths = cMonths + "พ.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[8].ToString() == "1")
                            {
                                cMonths = cMonths + "มิ.ย.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[9].ToString() == "1")
                            {
                                cMonths = cMonths + "ก.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[10].ToString() == "1")
                            {
                                cMonths = cMonths + "ส.ค.,";
                            }
                            if (ds.Tables[0].Rows[i]["ScheduleMonth"].ToString()[11].ToString() == "1")
                            {
                                cMonths = cMonths + "ก.ย.,";
                            }
                            // Example: "100000000001" gives "ต.ค.,ก.ย.," with a trailing comma.
                            XRowData[6] = cMonths;
                        }
                        dg_Activity.Rows.Add(XRowData);
                    }
                }
            }
        }

        private void LoadProjectDatas()
        {
            //load ข้อมูลโครงการมาแสดง
            DB_MIS1_WS ws = new DB_MIS1_WS();
            // The LIKE prefix is the last two digits of the budget year, then the fund account ID,
            // then the selected budget-type ID; e.g. year "2024", fund "01" and type "3" match IDs
            // starting "24013".
            string SQL = @"select * from mis.FA_Project where Project_Id like '"
                + SqlText(LogonDatas.cBudgetYear.Substring(2, 2)) + SqlText(LogonDatas.cFAId) +
                SqlText(dg_BudgetType.SelectedRows[0].Cells[0].Value) + @"%' and FA_Id = '" + SqlText(LogonDatas.cFAId) + "' order by Project_id ";
            
            DataSet ds = ws.SQLSelect(SQL);
            // Cleared even when the budget type has no projects, so none of the previous type's
            // projects stay listed.
            dg_Project.Rows.Clear();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        Object[] XRowData ={ "", "" };
                        XRowData[0] = ds.Tables[0].Rows[i]["Project_Id"].ToString().Trim();
                        XRowData[1] = ds.Tables[0].Rows[i]["Project_Name"].ToString().Trim();
                        dg_Project.Rows.Add(XRowData);
                    }
                }
            }
        }
    }
}
