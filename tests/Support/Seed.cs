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
    }
}
