using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.App.Services.Contracts
{
    public interface IdatabaseinfoAppService
    {
        /// <summary>
        /// Stores the entry; an entry of the same project and database name is replaced.
        /// </summary>
        void AddNewDatabaseInfo(Idatabaseinfo info);

        /// <summary>
        /// The stored entries of the criteria's project.
        /// </summary>
        IList<Idatabaseinfo> GetDbInfoList(Idatabaseinfo criteria);

        void DeleteDatabaseInfo(Idatabaseinfo info);
    }
}
