using System.Resources;

namespace VALNEVIK.Huxley.RF.Resources.Languages
{
    /// <summary>
    /// Reads the localised strings of RFStrings.resx.
    /// </summary>
    public class RFStrings
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                return _resourceManager ??
                       (_resourceManager = new ResourceManager(typeof(RFStrings).FullName, typeof(RFStrings).Assembly));
            }
        }

        /// <summary>
        /// The text shown where a report value is not available.
        /// </summary>
        public static string Report_Text_NotAvailable
        {
            get { return ResourceManager.GetString("Report_Text_NotAvailable"); }
        }
    }
}
