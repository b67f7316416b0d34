/*
 * Turns each raw value array for ROI contacts into a typed row whose properties cannot change
 * after construction, and keeps those rows in a table searched by record id. The row constructor
 * reads positions 0 to 10 in the shared lookup layout and then four contact text fields and
 * InterfaceOut at positions 11 to 15. The table builds rows through NewRow and exposes them to
 * interface-only callers through LookUpRows and FindByKey.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIContactsRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Every value after position 10 is converted to text, so phone numbers and extensions that
        /// arrive as numbers become digit strings and any leading zeros they may once have had are
        /// not recovered.
        /// </summary>
        public LookUpROIContactsRow(Object[] values)
        {
            RecordId            =       Convert.ToInt32(GetValue(values, 0));
            RegionId            =       Convert.ToInt32(GetValue(values, 1));
            HospitalId          =       Convert.ToInt32(GetValue(values, 2));
            FilterLink          =       Convert.ToString(GetValue(values, 3));
            UserCode            =       Convert.ToString(GetValue(values, 4));
            ValidateCode        =       Convert.ToString(GetValue(values, 5));
            UserDescription     =       Convert.ToString(GetValue(values, 6));
            ValidateDescription =       Convert.ToString(GetValue(values, 7));
            LookUpNote          =       Convert.ToString(GetValue(values, 8));
            ValidFrom           =       Convert.ToDateTime(GetValue(values, 9));
            ValidTo             =       Convert.ToDateTime(GetValue(values, 10));
            // Phone and PhoneExt come from separate positions, 11 and 12; code that shows a full
            // number has to join them itself.
            Phone               =       Convert.ToString(GetValue(values, 11));
            PhoneExt            =       Convert.ToString(GetValue(values, 12));
            Fax                 =       Convert.ToString(GetValue(values, 13));
            EMail               =       Convert.ToString(GetValue(values, 14));
            InterfaceOut        =       Convert.ToString(GetValue(values, 15));
        }


        public int      RegionId            {   get;    }
        public int      HospitalId          {   get;    }
        public string   FilterLink          {   get;    }
        public string   UserCode            {   get;    }
        public string   ValidateCode        {   get;    }
        public string   UserDescription     {   get;    }
        public string   ValidateDescription {   get;    }
        public string   LookUpNote          {   get;    }
        public DateTime ValidFrom           {   get;    }
        public DateTime ValidTo             {   get;    }
        public string   Phone               {   get;    }
        public string   PhoneExt            {   get;    }
        public string   Fax                 {   get;    }
        public string   EMail               {   get;    }
        public string   InterfaceOut        {   get;    }
    }

    /// <summary>
    /// Only the row type differs from the other RecordIdTable lookups in this namespace; the
    /// searching itself comes from the base table through FindByRecordId.
    /// </summary>
    public class LookUpROIContactsTable : RecordIdTable<LookUpROIContactsRow>, ICachedLookUpTable
    {
        public override LookUpROIContactsRow NewRow(Object[] values)
        {
            return new LookUpROIContactsRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                // Relies on the row type implementing ICachedLookUpRow; removing that interface
                // from LookUpROIContactsRow makes this cast throw InvalidCastException.
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
