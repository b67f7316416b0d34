/*
 * Holds two state checks, for FK32901 and FK30828, that call rules on the object
 * NACRS_StateMethodFactory.Create returns for the record's fiscal year. Both pass the module ID
 * and the record's Service setting as shared inputs.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_CJRR_GridHeader : cState
    {
        public NACRS_CJRR_GridHeader(IModule module, bool externalOccurrence) : base(module, "FK32901", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This check ignores occurrenceNumber and adds the single returned result; that result
            // is null when Create returns null.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_CJRR_GridHeader(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.Service]);

            stateResults.Include(stateResult);
        }
    }

    public class NACRS_CJRR_RevisionReason : cState
    {
        public NACRS_CJRR_RevisionReason(IModule module, bool externalOccurrence) : base(module, "FK30828", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This rule writes into stateResults itself. It gets occurrenceNumber unchanged, plus
            // all edits of FK30806 and FK30808. If Create returns null, nothing is called and
            // nothing is added.
            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_CJRR_RevisionReason(stateResults, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.Service], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30808"].FieldEdits());
        }
    }
}
