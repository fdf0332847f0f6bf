/*
 * Contract for listing the stored projects; projectinfoAppService implements it.
 */
using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.App.Services.Contracts
{
    public interface IprojectinfoAppService
    {
        IList<Iprojectinfo> GetProjectList();
    }
}
