/*
 * Rule 35c runs FemoralHeadManufacturer_35_1 from the fiscal year's method set. The call receives
 * only messages and occurrence 1 of four fields, FK40102, FK41104, FK41004 and FK40125, in that
 * positional order. So the check always reads the first occurrence of each field, and a null set
 * from CJRR_EditMethodFactory skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_FemoralHeadManufacturer_C : cEdit
{
    public CJRRH_FemoralHeadManufacturer_C (IModule module, bool externalOccurrence) : base (module, "35c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturer_35_1 (messages, Module.Fields["FK40102"].FieldEdit(1), Module.Fields["FK41104"].FieldEdit(1), Module.Fields["FK41004"].FieldEdit(1), Module.Fields["FK40125"].FieldEdit(1));
    }
}
