using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Objects
{
    /// <summary>
    /// A database schema as read from its catalogue.
    /// </summary>
    public class DBInfo : IDBInfo
    {
        public string DatabaseName { get; set; }
        public Dictionary<string, ITableInfo> TableInfos { get; set; } = new Dictionary<string, ITableInfo>();
    }
}
