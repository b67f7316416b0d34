using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Lookup ListFilter Table for FilterId and LookUpId by CompoundKey.
    /// </summary>
    /// <typeparam name="T">Row Type</typeparam>
    public abstract class LookUpListFilterTable<T> : CompoundKeyTable<T>, ICachedLookUpListFilterTable where T : CompoundKeyRow, ICachedLookUpListFilterRow
    {
        protected OneToManyIndex<int, T> listFilterIndex;
        public IEnumerable<ICachedLookUpListFilterRow> ListFilterRows => Rows;

        /// <summary>
        /// Returns every filter row for the id, or an empty sequence.
        /// </summary>
        public IEnumerable<ICachedLookUpListFilterRow> FindByLinkId(int filterId)
        {
            return listFilterIndex.Find(filterId);
        }
    }
}
