using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 16 03 05 - Project Field 3 Combination Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_ProjectField3_16_03_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_ProjectField3_16_03_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_ProjectField3_16_03_05(IModule module, bool externalOccurrence)
		: base(module, "16 03 05", externalOccurrence)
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
		// The occurrence number is passed together with every value of FK21706, so the method can
		// check the value that belongs to this occurrence. If the factory returns null for the
		// record's fiscal year, the check is skipped and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_05(messages,
			occurrenceNumber,
			Module.Fields["FK21706"].FieldEdits());
	}

	#endregion cEdit Members
}
