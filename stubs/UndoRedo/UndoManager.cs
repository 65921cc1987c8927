// Stand-in for the undo/redo library the drawing panel uses (namespace UndoRedo), which is not
// served by the package registry. Only the members GarphicDrawingPannelLibrary and ClientSolution
// call: tasks are invocations registered on a target; undoing a task runs it, and the task it
// registers while running goes on the redo stack.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UndoRedo
{
    public class UndoRedoList
    {
        public string[] AllTask = new string[0];
    }

    public class UndoManager
    {
        class Task
        {
            public object Target;
            public string Name;
            public Action Invoke;
        }

        enum States { Normal, Undoing, Redoing }

        readonly List<Task> undoStack = new List<Task>();
        readonly List<Task> redoStack = new List<Task>();
        States state = States.Normal;

        public bool CanUndo { get { return undoStack.Count != 0; } }
        public bool CanRedo { get { return redoStack.Count != 0; } }
        public int UndoCount { get { return undoStack.Count; } }
        public int RedoCount { get { return redoStack.Count; } }

        public void RegisterInvocation<T>(T target, string name, Action<T> invocation)
        {
            Task task = new Task { Target = target, Name = name, Invoke = () => invocation(target) };
            if (state == States.Undoing)
                redoStack.Add(task);
            else
            {
                undoStack.Add(task);
                if (state == States.Normal)
                    redoStack.Clear();
            }
        }

        public void Undo()
        {
            if (!CanUndo) return;
            Task task = undoStack[undoStack.Count - 1];
            undoStack.RemoveAt(undoStack.Count - 1);
            state = States.Undoing;
            try { task.Invoke(); }
            finally { state = States.Normal; }
        }

        public void Redo()
        {
            if (!CanRedo) return;
            Task task = redoStack[redoStack.Count - 1];
            redoStack.RemoveAt(redoStack.Count - 1);
            state = States.Redoing;
            try { task.Invoke(); }
            finally { state = States.Normal; }
        }

        public void UndoClear() { undoStack.Clear(); }
        public void RedoClear() { redoStack.Clear(); }

        /// <summary>Drops the oldest undo task.</summary>
        public void UndoRemove()
        {
            if (CanUndo) undoStack.RemoveAt(0);
        }

        /// <summary>
        /// Undo tasks of the target, oldest first, then currentName for the present state, then
        /// its redo tasks, nearest first; an index in this list is a position for SetTaskIndex.
        /// </summary>
        public UndoRedoList GetAllTask<T>(T target, string currentName, string redoMark)
        {
            List<string> names = undoStack.Where(t => Equals(t.Target, target)).Select(t => t.Name).ToList();
            names.Add(currentName);
            for (int i = redoStack.Count - 1; i >= 0; i--)
                if (Equals(redoStack[i].Target, target)) names.Add(redoMark + redoStack[i].Name);
            return new UndoRedoList { AllTask = names.ToArray() };
        }

        /// <summary>Undoes or redoes until index tasks remain on the undo stack.</summary>
        public void SetTaskIndex(int index)
        {
            while (undoStack.Count > index && CanUndo) Undo();
            while (undoStack.Count < index && CanRedo) Redo();
        }
    }
}
