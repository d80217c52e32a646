using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows;

namespace VALNEVIK.Huxley.RF.Core.Services.DocumentUtils
{
    /// <summary>
    /// A helper class for converting screen reports to a printable format
    /// </summary>
    public static class DocumentConversionFactory
    {

        /// <summary>
        /// Converts a User Interface control to a flow document
        /// </summary>
        /// <param name="uiContainer">The user interface control containing the elements to print</param>
        /// <returns></returns>
        public static FlowDocument ToFlowDocument(FrameworkElement uiContainer)
        {
            // The child count is read and discarded, and no document is built yet, so callers
            // always get null back.
            VisualTreeHelper.GetChildrenCount(uiContainer);
            return null;
        }

        /// <summary>
        /// A method to convert a <see cref="FlowDocument"/> to a <see cref="IDocumentPaginatorSource"/> for paginated printing
        /// </summary>
        /// <param name="flowDocument">The flow document to convert</param>
        /// <returns>the paginated document</returns>
        public static IDocumentPaginatorSource ToFixDocument(FlowDocument flowDocument)
        {
            return null;
        }

        /// <summary>
        /// Converts a text box control into a paragrpah
        /// </summary>
        /// <param name="textUIElement">The text box to convert</param>
        /// <returns></returns>
        private static Paragraph TextBoxToParagraph(TextBox textUIElement)
        {
            var paragraph = new Paragraph();

            // The margin and padding come from the TextBox itself and not from its inner text
            // host.
            CopyMarginAndPadding(textUIElement, paragraph);
            CopyAppearanceProperties(textUIElement, paragraph);

            // LineCount is -1 when the TextBox has no valid layout, so the loop then adds no runs.
            // Each visual line becomes its own Run, which keeps the on-screen line breaks.
            for (var i = 0; i < textUIElement.LineCount; i++)
            {
                var run = new Run(textUIElement.GetLineText(i));
                paragraph.Inlines.Add(run);
            }

            return paragraph;
        }


        /// <summary>
        /// Copies the visual appearance properties from the <see cref="Control"/> to the <see cref="Block"/> for scereen to printout conversion.
        /// </summary>
        /// <param name="fromControl">The source control to copy from</param>
        /// <param name="toTextBlock">The destination control to copy to.</param>
        private static void CopyAppearanceProperties(Control fromControl, Block toTextBlock)
        {
            toTextBlock.FontFamily = fromControl.FontFamily;
            toTextBlock.FontSize = fromControl.FontSize;
            toTextBlock.FontStretch = fromControl.FontStretch;
            toTextBlock.FontStyle = fromControl.FontStyle;
            toTextBlock.FontWeight = fromControl.FontWeight;
            // The brush instances are assigned directly, so the block and the control share the
            // same Foreground, Background and BorderBrush objects.
            toTextBlock.Foreground = fromControl.Foreground;
            toTextBlock.Background = fromControl.Background;
            toTextBlock.BorderBrush = fromControl.BorderBrush;
            // The BorderThickness only shows when the BorderBrush copied above is not null.
            toTextBlock.BorderThickness = fromControl.BorderThickness;
        }

        /// <summary>
        /// Copies the  margin and padding  from the <see cref="Control"/> to the <see cref="Block"/> for scereen to printout conversion.
        /// </summary>
        /// <param name="fromControl">The source control to copy from</param>
        /// <param name="toBlock">The destination control to copy to.</param>
        private static void CopyMarginAndPadding(Control fromControl, Block toBlock)
        {
            toBlock.Margin = fromControl.Margin;
            toBlock.Padding = fromControl.Padding;
        }
    }
}
