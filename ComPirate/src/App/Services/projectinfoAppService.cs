/*
 * Lists every row of projectinfo, with no filter, ordered by ProjectId and mapped through
 * Ds2ObjList with the projectinfo type.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Utils;
using Com.Pirate.Domain.Objects;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.App.Services
{
    /// <summary>
    /// Reads the projects in the store's projectinfo table.
    /// </summary>
    public class projectinfoAppService : IprojectinfoAppService
    {
        private static readonly string[] Columns = { "ProjectId", "ProjectName", "DbName", "ProjectDescription", "NameSpace" };

        public IList<Iprojectinfo> GetProjectList()
        {
            // Program takes the first item of this list, so ordering by ProjectId decides which
            // project the editor opens.
            return OdbcStore.Query(OdbcStore.SelectSql("projectinfo", Columns) + " ORDER BY ProjectId")
                .Ds2ObjList(typeof(projectinfo)).Cast<Iprojectinfo>().ToList();
        }
    }
}
