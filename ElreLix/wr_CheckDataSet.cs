/*
 * Tells whether a DataSet has at least one row in its first table, or in the table at a given
 * index, and treats a missing table as having no data.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ElreLix
{
    public class wr_CheckDataSet
    {
        public static bool HaveDatas(DataSet ods1)
        {
            bool lHaveData = false;
            if (ods1.Tables.Count > 0)
            {
                if (ods1.Tables[0].Rows.Count > 0)
                {
                    lHaveData = true;
                }
            }
            return lHaveData;
        }

        public static bool HaveDatas(DataSet ods1, int nTable)
        {
            bool lHaveData = false;
            // The table count is checked first, so index 2 on a two-table set returns false
            // instead of throwing.
            if (ods1.Tables.Count > nTable)
            {
                if (ods1.Tables[nTable].Rows.Count > 0)
                {
                    lHaveData = true;
                }
            }
            return lHaveData;
        }

    }
}
