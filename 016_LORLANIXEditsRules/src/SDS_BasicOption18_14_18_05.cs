using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 18 05 - Basic Option 18 - Follow Up Planned Yes Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption18_14_18_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption18_14_18_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption18_14_18_05(IModule module, bool externalOccurrence)
		: base(module, "14 18 05", externalOccurrence)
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
		// skips the check with no message. Only the single value of FK21519 is passed. No
		// occurrence number is given, so the field is judged without one.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption18_14_18_05(messages,
			Module.Fields["FK21519"].FieldEdit());
	}

	#endregion cEdit Members
}
