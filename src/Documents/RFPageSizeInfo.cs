/*
 * Page dimensions and margins with derived areas: the content area inside the margins, and the
 * body height left after the header and footer.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public class RFPageSizeInfo
	{
		public virtual Size PageSize { get; set; }

		public virtual Thickness PageMargin { get; set; }

		public Rect ContentArea
		{
			get
			{
				// For a 800×1000 page with 50 margins all round, this gives a rectangle at (50,50)
				// sized 700×900.
				return new Rect(PageMargin.Left, PageMargin.Top, PageSize.Width - PageMargin.Left - PageMargin.Right, PageSize.Height - PageMargin.Top - PageMargin.Bottom);
			}
		}

		public virtual double HeaderHeight { get; set; }

		public virtual double FooterHeight { get; set; }

		/// <summary>
		/// Continuing that example, a header of 100 and a footer of 50 leave 750; large enough
		/// header and footer values make it negative.
		/// </summary>
		public double BodyHeight { get { return ContentArea.Height - HeaderHeight - FooterHeight; } }
	}
}
