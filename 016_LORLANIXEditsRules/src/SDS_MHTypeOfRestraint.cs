// LORLANIX.EditsRules/SDS_MHTypeOfRestraint.cs
// 2021/08/24 - AB21-270

namespace LORLANIX.EditsRules;

/// <summary>
/// First type-of-restraint slot, keyed to FK21616. It is the only restraint state that
/// SDS_InstitutionNumber_States registers.
/// </summary>
public class SDS_MHTypeOfRestraint01 : cState
{
	public SDS_MHTypeOfRestraint01 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21616", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes only the record type, FK20903 through FieldEdits(), and its own FK21616. No frequency
	/// field is passed.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHTypeOfRestraint01 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21616" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Second type-of-restraint slot, keyed to FK21618.
/// </summary>
public class SDS_MHTypeOfRestraint02 : cState
{
	public SDS_MHTypeOfRestraint02 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21618", externalOccurrence )
	{
	}

	/// <summary>
	/// Its field arguments are FK21617 then FK21616, the pair that SDS_MHFrequencyOfRestraint01
	/// reads, frequency key first. Its own key FK21618 is not among them.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include( stateMethods?.
			SDS_MHTypeOfRestraint02 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21617" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21616" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Third type-of-restraint slot, keyed to FK21620.
/// </summary>
public class SDS_MHTypeOfRestraint03 : cState
{
	public SDS_MHTypeOfRestraint03 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21620", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes FK21619 then FK21618, the pair read by the second frequency slot, frequency key
	/// first, rather than FK21620.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHTypeOfRestraint03 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21619" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21618" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Fourth type-of-restraint slot, keyed to FK21622.
/// </summary>
public class SDS_MHTypeOfRestraint04 : cState
{
	public SDS_MHTypeOfRestraint04 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21622", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes FK21621 then FK21620, the third frequency slot's pair. FK21622 itself is not passed.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHTypeOfRestraint04 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21621" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21620" ].FieldEdit ( 1 )
			)
		);
	}
}
