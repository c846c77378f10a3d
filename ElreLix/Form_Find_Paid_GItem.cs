using System.Data;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Picks one money category of mis.Paid_GItem for the activity's PaidSubType (characters
    /// 11-12 of Act_Id). getDatas() gives ["PGI_ID, PGI_Name", PGI_ID, PGI_Name], or an empty
    /// array when the dialog is closed without a choice.
    /// </summary>
    public class Form_Find_Paid_GItem : Form_Find_Supplier
    {
        private string cPaidSubType = "";

        public Form_Find_Paid_GItem()
        {
            this.Text = "ค้นหาหมวดเงิน";
            this.Column2.HeaderText = "หมวดเงิน";
        }

        public override void setDatas(string cPaidSubType_Id)
        {
            cPaidSubType = cPaidSubType_Id;
        }

        protected override DataSet FindRows(string cKey)
        {
            string cSql = "select PGI_ID, PGI_Name from mis.Paid_GItem where PaidSubType_Id = @p0 ";
            if (cKey != "")
            {
                cSql += "and (PGI_ID like @p1 or PGI_Name like @p1) ";
            }
            cSql += "order by PGI_ID";
            return new DB_MIS1_WS().SQLSelect(cSql, cPaidSubType, "%" + cKey + "%");
        }

        protected override string[] Result(string cId, string cName)
        {
            return new string[] { cId + ", " + cName, cId, cName };
        }
    }
}
