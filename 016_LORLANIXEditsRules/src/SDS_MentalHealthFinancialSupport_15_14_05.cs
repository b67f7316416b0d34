using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 14 05 - Mental Health Financial Support Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthFinancialSupport_15_14_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthFinancialSupport_15_14_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthFinancialSupport_15_14_05(IModule module, bool externalOccurrence)
		: base(module, "15 14 05", externalOccurrence)
	{
	}

	#endregion Constructors and Destructors

	#region cEdit Members

	/// <summary>
	/// Validates this instance.
	/// </summary>
	/// <param name="occurrenceNumber">The occurrence number.</param>
	/// <param name="messages">The edit messages.</param>
	public override void Validate(int occurrenceNumber, IMessages messages)
	{
		// Only the two dates and the single value of FK21613 are passed, with no occurrence
		// number. The dates are record settings and are passed ahead of the field. If the factory
		// returns null for the record's fiscal year, the check is skipped and no message is
		// raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFinancialSupport_15_14_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21613"].FieldEdit());
	}

	#endregion cEdit Members
}
