#:package Npgsql@10.0.3
#:project ../src/QUALARA
using System;
using System.Data.Common;
using QUALARA.Base;
using QUALARA.ServerConfig;

int passed = 0;
void Check(bool ok, string what)
{
    if (!ok) throw new Exception("failed: " + what);
    passed++;
}

DbProviderFactories.RegisterFactory("System.Data.SqlClient", Npgsql.NpgsqlFactory.Instance);
DbProviderFactories.RegisterFactory("Oracle.ManagedDataAccess.Client", Npgsql.NpgsqlFactory.Instance);
Config.ConnStr = "Host=/var/run/postgresql;Database={0}";

Config.DBtype = "Oracle";
Check(DbFactory.SwithDB("postgres") is QUALARA.Oracle.DataBase, "Oracle");
Config.DBtype = " SqlServer ";
var db = DbFactory.SwithDB("postgres");
Check(db.GetType() == typeof(QUALARA.SqlServer.DataBase), "SqlServer");

Console.WriteLine(passed + " passed, 0 failed");
