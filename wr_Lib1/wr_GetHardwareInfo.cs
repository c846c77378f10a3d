using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace wr_Lib1
{
    /// <summary>
    /// Identifies the processor of this machine. The id is a hash of the processor's fixed
    /// description, so it stays the same from run to run.
    /// </summary>
    public class wr_GetHardwareInfo
    {
        public string GetCPUId()
        {
            string cInfo = Environment.ProcessorCount.ToString();
            try
            {
                foreach (string cLine in File.ReadAllLines("/proc/cpuinfo"))
                {
                    string cName = cLine.Split(':')[0].Trim().ToLower();
                    if (cName.Equals("vendor_id") || cName.Equals("model name") || cName.Equals("cpu family") || cName.Equals("model")
                        || cName.Equals("cpu implementer") || cName.Equals("cpu part") || cName.Equals("serial"))
                        cInfo += "|" + cLine.Trim();
                }
            }
            catch
            {
                cInfo += "|" + Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            }
            try
            {
                byte[] bHash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(cInfo));
                return BitConverter.ToString(bHash, 0, 8).Replace("-", "");
            }
            catch
            {
                return "X";
            }
        }
    }
}
