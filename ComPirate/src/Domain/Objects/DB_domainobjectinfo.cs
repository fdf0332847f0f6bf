/*
 * Holds a domain object's stored fields as protected properties, which only subclasses can reach.
 */
namespace Com.Pirate.Domain.Objects
{
    /// <summary>
    /// The stored fields of a domain object; domainobjectinfo adds the behaviour over them.
    /// </summary>
    public class DB_domainobjectinfo
    {
        /// <summary>
        /// These thirteen members match projectinfoService's DomainObjectColumns in name and order,
        /// each with a DB_ prefix.
        /// </summary>
        protected string DB_Id { get; set; }
        /// <summary>
        /// This one is an int, unlike the string members, as ProjectId is in Idomainobjectinfo.
        /// </summary>
        protected int DB_ProjectId { get; set; }
        protected string DB_ProjectName { get; set; }
        protected string DB_ClassName { get; set; }
        protected string DB_DatabaseName { get; set; }
        protected string DB_DbTableName { get; set; }
        protected string DB_DomainObjectAttributes { get; set; }
        protected string DB_DomainObjectDescription { get; set; }
        protected string DB_DomainObjectName { get; set; }
        protected string DB_Inherits { get; set; }
        protected string DB_Namespace { get; set; }
        protected string DB_OutputPath { get; set; }
        protected string DB_Usings { get; set; }
    }
}
