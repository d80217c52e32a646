/*
 * Abstract paginator that turns an IRFDocument into printable pages. A subclass fills one
 * FlowDocument with the body, and an internal paginator splits it to the document's actual size.
 * Each requested page is rebuilt as layered visuals: background, watermark, header, body slice and
 * footer. Header and footer are laid out afresh for every page. TotalPages forces the internal
 * page count to be computed; PageCount only reports it.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;


namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public abstract class RFDocumentPaginator : DocumentPaginator
	{
		/// <summary>
		/// A value of -1 means the total has not been computed yet.
		/// </summary>
		private int _totalPageCount = -1;
		private readonly RFDocumentPaginatorSource DocPaginatorSource;
		private DocumentPaginator internalPaginator;
		private FlowDocument printableDocument;

		public RFDocumentPaginator(RFDocumentPaginatorSource docPaginatorSource, IRFDocument rfDocument)
		{
			DocPaginatorSource = docPaginatorSource;
			RFDocument = rfDocument;
			printableDocument = new FlowDocument();
			printableDocument.PageWidth = RFDocument.ActualSize.Width;
			printableDocument.PageHeight = RFDocument.ActualSize.Height;
			// Making the column as wide as the page keeps FlowDocument from splitting each page
			// into several columns.
			printableDocument.ColumnWidth = rfDocument.ActualSize.Width;
			PageSize = RFDocument.ActualSize;

			// Runs inside the base constructor, so a subclass's CreateDocumentBody runs before
			// that subclass's own constructor body and cannot rely on fields set there.
			CreateDocument();

			internalPaginator = ((IDocumentPaginatorSource)printableDocument).DocumentPaginator;
			internalPaginator.PageSize = PageSize;
		}

		private void CreateDocument()
		{
			CreateDocumentBody(printableDocument);
		}

		protected abstract void CreateDocumentBody(FlowDocument printableDoc);
		protected virtual void CreateWatermark(DrawingContext dtx)
		{ }

		protected virtual void CreateDocumentHeader(FlowDocument page)
		{ }

		protected virtual void CreateDocumentFooter(FlowDocument page, int pageNum)
		{ }

		protected IRFDocument RFDocument { get; private set; }

		public override DocumentPage GetPage(int pageNumber)
		{
			// Asks the internal paginator for the body slice; pageNumber is zero-based.
			var pagePreview = internalPaginator.GetPage(pageNumber);
			var pageVisual = new ContainerVisual();

			// Background colour
			var backgroundVisual = new DrawingVisual();
			using (DrawingContext dc = backgroundVisual.RenderOpen())
			{
				dc.DrawRectangle(RFDocument.PageColor, null,
					 new Rect(0, 0, RFDocument.ActualSize.Width + 30, RFDocument.ActualSize.Height));
			}
			// Children added later draw on top, so the body and footer cover the watermark and
			// background.
			pageVisual.Children.Add(backgroundVisual);

			// Watermark
			DrawingVisual watermarkVisual = new DrawingVisual();
			using (DrawingContext dc = watermarkVisual.RenderOpen())
			{
				CreateWatermark(dc);
			}
			pageVisual.Children.Add(watermarkVisual);

			// Header
			var headerDocument = new FlowDocument();
			CreateDocumentHeader(headerDocument);
			var dpHeader = ((IDocumentPaginatorSource)headerDocument).DocumentPaginator;
			// Each header is a new FlowDocument at full page size, and only its first page is
			// used, so content that overflows one page is dropped.
			dpHeader.PageSize = PageSize;

			if (dpHeader != null)
			{
				var dpHeaderPage = dpHeader.GetPage(0);
				var dpHeaderVisual = dpHeaderPage.Visual as DrawingVisual;
				pageVisual.Children.Add(dpHeaderVisual);
			}

			// Specific Body (Table)
			pageVisual.Children.Add(pagePreview.Visual);

			// Footer
			var footerDocument = new FlowDocument();
			// The same zero-based pageNumber is passed to the footer, so numbering shown to users
			// must add one.
			CreateDocumentFooter(footerDocument, pageNumber);
			var dpFooter = ((IDocumentPaginatorSource)footerDocument).DocumentPaginator;
			dpFooter.PageSize = PageSize;

			if (dpFooter != null)
			{
				var dpFooterPage = dpFooter.GetPage(0);
				var dpFooterVisual = dpFooterPage.Visual as DrawingVisual;
				pageVisual.Children.Add(dpFooterVisual);
			}

			// Return newly combined page
			return new DocumentPage(pageVisual, PageSize, Rect.Empty, Rect.Empty);
		}

		private Rect Move(Rect rect)
		{
			if (rect.IsEmpty)
			{
				return rect;
			}
			// Shifts a rectangle by the document's left and top margins; an empty rectangle is
			// returned as it is.
			return new Rect(rect.Left + RFDocument.PageMargin.Left,
								 rect.Top + RFDocument.PageMargin.Top, rect.Width,
								 rect.Height);
		}

		public override bool IsPageCountValid
		{
			get { return internalPaginator.IsPageCountValid; }
		}

		public override int PageCount
		{ get { return internalPaginator.PageCount; } }

		public int TotalPages
		{
			get
			{
				// Recomputes when no total is cached or when the internal count has become
				// invalid, then caches the result.
				if (_totalPageCount < 0 || !internalPaginator.IsPageCountValid)
				{
					internalPaginator.ComputePageCount();
					_totalPageCount = internalPaginator.PageCount;
				}

				return _totalPageCount;
			}
		}

		public override Size PageSize { get; set; }

		/// <summary>
		/// Returns the source given to the constructor.
		/// </summary>
		public override IDocumentPaginatorSource Source
		{
			get { return DocPaginatorSource; }
		}
	}
}
