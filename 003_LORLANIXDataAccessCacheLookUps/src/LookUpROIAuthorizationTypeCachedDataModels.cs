/*
 * Turns each raw value array for ROI authorization types into a typed row whose properties cannot
 * change after construction, and keeps those rows in a table searched by record id. NewRow is
 * where the table builds a row, and the row constructor fixes which array position feeds each
 * property, so the order of the incoming values and these indexes must stay in step. LookUpRows
 * and FindByKey let code that only knows ICachedLookUpTable enumerate and search this table.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIAuthorizationTypeRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Positions 0 to 10 share one layout with the other lookup rows in this namespace, and
        /// positions 11 and 12 are specific to this row; inserting a column upstream shifts every
        /// later value or makes a conversion throw.
        /// </summary>
        public LookUpROIAuthorizationTypeRow(Object[] values)
        {
            // Convert.ToInt32 accepts any convertible value, so a long 42 or the text "42" both
            // give 42, but a value beyond the Int32 range throws OverflowException.
            RecordId            =       Convert.ToInt32(GetValue(values, 0));
            RegionId            =       Convert.ToInt32(GetValue(values, 1));
            HospitalId          =       Convert.ToInt32(GetValue(values, 2));
            FilterLink          =       Convert.ToString(GetValue(values, 3));
            UserCode            =       Convert.ToString(GetValue(values, 4));
            ValidateCode        =       Convert.ToString(GetValue(values, 5));
            UserDescription     =       Convert.ToString(GetValue(values, 6));
            ValidateDescription =       Convert.ToString(GetValue(values, 7));
            LookUpNote          =       Convert.ToString(GetValue(values, 8));
            // Convert.ToDateTime parses text with the current culture, so the same date string can
            // read differently on machines with different settings.
            ValidFrom           =       Convert.ToDateTime(GetValue(values, 9));
            ValidTo             =       Convert.ToDateTime(GetValue(values, 10));
            ReportPath          =       Convert.ToString(GetValue(values, 11));
            InterfaceOut        =       Convert.ToString(GetValue(values, 12));
        }


        /// <summary>
        /// Every property is get-only and assigned only in the constructor, so a row does not
        /// change once built.
        /// </summary>
        public int          RegionId            {   get;    }
        public int          HospitalId          {   get;    }
        public string       FilterLink          {   get;    }
        public string       UserCode            {   get;    }
        public string       ValidateCode        {   get;    }
        public string       UserDescription     {   get;    }
        public string       ValidateDescription {   get;    }
        public string       LookUpNote          {   get;    }
        public DateTime     ValidFrom           {   get;    } 
        public DateTime     ValidTo             {   get;    }
        public string       ReportPath          {   get;    }
        public string       InterfaceOut        {   get;    }

    }

    public class LookUpROIAuthorizationTypeTable : RecordIdTable<LookUpROIAuthorizationTypeRow>, ICachedLookUpTable
    {
        public override LookUpROIAuthorizationTypeRow NewRow(Object[] values)
        {
            return new LookUpROIAuthorizationTypeRow(values);
        }

        /// <summary>
        /// The cast works because the row type implements ICachedLookUpRow and IEnumerable&lt;T&gt;
        /// is covariant; if the row stopped implementing that interface, the cast would fail at run
        /// time.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        /// <summary>
        /// The key is the value read from position 0 into RecordId by the row constructor.
        /// </summary>
        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
