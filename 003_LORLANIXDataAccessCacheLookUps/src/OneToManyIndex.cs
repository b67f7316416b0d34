using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// OneToMany type index that is a Dictionary of row lists.
    /// </summary>
    /// <typeparam name="TKey">IComparable Type Key Type</typeparam>
    /// <typeparam name="TRow">ICachedRow Type</typeparam>
    public class OneToManyIndex<TKey, TRow> where TKey : IComparable where TRow : class, ICachedRow
    {
        private CachedTable<TRow> table;
        private Func<TRow, TKey> getKey;
        private Lazy< Dictionary<TKey, List<TRow>>> lazyindex;
        private IEqualityComparer<TKey> comparer;

        /// <summary>
        /// Create OneToManyIndex base on a Table and a getKey function.
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="getKey">Function that returns the TKey value from a TRow value.</param>
        public OneToManyIndex(CachedTable<TRow> table, Func<TRow, TKey> getKey) : this(table, getKey, null) { }

        /// <summary>
        /// A null comparer falls back to the default equality for TKey.
        /// </summary>
        public OneToManyIndex(CachedTable<TRow> table, Func<TRow, TKey> getKey, IEqualityComparer<TKey> comparer)
        {
            this.table = table;
            this.getKey = getKey;
            this.comparer = comparer;
            lazyindex = new Lazy<Dictionary<TKey, List<TRow>>>(BuildIndex);
        }
        /// <summary>
        /// Groups rows by key, keeping table order within each list; a null key throws from
        /// Dictionary.
        /// </summary>
        private Dictionary<TKey, List<TRow>> BuildIndex()
        {
            var d = new Dictionary<TKey, List<TRow>>(comparer);
            foreach (var each in table.Rows)
            {
                var x = getKey(each);
                List < TRow > l;  
                if(!d.TryGetValue(x, out l))
                {
                    d[x] = l = new List<TRow>();
                }
                l.Add(each);
            }
            return d;
        }

        /// <summary>
        /// Find all rows that match key.
        /// </summary>
        /// <param name="key">Row Key To Find</param>
        /// <returns>Rows that match the specified key, empty if not row not found found.</returns>
        public IEnumerable<TRow> Find(TKey key)
        {
            List<TRow> rows;
            // Touching Value builds the whole index once; Lazy makes that build thread-safe.
            if (!lazyindex.Value.TryGetValue(key, out rows))
            {
                // A new empty array is returned, so callers never get null.
                return new TRow[0];
            }
            // The live list is returned, so a caller casting it back to List could change the
            // index.
            return rows;
        }
    }
}
