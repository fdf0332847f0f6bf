namespace Com.Pirate.Tool.Client.UI
{
    /// <summary>
    /// A view of the tool; BaseView is the form every view derives from.
    /// </summary>
    public interface IBaseView
    {
    }
}
