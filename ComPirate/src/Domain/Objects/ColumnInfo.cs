/*
 * Plain holder for one catalogue column; DBInfoService sets IsNullable from "YES" and IsKey from
 * "PRI".
 */
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Objects
{
    public class ColumnInfo : IColumnInfo
    {
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public bool IsNullable { get; set; }
        public bool IsKey { get; set; }
    }
}
