/*
 * Lookup table indexed uniquely by record id through its base and one-to-many by lookup id, so all
 * rows of one lookup can be listed.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpIdLookUpTable<T> : RecordIdTable<T> where T : LookUpIdLookUpRow
    {
        private OneToManyIndex<int, T> lookUpIdIndex;

        public LookUpIdLookUpTable()
        {
            lookUpIdIndex = IndexFactory.OneToMany(this, r => r.LookUpId);
        }

        public IEnumerable<T> FindByLookUpId(int lookUpId)
        {
            return lookUpIdIndex.Find(lookUpId);
        }
    }
}
