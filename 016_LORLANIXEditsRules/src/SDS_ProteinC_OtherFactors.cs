// LORLANIX.EditsRules/SDS_ProteinC_OtherFactors.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21856, the last field in the shared argument list of the five blood-product
/// states.
/// </summary>
public class SDS_ProteinC_OtherFactors : cState
{
	public SDS_ProteinC_OtherFactors ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21856", externalOccurrence )
	{
	}

	/// <summary>
	/// Resolves rule methods by the record's fiscal year and passes the record type first, then all
	/// seventeen fields at FieldEdit(1). The occurrenceNumber argument plays no part.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// With no rule set for the fiscal year, argument evaluation is skipped and null reaches
		// Include. The list must stay identical and in the same order as in SDS_AntithrombinIII
		// and its siblings, FK21836 included after FK21848.
		stateResults.Include(stateMethods?.SDS_ProteinC_OtherFactors (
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
