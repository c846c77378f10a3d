/*
 * Lists payment-request records for the logged-on user's department and fund in a read-only grid,
 * and opens Form_VCRequestPay2 to add a request or view the selected one. LoadDatas builds one SQL
 * query from LogonDatas and either a search key or a 30-day date cutoff, runs it through
 * DB_MIS1_WS.SQLSelect, and refills the grid. The search box shows grey hint text while empty, and
 * the search button treats that text as no key. Every dialog the form opens is followed by a
 * reload with no key, so the grid reflects whatever the dialog saved.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using wr_Lib1;
using wr_DBNAGA1;

namespace ElreLix
{
    public partial class Form_VCRequestPay2_List : Form
    {
        public Form_VCRequestPay2_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must match the designer's initial txt_KeySearch.Text, because the Enter and Leave
        /// handlers and the search button compare against this value to tell the hint from real
        /// input.
        /// </summary>
        string cPlaceholder = "เลขที่ตัดยอด หรือ ผู้ต้องการใช้";

        private void bt_Search1_Click(object sender, EventArgs e)
        {
            // When the hint is still showing, the default listing of the last 30 days is loaded
            // instead of searching for the hint text itself.
            if (txt_KeySearch.Text == cPlaceholder)
                LoadDatas("");
            else
                LoadDatas(txt_KeySearch.Text.Trim());
        }

        private void Form_VCRequestPay2_List_Load(object sender, EventArgs e)
        {
            LoadDatas("");
        }

        private void bt_AddNew_Click(object sender, EventArgs e)
        {
            Form_VCRequestPay2 cForm = new Form_VCRequestPay2();
            // ShowDialog blocks until the add form closes, so the reload below runs only
            // afterwards and picks up any new record.
            cForm.ShowDialog(this);
            LoadDatas("");
        }

        private void bt_Show_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected; FullRowSelect makes a click select the whole
            // row.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                var ws1 = new DB_MIS1_WS();
                // Reads the approval flags of the selected request by its number from grid cell 0,
                // with single quotes doubled, limited to the current fund and skipping rows marked
                // x or X.
                var ds1 = ws1.SQLSelect("select FinanceChk, PlanChk, chk, CutPaid_No from mis.FA_ActivityPaid where CHK not in('x','X') and CutPaid_No = '" + dataGridView1.SelectedRows[0].Cells[0].Value.ToString().Trim().Replace("'", "''") + "' and FA_Id='" + LogonDatas.cFAId + "' ");
                // The detail form receives the request number from cell 0 and the activity code
                // from cell 2.
                string[] cArgs = new String[2] { "", "" };
                cArgs[0] = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                cArgs[1] = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                Form_VCRequestPay2 cForm = new Form_VCRequestPay2();
                if (ds1.Tables.Count > 0)
                {
                    if (ds1.Tables[0].Rows.Count > 0)
                    {
                        // Mode "2" is chosen only when FinanceChk, Chk and PlanChk are all blank;
                        // a value in any one of them selects mode "3".
                        if (ds1.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "" && ds1.Tables[0].Rows[0]["Chk"].ToString().Trim() == "" && ds1.Tables[0].Rows[0]["PlanChk"].ToString().Trim() == "")
                            cForm.setDatas("2", cArgs);
                        else
                            cForm.setDatas("3", cArgs);  //อนุมัติแล้วไม่ให้แก้ไข ลบ   
                        cForm.ShowDialog(this);
                    }
                    else
                        MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The list is reloaded even when the lookup found nothing, so a record removed
                // elsewhere drops out of the grid.
                LoadDatas("");
            }
        }
        /// <summary>
        /// Fills the grid from the department's request headers. An empty cKey lists requests dated
        /// on or after 30 days ago; a non-empty cKey drops that date limit and matches request
        /// numbers that start with the key or names that contain it. An empty result warns the user
        /// instead of leaving the grid silently empty.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            var ws1 = new DB_MIS1_WS();
            // The date 30 days back is converted by ThaiDate and split on '/'; the parts are
            // rejoined below in the order part 2, part 1, part 0 with '-' to compare against
            // CutPaid_Date.
            string[] aDate = new wr_Lib1.ThaiFunction.ThaiDate().ConvertEngToThai(System.DateTime.Now.AddDays(-30)).Split('/');
            string cWhere = "";
            if (cKey != "")
            {
                string cKeySql = cKey.Replace("'", "''");
                // For example, key 65 matches any CutPaid_No that begins with 65 and any Buy_Name1
                // that contains 65.
                cWhere = " and (CutPaid_No like '" + cKeySql + "%' or Buy_Name1 like '%" + cKeySql + "%') ";
            }
            else
                cWhere = " and a.CutPaid_Date >='" + aDate[2] + "-" + aDate[1] + "-" + aDate[0] + "'";
            // Limits rows to the user's department and fund, excludes rows marked x or X, and puts
            // the highest request number first.
            string cSql = @"
select a.CutPaid_No,a.CutPaid_Date,a.Act_id,a.Buy_Type,a.Buy_Name1,a.Buy_Rem1,a.Paid_Amt,a.Dep_id,a.chk,a.FA_Id from mis.FA_buy2_head a
where a.Dep_id ='" + LogonDatas.cUserDep + "' " + cWhere + @"
and a.chk not in('x','X') and a.FA_Id='" + LogonDatas.cFAId + @"'
order by a.CutPaid_No DESC";
            var ds1 = ws1.SQLSelect(cSql);
            // The grid is cleared before the result is checked, so a search with no match leaves
            // it empty.
            dataGridView1.Rows.Clear();
            if (ds1.Tables.Count >0)
            {
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    for (var nRow1 = 0; nRow1 < ds1.Tables[0].Rows.Count; nRow1++)
                    {
                        // Seven cells in the order of Column1 through Column7.
                        Object[] o = { "", "", "", "", "", "","" };
                        o[0] = ds1.Tables[0].Rows[nRow1]["CutPaid_No"].ToString().Trim();
                        // The stored date text goes through ChkThaiDate, so any value whose
                        // trimmed text isn't exactly 10 characters shows as blank.
                        o[1] = new ChkThaiDate().thaiDate(ds1.Tables[0].Rows[nRow1]["CutPaid_Date"].ToString().Trim());
                        o[2] = ds1.Tables[0].Rows[nRow1]["Act_id"].ToString().Trim();
                        o[3] = ds1.Tables[0].Rows[nRow1]["Buy_Name1"].ToString().Trim();
                        o[4] = ds1.Tables[0].Rows[nRow1]["Buy_Rem1"].ToString().Trim();
                        o[5] = BuyTypeName(ds1.Tables[0].Rows[nRow1]["Buy_Type"].ToString().Trim());
                        // N2 adds group separators and two decimals, so 1234.5 shows as 1,234.50
                        // under the current culture.
                        o[6] = Convert.ToDouble(ds1.Tables[0].Rows[nRow1]["Paid_Amt"].ToString().Trim()).ToString("N2");
                        dataGridView1.Rows.Add(o);
                    }
                }
                else
                    MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Maps the Buy_Type codes 0 to 4 to their category names for Column6; any other code gives
        /// a single space.
        /// </summary>
        private string BuyTypeName(string cKey)
        {
            string cReturn = "";
            switch(cKey)
            {
                case "0":
                    cReturn = "ค่าตอบแทน";
                    break;
                case "1":
                    cReturn = "ค่าใช้สอย";
                    break;
                case "2":
                    cReturn = "ค่าสาธารณูปโภค";
                    break;
                case "3":
                    cReturn = "เงินอุดหนุน";
                    break;
                case "4":
                    cReturn = "อื่นๆ";
                    break;
                default:
                    cReturn = " ";
                    break;
            }
            return cReturn;
        }

        /// <summary>
        /// On focus the text turns black, and the hint is cleared so the user types into an empty
        /// box.
        /// </summary>
        private void txt_KeySearch_Enter(object sender, EventArgs e)
        {
            txt_KeySearch.ForeColor = Color.Black;
            if (txt_KeySearch.Text == cPlaceholder)
            {
                txt_KeySearch.Text = "";
                this.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// On leaving an empty box the grey hint comes back; text made only of spaces is not empty
        /// here and stays as typed.
        /// </summary>
        private void txt_KeySearch_Leave(object sender, EventArgs e)
        {
            txt_KeySearch.ForeColor = Color.Black;
            if (string.IsNullOrEmpty(txt_KeySearch.Text))
            {
                txt_KeySearch.Text = cPlaceholder;
                txt_KeySearch.ForeColor = Color.Gray;
            }
        }
    }
}
