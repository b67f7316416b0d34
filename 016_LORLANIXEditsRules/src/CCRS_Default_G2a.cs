/*
 * Sets one field's Default value when three conditions hold: the occurrence is positive, the
 * trigger field holds "8", and the target field exists in the collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G2a
	/// </summary>
	public class CCRS_Default_G2a : cFunction
	{
		#region Constructor
		public CCRS_Default_G2a(IModule module): base(module, "CCRS_Default_G2a")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// FieldExists is evaluated last, only after the other two tests pass, and it guards
			// the lookup of FK201133.
			if ((occurrenceNumber > 0 && Module.Fields["FK201132"].FieldElements[1][eFieldValueKey.System] == "8" && Module.Fields.FieldExists("FK201133")))
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201133"].FieldElements[1][eFieldValueKey.Default] = "26615";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
