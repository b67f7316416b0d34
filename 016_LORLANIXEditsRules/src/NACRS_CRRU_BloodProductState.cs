/*
 * Eleven state checks each call one rule on the object NACRS_StateMethodFactory.Create returns for
 * the record's fiscal year, then add the single result to stateResults. Nine of them, for keys
 * FK30924 to FK30956 in steps of four, pass the whole module as their only argument. The two
 * institution-type checks, for FK30221 and FK30313, pass no arguments at all. None of them reads
 * occurrenceNumber or ExternalOccurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for FK30924; the module is the rule's sole input, so this class picks no fields
    /// itself.
    /// </summary>
    public class NACRS_CryoprecipitatePlasma : cState
    {
        public NACRS_CryoprecipitatePlasma(IModule module, bool externalOccurrence) : base(module, "FK30924", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            // A null from Create makes ?. skip the call, leaving stateResult null when it is
            // passed to Include; every state in this file follows this pattern.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_CryoprecipitatePlasma
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30928, with the same module-only call.
    /// </summary>
    public class NACRS_CryosupernatantPlasma : cState
    {
        public NACRS_CryosupernatantPlasma(IModule module, bool externalOccurrence) : base(module, "FK30928", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_CryosupernatantPlasma
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30932, with the same module-only call.
    /// </summary>
    public class NACRS_IVIG_SCIG : cState
    {
        public NACRS_IVIG_SCIG(IModule module, bool externalOccurrence) : base(module, "FK30932", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_IVIG_SCIG
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30936, with the same module-only call.
    /// </summary>
    public class NACRS_Fibrinogen : cState
    {
        public NACRS_Fibrinogen(IModule module, bool externalOccurrence) : base(module, "FK30936", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_Fibrinogen
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30940, with the same module-only call.
    /// </summary>
    public class NACRS_PCC : cState
    {
        public NACRS_PCC(IModule module, bool externalOccurrence) : base(module, "FK30940", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_PCC
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30944, with the same module-only call.
    /// </summary>
    public class NACRS_FEIBA : cState
    {
        public NACRS_FEIBA(IModule module, bool externalOccurrence) : base(module, "FK30944", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_FEIBA
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30948, with the same module-only call.
    /// </summary>
    public class NACRS_AntithrombinIII : cState
    {
        public NACRS_AntithrombinIII(IModule module, bool externalOccurrence) : base(module, "FK30948", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_AntithrombinIII
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30952, with the same module-only call.
    /// </summary>
    public class NACRS_C1Inhibitor : cState
    {
        public NACRS_C1Inhibitor(IModule module, bool externalOccurrence) : base(module, "FK30952", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_C1Inhibitor
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30956, the last of the nine module-only states.
    /// </summary>
    public class NACRS_ProteinC_OtherFactors : cState
    {
        public NACRS_ProteinC_OtherFactors(IModule module, bool externalOccurrence) : base(module, "FK30956", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ProteinC_OtherFactors
                (Module);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30221; the rule call has no arguments, so no record setting or field value from
    /// this module is handed over.
    /// </summary>
    public class NACRS_InstitutionFromType : cState
    {
        public NACRS_InstitutionFromType(IModule module, bool externalOccurrence) : base(module, "FK30221", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            // The fiscal year passed to Create is the only record data that shapes this call.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_InstitutionFromType();

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK30313, an argument-free call like the one for FK30221.
    /// </summary>
    public class NACRS_InstitutionToType : cState
    {
        public NACRS_InstitutionToType(IModule module, bool externalOccurrence) : base(module, "FK30313", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_InstitutionToType();

            stateResults.Include(stateResult);
        }
    }
}
