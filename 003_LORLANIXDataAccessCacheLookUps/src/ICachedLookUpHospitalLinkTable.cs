/*
 * Table contract that exposes hospital link rows and finds the possibly several rows sharing a
 * record id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpHospitalLinkTable : ICachedTable
    {
        IEnumerable<ICachedLookUpHospitalLinkRow> HospitalLinkRows { get; }

        IEnumerable<ICachedLookUpHospitalLinkRow> FindByRecordId(int recordId);
    }
}
