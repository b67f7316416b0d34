/*
 * Event data for progress reports: the total Count and the items done so far, both fixed at
 * construction.
 */
using System;

namespace LORLANIX.BatchInterchange
{
    public class InterchangeProgressChangedEventArgs : EventArgs
    {
        public InterchangeProgressChangedEventArgs(int count, int progress)
        {
            Count = count;
            Progress = progress;
        }

        public int Count { get; }
        public int Progress { get; }
        /// <summary>
        /// Casting to double avoids integer division: Progress 50 of Count 200 gives 25.0.
        /// </summary>
        public double Percent => (double)Progress / Count * 100.0;
    }
}
