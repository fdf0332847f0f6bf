/*
 * Contract for a domain object generated from one table, with its stored fields and its property
 * collections.
 */
using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Identities;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A class to generate, made from a table.
    /// </summary>
    public interface Idomainobjectinfo : IIdentity, IBaseEntity
    {
        /// <summary>
        /// Id, ProjectId and ProjectName are declared again with new so that reflection over this
        /// interface lists them. projectinfoService stores Id as each property row's
        /// DomainObjectId.
        /// </summary>
        new string Id { get; set; }
        new int ProjectId { get; set; }
        new string ProjectName { get; set; }
        string ClassName { get; set; }
        string DatabaseName { get; set; }
        string DbTableName { get; set; }
        string DomainObjectAttributes { get; set; }
        string DomainObjectDescription { get; set; }
        string DomainObjectName { get; set; }
        string Inherits { get; set; }
        string Namespace { get; set; }
        string OutputPath { get; set; }
        string Usings { get; set; }
        Dictionary<string, Ipropertyinfo> PropertyInfos { get; set; }
        IList<Ipropertyinfo> PropertyInfoList { get; set; }
        /// <summary>
        /// This property is read-only here, so callers cannot set it through this contract.
        /// </summary>
        IList<Ipropertyinfo> PrimaryKeys { get; }
        List<string> UsingsList { get; set; }
        List<string> InheritsList { get; set; }
    }
}
