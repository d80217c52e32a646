/*
 * Tests RFApplicationService's static members using small local implementations of the window and
 * command service interfaces. It covers service lookup through a window's workspace, the error
 * thrown while no view presenter is set, error logging to Trace, and that passing null does not
 * clear the main UI thread.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Text;
using System.Threading;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.Core.Services.AppService;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class RFApplicationServiceTests
    {
        private class CommandService : IRFCommandService
        {
        }

        private class ApplicationWindow : IRFApplicationWindow
        {
            /// <summary>
            /// Settable properties let each test build a window with exactly the workspace it
            /// needs.
            /// </summary>
            public bool IsActive { get; set; }
            public IServiceProvider WorkspaceViewModel { get; set; }
        }

        /// <summary>
        /// Collects everything written to Trace so the test can search the logged text.
        /// </summary>
        private class RecordingTraceListener : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();

            public override void Write(string message)
            {
                Text.Append(message);
            }

            public override void WriteLine(string message)
            {
                Text.AppendLine(message);
            }
        }

        [Fact]
        public void GetCommandService_ComesFromTheWindowsWorkspace()
        {
            var commandService = new CommandService();
            // ServiceContainer is an IServiceProvider, so it can act as the window's workspace,
            // and the test expects the same registered instance back.
            var workspace = new ServiceContainer();
            workspace.AddService(typeof(IRFCommandService), commandService);

            var window = new ApplicationWindow { WorkspaceViewModel = workspace };

            Assert.Same(commandService, RFApplicationService.GetCommandService(window));
        }

        [Fact]
        public void UIViewPresenter_ThrowsBeforeOneIsSet()
        {
            // Relies on no presenter having been set earlier in the process, since the property is
            // static.
            Assert.Throws<InvalidOperationException>(() => RFApplicationService.UIViewPresenter);
        }

        [Fact]
        public void LogError_WritesTheMessageToTrace()
        {
            var listener = new RecordingTraceListener();
            Trace.Listeners.Add(listener);
            try
            {
                RFApplicationService.LogError("Report failed to load", new InvalidOperationException("boom"));
            }
            finally
            {
                // Removed in finally so the listener stops collecting output from later tests.
                Trace.Listeners.Remove(listener);
            }

            Assert.Contains("Report failed to load", listener.Text.ToString());
            Assert.Contains("boom", listener.Text.ToString());
        }

        [Fact]
        public void SetMainUIThread_WithNull_KeepsTheThread()
        {
            RFApplicationService.SetMainUIThread(Thread.CurrentThread);

            RFApplicationService.SetMainUIThread(null);

            Assert.Same(Thread.CurrentThread, RFApplicationService.MainUIThread);
        }
    }
}
