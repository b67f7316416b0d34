using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 160172 - Project Field 1 Combination Invalid ContactChannel combined with HDR tests.
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_ProjectField1_16_01_72 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_ProjectField1_16_01_72"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_ProjectField1_16_01_72(IModule module, bool externalOccurrence)
		: base(module, "16 01 72", externalOccurrence)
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
		// When the edit runs as an external occurrence, the occurrence number is reset to zero
		// before the call. All other checks in this set pass the number through unchanged.
		if (ExternalOccurrence)
		{
			occurrenceNumber = 0;
		}

		// FK21309 is passed after the three project fields, which keep the order FK21704, FK21703,
		// FK21705. The method receives them by position, so the order must stay as it is. If the
		// factory returns null for the fiscal year, the check is skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_72(messages,
			occurrenceNumber,
			Module.Fields["FK21704"].FieldEdits(),
			Module.Fields["FK21703"].FieldEdits(),
			Module.Fields["FK21705"].FieldEdits(),
			Module.Fields["FK21309"].FieldEdits());
	}

	#endregion cEdit Members
}
