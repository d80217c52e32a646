/*
 * Checks how ExportManager decides which exports are enabled: PDF follows whether the file named
 * by PlugInFilename exists, and Excel stays off where Excel is not registered, even when that file
 * exists.
 */
using System.IO;
using VALNEVIK.Huxley.RF.Core.Services.Documents.Export;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class ExportManagerTests
    {
        [Fact]
        public void PdfExport_IsEnabledExactlyWhenThePlugInFileExists()
        {
            var manager = new ExportManager { PlugInFilename = Path.GetTempFileName() };
            Assert.True(manager.IsExportToPdfEnabled);

            File.Delete(manager.PlugInFilename);
            Assert.False(manager.IsExportToPdfEnabled);
        }

        [Fact]
        public void ExcelExport_IsOffWhereExcelIsNotRegistered()
        {
            var manager = new ExportManager { PlugInFilename = Path.GetTempFileName() };
            try
            {
                Assert.False(manager.IsExportToExcelEnabled);
            }
            finally
            {
                // Deletes the temporary file even when the assertion fails.
                File.Delete(manager.PlugInFilename);
            }
        }
    }
}
