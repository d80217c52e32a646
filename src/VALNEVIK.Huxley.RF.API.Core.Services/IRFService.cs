namespace VALNEVIK.Huxley.RF.API.Core.Services
{
    /// <summary>
    /// A service of a window's workspace.
    /// </summary>
    public interface IRFService
    {
    }

    /// <summary>
    /// Runs the commands of a window.
    /// </summary>
    public interface IRFCommandService : IRFService
    {
    }

    /// <summary>
    /// Tracks the selected components of a window.
    /// </summary>
    public interface IRFComponentSelectionService : IRFService
    {
    }
}
