/*
 * Keeps a linear undo/redo history of values of type T in two stacks. AddHistory records each new
 * state and discards the redo branch, while Undo and Redo move entries between the stacks and
 * return the state to restore. LastItem holds the state currently in effect, and both Undo and
 * Redo skip entries equal to it. isUndoSequence is true after an Undo or Redo and false after
 * AddHistory or Clear.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Base.Extension
{
    public class UndoManager<T>
    {
        Stack<T> undoStack = new Stack<T>();
        Stack<T> redoStack = new Stack<T>();
        public bool isUndoSequence = false;
        T LastItem = default(T);
        const bool CopyClass = true;

        /// <summary>
        /// After an Undo, the current state sits on top of redoStack, and moving it back keeps it
        /// below the new entry. Example: with history A,B, Undo returns A and leaves A on top of
        /// redo. AddHistory(C) then leaves undo as A,C and drops B.
        /// </summary>
        public void AddHistory(T data) // Only Call when UI has Data Change
        {
            // 1. Move top of redo stack back to undo stack
            if (redoStack.Count > 0)
            {
                var temp = redoStack.Pop();
                undoStack.Push(temp);
            }

            // 2. Save undo stack
            undoStack.Push(data);

            // 3. empty redo stack
            redoStack.Clear();

            isUndoSequence = false;

            LastItem = data;
        }
        public void Clear()
        {
            undoStack.Clear();
            redoStack.Clear();
            isUndoSequence = false;
            LastItem = default(T);
        }
        public bool CanUndo
        {
            get { return UndoCount > 0; }
        }
        public bool CanRedo
        {
            get { return RedoCount > 0; }
        }
        public int UndoCount
        {
            get { return undoStack.Count; }
        }
        public int RedoCount
        {
            get { return redoStack.Count; }
        }
        public bool Undo(out T data)
        {
            if (CanUndo)
            {
                data = undoStack.Pop();
                redoStack.Push(data);

                // Equals is called on LastItem, which AddHistory sets. Entries equal to the
                // current state go to redo until a different one is found or undoStack is empty.
                // Example: undo A,B with LastItem B moves B, then returns A.
                if (LastItem.Equals(data) && undoStack.Count > 0)
                {
                    while (LastItem.Equals(data) && undoStack.Count > 0)
                    {
                        data = undoStack.Pop();
                        redoStack.Push(data);
                    }
                }

                LastItem = data;

                isUndoSequence = true;
                return true;
            }
            else
            {
                data = default(T);
            }
            return false;
        }
        public bool Redo(out T data)
        {
            if (CanRedo)
            {
                data = redoStack.Pop();
                undoStack.Push(data);

                // Mirrors Undo. Example: after the Undo above, redo holds B under A, so Redo moves
                // A back, skips it as equal, and returns B.
                if (LastItem.Equals(data) && redoStack.Count > 0)
                {
                    while (LastItem.Equals(data) && redoStack.Count > 0)
                    {
                        data = redoStack.Pop();
                        undoStack.Push(data);
                    }
                }

                LastItem = data;

                isUndoSequence = true;
                return true;
            }
            else
            {
                data = default(T);
            }
            return false;
        }

        uint historyCapacity;
        public uint HistoryCapacity
        {
            get
            {
                return historyCapacity;
            }
            set
            {
                // Zero means no limit. Trimming happens only in this setter, and Stack.Pop removes
                // the most recently pushed entries first. AddHistory does not check the capacity.
                historyCapacity = value;
                if (historyCapacity != 0)
                {
                    while (undoStack.Count > historyCapacity)
                    {
                        undoStack.Pop();
                    }
                }
            }
        }

    }
}
