/*
 * Edit "08 00 51" sends TransferServices_08_00_51 an occurrence number, the FacilityState setting,
 * and FK20903 both as all its FieldEdits and as FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferServices_08_00_51 : cEdit
{
    public SDS_TransferServices_08_00_51(IModule module, bool externalOccurrence) : base(module, "08 00 51", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // An edit built with externalOccurrence true passes occurrence 0 instead of the caller's
        // number. The reset must precede the call.
        if (ExternalOccurrence){
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferServices_08_00_51(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20903"].FieldEdit(1));
    }
}
