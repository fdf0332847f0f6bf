using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Objects
{
    /// <summary>
    /// One property of a domain object, made from a column and named after it.
    /// </summary>
    public class propertyinfo : Ipropertyinfo
    {
        private string id;

        public propertyinfo()
        {
        }

        public propertyinfo(IColumnInfo colInfo)
        {
            PropertyName = colInfo.ColumnName;
            ColumnName = colInfo.ColumnName;
            DataType = colInfo.DataType;
            IsNullable = colInfo.IsNullable;
            IsKey = colInfo.IsKey;
        }

        /// <summary>
        /// The column name unless set, so it is unique within its domain object.
        /// </summary>
        public string Id
        {
            get { return string.IsNullOrEmpty(id) ? ColumnName : id; }
            set { id = value; }
        }
        public int ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string DatabaseName { get; set; }
        public string PropertyName { get; set; }
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public bool IsNullable { get; set; }
        public bool IsKey { get; set; }
    }
}
