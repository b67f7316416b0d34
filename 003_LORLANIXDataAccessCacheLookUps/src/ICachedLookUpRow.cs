/*
 * Full lookup row contract on top of a record id: region and hospital ids, a filter link, user and
 * validation codes with their descriptions, an outgoing interface value, a note, and a validity
 * date range.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedLookUpRow : ICachedRecordIdRow
    {
        int RegionId { get; }
        int HospitalId { get; }
        string FilterLink { get; }
        string UserCode { get; }
        string ValidateCode { get; }
        string InterfaceOut { get; }
        string UserDescription { get; }
        string ValidateDescription { get; }
        string LookUpNote { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
    }
}
