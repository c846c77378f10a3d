/*
 * Compares two objects case-insensitively with the arguments swapped, so a sort using it gives
 * descending order, with "b" before "A".
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ElreLix
{
    public class wr_IComparer1 : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            return ((new CaseInsensitiveComparer()).Compare(y, x));
        }
    }
}
