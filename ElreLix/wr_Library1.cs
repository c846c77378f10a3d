/*
 * Converts between string arrays, jagged string arrays and ArrayList, finds a row in a list of
 * lists by one field, and copies the first table of a DataSet into a jagged string array.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;




namespace ElreLix
{
    public class wr_ArrayList
    {
        /// <summary>
        /// Copies the elements in order into a new ArrayList.
        /// </summary>
        public ArrayList ConvertStringToList(string[] aStr)
        {
            ArrayList aReturn = new ArrayList();
            for (var nRow = 0; nRow < aStr.Length; nRow++)
                aReturn.Add(aStr[nRow]);
            return aReturn;
        }
        /// <summary>
        /// Builds a list of lists, one inner ArrayList per row of the jagged array.
        /// </summary>
        public ArrayList ConvertString2ToList(string[][] aStr)
        {
            ArrayList aReturn = new ArrayList();
            for (var nRow = 0; nRow < aStr.Length; nRow++)
                aReturn.Add(ConvertStringToList(aStr[nRow]));
            return aReturn;
        }
        /// <summary>
        /// Each element is turned into a string with ToString.
        /// </summary>
        public string[] ConvertListToString(ArrayList aList)
        {
            string[] aReturn = new string[aList.Count];
            for (var nRow = 0; nRow < aList.Count; nRow++)
                aReturn[nRow] = aList[nRow].ToString();
            return aReturn;
        }
        /// <summary>
        /// Every element of aList must be an ArrayList; any other element makes the cast throw.
        /// </summary>
        public string[][] ConvertList2ToString(ArrayList aList)
        {
            string[][] aReturn = new string[aList.Count][];
            ArrayList aList1;
            for (int nRow = 0; nRow < aList.Count; nRow++)
            {
                aList1 = (ArrayList)aList[nRow];
                aReturn[nRow] = ConvertListToString(aList1);
            }
            return aReturn;
        }
        /// <summary>
        /// Returns the index of the first inner list whose field at nSubPosField equals cFind,
        /// comparing both sides trimmed and case-sensitive; inner lists too short for that field
        /// are skipped, and -1 means no match. For example, searching for " A1" in field 0 of the
        /// rows [A1, x] and [B2, y] returns 0.
        /// </summary>
        public int FindStringInList2(ArrayList aList, string cFind, int nSubPosField)
        {
            int nPos = -1;
            ArrayList aList1;
            for (int nRow2 = 0; nRow2 < aList.Count; nRow2++)
            {
                aList1 = (ArrayList)aList[nRow2];
                if (nSubPosField < aList1.Count)
                {
                    if (aList1[nSubPosField].ToString().Trim().Equals(cFind.Trim()))
                    {
                        nPos = nRow2;
                        break;
                    }
                }
            }
            return nPos;
        }
    }

    public class wr_Functions
    {
        /// <summary>
        /// Returns an empty array when the DataSet has no table or no rows, or when an exception is
        /// thrown before allocation; database nulls become empty strings through ToString.
        /// </summary>
        public string[][] ConvertDataSetToStringArray(DataSet pDs1)  //DataSet ส่งค่ามา Table0
        {
            string[][] aResult = new string[0][];
            try 
            {
                if (pDs1.Tables[0].Rows.Count > 0)
                    aResult = new string[pDs1.Tables[0].Rows.Count][];
                for (int nRow = 0; nRow < pDs1.Tables[0].Rows.Count; nRow++)
                {
                    aResult[nRow] = new string[pDs1.Tables[0].Rows[nRow].ItemArray.Length];
                    for (int nCol = 0; nCol < pDs1.Tables[0].Rows[nRow].ItemArray.Length; nCol++)
                        aResult[nRow][nCol] = pDs1.Tables[0].Rows[nRow][nCol].ToString();
                }
            }
            catch { }
            return aResult;
        }
        
    }


}
