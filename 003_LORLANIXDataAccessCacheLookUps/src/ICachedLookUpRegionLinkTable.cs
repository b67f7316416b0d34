/*
 * Table contract that exposes region link rows and finds the possibly several rows sharing a
 * record id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpRegionLinkTable : ICachedTable
    {
        IEnumerable<ICachedLookUpRegionLinkRow> RegionLinkRows { get; }

        IEnumerable<ICachedLookUpRegionLinkRow> FindByRecordId(int recordId);
    }
}
