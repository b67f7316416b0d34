/*
 * Turns positional value arrays into read-only LookUpCCRTPROTOCOLRow objects and exposes them as a
 * cached lookup keyed by record id. Within these two classes, the table's NewRow is the only place
 * rows are created, and each row's constructor reads 25 slots by fixed index. LookUpRows and
 * FindByKey adapt the inherited Rows and FindByRecordId to the ICachedLookUpRow interface, so
 * callers can work with this table without knowing its row type.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCRTPROTOCOLRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slot order is fixed: slots 0 to 10 are the shared lookup columns, slot 11 is
        /// InterfaceOut and slots 12 to 24 are the protocol columns, so the source columns must
        /// arrive in exactly this order. If GetValue yields null, Convert gives 0 for ints, an
        /// empty string for strings and DateTime.MinValue for dates.
        /// </summary>
        public LookUpCCRTPROTOCOLRow(Object[] values)
        {
            // Convert.ToInt32 rounds a fractional number to the nearest even integer, so a decimal
            // 2.5 becomes 2, and a non-numeric string throws FormatException.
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
            InterfaceOut =  Convert.ToString(GetValue(values, 11));
            RT_CLINICAL_PRTC_GRP = Convert.ToString(GetValue(values, 12));
            RT_CLINICAL_PRTC_SUB_GRP = Convert.ToString(GetValue(values, 13));
            Modality = Convert.ToString(GetValue(values, 14));
            INTENT = Convert.ToString(GetValue(values, 15));
            // The dose and fraction values are kept as strings, so any range comparison on them
            // must parse them first.
            DOSE_Gy = Convert.ToString(GetValue(values, 16));
            DOSE_MIN = Convert.ToString(GetValue(values, 17));
            DOSE_MAX = Convert.ToString(GetValue(values, 18));
            FRACTIONATION = Convert.ToString(GetValue(values, 19));
            NUMBER_OF_FRACTIONS_MIN = Convert.ToString(GetValue(values, 20));
            NUMBER_OF_FRACTIONS_MAX = Convert.ToString(GetValue(values, 21));
            DOSE_Gy_PER_FRACTION = Convert.ToString(GetValue(values, 22));
            DOSE_PER_FRACTION_MIN = Convert.ToString(GetValue(values, 23));
            DOSE_PER_FRACTION_MAX = Convert.ToString(GetValue(values, 24));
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

        public string RT_CLINICAL_PRTC_GRP { get; }

        public string RT_CLINICAL_PRTC_SUB_GRP { get; }

        public string Modality { get; }

        public string INTENT { get; }

        public string DOSE_Gy { get; }

        public string DOSE_MIN { get; }

        public string DOSE_MAX { get; }

        public string FRACTIONATION { get; }

        public string NUMBER_OF_FRACTIONS_MIN { get; }

        public string NUMBER_OF_FRACTIONS_MAX { get; }

        public string DOSE_Gy_PER_FRACTION { get; }

        public string DOSE_PER_FRACTION_MIN { get; }

        public string DOSE_PER_FRACTION_MAX { get; }


    }

        public class LookUpCCRTPROTOCOLTable : RecordIdTable<LookUpCCRTPROTOCOLRow>, ICachedLookUpTable
        {
            public override LookUpCCRTPROTOCOLRow NewRow(object[] values)
            {
                return new LookUpCCRTPROTOCOLRow(values);
            }

            /// <summary>
            /// Hands back whatever Rows returns, converted through IEnumerable covariance without
            /// copying, because each row implements ICachedLookUpRow.
            /// </summary>
            public IEnumerable<ICachedLookUpRow> LookUpRows
            {
                get { return Rows; }
            }

            /// <summary>
            /// Treats the key as RecordId, which is read from slot 0, and returns the result of
            /// FindByRecordId unchanged.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return FindByRecordId(key);
            }
        }
}
