using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // DAD functions (and one edit) that DAD_FunctionsManagers.cs / DAD_*_Functions.cs / DAD_PatientService_Edits.cs include but that exist
    // nowhere in the repository. Written from their callers only, as no-ops (same decision as the rule methods implemented nowhere):
    // they compute/raise nothing, except DAD_SetFiscalYear (the grouper reads the fiscal year it sets).
    public class DAD_AutoFillProject12 : cFunction
    {
        public DAD_AutoFillProject12(IModule module) : base(module, "DAD_AutoFillProject12") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateAcuteALC : cFunction
    {
        public DAD_CalculateAcuteALC(IModule module) : base(module, "DAD_CalculateAcuteALC") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateAgeGroup : cFunction
    {
        public DAD_CalculateAgeGroup(IModule module) : base(module, "DAD_CalculateAgeGroup") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateComorbidity : cFunction
    {
        public DAD_CalculateComorbidity(IModule module) : base(module, "DAD_CalculateComorbidity") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateDischargeAge : cFunction
    {
        public DAD_CalculateDischargeAge(IModule module) : base(module, "DAD_CalculateDischargeAge") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateInterventionDuration : cFunction
    {
        public DAD_CalculateInterventionDuration(IModule module) : base(module, "DAD_CalculateInterventionDuration") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculatePostOpDays : cFunction
    {
        public DAD_CalculatePostOpDays(IModule module) : base(module, "DAD_CalculatePostOpDays") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculatePreOpDays : cFunction
    {
        public DAD_CalculatePreOpDays(IModule module) : base(module, "DAD_CalculatePreOpDays") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateSCU_LOS_Days : cFunction
    {
        public DAD_CalculateSCU_LOS_Days(IModule module) : base(module, "DAD_CalculateSCU_LOS_Days") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateSCU_LOS_Hours : cFunction
    {
        public DAD_CalculateSCU_LOS_Hours(IModule module) : base(module, "DAD_CalculateSCU_LOS_Hours") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_CalculateWorkSheetLOS : cFunction
    {
        public DAD_CalculateWorkSheetLOS(IModule module) : base(module, "DAD_CalculateWorkSheetLOS") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultAdmitCategotyNewborn : cFunction
    {
        public DAD_DefaultAdmitCategotyNewborn(IModule module) : base(module, "DAD_DefaultAdmitCategotyNewborn") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultDateTimeAdmit : cFunction
    {
        public DAD_DefaultDateTimeAdmit(IModule module) : base(module, "DAD_DefaultDateTimeAdmit") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultDateTimeDisch : cFunction
    {
        public DAD_DefaultDateTimeDisch(IModule module) : base(module, "DAD_DefaultDateTimeDisch") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultEntryCodeNewborn : cFunction
    {
        public DAD_DefaultEntryCodeNewborn(IModule module) : base(module, "DAD_DefaultEntryCodeNewborn") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultInstitutionTo : cFunction
    {
        public DAD_DefaultInstitutionTo(IModule module) : base(module, "DAD_DefaultInstitutionTo") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_DefaultResidenceCode : cFunction
    {
        public DAD_DefaultResidenceCode(IModule module) : base(module, "DAD_DefaultResidenceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_FormatFixChartNumber : cFunction
    {
        public DAD_FormatFixChartNumber(IModule module) : base(module, "DAD_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_GenderSet : cFunction
    {
        public DAD_GenderSet(IModule module) : base(module, "DAD_GenderSet") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_GetInstitutionNumberHospitalType : cFunction
    {
        public DAD_GetInstitutionNumberHospitalType(IModule module) : base(module, "DAD_GetInstitutionNumberHospitalType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_GetInstitutionNumberType : cFunction
    {
        public DAD_GetInstitutionNumberType(IModule module) : base(module, "DAD_GetInstitutionNumberType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_InstitutionFromGetType : cFunction
    {
        public DAD_InstitutionFromGetType(IModule module) : base(module, "DAD_InstitutionFromGetType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_InstitutionToGetType : cFunction
    {
        public DAD_InstitutionToGetType(IModule module) : base(module, "DAD_InstitutionToGetType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_MainPatientService_07_01_00 : cEdit
    {
        public DAD_MainPatientService_07_01_00(IModule module, bool externalOccurrence = false) : base(module, "07 01 00", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages) { }
    }
    public class DAD_SetBasicOptionHeader : cFunction
    {
        public DAD_SetBasicOptionHeader(IModule module) : base(module, "DAD_SetBasicOptionHeader") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetCJRRFlag : cFunction
    {
        public DAD_SetCJRRFlag(IModule module) : base(module, "DAD_SetCJRRFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetDefaultEncounterNumber : cFunction
    {
        public DAD_SetDefaultEncounterNumber(IModule module) : base(module, "DAD_SetDefaultEncounterNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetFiscalYear : cFunction
    {
        public DAD_SetFiscalYear(IModule module) : base(module, "DAD_SetFiscalYear") { }
        // The record's fiscal year (read by the CMG grouper) is that of its discharge date, as NACRS_SetFiscalYear takes its date's.
        public override void Execute(int occurrenceNumber) { Module.ModuleElement.RecordElement.FiscalYear = LORLANIX.Common.cCommonMethods.GetFiscalYear(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]); }
    }
    public class DAD_SetInstitutionCareType : cFunction
    {
        public DAD_SetInstitutionCareType(IModule module) : base(module, "DAD_SetInstitutionCareType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetLookUpValues : cFunction
    {
        public DAD_SetLookUpValues(IModule module) : base(module, "DAD_SetLookUpValues") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetMentalHealthFlag : cFunction
    {
        public DAD_SetMentalHealthFlag(IModule module) : base(module, "DAD_SetMentalHealthFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class DAD_SetReproductiveCareFlag : cFunction
    {
        public DAD_SetReproductiveCareFlag(IModule module) : base(module, "DAD_SetReproductiveCareFlag") { }
        public override void Execute(int occurrenceNumber) { }
    }
}
