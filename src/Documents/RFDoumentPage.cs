/*
 * A DocumentPage built from a container visual. It passes size and content box straight through to
 * the base class, and has a settable margin. Every named region box is an empty rectangle at the
 * origin.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public class RFDoumentPage : DocumentPage
	{
		public override Size Size
		{
			get { return base.Size; }
		}

		public override Rect ContentBox
		{
			get { return base.ContentBox; }
		}

		public Thickness Margin { get; set; }

		public Rect HeaderBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public Rect FooterBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public Rect TopMarginBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public Rect BottomMarginBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public Rect LeftMarginBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public Rect RightMarginBox
		{
			get
			{
				return new Rect(0, 0, 0, 0);
			}
		}

		public RFDoumentPage(ContainerVisual visual)
			: base(visual)
		{
		}
	}
}
