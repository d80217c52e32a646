/*
 * Tests UndoManager's history. Undo runs only the newest step and removes it, and the history
 * keeps at most ten steps. An empty action list adds no step, Reset cleans every step and empties
 * the history, and Undo with no steps throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Undo;
using VALNEVIK.Huxley.RF.Core.Services.Undo;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class UndoManagerTests
    {
        [Fact]
        public void Undo_RunsOnlyTheNewestStep()
        {
            var undone = new List<string>();
            var manager = new UndoManager();
            manager.CreateSimpleUndo(default(UndoModes), () => undone.Add("first"));
            manager.CreateSimpleUndo(default(UndoModes), () => undone.Add("second"));

            manager.Undo();

            Assert.Equal(new[] { "second" }, undone);
            Assert.Equal(1, manager.Count);
        }

        [Fact]
        public void Add_KeepsTenSteps_AndUndoRunsTheNewest()
        {
            var undone = new List<int>();
            var manager = new UndoManager();
            for (var step = 1; step <= 11; step++)
            {
                // Copied on each pass because the for variable is shared by all passes, and
                // without the copy every action would add 12.
                var number = step;
                manager.CreateSimpleUndo(default(UndoModes), () => undone.Add(number));
            }

            // Eleven steps were added and ten are kept; step 11 is still among them and is the one
            // Undo runs, leaving nine.
            Assert.Equal(10, manager.Count);
            manager.Undo();

            Assert.Equal(new[] { 11 }, undone);
            Assert.Equal(9, manager.Count);
        }

        [Fact]
        public void CreateSimpleUndoList_WithNoActions_AddsNoStep()
        {
            var manager = new UndoManager();

            manager.CreateSimpleUndoList(default(UndoModes), Enumerable.Empty<IRFUndoAction>());

            Assert.Equal(0, manager.Count);
        }

        [Fact]
        public void Reset_CleansEachStepAndEmptiesTheHistory()
        {
            var action = new RFUndoAction { Undo = () => { } };
            var manager = new UndoManager();
            manager.CreateSimpleUndoList(default(UndoModes), new List<IRFUndoAction> { action });

            manager.Reset();

            // Cleaning the action clears its Undo delegate, and CurrentStep goes back to -1.
            Assert.Null(action.Undo);
            Assert.Equal(0, manager.Count);
            Assert.Equal(-1, manager.CurrentStep);
        }

        [Fact]
        public void Undo_OnEmptyHistory_Throws()
        {
            // With an empty history, Undo throws ArgumentOutOfRangeException rather than doing
            // nothing.
            Assert.Throws<ArgumentOutOfRangeException>(() => new UndoManager().Undo());
        }
    }
}
