/*
 * Rule for key FK101863. It passes the record's RecordType setting and the FieldEdit(1) value of
 * the HealthStatRespondent field to the fiscal-year state methods and includes their result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_HealthStatus : cState
{
    public VALREFEN_HealthStatus(IModule module, bool externalOccurrence = false)
      : base(module, "FK101863", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // Only these two values reach the check; unlike the sibling rules, the module itself is not
      // passed.
      stateResults.Include(stateMethodsBase?.VALREFEN_HealthStatus(Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                  Module.Fields[FieldKeysVALREFEN.HealthStatRespondent].FieldEdit(1)));
    }
}
