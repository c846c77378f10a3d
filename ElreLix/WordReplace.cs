/*
 * Replaces text in a Word document through COM. WordReplace splits a long replacement into
 * 200-character chunks. Each chunk except the last replaces the search text with the chunk
 * followed by the search text again, so the marker stays in place for the next pass, and the last
 * chunk replaces the marker outright. WordReplace2 makes the single Find.Execute calls, passing
 * find and replace text by position in the fifteen-argument list.
 */
using System;

using System.Reflection;
using Word = Microsoft.Office.Interop.Word;

namespace ElreLix
{
    public class WordReplace
    {
        public void Replace(Word.Document oDocument, string cFText, string cRText)
        {
            WordReplace2 oWordReplace2;
            oWordReplace2 = new WordReplace2();
            int nCount = 200;
            // Up to 200 characters go through in one call. For 450 characters the loop inserts
            // characters 0 to 199 and then 200 to 399, each ahead of the marker, and the call
            // after the loop swaps the marker for the last 50.
            if (cRText.Length > nCount)
            {
                int nPoint = 0;
                string cText = cRText.Substring(0, nCount);
                while (cText.Length >= nCount )
                {
                    // Appending cFText after the chunk leaves the marker just past the inserted
                    // text, so the next chunk is placed after this one and the pieces end up in
                    // order.
                    oWordReplace2.Replace(ref oDocument, cFText, cText + cFText);
                    nPoint += nCount;
                    // Once what remains fits in one chunk it becomes the final piece and the loop
                    // stops; the call after the loop does not add the marker back.
                    if (cRText.Length - nPoint <= nCount)
                    {
                        cText = cRText.Substring(nPoint);
                        break;
                    }
                    // Middle chunks keep the spaces at their edges and their full length, so the
                    // loop goes on until the last chunk.
                    cText = cRText.Substring(nPoint, nCount);
                }
                oWordReplace2.Replace(ref oDocument, cFText, cText);
            }
            else
            {
                oWordReplace2.Replace(ref oDocument, cFText, cRText);
            }
        }

    }

    public class WordReplace2
    {
        /// <summary>
        /// Calls Find.Execute through the typed interop signature, passing the find text first, the
        /// replacement tenth and Type.Missing for every other argument so that Word applies its own
        /// defaults.
        /// </summary>
        public void ReplaceOld(ref Word.Document oDocument, string cFText, string cRText)
        {
            object find = cFText;
            object replace = cRText;
            
            object oMissing = System.Type.Missing;
            oDocument.Content.Find.Execute(ref find,ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref replace, ref oMissing ,ref oMissing, ref oMissing, ref oMissing, ref oMissing);
        }
        public void Replace(ref Word.Document oDocument, string FindText, string ReplaceText)
        {
            // Uses late binding with the same argument order as ReplaceOld; any exception from
            // Word is swallowed, so the caller gets no sign that a replacement failed.
            try
            {
                
                object[] Parameters = new object[15];
                Parameters[0] = FindText;
                Parameters[1] = Type.Missing;
                Parameters[2] = Type.Missing;
                Parameters[3] = Type.Missing;
                Parameters[4] = Type.Missing;
                Parameters[5] = Type.Missing;
                Parameters[6] = Type.Missing;
                Parameters[7] = Type.Missing;
                Parameters[8] = Type.Missing;
                Parameters[9] = ReplaceText;
                Parameters[10] = Type.Missing;
                Parameters[11] = Type.Missing;
                Parameters[12] = Type.Missing;
                Parameters[13] = Type.Missing;
                Parameters[14] = Type.Missing;
                oDocument.Content.Find.GetType().InvokeMember("Execute", BindingFlags.InvokeMethod, null, oDocument.Content.Find, Parameters);
            }
            catch
            {
            } 
        }

        /// <summary>
        /// Searches the application's current selection instead of the document content, passes
        /// explicit false match options and numeric values at positions 7 and 10 for the Wrap and
        /// Replace arguments, and lets Word exceptions reach the caller.
        /// </summary>
        public void Replace2(Word.Application WordApp, string FindText, string ReplaceText)
        {
            object[] Parameters = new object[15]; 
            Parameters[0] = FindText;
            Parameters[1] = false;
            Parameters[2] = false;
            Parameters[3] = false;
            Parameters[4] = false;
            Parameters[5] = false;
            Parameters[6] = false;
            Parameters[7] = 1;
            Parameters[8] = false;
            Parameters[9] = ReplaceText;
            Parameters[10] = 2;
            Parameters[11] = false;
            Parameters[12] = false;
            Parameters[13] = false;
            Parameters[14] = false;
            WordApp.Selection.Find.GetType().InvokeMember("Execute",BindingFlags.InvokeMethod, null, WordApp.Selection.Find, Parameters);
        }
    }
}
