using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// The rows of a cached table.
    /// </summary>
    public interface ICachedRowCollection<T> : IEnumerable<T> where T : ICachedRow
    {
        int Count { get; }
        void Add(T row);
        bool Remove(T row);
        IEnumerable<ICachedRow> AsCachedRows();
    }
}
