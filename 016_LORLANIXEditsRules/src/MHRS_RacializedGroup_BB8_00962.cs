/*
 * Binds rule code BB8_00962 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_RacializedGroup_BB8_00962 : cEdit
{
    /// <summary>
    /// externalOccurrence has no default here, so callers must pass it explicitly.
    /// </summary>
    public MHRS_RacializedGroup_BB8_00962(IModule module, bool externalOccurrence) : base(
        module, "BB8_00962", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.RacializedGroup_BB8_00962(messages, Module);
    }

}
