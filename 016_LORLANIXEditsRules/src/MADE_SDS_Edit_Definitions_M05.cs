using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC discharge and 
/// the ALC designated date is in the same fiscal period as the admission discharge date, Abstracted Record A05, field 60.
/// </description>
public class MADE_SDS_TransferTo_M05_60_K : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_K(IModule module, bool externalOccurrence) : base(module, "M05 60K", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// The rule logic for the record's fiscal year comes from the factory, and the null-conditional
	// call means no check runs and no message is added when the factory returns null for that
	// year. Only the first occurrence of FK20607 and FK20404 is passed, so later transfer
	// occurrences are not looked at here.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_K(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC, Psychiatry, 
/// Rehabilitation and Convalescence discharge and the ALC designated date is in the same fiscal period as the admission 
/// discharge date, Abstracted Record A05, field 60 and the discharge disposition is other hospital.
/// </description>
public class MADE_SDS_TransferTo_M05_60_L : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_L(IModule module, bool externalOccurrence) : base(module, "M05 60L", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes the same two fields as M05 60K, FK20607 first and then FK20404, with only
	// occurrence 1 of each. How L differs from K is decided inside the year-specific method, not
	// here.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_L(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC, Psychiatry, 
/// Rehabilitation and Convalescence discharge and the ALC designated date is in the same fiscal period as the admission 
/// discharge date, Abstracted Record A05, field 60 and the discharge disposition is interhospital transfer.
/// </description>
public class MADE_SDS_TransferTo_M05_60_M : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_M(IModule module, bool externalOccurrence) : base(module, "M05 60M", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes the same fields in the same order as K and L. The FieldEdit(1) calls read
	// occurrence 1 whatever occurrenceNumber is, so each occurrence gets the same result.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_M(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC discharge and 
/// the ALC designated date is in the same fiscal period as the admission discharge date, Abstracted Record A05, field 60 and 
/// the different level of acute designated date exists, field M08-63.
/// </description>
public class MADE_SDS_TransferTo_M05_60_N : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_N(IModule module, bool externalOccurrence) : base(module, "M05 60N", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes the same pair as the other M05 60 rules. Any check on the M08-63 date that the
	// description mentions has to happen inside the year-specific method, because no M08 field is
	// passed.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_N(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC discharge and 
/// the ALC designated date is not in the same fiscal period as the admission discharge date, Abstracted Record A05, field 60 and 
/// the discharge disposition is other hospital.
/// </description>
public class MADE_SDS_TransferTo_M05_60_O : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_O(IModule module, bool externalOccurrence) : base(module, "M05 60O", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// If no implementation exists for the fiscal year, the call is skipped without any message. So
	// a new fiscal year needs factory support before this rule does anything.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_O(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC discharge and 
/// the ALC designated date is not in the same fiscal period as the admission discharge date, Abstracted Record A05, field 60 and 
/// the discharge disposition is interhospital transfer.
/// </description>
public class MADE_SDS_TransferTo_M05_60_P : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_P(IModule module, bool externalOccurrence) : base(module, "M05 60P", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This uses the same argument order as the other M05 60 rules, FK20607 and then FK20404.
	// Swapping them would change which value the year-specific method treats as the source.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_P(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where a transfer occurs on the discharge date.
/// This occurrence of the table is required if the institution number from is not 721.
///
/// Note: Exceptions for ALC short term ending dates can be found in the MADE SDS Business Rules
/// document.
/// </description>
public class MADE_SDS_TransferTo_M05_60_Q : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_Q(IModule module, bool externalOccurrence) : base(module, "M05 60Q", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// Unlike the other M05 60 rules, this one passes FK20404 and FK20405 rather than FK20607. It
	// is also attached to both the institution-to and the discharge-disposition field groups.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_Q(messages, Module.Fields["FK20404"].FieldEdit(1), Module.Fields["FK20405"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// This occurrence occurs when the discharge occurs on the discharge date.
/// This occurrence of the table is required if the discharge disposition is multiple/other. 
/// </description>
public class MADE_SDS_TransferTo_M05_60_R : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferTo_M05_60_R(IModule module, bool externalOccurrence) : base(module, "M05 60R", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes the same FK20607/FK20404 pair as K through P, so the multiple/other disposition
	// test is made inside the year-specific method.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_R(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}
