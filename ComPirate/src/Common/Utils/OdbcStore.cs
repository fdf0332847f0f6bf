using System.Configuration;
using System.Data;
using System.Data.Odbc;
using System.Linq;

namespace Com.Pirate.Common.Utils
{
    /// <summary>
    /// Runs SQL with "?" parameters over ODBC, on the tool's store (connection string "compirate")
    /// unless a connection string is given. A null value is stored as "".
    /// </summary>
    internal static class OdbcStore
    {
        private static string StoreConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["compirate"].ConnectionString; }
        }

        internal static DataSet Query(string sql, params object[] values)
        {
            return QueryWith(StoreConnectionString, sql, values);
        }

        internal static DataSet QueryWith(string connectionString, string sql, params object[] values)
        {
            using (OdbcConnection connection = new OdbcConnection(connectionString))
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(Command(connection, sql, values)))
            {
                DataSet result = new DataSet();
                adapter.Fill(result);
                return result;
            }
        }

        internal static int Execute(string sql, params object[] values)
        {
            using (OdbcConnection connection = new OdbcConnection(StoreConnectionString))
            {
                connection.Open();
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// "verb INTO table (columns) VALUES (?, ...)", verb being INSERT, INSERT IGNORE or REPLACE.
        /// </summary>
        internal static string InsertSql(string verb, string table, string[] columns)
        {
            return verb + " INTO " + table + " (" + string.Join(", ", columns) + ") VALUES ("
                + string.Join(", ", columns.Select(c => "?")) + ")";
        }

        internal static string SelectSql(string table, string[] columns)
        {
            return "SELECT " + string.Join(", ", columns) + " FROM " + table;
        }

        /// <summary>
        /// The values of the entity's properties named as the columns, in their order.
        /// </summary>
        internal static object[] Values(object entity, string[] columns)
        {
            return columns.Select(c => entity.GetType().GetProperty(c).GetValue(entity, null)).ToArray();
        }

        private static OdbcCommand Command(OdbcConnection connection, string sql, object[] values)
        {
            OdbcCommand command = new OdbcCommand(sql, connection);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value ?? "");
            }
            return command;
        }
    }
}
