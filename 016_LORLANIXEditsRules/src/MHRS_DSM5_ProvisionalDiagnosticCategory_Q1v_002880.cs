/*
 * Binds rule code Q1v_002880 to a module and hands the real check to the edit methods that the
 * factory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002880 : cEdit
{
    public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002880(IModule module, bool externalOccurrence = false) : base(
        module, "Q1v_002880", externalOccurrence)
    {
    }
 
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set; occurrenceNumber is ignored, and a null factory
        // result makes the ?. skip the check.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1v_002880(messages, Module);
    }

}
