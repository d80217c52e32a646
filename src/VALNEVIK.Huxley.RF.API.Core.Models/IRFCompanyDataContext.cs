namespace VALNEVIK.Huxley.RF.API.Core.Models
{
    /// <summary>
    /// The data of one company.
    /// </summary>
    public interface IRFCompanyDataContext
    {
    }
}
