/*
 * Reports which export formats are enabled and the plug-in file name.
 */
namespace VALNEVIK.Huxley.RF.Core.Services.Documents.Export
{
    public interface IExportManager
    {
        bool IsExportToExcelEnabled { get; }
        bool IsExportToPdfEnabled { get; }
        string PlugInFilename { get; }
    }
}
