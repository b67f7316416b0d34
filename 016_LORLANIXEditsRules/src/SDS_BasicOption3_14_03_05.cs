using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 03 05 - Basic Option 3 - Patient Location Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption3_14_03_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption3_14_03_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption3_14_03_05(IModule module, bool externalOccurrence)
		: base(module, "14 03 05", externalOccurrence)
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
		// The fiscal year decides which method set runs. A null result from the factory skips the
		// check with no message. Only the single value of FK21504 is passed. No occurrence number
		// is given, so repeated occurrences of this edit all judge the same field value.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption3_14_03_05(messages,
			Module.Fields["FK21504"].FieldEdit());
	}

	#endregion cEdit Members
}
