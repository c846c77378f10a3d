/*
 * Adds a new activity row to mis.FA_Activity or edits an existing one. setDatas takes the mode and
 * a string array, fixes the 8-character id prefix and, in edit mode, loads the stored row. The
 * Load handler then fills the expense-category list (add mode only) and caches the department
 * list. The user ticks months and enters quarterly amounts, and the OK button runs CheckValid and
 * then Save1. Save1 builds an INSERT or UPDATE through wr_GenSQLStatement and runs it through
 * DB_MIS1_WS. The methods share state through cEditStt, cChkIdActivity, ds_Dep and the controls
 * themselves, whose text is read back at save time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Adds or edits one row of mis.FA_Activity. Call setDatas before the form is shown, because
    /// the Load handler reads cEditStt to decide whether to refill the expense-category list.
    /// </summary>
    public class Form_Activity1_Create : Form
    {
        /// <summary>
        /// Null until the Load handler runs. bt_Find_Dep_Click hands this same DataSet to the
        /// department lookup form each time it opens.
        /// </summary>
        private DataSet ds_Dep;
        /// <summary>
        /// Edit mode: "1" means add and "2" means edit. Every other branch in the form compares
        /// against these two strings.
        /// </summary>
        private string cEditStt = "1";
        /// <summary>
        /// Comma-separated list of activity ids that already exist. In add mode CheckValid searches
        /// it to reject a duplicate code.
        /// </summary>
        private string cChkIdActivity = "";
        private string[] aRetDatas = new string[0];
        private CheckBox cb_Avg_Plan_Amt;
        private Button bt_Cancel;
        private Button bt_OK;
        private TextBox txt_Remark;
        /// <summary>
        /// The four quarter amount boxes start disabled and showing "0.00". A box is enabled only
        /// by ticking a month of its quarter, through cb_Plan1 to cb_Plan4.
        /// </summary>
        private TextBox txt_Plan_Amt4;
        private TextBox txt_Plan_Amt3;
        private TextBox txt_Plan_Amt2;
        private TextBox txt_Plan_Amt1;
        private Button bt_Find_Dep;
        private CheckBox cb_Mon7;
        private ComboBox cbb_PaidType_Name;
        private CheckBox cb_Mon9;
        private CheckBox cb_Mon3;
        private CheckBox cb_Mon8;
        private CheckBox cb_Mon2;
        private CheckBox cb_Mon1;
        public Label lb_Dep_Name;
        private Label label9;
        private CheckBox cb_Mon12;
        private CheckBox cb_Mon6;
        /// <summary>
        /// Read-only in the designer, so only the department lookup or setDatas fills it. Save1
        /// writes its text to Dep_Id.
        /// </summary>
        public TextBox txt_Dep_Id;
        private CheckBox cb_Mon5;
        private CheckBox cb_Mon11;
        private Label label19;
        private Label label18;
        private CheckBox cb_Mon4;
        private Label label11;
        private CheckBox cb_Mon10;
        private Label label10;
        /// <summary>
        /// A free-text combo whose designer default is "0, -". Save1 stores only the first
        /// character of its text as BudgetSubType.
        /// </summary>
        private ComboBox cbb_BudgetSubType_Id_And_Name;
        private TextBox txt_Activity_Name;
        /// <summary>
        /// Holds "project id, project name". Save1 splits this text on the comma to recover
        /// Project_Id, so the id has to come first.
        /// </summary>
        private TextBox txt_Project_Name;
        /// <summary>
        /// The editable 2-character part of the activity id, limited to two typed characters by
        /// MaxLength 2.
        /// </summary>
        private TextBox txt_Activity_Id2;
        /// <summary>
        /// Holds the fixed 8-character id prefix. setDatas replaces the designer placeholder text
        /// before the form is used.
        /// </summary>
        private Label lb_Activity_Id1;
        private TextBox txt_Budget_Amt;
        /// <summary>
        /// Holds the category id that forms the last part of Act_Id. cbb_PaidType_Name_TextChanged
        /// keeps it in step with the selected category, starting from the designer default "00".
        /// </summary>
        private Label lb_PaidType_Id;
        private Label label15;
        private Label label8;
        private Label label4;
        private Label label7;
        private Label label16;
        private Label label6;
        private Label label5;
        private Label label17;
        private Label label3;
        private IContainer components =null;
        public Label lb_Fund_Name;
        /// <summary>
        /// Read-only like txt_Dep_Id. It is filled by the fund lookup or by setDatas, and Save1
        /// writes it to FA_Id.
        /// </summary>
        public TextBox txt_FA_Id;
        private Button bt_Find_Fund;

        /// <summary>
        /// Until setDatas runs, the form is in add mode with an empty duplicate list, because those
        /// are the field defaults.
        /// </summary>
        public Form_Activity1_Create()
        {
            // Builds every control and wires every event handler, so no handler can run before
            // this call.
            InitializeComponent();
        }
        /// <summary>
        /// Layout of aDatas as read here: [0] project id, whose first 8 characters become the fixed
        /// id prefix, and [1] project name. In add mode, [2] is the last used two-character suffix
        /// and [3] is the list of existing ids. In edit mode, [2] is the full activity id, [3] the
        /// category text, [4] the name, [5] the budget, [6] "depId,depName" and [7] "faId,faName".
        /// </summary>
        public void setDatas(string cStatus, string[] aDatas)
        {
            // Stored so that the Load handler, bt_OK_Click and Save1 all see the same mode. With
            // any value other than "1" or "2", only the project name and prefix are filled, and
            // bt_OK_Click never calls Save1.
            cEditStt = cStatus;
            // Only the edit-mode lookup below uses this client.
            DB_MIS1_WS objWsQuery = new DB_MIS1_WS();
            // For example, "12345678" and "Name" give "12345678, Name", and Save1 later takes
            // "12345678" back out as Project_Id.
            txt_Project_Name.Text = aDatas[0] + ", " + aDatas[1];
            // Throws if aDatas[0] is shorter than 8 characters. The saved Act_Id is this prefix,
            // the 2-character suffix and the category id.
            lb_Activity_Id1.Text = aDatas[0].Substring(0, 8);
            // Add mode reads aDatas[0] to [3] and edit mode reads [0] to [7], so the array must be
            // at least that long for the chosen mode.
            if (cStatus == "1")
            {
                // When the list is empty, cChkIdActivity keeps its current value, and the
                // duplicate check in CheckValid then has nothing to match.
                if (aDatas[3] != "")
                {
                    cChkIdActivity = aDatas[3];
                }
                // Proposes the next free suffix, for example "07" after "06". The user can still
                // overwrite it.
                txt_Activity_Id2.Text = RunningNumber(aDatas[2]);
            }
            else if (cStatus == "2")
            {
                // The id and category make up the key used in the UPDATE's WHERE clause, so they
                // are locked in edit mode.
                txt_Activity_Id2.Enabled = false;
                // A DropDownList combo that is disabled cannot change the category id that Save1
                // uses in the UPDATE key.
                cbb_PaidType_Name.Enabled = false;
                // Characters 8–9 of the full id are the suffix that follows the 8-character
                // prefix.
                txt_Activity_Id2.Text = aDatas[2].Substring(8, 2);
                // Holds only the current category. LoadDatas is skipped in edit mode, so this
                // single item stays in the list.
                cbb_PaidType_Name.Items.Add(aDatas[3].Trim());
                // Selecting the item raises SelectedIndexChanged, which copies the id part into
                // lb_PaidType_Id as long as the text contains a comma. That id is the last part of
                // the key used by the UPDATE.
                cbb_PaidType_Name.SelectedIndex = 0;
                txt_Activity_Name.Text = aDatas[4];
                txt_Budget_Amt.Text = Convert.ToDouble(aDatas[5]).ToString("N2");

                // Single quotes in the id are doubled so that the id stays inside one SQL string
                // literal. The id and logged-on fund pair is the same one used in Save1's WHERE
                // clause.
                DataSet  ds = objWsQuery.SQLSelect("select * from  mis.FA_Activity where Act_Id ='" + aDatas[2].Replace("'", "''") + "' and FA_Id='" + LogonDatas.cFAId + "' ");
                // When no row comes back, the screen keeps only the values taken from aDatas, and
                // the budget, remark, months and plan amounts stay at their designer defaults.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Locks the budget once the row is found in the database, so in edit mode only
                    // the plan, remark, department and fund can change.
                    txt_Budget_Amt.Enabled = false;
                    txt_Remark.Text = ds.Tables[0].Rows[0]["Remark"].ToString().Trim();
                    // The stored sub-type is shown, so the update writes it back unchanged; a
                    // blank one keeps the default text.
                    if (ds.Tables[0].Rows[0]["BudgetSubType"].ToString().Trim() != "")
                    {
                        // The sub-type combo is not a DropDownList, so any stored text is shown
                        // even when it matches no item.
                        cbb_BudgetSubType_Id_And_Name.Text = ds.Tables[0].Rows[0]["BudgetSubType"].ToString().Trim();
                    }
                    // ScheduleMonth holds 12 '0'/'1' flags in fiscal order from October to
                    // September, the same order Save1 writes them. Index 0 is October and index 3
                    // is January.
                    for (int i1 = 0; i1 < ds.Tables[0].Rows[0]["ScheduleMonth"].ToString().Trim().Length; i1++)
                    {
                        // Each test reads a fixed position. An empty ScheduleMonth skips the loop
                        // and leaves every month unticked, while a non-empty one must hold at
                        // least 12 characters.
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[0].ToString() == "1")
                        {
                            // Ticking a month raises CheckedChanged, so cb_Plan1 enables the
                            // first-quarter box before its amount is filled in below.
                            cb_Mon10.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[1].ToString() == "1")
                        {
                            cb_Mon11.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[2].ToString() == "1")
                        {
                            cb_Mon12.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[3].ToString() == "1")
                        {
                            cb_Mon1.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[4].ToString() == "1")
                        {
                            cb_Mon2.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[5].ToString() == "1")
                        {
                            cb_Mon3.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[6].ToString() == "1")
                        {
                            cb_Mon4.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[7].ToString() == "1")
                        {
                            cb_Mon5.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[8].ToString() == "1")
                        {
                            cb_Mon6.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[9].ToString() == "1")
                        {
                            cb_Mon7.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[10].ToString() == "1")
                        {
                            cb_Mon8.Checked = true;
                        }
                        if (ds.Tables[0].Rows[0]["ScheduleMonth"].ToString()[11].ToString() == "1")
                        {
                            cb_Mon9.Checked = true;
                        }
                    }
                    txt_Plan_Amt1.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["Plan_Amt1"]).ToString("N2").Trim();
                    txt_Plan_Amt2.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["Plan_Amt2"]).ToString("N2").Trim();
                    txt_Plan_Amt3.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["Plan_Amt3"]).ToString("N2").Trim();
                    txt_Plan_Amt4.Text = Convert.ToDouble(ds.Tables[0].Rows[0]["Plan_Amt4"]).ToString("N2").Trim();
                    // The fields are set only when the text contains a comma. With no comma, the
                    // loop never runs and the fields keep their default values.
                    string[] Dep_Id_And_Name = aDatas[6].Trim().Split(',');
                    for (int i1 = 1; i1 < Dep_Id_And_Name.Length; i1++)
                    {
                        // The same two values are assigned on every pass. For example,
                        // "D01,Finance" gives the id "D01" and the name "Finance", and any name
                        // text after a second comma is dropped.
                        txt_Dep_Id.Text = Dep_Id_And_Name[0];
                        lb_Dep_Name.Text = Dep_Id_And_Name[1];
                    }
                    string[] FA_Id_And_Name = aDatas[7].Trim().Split(',');
                    for(int i1=1;i1<FA_Id_And_Name.Length; i1++)
                    {
                        // For example, "01,General" fills "01" and "General". The text is set in
                        // code, so the box's MaxLength does not cut it short.
                        txt_FA_Id.Text = FA_Id_And_Name[0];
                        lb_Fund_Name.Text = FA_Id_And_Name[1];
                    }
                    
                }
            }
        }
        /// <summary>
        /// Returns the next two-character activity suffix. Numeric suffixes count "01".."99", and
        /// after 99 the series moves to letter-digit form. Examples: "05" gives "06", "99" gives
        /// "A1", "A3" gives "A4", and "A9" gives "B1". In the letter form the digit only runs 1–9.
        /// </summary>
        private string RunningNumber(string cNumber)
        {
            string cRet = "00";
            int x;
            string[] aLetters = { "A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
            int nChk;
            // Any string that int.TryParse accepts takes the numeric branch, while something like
            // "A3" falls through to the letter branch.
            if (int.TryParse(cNumber, out x))
            {
                // "99" is the last purely numeric value. The next one starts the letter series at
                // "A1".
                if (new Val(cNumber).getInt() < 99)
                {
                    // ToString("00") pads to two digits, so a value of 6 is shown as "06".
                    cRet = (new Val(cNumber).getInt() + 1).ToString("00");
                }
                else
                {
                    cRet = aLetters[0] + "1";
                }
            }
            else
            {
                // Non-numeric input is expected as a letter followed by one digit. The digit is
                // taken from position 1.
                int i_run = new Val(cNumber.Substring(1, 1)).getInt();
                // The input must be at least two characters long, or Substring throws. The letter
                // must be an uppercase A–Z, because Array.IndexOf returns -1 for anything else,
                // and aLetters[-1] throws.
                string chk_run = cNumber.Substring(0, 1);
                // A digit of 9 rolls over to the next letter and restarts at 1.
                if (i_run == 9)
                {
                    i_run = 1;
                    // "Z9" has no successor: the index becomes 26, one past the end of aLetters,
                    // and the lookup below throws.
                    nChk = Array.IndexOf(aLetters, chk_run) + 1;
                }
                else
                {
                    nChk = Array.IndexOf(aLetters, chk_run);
                    i_run = i_run + 1;
                }
                // i_run stays between 1 and 9 on the rollover path, so the result is one letter
                // followed by one digit, for example "B4".
                cRet = aLetters[nChk] + i_run.ToString(); 
            }
            return cRet;
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // The designer wires bt_Cancel_Click to the Cancel button.
            this.Close();
        }

        /// <summary>
        /// The form closes only after a successful save. On failure it stays open so the entries
        /// are not lost.
        /// </summary>
        private void bt_OK_Click(object sender, EventArgs e)
        {
            // CheckValid shows its own message and stops at the first bad field. Even when it
            // fails, it may already have written "0.00" into blank quarter boxes.
            if (CheckValid())
            {
                // With any other mode, a form that passes validation saves nothing and stays open.
                if (cEditStt=="1"||cEditStt=="2")
                {
                    // Save1 returns true only when SQLExecuteRun reports at least one affected
                    // row.
                    if(Save1())
                    {
                        MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        // The form closes only on this path, after the success message has been
                        // dismissed.
                        Close();
                    }
                    else
                    {
                        // The form stays open, so the user can correct the entries and press OK
                        // again.
                        MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Checks fields in on-screen order and stops at the first failure, putting focus on that
        /// field where it can. The quarterly plan must add up exactly to the budget.
        /// </summary>
        private bool CheckValid()
        {
            // The label text refers to the full 12-character id, but only the 2-character suffix
            // is checked here.
            if (txt_Activity_Id2.Text.Length < 2)
            {
                MessageBox.Show(this, "รหัสกิจกรรมไม่ครบ 12 หลัก กรุณาใส่เลขใหม่อีกครั้ง!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Activity_Id2.Focus();
                return false;
            }
            else if (txt_Activity_Id2.Text.Length > 2)
            {
                // MaxLength 2 stops typing past two characters, so only text set in code can reach
                // this branch.
                MessageBox.Show(this, "รหัสกิจกรรมเกิน 12 หลัก กรุณาใส่เลขใหม่อีกครั้ง!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Activity_Id2.Focus();
                return false;
            }
            // For example, prefix "10110101" and suffix "05" give "1011010105", and a listed id
            // "101101010503" contains it, so the entry is rejected whatever category is chosen. An
            // empty list gives one empty entry, which never matches.
            string[] aChkId = cChkIdActivity.Split(',');
            for (int i1 = 0; i1 < aChkId.Length; i1++)
            {
                // Substring match: a listed id that contains prefix+suffix anywhere counts as a
                // duplicate.
                if (aChkId[i1].IndexOf(lb_Activity_Id1.Text.Trim() + txt_Activity_Id2.Text.Trim()) >= 0)
                {
                    MessageBox.Show(this, "รหัสกิจกรรมซ้ำ กรุณาใส่เลขใหม่อีกครั้ง!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_Activity_Id2.Focus();
                    return false;
                }
            }
            // The category combo is a DropDownList, so its text is empty only when no item is
            // selected, for example when LoadDatas found no rows.
            if (cbb_PaidType_Name.Text == "")
            {
                MessageBox.Show(this, "กรุณาเลือก หมาดรายจ่าย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cbb_PaidType_Name.Focus();
                return false;
            }
            if (txt_Activity_Name.Text == "")
            {
                MessageBox.Show(this, "กรุณาเลือก ชื่อกิจกรรม", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Activity_Name.Focus();
                return false;
            }
            if (new Val(txt_Budget_Amt.Text).getDouble() == 0)
            {
                MessageBox.Show(this, "กรุณาใส่ จำนวนงบประมาณ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Budget_Amt.Focus();
                return false;
            }
            if (txt_Remark.Text == "")
            {
                MessageBox.Show(this, "กรุณาใส่ หมายเหตุ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Remark.Focus();
                return false;
            }

            // No focus is moved here, because the rule covers twelve boxes rather than a single
            // field.
            if (cb_Mon10.Checked == false && cb_Mon11.Checked == false && cb_Mon12.Checked == false && cb_Mon1.Checked == false && cb_Mon2.Checked == false && cb_Mon3.Checked == false && cb_Mon4.Checked == false && cb_Mon5.Checked == false && cb_Mon6.Checked == false && cb_Mon7.Checked == false && cb_Mon8.Checked == false && cb_Mon9.Checked == false)
            {
                MessageBox.Show(this, "กรุณาเลือก แผนการใช้เงิน", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // nPlanSum adds up the amounts of the quarters that have a ticked month, in decimal so that
            // amounts with cents add up exactly. Mon_plan marks which quarters were included, so
            // each included quarter can later be checked for a non-zero amount.
            decimal nPlanSum = 0;
            // Each slot holds its quarter number when that quarter was counted and stays 0
            // otherwise. The checks further down compare against those exact numbers.
            double[] Mon_plan = new double[4];
            // Quarter 1 covers October–December, quarter 2 January–March, quarter 3 April–June and
            // quarter 4 July–September.
            if (cb_Mon10.Checked == true || cb_Mon11.Checked == true || cb_Mon12.Checked == true)
            {
                // A blank box counts as zero, and "0.00" is written back, so the screen shows what
                // was added.
                if (txt_Plan_Amt1.Text == "")
                {
                    txt_Plan_Amt1.Text = "0.00";
                }
                // Convert.ToDecimal reads the N2 text with the current culture, so "1,250.00" adds
                // 1250, while text with two dots such as "1.2.3" throws.
                nPlanSum = nPlanSum + Convert.ToDecimal(txt_Plan_Amt1.Text);
                Mon_plan[0] = 1;
            }
            if (cb_Mon1.Checked == true || cb_Mon2.Checked == true || cb_Mon3.Checked == true)
            {
                if (txt_Plan_Amt2.Text == "")
                {
                    txt_Plan_Amt2.Text = "0.00";
                }
                nPlanSum = nPlanSum + Convert.ToDecimal(txt_Plan_Amt2.Text);
                Mon_plan[1] = 2;
            }
            if (cb_Mon4.Checked == true || cb_Mon5.Checked == true || cb_Mon6.Checked == true)
            {
                if (txt_Plan_Amt3.Text == "")
                {
                    txt_Plan_Amt3.Text = "0.00";
                }
                nPlanSum = nPlanSum + Convert.ToDecimal(txt_Plan_Amt3.Text);
                Mon_plan[2] = 3;
            }
            if (cb_Mon7.Checked == true || cb_Mon8.Checked == true || cb_Mon9.Checked == true)
            {
                if (txt_Plan_Amt4.Text == "")
                {
                    txt_Plan_Amt4.Text = "0.00";
                }
                nPlanSum = nPlanSum + Convert.ToDecimal(txt_Plan_Amt4.Text);
                Mon_plan[3] = 4;
            }
            // Together with the next check, this requires the plan sum to equal the budget. For
            // example, a budget of 1,000.00 with plans 300+300+400 passes, but 300+300+300 is
            // rejected.
            if (nPlanSum > Convert.ToDecimal(txt_Budget_Amt.Text))
            {
                MessageBox.Show(this, "แผนไตรมาส เกินจำนวนเงินงบประมาณ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Here chkPlan fills only quarters that were left out of the sum, because the
                // included ones were already given "0.00" above.
                chkPlan();
                return false;
            }
            if (nPlanSum < Convert.ToDecimal(txt_Budget_Amt.Text.Trim()))
            {
                MessageBox.Show(this, "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkPlan();
                return false;
            }
            // A quarter with a ticked month must carry a non-zero amount, even when the total
            // already matches.
            if (Mon_plan[0] == 1)
            {
                if (new Val(txt_Plan_Amt1.Text).getDouble() == 0)
                {
                    MessageBox.Show(this, "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (Mon_plan[1] == 2)
            {
                if (new Val(txt_Plan_Amt2.Text).getDouble() == 0)
                {
                    MessageBox.Show(this, "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (Mon_plan[2] == 3)
            {
                if (new Val(txt_Plan_Amt3.Text).getDouble() == 0)
                {
                    MessageBox.Show(this, "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (Mon_plan[3] == 4)
            {
                if (new Val(txt_Plan_Amt4.Text).getDouble() == 0)
                {
                    MessageBox.Show(this, "กรุณาใส่ จำนวนเงินแผนไตรมาส ให้ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            // Fills any quarter box that is still blank with "0.00" so that Save1 parses a number.
            chkPlan();
            // The department box is read-only, so focus goes to the lookup button, which is the
            // only way to fill it.
            if (txt_Dep_Id.Text == "")
            {
                MessageBox.Show(this, "กรุณาเลือก หน่วยงานรับผิดชอบ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bt_Find_Dep.Focus();
                return false;
            }
            // Focus goes to the read-only fund box itself, and the lookup button next to it has to
            // be used to fill it.
            if (txt_FA_Id.Text == "")
            {
                MessageBox.Show(this, "กรุณาเลือก กองทุน", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_FA_Id.Focus();
                return false;
            }
            // Reaching this line means every field passed and every quarter box holds text that
            // Save1 can read.
            return true;
        }

        /// <summary>
        /// Writes the form to mis.FA_Activity: an INSERT in add mode, or an UPDATE keyed on Act_Id
        /// and FA_Id in edit mode. Returns true only when at least one row is affected.
        /// </summary>
        private bool Save1()
        {
            // Both branches return bRet themselves, so it is true only after a statement changed a
            // row.
            bool bRet = false;
            // Builds a 12-character flag string in the order October, November, December, January
            // … September. setDatas decodes it by the same positions, so both must change
            // together.
            string cMonth = "";
            if (cb_Mon10.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon11.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon12.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon1.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }

            if (cb_Mon2.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }

            if (cb_Mon3.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }

            if (cb_Mon4.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }

            if (cb_Mon5.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon6.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon7.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon8.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            if (cb_Mon9.Checked == true)
            {
                cMonth = cMonth + "1";
            }
            else
            {
                cMonth = cMonth + "0";
            }
            
            // One client and one statement builder are created per save, so fields from an earlier
            // save never carry over.
            DB_MIS1_WS objWsQuery = new DB_MIS1_WS();
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            // "12345678, Name" splits into "12345678" and " Name", and only the first part is
            // stored.
            string[] Project_Id = txt_Project_Name.Text.Trim().Split(',');
            // Any mode other than "1" takes the UPDATE branch, but bt_OK_Click calls Save1 only
            // for "1" or "2".
            if (cEditStt == "1")
            {
                // The budget year comes from the logged-on session, not from the form.
                objSQL.AddField("Budget_Year", LogonDatas.cBudgetYear);
                // The key is the 8-character prefix, the 2-character suffix and the category id
                // shown in lb_PaidType_Id.
                objSQL.AddField("Act_Id", lb_Activity_Id1.Text.Trim() + txt_Activity_Id2.Text.Trim() + lb_PaidType_Id.Text.Trim());
                objSQL.AddField("Act_Name", txt_Activity_Name.Text.Trim());
                objSQL.AddField("Project_Id", Project_Id[0]);
                objSQL.AddField("FA_Id", txt_FA_Id.Text.Trim());
                objSQL.AddField("Dep_Id", txt_Dep_Id.Text.Trim());
                // The budget is stored as a number parsed from the N2 text, not as the formatted
                // string.
                objSQL.AddField("Budget_Amt", new Val(txt_Budget_Amt.Text.Trim()).getDouble());
                // A new activity starts with all running totals at zero.
                objSQL.AddField("Income_Amt", 0.0);
                objSQL.AddField("Resv_Amt", 0.0);
                objSQL.AddField("Paid_Amt", 0.0);
                objSQL.AddField("ChangeDue_Amt", 0.0);
                objSQL.AddField("TransferIn_Amt", 0.0);
                objSQL.AddField("TransferOut_Amt", 0.0);
                objSQL.AddField("Remark", txt_Remark.Text.Trim());
                objSQL.AddField("ScheduleMonth", cMonth);
                // Only the first character of the sub-type text is stored. The Leave handler fills
                // a blank entry with " 0, -", which starts with a space and so is stored as an
                // empty string after Trim.
                objSQL.AddField("BudgetSubType", cbb_BudgetSubType_Id_And_Name.Text.Substring(0, 1).Trim());
                objSQL.AddField("Plan_Amt1", new Val(txt_Plan_Amt1.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt2", new Val(txt_Plan_Amt2.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt3", new Val(txt_Plan_Amt3.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt4", new Val(txt_Plan_Amt4.Text.Trim()).getDouble());
                // Every insert and every update writes Chk as a single space.
                objSQL.AddField("Chk", " ");
                // All the fields are added before the table is named, and the serialized statement
                // is what SQLExecuteRun receives.
                objSQL.createInsert("mis.FA_Activity");
                // A count of zero or less counts as failure, and bt_OK_Click then keeps the form
                // open.
                if (objWsQuery.SQLExecuteRun(objSQL.Serialization()) > 0)
                {
                    bRet = true;
                }
                return bRet;
            }
            else
            {
                // Budget_Year, Project_Id and the zeroed running totals are set only on insert. An
                // edit leaves them unchanged.
                objSQL.AddField("Act_Name", txt_Activity_Name.Text.Trim());
                objSQL.AddField("FA_Id", txt_FA_Id.Text.Trim());
                objSQL.AddField("Dep_Id", txt_Dep_Id.Text.Trim());
                // Once setDatas found the row, this box is disabled, so the loaded budget is
                // written back unchanged.
                objSQL.AddField("Budget_Amt", new Val(txt_Budget_Amt.Text.Trim()).getDouble());               
                objSQL.AddField("Remark", txt_Remark.Text.Trim());
                objSQL.AddField("ScheduleMonth", cMonth);
                // The same one-character rule as on insert applies, so a sub-type entered as "12,
                // x" is stored as "1". An empty combo text would make Substring throw.
                objSQL.AddField("BudgetSubType", cbb_BudgetSubType_Id_And_Name.Text.Substring(0, 1).Trim());
                objSQL.AddField("Plan_Amt1", new Val(txt_Plan_Amt1.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt2", new Val(txt_Plan_Amt2.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt3", new Val(txt_Plan_Amt3.Text.Trim()).getDouble());
                objSQL.AddField("Plan_Amt4", new Val(txt_Plan_Amt4.Text.Trim()).getDouble());
                objSQL.AddField("Chk", " ");
                // FA_Id in the WHERE clause comes from LogonDatas.cFAId and not from txt_FA_Id, so
                // the edit matches the row as it was listed; the chosen fund is what is written.
                objSQL.createUpdate("mis.FA_Activity", "Act_Id = '" + (lb_Activity_Id1.Text.Trim() + txt_Activity_Id2.Text.Trim() + lb_PaidType_Id.Text.Trim()).Replace("'", "''") + "' and FA_Id='" + LogonDatas.cFAId + "'");
                // As with the insert, success means at least one row matched the WHERE clause and
                // was changed.
                if (objWsQuery.SQLExecuteRun(objSQL.Serialization()) > 0)
                {
                    bRet = true;
                }
                return bRet;
            }
        }
        /// <summary>
        /// Replaces blank quarter boxes with "0.00" so later parsing never sees an empty string.
        /// </summary>
        private void chkPlan()
        {
            // Only an exactly empty box is replaced, so a box holding only spaces keeps its text.
            if (txt_Plan_Amt1.Text == "")
            {
                txt_Plan_Amt1.Text = "0.00";
            }
            if (txt_Plan_Amt2.Text == "")
            {
                txt_Plan_Amt2.Text = "0.00";
            }
            if (txt_Plan_Amt3.Text == "")
            {
                txt_Plan_Amt3.Text = "0.00";
            }
            if (txt_Plan_Amt4.Text == "")
            {
                txt_Plan_Amt4.Text = "0.00";
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the form with no validation and no save.
            Close();
        }

        /// <summary>
        /// Fires when the form is first shown, after setDatas. The department list is fetched here
        /// once and reused by every department lookup.
        /// </summary>
        private void Form_Activity1_Create_Load(object sender, EventArgs e)
        {
            // In edit mode the category list keeps the single item that setDatas added, so the
            // locked category cannot be changed.
            if (cEditStt == "1")
            {
                LoadDatas("");
            }
            DB_MIS1_WS objWsQuery = new DB_MIS1_WS();
            // Runs on every load of the form and keeps all department columns in Dep_Id order,
            // even when the result is empty.
            ds_Dep = objWsQuery.SQLSelect("select * from mis.Department order by Dep_Id");
        }


        /// <summary>
        /// Fills the category list from mis.PaidSubType. When the query returns no rows, the list
        /// keeps whatever items it already had.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            DB_MIS1_WS objWsQuery = new DB_MIS1_WS();
            string cSql1 = "select * from  mis.PaidSubType";
            DataSet ds1 = objWsQuery.SQLSelect(cSql1);
            if (ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
            {
                cbb_PaidType_Name.Items.Clear();
                for (int i1 = 0; i1 < ds1.Tables[0].Rows.Count; i1++)
                {
                    // For example, the id "01" and name "Travel" become the item "01, Travel", the
                    // same format cbb_PaidType_Name_TextChanged splits on the comma.
                    cbb_PaidType_Name.Items.Add(ds1.Tables[0].Rows[i1]["PaidSubType_Id"].ToString().Trim() + ", " + ds1.Tables[0].Rows[i1]["PaidSubType_Name"].ToString().Trim());
                }
                // Selecting the first item also fires TextChanged, which sets lb_PaidType_Id to
                // that item's id.
                if (cEditStt == "1")
                {
                    cbb_PaidType_Name.SelectedIndex = 0;
                }
            }
        }

        private void bt_Find_Fund_Click(object sender, EventArgs e)
        {

            // ShowDialog blocks until the lookup closes, and its result is read before the lookup
            // is disposed.
            Form_Find_Fund frmFun = new Form_Find_Fund();
            frmFun.ShowDialog(this);
            string[] aData = frmFun.getDatas();
            frmFun.Dispose();
            // The lookup can be closed without a choice. Fewer than two values leaves the current
            // fund as it is.
            if (aData.Length >= 2)
            {
                txt_FA_Id.Text = aData[0];
                lb_Fund_Name.Text = aData[1];
            }

        }

        private void bt_Find_Dep_Click(object sender, EventArgs e)
        {
            Form_Find_Dep frm = new Form_Find_Dep();
            // The cached DataSet is passed in before the dialog opens, so the lookup can show
            // departments without querying again.
            frm.setDatas(ds_Dep);
            frm.ShowDialog(this);
            string[] aData = frm.getDatas();
            frm.Dispose();
            // As with the fund lookup, closing without a choice keeps the current department.
            if (aData.Length >= 2)
            {
                txt_Dep_Id.Text = aData[0];
                lb_Dep_Name.Text = aData[1];
            }

        }

        /// <summary>
        /// Items have the form "id, name". The id is copied only when a comma is present.
        /// </summary>
        private void cbb_PaidType_Name_TextChanged(object sender, EventArgs e)
        {
            // For example, "01, Travel" splits into "01" and " Travel", and only "01" is copied.
            // This handler is wired to both TextChanged and SelectedIndexChanged, so it may run
            // twice for one change with the same result.
            string[] aPaidType = cbb_PaidType_Name.Text.Split(',');
            for (int i = 1; i < aPaidType.Length; i++)
            {
                lb_PaidType_Id.Text = aPaidType[0];
            }
        }

        /// <summary>
        /// Ticking the box marks all 12 months and splits the budget evenly. For example, 1,000.00
        /// gives 250.00 per quarter. With 100.01, each quarter shows "25.00", the sum is 100.00,
        /// and CheckValid rejects it until an amount is adjusted. Unticking clears every month and
        /// amount.
        /// </summary>
        private void cb_Avg_Plan_Amt_CheckedChanged(object sender, EventArgs e)
        {
            // An empty budget box counts as zero.
            Double nQuarterAmt = new Val(txt_Budget_Amt.Text).getDouble() / 4;
            // Setting each month raises CheckedChanged, so cb_Plan1 to cb_Plan4 enable the four
            // amount boxes before they are filled.
            if (cb_Avg_Plan_Amt.Checked)
            {
                cb_Mon10.Checked = true;
                cb_Mon11.Checked = true;
                cb_Mon12.Checked = true;
                cb_Mon1.Checked = true;
                cb_Mon2.Checked = true;
                cb_Mon3.Checked = true;
                cb_Mon4.Checked = true;
                cb_Mon5.Checked = true;
                cb_Mon6.Checked = true;
                cb_Mon7.Checked = true;
                cb_Mon8.Checked = true;
                cb_Mon9.Checked = true;
                txt_Plan_Amt1.Text = nQuarterAmt.ToString("N2");
                txt_Plan_Amt2.Text = nQuarterAmt.ToString("N2");
                txt_Plan_Amt3.Text = nQuarterAmt.ToString("N2");
                txt_Plan_Amt4.Text = nQuarterAmt.ToString("N2");
            }
            else
            {
                // Unticking the last month of a quarter makes that quarter's cb_Plan handler
                // disable its box and set it to "0.00". The lines below set the same value again.
                cb_Mon10.Checked = false;
                cb_Mon11.Checked = false;
                cb_Mon12.Checked = false;
                cb_Mon1.Checked = false;
                cb_Mon2.Checked = false;
                cb_Mon3.Checked = false;
                cb_Mon4.Checked = false;
                cb_Mon5.Checked = false;
                cb_Mon6.Checked = false;
                cb_Mon7.Checked = false;
                cb_Mon8.Checked = false;
                cb_Mon9.Checked = false;
                txt_Plan_Amt1.Text = "0.00";
                txt_Plan_Amt2.Text = "0.00";
                txt_Plan_Amt3.Text = "0.00";
                txt_Plan_Amt4.Text = "0.00";
            }

        }
        private void numOnly(Object sender, KeyPressEventArgs e)
        {
           
            // Control keys such as Backspace, digits and '.' get through. A minus sign is blocked,
            // and '.' can be typed more than once. Pasted text does not pass through KeyPress.
            if(!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reformats the text to N2. For example, 1234.5 becomes "1,234.50", and a lone "." 0.00.
        /// </summary>
        private void txt_Budget_Amt_Leave(object sender, EventArgs e)
        {
            if (txt_Budget_Amt.Text.Length > 0)
            {
                txt_Budget_Amt.Text = new Val(txt_Budget_Amt.Text).getDouble().ToString("N2");
            }
        }

        /// <summary>
        /// The budget box and all four quarter boxes share the same key filter.
        /// </summary>
        private void txt_Budget_Amt_KeyPress(object sender, KeyPressEventArgs e)
        {
            numOnly(sender, e);
        }

        private void txt_Plan_Amt4_KeyPress(object sender, KeyPressEventArgs e)
        {
            numOnly(sender, e);
        }

        private void txt_Plan_Amt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            numOnly(sender, e);
        }

        private void txt_Plan_Amt2_KeyPress(object sender, KeyPressEventArgs e)
        {
            numOnly(sender, e);
        }

        private void txt_Plan_Amt3_KeyPress(object sender, KeyPressEventArgs e)
        {
            numOnly(sender, e);
        }

        private void txt_Plan_Amt1_Leave(object sender, EventArgs e)
        {
            if (txt_Plan_Amt1.Text.Length > 0)
            {
                txt_Plan_Amt1.Text = Convert.ToDouble(txt_Plan_Amt1.Text.Trim()).ToString("N2");
            }
        }

        private void txt_Plan_Amt2_Leave(object sender, EventArgs e)
        {
            if (txt_Plan_Amt2.Text.Length > 0)
            {
                txt_Plan_Amt2.Text = Convert.ToDouble(txt_Plan_Amt2.Text.Trim()).ToString("N2");
            }
        }

        private void txt_Plan_Amt3_Leave(object sender, EventArgs e)
        {
            if (txt_Plan_Amt3.Text.Length > 0)
            {
                txt_Plan_Amt3.Text = Convert.ToDouble(txt_Plan_Amt3.Text.Trim()).ToString("N2");
            }
        }

        private void txt_Plan_Amt4_Leave(object sender, EventArgs e)
        {
            if (txt_Plan_Amt4.Text.Length > 0)
            {
                txt_Plan_Amt4.Text = Convert.ToDouble(txt_Plan_Amt4.Text.Trim()).ToString("N2");
            }
        }

        public string[] getDatas()
        {
            return aRetDatas;
        }

        /// <summary>
        /// Puts the default sub-type back when the box is left blank.
        /// </summary>
        private void cbb_BudgetSubType_Id_And_Name_Leave(object sender, EventArgs e)
        {
            // The default comes back only when focus leaves this combo. A combo that is never
            // focused keeps the designer text "0, -", which stores "0".
            if (cbb_BudgetSubType_Id_And_Name.Text.Trim()=="")
            {
                cbb_BudgetSubType_Id_And_Name.Text = " 0, -";
            }
        }

        /// <summary>
        /// Each of the four handlers enables one quarter's amount box only while at least one of
        /// its three months is ticked. Clearing the last ticked month resets that box to "0.00", so
        /// amounts for unused quarters are never counted.
        /// </summary>
        private void cb_Plan1(object sender, EventArgs e)
        {
            // Wired to the October, November and December boxes, and controls the first-quarter
            // amount.
            if (cb_Mon10.Checked == true || cb_Mon11.Checked == true || cb_Mon12.Checked == true)
            {
                txt_Plan_Amt1.Enabled = true;
            }
            else
            {      
                txt_Plan_Amt1.Enabled = false;
                txt_Plan_Amt1.Text = "0.00";
            }
            
        }

        /// <summary>
        /// Wired to the January, February and March boxes, and controls the second-quarter amount.
        /// </summary>
        private void cb_Plan2(object sender, EventArgs e)
        {
            if (cb_Mon1.Checked == true || cb_Mon2.Checked == true || cb_Mon3.Checked == true)
            {
                txt_Plan_Amt2.Enabled = true;
            }
            else
            {
               
                txt_Plan_Amt2.Enabled = false;
                txt_Plan_Amt2.Text = "0.00";
            }
        }

        /// <summary>
        /// Wired to the April, May and June boxes, and controls the third-quarter amount.
        /// </summary>
        private void cb_Plan3(object sender, EventArgs e)
        {
            if (cb_Mon4.Checked == true || cb_Mon5.Checked == true || cb_Mon6.Checked == true)
            {
                txt_Plan_Amt3.Enabled = true;
            }
            else
            {
                txt_Plan_Amt3.Enabled = false;
                txt_Plan_Amt3.Text = "0.00";
            }
        }

        /// <summary>
        /// Wired to the July, August and September boxes, and controls the fourth-quarter amount.
        /// </summary>
        private void cb_Plan4(object sender, EventArgs e)
        {
            if (cb_Mon7.Checked == true || cb_Mon8.Checked == true || cb_Mon9.Checked == true)
            {
                txt_Plan_Amt4.Enabled = true;
            }
            else
            {
                txt_Plan_Amt4.Enabled = false;
                txt_Plan_Amt4.Text = "0.00";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added non-control components. The controls in
            // Controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Activity1_Create));
            this.cb_Avg_Plan_Amt = new System.Windows.Forms.CheckBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.txt_Remark = new System.Windows.Forms.TextBox();
            this.txt_Plan_Amt4 = new System.Windows.Forms.TextBox();
            this.txt_Plan_Amt3 = new System.Windows.Forms.TextBox();
            this.txt_Plan_Amt2 = new System.Windows.Forms.TextBox();
            this.txt_Plan_Amt1 = new System.Windows.Forms.TextBox();
            this.bt_Find_Dep = new System.Windows.Forms.Button();
            this.cb_Mon7 = new System.Windows.Forms.CheckBox();
            this.cbb_PaidType_Name = new System.Windows.Forms.ComboBox();
            this.cb_Mon9 = new System.Windows.Forms.CheckBox();
            this.cb_Mon3 = new System.Windows.Forms.CheckBox();
            this.cb_Mon8 = new System.Windows.Forms.CheckBox();
            this.cb_Mon2 = new System.Windows.Forms.CheckBox();
            this.cb_Mon1 = new System.Windows.Forms.CheckBox();
            this.lb_Dep_Name = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_Mon12 = new System.Windows.Forms.CheckBox();
            this.cb_Mon6 = new System.Windows.Forms.CheckBox();
            this.txt_Dep_Id = new System.Windows.Forms.TextBox();
            this.cb_Mon5 = new System.Windows.Forms.CheckBox();
            this.cb_Mon11 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_Mon4 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_Mon10 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbb_BudgetSubType_Id_And_Name = new System.Windows.Forms.ComboBox();
            this.txt_Activity_Name = new System.Windows.Forms.TextBox();
            this.txt_Project_Name = new System.Windows.Forms.TextBox();
            this.txt_Activity_Id2 = new System.Windows.Forms.TextBox();
            this.lb_Activity_Id1 = new System.Windows.Forms.Label();
            this.txt_Budget_Amt = new System.Windows.Forms.TextBox();
            this.lb_PaidType_Id = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_Fund_Name = new System.Windows.Forms.Label();
            this.txt_FA_Id = new System.Windows.Forms.TextBox();
            this.bt_Find_Fund = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cb_Avg_Plan_Amt
            // 
            this.cb_Avg_Plan_Amt.AutoSize = true;
            this.cb_Avg_Plan_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Avg_Plan_Amt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Avg_Plan_Amt.Location = new System.Drawing.Point(736, 244);
            this.cb_Avg_Plan_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Avg_Plan_Amt.Name = "cb_Avg_Plan_Amt";
            this.cb_Avg_Plan_Amt.Size = new System.Drawing.Size(126, 30);
            this.cb_Avg_Plan_Amt.TabIndex = 21;
            this.cb_Avg_Plan_Amt.Text = "เฉลี่ย 4 ไตรมาส";
            this.cb_Avg_Plan_Amt.UseVisualStyleBackColor = true;
            this.cb_Avg_Plan_Amt.CheckedChanged += new System.EventHandler(this.cb_Avg_Plan_Amt_CheckedChanged);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.Red;
            this.bt_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("bt_Cancel.Image")));
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(460, 366);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(88, 37);
            this.bt_Cancel.TabIndex = 25;
            this.bt_Cancel.Text = "ยกเลิก";
            this.bt_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_OK.ForeColor = System.Drawing.Color.ForestGreen;
            this.bt_OK.Image = ((System.Drawing.Image)(resources.GetObject("bt_OK.Image")));
            this.bt_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_OK.Location = new System.Drawing.Point(362, 366);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(2);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(88, 37);
            this.bt_OK.TabIndex = 24;
            this.bt_OK.Text = "ตกลง";
            this.bt_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // txt_Remark
            // 
            this.txt_Remark.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Remark.Location = new System.Drawing.Point(156, 163);
            this.txt_Remark.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Remark.MaxLength = 100;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Size = new System.Drawing.Size(723, 34);
            this.txt_Remark.TabIndex = 4;
            // 
            // txt_Plan_Amt4
            // 
            this.txt_Plan_Amt4.Enabled = false;
            this.txt_Plan_Amt4.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Plan_Amt4.Location = new System.Drawing.Point(599, 243);
            this.txt_Plan_Amt4.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Plan_Amt4.MaxLength = 20;
            this.txt_Plan_Amt4.Name = "txt_Plan_Amt4";
            this.txt_Plan_Amt4.Size = new System.Drawing.Size(122, 34);
            this.txt_Plan_Amt4.TabIndex = 20;
            this.txt_Plan_Amt4.Text = "0.00";
            this.txt_Plan_Amt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Plan_Amt4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Plan_Amt4_KeyPress);
            this.txt_Plan_Amt4.Leave += new System.EventHandler(this.txt_Plan_Amt4_Leave);
            // 
            // txt_Plan_Amt3
            // 
            this.txt_Plan_Amt3.Enabled = false;
            this.txt_Plan_Amt3.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Plan_Amt3.Location = new System.Drawing.Point(450, 243);
            this.txt_Plan_Amt3.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Plan_Amt3.MaxLength = 20;
            this.txt_Plan_Amt3.Name = "txt_Plan_Amt3";
            this.txt_Plan_Amt3.Size = new System.Drawing.Size(122, 34);
            this.txt_Plan_Amt3.TabIndex = 19;
            this.txt_Plan_Amt3.Text = "0.00";
            this.txt_Plan_Amt3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Plan_Amt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Plan_Amt3_KeyPress);
            this.txt_Plan_Amt3.Leave += new System.EventHandler(this.txt_Plan_Amt3_Leave);
            // 
            // txt_Plan_Amt2
            // 
            this.txt_Plan_Amt2.Enabled = false;
            this.txt_Plan_Amt2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Plan_Amt2.Location = new System.Drawing.Point(304, 243);
            this.txt_Plan_Amt2.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Plan_Amt2.MaxLength = 20;
            this.txt_Plan_Amt2.Name = "txt_Plan_Amt2";
            this.txt_Plan_Amt2.Size = new System.Drawing.Size(122, 34);
            this.txt_Plan_Amt2.TabIndex = 18;
            this.txt_Plan_Amt2.Text = "0.00";
            this.txt_Plan_Amt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Plan_Amt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Plan_Amt2_KeyPress);
            this.txt_Plan_Amt2.Leave += new System.EventHandler(this.txt_Plan_Amt2_Leave);
            // 
            // txt_Plan_Amt1
            // 
            this.txt_Plan_Amt1.Enabled = false;
            this.txt_Plan_Amt1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Plan_Amt1.Location = new System.Drawing.Point(156, 243);
            this.txt_Plan_Amt1.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Plan_Amt1.MaxLength = 20;
            this.txt_Plan_Amt1.Name = "txt_Plan_Amt1";
            this.txt_Plan_Amt1.Size = new System.Drawing.Size(122, 34);
            this.txt_Plan_Amt1.TabIndex = 17;
            this.txt_Plan_Amt1.Text = "0.00";
            this.txt_Plan_Amt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Plan_Amt1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Plan_Amt1_KeyPress);
            this.txt_Plan_Amt1.Leave += new System.EventHandler(this.txt_Plan_Amt1_Leave);
            // 
            // bt_Find_Dep
            // 
            this.bt_Find_Dep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Dep.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Dep.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Dep.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Dep.Image")));
            this.bt_Find_Dep.Location = new System.Drawing.Point(211, 283);
            this.bt_Find_Dep.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Dep.Name = "bt_Find_Dep";
            this.bt_Find_Dep.Size = new System.Drawing.Size(34, 34);
            this.bt_Find_Dep.TabIndex = 22;
            this.bt_Find_Dep.UseVisualStyleBackColor = true;
            this.bt_Find_Dep.Click += new System.EventHandler(this.bt_Find_Dep_Click);
            // 
            // cb_Mon7
            // 
            this.cb_Mon7.AutoSize = true;
            this.cb_Mon7.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon7.Location = new System.Drawing.Point(711, 206);
            this.cb_Mon7.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon7.Name = "cb_Mon7";
            this.cb_Mon7.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon7.TabIndex = 14;
            this.cb_Mon7.Text = "ก.ค.";
            this.cb_Mon7.UseVisualStyleBackColor = true;
            this.cb_Mon7.CheckedChanged += new System.EventHandler(this.cb_Plan4);
            // 
            // cbb_PaidType_Name
            // 
            this.cbb_PaidType_Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_PaidType_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbb_PaidType_Name.FormattingEnabled = true;
            this.cbb_PaidType_Name.IntegralHeight = false;
            this.cbb_PaidType_Name.ItemHeight = 26;
            this.cbb_PaidType_Name.Location = new System.Drawing.Point(404, 49);
            this.cbb_PaidType_Name.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_PaidType_Name.Name = "cbb_PaidType_Name";
            this.cbb_PaidType_Name.Size = new System.Drawing.Size(474, 34);
            this.cbb_PaidType_Name.TabIndex = 1;
            this.cbb_PaidType_Name.TextChanged += new System.EventHandler(this.cbb_PaidType_Name_TextChanged);
            // Mono raises no TextChanged when the selection of a DropDownList changes.
            this.cbb_PaidType_Name.SelectedIndexChanged += new System.EventHandler(this.cbb_PaidType_Name_TextChanged);
            // 
            // cb_Mon9
            // 
            this.cb_Mon9.AutoSize = true;
            this.cb_Mon9.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon9.Location = new System.Drawing.Point(824, 206);
            this.cb_Mon9.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon9.Name = "cb_Mon9";
            this.cb_Mon9.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon9.TabIndex = 16;
            this.cb_Mon9.Text = "ก.ย.";
            this.cb_Mon9.UseVisualStyleBackColor = true;
            this.cb_Mon9.CheckedChanged += new System.EventHandler(this.cb_Plan4);
            // 
            // cb_Mon3
            // 
            this.cb_Mon3.AutoSize = true;
            this.cb_Mon3.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon3.Location = new System.Drawing.Point(465, 206);
            this.cb_Mon3.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon3.Name = "cb_Mon3";
            this.cb_Mon3.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon3.TabIndex = 10;
            this.cb_Mon3.Text = "มี.ค.";
            this.cb_Mon3.UseVisualStyleBackColor = true;
            this.cb_Mon3.CheckedChanged += new System.EventHandler(this.cb_Plan2);
            // 
            // cb_Mon8
            // 
            this.cb_Mon8.AutoSize = true;
            this.cb_Mon8.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon8.Location = new System.Drawing.Point(772, 206);
            this.cb_Mon8.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon8.Name = "cb_Mon8";
            this.cb_Mon8.Size = new System.Drawing.Size(56, 30);
            this.cb_Mon8.TabIndex = 15;
            this.cb_Mon8.Text = "ส.ค.";
            this.cb_Mon8.UseVisualStyleBackColor = true;
            this.cb_Mon8.CheckedChanged += new System.EventHandler(this.cb_Plan4);
            // 
            // cb_Mon2
            // 
            this.cb_Mon2.AutoSize = true;
            this.cb_Mon2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon2.Location = new System.Drawing.Point(402, 206);
            this.cb_Mon2.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon2.Name = "cb_Mon2";
            this.cb_Mon2.Size = new System.Drawing.Size(58, 30);
            this.cb_Mon2.TabIndex = 9;
            this.cb_Mon2.Text = "ก.พ.";
            this.cb_Mon2.UseVisualStyleBackColor = true;
            this.cb_Mon2.CheckedChanged += new System.EventHandler(this.cb_Plan2);
            // 
            // cb_Mon1
            // 
            this.cb_Mon1.AutoSize = true;
            this.cb_Mon1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon1.Location = new System.Drawing.Point(340, 206);
            this.cb_Mon1.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon1.Name = "cb_Mon1";
            this.cb_Mon1.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon1.TabIndex = 8;
            this.cb_Mon1.Text = "ม.ค.";
            this.cb_Mon1.UseVisualStyleBackColor = true;
            this.cb_Mon1.CheckedChanged += new System.EventHandler(this.cb_Plan2);
            // 
            // lb_Dep_Name
            // 
            this.lb_Dep_Name.AutoSize = true;
            this.lb_Dep_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lb_Dep_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lb_Dep_Name.Location = new System.Drawing.Point(249, 288);
            this.lb_Dep_Name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Dep_Name.Name = "lb_Dep_Name";
            this.lb_Dep_Name.Size = new System.Drawing.Size(16, 26);
            this.lb_Dep_Name.TabIndex = 74;
            this.lb_Dep_Name.Text = ".";
            this.lb_Dep_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.Location = new System.Drawing.Point(347, 128);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 26);
            this.label9.TabIndex = 95;
            this.label9.Text = "งบย่อย";
            // 
            // cb_Mon12
            // 
            this.cb_Mon12.AutoSize = true;
            this.cb_Mon12.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon12.Location = new System.Drawing.Point(280, 206);
            this.cb_Mon12.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon12.Name = "cb_Mon12";
            this.cb_Mon12.Size = new System.Drawing.Size(56, 30);
            this.cb_Mon12.TabIndex = 7;
            this.cb_Mon12.Text = "ธ.ค.";
            this.cb_Mon12.UseVisualStyleBackColor = true;
            this.cb_Mon12.CheckedChanged += new System.EventHandler(this.cb_Plan1);
            // 
            // cb_Mon6
            // 
            this.cb_Mon6.AutoSize = true;
            this.cb_Mon6.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon6.Location = new System.Drawing.Point(649, 206);
            this.cb_Mon6.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon6.Name = "cb_Mon6";
            this.cb_Mon6.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon6.TabIndex = 13;
            this.cb_Mon6.Text = "มิ.ย.";
            this.cb_Mon6.UseVisualStyleBackColor = true;
            this.cb_Mon6.CheckedChanged += new System.EventHandler(this.cb_Plan3);
            // 
            // txt_Dep_Id
            // 
            this.txt_Dep_Id.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Dep_Id.Location = new System.Drawing.Point(156, 283);
            this.txt_Dep_Id.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Dep_Id.MaxLength = 5;
            this.txt_Dep_Id.Name = "txt_Dep_Id";
            this.txt_Dep_Id.ReadOnly = true;
            this.txt_Dep_Id.Size = new System.Drawing.Size(54, 34);
            this.txt_Dep_Id.TabIndex = 65;
            // 
            // cb_Mon5
            // 
            this.cb_Mon5.AutoSize = true;
            this.cb_Mon5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon5.Location = new System.Drawing.Point(586, 206);
            this.cb_Mon5.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon5.Name = "cb_Mon5";
            this.cb_Mon5.Size = new System.Drawing.Size(58, 30);
            this.cb_Mon5.TabIndex = 12;
            this.cb_Mon5.Text = "พ.ค.";
            this.cb_Mon5.UseVisualStyleBackColor = true;
            this.cb_Mon5.CheckedChanged += new System.EventHandler(this.cb_Plan3);
            // 
            // cb_Mon11
            // 
            this.cb_Mon11.AutoSize = true;
            this.cb_Mon11.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon11.Location = new System.Drawing.Point(217, 206);
            this.cb_Mon11.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon11.Name = "cb_Mon11";
            this.cb_Mon11.Size = new System.Drawing.Size(58, 30);
            this.cb_Mon11.TabIndex = 6;
            this.cb_Mon11.Text = "พ.ย.";
            this.cb_Mon11.UseVisualStyleBackColor = true;
            this.cb_Mon11.CheckedChanged += new System.EventHandler(this.cb_Plan1);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label19.Location = new System.Drawing.Point(94, 324);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 26);
            this.label19.TabIndex = 87;
            this.label19.Text = "กองทุน";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label18.Location = new System.Drawing.Point(17, 288);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(133, 26);
            this.label18.TabIndex = 91;
            this.label18.Text = "หน่วยงานรับผิดชอบ";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Mon4
            // 
            this.cb_Mon4.AutoSize = true;
            this.cb_Mon4.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon4.Location = new System.Drawing.Point(524, 206);
            this.cb_Mon4.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon4.Name = "cb_Mon4";
            this.cb_Mon4.Size = new System.Drawing.Size(62, 30);
            this.cb_Mon4.TabIndex = 11;
            this.cb_Mon4.Text = "เม.ย.";
            this.cb_Mon4.UseVisualStyleBackColor = true;
            this.cb_Mon4.CheckedChanged += new System.EventHandler(this.cb_Plan3);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(66, 14);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 26);
            this.label11.TabIndex = 98;
            this.label11.Text = "ชื่อโครงการ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Mon10
            // 
            this.cb_Mon10.AutoSize = true;
            this.cb_Mon10.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cb_Mon10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cb_Mon10.Location = new System.Drawing.Point(156, 206);
            this.cb_Mon10.Margin = new System.Windows.Forms.Padding(2);
            this.cb_Mon10.Name = "cb_Mon10";
            this.cb_Mon10.Size = new System.Drawing.Size(57, 30);
            this.cb_Mon10.TabIndex = 5;
            this.cb_Mon10.Text = "ต.ค.";
            this.cb_Mon10.UseVisualStyleBackColor = true;
            this.cb_Mon10.CheckedChanged += new System.EventHandler(this.cb_Plan1);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(64, 52);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 26);
            this.label10.TabIndex = 99;
            this.label10.Text = "รหัสกิจกรรม";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_BudgetSubType_Id_And_Name
            // 
            this.cbb_BudgetSubType_Id_And_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbb_BudgetSubType_Id_And_Name.FormattingEnabled = true;
            this.cbb_BudgetSubType_Id_And_Name.Location = new System.Drawing.Point(403, 125);
            this.cbb_BudgetSubType_Id_And_Name.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_BudgetSubType_Id_And_Name.Name = "cbb_BudgetSubType_Id_And_Name";
            this.cbb_BudgetSubType_Id_And_Name.Size = new System.Drawing.Size(476, 34);
            this.cbb_BudgetSubType_Id_And_Name.TabIndex = 51;
            this.cbb_BudgetSubType_Id_And_Name.Text = "0, -";
            this.cbb_BudgetSubType_Id_And_Name.Leave += new System.EventHandler(this.cbb_BudgetSubType_Id_And_Name_Leave);
            // 
            // txt_Activity_Name
            // 
            this.txt_Activity_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Activity_Name.Location = new System.Drawing.Point(156, 87);
            this.txt_Activity_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Activity_Name.MaxLength = 255;
            this.txt_Activity_Name.Name = "txt_Activity_Name";
            this.txt_Activity_Name.Size = new System.Drawing.Size(723, 34);
            this.txt_Activity_Name.TabIndex = 2;
            // 
            // txt_Project_Name
            // 
            this.txt_Project_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Project_Name.Location = new System.Drawing.Point(155, 11);
            this.txt_Project_Name.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Project_Name.Name = "txt_Project_Name";
            this.txt_Project_Name.ReadOnly = true;
            this.txt_Project_Name.Size = new System.Drawing.Size(723, 34);
            this.txt_Project_Name.TabIndex = 105;
            // 
            // txt_Activity_Id2
            // 
            this.txt_Activity_Id2.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Activity_Id2.Location = new System.Drawing.Point(227, 48);
            this.txt_Activity_Id2.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Activity_Id2.MaxLength = 2;
            this.txt_Activity_Id2.Name = "txt_Activity_Id2";
            this.txt_Activity_Id2.Size = new System.Drawing.Size(37, 34);
            this.txt_Activity_Id2.TabIndex = 0;
            this.txt_Activity_Id2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lb_Activity_Id1
            // 
            this.lb_Activity_Id1.AutoSize = true;
            this.lb_Activity_Id1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lb_Activity_Id1.ForeColor = System.Drawing.Color.Black;
            this.lb_Activity_Id1.Location = new System.Drawing.Point(147, 51);
            this.lb_Activity_Id1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Activity_Id1.Name = "lb_Activity_Id1";
            this.lb_Activity_Id1.Size = new System.Drawing.Size(76, 26);
            this.lb_Activity_Id1.TabIndex = 102;
            this.lb_Activity_Id1.Text = "10110101";
            // 
            // txt_Budget_Amt
            // 
            this.txt_Budget_Amt.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_Budget_Amt.Location = new System.Drawing.Point(156, 125);
            this.txt_Budget_Amt.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Budget_Amt.MaxLength = 18;
            this.txt_Budget_Amt.Name = "txt_Budget_Amt";
            this.txt_Budget_Amt.Size = new System.Drawing.Size(158, 34);
            this.txt_Budget_Amt.TabIndex = 3;
            this.txt_Budget_Amt.Text = "0.00";
            this.txt_Budget_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Budget_Amt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Budget_Amt_KeyPress);
            this.txt_Budget_Amt.Leave += new System.EventHandler(this.txt_Budget_Amt_Leave);
            // 
            // lb_PaidType_Id
            // 
            this.lb_PaidType_Id.AutoSize = true;
            this.lb_PaidType_Id.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lb_PaidType_Id.ForeColor = System.Drawing.Color.Black;
            this.lb_PaidType_Id.Location = new System.Drawing.Point(268, 51);
            this.lb_PaidType_Id.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_PaidType_Id.Name = "lb_PaidType_Id";
            this.lb_PaidType_Id.Size = new System.Drawing.Size(28, 26);
            this.lb_PaidType_Id.TabIndex = 101;
            this.lb_PaidType_Id.Text = "00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label15.Location = new System.Drawing.Point(307, 52);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 26);
            this.label15.TabIndex = 97;
            this.label15.Text = "หมวดรายจ่าย";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.Location = new System.Drawing.Point(576, 245);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 26);
            this.label8.TabIndex = 70;
            this.label8.Text = "4";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(27, 128);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 26);
            this.label4.TabIndex = 93;
            this.label4.Text = "จำนวนงบประมาณ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(429, 245);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 26);
            this.label7.TabIndex = 69;
            this.label7.Text = "3";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label16.Location = new System.Drawing.Point(78, 167);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 26);
            this.label16.TabIndex = 83;
            this.label16.Text = "หมายเหตุ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(282, 245);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 26);
            this.label6.TabIndex = 68;
            this.label6.Text = "2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(51, 246);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 26);
            this.label5.TabIndex = 67;
            this.label5.Text = "แผนไตรมาส 1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label17.Location = new System.Drawing.Point(51, 207);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 26);
            this.label17.TabIndex = 71;
            this.label17.Text = "แผนการใช้เงิน";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(72, 90);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 26);
            this.label3.TabIndex = 96;
            this.label3.Text = "ชื่อกิจกรรม";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_Fund_Name
            // 
            this.lb_Fund_Name.AutoSize = true;
            this.lb_Fund_Name.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lb_Fund_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lb_Fund_Name.Location = new System.Drawing.Point(249, 323);
            this.lb_Fund_Name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_Fund_Name.Name = "lb_Fund_Name";
            this.lb_Fund_Name.Size = new System.Drawing.Size(16, 26);
            this.lb_Fund_Name.TabIndex = 79;
            this.lb_Fund_Name.Text = ".";
            this.lb_Fund_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_FA_Id
            // 
            this.txt_FA_Id.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_FA_Id.Location = new System.Drawing.Point(156, 321);
            this.txt_FA_Id.Margin = new System.Windows.Forms.Padding(2);
            this.txt_FA_Id.MaxLength = 2;
            this.txt_FA_Id.Name = "txt_FA_Id";
            this.txt_FA_Id.ReadOnly = true;
            this.txt_FA_Id.Size = new System.Drawing.Size(54, 34);
            this.txt_FA_Id.TabIndex = 72;
            // 
            // bt_Find_Fund
            // 
            this.bt_Find_Fund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Find_Fund.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_Find_Fund.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.bt_Find_Fund.Image = ((System.Drawing.Image)(resources.GetObject("bt_Find_Fund.Image")));
            this.bt_Find_Fund.Location = new System.Drawing.Point(212, 321);
            this.bt_Find_Fund.Margin = new System.Windows.Forms.Padding(2);
            this.bt_Find_Fund.Name = "bt_Find_Fund";
            this.bt_Find_Fund.Size = new System.Drawing.Size(34, 34);
            this.bt_Find_Fund.TabIndex = 23;
            this.bt_Find_Fund.UseVisualStyleBackColor = true;
            this.bt_Find_Fund.Click += new System.EventHandler(this.bt_Find_Fund_Click);
            // 
            // Form_Activity1_Create
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(911, 414);
            this.Controls.Add(this.cb_Mon12);
            this.Controls.Add(this.cb_Mon11);
            this.Controls.Add(this.cb_Mon10);
            this.Controls.Add(this.cb_Avg_Plan_Amt);
            this.Controls.Add(this.bt_Find_Fund);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.txt_Remark);
            this.Controls.Add(this.txt_Plan_Amt4);
            this.Controls.Add(this.txt_Plan_Amt3);
            this.Controls.Add(this.txt_Plan_Amt2);
            this.Controls.Add(this.txt_Plan_Amt1);
            this.Controls.Add(this.txt_FA_Id);
            this.Controls.Add(this.bt_Find_Dep);
            this.Controls.Add(this.cb_Mon7);
            this.Controls.Add(this.cbb_PaidType_Name);
            this.Controls.Add(this.cb_Mon9);
            this.Controls.Add(this.cb_Mon3);
            this.Controls.Add(this.cb_Mon8);
            this.Controls.Add(this.cb_Mon2);
            this.Controls.Add(this.cb_Mon1);
            this.Controls.Add(this.lb_Dep_Name);
            this.Controls.Add(this.lb_Fund_Name);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cb_Mon6);
            this.Controls.Add(this.txt_Dep_Id);
            this.Controls.Add(this.cb_Mon5);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cb_Mon4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbb_BudgetSubType_Id_And_Name);
            this.Controls.Add(this.txt_Activity_Name);
            this.Controls.Add(this.txt_Project_Name);
            this.Controls.Add(this.txt_Activity_Id2);
            this.Controls.Add(this.lb_Activity_Id1);
            this.Controls.Add(this.txt_Budget_Amt);
            this.Controls.Add(this.lb_PaidType_Id);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label17);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Activity1_Create";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เพิ่มกิจกรรม";
            this.Load += new System.EventHandler(this.Form_Activity1_Create_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
