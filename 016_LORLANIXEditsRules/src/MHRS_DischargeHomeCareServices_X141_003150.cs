/*
 * Binds rule code X141_003150 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DischargeHomeCareServices_X141_003150 : cEdit
{
    public MHRS_DischargeHomeCareServices_X141_003150(IModule module, bool externalOccurrence = false) : base(
        module, "X141_003150", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the check
        // silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DischargeHomeCareServices_X141_003150(messages, Module);
    }

}
