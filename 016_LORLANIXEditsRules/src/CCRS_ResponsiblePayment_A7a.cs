/*
 * Checks field FK200222 with the fiscal-year CCRS A7a method. It passes the module ID and the
 * first edit of FK200232, which is the field the A7k rule checks, then includes the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_ResponsiblePayment_A7a : cState
{
    public CCRS_ResponsiblePayment_A7a(IModule module, bool externalOccurrence) : base(module, "FK200222", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResponsiblePayment_A7a(Module.ModuleElement.ModuleID,
            Module.Fields["FK200232"].FieldEdit(1)); 
        stateResults.Include(results);
    }
}
