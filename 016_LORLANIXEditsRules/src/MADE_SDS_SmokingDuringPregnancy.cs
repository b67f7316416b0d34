/*
 * Checks field FK22023, the field that MADE_SDS_SmokingQuitDate reads with FieldEdit(1), by
 * calling MADE_SmokingDuringPregnancy on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingDuringPregnancy : cState
    {
        public MADE_SDS_SmokingDuringPregnancy(IModule module, bool externalOccurrence) : base(module, "FK22023", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // -----------------------------------
            // SmokingDuringPregnancy (FK = 22023)
            // -----------------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its inputs are the abstract type setting and FieldEdits() of FK20903; when the
            // fiscal-year factory returns null, null is passed to Include.
            stateResults.Include(methods?.MADE_SmokingDuringPregnancy(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
