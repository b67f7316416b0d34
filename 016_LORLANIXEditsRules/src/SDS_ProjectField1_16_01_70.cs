using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 16 01 70 - Project Field 1 Combination (CurrentReason) Invalid + HDRQualifyingTest Not Valid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_ProjectField1_16_01_70 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_ProjectField1_16_01_70"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_ProjectField1_16_01_70(IModule module, bool externalOccurrence)
		: base(module, "16 01 70", externalOccurrence)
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
		// The fields are passed in the order FK21704, FK21703, FK21705, which is not numeric
		// order. The method receives them by position, so the order must stay as it is. The
		// occurrence number is passed first. If the factory returns null, the check is skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_70(messages,
			occurrenceNumber,
			Module.Fields["FK21704"].FieldEdits(),
			Module.Fields["FK21703"].FieldEdits(),
			Module.Fields["FK21705"].FieldEdits());
	}

	#endregion cEdit Members
}
