using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 03 05 - Mental Health Method Of Admission Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthAdmissionMethod_15_03_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthAdmissionMethod_15_03_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthAdmissionMethod_15_03_05(IModule module, bool externalOccurrence)
		: base(module, "15 03 05", externalOccurrence)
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
		// The date of birth and the admission date come from the record settings, not from the
		// module's fields. FK21603 is passed as a single value. No occurrence number is given. If
		// the factory returns null for the record's fiscal year, the check is skipped and no
		// message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthAdmissionMethod_15_03_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21603"].FieldEdit());
	}

	#endregion cEdit Members
}
