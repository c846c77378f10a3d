/*
 * Shows a modal information box with an OK button from the constructor, using the fixed caption or
 * the one the caller supplies; the object keeps no state.
 */
using System.Windows.Forms;

namespace ElreLix
{
    public class InfoBox
    {
        public InfoBox(IWin32Window oOwner, string cText)
        {
            MessageBox.Show (oOwner,cText,"Information.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public InfoBox(IWin32Window oOwner, string cText, string cTitle)
        {
            MessageBox.Show(oOwner, cText, cTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
