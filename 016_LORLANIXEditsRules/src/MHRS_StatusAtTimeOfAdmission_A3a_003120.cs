/*
 * Binds rule code A3a_003120 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_StatusAtTimeOfAdmission_A3a_003120 : cEdit
{
    /// <summary>
    /// externalOccurrence has no default here, so callers must pass it explicitly.
    /// </summary>
    public MHRS_StatusAtTimeOfAdmission_A3a_003120(IModule module, bool externalOccurrence) : base(
        module, "A3a_003120", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.StatusAtTimeOfAdmission_A3a_003120(messages, Module);
    }

}
