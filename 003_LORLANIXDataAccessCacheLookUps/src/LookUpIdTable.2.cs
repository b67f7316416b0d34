using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Table for LookUp Rows that need to be accessed by LookUpId.
    /// </summary>
    /// <typeparam name="T">Row Type</typeparam>
    public abstract class LookUpIdTable<T> : RecordIdTable<T> where T : LookUpIdRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, (r) => r.LookUpId);
        }

        /// <summary>
        /// Returns the rows of one lookup group, or an empty sequence.
        /// </summary>
        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
