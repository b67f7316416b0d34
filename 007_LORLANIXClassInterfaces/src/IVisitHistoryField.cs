/*
 * One visit-history field: its key, its header and a settable sort order.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IVisitHistoryField
    {
        String FieldKey { get; }
        String Header { get; }
        int SortOrder { get; set; }
        bool KeepSortOrder(int sort);
    }
}
