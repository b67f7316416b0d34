using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 10 05b - Mental Health Number Of Electro-Convulsive Therapy Date Of First Treatment Invalid/Not Known
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthNumberECTTreatments_15_10_05_B : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthNumberECTTreatments_15_10_05_B"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthNumberECTTreatments_15_10_05_B(IModule module, bool externalOccurrence)
		: base(module, "15 10 05b", externalOccurrence)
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
		// The arguments are the same as in variants A and C, with FK21610 before FK21609. Swapping
		// the two would check the wrong field. The dates are passed as record settings, ahead of
		// the fields. If the factory returns null for the record's fiscal year, the check is
		// skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_B(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21610"].FieldEdit(),
			Module.Fields["FK21609"].FieldEdit());
	}

	#endregion cEdit Members
}
