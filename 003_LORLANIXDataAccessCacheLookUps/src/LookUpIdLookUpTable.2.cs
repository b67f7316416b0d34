using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Table for LookUp Rows that need to be accessed by LookUpId.
    /// </summary>
    /// <typeparam name="T">Row Type</typeparam>
    public abstract class LookUpIdLookUpTable<T> : RecordIdTable<T> where T : LookUpIdLookUpRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdLookUpTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, (r) => r.LookUpId);
        }

        /// <summary>
        /// Several rows may share a LookUpId; returns an empty sequence when none match.
        /// </summary>
        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
