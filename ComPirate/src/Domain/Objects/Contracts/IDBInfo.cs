using System.Collections.Generic;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A database schema: its tables, keyed by table name.
    /// </summary>
    public interface IDBInfo
    {
        string DatabaseName { get; set; }
        Dictionary<string, ITableInfo> TableInfos { get; set; }
    }
}
