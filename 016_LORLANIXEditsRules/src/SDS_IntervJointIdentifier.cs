// LORLANIX.EditsRules/SDS_IntervJointIdentifier.cs
// 2019-12-16: created for SDS Update AB20-205 - State#36
// 2019-12-20: split out "InteriorRecord" portion of State#36 into state#50
// 2020-03-30: SDS_InteriorRecord renamed SDS_IntervJointIdentifier

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21331 whose rule works on intervention fields, reading them through the
/// parameterless FieldEdits().
/// </summary>
public class SDS_IntervJointIdentifier : cState
{
    public SDS_IntervJointIdentifier(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
        : base(module, "FK21331", externalOccurrence)
    {
    }

    /// <summary>
    /// Unlike most states, this one passes stateResults and occurrenceNumber into the state method
    /// instead of wrapping a return value in stateResults.Include.
    /// </summary>
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
    {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'SDS_StateMethodFactory.Create(FiscalYear)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
			var stateMethods = SDS_StateMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );
			// The arguments are the InterventionCode setting, FK20014 via FieldEdit(1), then five
			// intervention fields via FieldEdits(). FK21332 precedes this state's own FK21331. If
			// the factory returns null, nothing is called and no result is added.
			stateMethods?.SDS_IntervJointIdentifier(
				stateResults, occurrenceNumber,
				Module.ModuleElement.RecordElement[ LORLANIX.ClassInterfaces.eRecordSettingKey.InterventionCode ],
				Module.Fields[ "FK20014" ].FieldEdit( 1 ),
				Module.Fields[ "FK21309" ].FieldEdits(),
				Module.Fields[ "FK21311" ].FieldEdits(),
				Module.Fields[ "FK21320" ].FieldEdits(),
				Module.Fields[ "FK21332" ].FieldEdits(),
				Module.Fields[ "FK21331" ].FieldEdits()
			);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'SDS_StateMethodFactory.Create(FiscalYear)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
	}
}
