// LORLANIX.EditsRules/SDS_MHFrequencyOfRestraint.cs
// 2021/08/24 - AB21-270

namespace LORLANIX.EditsRules;

/// <summary>
/// First of four frequency-of-restraint slot states. Each slot's key is the odd-numbered field of a
/// pair, and the type field sits one number below it: here FK21616 with FK21617.
/// </summary>
public class SDS_MHFrequencyOfRestraint01 : cState
{
	public SDS_MHFrequencyOfRestraint01 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21617", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes the record type, FK20903 through FieldEdits(), then the slot's type field FK21616 and
	/// its own FK21617, both at FieldEdit(1). occurrenceNumber is unused, and a null rule set gives
	/// Include null.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHFrequencyOfRestraint01 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21616" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21617" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Second slot: keyed to FK21619 and paired with type field FK21618.
/// </summary>
public class SDS_MHFrequencyOfRestraint02 : cState
{
	public SDS_MHFrequencyOfRestraint02 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21619", externalOccurrence )
	{
	}

	/// <summary>
	/// Same argument shape as slot 01, shifted up by two: FK21618 and then FK21619, after the
	/// record type and FK20903.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHFrequencyOfRestraint02 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21618" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21619" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Third slot: keyed to FK21621 and paired with FK21620.
/// </summary>
public class SDS_MHFrequencyOfRestraint03 : cState
{
	public SDS_MHFrequencyOfRestraint03 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21621", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes FK21620 then FK21621. Within the pair, the type field always comes first.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHFrequencyOfRestraint03 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21620" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21621" ].FieldEdit ( 1 )
			)
		);
	}
}

/// <summary>
/// Fourth slot: keyed to FK21623 and paired with FK21622, the last pair in the FK21616–FK21623
/// range.
/// </summary>
public class SDS_MHFrequencyOfRestraint04 : cState
{
	public SDS_MHFrequencyOfRestraint04 ( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence )
		: base( module, "FK21623", externalOccurrence )
	{
	}

	/// <summary>
	/// Passes FK21622 then FK21623. Adding a fifth slot would follow the same +2 step in the state
	/// method call.
	/// </summary>
	public override void Validate ( int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults )
	{
		var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(stateMethods?.SDS_MHFrequencyOfRestraint04 (
			Module.ModuleElement.RecordElement [ LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType ] ,
			Module.Fields[ "FK20903" ].FieldEdits() ,
			Module.Fields[ "FK21622" ].FieldEdit ( 1 ) ,
			Module.Fields[ "FK21623" ].FieldEdit ( 1 )
			)
		);
	}
}
