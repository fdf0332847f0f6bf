using System.Collections.Generic;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A table with its columns, keyed by column name in column order.
    /// </summary>
    public interface ITableInfo
    {
        string TableName { get; set; }
        Dictionary<string, IColumnInfo> ColumnInfos { get; set; }
    }
}
