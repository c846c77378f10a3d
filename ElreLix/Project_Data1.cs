/*
 * Static settings and session values shared by the whole program; other code reads them directly,
 * as the payment list does with cUserDep and cFAId. The values shown are defaults until code
 * elsewhere assigns them.
 */
using System;

namespace ElreLix
{
    public class ProjectDatas  //ข้อมูลเงื่อนไขการทำงาน
    {
        public static string cSoftwareVersion = "0.003";
        public static string cDbPort = "1"; //ต้องเป็น 1 เท่านั่น
        
    }
    public class LogonDatas  //ข้อมูลผู้ใช้ที่ Logon
    {
        /// <summary>
        /// The account period strings have no initializer and are null until set, and the two
        /// DateTime fields start at DateTime.MinValue.
        /// </summary>
        public static string cAccStartDate;
        public static string cAccStopDate;
        public static DateTime dAccStart_Date;
        public static DateTime dAccStop_Date;
        public static string cFAId = "01";
        public static string cFA_Name = "เงินรายได้และผลประโยชน์จากทรัพย์สิน";
        public static bool lChkLogon = false;
        public static string cUserId = "00000";
        public static string cUserName = "User Name";
        public static string cUserPos = "User";
        public static string cUserDep = "00000";
        public static string cUserDep_Name = "หน่วยงานตัวอย่าง";
        public static string cUserRight = "";
        public static string cUserType = ""; //Database Type User,Admin
        public static string cBudgetType_Id = "1";
        public static string cDefaultBudgetYear = "2565";
        public static string cBudgetYear = "2565";
        public static string cAccRoundNo = "";
        public static double nVatRate = 7;
        public static string cRoundNo = "";
        /// <summary>
        /// Both folder paths end with a backslash.
        /// </summary>
        public static string cMainPath = @"C:\GarriRoAccount\";
        public static string cReportPath = @"C:\GarriRoAccount\Reports\";
    }
}
