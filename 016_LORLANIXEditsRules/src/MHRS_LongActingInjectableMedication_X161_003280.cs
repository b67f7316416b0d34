/*
 * Binds rule code X161_003280 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_LongActingInjectableMedication_X161_003280 : cEdit
{
    public MHRS_LongActingInjectableMedication_X161_003280(IModule module, bool externalOccurrence = false) : base(
        module, "X161_003280", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the check
        // silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.LongActingInjectableMedication_X161_003280(messages, Module);
    }

}
