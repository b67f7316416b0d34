/*
 * Picks the IFieldDataTypeValidator implementation for a field from its MainDataType, using
 * FieldDataType to choose a variant for strings and lookups. Each call returns a new validator
 * bound to the given core control detail. A None type yields null, so callers must handle a field
 * that has no validator, and any unlisted type throws.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorFactory
    {
        public static IFieldDataTypeValidator Create(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            switch (fieldDetail.MainDataType)
            {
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
                    // Any MainDataType value not matched above throws with FAIL_ACTION instead of
                    // returning null.
                    throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "No field data type definition.");
            }
        }

        private static IFieldDataTypeValidator ProcessNumericType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldDataTypeValidatorNumeric(coreControlDetail);
        }

        private static IFieldDataTypeValidator ProcessStringType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            // Chart-text string fields get the chart validator, which strips the user's chart
            // prefix; every other string field data type gets the general string validator.
            if (fieldDetail.FieldDataType == eFieldDataType.ChartText || fieldDetail.FieldDataType == eFieldDataType.ChartText)
            {
                return new cFieldDataTypeValidatorChart(coreControlDetail);
            }
            return new cFieldDataTypeValidatorString(coreControlDetail);
        }

        private static IFieldDataTypeValidator ProcessDateType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            // Date and date-time fields share one validator, which reads FieldDataType itself to
            // decide whether to handle a time part.
            return new cFieldDataTypeValidatorDate(coreControlDetail);
        }

        private static IFieldDataTypeValidator ProcessTimeType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldDataTypeValidatorTime(coreControlDetail);
        }

        private static IFieldDataTypeValidator ProcessLookUpType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {   
            // Postal code lookups get their own validator; every other lookup field uses the
            // count-based lookup validator.
            if (fieldDetail.FieldDataType == eFieldDataType.PostalCode)
            {
                return new cFieldDataTypeValidatorLookUpPostalCode(coreControlDetail);
            }
            else
            {
                return new cFieldDataTypeValidatorLookUp(coreControlDetail);
            }           
        }
    }
}
