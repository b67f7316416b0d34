/*
 * Describes one column of a visit history list: a fixed key and header, plus a sort position that
 * can change. ToString returns the header.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cVisitHistoryField : IVisitHistoryField
    {
        internal cVisitHistoryField(string fieldKey, string header, int sortOrder)
        {
            this.FieldKey = fieldKey;
            this.Header = header;
            this.SortOrder = sortOrder;
        }

        
        public override string ToString()
        {
            return Header;
        }

        public string FieldKey
        {
            get;
            private set;
        }

        public string Header
        {
            get;
            private set;
        }

        public int SortOrder
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the new position and returns true only when it differs from the current one; an
        /// equal value returns false and changes nothing.
        /// </summary>
        public bool KeepSortOrder(int sort)
        {
            if (SortOrder == sort)
            {
                return false;
            }
            else
            {
                SortOrder = sort;
                return true;
            }
        }
    }
}
