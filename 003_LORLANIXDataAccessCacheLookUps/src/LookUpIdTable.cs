/*
 * Table indexed one-to-many by lookup id only. Unlike RecordIdTable, it builds no unique record-id
 * index.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdTable<T> : CachedTable<T> where T : LookUpIdRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, r => r.LookUpId);
        }

        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
