/*
 * Checks field FK22011 from the abstract type, FieldEdits() of FK20903, and FieldEdit(1) of
 * FK22023.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingQuitDate : cState
    {
        public MADE_SDS_SmokingQuitDate(IModule module, bool externalOccurrence) : base(module, "FK22011", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // SmokingQuitDate (FK = 22011)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Follows the same shape as MADE_SDS_AlcoholQuitDate: FK22023, the key of
            // MADE_SDS_SmokingDuringPregnancy, is read with the constant 1 whatever
            // occurrenceNumber is.
            stateResults.Include(methods?.MADE_SmokingQuitDate(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK22023"].FieldEdit(1)));
        }
    }
}
