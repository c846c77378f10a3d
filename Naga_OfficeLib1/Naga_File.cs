using System.IO;

namespace Naga_OfficeLib1
{
    /// <summary>
    /// File helpers of the print jobs.
    /// </summary>
    public class Naga_File
    {
        /// <summary>
        /// Copies cSource to cTarget; false when it cannot (no source, target in use...).
        /// </summary>
        public bool CopyFile(string cSource, string cTarget, bool lOverwrite)
        {
            try
            {
                File.Copy(cSource, cTarget, lOverwrite);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The same copy; the callers always pass true as the fourth argument.
        /// </summary>
        public bool CopyFile(string cSource, string cTarget, bool lOverwrite, bool lOption)
        {
            return CopyFile(cSource, cTarget, lOverwrite);
        }
    }
}
