using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Compound Key Table.
    /// </summary>
    /// <typeparam name="T">Cached Row Type</typeparam>
    public abstract class CompoundKeyTable<T> : CachedTable<T>, ICachedTable where T : CompoundKeyRow
    {
    }
}
