using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 08 05a - Mental Health Patient Referred To Specialist Invalid/Not Known
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthReferredTo_15_08_05_A : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthReferredTo_15_08_05_A"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthReferredTo_15_08_05_A(IModule module, bool externalOccurrence)
		: base(module, "15 08 05a", externalOccurrence)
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
		// Only the two dates and the single value of FK21608 are passed. Unlike the B variant,
		// FK20405 is not given, so this check cannot depend on it. If the factory returns null for
		// the record's fiscal year, the check is skipped and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthReferredTo_15_08_05_A(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21608"].FieldEdit());
	}

	#endregion cEdit Members
}
