using System;
using System.Data;
using Com.Pirate.Common.Utils;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;
using DatabaseType = Com.Pirate.Customize.Common.Constants.DatabaseType;

namespace Com.Pirate.Domain.Services
{
    /// <summary>
    /// Reads a database's schema over ODBC.
    /// </summary>
    public class DBInfoService
    {
        /// <summary>
        /// Opens the entry's ODBC connection string and reads, with its type's catalogue query, the
        /// tables and columns of its database (of its schema for DB2).
        /// </summary>
        public IDBInfo GetDatabaseInfo(Idatabaseinfo info)
        {
            string catalogueName = info.ODBCDatabaseType == DatabaseType.DB2 ? info.SchemaName : info.DatabaseName;
            DataTable columns = OdbcStore.QueryWith(info.ODBCConnectionString,
                Com.Pirate.Common.Constants.Constants.DatabaseType[info.ODBCDatabaseType], catalogueName).Tables[0];

            DBInfo dbInfo = new DBInfo { DatabaseName = info.DatabaseName };
            foreach (DataRow row in columns.Rows)
            {
                string tableName = Convert.ToString(row[0]);
                if (!dbInfo.TableInfos.ContainsKey(tableName))
                {
                    dbInfo.TableInfos.Add(tableName, new TableInfo { TableName = tableName });
                }
                ColumnInfo column = new ColumnInfo
                {
                    ColumnName = Convert.ToString(row[1]),
                    DataType = Convert.ToString(row[2]),
                    IsNullable = Convert.ToString(row[3]) == "YES",
                    IsKey = Convert.ToString(row[4]) == "PRI",
                };
                dbInfo.TableInfos[tableName].ColumnInfos.Add(column.ColumnName, column);
            }
            return dbInfo;
        }
    }
}
