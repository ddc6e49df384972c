// Stand-in for SQL Server's client, compiled in only where no SQL Server runs (off Windows).
// SqlConnection and SqlDataAdapter run each statement on the SQLite file named by the connection
// string's Data Source, through Mono.Data.Sqlite, after turning the T-SQL forms that the program
// sends (top N, isnull, getdate, DateAdd by days) into SQLite's.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(ToSqlite(selectCommandText), selectConnection.Sqlite);
        }

        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }

        private static string ToSqlite(string sql)
        {
            const RegexOptions ignoreCase = RegexOptions.IgnoreCase;
            sql = Regex.Replace(sql, @"getdate\(\)", "datetime('now','localtime')", ignoreCase);
            sql = Regex.Replace(sql, @"DateAdd\(\s*day\s*,\s*(-?\d+)\s*,\s*([^()]*(\([^()]*\))?)\s*\)", "datetime($2, '$1 days')", ignoreCase);
            sql = Regex.Replace(sql, @"\bisnull\(", "ifnull(", ignoreCase);
            return Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", ignoreCase | RegexOptions.Singleline);
        }
    }
}
