/*
 * Rule 35b runs FemoralHeadManufacturer_35_2 from the fiscal year's method set on FK41104's
 * FieldEdits() for this occurrence. Nothing runs if the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturer_B : cEdit
{
    public CJRRH_FemoralHeadManufacturer_B (IModule module, bool externalOccurrence) : base (module, "35b", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturer_35_2 (messages, occurrenceNumber, Module.Fields["FK41104"].FieldEdits());
    }
}
