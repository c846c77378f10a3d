/*
 * Shared test data: constants for two seeded users, a Login that fills the static LogonDatas
 * fields directly, and AddProjectActivity, which writes one project and its activity through
 * wr_GenSQLStatement and DB_MIS1_WS.
 */
using wr_DBNAGA1;
using Xunit;

namespace ElreLix.Tests
{
    /// <summary>
    /// The seeded users of db/mis1.sql.
    /// </summary>
    public static class Seed
    {
        public const string cUserId = "ADMIN";
        public const string cPassword = "1234";
        public const string cUserName = "ผู้ดูแลระบบ";
        public const string cUser2Id = "CLERK";
        public const string cPassword2 = "5678";
        public const string cUser2Name = "เจ้าหน้าที่การเงิน";

        /// <summary>
        /// Sets the logon state as if the first user had signed in, without checking the password
        /// against the database. It uses department 01000, FA 01 and budget year 2565.
        /// </summary>
        public static void Login()
        {
            LogonDatas.lChkLogon = true;
            LogonDatas.cUserId = cUserId;
            LogonDatas.cUserName = cUserName;
            LogonDatas.cUserDep = "01000";
            LogonDatas.cFAId = "01";
            LogonDatas.cFA_Name = "เงินรายได้และผลประโยชน์จากทรัพย์สิน";
            LogonDatas.cBudgetYear = "2565";
        }

        /// <summary>
        /// Adds a project of FA 01 (budget year 2565, budget type 1) with one activity of 10,000.
        /// </summary>
        public static void AddProjectActivity(string cProjectId, string cProjectName, string cActId, string cActName)
        {
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            objSQL.AddField("Project_Id", cProjectId);
            objSQL.AddField("Project_Name", cProjectName);
            objSQL.AddField("FA_Id", "01");
            objSQL.AddField("Budget_Year", "2565");
            objSQL.AddField("BudgetType_Id", "1");
            // createInsert takes only the fields added since the last statement, so the fields
            // below belong to the activity row alone.
            objSQL.createInsert("mis.FA_Project");
            objSQL.AddField("Budget_Year", "2565");
            objSQL.AddField("Act_Id", cActId);
            objSQL.AddField("Act_Name", cActName);
            objSQL.AddField("Project_Id", cProjectId);
            objSQL.AddField("FA_Id", "01");
            objSQL.AddField("Dep_Id", "01000");
            // The literal goes through the int overload, so the amount travels as an int.
            objSQL.AddField("Budget_Amt", 10000);
            objSQL.createInsert("mis.FA_Activity");
            // Both inserts go to the server in a single batch, and the assertion expects the call
            // to report 2 for the two rows.
            Assert.Equal(2, new DB_MIS1_WS().SQLExecuteRun(objSQL.Serialization()));
        }
    }
}
