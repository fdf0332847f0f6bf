using Com.Pirate.Domain.Objects.Identities;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// One property of a domain object, made from a column. The identity members are declared
    /// again so that reflection over this contract finds them.
    /// </summary>
    public interface Ipropertyinfo : IIdentity, IBaseEntity
    {
        new string Id { get; set; }
        new int ProjectId { get; set; }
        new string ProjectName { get; set; }
        string DatabaseName { get; set; }
        string PropertyName { get; set; }
        string ColumnName { get; set; }
        string DataType { get; set; }
        bool IsNullable { get; set; }
        bool IsKey { get; set; }
    }
}
