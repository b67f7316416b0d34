/*
 * Binds rule code X164D_003200 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_CarePlanSent_X164D_003200 : cEdit
{
    public MHRS_CarePlanSent_X164D_003200(IModule module, bool externalOccurrence = false) : base(
        module, "X164D_003200", externalOccurrence)
    {
    }
	
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and if the factory returns null the ?. skips the
        // check without reporting anything.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.CarePlanSent_X164D_003200(messages, Module);
    }

}
