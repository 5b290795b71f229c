// Stands in for Silverlight's System.Windows.Threading. The phone's UI thread is stood in by Pass,
// which lets a span of time go by on the started timers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        static readonly List<DispatcherTimer> running = new List<DispatcherTimer>();
        static TimeSpan now;
        TimeSpan due;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        /// <summary>
        /// The first Tick comes one Interval from now.
        /// </summary>
        public void Start()
        {
            due = now + Interval;
            if (!running.Contains(this))
                running.Add(this);
        }

        public void Stop()
        {
            running.Remove(this);
        }

        /// <summary>
        /// Raises Tick on each started timer once for each Interval that passes within the span,
        /// in time order.
        /// </summary>
        public static void Pass(TimeSpan span)
        {
            TimeSpan end = now + span;
            DispatcherTimer next;
            while ((next = running.Where(t => t.due <= end).OrderBy(t => t.due).FirstOrDefault()) != null)
            {
                now = next.due;
                next.due += next.Interval;
                next.Tick?.Invoke(next, EventArgs.Empty);
            }
            now = end;
        }
    }
}
