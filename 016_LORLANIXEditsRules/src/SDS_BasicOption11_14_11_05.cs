using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 11 05 - Basic Option 11 - Patient Contextual Risk Factors Managed Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption11_14_11_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption11_14_11_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption11_14_11_05(IModule module, bool externalOccurrence)
		: base(module, "14 11 05", externalOccurrence)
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
		// The method set is picked by the record's fiscal year. A null result from the factory
		// skips the check with no message. Only the single value of FK21512 is passed. No
		// occurrence number or other field takes part, so the field is judged alone.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption11_14_11_05(messages,
			Module.Fields["FK21512"].FieldEdit());
	}

	#endregion cEdit Members
}
