/*
 * Checks field FK200304 with the fiscal-year CCRS AB2b method. It passes the module ID, the first
 * edit of this same field, and the first edit of FK200303, which is the field the AB2a rule
 * checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_InstitutionFrom_AB2b : cState
{
    public CCRS_InstitutionFrom_AB2b(IModule module, bool externalOccurrence) : base(module, "FK200304", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_InstitutionFrom_AB2b(Module.ModuleElement.ModuleID,
            Module.Fields["FK200304"].FieldEdit(1),
            Module.Fields["FK200303"].FieldEdit(1));
        stateResults.Include(results);
    }
}
