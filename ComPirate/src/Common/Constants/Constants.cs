using System.Collections.Generic;
using Type = Com.Pirate.Customize.Common.Constants.DatabaseType;

namespace Com.Pirate.Common.Constants
{
    public static class Constants
    {
        /// <summary>
        /// Each type the tool reads, with its catalogue query. A query takes the database name (the
        /// schema name for DB2) as its one parameter and gives, in column order, table name,
        /// column name, data type, nullable ("YES"/"NO") and key ("PRI" for a primary key column).
        /// </summary>
        public static readonly Dictionary<string, string> DatabaseType = new Dictionary<string, string>
        {
            { Type.MySql, "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, IS_NULLABLE, COLUMN_KEY FROM information_schema.COLUMNS"
                + " WHERE TABLE_SCHEMA = ? ORDER BY TABLE_NAME, ORDINAL_POSITION" },
            { Type.DB2, "SELECT TABNAME, COLNAME, TYPENAME, CASE NULLS WHEN 'Y' THEN 'YES' ELSE 'NO' END,"
                + " CASE WHEN KEYSEQ IS NULL THEN '' ELSE 'PRI' END FROM SYSCAT.COLUMNS WHERE TABSCHEMA = ? ORDER BY TABNAME, COLNO" },
            { Type.SqlServer, "SELECT c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE, c.IS_NULLABLE, CASE WHEN EXISTS (SELECT 1"
                + " FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS t JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_NAME = t.CONSTRAINT_NAME"
                + " WHERE t.CONSTRAINT_TYPE = 'PRIMARY KEY' AND k.TABLE_NAME = c.TABLE_NAME AND k.COLUMN_NAME = c.COLUMN_NAME) THEN 'PRI' ELSE '' END"
                + " FROM INFORMATION_SCHEMA.COLUMNS c WHERE c.TABLE_CATALOG = ? ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION" },
        };

        /// <summary>
        /// An ODBC connection string template for each key of DatabaseType.
        /// </summary>
        public static readonly Dictionary<string, string> ODBCConnString = new Dictionary<string, string>
        {
            { Type.MySql, "Driver={MariaDB Unicode};Server=localhost;Database=yourdb;Uid=youruser;Pwd=yourpassword;" },
            { Type.DB2, "Driver={IBM DB2 ODBC DRIVER};Hostname=yourserver;Port=50000;Protocol=TCPIP;Database=yourdb;Uid=youruser;Pwd=yourpassword;" },
            { Type.SqlServer, "Driver={ODBC Driver 17 for SQL Server};Server=yourserver;Database=yourdb;Uid=youruser;Pwd=yourpassword;" },
        };

        /// <summary>
        /// ADO.NET connection string templates for the generated code, keyed by an upper-case part
        /// of the provider name; a provider name takes the first key it contains, so OLEDB and ODBC
        /// come before DB2.
        /// </summary>
        public static readonly Dictionary<string, string> DAOConnectionStringTemplate = new Dictionary<string, string>
        {
            { "SQLSERVER", "Data Source=yourserver;Initial Catalog=yourdb;User ID=youruser;Password=yourpassword;" },
            { "MYSQL", "Server=yourserver;Database=yourdb;Uid=youruser;Pwd=yourpassword;" },
            { "ORACLE", "Data Source=yourtns;User Id=youruser;Password=yourpassword;" },
            { "OLEDB", "Provider=yourprovider;Data Source=yourserver;User ID=youruser;Password=yourpassword;" },
            { "ODBC", "Driver={yourdriver};Server=yourserver;Database=yourdb;Uid=youruser;Pwd=yourpassword;" },
            { "DB2", "Server=yourserver:50000;Database=yourdb;UID=youruser;PWD=yourpassword;" },
        };
    }
}
