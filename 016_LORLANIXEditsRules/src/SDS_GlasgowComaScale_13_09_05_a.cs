using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 13 09 05a - Glasgow Coma Scale Pre-Hospital Derived Null
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_GlasgowComaScale_13_09_05_A : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_GlasgowComaScale_13_09_05_A"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_GlasgowComaScale_13_09_05_A(IModule module, bool externalOccurrence)
		: base(module, "13 09 05a", externalOccurrence)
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
		// The factory picks the method set for the record's fiscal year. If it returns null,
		// nothing is checked for this record. Only the single value of FK20504 is passed, and no
		// occurrence number is given, so the check cannot tell one occurrence from another.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_05_A(messages, Module.Fields["FK20504"].FieldEdit());
	}

	#endregion cEdit Members
}
