/*
 * One printable page as a WPF control. A border padded by the page margins holds a three-row grid:
 * header, a body that takes the remaining space, and footer. The constructor builds these parts,
 * then sizes them from RFPageSizeInfo. Callers assign HeaderVisual, BodyVisual and FooterVisual,
 * and RenderPrintPage places them in their containers. PageIndex and TotalPageCount are set by
 * RFPrintPreviewGenerator before rendering.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public class RFPrintPage : UserControl
	{
		/// <summary>
		/// ToHandleP13Footnote is true whenever this is set.
		/// </summary>
		public IRFControl P13Footnote = null;
		public bool IsP13FlagOn = false;
		public RFPrintPage(RFPageSizeInfo pageSizeInfo)
		{
			// The parts must exist before SetupPageSize writes their padding and heights.
			InitialiseComponents();

			PageSizeInfo = pageSizeInfo;
			SetupPageSize();

			Loaded += OnPrintPageLoaded;
		}

		private void SetupPageSize()
		{
			// With no size info, the page keeps default WPF sizing and zero padding.
			if (PageSizeInfo != null)
			{
				Width = PageSizeInfo.PageSize.Width;
				Height = PageSizeInfo.PageSize.Height;
				PART_OuterBorder.Padding = PageSizeInfo.PageMargin;
				// Fixed heights on the header and footer containers set the size of their Auto
				// rows; the body row gets whatever height remains.
				PART_HeaderContainer.Height = PageSizeInfo.HeaderHeight;
				PART_FooterContainer.Height = PageSizeInfo.FooterHeight;
				Background = Brushes.Transparent;
			}
		}

		/// <summary>
		/// Empty hook for subclasses, subscribed in the constructor.
		/// </summary>
		protected virtual void OnPrintPageLoaded(object sender, RoutedEventArgs e)
		{
		}


		private void InitialiseComponents()
		{
			PART_OuterBorder = new Border() { Background = Brushes.Transparent };

			// Set up the OuterGrid
			PART_OuterGrid = new Grid() { Background = Brushes.Transparent };
			PART_OuterGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
			PART_OuterGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
			PART_OuterGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

			// Set up HeaderContainer
			PART_HeaderContainer = new Grid();
			// Row 0 is the header, row 1 the body and row 2 the footer; the order children are
			// added does not change where they appear.
			PART_HeaderContainer.SetValue(Grid.RowProperty, 0);
			PART_HeaderContainer.Background = Brushes.Transparent;
			PART_OuterGrid.Children.Add(PART_HeaderContainer);

			// Set up FooterContainer
			PART_FooterContainer = new Grid();
			PART_FooterContainer.SetValue(Grid.RowProperty, 2);
			PART_FooterContainer.Background = Brushes.Transparent;
			PART_OuterGrid.Children.Add(PART_FooterContainer);

			// Set up the BodyContainer
			PART_BodyContainer = new Grid();
			PART_BodyContainer.SetValue(Grid.RowProperty, 1);
			PART_BodyContainer.Background = Brushes.Transparent;
			PART_OuterGrid.Children.Add(PART_BodyContainer);

			// Add the OuterGrid to the OuterBorder
			PART_OuterBorder.Child = PART_OuterGrid;

			Content = PART_OuterBorder;

		}

		protected Border PART_OuterBorder { get; private set; }

		protected Grid PART_OuterGrid { get; private set; }

		protected Grid PART_HeaderContainer { get; private set; }

		protected Grid PART_BodyContainer { get; private set; }

		protected Grid PART_FooterContainer { get; private set; }

		public RFPageSizeInfo PageSizeInfo { get; private set; }

		public UIElement HeaderVisual { get; set; }

		public UIElement FooterVisual { get; set; }

		public UIElement BodyVisual { get; set; }

		public virtual void RenderPrintPage()
		{
			if (HeaderVisual != null)
			{
				// Containers are cleared before adding, so rendering again replaces the old
				// content. A null visual leaves the earlier content in place.
				PART_HeaderContainer.Children.Clear();
				PART_HeaderContainer.Children.Add(HeaderVisual);
			}
			if (FooterVisual != null)
			{
				PART_FooterContainer.Children.Clear();
				PART_FooterContainer.Children.Add(FooterVisual);
			}
			if (BodyVisual != null)
			{
				PART_BodyContainer.Children.Clear();
				PART_BodyContainer.Children.Add(BodyVisual);
			}
		}

		public bool ToHandleP13Footnote { get { return P13Footnote != null; } }

		public int PageIndex { get; set; }

		public int TotalPageCount { get; set; }
	}
}
