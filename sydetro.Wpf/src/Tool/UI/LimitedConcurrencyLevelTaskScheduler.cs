using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// 동시에 실행되는 작업 수를 maxDegreeOfParallelism 개로 제한하는 TaskScheduler (ThreadPool 위에서 실행)
    /// </summary>
    public class LimitedConcurrencyLevelTaskScheduler : TaskScheduler
    {
        /// <summary>
        /// Per-thread flag that is true only inside a drain loop, which already holds one
        /// concurrency slot, so inlining there does not exceed the limit.
        /// </summary>
        [ThreadStatic]
        private static bool _currentThreadIsProcessingItems;
        private readonly LinkedList<System.Threading.Tasks.Task> _tasks = new LinkedList<System.Threading.Tasks.Task>();
        private readonly int _maxDegreeOfParallelism;
        /// <summary>
        /// Number of pool work items queued or draining, kept at or below _maxDegreeOfParallelism.
        /// It is raised in QueueTask and lowered by a drain loop that finds the list empty, both
        /// under the same lock.
        /// </summary>
        private int _delegatesQueuedOrRunning = 0;

        public LimitedConcurrencyLevelTaskScheduler(int maxDegreeOfParallelism)
        {
            if (maxDegreeOfParallelism < 1) throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
            _maxDegreeOfParallelism = maxDegreeOfParallelism;
        }

        protected sealed override void QueueTask(System.Threading.Tasks.Task task)
        {
            lock (_tasks)
            {
                _tasks.AddLast(task);
                // Starts a new worker only while under the limit; otherwise a running worker takes
                // the task from the list later.
                if (_delegatesQueuedOrRunning < _maxDegreeOfParallelism)
                {
                    ++_delegatesQueuedOrRunning;
                    NotifyThreadPoolOfPendingWork();
                }
            }
        }

        private void NotifyThreadPoolOfPendingWork()
        {
            ThreadPool.UnsafeQueueUserWorkItem(_ =>
            {
                _currentThreadIsProcessingItems = true;
                try
                {
                    while (true)
                    {
                        System.Threading.Tasks.Task item;
                        lock (_tasks)
                        {
                            if (_tasks.Count == 0)
                            {
                                --_delegatesQueuedOrRunning;
                                break;
                            }
                            item = _tasks.First.Value;
                            _tasks.RemoveFirst();
                        }
                        // Runs outside the lock so other threads can queue work while this task
                        // executes.
                        base.TryExecuteTask(item);
                    }
                }
                finally { _currentThreadIsProcessingItems = false; }
            }, null);
        }

        protected sealed override bool TryExecuteTaskInline(System.Threading.Tasks.Task task, bool taskWasPreviouslyQueued)
        {
            if (!_currentThreadIsProcessingItems) return false;
            if (taskWasPreviouslyQueued)
            {
                // A queued task is run inline only if it can still be removed from the list, so it
                // never runs twice.
                if (TryDequeue(task)) return base.TryExecuteTask(task);
                return false;
            }
            return base.TryExecuteTask(task);
        }

        protected sealed override bool TryDequeue(System.Threading.Tasks.Task task)
        {
            lock (_tasks) return _tasks.Remove(task);
        }

        public sealed override int MaximumConcurrencyLevel { get { return _maxDegreeOfParallelism; } }

        protected sealed override IEnumerable<System.Threading.Tasks.Task> GetScheduledTasks()
        {
            bool lockTaken = false;
            try
            {
                // Does not wait. If another thread holds the lock, no snapshot is returned and
                // NotSupportedException is thrown.
                Monitor.TryEnter(_tasks, ref lockTaken);
                if (lockTaken) return _tasks.ToArray();
                else throw new NotSupportedException();
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_tasks);
            }
        }
    }
}
