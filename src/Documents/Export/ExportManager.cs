/*
 * Decides which exports can be offered. PDF needs only the export plug-in file next to this
 * assembly. Excel also needs the Excel.Application class registered on the machine.
 */
using System.IO;
using Microsoft.Win32;


namespace VALNEVIK.Huxley.RF.Core.Services.Documents.Export
{
    public class ExportManager : IExportManager
	{
		private string LocalPath;
		public ExportManager()
		{
			LocalPath = Path.GetDirectoryName(GetType().Assembly.Location);
			// Defaults to the assembly's own folder; callers can set PlugInFilename later to look
			// elsewhere.
			PlugInFilename = Path.Combine(LocalPath, "Huxley.RF.Extension.Export.dll");
		}
		public bool IsExportToExcelEnabled { get { return IsPlugInAvailable && IsExcelInstalled; } }
		public bool IsExportToPdfEnabled { get { return IsPlugInAvailable; } }
		public string PlugInFilename { get; set; }

		/// <summary>
		/// Checked on every read, so adding or removing the file changes the answer at once.
		/// </summary>
		private bool IsPlugInAvailable { get { return File.Exists(PlugInFilename); } }

		private bool IsExcelInstalled
		{
			get
			{
				using (RegistryKey classesRoot = Registry.ClassesRoot)
				{
					using (RegistryKey excelKey = classesRoot.OpenSubKey("Excel.Application"))
					{
						// The existence of the key under HKEY_CLASSES_ROOT is taken as Excel being
						// installed; the key is not otherwise read.
						return (excelKey != null);
					}
				}
			}
		}

		private static IExportManager _Instance;
		public static IExportManager Instance { get { return _Instance ?? (_Instance = new ExportManager()); } }
	}
}
