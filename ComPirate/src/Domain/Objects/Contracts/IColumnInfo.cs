namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A column as a database catalogue gives it.
    /// </summary>
    public interface IColumnInfo
    {
        string ColumnName { get; set; }
        string DataType { get; set; }
        bool IsNullable { get; set; }
        bool IsKey { get; set; }
    }
}
