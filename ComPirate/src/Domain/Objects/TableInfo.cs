/*
 * Plain holder for one table; ColumnInfos starts empty so that DBInfoService can add columns as
 * catalogue rows arrive.
 */
using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Objects
{
    public class TableInfo : ITableInfo
    {
        public string TableName { get; set; }
        public Dictionary<string, IColumnInfo> ColumnInfos { get; set; } = new Dictionary<string, IColumnInfo>();
    }
}
