using System;
using System.Collections.Concurrent;
using System.Threading;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// Stand-in of Android's main looper: while Run lasts, the calling thread is the UI thread.
    /// The view models' awaits come back to it in order, and Run returns when no async void work
    /// (ApplyDefaultValue, an async command) is pending and nothing has been posted for a moment.
    /// </summary>
    public class MainLooper : SynchronizationContext
    {
        private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(250);
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private int _pending;

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _pending);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _pending);
            _queue.Add(() => { });
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
                var end = DateTime.Now + Timeout;
                while (DateTime.Now < end)
                {
                    if (_queue.TryTake(out var work, Quiet))
                    {
                        work();
                    }
                    else if (Volatile.Read(ref _pending) == 0)
                    {
                        break;
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
