/*
 * Defines the function bundles that DEF_FunctionsFactory returns, each constructor including one
 * or more cFunction objects built with the given module.
 */
namespace LORLANIX.EditsRules
{
    public class DEF_ChartNumber_Functions : cFunctions
    {
        public DEF_ChartNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_SetChartPatientInformation(module));
        }
    }

    public class DEF_VisitInformation_Functions : cFunctions
    {
        public DEF_VisitInformation_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_SetVisitInformation(module));
        }
    }

    public class DEF_DeficiencyType_Functions : cFunctions
    {
        public DEF_DeficiencyType_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // FK2070408 gets two functions, included with the code type first and the detail start
            // date second.
            Include(new DEF_SetDeficiencyCodeType(module));
            Include(new DEF_SetDeficiencyDetailStartDate(module));
        }
    }

    public class DEF_ProviderStatus_Functions : cFunctions
    {
        public DEF_ProviderStatus_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new DEF_SetProviderStatus(module));
            Include(new DEF_SetProviderService(module));
        }
    }

    public class DEF_CalculateDetailDays_Functions : cFunctions
    {
        public DEF_CalculateDetailDays_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Either detail date key gets three functions, included in this order: the day count,
            // the detail number and the header start date. So FK2070405 and FK2070406 also number
            // the occurrence and may seed FK2070504.
            Include(new DEF_CalculateDetailDays(module));
            Include(new DEF_SetDetailNumber(module));
            Include(new DEF_SetHeaderStartDate(module));
        }
    }

    public class DEF_SetDetailNumber_Functions : cFunctions
    {
        public DEF_SetDetailNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // DEF_SetDetailNumber alone, for FK2070403; the same function is also part of the date
            // bundle above.
            Include(new DEF_SetDetailNumber(module));
        }
    }
}
