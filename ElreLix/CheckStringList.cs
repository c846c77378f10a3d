/*
 * Decides once, in the constructor, whether a key equals any entry of a list, given either as a
 * '|'-separated string or as an array; getValue then returns that stored answer.
 */
using System;

namespace ElreLix
{
    public class CheckStringList
    {
        private bool lChkFindOK;
        public CheckStringList(string cKey, string cList)
        {
            lChkFindOK = false;
            // With "a|b|c" and key "b" the second of three entries matches. Comparison is exact
            // and case-sensitive. An empty list string splits into one empty entry, so an empty
            // key matches it.
            string[] aData = cList.Split('|');
            foreach (string aData1 in aData)
            {
                if (cKey.Equals(aData1))
                {
                    lChkFindOK = true;
                }
            }
        }

        public CheckStringList(string cKey, string[] aList)
        {
            lChkFindOK = false;
            foreach (string aList1 in aList)
            {
                if (cKey.Equals(aList1))
                {
                    lChkFindOK = true;
                }
            }
        }

        public bool getValue()
        {
            return lChkFindOK;
        }
    }
}
