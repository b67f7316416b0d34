using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 07 05 - Mental Health Number Of Previous Admissions Null Or Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthPreviousAdmission_15_07_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthPreviousAdmission_15_07_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthPreviousAdmission_15_07_05(IModule module, bool externalOccurrence)
		: base(module, "15 07 05", externalOccurrence)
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
		// This check gets the same set of arguments as the legal-status check: the two dates, a
		// single value of FK21607, every value of FK20903 and the attendance category, which is
		// passed last. If the factory returns null for the record's fiscal year, the check is
		// skipped and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthPreviousAdmission_15_07_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21607"].FieldEdit(),
			Module.Fields["FK20903"].FieldEdits(),
			Module.ModuleElement.RecordElement[eRecordSettingKey.AttendanceCategory]);
	}

	#endregion cEdit Members
}
