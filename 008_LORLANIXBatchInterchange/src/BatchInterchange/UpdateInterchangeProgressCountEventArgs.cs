/*
 * Event data that carries one item count, fixed when the arguments are built.
 */
using System;

namespace LORLANIX.BatchInterchange
{
    public class UpdateInterchangeProgressCountEventArgs : EventArgs
    {
        public UpdateInterchangeProgressCountEventArgs(int count)
        {
            this.Count = count;
        }

        public int Count { get; }
    }
}
