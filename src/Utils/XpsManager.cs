/*
 * Renders WPF paged or fixed documents to XPS, either as an in-memory byte array or as a file on
 * disk. Both in-memory overloads only decide how to call the writer and pass that call as a
 * delegate to one private helper, which owns the package and its cleanup. The print ticket goes to
 * the writer only when one is supplied. After every write the XPS document is closed and the
 * current dispatcher is run at idle priority.
 */
namespace VALNEVIK.Huxley.RF.Core.Services.Utils
{
    using System;
    using System.IO;
    using System.IO.Packaging;
    using System.Linq;
    using System.Printing;
    using System.Windows.Documents;
    using System.Windows.Threading;
    using System.Windows.Xps;
    using System.Windows.Xps.Packaging;

    public class XpsManager
    {
        public static byte[] ConvertToXps(DocumentPaginator paginator, PrintTicket printTicket = null)
        {
            return ConvertToXps(writer =>
            {
                if (printTicket != null)
                {
                    writer.Write(paginator, printTicket);
                }
                else
                {
                    writer.Write(paginator);
                }
            });
        }

        public static byte[] ConvertToXps(FixedDocument fixedDocument, PrintTicket printTicket = null)
        {
            return ConvertToXps(writer =>
            {
                if (printTicket != null)
                {
                    writer.Write(fixedDocument, printTicket);
                }
                else
                {
                    writer.Write(fixedDocument);
                }
            });
        }

        /// <summary>
        /// The package is built over a new memory stream, and the bytes are read only after the
        /// package's using block ends, so the package has been closed and its parts flushed before
        /// ToArray copies them.
        /// </summary>
        private static byte[] ConvertToXps(Action<XpsDocumentWriter> write)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (var package = Package.Open(stream, FileMode.Create))
                {
                    var xpsDoc = new XpsDocument(package);
                    try
                    {
                        var writer = XpsDocument.CreateXpsDocumentWriter(xpsDoc);
                        write(writer);
                    }
                    finally
                    {
                        // Closing in finally releases the document even when the write throws, and
                        // the exception still reaches the caller.
                        xpsDoc.Close();
                        FreeMemory();
                    }
                }
                return stream.ToArray();
            }
        }

        public static void SaveAsXpsFile(string fileName, DocumentPaginator paginator, PrintTicket printTicket)
        {
            // Any existing file is deleted first so the writer starts from a new package instead
            // of the old file's contents.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            var xpsDoc = new XpsDocument(fileName, FileAccess.ReadWrite);
            try
            {
                var writer = XpsDocument.CreateXpsDocumentWriter(xpsDoc);
                writer.Write(paginator, printTicket);
            }
            finally
            {
                xpsDoc.Close();
                FreeMemory();
            }
        }

        /// <summary>
        /// Synchronously invokes an empty callback at SystemIdle priority, so the call returns only
        /// after pending higher-priority dispatcher work has run.
        /// </summary>
        private static void FreeMemory()
        {
            Dispatcher.CurrentDispatcher.Invoke(
                DispatcherPriority.SystemIdle, new DispatcherOperationCallback(arg => null), null);
        }
    }
}
