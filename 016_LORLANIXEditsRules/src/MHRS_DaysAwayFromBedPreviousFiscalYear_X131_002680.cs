/*
 * Binds rule code X131_002680 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680 : cEdit
{
    /// <summary>
    /// externalOccurrence has no default here, so every caller must pass it explicitly.
    /// </summary>
    public MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(IModule module, bool externalOccurrence) : base(
        module, "X131_002680", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DaysAwayFromBedPreviousFiscalYear_X131_002680(messages, Module);
    }

}
