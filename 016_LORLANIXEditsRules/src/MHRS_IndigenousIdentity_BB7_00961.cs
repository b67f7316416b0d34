/*
 * Binds rule code BB7_00961 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_IndigenousIdentity_BB7_00961 : cEdit
{
    /// <summary>
    /// externalOccurrence has no default here, so callers must pass it explicitly.
    /// </summary>
    public MHRS_IndigenousIdentity_BB7_00961(IModule module, bool externalOccurrence) : base(
        module, "BB7_00961", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.IndigenousIdentity_BB7_00961(messages, Module);
    }

}
