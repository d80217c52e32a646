namespace VALNEVIK.Huxley.RF.API.Reports.Views
{
    /// <summary>
    /// A report view that can be produced as separate pages.
    /// </summary>
    public interface ISeparatePages
    {
    }
}
