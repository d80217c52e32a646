namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Presents views; the host program sets one at startup.
    /// </summary>
    public interface IUIViewPresenter
    {
    }
}
