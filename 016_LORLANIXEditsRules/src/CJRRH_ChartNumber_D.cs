/*
 * Rule 16-4 runs ChartNumber_16_4 from the fiscal year's method set. It passes messages with
 * occurrence 1 of FK40121 and FK40115, in that order, and does not pass the occurrence number. A
 * null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_ChartNumber_D : cEdit
{
    public CJRRH_ChartNumber_D (IModule module, bool externalOccurrence) : base (module, "16-4", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_4 (messages, Module.Fields["FK40121"].FieldEdit(1), Module.Fields["FK40115"].FieldEdit(1));
    }
}
