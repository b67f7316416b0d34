/*
 * Binds rule code X160_003250 to a module and forwards its check to the edit methods the factory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_SchizophreniaPrimaryDiagnosis_X160_003250 : cEdit
{
    public MHRS_SchizophreniaPrimaryDiagnosis_X160_003250(IModule module, bool externalOccurrence = false) : base(
        module, "X160_003250", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the check
        // silently.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.SchizophreniaPrimaryDiagnosis_X160_003250(messages, Module);
    }

}
