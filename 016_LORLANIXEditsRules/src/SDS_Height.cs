// LORLANIX.EditsRules/SDS_Height.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK20119 whose rule call takes that single field and nothing else.
/// </summary>
public class SDS_Height : cState
{
	public SDS_Height ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK20119", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// No record type is passed, so apart from the field value the only record-level input is
		// the fiscal year the factory uses to choose the rule set.
		stateResults.Include(stateMethods?.SDS_Height ( Module.Fields [ "FK20119" ].FieldEdit ( 1 ) ));
	}
}
