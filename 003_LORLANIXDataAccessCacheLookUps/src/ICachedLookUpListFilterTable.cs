/*
 * Table contract that exposes list filter rows and finds every row matching a given filter id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpListFilterTable : ICachedTable
    {
        IEnumerable<ICachedLookUpListFilterRow> ListFilterRows { get; }
        IEnumerable<ICachedLookUpListFilterRow> FindByLinkId(int filterId);
    }
}
