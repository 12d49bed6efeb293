// Stand-in for System.Data.OleDb with the Jet 4.0 provider, which works on Windows only: it holds just the
// members that src/SQLHelper.cs calls and hands the work on to SQLite through Microsoft.Data.Sqlite.
// The data file named by the connection string's "Data Source" is a SQLite file; its "Provider" and its
// "Jet OLEDB:Database Password" are not used, as the SQLite file has no password. A missing data file is made
// on the first Open from the schema script beside it (DB\hshygl.sql next to DB\hshygl.mdb).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : SqliteConnection
    {
        public OleDbConnection(string connectionString) : base(ToSqlite(connectionString))
        {
        }

        static string ToSqlite(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = ((string)jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            return new SqliteConnectionStringBuilder { DataSource = file }.ToString();
        }

        public override void Open()
        {
            bool missing = !File.Exists(DataSource);
            base.Open();
            if (missing)
            {
                using (SqliteCommand cmd = base.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.ChangeExtension(DataSource, ".sql"));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(string.Empty, this);
        }
    }

    public class OleDbCommand : SqliteCommand
    {
        CommandType commandType = CommandType.Text;

        public OleDbCommand(string cmdText, OleDbConnection connection) : base(cmdText, connection)
        {
        }

        // A stored procedure is a saved query of the data file: here a table or view of that name.
        public override CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public override int ExecuteNonQuery()
        {
            ToSqlite();
            return base.ExecuteNonQuery();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            ToSqlite();
            return base.ExecuteDbDataReader(behavior);
        }

        // The rows are read here, so that the reader stays readable once the command is disposed.
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (DbDataReader reader = ExecuteDbDataReader(behavior & ~CommandBehavior.CloseConnection))
            {
                return new OleDbDataReader(reader, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
            }
        }

        // Jet's SQL as SQLite takes it: "?" markers bound by position, "select top N", "delete *from".
        void ToSqlite()
        {
            string sql = CommandText;
            if (commandType == CommandType.StoredProcedure)
            {
                sql = "select * from [" + sql + "]";
                commandType = CommandType.Text;
            }
            StringBuilder text = new StringBuilder();
            char quote = '\0';
            int markers = 0;
            foreach (char c in sql)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '?')
                {
                    text.Append("@p" + markers++);
                    continue;
                }
                text.Append(c);
            }
            for (int i = 0; i < markers && i < Parameters.Count; i++)
                Parameters[i].ParameterName = "@p" + i;
            sql = Regex.Replace(text.ToString(), @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            sql = Regex.Replace(sql, @"^\s*delete\s*\*\s*from", "delete from", RegexOptions.IgnoreCase);
            if (sql != CommandText)
                CommandText = sql;
        }
    }

    public class OleDbDataReader
    {
        readonly List<string> names = new List<string>();
        readonly List<object[]> rows = new List<object[]>();
        readonly DbConnection connection;
        int current = -1;

        internal OleDbDataReader(DbDataReader reader, DbConnection connection)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                names.Add(reader.GetName(i));
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            this.connection = connection;
        }

        public bool Read()
        {
            return ++current < rows.Count;
        }

        public object this[int i]
        {
            get { return rows[current][i]; }
        }

        public object this[string name]
        {
            get { return rows[current][names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))]; }
        }

        // With CommandBehavior.CloseConnection the connection closes with the reader.
        public void Close()
        {
            if (connection != null)
                connection.Close();
        }
    }

    public class OleDbParameter : SqliteParameter
    {
        public OleDbParameter(string name, object value) : base(name, value)
        {
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
