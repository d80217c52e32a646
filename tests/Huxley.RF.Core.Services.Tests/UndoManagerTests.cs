using System.Collections.Generic;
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
    }
}
