/*
 * Reuses the SqlServer data access, but opens connections through the Oracle managed provider
 * name.
 */
namespace QUALARA.Oracle
{
    public class DataBase : SqlServer.DataBase
    {
        public DataBase(string Code) : base(Code, "Oracle.ManagedDataAccess.Client")
        {
        }
    }
}
