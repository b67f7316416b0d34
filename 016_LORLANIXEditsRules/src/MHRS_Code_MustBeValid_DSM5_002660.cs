/*
 * Binds rule code DSM5_002660 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_Code_MustBeValid_DSM5_002660 : cEdit
{
    public MHRS_Code_MustBeValid_DSM5_002660(IModule module, bool externalOccurrence = false) : base(
        module, "DSM5_002660", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set; occurrenceNumber is not passed on, and a null factory
        // result skips the check.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.Code_MustBeValid_DSM5_002660(messages, Module);
    }

}
