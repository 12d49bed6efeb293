/*
 * Provides static helpers over one Jet OLE DB database file located under the application's base
 * directory. Each query or command helper gets a fresh open connection from NewDBConnOpen, which
 * builds it from GetConfigString. The helper then attaches any parameters and runs the SQL,
 * closing the connection in a finally block. The exceptions are the reader helpers, which leave
 * closing to the returned reader. Callers hold no connection between calls, and the Card and Goods
 * classes build their parameters through CreateParameter so null values become empty strings.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace DAL
{
    public class SQLHelper
    {
        public static string GetConfigString()
        {
            // The path joins BaseDirectory with a DB subfolder, so the database file must sit
            // beside the running program; the provider string requires the Jet 4.0 OLE DB
            // provider.
            string ConnectionStr = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\DB\\hshygl.mdb" + ";Jet OLEDB:Database Password=" + "<database-password>";
            return ConnectionStr;
        }
        public static OleDbConnection NewDBConn()
        {
            string connectionString = GetConfigString();
            return new OleDbConnection(connectionString);
        }
        public static OleDbConnection NewDBConnOpen()
        {
            OleDbConnection myConn = NewDBConn();
            myConn.Open();
            return myConn;
        }
        /// <summary>
        /// 创建查询参数，空值按空字符串处理
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static OleDbParameter CreateParameter(string name, string value)
        {
            // Null is replaced by string.Empty, so callers may pass null and an empty string is
            // written.
            return new OleDbParameter(name, value ?? string.Empty);
        }
        public static OleDbDataReader GetReader(string strSQL)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = myConn.CreateCommand();
            cmd.CommandText = strSQL;
            cmd.CommandType = CommandType.Text;
            OleDbDataReader myReader = null;
            try
            {
                // CloseConnection ties the connection to the reader: the caller must close or
                // dispose the returned reader, and doing so closes the connection opened above.
                myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                // On failure the connection is closed here, because no reader exists to close it,
                // and the error is rethrown carrying its message.
                myReader = null;
                myConn.Close();
                throw new Exception(ex.Message);
            }
            cmd.Dispose();
            return myReader;
        }
        public static OleDbDataReader GetReaderPro(string strSQL, OleDbParameter[] Parames)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = myConn.CreateCommand();

            cmd.CommandText = strSQL;

            // Unlike GetReader, the text is run as a stored procedure name, with the given
            // parameters added in array order.
            cmd.CommandType = CommandType.StoredProcedure;
            if (Parames != null)
            {
                foreach (OleDbParameter p in Parames)
                {
                    cmd.Parameters.Add(p);
                }
            }
            OleDbDataReader myReader = null;
            try
            {
                myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                myReader = null;
                myConn.Close();
                throw new Exception(ex.Message);
            }
            cmd.Dispose();
            return myReader;
        }

        /// <summary>
        /// 直接读取数据集
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strSQL, string TableName)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = new OleDbCommand(strSQL, myConn);
            DataSet ds = new DataSet();
            cmd.CommandType = CommandType.Text;
            OleDbDataAdapter da = new OleDbDataAdapter(strSQL, myConn);
            da.SelectCommand = cmd;
            try
            {
                da.SelectCommand.ExecuteNonQuery();
                // Fill creates a table called TableName in ds and loads every returned row.
                // Because ds starts empty, callers also find that table as ds.Tables[0].
                da.Fill(ds, TableName);
            }
            finally
            {
                da.Dispose();
                cmd.Dispose();
                // The finally block closes the connection whether or not the query succeeds, so
                // the returned DataSet is detached from the database.
                myConn.Close();
            }

            return ds;
        }
        /// <summary>
        /// 带参数读取数据集
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="TableName"></param>
        /// <param name="Parames"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strSQL, string TableName, OleDbParameter[] Parames)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = new OleDbCommand(strSQL, myConn);
            DataSet ds = new DataSet();
            cmd.CommandType = CommandType.Text;
            // A null array is allowed and runs the query with no parameters; otherwise each
            // parameter is added in array order to match the ? placeholders.
            if (Parames != null)
            {
                foreach (OleDbParameter p in Parames)
                {
                    cmd.Parameters.Add(p);
                }
            }
            OleDbDataAdapter da = new OleDbDataAdapter(strSQL, myConn);
            da.SelectCommand = cmd;
            try
            {
                da.SelectCommand.ExecuteNonQuery();
                da.Fill(ds, TableName);
            }
            finally
            {
                da.Dispose();
                cmd.Dispose();
                myConn.Close();
            }

            return ds;
        }
        /// <summary>
        /// 返回表记录数的存储过程
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="TableName"></param>
        /// <param name="Parames"></param>
        /// <returns></returns>
        public static int GetRowCounts(string strSQL, string TableName, OleDbParameter[] Parames)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = new OleDbCommand(strSQL, myConn);
            // Here strSQL is a stored procedure name. The count is the number of rows Fill loads
            // into TableName, so the whole result is read into memory to count it.
            cmd.CommandType = CommandType.StoredProcedure;
            if (Parames != null)
            {
                foreach (OleDbParameter p in Parames)
                {
                    cmd.Parameters.Add(p);
                }
            }
            OleDbDataAdapter da = new OleDbDataAdapter(strSQL, myConn);
            da.SelectCommand = cmd;

            DataSet objSet = new DataSet();
            try
            {
                da.Fill(objSet, TableName);
            }
            finally
            {
                da.Dispose();
                cmd.Dispose();
                myConn.Close();
            }

            return objSet.Tables[TableName].Rows.Count;
        }
        /// <summary>
        /// 执行非查询命令语句，返回受影响的行数
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public static int GetCommand(string strSQL)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = myConn.CreateCommand();
            cmd.CommandText = strSQL;
            int optValue = 0;
            cmd.CommandType = CommandType.Text;
            try
            {
                // NewDBConnOpen has already opened the connection, so the Open branch is the one
                // that runs the statement and sets optValue to the affected row count. optValue
                // stays 0 when another branch is taken.
                if (cmd.Connection.State == ConnectionState.Broken)
                {
                    cmd.Connection.Close();
                    cmd.Connection.Open();
                }
                else if (cmd.Connection.State == ConnectionState.Closed)
                {
                    cmd.Connection.Open();
                }
                else if (cmd.Connection.State == ConnectionState.Open)
                {
                    optValue = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed in finally, so each call stands alone and no
                // transaction spans two GetCommand calls.
                cmd.Dispose();
                myConn.Close();
            }

            return optValue;

        }
        /// <summary>
        /// 执行带参数的非查询命令语句，返回受影响的行数
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="Parames"></param>
        /// <returns></returns>
        public static int GetCommand(string strSQL, OleDbParameter[] Parames)
        {
            OleDbConnection myConn = NewDBConnOpen();
            OleDbCommand cmd = myConn.CreateCommand();
            cmd.CommandText = strSQL;
            int optValue = 0;
            cmd.CommandType = CommandType.Text;
            // Parameters are added in array order, which is the order in which OLE DB binds them
            // to the ? placeholders.
            if (Parames != null)
            {
                foreach (OleDbParameter p in Parames)
                {
                    cmd.Parameters.Add(p);
                }
            }
            try
            {
                // Handles the connection state the same way as the overload without parameters;
                // the returned affected row count is ignored by every Card and Goods method shown.
                if (cmd.Connection.State == ConnectionState.Broken)
                {
                    cmd.Connection.Close();
                    cmd.Connection.Open();
                }
                else if (cmd.Connection.State == ConnectionState.Closed)
                {
                    cmd.Connection.Open();
                }
                else if (cmd.Connection.State == ConnectionState.Open)
                {
                    optValue = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                cmd.Dispose();
                myConn.Close();
            }

            return optValue;

        }
    }
}
