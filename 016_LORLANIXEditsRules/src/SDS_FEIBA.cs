// LORLANIX.EditsRules/SDS_FEIBA.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Rule keyed on FK21844. It takes the same eighteen fields as SDS_PCC, so a field added to one of
/// these rules must be added to all five.
/// </summary>
public class SDS_FEIBA : cState
{
	public SDS_FEIBA ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21844", externalOccurrence )
	{
	}

	/// <summary>
	/// The rule set comes from the fiscal year, and a null rule set skips the check.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// The argument order is positional and matches the other blood-product rules, including
		// FK21836 after FK21848. Only the first occurrence of each field is read.
		stateResults.Include(stateMethods?.SDS_FEIBA (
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
