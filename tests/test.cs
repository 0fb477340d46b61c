/*
 * Runs the data classes against local PostgreSQL, with Npgsql registered under both provider names
 * they request. It checks subclass choice by DBtype, then writes and reads on one connection.
 */
#:package Npgsql@10.0.3
#:project ../src/QUALARA
using QUALARA.Base;
using QUALARA.ServerConfig;

int passed = 0;
// Throws at the first failure, ending the run.
void Check(bool ok) => passed += ok ? 1 : throw new Exception("check failed");

foreach (var provider in new[] { "System.Data.SqlClient", "Oracle.ManagedDataAccess.Client" })
    System.Data.Common.DbProviderFactories.RegisterFactory(provider, Npgsql.NpgsqlFactory.Instance);
Config.ConnStr = "Host=/var/run/postgresql;Database={0}";
Config.DBtype = "Oracle";
Check(DbFactory.SwithDB("postgres") is QUALARA.Oracle.DataBase);
// Padding and case differ, so this passes only if the factory trims and ignores case.
Config.DBtype = " SqlServer ";
var db = DbFactory.SwithDB("postgres");
Check(db.GetType() == typeof(QUALARA.SqlServer.DataBase));
// The temp table lives only on db's connection, so later reads must reuse db.
Check(db.SQLExecuteNonQuery("create temp table t(id int); insert into t values (1), (2)") == 2);
Check(db.GetDt("select * from t").Rows.Count == 2 && db.GetStr("select max(id) from t") == "2");
Check(!db.ExistData("select * from t where id = 3"));
Console.WriteLine(passed + " passed, 0 failed");
