/*
 * Binds rule code Q2a_000401 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DSM5_CodeA_Q2a_000401 : cEdit
{
    public MHRS_DSM5_CodeA_Q2a_000401(IModule module, bool externalOccurrence = false) : base(
        module, "Q2a_000401", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and if the factory returns null the ?. skips the
        // check silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DSM5_CodeA_Q2a_000401(messages, Module);
    }

}
