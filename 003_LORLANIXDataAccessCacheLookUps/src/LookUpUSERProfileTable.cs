/*
 * Holds user profile rows with region and hospital scope, a role, an admin flag, a chart prefix, a
 * SensitvityLevel, name parts, a user code, a coder number, descriptions, a note, validity dates
 * and an outbound interface value. The table builds rows through NewRow. Unlike the lookup tables,
 * it adds no interface-typed listing or key search of its own.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpUSERProfileRow : RecordIdRow
    {
        /// <summary>
        /// Eighteen columns are read by position, from 0 to 17. The source must supply them in
        /// exactly this order, because a missing or swapped column shifts the later fields or makes
        /// a conversion throw.
        /// </summary>
        public LookUpUSERProfileRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            
            RegionId = Convert.ToInt32(GetValue(values, 1));

            HospitalId = Convert.ToInt32(GetValue(values, 2));

            RoleID = Convert.ToInt32(GetValue(values, 3));

            // IsAdmin is kept as text, not as a bool, so callers see the column value in the form
            // Convert.ToString renders it.
            IsAdmin = Convert.ToString(GetValue(values, 4));

            ChartPrefix = Convert.ToString(GetValue(values, 5));

            // SensitvityLevel is likewise stored as text rather than as a numeric id.
            SensitvityLevel = Convert.ToString(GetValue(values, 6));

            LastName = Convert.ToString(GetValue(values, 7));

            MiddleName = Convert.ToString(GetValue(values, 8));

            FirstName = Convert.ToString(GetValue(values, 9));

            UserCode = Convert.ToString(GetValue(values, 10));

            CoderNumber = Convert.ToString(GetValue(values, 11));

            UserDescription = Convert.ToString(GetValue(values, 12));

            ValidateDescription = Convert.ToString(GetValue(values, 13));

            LookUpNote = Convert.ToString(GetValue(values, 14));

            // The validity bounds become DateTime values here, unlike the volume rows, which keep
            // them as text.
            ValidFrom = Convert.ToDateTime(GetValue(values, 15));

            ValidTo = Convert.ToDateTime(GetValue(values, 16));

            InterfaceOut = Convert.ToString(GetValue(values, 17));

        }
        public int RegionId
        {
            get;
        }
        public int HospitalId
        {
            get;
        }
        public int RoleID
        {
            get;
        }
        public string IsAdmin
        {
            get;
        }
        public string ChartPrefix
        {
            get;
        }
        public string SensitvityLevel
        {
            get;
        }
        public string LastName
        {
            get;
        }
        public string MiddleName
        {
            get;
        }
        public string FirstName
        {
            get;
        }
        public string UserCode
        {
            get;
        }
        public string CoderNumber
        {
            get;
        }
        public string UserDescription
        {
            get;
        }
        public string ValidateDescription
        {
            get;
        }
        public string LookUpNote
        {
            get;
        }
        public DateTime ValidFrom
        {
            get;
        }
        public DateTime ValidTo
        {
            get;
        }
        public string InterfaceOut
        {
            get;
        }
    }
    public class LookUpUSERProfileTable : RecordIdTable<LookUpUSERProfileRow>
    {
        public override LookUpUSERProfileRow NewRow(object[] values)
        {
            return new LookUpUSERProfileRow(values);
        }
    }
}
