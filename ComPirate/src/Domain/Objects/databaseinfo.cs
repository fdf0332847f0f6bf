using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Objects
{
    /// <summary>
    /// A database a project uses: the ODBC string and type the tool reads its schema with, and
    /// the provider type and connection string the generated code uses.
    /// </summary>
    public class databaseinfo : Idatabaseinfo
    {
        public int ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseType { get; set; }
        public string ConnectionString { get; set; }
        public string ODBCDatabaseType { get; set; }
        public string ODBCConnectionString { get; set; }
        public string Server { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string SchemaName { get; set; }
    }
}
