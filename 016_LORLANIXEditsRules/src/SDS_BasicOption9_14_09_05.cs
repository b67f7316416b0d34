using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 09 05 - Basic Option 9 - Two Factor Authentication Confirmation Of Access And Continued Engagement Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption9_14_09_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption9_14_09_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption9_14_09_05(IModule module, bool externalOccurrence)
		: base(module, "14 09 05", externalOccurrence)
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
		// The fiscal year picks the method set. A null result from the factory skips the check
		// with no message. Only the single value of FK21510 is passed. No occurrence number or
		// other record setting takes part, so the result depends only on this one field's value.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption9_14_09_05(messages,
			Module.Fields["FK21510"].FieldEdit());
	}

	#endregion cEdit Members
}
