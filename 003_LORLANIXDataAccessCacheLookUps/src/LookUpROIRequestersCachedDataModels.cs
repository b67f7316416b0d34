/*
 * Turns each raw value array for ROI requesters into a typed row whose properties cannot change
 * after construction, and keeps those rows in a table searched by record id. The constructor reads
 * 28 positions: the shared lookup layout at 0 to 10, a postal address at 11 to 15, a billing
 * address at 16 to 20, contact numbers at 21 to 23, three integer levels and types at 24 to 26 and
 * InterfaceOut at 27. NewRow builds rows for the table, and LookUpRows and FindByKey serve callers
 * that only know ICachedLookUpTable.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpROIRequestersRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// The two address blocks have the same shape, three text values followed by two integers,
        /// five positions apart; for example City is at 13 and BillingCity at 18, so an edit to one
        /// block usually needs the matching edit to the other.
        /// </summary>
        public LookUpROIRequestersRow(Object[] values)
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
            Address             =       Convert.ToString(GetValue(values, 11));
            PostalCode          =       Convert.ToString(GetValue(values, 12));
            City                =       Convert.ToString(GetValue(values, 13));
            // Province and Country are read as integers here, unlike the text Province in the
            // residence codes row, so a province name arriving at this position would make
            // Convert.ToInt32 throw FormatException.
            Province            =       Convert.ToInt32(GetValue(values, 14));
            Country             =       Convert.ToInt32(GetValue(values, 15));
            BillingAddress      =       Convert.ToString(GetValue(values, 16));
            BillingPostalCode   =       Convert.ToString(GetValue(values, 17));
            BillingCity         =       Convert.ToString(GetValue(values, 18));
            // Same conversion as Province at position 14, five places later for the billing block.
            BillingProvince     =       Convert.ToInt32(GetValue(values, 19));
            BillingCountry      =       Convert.ToInt32(GetValue(values, 20));
            Phone               =       Convert.ToString(GetValue(values, 21));
            PhoneExt            =       Convert.ToString(GetValue(values, 22));
            Fax                 =       Convert.ToString(GetValue(values, 23));
            // Positions 24 to 26 are all plain integers; a fractional source value is rounded to
            // the nearest even number, so 2.5 becomes 2 and 3.5 becomes 4.
            RequesterType       =       Convert.ToInt32(GetValue(values, 24));
            MaxTaxLevel         =       Convert.ToInt32(GetValue(values, 25));
            CostLevel           =       Convert.ToInt32(GetValue(values, 26));
            // Position 27 is the last one read; a value array with 27 or fewer entries never
            // supplies InterfaceOut.
            InterfaceOut        =       Convert.ToString(GetValue(values, 27));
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
        public string       Address             {   get;    }
        public string       PostalCode          {   get;    }
        public string       City                {   get;    }
        public int          Province            {   get;    }
        public int          Country             {   get;    }
        public string       BillingAddress      {   get;    }
        public string       BillingPostalCode   {   get;    }
        public string       BillingCity         {   get;    }
        public int          BillingProvince     {   get;    }
        public int          BillingCountry      {   get;    }
        public string       Phone               {   get;    }
        public string       PhoneExt            {   get;    }
        public string       Fax                 {   get;    }
        public int          RequesterType       {   get;    }
        public int          MaxTaxLevel         {   get;    }
        public int          CostLevel           {   get;    }
        public string       InterfaceOut        {   get;    }       
    }

    /// <summary>
    /// Same table shape as the other lookups here; only the row type and its 28-position layout
    /// differ.
    /// </summary>
    public class LookUpROIRequestersTable : RecordIdTable<LookUpROIRequestersRow>, ICachedLookUpTable
    {
        public override LookUpROIRequestersRow NewRow(Object[] values)
        {
            return new LookUpROIRequestersRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return (IEnumerable<ICachedLookUpRow>)Rows;
            }
        }

        /// <summary>
        /// Searches by the RecordId read from position 0, not by UserCode or ValidateCode.
        /// </summary>
        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }
    }
}
