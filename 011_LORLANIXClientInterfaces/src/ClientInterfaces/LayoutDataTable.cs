/*
 * Append-only list of layout rows that enumerates them in the order they were added. Add does no
 * checking, so duplicate and null rows are kept as given.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutDataTable : IEnumerable<LayoutDataRow>
    {
        private readonly List<LayoutDataRow> rows = new List<LayoutDataRow>();

        public void Add(LayoutDataRow row)
        {
            rows.Add(row);
        }

        public IEnumerator<LayoutDataRow> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
