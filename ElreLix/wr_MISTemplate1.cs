namespace ElreLix
{
    /// <summary>
    /// The database schema that holds the program's tables.
    /// </summary>
    public class wr_MISTemplate1
    {
        public static string root = "mis";
    }
}
