using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 15 04 05b - Mental Health Discharged/Transfer Absence without Leave (AWOL) Invalid/Not Known
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_MentalHealthDischargeAWOL_15_05_05_B : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_MentalHealthDischargeAWOL_15_05_05_B"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_MentalHealthDischargeAWOL_15_05_05_B(IModule module, bool externalOccurrence)
		: base(module, "15 04 05b", externalOccurrence)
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
		// This check gets the same arguments as the A variant: the two dates, FK21605 and FK20405.
		// Any change to which fields are read should be made in both files to keep them in step.
		// If the factory returns null for the fiscal year, the check is skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthDischargeAWOL_15_05_05_B(messages,
			Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
			Module.ModuleElement.RecordElement[eRecordSettingKey.AdmissionDate],
			Module.Fields["FK21605"].FieldEdit(),
			Module.Fields["FK20405"].FieldEdit());
	}

	#endregion cEdit Members
}
