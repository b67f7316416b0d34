/*
 * Binds rule code A3b_003130 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_StatusAtTimeOfAssessment_A3b_003130 : cEdit
{
    /// <summary>
    /// externalOccurrence has no default here, so callers must pass it explicitly.
    /// </summary>
    public MHRS_StatusAtTimeOfAssessment_A3b_003130(IModule module, bool externalOccurrence) : base(
        module, "A3b_003130", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.StatusAtTimeOfAssessment_A3b_003130(messages, Module);
    }

}
