using Com.Pirate.Domain.Objects.Identities;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A database a project uses, with how the tool and the generated code reach it.
    /// </summary>
    public interface Idatabaseinfo : IBaseEntity
    {
        new int ProjectId { get; set; }
        new string ProjectName { get; set; }
        string DatabaseName { get; set; }
        string DatabaseType { get; set; }
        string ConnectionString { get; set; }
        string ODBCDatabaseType { get; set; }
        string ODBCConnectionString { get; set; }
        string Server { get; set; }
        string UserId { get; set; }
        string Password { get; set; }
        string SchemaName { get; set; }
    }
}
