using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 16 01 71 - Project Field 1 Combination Invalid CurrentReason combined with HDR tests.
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_ProjectField1_16_01_71 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_ProjectField1_16_01_71"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_ProjectField1_16_01_71(IModule module, bool externalOccurrence)
		: base(module, "16 01 71", externalOccurrence)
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
		// The arguments match the previous check exactly, in the order FK21704, FK21703, FK21705.
		// The method receives them by position, so reordering the fields would check the wrong
		// values. If the factory returns null for the record's fiscal year, the check is skipped
		// and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_71(messages,
			occurrenceNumber,
			Module.Fields["FK21704"].FieldEdits(),
			Module.Fields["FK21703"].FieldEdits(),
			Module.Fields["FK21705"].FieldEdits());
	}

	#endregion cEdit Members
}
