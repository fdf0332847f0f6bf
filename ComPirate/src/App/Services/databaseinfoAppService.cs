/*
 * Stores, lists and deletes a project's database entries in the databaseinfo table through
 * OdbcStore, each call on its own ODBC connection. An entry is identified by its project id and
 * database name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Utils;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.App.Services
{
    /// <summary>
    /// Keeps the databases of each project in the store's databaseinfo table.
    /// </summary>
    public class databaseinfoAppService : IdatabaseinfoAppService
    {
        /// <summary>
        /// This one array drives both the SQL column list and the reflected values, so the
        /// positional "?" parameters line up. Each name must be a property of the entity passed in.
        /// </summary>
        private static readonly string[] Columns = { "ProjectId", "ProjectName", "DatabaseName", "DatabaseType", "ConnectionString",
            "ODBCDatabaseType", "ODBCConnectionString", "Server", "UserId", "Password", "SchemaName" };

        public void AddNewDatabaseInfo(Idatabaseinfo info)
        {
            OdbcStore.Execute(OdbcStore.InsertSql("REPLACE", "databaseinfo", Columns), OdbcStore.Values(info, Columns));
        }

        public IList<Idatabaseinfo> GetDbInfoList(Idatabaseinfo criteria)
        {
            // Only criteria.ProjectId is used, and the other fields of the criteria are ignored.
            // Rows come back ordered by database name.
            return OdbcStore.Query(OdbcStore.SelectSql("databaseinfo", Columns) + " WHERE ProjectId = ? ORDER BY DatabaseName", criteria.ProjectId)
                .Ds2ObjList(typeof(databaseinfo)).Cast<Idatabaseinfo>().ToList();
        }

        public void DeleteDatabaseInfo(Idatabaseinfo info)
        {
            OdbcStore.Execute("DELETE FROM databaseinfo WHERE ProjectId = ? AND DatabaseName = ?", info.ProjectId, info.DatabaseName);
        }
    }
}
