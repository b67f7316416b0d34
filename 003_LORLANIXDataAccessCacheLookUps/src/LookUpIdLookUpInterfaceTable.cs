/*
 * Interface table that adds a one-to-many index on lookup id to the unique record-id index it
 * inherits, so all rows of one lookup can be fetched together.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdLookUpInterfaceTable<T> : LookUpInterfaceTable<T> where T : LookUpIdLookUpInterfaceRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdLookUpInterfaceTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, r => r.LookUpId);
        }

        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
