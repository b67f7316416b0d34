using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The values of one grid column, one per row (occurrence), numbered from 1 like the grid's rows:
    /// New appends a row, Remove takes one out and the rows after it move up, as
    /// MaintenanceMultipleGrid.RemoveRow does with its own rows. Written from its callers.
    /// </summary>
    public class cMaintenanceMultipleGridFieldValues
    {
        private List<cMaintenanceMultipleGridFieldValue> list;

        public cMaintenanceMultipleGridFieldValues()
        {
            list = new List<cMaintenanceMultipleGridFieldValue>();
        }

        public int Count
        {
            get { return list.Count; }
        }

        public cMaintenanceMultipleGridFieldValue this[int occurrence]
        {
            get { return list[occurrence - 1]; }
        }

        public void New()
        {
            list.Add(new cMaintenanceMultipleGridFieldValue());
        }

        public void Remove(int occurrence)
        {
            list.RemoveAt(occurrence - 1);
        }

        public void Clear()
        {
            list.Clear();
        }
    }
}
