/*
 * Exposes only a public static string cKey and an empty constructor; nothing here reads it.
 */
using System.Security;
using System.Net.NetworkInformation;

using wr_DBNAGA1.NagaWS1;
using wr_Lib1;
using wr_Lib1.Security;

namespace wr_DBNAGA1
{
    public class UserAuthen
    {
        public UserAuthen()
        {
            
        }
        public static string cKey = "<USER_AUTHEN_KEY>";
    }
}
