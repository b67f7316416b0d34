using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // SDS functions (and one edit) that SDS_*_Functions.cs / SDS_*_Edits.cs include but that exist nowhere in the repository.
    // Written from their callers only, as no-ops (same decision as DAD_FunctionsMissing.cs and the rule methods implemented
    // nowhere): they compute/raise nothing. Lead to confirm.
    public class SDS_CalculateAcuteALC : cFunction
    {
        public SDS_CalculateAcuteALC(IModule module) : base(module, "SDS_CalculateAcuteALC") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculateAdmissionAge : cFunction
    {
        public SDS_CalculateAdmissionAge(IModule module) : base(module, "SDS_CalculateAdmissionAge") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculateLOS : cFunction
    {
        public SDS_CalculateLOS(IModule module) : base(module, "SDS_CalculateLOS") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculatePatientServiceLOS : cFunction
    {
        public SDS_CalculatePatientServiceLOS(IModule module) : base(module, "SDS_CalculatePatientServiceLOS") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculateWorkSheetLOS : cFunction
    {
        public SDS_CalculateWorkSheetLOS(IModule module) : base(module, "SDS_CalculateWorkSheetLOS") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_GenderSet : cFunction
    {
        public SDS_GenderSet(IModule module) : base(module, "SDS_GenderSet") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetBasicOptionHeader : cFunction
    {
        public SDS_SetBasicOptionHeader(IModule module) : base(module, "SDS_SetBasicOptionHeader") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetCJRRFlag : cFunction
    {
        public SDS_SetCJRRFlag(IModule module) : base(module, "SDS_SetCJRRFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetFiscalYear : cFunction
    {
        public SDS_SetFiscalYear(IModule module) : base(module, "SDS_SetFiscalYear") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetHiddenChartNumber : cFunction
    {
        public SDS_SetHiddenChartNumber(IModule module) : base(module, "SDS_SetHiddenChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetLookUpValues : cFunction
    {
        public SDS_SetLookUpValues(IModule module) : base(module, "SDS_SetLookUpValues") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetMentalHealthFlag : cFunction
    {
        public SDS_SetMentalHealthFlag(IModule module) : base(module, "SDS_SetMentalHealthFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetModuleLink : cFunction
    {
        public SDS_SetModuleLink(IModule module) : base(module, "SDS_SetModuleLink") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetSearchDate : cFunction
    {
        public SDS_SetSearchDate(IModule module) : base(module, "SDS_SetSearchDate") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculateAgeGroup : cFunction
    {
        public SDS_CalculateAgeGroup(IModule module) : base(module, "SDS_CalculateAgeGroup") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_CalculateDischargeAge : cFunction
    {
        public SDS_CalculateDischargeAge(IModule module) : base(module, "SDS_CalculateDischargeAge") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_FormatFixChartNumber : cFunction
    {
        public SDS_FormatFixChartNumber(IModule module) : base(module, "SDS_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_GetInstitutionNumberHospitalType : cFunction
    {
        public SDS_GetInstitutionNumberHospitalType(IModule module) : base(module, "SDS_GetInstitutionNumberHospitalType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_GetInstitutionNumberType : cFunction
    {
        public SDS_GetInstitutionNumberType(IModule module) : base(module, "SDS_GetInstitutionNumberType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetDefaultEncounterNumber : cFunction
    {
        public SDS_SetDefaultEncounterNumber(IModule module) : base(module, "SDS_SetDefaultEncounterNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetInstitutionCareType : cFunction
    {
        public SDS_SetInstitutionCareType(IModule module) : base(module, "SDS_SetInstitutionCareType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetProvinceCode : cFunction
    {
        public SDS_SetProvinceCode(IModule module) : base(module, "SDS_SetProvinceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_SetVisitDateTime : cFunction
    {
        public SDS_SetVisitDateTime(IModule module) : base(module, "SDS_SetVisitDateTime") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class SDS_MainPatientService_07_01_00 : cEdit
    {
        public SDS_MainPatientService_07_01_00(IModule module, bool externalOccurrence = false) : base(module, "07 01 00", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages) { }
    }
}
