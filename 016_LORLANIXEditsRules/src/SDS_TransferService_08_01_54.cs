/*
 * Edit "08 01 54" sends TransferService_08_01_54 an occurrence number, the FacilityState setting,
 * the fiscal year parsed to an integer through ToString and cCommonMethods.ParseInteger, all
 * FieldEdits of FK20903, and FieldEdit(1) of FK20306.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class SDS_TransferService_08_01_54 : cEdit
{
    public SDS_TransferService_08_01_54(IModule module, bool externalOccurrence) : base(module, "08 01 54", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // An edit built with externalOccurrence true passes occurrence 0 instead of the caller's
        // number. The reset must precede the call.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferService_08_01_54(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()), Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK20306"].FieldEdit(1));
    }
}
