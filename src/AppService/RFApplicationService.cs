/*
 * Keeps a process-wide list of application windows and reaches services through the workspace view
 * model of whichever registered WPF window is active. RegisterWindow and UnRegisterWindow maintain
 * the list. ApplicationWindows and ActiveAppWindow re-query it on every read. The service
 * accessors then ask that window for a service by type. Error logging, machine paths, the main UI
 * thread and its dispatcher, and the view presenter are shared static state. The presenter must be
 * assigned before it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.VersionIndependent.Utilities.Logging;

namespace VALNEVIK.Huxley.RF.Core.Services.AppService
{
	public static class RFApplicationService
    {
	    /// <summary>
	    /// Shared by both LogError overloads; created once when the class is first used.
	    /// </summary>
	    private static readonly RFLogService LogService = new RFLogService();

        public static void RegisterWindow(IRFApplicationWindow window)
        {
            // A window is added at most once, so a single UnRegisterWindow call removes it
            // completely; removing a window that is not registered does nothing.
            if (!RegisteredWindows.Contains(window))
            {
                RegisteredWindows.Add(window);
            }
        }

        public static void UnRegisterWindow(IRFApplicationWindow window)
        {
            RegisteredWindows.Remove(window);
        }

        public static IEnumerable<IRFApplicationWindow> ApplicationWindows
        {
            // Registered objects that are not WPF Windows stay in the list but are left out here,
            // and so can never be the active window.
            get { return RegisteredWindows.Where(w => w is Window); }
        }
        private static IUIViewPresenter _uiViewPresenter;

        private static readonly List<IRFApplicationWindow> RegisteredWindows = new List<IRFApplicationWindow>();

        public static IRFApplicationWindow ActiveAppWindow
        {
            // SingleOrDefault returns null when no window is active, but throws
            // InvalidOperationException if two or more registered windows report IsActive at once.
            get { return ApplicationWindows != null ? ApplicationWindows.SingleOrDefault(w => w.IsActive) : null; }
        }
        
        /// <summary>
        /// Returns null when there is no active window, when it has no workspace view model, or
        /// when the service it returns is not an S. Each ActiveAppWindow read re-runs the search.
        /// </summary>
        public static S GetRFService<S>() where S : class, IRFService
        {
            if (ActiveAppWindow != null && ActiveAppWindow.WorkspaceViewModel != null)
            {
                return ActiveAppWindow.WorkspaceViewModel.GetService(typeof(S)) as S;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetRFService, this uses the given window rather than the active one; ownerWindow
        /// itself must not be null.
        /// </summary>
        public static IRFCommandService GetCommandService(IRFApplicationWindow ownerWindow)
        {
            if (ownerWindow.WorkspaceViewModel != null)
            {
                return ownerWindow.WorkspaceViewModel.GetService(typeof(IRFCommandService)) as IRFCommandService;
            }
            return null;
        }

        /// <summary>
        /// Resolved against the window active at the moment of reading, so callers may get null or
        /// a different window's service on each read.
        /// </summary>
        public static IRFCommandService CommandService
	    {
	        get { return GetRFService<IRFCommandService>(); }
	    }

	    public static IRFComponentSelectionService SelectionService
	    {
	        get { return GetRFService<IRFComponentSelectionService>(); }
	    }

		/// <summary>
		/// Plain settable values; nothing in this class fills them in.
		/// </summary>
		public static string LocalMachineAllUsersApplicationDataPath { get; set; }
		public static string LocalMachineReportsDataPath { get; set; }
		public static string LocalMachineCustomReportsPath { get; set; }
		public static string LocalMachineSpreadsheetsPath { get; set; }
		public static string LocalMachineFormsPath { get; set; }
		public static string LocalMachineCustomFormsPath { get; set; }

		public static void LogError(Exception ex)
		{
			LogService.LogError(ex);
		}

		public static void LogError(string message, Exception exception)
		{
			// The arguments are passed to RFLogService in the opposite order: exception first,
			// then message.
			LogService.LogError(exception, message);
		}

		/// <summary>
		/// Must run on the UI thread itself: Dispatcher.CurrentDispatcher belongs to the calling
		/// thread, not to mainUiThread. A null argument leaves both properties unchanged.
		/// </summary>
		public static void SetMainUIThread(Thread mainUiThread)
		{
			if (mainUiThread == null)
			{
				return;
			}
			MainUIThread = mainUiThread;
			MainUIDispatcher = Dispatcher.CurrentDispatcher;

		}

		public static Thread MainUIThread { get; private set; }
		public static Dispatcher MainUIDispatcher { get; private set; }

		/// <summary>
		/// Each window is closed through its own dispatcher, because a window may only be touched
		/// from the thread that created it. The windows are copied first, as a window that closes
		/// may unregister itself.
		/// </summary>
		public static void ReleaseResourcesForPreviousSecondaryThread()
		{
			foreach (var window in ApplicationWindows.OfType<Window>().ToList())
			{
				if (window != null)
				{
					//manages elements bound in the thread (UI) where created
					var dispatcher = window.Dispatcher;
					if (dispatcher != null)
					{
						// Invoke blocks until the close has run on the window's own thread.
						dispatcher.Invoke(DispatcherPriority.Normal, new Action(window.Close));
					}
				}
			}
		}

		public static int ReportDesignTimeRecordsToLoad {get { return 30; }}

		/// <summary>
		/// Assigning null makes the next read throw again.
		/// </summary>
		public static IUIViewPresenter UIViewPresenter
		{
			get
			{
				if (_uiViewPresenter == null)
				{
					throw new InvalidOperationException("RF Framework in not initialised!");
				}
				return _uiViewPresenter;
			}
			set
			{
				_uiViewPresenter = value;

			}
		}
    }

	/// <summary>
	/// The plain overload ignores a null logger and swallows any failure while logging. The message
	/// overload has neither guard, so a logging failure reaches its caller.
	/// </summary>
	internal class RFLogService
	{
		readonly ILogger _logger = LogManager.GetCurrentClassLogger();

		public void LogError(Exception ex)
		{
			try
			{
				if (_logger != null)
				{
					_logger.ErrorException(ex);
				}
			}
			// ReSharper disable once EmptyGeneralCatchClause
			catch
			{
			}
		}

		public void LogError(Exception exception, string message)
		{
			_logger.ErrorException(message, exception);
		}
	}
}
