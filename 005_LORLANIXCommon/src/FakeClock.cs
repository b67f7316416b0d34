/*
 * Supplies an IClock whose Now never moves: every read returns the DateTime passed at
 * construction.
 */
using System;

namespace LORLANIX.Common
{
    public class FakeClock : IClock
    {
        private readonly DateTime _fixedNow;

        public FakeClock(DateTime fixedNow) 
        {
            _fixedNow = fixedNow;
        }

        public DateTime Now => _fixedNow;
        
        /// <summary>
        /// The clock is set to midnight of the given date.
        /// </summary>
        public static FakeClock Today(int year, int month, int day)
        {
            return new FakeClock(new DateTime(year, month, day));
        }
    }
}
