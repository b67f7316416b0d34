using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <created>2023-05-09</created>
/// <description>
/// Where the ALC Reason Code to is anything other than “1” (only applicable when ALC Stream is AGED or ADULT).
/// At least one occurrence of code either:
///  '15' - availability of financial resourses in the community OR
///  '17' - availability of housing in the community
/// must be coded.
/// </description>
public class MADE_SDS_ALCReasonCode_M_08_65 : cEdit
{
//--------------------------------------------------------------------------------------------------
// Constructors
//--------------------------------------------------------------------------------------------------

	public MADE_SDS_ALCReasonCode_M_08_65(IModule module, bool externalOccurrence) : base(module, "M08 65", externalOccurrence)
	{
	}

//--------------------------------------------------------------------------------------------------
// Methods
//--------------------------------------------------------------------------------------------------

	public override void Validate(int occurrenceNumber, IMessages messages)
	{
	// An external occurrence is validated as occurrence 0 instead of the number it was given. The
	// year-specific method receives every occurrence of FK22305 and FK21104 and picks the one to
	// check by that index.
	if (ExternalOccurrence)
		{
		occurrenceNumber = 0;
		}
	// All occurrences are passed, not only occurrence 1, because the rule requires code 15 or 17
	// in at least one of them.
	MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ALCReasonCode_M_08_65(messages,
		occurrenceNumber,
		Module.Fields["FK22305"].FieldEdits(),
		Module.Fields["FK21104"].FieldEdits());
	}
}
