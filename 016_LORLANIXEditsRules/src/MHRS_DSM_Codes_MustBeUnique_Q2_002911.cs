/*
 * Binds rule code Q2_002911 to a module and forwards its check, together with the occurrence
 * number, to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DSM_Codes_MustBeUnique_Q2_002911 : cEdit
{
    public MHRS_DSM_Codes_MustBeUnique_Q2_002911(IModule module, bool externalOccurrence = false) : base(
        module, "Q2_002911", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike most rules here, this one passes occurrenceNumber on to the factory method. A
        // null factory result skips the call.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DSM_Codes_MustBeUnique_Q2_002911(messages, Module, occurrenceNumber);
    }

}
