// LORLANIX.EditsRules/SDS_MHLegalStatusUponArrivalToED.cs
// 2021/08/24 - AB21-270

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21614, registered by both SDS_EntryCode_States and
/// SDS_InstitutionNumber_States.
/// </summary>
public class SDS_MHLegalStatusUponArrivalToED : cState
{
	public SDS_MHLegalStatusUponArrivalToED ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21614", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		// Differs from the admission variant by also passing FK20306 (via FieldEdit(1)) between
		// FK20903 and its own FK21614.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHLegalStatusUponArrivalToED (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK20306" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21614" ].FieldEdit ( 1 )
			)
		);
	}
}
