// Stand-in for System.Data.SqlServerCe (SQL Server Compact), which is not served outside Windows.
// It holds only the members the program calls and hands the work on to SQLite through
// Mono.Data.Sqlite: the .sdf named by "Data Source" is a SQLite file (see src/ldsout26.sql).
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            // Only the file is used; size limits and the password have no meaning for SQLite.
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = builder["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            Inner = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open() => Inner.Open();

        public void Close() => Inner.Close();

        public SqlCeCommand CreateCommand() => new SqlCeCommand { Connection = this };

        public void Dispose() => Inner.Dispose();
    }

    public sealed class SqlCeCommand : IDisposable
    {
        // A + beside a text literal joins text in SQL Server Compact; SQLite spells it ||.
        private static readonly Regex LiteralOrPlus = new Regex(@"'(?:[^']|'')*'|\+");
        private readonly SqliteCommand inner = new SqliteCommand();

        public SqlCeCommand()
        {
            Parameters = new SqlCeParameterCollection(inner);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        /// <summary>
        /// Bind never reads CommandType, so every command runs as SQL text; the real SqlCeCommand
        /// also honours CommandType.TableDirect, which opens a table by its name.
        /// </summary>
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; }

        public void Prepare() => Bind().Prepare();

        public int ExecuteNonQuery() => Bind().ExecuteNonQuery();

        public SqlCeDataReader ExecuteReader() => new SqlCeDataReader(Bind().ExecuteReader());

        public void Dispose() => inner.Dispose();

        internal SqliteCommand Bind()
        {
            inner.Connection = Connection.Inner;
            inner.CommandText = ToSqlite(CommandText);
            return inner;
        }

        internal static string ToSqlite(string sql)
        {
            return LiteralOrPlus.Replace(sql, m =>
            {
                if (m.Value != "+")
                    return m.Value;
                string before = sql.Substring(0, m.Index).TrimEnd();
                string after = sql.Substring(m.Index + 1).TrimStart();
                return before.EndsWith("'") || after.StartsWith("'") ? "||" : "+";
            });
        }

        // SQLite names a column NAME:N where a nested join holds NAME twice; SQL Server Compact
        // gives it the plain name wherever the result does not already hold that name.
        private static readonly Regex RepeatSuffix = new Regex(@"^(.+):\d+$");

        internal static string[] SqlServerNames(string[] names)
        {
            var result = (string[])names.Clone();
            for (int i = 0; i < result.Length; i++)
            {
                Match match = RepeatSuffix.Match(result[i]);
                if (match.Success && !result.Contains(match.Groups[1].Value, StringComparer.OrdinalIgnoreCase))
                    result[i] = match.Groups[1].Value;
            }
            return result;
        }
    }

    public sealed class SqlCeParameter
    {
        internal readonly SqliteParameter Inner;

        internal SqlCeParameter(SqliteParameter inner)
        {
            Inner = inner;
        }

        public object Value
        {
            get => Inner.Value;
            set => Inner.Value = value ?? DBNull.Value;
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type) => Add(parameterName, type, 0);

        public SqlCeParameter Add(string parameterName, SqlDbType type, int size)
        {
            var parameter = new SqliteParameter(parameterName, ToDbType(type), size);
            command.Parameters.Add(parameter);
            return new SqlCeParameter(parameter);
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new SqlCeParameter(command.Parameters.AddWithValue(parameterName, value));
            parameter.Value = value;
            return parameter;
        }

        private static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.DateTime: return DbType.DateTime;
                default: return DbType.String;
            }
        }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;
        private readonly string[] names;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
            names = SqlCeCommand.SqlServerNames(Enumerable.Range(0, inner.FieldCount).Select(inner.GetName).ToArray());
        }

        public int FieldCount => inner.FieldCount;
        public object this[int ordinal] => inner[ordinal];
        public object this[string name] => inner[Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))];

        public bool Read() => inner.Read();

        public DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
                row["ColumnName"] = names[Convert.ToInt32(row["ColumnOrdinal"])];
            return schema;
        }

        public void Close() => inner.Close();

        public void Dispose() => inner.Dispose();
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        private readonly SqlCeCommand command;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            command = new SqlCeCommand(selectCommandText, connection);
        }

        public int Fill(DataTable dataTable)
        {
            int count;
            using (var adapter = new SqliteDataAdapter(command.Bind()))
                count = adapter.Fill(dataTable);
            string[] names = SqlCeCommand.SqlServerNames(dataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            for (int i = 0; i < names.Length; i++)
                dataTable.Columns[i].ColumnName = names[i];
            return count;
        }

        public void Dispose() => command.Dispose();
    }
}
