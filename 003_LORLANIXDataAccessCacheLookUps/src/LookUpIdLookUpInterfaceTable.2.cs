/*
 * Extends the interface table with a third one-to-many index, keyed on LookUpId, so a caller can
 * get every interface row of one lookup list. Record id and interchange code searches still come
 * from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Lookup Interface Table for RecordId and Interface Code
    /// </summary>
    /// <typeparam name="T">Row Type</typeparam>
    public abstract class LookUpIdLookUpInterfaceTable<T> : LookUpInterfaceTable<T> where T : LookUpIdLookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdLookUpInterfaceTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, (r) => r.LookUpId);
        }

        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
