// LORLANIX.EditsRules/SDS_CJRR_GridHeader.cs
// 2011/07/29 - new state (version 5.0)
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// State keyed to FK22901 that examines no field values. Its rule reads only a record-level
/// setting.
/// </summary>
public class SDS_CJRR_GridHeader : cState
{
	public SDS_CJRR_GridHeader ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK22901", externalOccurrence )
	{
	}

	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		// Only the record's GridHeader setting is passed, read through the eRecordSettingKey
		// indexer. When no rule set exists for the fiscal year, Include receives null.
		stateResults.Include(stateMethods?.SDS_CJRR_GridHeader (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.GridHeader ]
			)
		);
	}
}
