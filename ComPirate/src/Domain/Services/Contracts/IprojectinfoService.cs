using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Domain.Services.Contracts
{
    public interface IprojectinfoService
    {
        /// <summary>
        /// Stores the project's domain objects and their properties; those already stored for the
        /// project stay as they are.
        /// </summary>
        void MergProjectInfoToDatabase(Iprojectinfo info);
    }
}
