/*
 * For "FA" records with a positive occurrence number, checks whether the trigger field's System
 * element is "Y". If it is, the code assigns one shared Default value to six consecutive fields
 * while checks are suspended.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - C3 - all
	/// </summary>
	public class CCRS_Default_C3all : cFunction
	{
		#region Constructor
		public CCRS_Default_C3all(IModule module): base(module, "CCRS_Default_C3all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// && short-circuits, so at an occurrence number of zero or below, FK200712 is not
			// looked up at all.
			if (occurrenceNumber > 0 && Module.Fields["FK200712"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// Disable is set before the first of the six writes and Off after the last. Any
				// assignment added here belongs between the two calls.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK200713"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields["FK200714"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields["FK200715"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields["FK200716"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields["FK200717"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields["FK200718"].FieldElements[1][eFieldValueKey.Default] = "26502";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
