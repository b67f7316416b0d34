using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 12 05 - Basic Option 12 - In Person Face To Face Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption12_14_12_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption12_14_12_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption12_14_12_05(IModule module, bool externalOccurrence)
		: base(module, "14 12 05", externalOccurrence)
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
		// The fiscal year picks the method set. A null result from the factory means the check is
		// skipped and no message is raised. Only the single value of FK21513 is passed. No
		// occurrence number reaches the method for this option.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption12_14_12_05(messages,
			Module.Fields["FK21513"].FieldEdit());
	}

	#endregion cEdit Members
}
