using System;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Form_Find_Dep over mis.FA_FundAccount, for Form_Activity1_Create. getDatas returns
    /// [FA_Id, FA_Name] of the row chosen with ตกลง (or a double click), or an empty array when
    /// closed without one.
    /// </summary>
    public class Form_Find_Fund : Form_Find_Dep
    {
        public Form_Find_Fund()
        {
            this.Text = "เลือกกองทุน";
            this.Dep_Name.HeaderText = "ชื่อกองทุน";
            this.Load += new EventHandler(this.Form_Find_Fund_Load);
        }

        private void Form_Find_Fund_Load(object sender, EventArgs e)
        {
            setDatas(new DB_MIS1_WS().SQLSelect("select FA_Id, FA_Name from mis.FA_FundAccount order by FA_Id"));
        }
    }
}
