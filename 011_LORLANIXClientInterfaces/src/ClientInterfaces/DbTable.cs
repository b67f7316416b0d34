/*
 * Keeps rows of one type in a list, in the order they were added. Concrete tables only supply the
 * row type. Add appends a row, and enumeration walks the list.
 */
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public abstract class DbTable<TDbRow> : IEnumerable<TDbRow>
    {
        private readonly List<TDbRow> rows = new List<TDbRow>();

        public void Add(TDbRow row)
        {
            rows.Add(row);
        }

        public IEnumerator<TDbRow> GetEnumerator()
        {
            // The cast is a plain unboxing of the list's struct enumerator, so it keeps the list's
            // order and it fails if the list changes during enumeration.
            return (IEnumerator<TDbRow>) rows.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
