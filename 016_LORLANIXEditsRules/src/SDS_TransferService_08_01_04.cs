/*
 * Edit "08 01 04" sends TransferService_08_01_04 an occurrence number, the FacilityState setting,
 * all FieldEdits of FK20903 and FieldEdit(1) of FK20014.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_04 : cEdit
{
    public SDS_TransferService_08_01_04(IModule module, bool externalOccurrence) : base(module, "08 01 04", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // For an edit constructed with externalOccurrence true, the occurrence number becomes 0
        // before the rule reads it, so such edits are checked as occurrence 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_04(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20014"].FieldEdit(1));
    }
}
