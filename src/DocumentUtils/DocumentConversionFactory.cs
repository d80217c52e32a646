using System;
using System.IO;
using System.IO.Packaging;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Xps.Packaging;
using VALNEVIK.Huxley.RF.Core.Services.Utils;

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
            var flowDocument = new FlowDocument();
            AddTextBoxParagraphs(uiContainer, flowDocument);
            return flowDocument;
        }

        /// <summary>
        /// Walks the visual tree under the element and adds a paragraph for each text box, in tree order
        /// </summary>
        /// <param name="element">The element whose children are walked</param>
        /// <param name="flowDocument">The document that gets the paragraphs</param>
        private static void AddTextBoxParagraphs(DependencyObject element, FlowDocument flowDocument)
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                var textBox = child as TextBox;
                if (textBox != null)
                {
                    flowDocument.Blocks.Add(TextBoxToParagraph(textBox));
                }
                else
                {
                    AddTextBoxParagraphs(child, flowDocument);
                }
            }
        }

        /// <summary>
        /// A method to convert a <see cref="FlowDocument"/> to a <see cref="IDocumentPaginatorSource"/> for paginated printing
        /// </summary>
        /// <param name="flowDocument">The flow document to convert</param>
        /// <returns>the paginated document</returns>
        public static IDocumentPaginatorSource ToFixDocument(FlowDocument flowDocument)
        {
            var xpsBytes = XpsManager.ConvertToXps(((IDocumentPaginatorSource)flowDocument).DocumentPaginator);
            var package = Package.Open(new MemoryStream(xpsBytes), FileMode.Open, FileAccess.Read);
            var packageUri = new Uri("pack://" + Guid.NewGuid() + ".xps");
            PackageStore.AddPackage(packageUri, package);
            var xpsDocument = new XpsDocument(package, CompressionOption.Maximum, packageUri.AbsoluteUri);
            return xpsDocument.GetFixedDocumentSequence();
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
        /// <param name="toBlock">The destination control to copy to.</param>
        private static void CopyAppearanceProperties(Control fromControl, Block toBlock)
        {
            toBlock.FontFamily = fromControl.FontFamily;
            toBlock.FontSize = fromControl.FontSize;
            toBlock.FontStretch = fromControl.FontStretch;
            toBlock.FontStyle = fromControl.FontStyle;
            toBlock.FontWeight = fromControl.FontWeight;
            // The brush instances are assigned directly, so the block and the control share the
            // same Foreground, Background and BorderBrush objects.
            toBlock.Foreground = fromControl.Foreground;
            toBlock.Background = fromControl.Background;
            toBlock.BorderBrush = fromControl.BorderBrush;
            // The BorderThickness only shows when the BorderBrush copied above is not null.
            toBlock.BorderThickness = fromControl.BorderThickness;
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
