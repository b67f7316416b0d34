/*
 * Runs edit 16 01 06 NS by passing the occurrence number, FK20014 as FieldEdit(1) and the
 * FieldEdits() of FK21704 and FK21703, in that order, to the fiscal year's method set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public class SDS_NS_ProjectField1_16_01_06 : cEdit
{
    public SDS_NS_ProjectField1_16_01_06(IModule module, bool externalOccurrence) : base(module, "16 01 06 NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // With externalOccurrence true the method gets 0. SDS_InstitutionNumber_Edits builds this
        // edit with false, so there the caller's number is forwarded.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NS_ProjectField1_16_01_06(messages,
            occurrenceNumber,
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21704"].FieldEdits(),
            Module.Fields["FK21703"].FieldEdits());
    }
}
