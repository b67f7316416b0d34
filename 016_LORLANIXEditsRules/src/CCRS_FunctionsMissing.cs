using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // CCRS functions that CCRS_AdmitDate/ChartNumber/InstitutionNumber_Functions include but that exist nowhere in the repository.
    // Written from their callers only, as no-ops (same decision as DAD_FunctionsMissing.cs / SDS_FunctionsMissing.cs): they compute nothing.
    // NOTE: MHRS_/IRRS_LTC_ siblings of several of them have real logic on their own field keys.
    public class CCRS_FormatFixChartNumber : cFunction
    {
        public CCRS_FormatFixChartNumber(IModule module) : base(module, "CCRS_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_GenerateUniqueID_AA1 : cFunction
    {
        public CCRS_GenerateUniqueID_AA1(IModule module) : base(module, "CCRS_GenerateUniqueID_AA1") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_GetInstitutionNumberHospitalType : cFunction
    {
        public CCRS_GetInstitutionNumberHospitalType(IModule module) : base(module, "CCRS_GetInstitutionNumberHospitalType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_GetInstitutionNumberType : cFunction
    {
        public CCRS_GetInstitutionNumberType(IModule module) : base(module, "CCRS_GetInstitutionNumberType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_SetBasicOptionHeader : cFunction
    {
        public CCRS_SetBasicOptionHeader(IModule module) : base(module, "CCRS_SetBasicOptionHeader") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_SetDefaultEncounterNumber : cFunction
    {
        public CCRS_SetDefaultEncounterNumber(IModule module) : base(module, "CCRS_SetDefaultEncounterNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
}
