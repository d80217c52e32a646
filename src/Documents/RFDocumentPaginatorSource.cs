/*
 * Abstract base whose subclasses supply the paginator.
 */
using System.Windows.Documents;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public abstract class RFDocumentPaginatorSource : IDocumentPaginatorSource
	{
		public abstract DocumentPaginator DocumentPaginator { get; }

		/// <summary>
		/// The document argument is not stored, so subclasses must keep it themselves.
		/// </summary>
		public RFDocumentPaginatorSource(IRFDocument rfDocument)
		{
		}

	}
}
