/*
 * Turns each raw value array for ROI sent item types into a typed row whose properties cannot
 * change after construction, and keeps those rows in a table searched by record id. After the
 * shared lookup layout at positions 0 to 10, the constructor reads an integer tax type, five
 * prices as doubles at positions 12 to 16 and InterfaceOut at 17. NewRow builds rows for the
 * table, and LookUpRows and FindByKey serve callers that only know ICachedLookUpTable.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROISentItemTypesRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpROISentItemTypesRow(Object[] values)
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
            // TaxType is kept as a raw integer; no lookup or check against other tables happens
            // here.
            TaxType                 =       Convert.ToInt32(GetValue(values, 11));
            ROIPrice1               =       Convert.ToDouble(GetValue(values, 12));
            ROIPrice2               =       Convert.ToDouble(GetValue(values, 13));
            ROIPrice3               =       Convert.ToDouble(GetValue(values, 14));
            ROIPrice4               =       Convert.ToDouble(GetValue(values, 15));
            // The five prices occupy consecutive positions 12 to 16; adding a sixth price would
            // move InterfaceOut from 17 to 18.
            ROIPrice5               =       Convert.ToDouble(GetValue(values, 16));
            InterfaceOut            =       Convert.ToString(GetValue(values, 17));
        }


        public int      RegionId                {   get;    }
        public int      HospitalId              {   get;    }
        public string   FilterLink              {   get;    }
        public string   UserCode                {   get;    }
        public string   ValidateCode            {   get;    }
        public string   UserDescription         {   get;    }
        public string   ValidateDescription     {   get;    }
        public string   LookUpNote              {   get;    }
        public DateTime ValidFrom               {   get;    }
        public DateTime ValidTo                 {   get;    }
        public int      TaxType                 {   get;    }
        /// <summary>
        /// Five separate properties rather than an array, so code that picks a price by a number
        /// must map that number to ROIPrice1 through ROIPrice5 itself.
        /// </summary>
        public double   ROIPrice1               {   get;    }
        public double   ROIPrice2               {   get;    }
        public double   ROIPrice3               {   get;    }
        public double   ROIPrice4               {   get;    }
        public double   ROIPrice5               {   get;    }
        public string   InterfaceOut            {   get;    }       
    }

    public class LookUpROISentItemTypesTable : RecordIdTable<LookUpROISentItemTypesRow>, ICachedLookUpTable
    {
        public override LookUpROISentItemTypesRow NewRow(Object[] values)
        {
            return new LookUpROISentItemTypesRow(values);
        }


        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        /// <summary>
        /// The key is the RecordId read from position 0 when the row was built.
        /// </summary>
        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
