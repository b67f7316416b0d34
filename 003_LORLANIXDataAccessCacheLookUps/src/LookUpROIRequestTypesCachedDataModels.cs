/*
 * Turns each raw value array for ROI request types into a typed row whose properties cannot change
 * after construction, and keeps those rows in a table searched by record id. The row constructor
 * reads the shared lookup layout at positions 0 to 10, then two integer flags and InterfaceOut at
 * positions 11 to 13. NewRow builds rows for the table, and LookUpRows and FindByKey serve callers
 * that only know the ICachedLookUpTable interface.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIRequestTypesRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpROIRequestTypesRow(Object[] values)
        {
            RecordId                =       Convert.ToInt32(GetValue(values, 0));
            RegionId                =       Convert.ToInt32(GetValue(values, 1));
            HospitalId              =       Convert.ToInt32(GetValue(values, 2));
            FilterLink              =       Convert.ToString(GetValue(values, 3));
            UserCode                =       Convert.ToString(GetValue(values, 4));
            ValidateCode            =       Convert.ToString(GetValue(values, 5));
            UserDescription         =       Convert.ToString(GetValue(values, 6));
            ValidateDescription     =       Convert.ToString(GetValue(values, 7));
            LookUpNote              =       Convert.ToString(GetValue(values, 8));
            ValidFrom               =       Convert.ToDateTime(GetValue(values, 9));
            ValidTo                 =       Convert.ToDateTime(GetValue(values, 10));
            // Chargeable and AuthRequired are kept as int rather than bool; Convert.ToInt32 maps a
            // boolean true to 1 and false to 0, so either a bit or a number from the source ends
            // up here as an integer.
            Chargeable              =       Convert.ToInt32(GetValue(values, 11));
            AuthRequired            =       Convert.ToInt32(GetValue(values, 12));
            InterfaceOut            =       Convert.ToString(GetValue(values, 13));
        }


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
        /// <summary>
        /// Because these are ints, callers test them by value; a check such as Chargeable == 1
        /// treats a stored 2 differently from Chargeable != 0.
        /// </summary>
        public int          Chargeable          {   get;    }
        public int          AuthRequired        {   get;    }
        public string       InterfaceOut        {   get;    }
    }

    public class LookUpROIRequestTypesTable : RecordIdTable<LookUpROIRequestTypesRow>, ICachedLookUpTable
    {
        public override LookUpROIRequestTypesRow NewRow(Object[] values)
        {
            return new LookUpROIRequestTypesRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        /// <summary>
        /// Adapts the interface lookup to the base table's FindByRecordId, using the id read from
        /// position 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
