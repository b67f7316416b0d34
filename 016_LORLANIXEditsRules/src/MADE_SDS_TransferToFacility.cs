/*
 * Checks field FK20607 against the abstract type and FieldEdit(1) of both FK20405 and FK20404.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TransferToFacility : cState
    {
        public MADE_SDS_TransferToFacility(IModule module, bool externalOccurrence) : base(module, "FK20607", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // --------------------------
            // TransferToFacility (FK = 20607)
            // --------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK20405 is also the field MADE_SDS_Autopsy reads. Both use the constant 1, so
            // occurrenceNumber does not change these arguments.
            stateResults.Include(methods?.MADE_TransferToFacility(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20405"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1)));
        }
    }
}
