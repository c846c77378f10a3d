/*
 * Gives a base form that carries user and budget data an empty start: user fields become blank,
 * and the budget fields get fixed defaults and the current time, which setUserDatas and
 * setMetaDatas can overwrite later.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElreLix
{
    public partial class wr_FormTemplate1 : Form
    {
        public wr_FormTemplate1()
        {
            InitializeComponent();
            cUserId = "";
            cUserName = "";
            cUserRight = "";
            cUserDep = "";
            cUserType = "";
            cBudgetYear = "2564";
            cBudgetType_Id = "1";
            dAccStart_Date = DateTime.Now;
            dAccStop_Date = DateTime.Now;
         }
        private void wr_FormTemplate1_Load(object sender, EventArgs e)
        {

        }
    }
}
