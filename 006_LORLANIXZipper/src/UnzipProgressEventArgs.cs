/*
 * Carries a finished and total part count for unzip progress, and turns them into a fraction.
 */
using System;

namespace LORLANIX.Zipper {
    public class UnzipProgressEventArgs : EventArgs {
        public UnzipProgressEventArgs(int totalParts, int partsFinished) {
            TotalParts = totalParts;
            PartsFinished = partsFinished;
        }

        public int TotalParts { get; }
        public int PartsFinished { get; }

        /// <summary>
        /// Returns 0.0 ... 1.0
        /// </summary>
        /// <returns></returns>
        public double PercentDone() {
            // Stops division by zero. A negative finished count also reads as 0. E.g. 3 of 4 parts
            // gives 0.75.
            if(TotalParts < 1)
                return 0.0;
            if(PartsFinished < 0)
                return 0.0;

            var pf = (double)PartsFinished;
            var tp = (double)TotalParts;

            return pf / tp;
        }
    }
}
