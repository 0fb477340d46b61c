/*
 * Static, process-wide settings read when a connection opens; ConnStr is a format string that
 * takes the database code.
 */
namespace QUALARA.ServerConfig
{
    public class Config
    {
        public static string DBtype = "sqlserver", ConnStr;
    }
}
