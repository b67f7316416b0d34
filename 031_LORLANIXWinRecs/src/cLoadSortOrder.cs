namespace LORLANIX.WinRecs
{
    using ClassInterfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Figures out which order the fields should appear
    /// </summary>
    internal static class cLoadSortOrder
    {
        /// <summary>
        /// Assigns the sort order with the collection. This operates on the actual 
        /// collection passed in and won't create a new one.
        /// </summary>
        /// <param name="fields">the fields to order. This collection will be altered</param>
        public static void Execute(cControlFileFields fields)
        {
            // We go through the collection and order the fields into a specific
            // sequence. In the Control File we can have the following group orders:
            //
            // 1.000 First Group: Start Column 1	Data Fields:  System
            // 2.000 Second Group: Start Column 2	Data Fields:  System
            // 2.002 Second Group: Start Column 2	Data Fields:  System
            // 2.003 Second Group: Start Column 2	Hidden Fields: Profile
            // 3.000 Third Group: Start Column 1	Data Fields:  Profile
            // 4.000 Fourth Group: Start Column 2	Special:  Last Accessed Date of Profile
            //
            // Thus we need to recalculate the sort orders before the field is 
            // displayed to the user.

            int sortOrder = 1;

            // Keeps a running count for each GroupID, so each group's numbering starts again at 1.
            Dictionary<int, int> groups = new Dictionary<int, int>();

            foreach (cControlFileField field in fields)
            {
                if (!groups.ContainsKey(field.GroupID))
                {
                    groups.Add(field.GroupID, 0);
                }

                // Increments the group's counter and assigns it, so the third field met in group 4
                // gets SortOrder 3, in the order the collection is enumerated.
                sortOrder = groups[field.GroupID] += 1;

                // Record count and record header fields are set to 0 but still advance the group's
                // counter, so the field after one of them keeps its place number, for example 2.
                if (field.GroupType == eGroupType.RecordCount || field.GroupType == eGroupType.RecordHeader)
                {
                    sortOrder = 0;
                }

                // GroupOrder simply takes the GroupID, so groups are displayed in GroupID order.
                field.GroupOrder = field.GroupID;
                field.SortOrder = sortOrder;
            }
        }
    }
}
