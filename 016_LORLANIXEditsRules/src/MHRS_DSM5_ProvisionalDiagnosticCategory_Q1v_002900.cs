/*
 * Binds rule code Q1v_002900 to a module and forwards its check to the fiscal-year edit methods;
 * the ChartNumber, AA3 and InstitutionNumber edit sets each include it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900 : cEdit
{
    public MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900(IModule module, bool externalOccurrence = false) : base(
        module, "Q1v_002900", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // RecordElement must already be set, and a null factory result makes the ?. skip the
        // check.
        MHRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement!.FiscalYear)?.DSM5_ProvisionalDiagnosticCategory_Q1v_002900(messages, Module);
    }

}
