using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 02 05 - Mental Health Service Source Of Referral Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthSourceOfReferral_15_02_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthSourceOfReferral_15_02_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthSourceOfReferral_15_02_05(IModule module, bool externalOccurrence)
		: base(module, "15 02 05", externalOccurrence)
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
		// The date of birth and the admission date are passed as record settings ahead of the
		// field, presumably so the method can limit the check by the patient's age at admission.
		// Only the single value of FK21602 is passed. If the factory returns null for the fiscal
		// year, the check is skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthSourceOfReferral_15_02_05(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21602"].FieldEdit());
	}

	#endregion cEdit Members
}
