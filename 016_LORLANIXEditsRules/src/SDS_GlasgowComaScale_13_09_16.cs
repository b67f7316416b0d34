using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 13 09 16 - Glasgow Coma Scale Field Incomplete
/// </summary>
/// <seealso cref="cEdit" />
public class SDS_GlasgowComaScale_13_09_16 : cEdit
{
	#region Constructors and Destructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SDS_GlasgowComaScale_13_09_16"/> class.
	/// </summary>
	/// <param name="module">The module.</param>
	/// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
	public SDS_GlasgowComaScale_13_09_16(IModule module, bool externalOccurrence)
		: base(module, "13 09 16", externalOccurrence)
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
		// The module ID, the attendance category and the data set setting come from the record,
		// not from the fields. ParseInteger turns the data set setting into a number before the
		// call. FK20504 is passed as one value, and FK21104 and FK21105 as multi-value edits. If
		// the factory returns null for the fiscal year, the check is skipped.
		DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_16(messages,
			Module.ModuleElement.ModuleID,
			Module.ModuleElement.RecordElement[eRecordSettingKey.AttendanceCategory],
			cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.SDSDataSet]),
			Module.Fields["FK20504"].FieldEdit(),
			Module.Fields["FK21104"].FieldEdits(),
			Module.Fields["FK21105"].FieldEdits());
	}

	#endregion cEdit Members
}
