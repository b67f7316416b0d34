/*
 * Builds immutable report rows from a 22-value positional array and stores them in a
 * RecordId-keyed table. The first twelve columns, 0 to 11, use the common lookup layout. Columns
 * 12 to 21 add ReportPath and nine int values. All ten of those flag and id columns are read with
 * Convert.ToInt32, so a boolean source value arrives as 1 or 0 and null arrives as 0. LookUpRows
 * and FindByKey adapt the table to the generic lookup interface.
 */
using System.Collections.Generic;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpReportsRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Needs at least 22 values, indices 0 to 21. An error in any single conversion stops
        /// construction of the whole row.
        /// </summary>
        public LookUpReportsRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            HospitalId = Convert.ToInt32(GetValue(values, 2));
            FilterLink = Convert.ToString(GetValue(values, 3));
            UserCode = Convert.ToString(GetValue(values, 4));
            ValidateCode = Convert.ToString(GetValue(values, 5));
            UserDescription = Convert.ToString(GetValue(values, 6));
            ValidateDescription = Convert.ToString(GetValue(values, 7));
            LookUpNote = Convert.ToString(GetValue(values, 8));
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            InterfaceOut = Convert.ToString(GetValue(values, 11));
            // The columns specific to reports start here, after InterfaceOut at 11.
            ReportPath = Convert.ToString(GetValue(values, 12));
            // From here on every column is read as an int. Convert.ToInt32(true) gives 1, and a
            // double such as 2.5 is rounded to the even value 2.
            AppID = Convert.ToInt32(GetValue(values, 13));
            RoleID = Convert.ToInt32(GetValue(values, 14));
            EMailFormat = Convert.ToInt32(GetValue(values, 15));
            AutoLaunch = Convert.ToInt32(GetValue(values, 16));
            AutoLaunchLoad = Convert.ToInt32(GetValue(values, 17));
            // Stays an int rather than a bool, so callers compare it numerically.
            IsInterface = Convert.ToInt32(GetValue(values, 18));
            InterfaceID = Convert.ToInt32(GetValue(values, 19));
            AutoLaunchSave = Convert.ToInt32(GetValue(values, 20));
            // The last column, 21.
            InstitutionNumber = Convert.ToInt32(GetValue(values, 21));
        }
        
        public int RegionId { get; }

        public int HospitalId { get; }

        public string FilterLink { get; }

        public string UserCode { get; }

        public string ValidateCode { get; }

        public string UserDescription { get; }

        public string ValidateDescription { get; }

        public string LookUpNote { get; }

        public DateTime ValidFrom { get; }

        public DateTime ValidTo { get; }

        public string InterfaceOut { get; }

        public string ReportPath { get; }

        public int AppID { get; }

        public int RoleID { get; }

        public int EMailFormat { get; }

        public int AutoLaunch { get; }

        public int AutoLaunchLoad { get; }

        public int IsInterface { get; }

        public int InterfaceID { get; }

        public int AutoLaunchSave { get; } 

        public int InstitutionNumber { get; }

    }

    public class LookUpReportsTable : RecordIdTable<LookUpReportsRow>, ICachedLookUpTable
    {
        public override LookUpReportsRow NewRow(object[] values)
        {
            return new LookUpReportsRow(values);
        }

        /// <summary>
        /// Exposes the stored rows as ICachedLookUpRow for generic enumeration.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        /// <summary>
        /// The key is matched against RecordId from column 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
