/*
 * Binds rule code X75_001671 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DaysInAlternativeLevelOfCare_X75_001671 : cEdit
{
    public MHRS_DaysInAlternativeLevelOfCare_X75_001671(IModule module, bool externalOccurrence = false) : base(
        module, "X75_001671", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the check
        // silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DaysInAlternativeLevelOfCare_X75_001671(messages, Module);
    }

}
