/*
 * Checks field FK200226 by calling the A7e method of the fiscal-year CCRS state set with the
 * module ID and the first edit of FK200232, the field checked by A7k.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_ResponsiblePayment_A7e : cState
{
    public CCRS_ResponsiblePayment_A7e(IModule module, bool externalOccurrence) : base(module, "FK200226", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResponsiblePayment_A7e(Module.ModuleElement.ModuleID,
            Module.Fields["FK200232"].FieldEdit(1)); 
        stateResults.Include(results);
    }
}
