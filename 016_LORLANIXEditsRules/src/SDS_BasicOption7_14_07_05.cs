using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 07 05 - Basic Option 7 - Individuals Present Excluding Patient Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption7_14_07_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption7_14_07_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption7_14_07_05(IModule module, bool externalOccurrence)
		: base(module, "14 07 05", externalOccurrence)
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
		// The method set comes from the record's fiscal year. A null result from the factory means
		// this check is skipped with no message. Only the single value of FK21508 is passed. No
		// occurrence number or record setting takes part, so the field is judged on its own.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption7_14_07_05(messages,
			Module.Fields["FK21508"].FieldEdit());
	}

	#endregion cEdit Members
}
