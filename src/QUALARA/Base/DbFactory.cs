/*
 * Chooses the IDataBase implementation for a given Code from the configured database type.
 */
using System;
using Microsoft.Win32;
using QUALARA.ServerConfig;
namespace QUALARA.Base
{
    public class DbFactory : System.MarshalByRefObject
    {
        public static IDataBase SwithDB(string Code)
        {
            // Case and surrounding spaces are ignored, and any value other than sqlserver selects
            // Oracle.
            if (Config.DBtype.Trim().ToLower() == "sqlserver")
            {
                return new SqlServer.DataBase(Code);
            }
            else
            {
                return new Oracle.DataBase(Code);
            }
        }
    }
}
