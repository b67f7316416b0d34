using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 10 05a - Mental Health Number Of Electro-Convulsive Therapy Date Of First Treatment Invalid/Not Known
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthNumberECTTreatments_15_10_05_A : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthNumberECTTreatments_15_10_05_A"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthNumberECTTreatments_15_10_05_A(IModule module, bool externalOccurrence)
		: base(module, "15 10 05a", externalOccurrence)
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
		// FK21610 comes before FK21609 in the argument order, so swapping the two fields would
		// check the wrong value. All three variants get the same arguments, so they differ only
		// inside their methods. If the factory returns null for the fiscal year, the check is
		// skipped and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_A(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21610"].FieldEdit(),
			Module.Fields["FK21609"].FieldEdit());
	}

	#endregion cEdit Members
}
