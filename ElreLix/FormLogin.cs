/*
 * Collects a user id and password, looks them up in the operator table joined to its fund account,
 * and on a match copies that operator's details into the shared static LogonDatas fields before
 * closing. Load clears those fields first. A caller that shows the form and then calls getResult
 * sees true only when a matching row was found while the form was open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using wr_DBNAGA1;

namespace ElreLix
{
    public partial class FormLogin : Form
    {
        /// <summary>
        /// Set true only by a successful lookup in bt_login_Click; getResult returns it after the
        /// form closes.
        /// </summary>
        private bool lChkOk = false;
        public FormLogin()
        {
            InitializeComponent();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            // Clears any earlier logon so a previous user's details are not still present when the
            // form is shown again.
            lChkOk = false;
            LogonDatas.lChkLogon = false;
            LogonDatas.cUserId = "";
            LogonDatas.cUserName = "";
            LogonDatas.cUserPos = "";
            LogonDatas.cUserRight = "";
            LogonDatas.cUserDep = "";
        }

        private void bt_login_Click(object sender, EventArgs e)
        {
            // Both fields need at least 4 characters after trimming; shorter input is rejected
            // before any query is sent.
            if ((txt_user.Text.Trim().Length < 4) || (txt_password.Text.Trim().Length < 4))
            {
                MessageBox.Show(this, "คุณใส่ รหัสผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง!",
                    "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reset again so a failed attempt leaves no partial user data behind.
            lChkOk = false;
            LogonDatas.lChkLogon = false;
            LogonDatas.cUserId = "";
            LogonDatas.cUserName = "";
            LogonDatas.cUserPos = "";
            LogonDatas.cUserRight = "";
            LogonDatas.cUserDep = "";
            string cSql = "select * from (";
            cSql += "select a.*,isnull(b.FA_Name,' ') as FA_Name ";
            cSql += "from mis.gf_Operator a ";
            cSql += "left join mis.FA_FundAccount b on a.FA_Id=b.FA_Id) a ";
            // Single quotes are doubled so that a quote typed into either box stays inside the SQL
            // string literal; the trimmed text is what gets compared.
            cSql += " where user_id='" + txt_user.Text.Trim().Replace("'", "''") + "' ";
            cSql += "and user_password='" + txt_password.Text.Trim().Replace("'", "''") + "' ";
            DataSet ds0 = new DB_MIS1_WS().SQLSelect(cSql);
            // Only the first matching row is read. FA_Name comes back as a single space when the
            // operator has no fund account, and Trim turns that into an empty string.
            if ((ds0.Tables.Count > 0) && (ds0.Tables[0].Rows.Count > 0))
            {
                lChkOk = true;
                LogonDatas.lChkLogon = true;
                LogonDatas.cUserId = ds0.Tables[0].Rows[0]["user_id"].ToString().Trim();
                LogonDatas.cUserName = ds0.Tables[0].Rows[0]["user_name"].ToString().Trim();
                LogonDatas.cUserPos = ds0.Tables[0].Rows[0]["user_position"].ToString().Trim();
                LogonDatas.cUserRight = ds0.Tables[0].Rows[0]["user_right"].ToString().Trim();
                LogonDatas.cUserDep = ds0.Tables[0].Rows[0]["user_department"].ToString().Trim();
                LogonDatas.cUserDep_Name = "สถาบันตัวอย่าง";
                LogonDatas.cFAId = ds0.Tables[0].Rows[0]["FA_Id"].ToString().Trim();
                LogonDatas.cFA_Name = ds0.Tables[0].Rows[0]["FA_Name"].ToString().Trim();
            }
            else
            {
                MessageBox.Show(this, "คุณใส่ รหัสผู้ใช้ หรือ รหัสผ่าน ไม่ถูกต้อง!",
                    "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ออกจากฟอร์ม
            this.Close();
        }

        /// <summary>
        /// Closes without a lookup, leaving lChkOk false so that getResult reports no successful
        /// logon.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            lChkOk = false;
            LogonDatas.lChkLogon = true;
            LogonDatas.cUserName = "";
            LogonDatas.cUserPos = "";
            LogonDatas.cUserRight = "";
            LogonDatas.cUserDep = "";
            this.Close();
        }

        public Boolean getResult()
        {
            return lChkOk;
        }
    }
}
