/*
 * Declares the database contract that DbFactory.SwithDB returns, so callers can work without
 * knowing which backend serves them. The operations cover stored procedures, raw SQL strings, bulk
 * DataTable inserts, updates and deletes, explicit transactions, ID generation and sync-file
 * transfer.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace QUALARA.Base
{
    public interface IDataBase
    {
        /// <summary>
        /// dbtype is declared as object rather than a provider enum, so either backend's type value
        /// fits this one signature; the result feeds the IDbDataParameter[] arguments of the Sp
        /// methods.
        /// </summary>
        IDbDataParameter MakeParam(string ParamName,object dbtype, Int32 Size, ParameterDirection Direction, object Value);
        System.Collections.IList SqlExecuteList(string query);
        DataTable SpExecuteDataTable(string procName, IDbDataParameter[] prams);
        DataTable SqlExecuteDataTable(string query);
        int SpExecuteScalar(string procName, IDbDataParameter[] prams);
        int SpExecuteNonQuery(string procName, IDbDataParameter[] prams);
        DataSet GetDataSetFromPacKage(string procName, IDbDataParameter[] prams);
        /// <summary>
        /// Overload of SpExecuteNonQuery taking an untyped ArrayList instead of a parameter array.
        /// </summary>
        int SpExecuteNonQuery(string procName, System.Collections.ArrayList AL);
        int SQLExecuteNonQuery(string strSQL);

        DataTable GetDt(string sqlstr);
        DataSet GetDS(string sqlstr);
        DataSet GetAnyDataTable(System.Collections.ArrayList AL);
        bool ExistData(string sql);
        bool CheckTableName(string tablename);
                string GetStr(string str);
                string ExecuteSQL(string strSQL);
                string ExecuteSQL(System.Collections.ArrayList al);
                void ExecuteSQLTran(System.Collections.ArrayList al);
                void ArrayInsert(DataTable dt,string TableName);
                void ArrayInsert(DataTable dt, string TableName, string SessionName, string PKName);
                void ArrayUpdate(DataTable dt,string TableName,string PKName);
                void ArrayUpdate(DataTable dt,string TableName,string PKName,string FJPKName);
                void ArrayDelete(DataTable dt,string DestTable,string DelTag);
                bool GetRemoDbType();
                int GetAutoID(string TableName,string PiCol,bool Insert);
                System.Collections.IDictionary GetOrderAndAutoID(string TableName, string PiCol, string OrderCol, string OrderType);
                /// <summary>
                /// Transaction control is split into three calls, so a caller pairs
                /// BeginTransaction with either CommitTransaction or RollBackTransaction, which
                /// names a savepoint.
                /// </summary>
                void BeginTransaction();
                void CommitTransaction();
                void RollBackTransaction(string SavePoint);
                void LogErr(string ErrMessage);
                System.Collections.ArrayList GetBasic_TableName();
                /// <summary>
                /// The sync payload is typed object both here and in MakeSyncFile's return, leaving
                /// its shape to the implementation.
                /// </summary>
                void RevcSyncFile(object Buf);
                object MakeSyncFile(string SaveName, string Ccode);
                void DelSyncFile(string Ccode, string FileName);
                int ExecuteSqlInsertImg(string strSQL, byte[] fs);
    }
}
