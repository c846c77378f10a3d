using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElreLix
{
    /// <summary>
    /// Summary description for wr_FormTemplate1.
    /// </summary>
    public partial class wr_FormTemplate1 : System.Windows.Forms.Form
    {
        public string cUserId ;
        public string cUserName ;
        public string cUserRight ;
        public string cUserDep ;
        public string cUserType ;

        public string cBudgetYear ;
        public string cBudgetType_Id ;
        public string cRoundNo ;
        public DateTime dAccStart_Date ;
        public DateTime dAccStop_Date ;
        public string cEditStt = "0";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public wr_FormTemplate1 (string cUser_Id, string cUser_Name, string cUser_Right, string cUser_Dep, string cUser_Type)
        {
            InitializeComponent();
            cUserId = cUser_Id;
            cUserName = cUser_Name;
            cUserRight = cUser_Right;
            cUserDep = cUser_Dep;
            cUserType = cUser_Type;

            cBudgetYear = "2564";
            cBudgetType_Id = "1";
            dAccStart_Date = DateTime.Now;
            dAccStop_Date = DateTime.Now;
        }

        public wr_FormTemplate1(string cUser_Id, string cUser_Name, string cUser_Right, string cUser_Dep, string cUser_Type,
                                string cBudget_Year, string cBudget_Type, string cRound_No)
        {
            InitializeComponent();
            cUserId = cUser_Id;
            cUserName = cUser_Name;
            cUserRight = cUser_Right;
            cUserDep = cUser_Dep;
            cUserType = cUser_Type;

            cBudgetYear = cBudget_Year;
            cBudgetType_Id = cBudget_Type;
            dAccStart_Date = DateTime.Now;
            dAccStop_Date = DateTime.Now;
            cRoundNo = cRound_No;
        }

        public void setUserDatas(string cUser_Id, string cUser_Name, string cUser_Right, string cUser_Dep, string cUser_Type )
        {
            cUserId = cUser_Id;
            cUserName = cUser_Name;
            cUserRight = cUser_Right;
            cUserDep = cUser_Dep;
            cUserType = cUser_Type;

        }

        public void setMetaDatas (string cBudget_Year, string cBudget_Type, DateTime dStartDate, DateTime dStopDate, string cRound_No)
        {
            cBudgetYear = cBudget_Year;
            cBudgetType_Id = cBudget_Type;
            dAccStart_Date = dStartDate;
            dAccStop_Date = dStopDate;
            cRoundNo = cRound_No;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // wr_FormTemplate1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(352, 151);
            this.Font = new System.Drawing.Font("Browallia New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "wr_FormTemplate1";
            this.Text = "wr_FormTemplate1";
            this.Load += new System.EventHandler(this.wr_FormTemplate1_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
