using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 13 05 - Basic Option 13 - Assessment Consultation And Review Multidisciplinary Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption13_14_13_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption13_14_13_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption13_14_13_05(IModule module, bool externalOccurrence)
		: base(module, "14 13 05", externalOccurrence)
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
		// with no message. Only the single value of FK21514 is passed. No occurrence number or
		// record setting takes part, so the check depends on this field alone.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption13_14_13_05(messages,
			Module.Fields["FK21514"].FieldEdit());
	}

	#endregion cEdit Members
}
