/*
 * Declares a non-generic table contract for building rows from raw values, adding them and
 * enumerating them, and a table identity made of a name and a lookup id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedTable
    {
        ICachedRow NewRow(object[] values);
        void AddRow(ICachedRow row);
        IEnumerable<ICachedRow> CachedRows { get; }
    }

    public interface ICachedTableId
    {
        string Name { get; }
        int LookUpId { get; }
    }
}
