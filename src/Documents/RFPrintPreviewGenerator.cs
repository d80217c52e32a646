using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	/// <summary>
	/// Abstract builder for a print preview. GetDocument asks the subclass for pages and has it
	/// render header, body and footer in that order. It then wraps each page in a FixedPage and
	/// PageContent to form a new FixedDocument. RenderPages later numbers the pages and runs the
	/// per-page hooks.
	/// </summary>
	public abstract class RFPrintPreviewGenerator
	{
		public IRFDocument RFDocument { get; set; }
		public FixedDocument Document { get; private set; }
		public IEnumerable<RFPrintPage> Pages { get; private set; }


		protected RFPrintPreviewGenerator(IRFDocument rfDocument)
		{
			RFDocument = rfDocument;
		}

		private void PreparePrintPages()
		{
			// Pages is replaced on each call; if CreatePages returns null, no rendering runs.
			Pages = CreatePages();
			if (Pages != null)
			{
				RenderHeader();
				RenderBody();
				RenderFooter();
			}
		}

		protected abstract IEnumerable<RFPrintPage> CreatePages();
		protected abstract void RenderHeader();
		protected abstract void RenderFooter();
		protected abstract void RenderBody();

		public virtual FixedDocument GetDocument()
		{
			return GetDocument(null);
		}

		public virtual FixedDocument GetDocument(Size? byThisSize)
		{
			PreparePrintPages();
			Document = new FixedDocument();

			if (!byThisSize.HasValue)
			{
				// Without an explicit size, the document's own page size is used.
				byThisSize = RFDocument.PageSize;
			}

			Document.DocumentPaginator.PageSize = byThisSize.Value;

			// A null page list yields an empty document.
			foreach (RFPrintPage page in Pages ?? Enumerable.Empty<RFPrintPage>())
			{
				PageContent pageContent = new PageContent();

				FixedPage fixedPage = new FixedPage();
				// A page still held by a FixedPage from an earlier call is detached first, since a
				// WPF element can have only one parent.
				if (page.Parent != null && page.Parent is FixedPage)
				{
					(page.Parent as FixedPage).Children.Remove(page);
				}
				// Pages are always sized from RFDocument.PageSize; byThisSize only sets the
				// paginator's page size.
				page.Height = RFDocument.PageSize.Height;
				page.Width = RFDocument.PageSize.Width;
				fixedPage.Children.Add(page);

				((IAddChild)(pageContent)).AddChild(fixedPage);
				Document.Pages.Add(pageContent);
			}

			return Document;
		}

		public virtual void RenderPages()
		{
			// Works on the pages from the last GetDocument call, and does nothing before one.
			// Indexes are zero-based, and OnPageRenderingCompleted runs only when there is at
			// least one page.
			if (Pages != null)
			{
				if (Pages.Count() > 0)
				{
					int pageIndex = 0;
					foreach (RFPrintPage page in Pages)
					{
						page.PageIndex = pageIndex;
						page.TotalPageCount = Pages.Count();
						OnPageRendering(pageIndex, page);
						pageIndex++;
					}

					OnPageRenderingCompleted();
				}
			}
		}

		protected virtual void OnPageRendering(int pageIndex, RFPrintPage page)
		{
			if (page != null)
			{
				// By default places the assigned visuals, then marks the page for redraw.
				page.RenderPrintPage();
				page.InvalidateVisual();
			}
		}

		protected virtual void OnPageRenderingCompleted()
		{
		}
	}
}
