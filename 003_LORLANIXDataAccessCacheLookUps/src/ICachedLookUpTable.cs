/*
 * Table contract that exposes lookup rows and returns a single lookup row for an integer key.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpTable : ICachedTable
    {
        IEnumerable<ICachedLookUpRow> LookUpRows { get; }

        ICachedLookUpRow FindByKey(int key);
    }
}
