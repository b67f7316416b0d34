/*
 * Base class for cached tables whose rows are keyed by an Int32CompoundKey. The constructor builds
 * three indexes over the table: one unique index on the whole pair, and two one-to-many indexes,
 * one on each half of the pair. A row can therefore be found by the exact pair, and all rows that
 * share either integer can be listed.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class CompoundKeyTable<T> : CachedTable<T> where T : CompoundKeyRow
    {
        private OneToOneIndex<Int32CompoundKey, T> recordKeyIndex;
        private OneToManyIndex<int, T> key1Index;
        private OneToManyIndex<int, T> key2Index;

        public CompoundKeyTable()
        {
            recordKeyIndex = IndexFactory.OneToOne(this, r => r.CompoundKey);
            key1Index = IndexFactory.OneToMany(this, r => r.CompoundKey.Item1);
            key2Index = IndexFactory.OneToMany(this, r => r.CompoundKey.Item2);
        }

        public T FindByRecordId(Int32CompoundKey recordKey)
        {
            return recordKeyIndex.Find(recordKey);
        }

        public IEnumerable<T> FindByKey1(int key1)
        {
            return key1Index.Find(key1);
        }

        public IEnumerable<T> FindByKey2(int key2)
        {
            return key2Index.Find(key2);
        }
    }
}
