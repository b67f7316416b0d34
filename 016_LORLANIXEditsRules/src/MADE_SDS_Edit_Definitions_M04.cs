using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules;

/// <update date="2025-09-26">BA.0011: HL7 tool integration; support for non-standard coding</update>
/// <created>2023-05-09</created>
/// <description>
/// This occurrence of the table is required if the admission occurrence in the Abstracted Record has an ALC, Psychiatry, 
/// Rehabilitation and Convalescence admission and the institution number from is not 721 and the transfer from reason is 
/// miscellaneous, Abstracted Record A04, field 60.
/// Note: Data elements Directly Transferred To Another Facility and Transferred From A Site In The Same Facility are 
/// mutually exclusive and must not both be present in the same transfer occurence.
/// </description>
public class MADE_SDS_TransferFrom_M04_60_J : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_J(IModule module, bool externalOccurrence) : base(module, "M04 60J", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// The transfer-from rules pass FK20606 first and FK20304 second, both at occurrence 1. A
	// fiscal year with no implementation from the factory produces no message.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_J(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Institution From (FK20304) is not coded as 721 where the admission category (FK20106) is entered as other health 
/// authority and:
/// 
/// - transfer from (FK20306) is not same facility different site (SDS code 4), or
/// - transfer from (FK20306) is coded as same facility different site (SDS code 4) and
///   transferred from (FK20308) is coded as SDS code 6.
///
/// Institution From (FK20304) - Institution Number From
/// Admission Category (FK20106) - Admission Category
/// Transfer From (FK20306) - Transferred From Source
/// Transfer To (FK20307) - Directly Transferred From Another Facility
/// Transferred From (FK20308) - Transfer From Reason
/// </description>
public class MADE_SDS_TransferFrom_M04_60_L : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_L(IModule module, bool externalOccurrence) : base(module, "M04 60L", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This uses the same arguments as M04 60J. The description also names FK20106, FK20306 and
	// FK20308, which are not passed here, so the year-specific method must read them some other
	// way if it uses them.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_L(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// When the institution number from is 721 and the transfer is same facility different site, transfer from reason must be miscellaneous.
/// 
/// Notes: Admitted Patient Decision Support exceptions are found in the MADE SDS Business Rules document in the 
/// Institution Non-Standard Coding Exceptions.
/// </description>
public class MADE_SDS_TransferFrom_M04_60_M : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_M(IModule module, bool externalOccurrence) : base(module, "M04 60M", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes FK20606 and FK20304 at occurrence 1 only. The occurrenceNumber argument is
	// ignored, so every occurrence is checked against the first one.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_M(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where Institution From (FK20304) is 721 the total occurrences of Transfer From Source (FK20306 with values of 3 or 4) 
/// must be 1 more than the total occurrences of Transfer To Source (FK20607).
/// </description>
public class MADE_SDS_TransferFrom_M04_60_N : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_N(IModule module, bool externalOccurrence) : base(module, "M04 60N", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// N, O and P take the same inputs. Per their descriptions, they set the count of transfer-from
	// sources to one more than, equal to, or one less than the count of transfer-to sources, so at
	// most one of the three can pass for a given record.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_N(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where Institution From (FK20304) is 721 the total occurrences of Transfer From Source (FK20306 with values of 3 or 4) 
/// must be equal to the total occurrences of Transfer To Source (FK20607).
/// </description>
public class MADE_SDS_TransferFrom_M04_60_O : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_O(IModule module, bool externalOccurrence) : base(module, "M04 60O", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// The equal-count case of the N/O/P trio. Its arguments are identical to N and P, and the
	// comparison itself is made in the year-specific method.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_O(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where Institution From (FK20304) is 721 the total occurrences of Transfer From Source (FK20306 with values of 3 or 4) 
/// must be 1 less than the total occurrences of Transfer To Source (FK20607).
/// </description>
public class MADE_SDS_TransferFrom_M04_60_P : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_P(IModule module, bool externalOccurrence) : base(module, "M04 60P", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// The one-less case of the N/O/P trio. It has the same FK20606/FK20304 inputs at occurrence 1.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_P(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Institution From (FK20304) is not coded as 721 where the admission category (FK20106) is other health authority and 
/// transfer from (FK20306) is same facility different site (SDS code 4).
/// </description>
public class MADE_SDS_TransferFrom_M04_60_R : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_TransferFrom_M04_60_R(IModule module, bool externalOccurrence) : base(module, "M04 60R", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This passes the same FK20606/FK20304 pair as the other M04 60 rules.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_R(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <update date="2025-09-26">BA.0011: HL7 tool integration; support for non-standard coding</update>
/// <created>2023-05-09</created>
/// <description>
/// Record admitted from another facility is coded in Institution From.
/// </description>
public class MADE_SDS_InstitutionFrom_04_04_A : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_InstitutionFrom_04_04_A(IModule module, bool externalOccurrence) : base(module, "M04 04A", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// Only Institution From occurrence 1 is passed to the rule.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_A(messages, Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Record transferred to another facility is coded in Institution To.
/// </description>
public class MADE_SDS_InstitutionTo_05_04_A : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_InstitutionTo_05_04_A(IModule module, bool externalOccurrence) : base(module, "M05 04A", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// Only Institution To occurrence 1 is passed to the rule.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_A(messages, Module.Fields["FK20404"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where Institution From (FK20304) is coded as 721 a record with ALC-AGED designated date in the same fiscal period as 
/// the ALC-AGED admission discharge date must have a corresponding ALC-AGED transfer with institution to (FK 20404) 
/// coded as 721.
/// </description>
public class MADE_SDS_InstitutionFrom_04_04_B : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_InstitutionFrom_04_04_B(IModule module, bool externalOccurrence) : base(module, "M04 04B", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This rule is paired with M05 04E as its reverse. Both are included in the institution-from,
	// institution-to and transfer-from-facility groups, so a change to any of those fields re-runs
	// both.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_B(messages, Module.Fields["FK20606"].FieldEdit(1), Module.Fields["FK20304"].FieldEdit(1));
	}
}

/// <created>2023-05-09</created>
/// <description>
/// Where Institution From (FK20304) is coded as 721 a record with ALC-AGED designated date in the same fiscal period as 
/// the ALC-AGED admission discharge date, a transfer with institution to (FK 20404) coded as 721 must have a 
/// corresponding ALC-AGED designated date.
/// </description>
public class MADE_SDS_InstitutionTo_05_04_E : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_InstitutionTo_05_04_E(IModule module, bool externalOccurrence) : base(module, "M05 04E", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// This takes FK20607/FK20404, the same inputs as the M05 60 rules, even though its description
	// is written in terms of Institution From.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_E(messages, Module.Fields["FK20607"].FieldEdit(1), Module.Fields["FK20404"].FieldEdit(1));
	}
}
