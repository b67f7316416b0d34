using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 04 05 - Basic Option 4 - Type of Contact Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption4_14_04_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption4_14_04_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption4_14_04_05(IModule module, bool externalOccurrence)
		: base(module, "14 04 05", externalOccurrence)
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
		// The fiscal year decides which method set runs. A null result from the factory means the
		// check is skipped and no message is raised. Only the single value of FK21505 is passed.
		// No occurrence number or record setting takes part in this check.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption4_14_04_05(messages,
			Module.Fields["FK21505"].FieldEdit());
	}

	#endregion cEdit Members
}
