using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 05 05 - Basic Option 5 - Managing Layered Risk Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption5_14_05_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption5_14_05_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption5_14_05_05(IModule module, bool externalOccurrence)
		: base(module, "14 05 05", externalOccurrence)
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
		// The method set comes from the record's fiscal year. A null result from the factory skips
		// the check with no message. Only the single value of FK21506 is passed. No occurrence
		// number or other field takes part, so the check judges that one field alone.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption5_14_05_05(messages,
			Module.Fields["FK21506"].FieldEdit());
	}

	#endregion cEdit Members
}
