/*
 * Swaps the first and last parts of a 10-character date and flips its separator: yyyy-mm-dd
 * becomes dd/mm/yyyy, dd/mm/yyyy becomes yyyy-mm-dd, and any other shape gives an empty string.
 */
using System;

namespace ElreLix
{
    public class ChkThaiDate
    {
        
        public string thaiDate(string cDate)
        {
            string cReturn1 = "";
            if (cDate.Trim().Length == 10)
            {
                string[] s1 = cDate.Split('-');
                if (s1.Length == 3)
                    cReturn1 = s1[2] + "/" + s1[1] + "/" + s1[0];
                else
                {
                    s1 = cDate.Split('/');
                    if (s1.Length == 3)
                        cReturn1 = s1[2] + "-" + s1[1] + "-" + s1[0];
                }
            }
            return cReturn1;
        }
    }
}
