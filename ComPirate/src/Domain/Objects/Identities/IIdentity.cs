namespace Com.Pirate.Domain.Objects.Identities
{
    /// <summary>
    /// An entity known by its Id.
    /// </summary>
    public interface IIdentity
    {
        string Id { get; set; }
    }
}
