/*
 * Checks field FK22012 by passing the record's abstract type setting and FieldEdits() of field
 * FK20903 to MADE_AlcoholDuringPregnancy on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholDuringPregnancy : cState
    {
        public MADE_SDS_AlcoholDuringPregnancy(IModule module, bool externalOccurrence) : base(module, "FK22012", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------------------
            // AlcoholDuringPregnancy (FK = 22012)
            // ---------------------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK22012, the key of this state, is read as an input by MADE_SDS_AlcoholQuitDate.
            // None of the values passed here depend on occurrenceNumber.
            stateResults.Include(methods?.MADE_AlcoholDuringPregnancy(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
