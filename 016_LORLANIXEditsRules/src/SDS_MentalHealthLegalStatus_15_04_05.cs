using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 04 05 - Mental Health Legal Status Classification Code At Start Of Episode Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthLegalStatus_15_04_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthLegalStatus_15_04_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthLegalStatus_15_04_05(IModule module, bool externalOccurrence)
		: base(module, "15 04 05", externalOccurrence)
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
		// Besides the dates and FK21604, this check also gets the attendance category and every
		// value of FK20903. This lets the method judge the legal status against the episode
		// context rather than the field alone. The attendance category is passed last, after the
		// fields. If the factory returns null, nothing is checked.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatus_15_04_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21604"].FieldEdit(),
			Module.Fields["FK20903"].FieldEdits(),
			Module.ModuleElement.RecordElement[eRecordSettingKey.AttendanceCategory]);
	}

	#endregion cEdit Members
}
