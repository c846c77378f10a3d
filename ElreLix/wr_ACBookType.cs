/*
 * Maps account book type codes and budget group keys to labels and SQL fragments. aBG holds the
 * budget groups as text whose first character is the key; GBName, GBNameAll and CheckABGType work
 * from that key. The Edcode/Decode pairs translate between short codes and labels, and each falls
 * back to a default for unknown input.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElreLix
{
    public class wr_ACBookType
    {
        /// <summary>
        /// GBName matches on each entry's first character, and those characters correspond to the
        /// cases in CheckABGType. A new entry needs its own single-character key and, if it should
        /// be filtered, a matching case there.
        /// </summary>
        string[] aBG = {      "1, เงินรายได้และผลประโยชน์จากทรัพย์สิน"
                           , "2, เงินรายได้จากการจัดหาผลประโยชน์อาคารพื้นที่ถนนตัดใหม่"
                           , "3, อาคารชุดที่พักอาสัยสำหรับบุคลากร (พื้นที่ย่านมัทรี) กลุ่มงานทรัพย์สินและรายได้"
                           , "4, เงินมัดจำประกันสัญญการพักอาศัยหอพักนักศึกษา กลุ่งงานทรัพย์สินและรายได้"
                           , "5, เงินรับฝากถอนคืน กลุ่งงานทรัพย์สินและรายได้"
                           , "6, โรงเรียนสาธิตสถาบันตัวอย่าง"
                           , "7, กองทุนสวัสดิการและพัฒนาวิชาการพนักงานในสถาบันอุดมศึกษา"
                           , "8, งานหอพักนักศึกษา (ย่านมัทรี)"
                           , "9, ศูนย์ฝึกประสบการณ์วิชาชีพธุรกิจ (อาคารต้นน้ำ)"
                           , "A, หน่วยบ่มเพาะวิสาหกิจสถาบันตัวอย่าง"
                        };

        /// <summary>
        /// The four known codes come back as they are after trimming, so " RE " gives "RE". Any
        /// other code, including "re" in lower case, gives "OO".
        /// </summary>
        public string EdcodeType1(string cKey)
        {
            string cType = "OO";
            switch (cKey.Trim())
            {
                case "RE":
                    cType = "RE";
                    break ;
                case "PP":
                    cType = "PP";
                    break;
                case "JV":
                    cType = "JV";
                    break;
                case "JR":
                    cType = "JR";
                    break;
            }
            return cType;
        }

        /// <summary>
        /// Uses the same four codes as EdcodeType1, but an unknown code maps to a Thai label
        /// instead of "OO", so the two methods agree only on those four.
        /// </summary>
        public string DecodeType1(string cKey)
        {
            string cType = "อื่นๆ";
            switch (cKey.Trim())
            {
                case "RE":
                    cType = "RE";
                    break;
                case "PP":
                    cType = "PP";
                    break;
                case "JV":
                    cType = "JV";
                    break;
                case "JR":
                    cType = "JR";
                    break;
            }
            return cType;
        }

        /// <summary>
        /// The two trimmed Thai labels map to "1" and "2"; anything else, including an empty
        /// string, maps to "3".
        /// </summary>
        public string EdcodeType2(string cKey)
        {
            string cType = "3";
            switch (cKey.Trim())
            {
                case "ด้านรับ":
                    cType = "1";
                    break;
                case "ด้านจ่าย":
                    cType = "2";
                    break;
            }
            return cType;
        }

        /// <summary>
        /// Reverses EdcodeType2 only for "1" and "2". "3" or any other value decodes to a Thai
        /// general label, not to the text that was encoded.
        /// </summary>
        public string DecodeType2(string cKey)
        {
            string cType = "ทั่วไป";
            switch (cKey.Trim())
            {
                case "1":
                    cType = "ด้านรับ";
                    break;
                case "2":
                    cType = "ด้านจ่าย";
                    break;
            }
            return cType;
        }

        /// <summary>
        /// Builds a fragment to append to a SQL WHERE clause from the key's first character. A key
        /// such as "3, ..." gives " and BudgetType_Id in ('1') ", while a first character with no
        /// case gives an empty string, so no filter is added.
        /// </summary>
        public string CheckABGType(string cKey)
        {
            string cType = "";
            // An empty or all-space key makes Substring throw ArgumentOutOfRangeException, so
            // callers must pass at least one non-space character.
            switch(cKey.Trim().Substring(0,1))
            {
                case "1":
                     cType = "('1')";
                     break;
                case "2":
                     cType = "('1')";
                     break;
                case "3":
                     cType = "('1')";
                     break;
                case "4":
                     cType = "('1')";
                     break;
                case "5":
                     cType = "('1')";
                     break;
                case "6":
                     cType = "('1')";
                     break;
                case "7":
                     cType = "('1')";
                     break;
                case "8":
                     cType = "('1')";
                     break;
                case "9":
                     cType = "('1')";
                     break;
                case "A":
                     cType = "('1')";
                     break;
            }
            if (cType.Length > 0)
            {
                cType = " and BudgetType_Id in " + cType + " ";
            }
            return cType;
        }

        /// <summary>
        /// Compares each entry's first character with the whole key. "A" returns the full "A, ..."
        /// entry, while a longer key such as "AB" or an unknown key returns an empty string. If two
        /// entries shared a key, the later one would win.
        /// </summary>
        public string GBName(string cKey)
        {
            string cName = "";
            for(int i=0; i< aBG.Length;i++)
            {
                if (aBG[i].Substring(0, 1) == cKey)
                {
                    cName = aBG[i];
                }
            }
            return cName;
        }

        /// <summary>
        /// Ignores cKey and returns the field array itself, so a caller that changes an element
        /// also changes what GBName finds.
        /// </summary>
        public string[] GBNameAll(string cKey)
        {
            return aBG;
        }

        /// <summary>
        /// Returns the last element that starts with cKey, or cKey itself when none does; an
        /// element shorter than cKey makes Substring throw.
        /// </summary>
        public string GetNameByKey(string cKey, object[] aDatas)
        {
            string cReturn = cKey;
            for (int i = 0; i < aDatas.Length; i++)
            {
                if (aDatas[i].ToString().Substring(0, cKey.Length) == cKey)
                {
                    cReturn = aDatas[i].ToString();
                }
            }
            return cReturn;
        }

        /// <summary>
        /// Keeps the first two characters and pads to five from the trimmed length: "1234" gives
        /// "1200 " with a trailing space, and "12345" gives "12000". A key of fewer than two
        /// characters makes Substring throw.
        /// </summary>
        public string GetDepTypeId(string cKey)
        {
            string cReturn =   "00000";
            int nLength = cKey.Trim().Length;
            if (nLength < 5 )
            {
                cReturn = cKey.Substring(0, 2) + "00 ";
            }
            else {
                cReturn = cKey.Substring(0, 2) + "000"; 
            }
            return cReturn;
        }
    }
}
