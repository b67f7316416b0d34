using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Chooses the fill class by main data type, then by field data type within the string and
    /// lookup groups.
    /// </summary>
    internal class cFieldElementFillFactory
    {
        public static IFieldElementFill Create(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            switch (fieldDetail.MainDataType)
            {
                case eMainDataType.eNoType:
                    // Fields with no type get null, so callers must handle a missing filler.
                    return null;
                case eMainDataType.eString:
                    return ProcessStringType(coreControlDetail, fieldDetail);
                case eMainDataType.eNumeric:
                    return ProcessNumericType(coreControlDetail, fieldDetail);
                case eMainDataType.eDate:
                    return ProcessDateType(coreControlDetail, fieldDetail);
                case eMainDataType.eTime:
                    return ProcessTimeType(coreControlDetail, fieldDetail);
                case eMainDataType.eLookUp:
                    return ProcessLookUpType(coreControlDetail, fieldDetail);
                default:
                    // Any main type not listed here throws a definition exception rather than
                    // falling back.
                    throw new WinRecsException(eWinRecsExceptionType.eDefinition, "No field data type definition.");
            }
        }

        private static IFieldElementFill ProcessNumericType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            return new cFieldElementFillNumeric(coreControlDetail);
        }

        private static IFieldElementFill ProcessStringType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            switch (fieldDetail.FieldDataType)
            {
                // Chart types are strings, so a new chart type needs adding here to get masking.
                case eFieldDataType.eChart:
                case eFieldDataType.eChartDescription:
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

        private static IFieldElementFill ProcessLookUpType(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail)
        {
            if (fieldDetail.FieldDataType == eFieldDataType.eLookUpZipCode)
                return new cFieldElementFillLookUpPostalCode(coreControlDetail);
            return new cFieldElementFillLookUp(coreControlDetail);
        }
    }
}
