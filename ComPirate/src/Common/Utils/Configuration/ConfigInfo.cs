namespace Com.Pirate.Common.Utils.Configuration
{
    /// <summary>
    /// A project's generation settings; a project makes one on first read.
    /// </summary>
    public class ConfigInfo
    {
    }
}
