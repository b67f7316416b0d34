/*
 * Checks field FK22024 from the abstract type setting, FieldEdits() of FK20903, and FieldEdit(1)
 * of FK22012, the field that MADE_SDS_AlcoholDuringPregnancy is keyed to.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholQuitDate : cState
    {
        public MADE_SDS_AlcoholQuitDate(IModule module, bool externalOccurrence) : base(module, "FK22024", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // AlcoholQuitDate (FK = 22024)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FieldEdit is called with the constant 1 rather than occurrenceNumber, so every
            // occurrence is checked against the same FK22012 argument.
            stateResults.Include(methods?.MADE_AlcoholQuitDate(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK22012"].FieldEdit(1)));
        }
    }
}
