/*
 * A bounded undo history of at most ten action sets, newest last. Add appends and trims the
 * oldest, with CurrentStep indexing the newest set. Undo runs that set's actions and removes it.
 * Reset cleans every set and empties the history. The CreateSimpleUndo helpers wrap one delegate
 * or a list of actions into a set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Undo;

namespace VALNEVIK.Huxley.RF.Core.Services.Undo
{
    public class UndoManager : IUndoManager
    {
        private const int MaxSteps = 10;

        /// <summary>
        /// The argument is only the initial capacity; the limit is enforced in Add.
        /// </summary>
        private readonly List<IUndoActionsSet> _stackList = new List<IUndoActionsSet>(MaxSteps);
        /// <summary>
        /// -1 means the history is empty; otherwise it is the index of the newest set.
        /// </summary>
        public int CurrentStep = -1;

        public int Count
        {
            get
            {
                return _stackList.Count;
            }
        }

        public void Add(IUndoActionsSet item)
        {
            _stackList.Add(item);
            // The 11th Add removes index 0, so the list stays at ten.
            while (_stackList.Count > MaxSteps)
            {
                _stackList.RemoveAt(0);
            }

            // Capped at MaxSteps - 1: after ten adds it is 9, and an 11th add leaves it at 9,
            // still the newest set.
            if (CurrentStep + 1 < MaxSteps)CurrentStep += 1;
        }

        /// <summary>
        /// Undo Last Action in the Stack
        /// </summary>
        public void Undo()
        {
            // Each action is cast to RFUndoAction, so another IRFUndoAction type throws
            // InvalidCastException. With an empty history, CurrentStep is -1 and the indexer
            // throws ArgumentOutOfRangeException.
            foreach (RFUndoAction action in _stackList[CurrentStep].UndoActions)
            {
                action.Undo();
            }
            _stackList.RemoveAt(CurrentStep);
            // Undoing the only set moves CurrentStep from 0 to -1, back to the empty state.
            if (CurrentStep >= 0)CurrentStep -= 1;
        }

        public void Reset()
        {
            foreach (var entry in _stackList)
            {
                // Cleaning nulls each action's delegate before the list is dropped.
                entry.Clean();
            }
            _stackList.Clear();
            CurrentStep = -1;
        }

        public void CreateSimpleUndo(UndoModes undoMode, Action action)
        {
            var actions = new List<RFUndoAction>();
            var undoAction = new RFUndoAction {Undo = action};
            actions.Add(undoAction);
            CreateSimpleUndoList(undoMode, actions);
        }

        public void CreateSimpleUndoList(UndoModes undoMode, IEnumerable<IRFUndoAction> actions)
        {
            // An empty list adds nothing.
            if (actions.Count() < 1) return;
            // The caller's sequence is stored by reference, so a later Clean empties that same
            // list.
            var undoSet = new UndoActionsSet(undoMode) {UndoActions = actions};
            Add(undoSet);
        }
    }

    public class UndoActionsSet : IUndoActionsSet
    {
        public UndoModes UndoMode { get; set; }
        public IEnumerable<IRFUndoAction> UndoActions { get; set; }

        public UndoActionsSet(UndoModes undoMode)
        {
            UndoMode = undoMode;
        }
        public void Clean()
        {
            foreach (IRFUndoAction action in UndoActions)
            {
                action.Clean();
            }
            // Only sequences that implement IList are emptied; others are just left with cleaned
            // actions.
            if ((UndoActions as System.Collections.IList) != null)
                (UndoActions as System.Collections.IList).Clear();
        }
    }

    public class RFUndoAction : IRFUndoAction
    {
        public Action Undo { get; set; }

        public void Clean()
        {
            // After this, calling Undo on the action throws NullReferenceException.
            Undo = null;
        }
    }
}
