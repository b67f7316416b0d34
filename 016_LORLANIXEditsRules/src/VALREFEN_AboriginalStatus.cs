/*
 * Validation rule under key FK100206. It picks the state methods for the record's fiscal year and
 * passes them the module ID and the FieldEdit(1) value of field FK100902.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_AboriginalStatus : cState
{
    /// <summary>
    /// externalOccurrence has no default here, so every caller must supply it.
    /// </summary>
    public VALREFEN_AboriginalStatus(IModule module, bool externalOccurrence)
      : base(module, "FK100206", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // If the factory returns null for the fiscal year, the check is skipped and Include receives
      // null.
      stateResults.Include(stateMethodsBase?.VALREFEN_AboriginalStatus(Module.ModuleElement.ModuleID,
                  Module.Fields["FK100902"].FieldEdit(1)));
    }
}
