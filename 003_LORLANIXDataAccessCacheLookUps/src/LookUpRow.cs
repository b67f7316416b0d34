/*
 * Base for cached lookup rows, carrying codes, descriptions, a note, region and hospital ids, a
 * filter link, an outbound interface code and a validity period, all set only by subclasses. The
 * mapper reads these properties by reflection. Names such as UserCode and ValidFrom match its
 * default columns, and InterfaceOut gets a column of its own.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpRow : RecordIdRow, ICachedLookUpRow
    {
        public string FilterLink { get; protected set; }
        public int HospitalId { get; protected set; }
        public string InterfaceOut { get; protected set; }
        public string LookUpNote { get; protected set; }
        public int RegionId { get; protected set; }
        public string UserCode { get; protected set; }
        public string UserDescription { get; protected set; }
        public string ValidateCode { get; protected set; }
        public string ValidateDescription { get; protected set; }
        public DateTime ValidFrom { get; protected set; }
        public DateTime ValidTo { get; protected set; }
    }
}
