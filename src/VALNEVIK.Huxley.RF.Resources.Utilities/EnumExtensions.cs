using System;
using VALNEVIK.Huxley.RF.Resources.Languages;

namespace VALNEVIK.Huxley.RF.Resources.Utilities
{
    /// <summary>
    /// Localised texts of enum members.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The <see cref="RFStrings"/> entry named &lt;EnumType&gt;_&lt;Member&gt;, or null where there
        /// is none.
        /// </summary>
        public static string GetRFLocalisedText(this Enum value)
        {
            return RFStrings.ResourceManager.GetString(value.GetType().Name + "_" + value);
        }
    }
}
