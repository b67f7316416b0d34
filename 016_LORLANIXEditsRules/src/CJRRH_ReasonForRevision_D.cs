/*
 * Rule 22d runs ReasonForRevision_22_4 from the record's fiscal-year method set. It passes
 * messages with occurrence 1 of FK40127 and FK40124, in that order, and does not pass the
 * occurrence number. A null set skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_ReasonForRevision_D : cEdit
{
    public CJRRH_ReasonForRevision_D (IModule module, bool externalOccurrence) : base (module, "22d", externalOccurrence)
    {
    }

    public override void Validate (int occurrenceNumber, IMessages messages)
    {
        CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_4 (messages, Module.Fields["FK40127"].FieldEdit(1), Module.Fields["FK40124"].FieldEdit(1));
    }
}
