// LORLANIX.EditsRules/SDS_AntithrombinIII.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Validation state keyed to field FK21848. SDS_C1Inhibitor, SDS_FEIBA, SDS_PCC and
/// SDS_ProteinC_OtherFactors pass exactly the same argument list, so a field added here usually
/// belongs in all five.
/// </summary>
public class SDS_AntithrombinIII : cState
{
	public SDS_AntithrombinIII ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21848", externalOccurrence )
	{
	}

	/// <summary>
	/// Picks the rule methods for the record's fiscal year, then passes the record type and
	/// seventeen field values, its own FK21848 among them. Every field is read with FieldEdit(1),
	/// and occurrenceNumber is not used.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// If the factory returns null, ?. skips the call and every field read in it, and Include
		// receives null. The arguments are positional: FK21836 comes after FK21848, out of numeric
		// order, and has to stay where the state method's parameters expect it.
		stateResults.Include(stateMethods?.SDS_AntithrombinIII (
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
