/*
 * Runs a console walk-through of the report services: it formats an account number, records two
 * title changes as undo steps and undoes one, scales a page size, prints which export formats are
 * enabled and logs an error. Each step prints its result, and the trace listener added first sends
 * the logged error to the console as well.
 */
using System;
using System.Diagnostics;
using System.Windows;
using VALNEVIK.Huxley.RF.API.Undo;
using VALNEVIK.Huxley.RF.Core.Services.AppService;
using VALNEVIK.Huxley.RF.Core.Services.Data;
using VALNEVIK.Huxley.RF.Core.Services.Documents;
using VALNEVIK.Huxley.RF.Core.Services.Documents.Export;
using VALNEVIK.Huxley.RF.Core.Services.Undo;

namespace VALNEVIK.Huxley.RF.Core.Services.Example
{
    /// <summary>
    /// Uses the parts of the library that load no WPF type, as a host program does.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Trace.Listeners.Add(new ConsoleTraceListener());

            var accountNumber = Formatter.Instance.AccountNumber(2, 45);
            Console.WriteLine("Account number: " + accountNumber);
            // Level 2 adds three spaces, giving '   2-0045'.
            Console.WriteLine("At level 2:     '" + Formatter.Instance.PaddedAccountNumber(2, accountNumber) + "'");

            var title = "Sales";
            var undoManager = new UndoManager();
            foreach (var newTitle in new[] { "Sales by region", "Sales by region and month" })
            {
                // Copied before the change so each undo step restores the title it replaced.
                var oldTitle = title;
                undoManager.CreateSimpleUndo(default(UndoModes), () => title = oldTitle);
                title = newTitle;
            }
            Console.WriteLine("Title before undo: " + title);
            // Only the newest step runs, so the title goes back to "Sales by region".
            undoManager.Undo();
            Console.WriteLine("Title after undo:  " + title);

            // Each side is divided by 1.5, giving 533.33 x 400.
            var scaled = new Scaling(150).Scale(new Size(800, 600));
            Console.WriteLine("800 x 600 at 150 %: {0:0.##} x {1:0.##}", scaled.Width, scaled.Height);

            Console.WriteLine("PDF export enabled:   " + ExportManager.Instance.IsExportToPdfEnabled);
            Console.WriteLine("Excel export enabled: " + ExportManager.Instance.IsExportToExcelEnabled);

            RFApplicationService.LogError("The example report could not be loaded", new InvalidOperationException("No data source"));
        }
    }
}
