using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wr_Lib1.ThaiFunction;

namespace ElreLix
{
    /// <summary>
    /// Summary description for wr_Calendar.
    /// </summary>
    public class wr_Calendar : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MonthCalendar monthCalendar1;

        private System.DateTime dDate;
        private string cDate;
        private string cThaiDate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public wr_Calendar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            dDate = DateTime.Now;
            cDate = "";
            cThaiDate = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.monthCalendar1.Location = new System.Drawing.Point(7, 7);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            this.monthCalendar1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.monthCalendar1_KeyPress);
            // 
            // wr_Calendar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 20);
            this.ClientSize = new System.Drawing.Size(248, 236);
            this.Controls.Add(this.monthCalendar1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wr_Calendar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ปฏิทิน";
            this.Load += new System.EventHandler(this.wr_Calendar_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            dDate = monthCalendar1.SelectionStart;
            cDate = dDate.Date.ToString("dd/MM/yyyy");
            cThaiDate = new ThaiDate(dDate).getThaiDate();
            Close();
        }

        private void monthCalendar1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                dDate = monthCalendar1.SelectionStart;
                cDate = dDate.Date.ToString("dd/MM/yyyy");
                cThaiDate = new ThaiDate(dDate).getThaiDate();
                Close();
                
            }
        }

        public DateTime getDate()
        {
            return dDate;
        }

        public string getStringDate()
        {
            return cDate;
        }

        public string getThaiDate()
        {
            return cThaiDate;
        }

        private void wr_Calendar_Load(object sender, EventArgs e)
        {

        }

    }
}
