using System;
using System.Windows;
using System.Windows.Input;

namespace VALNEVIK.Huxley.RF.Core.Services.AppService
{
    /// <summary>
    /// Implements an override of the <see cref="Mouse.OverrideCursor"/> property. 
    /// The class can be used to override the the original Cursor with any of the other available overlapping instance.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The class should ideally be used with a using statement to ensure correct disposal and reset of the <see cref="Mouse.OverrideCursor"/> property 
    /// to its original value.
    /// </para>
    /// <para>
    /// 
    /// This class works in WPF applications for controlling the  the <see cref="Mouse.OverrideCursor"/> property.
    /// </para>
    /// </remarks>
    public class AutoCursorManager : IDisposable
    {
        #region Nested Types

        /// <summary>
        /// Types of cursor to use when the Cursor is overriden
        /// </summary>
        public enum CursorTypes
        {
            /// <summary>
            /// No override is required.
            /// </summary>
            Default = 0,

            /// <remarks>
            ///Use <see cref="Cursors.AppStarting"/> to override the cursor, which is 
            /// normally a busy pointer with a small mouse arrow sign next to it.
            /// </remarks>
            BackgroundBusy = 1,

            /// <remarks>
            ///Use <see cref="Cursors.Wait"/> to override the cursor (this is the one
            /// normally used while something is busy.
            /// </remarks>
            Busy = 2,
        }

        #endregion Nested Types

        #region Public Constructors

        ///<summary>
        /// Initialize a new <see cref="AutoCursorManager"/> object and automatically set
        /// the <see cref="Mouse.OverrideCursor"/> value.
        ///</summary>
        public AutoCursorManager(bool enabled = true)
            : this(CursorTypes.BackgroundBusy, enabled)
        {
        }

        ///<summary>
        /// Initialize a new <see cref="AutoCursorManager"/> object and automatically set
        /// the <see cref="Mouse.OverrideCursor"/>.
        ///</summary>
        ///<param name="cursorType">Type of cursor to use.</param>
        public AutoCursorManager(CursorTypes cursorType, bool enabled = true)
        {
            if (enabled)
            {
                // None stands for "no override", so CursorTypes.Default leaves the cursor
                // untouched and Dispose then does nothing.
                Cursor cursor = Cursors.None;

                switch (cursorType)
                {
                    case CursorTypes.BackgroundBusy:
                        cursor = Cursors.AppStarting;
                        break;
                    case CursorTypes.Busy:
                        cursor = Cursors.Wait;
                        break;
                }

                if (cursor != Cursors.None)
                {
                    // The previous override is saved, so nested managers each put back what was
                    // there before them.
                    OriginalCursor = Mouse.OverrideCursor;

                    if (Mouse.OverrideCursor != cursor)
                        Mouse.OverrideCursor = cursor;

                    // This is set even when the cursor was already in place, so Dispose still puts
                    // back the saved value.
                    IsCursorChanged = true;
                }
            }
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Dispose this objwct adn reset the <see cref="Mouse.OverrideCursor"/> to its
        /// original value.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
                return;

            // Dispose puts back the cursor that was saved when this manager was created. An
            // override set later by other code is lost.
            if (IsCursorChanged && Mouse.OverrideCursor != OriginalCursor)
                Mouse.OverrideCursor = OriginalCursor;

            // Later calls to Dispose return straight away, so disposing twice does not change the
            // cursor again.
            IsDisposed = true;
        }

        #endregion Public Methods

        #region Private Fields

        private Cursor OriginalCursor = null;
        private bool IsCursorChanged = false;
        private bool IsDisposed = false;

        #endregion Private Fields
    }
}
