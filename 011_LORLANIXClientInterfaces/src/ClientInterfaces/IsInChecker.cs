/*
 * Answers whether a string is among a fixed set of values, ignoring case with ordinal comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    public class IsInChecker
    {
        private readonly HashSet<string> items;

        public IsInChecker(IEnumerable<string> items)
        {
            // Values that differ only in case collapse into one entry.
            this.items = new HashSet<string>(items, StringComparer.OrdinalIgnoreCase);
        }

        public bool Contains(string value)
        {
            return items.Contains(value);
        }
    }
}
