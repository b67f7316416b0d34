/*
 * Chooses the value-filling class for a field from its MainDataType, narrowing by FieldDataType
 * for strings and lookups. Each call builds a new instance bound to the given core control detail.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldElementFillFactory
    {
        public static IFieldElementFill Create(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            switch (fieldDetail.MainDataType)
            {
                // None yields null, so callers must handle a field that has no filler.
                case eMainDataType.None:
                    return null;
                case eMainDataType.String:
                    return ProcessStringType(coreControlDetail, fieldDetail);
                case eMainDataType.Number:
                    return ProcessNumericType(coreControlDetail, fieldDetail);
                case eMainDataType.Date:
                    return ProcessDateType(coreControlDetail, fieldDetail);
                case eMainDataType.Time:
                    return ProcessTimeType(coreControlDetail, fieldDetail);
                case eMainDataType.LookUp:
                    return ProcessLookUpType(coreControlDetail, fieldDetail);
                default:
                    // Any other MainDataType value throws WinRecsException with FAIL_ACTION
                    // instead of returning null.
                    throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "No field data type definition.");
            }
        }

        /// <summary>
        /// Number, Date and Time each map to a single filler whatever their FieldDataType.
        /// </summary>
        private static IFieldElementFill ProcessNumericType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldElementFillNumeric(coreControlDetail);
        }

        /// <summary>
        /// ChartText and ChartDescription strings get the chart filler, which applies the chart
        /// mask; every other string type gets the plain string filler.
        /// </summary>
        private static IFieldElementFill ProcessStringType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            switch (fieldDetail.FieldDataType)
            {
                case eFieldDataType.ChartText:
                case eFieldDataType.ChartDescription:
                    return new cFieldElementFillChart(coreControlDetail);
                default:
                    return new cFieldElementFillString(coreControlDetail);
            }
        }

        private static IFieldElementFill ProcessDateType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldElementFillDate(coreControlDetail);
        }

        private static IFieldElementFill ProcessTimeType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldElementFillTime(coreControlDetail);
        }

        /// <summary>
        /// PostalCode lookups get a filler that accepts any non-empty System value, while the
        /// generic lookup filler fills only numeric, non-zero ones.
        /// </summary>
        private static IFieldElementFill ProcessLookUpType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            if (fieldDetail.FieldDataType == eFieldDataType.PostalCode)
                return new cFieldElementFillLookUpPostalCode(coreControlDetail);
            return new cFieldElementFillLookUp(coreControlDetail);
        }
    }
}
