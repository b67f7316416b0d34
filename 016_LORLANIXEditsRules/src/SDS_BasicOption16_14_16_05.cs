using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 16 05 - Basic Option 16 - Initial Assessment And Plan
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption16_14_16_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption16_14_16_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption16_14_16_05(IModule module, bool externalOccurrence)
		: base(module, "14 16 05", externalOccurrence)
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
		// The fiscal year decides which method set runs. A null result from the factory means the
		// check is skipped with no message. Only the single value of FK21517 is passed. No
		// occurrence number is given to this option check.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption16_14_16_05(messages,
			Module.Fields["FK21517"].FieldEdit());
	}

	#endregion cEdit Members
}
