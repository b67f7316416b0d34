/*
 * Collects distinct, non-blank table names in the order they are first included, for callers to
 * enumerate.
 */
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This is a list of categorised fields
    /// to quickly find required file types
    /// </summary>
    internal class cFieldTableList : IFieldTableList, IEnumerable<string>
    {
        List<string> list;

        internal cFieldTableList()
        {
            list = new List<string>();
        }

        internal void Include(string table)
        {
            // Blank or whitespace-only names are ignored, and duplicates are found by exact,
            // case-sensitive comparison. Names are stored untrimmed, so "T" and " T" are both
            // kept.
            if (table.Trim().Length > 0 && !list.Contains(table))
            {
                list.Add(table);
            }
        }

        #region IEnumerable<cFiles> Members

        public IEnumerator<string> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
