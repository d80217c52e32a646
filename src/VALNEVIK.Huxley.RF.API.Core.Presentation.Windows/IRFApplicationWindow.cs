using System;

namespace VALNEVIK.Huxley.RF.API.Core.Presentation.Windows
{
    /// <summary>
    /// A window of the host program, registered with the application service.
    /// </summary>
    public interface IRFApplicationWindow
    {
        bool IsActive { get; }

        /// <summary>
        /// Gives the services of the window's workspace.
        /// </summary>
        IServiceProvider WorkspaceViewModel { get; }
    }
}
