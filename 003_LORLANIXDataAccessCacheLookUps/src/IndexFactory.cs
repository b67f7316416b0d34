/*
 * Static helpers that build one-to-one and one-to-many indexes over a cached table. Each helper
 * takes the table and a function that pulls the index key from a row. Keys must implement
 * IComparable, and rows must be reference types that implement ICachedRow. One OneToMany overload
 * also passes an equality comparer through to the index.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public static class IndexFactory
    {
        public static OneToManyIndex<TKey, TRow> OneToMany<TKey, TRow>(
            CachedTable<TRow> table,
            Func<TRow, TKey> getKey) where TKey : IComparable where TRow : class, ICachedRow
        {
            return new OneToManyIndex<TKey, TRow>(table, getKey);
        }

        public static OneToManyIndex<TKey, TRow> OneToMany<TKey, TRow>(
            CachedTable<TRow> table,
            Func<TRow, TKey> getKey,
            IEqualityComparer<TKey> comparer) where TKey : IComparable where TRow : class, ICachedRow
        {
            return new OneToManyIndex<TKey, TRow>(table, getKey, comparer);
        }

        public static OneToOneIndex<TKey, TRow> OneToOne<TKey, TRow>(
            CachedTable<TRow> table,
            Func<TRow, TKey> getKey) where TKey : IComparable where TRow : class, ICachedRow
        {
            return new OneToOneIndex<TKey, TRow>(table, getKey);
        }
    }
}
