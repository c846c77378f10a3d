// Stand-in for Microsoft Word automation (Microsoft.Office.Interop.Word), which cannot run here.
// It holds only the types and members that ElreLix's WordReplace.cs needs to compile; nothing
// calls them (the print jobs fill Word templates through Naga_OfficeLib1.msOffice.msWord), so
// Find.Execute does nothing.
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Selection Selection
        {
            get { return new Selection(); }
        }
    }

    public class Document
    {
        public Range Content
        {
            get { return new Range(); }
        }
    }

    public class Range
    {
        public Find Find
        {
            get { return new Find(); }
        }
    }

    public class Selection
    {
        public Find Find
        {
            get { return new Find(); }
        }
    }

    public class Find
    {
        /// <summary>
        /// Finds nothing: argument 1 is the text to find and 10 the replacement.
        /// </summary>
        public bool Execute(ref object oFindText, ref object o2, ref object o3, ref object o4,
            ref object o5, ref object o6, ref object o7, ref object o8, ref object o9,
            ref object oReplaceWith, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15)
        {
            return false;
        }
    }
}
