using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 13 09 05b - Glasgow Coma Scale Pre-Hospital Derived Invalid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_GlasgowComaScale_13_09_05_B : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_GlasgowComaScale_13_09_05_B"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_GlasgowComaScale_13_09_05_B(IModule module, bool externalOccurrence)
		: base(module, "13 09 05b", externalOccurrence)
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
		// This check uses the same fields as the other coma-scale checks. FK20504 is passed as a
		// single value and FK21104 and FK21105 as multi-value edits. No occurrence number is
		// passed. If the factory returns null for the record's fiscal year, the check is skipped
		// and no message is raised.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_05_B(messages,
			Module.Fields["FK20504"].FieldEdit(),
			Module.Fields["FK21104"].FieldEdits(),
			Module.Fields["FK21105"].FieldEdits());
	}

	#endregion cEdit Members
}
