/*
 * Turns each raw value array for residence codes into a typed row whose properties cannot change
 * after construction, and keeps those rows in a table searched by record id. After the shared
 * lookup layout at positions 0 to 10, the constructor reads two integer codes at 11 and 12, three
 * place names as text at 13 to 15, and InterfaceOut at 16. NewRow builds rows for the table, and
 * LookUpRows and FindByKey serve callers that only know ICachedLookUpTable.
 */
using System;
using System.Collections.Generic;


namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpResidenceCodesRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpResidenceCodesRow(Object[] values)
        {
            RecordId        	    =       Convert.ToInt32(GetValue(values, 0));
            RegionId        	    =       Convert.ToInt32(GetValue(values, 1));
            HospitalId          =       Convert.ToInt32(GetValue(values, 2));
            FilterLink          =       Convert.ToString(GetValue(values, 3));
            UserCode            =       Convert.ToString(GetValue(values, 4));
            ValidateCode        =       Convert.ToString(GetValue(values, 5));
            UserDescription     =       Convert.ToString(GetValue(values, 6));
            ValidateDescription =       Convert.ToString(GetValue(values, 7));
            LookUpNote          =       Convert.ToString(GetValue(values, 8));
            // A null from GetValue becomes DateTime.MinValue through Convert.ToDateTime, so an
            // open start date reads as the earliest possible date.
            ValidFrom           =       Convert.ToDateTime(GetValue(values, 9));
            ValidTo             =       Convert.ToDateTime(GetValue(values, 10));
            // ProvinceCode and RegionCode are numbers, while Place, County and Province that
            // follow are text; position 15 holds the province as text and position 11 holds it as
            // a number.
            ProvinceCode        =       Convert.ToInt32(GetValue(values, 11));
            RegionCode          =       Convert.ToInt32(GetValue(values, 12));
            Place               =       Convert.ToString(GetValue(values, 13));
            County              =       Convert.ToString(GetValue(values, 14));
            // Unlike the requesters row, Province here is a string, so code shared between the two
            // rows cannot treat Province as one type.
            Province            =       Convert.ToString(GetValue(values, 15));
            InterfaceOut        =       Convert.ToString(GetValue(values, 16));
        }


        public int      RegionId            {   get;   }
        public int      HospitalId          {   get;   }
        public string   FilterLink          {   get;   }
        public string   UserCode            {   get;   }
        public string   ValidateCode        {   get;   }
        public string   UserDescription     {   get;   }
        public string   ValidateDescription {   get;   }
        public string   LookUpNote          {   get;   }
        public DateTime ValidFrom           {   get;   }
        public DateTime ValidTo             {   get;   }
        /// <summary>
        /// Only the integer ProvinceCode can be compared numerically; the text Province compares by
        /// characters.
        /// </summary>
        public int      ProvinceCode        {   get;   }
        public int      RegionCode          {   get;   }
        public string   Place               {   get;   }
        public string   County              {   get;   }
        public string   Province            {   get;   }
        public string   InterfaceOut        {   get;   }    
    }

    public class LookUpResidenceCodesTable : RecordIdTable<LookUpResidenceCodesRow>, ICachedLookUpTable
    {
        public override LookUpResidenceCodesRow NewRow(Object[] values)
        {
            return new LookUpResidenceCodesRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        /// <summary>
        /// Looks up by the RecordId from position 0; two rows that share a UserCode still have
        /// separate keys.
        /// </summary>
        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
