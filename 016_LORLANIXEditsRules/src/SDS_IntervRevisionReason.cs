// LORLANIX.EditsRules/SDS_IntervRevisionReason.cs
// 2020-03-30: created for SDS Update AB20-205 - State#60

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21332. It shares the FK21309/FK21311/FK21320/FK21332/FK21331 argument group
/// with SDS_IntervJointIdentifier but omits FK20014.
/// </summary>
public class SDS_IntervRevisionReason : cState
{
	public SDS_IntervRevisionReason(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
		: base(module, "FK21332", externalOccurrence)
	{
	}

	/// <summary>
	/// Passes stateResults and occurrenceNumber directly into the rule, so nothing is handed to
	/// Include here. A null rule set means the method is skipped entirely.
	/// </summary>
	public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
	{
        #pragma warning disable CA1416 // This call site is reachable on all platforms. 'SDS_StateMethodFactory.Create(FiscalYear)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
        var stateMethods = SDS_StateMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );
		// Positional order matters: InterventionCode, then five FieldEdits() results, with FK21332
		// ahead of FK21331.
		stateMethods?.SDS_IntervRevisionReason(
			stateResults, occurrenceNumber,
			Module.ModuleElement.RecordElement[ LORLANIX.ClassInterfaces.eRecordSettingKey.InterventionCode ],
			Module.Fields[ "FK21309" ].FieldEdits(),
			Module.Fields[ "FK21311" ].FieldEdits(),
			Module.Fields[ "FK21320" ].FieldEdits(),
			Module.Fields[ "FK21332" ].FieldEdits(),
			Module.Fields[ "FK21331" ].FieldEdits()
		  );
        #pragma warning restore CA1416 // This call site is reachable on all platforms. 'SDS_StateMethodFactory.Create(FiscalYear)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
	}
}
