using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 14 08 05 - Basic Option 8 - Urgent Specialist Advice At Initial Face To Face Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_BasicOption8_14_08_05 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_BasicOption8_14_08_05"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_BasicOption8_14_08_05(IModule module, bool externalOccurrence)
		: base(module, "14 08 05", externalOccurrence)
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
		// skipped and no message is raised. Only the single value of FK21509 is passed. No
		// occurrence number is given, so any message is not tied to an occurrence.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption8_14_08_05(messages,
			Module.Fields["FK21509"].FieldEdit());
	}

	#endregion cEdit Members
}
