using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 16 01 05 - Project Field 1 Combination Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_ProjectField1_16_01_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_ProjectField1_16_01_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_ProjectField1_16_01_05(IModule module, bool externalOccurrence)
		: base(module, "16 01 05", externalOccurrence)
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
		// The occurrence number is passed together with every value of FK21704, so the method can
		// check the value that belongs to this occurrence. If the factory returns null for the
		// record's fiscal year, the check is skipped and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_05(messages,
			occurrenceNumber,
			Module.Fields["FK21704"].FieldEdits());
	}

	#endregion cEdit Members
}
