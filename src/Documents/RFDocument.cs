/*
 * Models a printable page document made of typed parts, each holding controls that may be printed.
 * The document exposes the page's media size, margins, colour and orientation, and parts point
 * back to the document that owns them.
 */
namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
    using System.Collections.Generic;
    using System.Printing;
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Windows.Xps;
    using System.Windows.Xps.Packaging;
    using VALNEVIK.Huxley.RF.API.Reports.Views;

    public interface IRFDocument : ISeparatePages
    {
        PageMediaSizeName PageSizeName { get; }
        PageMediaSize PageMediaSize { get; }
        Size PageSize { get; }
        Thickness PageMargin { get; }
        bool IsProcessed { get; }
        /// <summary>
        /// Parts are kept as a sequence, so each part's PartType tells them apart; more than one
        /// part may share a type.
        /// </summary>
        IEnumerable<IRFDocumentPart> DocumentParts { get; }
        void SaveMe();
        Brush PageColor { get; }
        PageOrientation Orientation { get; }
        Size ActualSize { get; }
        /// <summary>
        /// The only settable member, so callers can change whether pages are split without
        /// rebuilding the document.
        /// </summary>
        bool IsSeparatePagesDesired { get; set; }
    }

    public enum DocumentPartType
    {
        Header = 0,
        Body = 1,
        Footer = 2,
        TopMarginArea = 3,
        BottomMarginArea = 4,
        LeftMarginArea = 5,
        RightMarginArea = 6,
        SubView = 7
    }

    /// <summary>
    /// Selects the pages on which a control is printed; None is zero and therefore the default
    /// value of an unset field.
    /// </summary>
    public enum DocumentControlRepeatPolicy
    {
        None = 0,
        FirstPageOnly = 1,
        EveryPage = 2,
        LastPageOnly = 3
    }

    public interface IRFDocumentPart
    {
        DocumentPartType PartType { get; }
        Size PartSize { get; }
        /// <summary>
        /// Back-reference from a part to the document that contains it.
        /// </summary>
        IRFDocument ParentPage { get; }
        IEnumerable<IRFDocumentControl> PrintableControls { get; }
    }

    public interface IRFDocumentControl
    {
        DocumentControlRepeatPolicy RepeatPolicy { get; }
        bool IsPrintable { get; }
        bool PrintBorders { get; }
    }
}
