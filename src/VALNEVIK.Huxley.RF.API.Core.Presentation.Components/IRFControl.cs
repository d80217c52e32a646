namespace VALNEVIK.Huxley.RF.API.Core.Presentation.Components
{
    /// <summary>
    /// A control of a report.
    /// </summary>
    public interface IRFControl
    {
    }
}
