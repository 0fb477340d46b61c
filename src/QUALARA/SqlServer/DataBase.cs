/*
 * Implements IDataBase over ADO.NET: the constructor resolves a provider factory by invariant name
 * and opens one connection, which every later call shares. Each query builds a fresh command on
 * that connection with the SQL text as given. Tabular reads all go through GetDS, which loads the
 * full result into a DataSet; GetDt, SqlExecuteDataTable, SqlExecuteList and ExistData each take
 * its first table. Scalar and non-query calls run the command directly.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
namespace QUALARA.SqlServer
{
    public class DataBase : Base.IDataBase
    {
        /// <summary>
        /// Opened once in the constructor and reused by every command; nothing in this class closes
        /// or replaces it.
        /// </summary>
        DbConnection connection;
        /// <summary>
        /// Uses the SqlClient invariant name, which must already be registered, or GetFactory
        /// throws.
        /// </summary>
        public DataBase(string Code) : this(Code, "System.Data.SqlClient")
        {
        }
        /// <summary>
        /// Subclasses pass their own invariant name here. The code fills the {0} slot of
        /// Config.ConnStr, so format "Database={0}" with code "postgres" gives "Database=postgres".
        /// ConnStr must be set first, or string.Format throws on null, and connection errors
        /// surface here because Open runs at once.
        /// </summary>
        protected DataBase(string Code, string Provider)
        {
            connection = DbProviderFactories.GetFactory(Provider).CreateConnection();
            connection.ConnectionString = string.Format(ServerConfig.Config.ConnStr, Code);
            connection.Open();
        }
        /// <summary>
        /// Binds no parameters, timeout or transaction, so callers must build complete SQL text
        /// themselves.
        /// </summary>
        DbCommand Command(string sql)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }
        public IDbDataParameter MakeParam(string ParamName, object dbtype, Int32 Size, ParameterDirection Direction, object Value) => throw null;
        /// <summary>
        /// Exposes the first result table's DefaultView, so each list item is a DataRowView.
        /// </summary>
        public IList SqlExecuteList(string query) => GetDt(query).DefaultView;
        public DataTable SpExecuteDataTable(string procName, IDbDataParameter[] prams) => throw null;
        public DataTable SqlExecuteDataTable(string query) => GetDt(query);
        public int SpExecuteScalar(string procName, IDbDataParameter[] prams) => throw null;
        public int SpExecuteNonQuery(string procName, IDbDataParameter[] prams) => throw null;
        public DataSet GetDataSetFromPacKage(string procName, IDbDataParameter[] prams) => throw null;
        public int SpExecuteNonQuery(string procName, ArrayList AL) => throw null;
        /// <summary>
        /// Returns the affected-row count the provider reports for the whole text.
        /// </summary>
        public int SQLExecuteNonQuery(string strSQL) => Command(strSQL).ExecuteNonQuery();
        /// <summary>
        /// Uses only the first loaded table; later result sets are ignored.
        /// </summary>
        public DataTable GetDt(string sqlstr) => GetDS(sqlstr).Tables[0];
        public DataSet GetDS(string sqlstr)
        {
            var ds = new DataSet();
            // Reads the rows fully before returning, and the first result set is stored under the
            // name "Table", which GetDt reaches as Tables[0].
            ds.Load(Command(sqlstr).ExecuteReader(), LoadOption.OverwriteChanges, "Table");
            return ds;
        }
        public DataSet GetAnyDataTable(ArrayList AL) => throw null;
        /// <summary>
        /// Loads the whole result just to test for at least one row.
        /// </summary>
        public bool ExistData(string sql) => GetDt(sql).Rows.Count > 0;
        public bool CheckTableName(string tablename) => throw null;
        /// <summary>
        /// Converts the first column of the first row to text, so a max(id) of 2 comes back as "2".
        /// </summary>
        public string GetStr(string str) => Convert.ToString(Command(str).ExecuteScalar());
        public string ExecuteSQL(string strSQL) => throw null;
        public string ExecuteSQL(ArrayList al) => throw null;
        public void ExecuteSQLTran(ArrayList al) => throw null;
        public void ArrayInsert(DataTable dt, string TableName) => throw null;
        public void ArrayInsert(DataTable dt, string TableName, string SessionName, string PKName) => throw null;
        public void ArrayUpdate(DataTable dt, string TableName, string PKName) => throw null;
        public void ArrayUpdate(DataTable dt, string TableName, string PKName, string FJPKName) => throw null;
        public void ArrayDelete(DataTable dt, string DestTable, string DelTag) => throw null;
        public bool GetRemoDbType() => throw null;
        public int GetAutoID(string TableName, string PiCol, bool Insert) => throw null;
        public IDictionary GetOrderAndAutoID(string TableName, string PiCol, string OrderCol, string OrderType) => throw null;
        public void BeginTransaction() => throw null;
        public void CommitTransaction() => throw null;
        public void RollBackTransaction(string SavePoint) => throw null;
        public void LogErr(string ErrMessage) => throw null;
        public ArrayList GetBasic_TableName() => throw null;
        public void RevcSyncFile(object Buf) => throw null;
        public object MakeSyncFile(string SaveName, string Ccode) => throw null;
        public void DelSyncFile(string Ccode, string FileName) => throw null;
        public int ExecuteSqlInsertImg(string strSQL, byte[] fs) => throw null;
    }
}
