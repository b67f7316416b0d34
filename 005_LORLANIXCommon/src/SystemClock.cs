/*
 * Implements IClock by reading the local system time afresh on every access to Now.
 */
using System;

namespace LORLANIX.Common
{
    public class SystemClock : IClock
    {
        public DateTime Now => DateTime.Now;
    }
}
