/*
 * Binds the residence code region link row type to the region link table base by supplying the
 * NewRow factory.
 */
using System;


namespace LORLANIX.DataAccess.Cache.LookUps
{


    public class LookUpResidenceCodeRegionLinkTable : LookUpRegionLinkTable<LookUpResidenceCodeRegionLinkRow>, ICachedLookUpRegionLinkTable 
    {
        public override LookUpResidenceCodeRegionLinkRow NewRow(Object[] values)
        {
            return new LookUpResidenceCodeRegionLinkRow(values);
        }
    }
}
