using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // ZENVAFEN functions that ZENVAFEN_Stage.cs / ZENVAFEN_PostalCode_Functions.cs include but that exist nowhere in the repository
    // (the DAD/NACRS/MHRS/... siblings read their own field keys and profile elements, so their logic is not evident for ZENVAFEN).
    // Written from their callers only, as no-ops (same decision as DAD_FunctionsMissing.cs / SDS_FunctionsMissing.cs). Lead to confirm.
    public class ZENVAFEN_DefaultDateTimeAdmit : cFunction
    {
        public ZENVAFEN_DefaultDateTimeAdmit(IModule module) : base(module, "ZENVAFEN_DefaultDateTimeAdmit") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_DefaultDateTimeDisch : cFunction
    {
        public ZENVAFEN_DefaultDateTimeDisch(IModule module) : base(module, "ZENVAFEN_DefaultDateTimeDisch") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_DefaultResidenceCode : cFunction
    {
        public ZENVAFEN_DefaultResidenceCode(IModule module) : base(module, "ZENVAFEN_DefaultResidenceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_FormatFixChartNumber : cFunction
    {
        public ZENVAFEN_FormatFixChartNumber(IModule module) : base(module, "ZENVAFEN_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_GenderSet : cFunction
    {
        public ZENVAFEN_GenderSet(IModule module) : base(module, "ZENVAFEN_GenderSet") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetFiscalYear : cFunction
    {
        public ZENVAFEN_SetFiscalYear(IModule module) : base(module, "ZENVAFEN_SetFiscalYear") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetHiddenChartNumber : cFunction
    {
        public ZENVAFEN_SetHiddenChartNumber(IModule module) : base(module, "ZENVAFEN_SetHiddenChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetInstitutionCareType : cFunction
    {
        public ZENVAFEN_SetInstitutionCareType(IModule module) : base(module, "ZENVAFEN_SetInstitutionCareType") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetLookUpValues : cFunction
    {
        public ZENVAFEN_SetLookUpValues(IModule module) : base(module, "ZENVAFEN_SetLookUpValues") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetModuleLink : cFunction
    {
        public ZENVAFEN_SetModuleLink(IModule module) : base(module, "ZENVAFEN_SetModuleLink") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetProvinceCode : cFunction
    {
        public ZENVAFEN_SetProvinceCode(IModule module) : base(module, "ZENVAFEN_SetProvinceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetSearchDate : cFunction
    {
        public ZENVAFEN_SetSearchDate(IModule module) : base(module, "ZENVAFEN_SetSearchDate") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetVisitDate : cFunction
    {
        public ZENVAFEN_SetVisitDate(IModule module) : base(module, "ZENVAFEN_SetVisitDate") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class ZENVAFEN_SetVisitDiagnosisCode : cFunction
    {
        public ZENVAFEN_SetVisitDiagnosisCode(IModule module) : base(module, "ZENVAFEN_SetVisitDiagnosisCode") { }
        public override void Execute(int occurrenceNumber) { }
    }

    // State that ZENVAFEN_InitialDiagnosisDate_States / ZENVAFEN_ModuleType_States include but that exists nowhere: written after its
    // siblings in ZENVAFEN_States.cs (field FK400209, the key its States set runs on), calling the declared rule of its name with the
    // profile element that rule's parameter names (reginalCancerCentres -> eProfileElement.RegionalCancerCentres).
    public class ZENVAFEN_InitialDiagnosisDate : cState
    {
        public ZENVAFEN_InitialDiagnosisDate(IModule module, bool externalOccurrence) : base(module, "FK400209", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_InitialDiagnosisDate(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.RegionalCancerCentres)));
        }
    }

    // ZENVAFEN_RuleSetFactory creates a ZENVAFEN_EditsFactory, which exists nowhere; no ZENVAFEN edit set (cEdits) exists in the
    // repository either, so no field key has ZENVAFEN edits: every key yields null ("no edits for this field", as the other
    // families' factories answer for unlisted keys). The catalog (EMT) edits still run through cRuleSet.
    public class ZENVAFEN_EditsFactory : IEditsFactory
    {
        public ZENVAFEN_EditsFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            return null;
        }
    }
}
