using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 13 05 - Mental Health Current Employment Status Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthEmployment_15_13_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthEmployment_15_13_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthEmployment_15_13_05(IModule module, bool externalOccurrence)
		: base(module, "15 13 05", externalOccurrence)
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
		// Only the two dates and the single value of FK21612 are passed, with no occurrence
		// number. The dates are record settings and are passed ahead of the field. If the factory
		// returns null for the record's fiscal year, the check is skipped and no message is
		// raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthEmployment_15_13_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21612"].FieldEdit());
	}

	#endregion cEdit Members
}
