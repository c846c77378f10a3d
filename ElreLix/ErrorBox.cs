/*
 * Shows modal error message boxes with an OK button, the error icon and the caption "Error.",
 * owned by the given window. The text comes from the caller through the constructor, or is a fixed
 * Thai message chosen by the instance method called.
 */
using System.Windows.Forms;

namespace ElreLix
{
    public class ErrorBox
    {
        /// <summary>
        /// Shows nothing, so an instance can be made just to call the fixed-message methods.
        /// </summary>
        public ErrorBox() { }
        /// <summary>
        /// The box opens during construction and blocks until it is dismissed; the object keeps no
        /// state.
        /// </summary>
        public ErrorBox(IWin32Window oOwner, string cText)
        {
            MessageBox.Show(oOwner, cText, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ReadDataError(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถอ่านข้อมูลได้ กรุณาลองใหม่อีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void SaveDataError(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถบันทึกข้อมูลได้ กรุณาลองใหม่อีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void AmountBudgetOver(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถเพิ่มรายการได้ เนื่องจากจำนวนเงินเกิน ยอดงบประมาณ!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void InputDataEmpty(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ท่านยังใส่ข้อมูลไม่ครบ กรุณาตรวจสอบอีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
