/*
 * Checks field FK20610 against the abstract type setting and FieldEdit(1) of FK20405, the same
 * field that MADE_SDS_TransferToFacility reads.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Autopsy : cState
    {
        public MADE_SDS_Autopsy(IModule module, bool externalOccurrence) : base(module, "FK20610", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // Autopsy (FK = 20610)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule object is looked up again from the record's fiscal year on each Validate
            // call; its result, or null, goes to stateResults.Include.
            stateResults.Include(methods?.MADE_Autopsy(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20405"].FieldEdit(1)));
        }
    }
}
