namespace Com.Pirate.Domain.Objects
{
    /// <summary>
    /// The stored fields of a project; projectinfo adds the behaviour over them.
    /// </summary>
    public class DB_projectinfo
    {
        protected int DB_ProjectId { get; set; }
        protected string DB_ProjectName { get; set; }
        protected string DB_DbName { get; set; }
        protected string DB_ProjectDescription { get; set; }
        protected string DB_NameSpace { get; set; }
    }
}
