// LORLANIX.EditsRules/SDS_PCC.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21840, the eleventh of the seventeen fields in the argument list that all five
/// blood-product states share.
/// </summary>
public class SDS_PCC : cState
{
	public SDS_PCC ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21840", externalOccurrence )
	{
	}

	/// <summary>
	/// Gets the fiscal-year rule set and sends it the record type and FieldEdit(1) of each field.
	/// occurrenceNumber is ignored, so the result does not depend on which occurrence triggered
	/// validation.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// If the factory returns null, ?. skips the call without reading any field, and Include
		// receives null. FK21836 sits between FK21848 and FK21852; its position must match the
		// rule's parameter order.
		stateResults.Include(stateMethods?.SDS_PCC (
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
