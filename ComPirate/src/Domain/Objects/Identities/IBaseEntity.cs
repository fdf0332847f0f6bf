namespace Com.Pirate.Domain.Objects.Identities
{
    /// <summary>
    /// An entity that belongs to a project.
    /// </summary>
    public interface IBaseEntity
    {
        int ProjectId { get; set; }
        string ProjectName { get; set; }
    }
}
