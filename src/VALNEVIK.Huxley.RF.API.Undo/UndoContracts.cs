using System.Collections.Generic;

namespace VALNEVIK.Huxley.RF.API.Undo
{
    /// <summary>
    /// A history of undo steps.
    /// </summary>
    public interface IUndoManager
    {
    }

    /// <summary>
    /// One undo step: the actions it runs, and the clean-up that drops them.
    /// </summary>
    public interface IUndoActionsSet
    {
        IEnumerable<IRFUndoAction> UndoActions { get; }

        void Clean();
    }

    /// <summary>
    /// A single action of an undo step.
    /// </summary>
    public interface IRFUndoAction
    {
        void Clean();
    }

    /// <summary>
    /// The kind of change that an undo step reverts.
    /// </summary>
    public enum UndoModes
    {
    }
}
