/*
 * Rule 59c runs AcetabularInsertManufacturer_59_1 from the fiscal year's method set. The call
 * receives only messages and occurrence 1 of FK40102, FK41304 and FK41204, in that order, so each
 * check reads the first occurrence of those fields. If the factory returns null, no check runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_AcetabularInsertManufacturer_C : cEdit
{
    public CJRRH_AcetabularInsertManufacturer_C (IModule module, bool externalOccurrence) : base (module, "59c", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertManufacturer_59_1 (messages, Module.Fields["FK40102"].FieldEdit(1), Module.Fields["FK41304"].FieldEdit(1), Module.Fields["FK41204"].FieldEdit(1));
    }
}
