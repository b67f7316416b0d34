// LORLANIX.EditsRules/SDS_MHLegalStatusAtAdmission.cs
// 2021/08/24 - AB21-270

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK21615. It is registered by SDS_InstitutionNumber_States.
/// </summary>
public class SDS_MHLegalStatusAtAdmission : cState
{
	public SDS_MHLegalStatusAtAdmission ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21615", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		// Hands the rule the record type, FK20903 through FieldEdits(), and the first occurrence
		// of FK21615. If the fiscal year yields no rule set, Include gets null.
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHLegalStatusAtAdmission (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21615" ].FieldEdit ( 1 )
			)
		);
	}
}
