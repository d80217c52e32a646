using VALNEVIK.Huxley.RF.API.Data;
using System.Windows.Data;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// Defines the basic contracts that each converter should support.
    /// </summary>
    public interface IBaseConverter : IValueConverter
    {
        /// <summary>
        /// Gets the type of the data that is being converted.
        /// </summary>
        /// <value>The type of the data.</value>
        DataTypes DataType { get; }
    }
}
