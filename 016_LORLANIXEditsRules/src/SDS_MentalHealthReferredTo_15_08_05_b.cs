using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 08 05b - Mental Health Patient Referred To Invalid/Not Known
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthReferredTo_15_08_05_B : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthReferredTo_15_08_05_B"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthReferredTo_15_08_05_B(IModule module, bool externalOccurrence)
		: base(module, "15 08 05b", externalOccurrence)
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
		// The B variant adds FK20405 to the arguments the A variant uses, so its method can judge
		// FK21608 against that field as well. The dates are passed first, as record settings. If
		// the factory returns null for the record's fiscal year, the check is skipped and no
		// message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthReferredTo_15_08_05_B(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21608"].FieldEdit(),
			Module.Fields["FK20405"].FieldEdit());
	}

	#endregion cEdit Members
}
