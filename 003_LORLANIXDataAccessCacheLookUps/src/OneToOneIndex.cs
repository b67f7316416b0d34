using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// OneToOne type index that is a Dictionary type structure.
    /// </summary>
    /// <typeparam name="TKey">IComparable Type Key Type</typeparam>
    /// <typeparam name="TRow">ICachedRow Type</typeparam>
    public class OneToOneIndex<TKey, TRow> where TKey : IComparable where TRow : class, ICachedRow
    {
        private CachedTable<TRow> table;
        private Func<TRow, TKey> getKey;
        private Lazy<Dictionary<TKey, TRow>> lazyindex;

        /// <summary>
        /// Create OneToOneIndex base on a Table and a getKey function.
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="getKey">Function that returns the TKey value from a TRow value.</param>
        public OneToOneIndex(CachedTable<TRow> table, Func<TRow, TKey> getKey)
        {
            this.table = table;
            this.getKey = getKey;
            lazyindex = new Lazy<Dictionary<TKey, TRow>>(BuildIndex);
        }
        /// <summary>
        /// A duplicate key makes ToDictionary throw; this is logged and rethrown wrapped.
        /// </summary>
        private Dictionary<TKey,TRow> BuildIndex()
        {
            try
            {
                return table.Rows.ToDictionary(getKey);
            }
            catch (Exception x)
            {
                Log.Exception(x);
                throw new SystemException("Encountered Unexpected Error.", x);
            }
        }

        /// <summary>
        /// Find row by key.
        /// </summary>
        /// <param name="key">Row Key To Find</param>
        /// <returns>Row found by key, NULL if not row not found found.</returns>
        public TRow Find(TKey key)
        {
            TRow row;
            lazyindex.Value.TryGetValue(key, out row);
            return row;
        }

        protected static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
    }
}
