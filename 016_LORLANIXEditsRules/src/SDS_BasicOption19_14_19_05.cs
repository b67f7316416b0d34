using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 19 05 - Basic Option 19 - Suicide Risk Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption19_14_19_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption19_14_19_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption19_14_19_05(IModule module, bool externalOccurrence)
		: base(module, "14 19 05", externalOccurrence)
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
		// skips the check with no message. Only the single value of FK21520 is passed. No
		// occurrence number or other field takes part in this option check.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption19_14_19_05(messages,
			Module.Fields["FK21520"].FieldEdit());
	}

	#endregion cEdit Members
}
