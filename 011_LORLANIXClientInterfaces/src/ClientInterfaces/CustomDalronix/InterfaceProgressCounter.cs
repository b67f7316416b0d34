/*
 * Counts progress against a total fixed at construction: each Update adds one to Progress with no
 * upper bound, and the event args class carries a Count and Progress pair for reporting.
 */
using System;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    public class InterfaceProgressCounter
    {
        private int _progress;

        public InterfaceProgressCounter(int count)
        {
            Count = count;
        }

        public int Count { get; }

        public int Progress => _progress;

        public void Update()
        {
            _progress++;
        }
    }

    public class InterfaceProgressEventArgs : EventArgs
    {
        public InterfaceProgressEventArgs(int count, int progress)
        {
            Count = count;
            Progress = progress;
        }

        public int Count { get; }

        public int Progress { get; }
    }
}
