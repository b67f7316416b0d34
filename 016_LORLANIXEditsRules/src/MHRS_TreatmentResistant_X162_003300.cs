/*
 * Binds rule code X162_003300 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_TreatmentResistant_X162_003300 : cEdit
{
    public MHRS_TreatmentResistant_X162_003300(IModule module, bool externalOccurrence = false) : base(
        module, "X162_003300", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the
        // check.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.TreatmentResistant_X162_003300(messages, Module);
    }

}
