/*
 * Region lookup rows carry codes, descriptions, a note, validity dates and an outbound interface
 * value, and the table's NewRow builds them from raw arrays. Neither class declares the cached
 * lookup interfaces that the twelve-column lookups declare.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpREGNLookUpRow : RecordIdRow
    {
        /// <summary>
        /// With no region or hospital columns, the positions shift down: UserCode sits at 1 instead
        /// of 4 and InterfaceOut at 8 instead of 11, so the source must use this shorter order.
        /// </summary>
        public LookUpREGNLookUpRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));

            UserCode = Convert.ToString(GetValue(values, 1));

            ValidateCode = Convert.ToString(GetValue(values, 2));

            UserDescription = Convert.ToString(GetValue(values, 3));

            ValidateDescription = Convert.ToString(GetValue(values, 4));

            LookUpNote = Convert.ToString(GetValue(values, 5));

            ValidFrom = Convert.ToDateTime(GetValue(values, 6));

            ValidTo = Convert.ToDateTime(GetValue(values, 7));

            InterfaceOut = Convert.ToString(GetValue(values, 8));

        }
        public string UserCode
        {
            get;
        }
        public string ValidateCode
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
    public class LookUpREGNLookUpTable : RecordIdTable<LookUpREGNLookUpRow>
    {
        public override LookUpREGNLookUpRow NewRow(object[] values)
        {
            return new LookUpREGNLookUpRow(values);
        }
    }
}
