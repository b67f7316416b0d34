using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 01 05 - Basic Option 1 - Mobile Contact Technology Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption1_14_01_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption1_14_01_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption1_14_01_05(IModule module, bool externalOccurrence)
		: base(module, "14 01 05", externalOccurrence)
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
		// means this option check is skipped for that year. Only the single value of FK21502 is
		// passed. No occurrence number reaches the method, so any message does not point to an
		// occurrence.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption1_14_01_05(messages,
			Module.Fields["FK21502"].FieldEdit());
	}

	#endregion cEdit Members
}
