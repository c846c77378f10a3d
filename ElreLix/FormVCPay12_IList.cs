/*
 * Keeps the split amounts in the list view itself: each item's Tag carries its rounded double and
 * its text a 1-based row number. SumAmount totals those Tags, and ShowBalance shows nTotal minus
 * that sum after every change. aRet is rebuilt from the list only when OK passes both checks.
 * Enter triggers Add, since Add is the accept button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ElreLix
{
    /// <summary>
    /// Splits one line into amounts (Form_PostRevenue1.bt_umix_Click). Call setDatas before the
    /// dialog is shown. OK takes two or more amounts adding up to the line's amount; getResult
    /// returns them as boxed doubles, or an empty list when cancelled.
    /// </summary>
    public class FormVCPay12_IList : Form
    {
        private Label label1;
        private TextBox txt_Item;
        private Label label2;
        private TextBox txt_Total;
        private ListView listItem1;
        private ColumnHeader ItemNo;
        private ColumnHeader Amount;
        private Label label3;
        private TextBox txt_Amount;
        private Button bt_Add;
        private Button bt_Del;
        private Label label4;
        private TextBox txt_Balance;
        private Button bt_ok;
        private Button bt_cancel;
        /// <summary>
        /// Cleared by setDatas and by cancel, and filled only by a successful OK, so any other
        /// close leaves it empty.
        /// </summary>
        private ArrayList aRet = new ArrayList();
        private double nTotal = 0;

        public FormVCPay12_IList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txt_Item = new TextBox();
            this.label2 = new Label();
            this.txt_Total = new TextBox();
            this.listItem1 = new ListView();
            this.ItemNo = new ColumnHeader();
            this.Amount = new ColumnHeader();
            this.label3 = new Label();
            this.txt_Amount = new TextBox();
            this.bt_Add = new Button();
            this.bt_Del = new Button();
            this.label4 = new Label();
            this.txt_Balance = new TextBox();
            this.bt_ok = new Button();
            this.bt_cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 37);
            this.label1.Text = "รายการ";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_Item
            // 
            this.txt_Item.ForeColor = Color.Blue;
            this.txt_Item.Location = new Point(120, 8);
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.ReadOnly = true;
            this.txt_Item.Size = new Size(384, 37);
            this.txt_Item.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 37);
            this.label2.Text = "จำนวนเงิน";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_Total
            // 
            this.txt_Total.ForeColor = Color.Blue;
            this.txt_Total.Location = new Point(120, 50);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.ReadOnly = true;
            this.txt_Total.Size = new Size(160, 37);
            this.txt_Total.TabStop = false;
            this.txt_Total.TextAlign = HorizontalAlignment.Right;
            // 
            // listItem1
            // 
            this.ItemNo.Text = "ลำดับ";
            this.ItemNo.TextAlign = HorizontalAlignment.Center;
            this.ItemNo.Width = 80;
            this.Amount.Text = "จำนวนเงิน";
            this.Amount.TextAlign = HorizontalAlignment.Right;
            this.Amount.Width = 300;
            this.listItem1.Columns.AddRange(new ColumnHeader[] { this.ItemNo, this.Amount });
            this.listItem1.FullRowSelect = true;
            this.listItem1.GridLines = true;
            this.listItem1.HideSelection = false;
            this.listItem1.Location = new Point(120, 94);
            this.listItem1.Name = "listItem1";
            this.listItem1.Size = new Size(384, 200);
            this.listItem1.TabStop = false;
            this.listItem1.View = View.Details;
            // 
            // label3
            // 
            this.label3.Location = new Point(8, 302);
            this.label3.Name = "label3";
            this.label3.Size = new Size(104, 37);
            this.label3.Text = "แยกเป็น";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new Point(120, 302);
            this.txt_Amount.MaxLength = 20;
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new Size(160, 37);
            this.txt_Amount.TabIndex = 0;
            this.txt_Amount.TextAlign = HorizontalAlignment.Right;
            // 
            // bt_Add
            // 
            this.bt_Add.BackColor = Color.FromArgb(192, 255, 192);
            this.bt_Add.Location = new Point(288, 300);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new Size(104, 40);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "เพิ่มรายการ";
            this.bt_Add.UseVisualStyleBackColor = false;
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            // 
            // bt_Del
            // 
            this.bt_Del.BackColor = Color.FromArgb(255, 192, 192);
            this.bt_Del.Location = new Point(400, 300);
            this.bt_Del.Name = "bt_Del";
            this.bt_Del.Size = new Size(104, 40);
            this.bt_Del.TabIndex = 2;
            this.bt_Del.Text = "ลบรายการ";
            this.bt_Del.UseVisualStyleBackColor = false;
            this.bt_Del.Click += new EventHandler(this.bt_Del_Click);
            // 
            // label4
            // 
            this.label4.Location = new Point(8, 346);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 37);
            this.label4.Text = "คงเหลือ";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_Balance
            // 
            this.txt_Balance.ForeColor = Color.Blue;
            this.txt_Balance.Location = new Point(120, 346);
            this.txt_Balance.Name = "txt_Balance";
            this.txt_Balance.ReadOnly = true;
            this.txt_Balance.Size = new Size(160, 37);
            this.txt_Balance.TabStop = false;
            this.txt_Balance.TextAlign = HorizontalAlignment.Right;
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = Color.FromArgb(128, 255, 128);
            this.bt_ok.Location = new Point(120, 396);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(136, 40);
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "ตกลง";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = Color.FromArgb(255, 192, 192);
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.Location = new Point(296, 396);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(136, 40);
            this.bt_cancel.TabIndex = 4;
            this.bt_cancel.Text = "ยกเลิก";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            // 
            // FormVCPay12_IList
            // 
            this.AcceptButton = this.bt_Add;
            this.AutoScaleBaseSize = new Size(7, 30);
            this.BackColor = Color.FromArgb(255, 255, 192);
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new Size(520, 446);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Item);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_Total);
            this.Controls.Add(this.listItem1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_Amount);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.bt_Del);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Balance);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVCPay12_IList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "แยกรายการ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// cItem is shown as it comes ("ItemNo, Acc_Name"); nAmount is the amount to split.
        /// </summary>
        public void setDatas(string cItem, double nAmount)
        {
            nTotal = nAmount;
            txt_Item.Text = cItem;
            // The format gives "1,234.50" for 1234.5 and "0.00" for 0.
            txt_Total.Text = nAmount.ToString("###,###,###,##0.00");
            listItem1.Items.Clear();
            aRet.Clear();
            ShowBalance();
        }

        public ArrayList getResult()
        {
            return aRet;
        }

        private double SumAmount()
        {
            double nSum = 0;
            for (int i = 0; i < listItem1.Items.Count; i++)
            {
                nSum += (double)listItem1.Items[i].Tag;
            }
            return nSum;
        }

        private void ShowBalance()
        {
            txt_Balance.Text = (nTotal - SumAmount()).ToString("###,###,###,##0.00");
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Rounding comes first, so 0.004 becomes 0 and is refused like any negative amount.
            double nAmt = Math.Round(new Val(txt_Amount.Text).getDouble(), 2);
            if (nAmt <= 0)
            {
                ErrorBox x1 = new ErrorBox(this, "จำนวนเงินไม่ถูกต้อง!");
            }
            else
            {
                ListViewItem Item = new ListViewItem((listItem1.Items.Count + 1).ToString());
                Item.SubItems.Add(nAmt.ToString("###,###,###,##0.00"));
                Item.Tag = nAmt;
                listItem1.Items.Add(Item);
                txt_Amount.Text = "";
                ShowBalance();
            }
            txt_Amount.Focus();
        }

        private void bt_Del_Click(object sender, EventArgs e)
        {
            // Walking SelectedItems from the end keeps the remaining indexes valid while the
            // collection shrinks.
            for (int i = listItem1.SelectedItems.Count - 1; i >= 0; i--)
            {
                listItem1.Items.Remove(listItem1.SelectedItems[i]);
            }
            // Renumbers the rows so they read 1..n again after deletions.
            for (int i = 0; i < listItem1.Items.Count; i++)
            {
                listItem1.Items[i].Text = (i + 1).ToString();
            }
            ShowBalance();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (listItem1.Items.Count < 2)
            {
                ErrorBox x1 = new ErrorBox(this, "การแยกรายการจะต้องแยกเป็นมากกว่า 1 รายการ!");
            }
            else if (Math.Round(SumAmount() - nTotal, 2) != 0)
            {
                ErrorBox x1 = new ErrorBox(this, "ยอดรวมไม่เท่ากับจำนวนเงิน " + txt_Total.Text + "!");
            }
            else
            {
                aRet.Clear();
                for (int i = 0; i < listItem1.Items.Count; i++)
                {
                    aRet.Add((double)listItem1.Items[i].Tag);
                }
                // Closing without setting DialogResult makes ShowDialog report Cancel here too, so
                // callers tell OK from cancel by getResult's count.
                Close();
            }
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            aRet.Clear();
            Close();
        }
    }
}
