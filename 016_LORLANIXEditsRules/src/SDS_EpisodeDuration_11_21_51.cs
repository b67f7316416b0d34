using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 11 21 51 - Episode Duration Not Valid
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_EpisodeDuration_11_21_51 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_EpisodeDuration_11_21_51"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_EpisodeDuration_11_21_51(IModule module, bool externalOccurrence)
		: base(module, "11 21 51", externalOccurrence)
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
		// The edit method set is chosen by the record's fiscal year. When the factory returns null
		// for that year, the null-conditional call skips the check and no message is raised. All
		// four duration fields are passed as multi-value edits, together with the occurrence
		// number, so the check can report against the occurrence being validated.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeDuration_11_21_51(messages,
			occurrenceNumber,
			Module.Fields["FK21304"].FieldEdits(),
			Module.Fields["FK21305"].FieldEdits(),
			Module.Fields["FK21306"].FieldEdits(),
			Module.Fields["FK21307"].FieldEdits());
	}

	#endregion cEdit Members
}
