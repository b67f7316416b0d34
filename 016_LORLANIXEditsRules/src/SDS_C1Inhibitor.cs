// LORLANIX.EditsRules/SDS_C1Inhibitor.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21852, the sixteenth of the seventeen fields it passes. The argument list
/// matches the other four blood-product states field for field.
/// </summary>
public class SDS_C1Inhibitor : cState
{
	public SDS_C1Inhibitor ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21852", externalOccurrence )
	{
	}

	/// <summary>
	/// Validation resolves the fiscal-year rule set and forwards the record type together with each
	/// field read through FieldEdit(1). The occurrence number is ignored, so every call sees the
	/// same values.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// A null rule set short-circuits the whole call, argument evaluation included, and leaves
		// Include with null. Keep FK21836 in its place between FK21848 and FK21852, because the
		// order is positional.
		stateResults.Include(stateMethods?.SDS_C1Inhibitor (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields [ "FK20014" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK20305" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21802" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21803" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21807" ].FieldEdit ( 1 ) ,

			Module.Fields [ "FK21811" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21815" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21819" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21824" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21828" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21832" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21840" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21844" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21848" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21836" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21852" ].FieldEdit ( 1 ) ,
			Module.Fields [ "FK21856" ].FieldEdit ( 1 )
			)
		);
	}
}
