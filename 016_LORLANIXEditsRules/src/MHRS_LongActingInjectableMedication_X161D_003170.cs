/*
 * Binds rule code X161D_003170 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_LongActingInjectableMedication_X161D_003170 : cEdit
{
    public MHRS_LongActingInjectableMedication_X161D_003170(IModule module, bool externalOccurrence = false) : base(
        module, "X161D_003170", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and if the factory returns null the ?. skips the
        // check silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.LongActingInjectableMedication_X161D_003170(messages, Module);
    }

}
