/*
 * Binds rule code X163D_003190 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_TreatmentWithClozapine_X163D_003190 : cEdit
{
    public MHRS_TreatmentWithClozapine_X163D_003190(IModule module, bool externalOccurrence = false) : base(
        module, "X163D_003190", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the
        // check.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.TreatmentWithClozapine_X163D_003190(messages, Module);
    }

}
