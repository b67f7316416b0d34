/*
 * Checks field FK20606 from the abstract type setting and FieldEdit(1) of field FK20304.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TransferFromFacility : cState
    {
        public MADE_SDS_TransferFromFacility(IModule module, bool externalOccurrence) : base(module, "FK20606", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // TransferFromFacility (FK = 20606)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule object comes from the record's fiscal year on every call. Its
            // MADE_TransferFromFacility result goes to Include, or null if the factory returned
            // null.
            stateResults.Include(methods?.MADE_TransferFromFacility(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20304"].FieldEdit(1)));
        }
    }
}
