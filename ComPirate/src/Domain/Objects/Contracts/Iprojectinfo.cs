using System.Collections.Generic;
using Com.Pirate.Common.Utils.Configuration;
using Com.Pirate.Domain.Objects.Identities;

namespace Com.Pirate.Domain.Objects.Contracts
{
    /// <summary>
    /// A project: its settings, its databases and the domain objects made from them.
    /// </summary>
    public interface Iprojectinfo : IBaseEntity
    {
        new int ProjectId { get; set; }
        new string ProjectName { get; set; }
        string DbName { get; set; }
        string ProjectDescription { get; set; }
        string NameSpace { get; set; }
        Dictionary<string, Idomainobjectinfo> DomainObjectInfos { get; set; }
        IList<Idomainobjectinfo> DomainObjectInfoList { get; set; }
        IList<Idatabaseinfo> DbInfoList { get; set; }
        ConfigInfo ConfigInfo { get; set; }
    }
}
