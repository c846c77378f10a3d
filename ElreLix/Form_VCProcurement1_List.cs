/*
 * Lists procurement records in a read-only grid, and every action ends by rebuilding that grid
 * through LoadDatas: the form load, the search button, and the return from either dialog. The
 * search box shows a grey hint when it is empty. The search handler and the focus handlers share
 * cPlaceholder so they can tell the hint apart from a real key. Showing a row first reads the
 * matching FA_ActivityPaid row to choose the dialog mode. It then passes grid cells 0 and 2, which
 * LoadDatas fills with CutPaid_No and Act_id, to Form_VCProcurement1.setDatas and shows that form
 * modally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// The procurement requests (mis.FA_Buy_head) of the user's department and fund account: the
    /// last 30 days, or those matching the typed key. Add opens a new Form_VCProcurement1; showing
    /// a row opens it in mode "2" (editable) or "3" (approved, view only).
    /// </summary>
    public partial class Form_VCProcurement1_List : Form
    {
        public Form_VCProcurement1_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must equal the Text given to txt_KeySearch in the designer. Otherwise the first search
        /// before any focus change would send the hint text as a real key.
        /// </summary>
        string cPlaceholder = "เลขที่ตัดยอด หรือ ผู้ต้องการใช้";

        private void bt_Search1_Click(object sender, EventArgs e)
        {
            // The hint counts as no key, so the button loads the 30-day list instead of searching
            // for the hint's words.
            if (txt_KeySearch.Text == cPlaceholder)
                LoadDatas("");
            else
                LoadDatas(txt_KeySearch.Text.Trim());
        }

        private void Form_VCProcurement1_List_Load(object sender, EventArgs e)
        {
            LoadDatas("");
        }

        private void bt_AddNew_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the reload below runs after any save.
            // The reload drops whatever key was in the search box.
            Form_VCProcurement1 cForm = new Form_VCProcurement1();
            cForm.ShowDialog(this);
            LoadDatas("");
        }

        /// <summary>
        /// A request whose FinanceChk, PlanChk and Chk are all blank opens in mode "2"; once any
        /// of them is set it opens in mode "3".
        /// </summary>
        private void bt_Show_Click(object sender, EventArgs e)
        {
            // With no selection nothing happens. FullRowSelect makes SelectedRows[0] the
            // highlighted row.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DB_MIS1_WS ws1 = new DB_MIS1_WS();
                // Matches on the trimmed number and the logon fund account and skips rows whose
                // CHK is x or X. Only the first returned row decides the mode.
                DataSet ds1 = ws1.SQLSelect("select FinanceChk, PlanChk, chk, CutPaid_No from mis.FA_ActivityPaid where CHK not in('x','X') and CutPaid_No = @p0 and FA_Id = @p1",
                                            dataGridView1.SelectedRows[0].Cells[0].Value.ToString().Trim(), LogonDatas.cFAId);
                string[] cArgs = new String[2] { "", "" };
                // LoadDatas already trims these cells when it fills the grid, so the untrimmed
                // value passed here equals the one used in the query.
                cArgs[0] = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                cArgs[1] = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                Form_VCProcurement1 cForm = new Form_VCProcurement1();
                // With no matching paid row the dialog is never shown, but the grid is still
                // reloaded below.
                if (ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    if (ds1.Tables[0].Rows[0]["FinanceChk"].ToString().Trim() == "" && ds1.Tables[0].Rows[0]["Chk"].ToString().Trim() == "" && ds1.Tables[0].Rows[0]["PlanChk"].ToString().Trim() == "")
                        cForm.setDatas("2", cArgs);
                    else
                        cForm.setDatas("3", cArgs);  //อนุมัติแล้วไม่ให้แก้ไข ลบ
                    cForm.ShowDialog(this);
                }
                else
                    MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reloads the unfiltered list whether or not the dialog changed anything.
                LoadDatas("");
            }
        }

        /// <summary>
        /// CutPaid_Date is stored yyyy-MM-dd (Buddhist year), so the 30-day limit compares as text.
        /// </summary>
        private void LoadDatas(string cKey)
        {
            DB_MIS1_WS ws1 = new DB_MIS1_WS();
            // With a key, @p2 matches numbers that start with the key and @p3 matches Buy_Name2
            // containing it anywhere. For example, key 6601 gives '6601%' and '%6601%'.
            string cSql = "select a.CutPaid_No,a.CutPaid_Date,a.Act_id,a.Buy_Type,a.Buy_Name2,a.Buy_Rem1,a.Paid_Amt from mis.FA_Buy_head a\r\n" +
                          "where a.Dep_id = @p0 and a.chk not in('x','X') and a.FA_Id = @p1\r\n";
            if (cKey != "")
                cSql += "and (a.CutPaid_No like @p2 or a.Buy_Name2 like @p3)\r\n";
            else
                cSql += "and a.CutPaid_Date >= @p4\r\n";
            cSql += "order by a.CutPaid_No DESC";
            // All five values are always sent, although each form of the query references only
            // some of them. @p4 is the date 30 days before now.
            DataSet ds1 = ws1.SQLSelect(cSql, LogonDatas.cUserDep, LogonDatas.cFAId, cKey + "%", "%" + cKey + "%",
                                        new wr_Lib1.ThaiFunction.ThaiDate(DateTime.Now.AddDays(-30)).getSqlDate());
            // The grid is cleared first, so an empty result leaves an empty grid behind the
            // warning.
            dataGridView1.Rows.Clear();
            if (ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
            {
                for (int nRow1 = 0; nRow1 < ds1.Tables[0].Rows.Count; nRow1++)
                {
                    // The array follows the grid's column order, not the query's. Buy_Type goes to
                    // the sixth column, after Buy_Name2 and Buy_Rem1.
                    Object[] o = { "", "", "", "", "", "", "" };
                    o[0] = ds1.Tables[0].Rows[nRow1]["CutPaid_No"].ToString().Trim();
                    o[1] = new ChkThaiDate().thaiDate(ds1.Tables[0].Rows[nRow1]["CutPaid_Date"].ToString().Trim());
                    o[2] = ds1.Tables[0].Rows[nRow1]["Act_id"].ToString().Trim();
                    o[3] = ds1.Tables[0].Rows[nRow1]["Buy_Name2"].ToString().Trim();
                    o[4] = ds1.Tables[0].Rows[nRow1]["Buy_Rem1"].ToString().Trim();
                    o[5] = BuyTypeName(ds1.Tables[0].Rows[nRow1]["Buy_Type"].ToString().Trim());
                    // The amount is shown with group separators and two decimals in the current
                    // culture. For example, 12500 becomes 12,500.00.
                    o[6] = Convert.ToDouble(ds1.Tables[0].Rows[nRow1]["Paid_Amt"].ToString().Trim()).ToString("N2");
                    dataGridView1.Rows.Add(o);
                }
            }
            else
                MessageBox.Show(this, "ไม่พบข้อมูล!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// FA_Buy_head.Buy_Type holds 0-2, the method combo of Form_VCProcurement1 less one.
        /// </summary>
        private string BuyTypeName(string cKey)
        {
            string cReturn = "";
            switch (cKey)
            {
                case "0":
                    cReturn = "วิธีเฉพาะเจาะจง";
                    break;
                case "1":
                    cReturn = "วิธีคัดเลือก";
                    break;
                case "2":
                    cReturn = "วิธี e-bidding";
                    break;
                default:
                    // An empty or unknown type shows as a single space in the method column.
                    cReturn = " ";
                    break;
            }
            return cReturn;
        }

        private void txt_KeySearch_Enter(object sender, EventArgs e)
        {
            // The text turns black on focus so typed text is not grey. The hint is removed only
            // while it is still present, so a typed key is kept.
            txt_KeySearch.ForeColor = Color.Black;
            if (txt_KeySearch.Text == cPlaceholder)
            {
                txt_KeySearch.Text = "";
            }
        }

        private void txt_KeySearch_Leave(object sender, EventArgs e)
        {
            txt_KeySearch.ForeColor = Color.Black;
            // Only empty text brings back the grey hint. Whitespace-only text stays in the box,
            // and the search trims it to "", which loads the 30-day list.
            if (string.IsNullOrEmpty(txt_KeySearch.Text))
            {
                txt_KeySearch.Text = cPlaceholder;
                txt_KeySearch.ForeColor = Color.Gray;
            }
        }
    }
}
