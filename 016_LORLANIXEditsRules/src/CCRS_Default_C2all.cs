/*
 * Only for records of type "FA": once a trigger field holds "Y" at a positive occurrence, one
 * fixed Default value is copied into three fields. The writes sit between SuspendChecks(Disable)
 * and SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - C2 - all
	/// </summary>
	public class CCRS_Default_C2all : cFunction
	{
		#region Constructor
		public CCRS_Default_C2all(IModule module): base(module, "CCRS_Default_C2all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// The record type is tested before anything else, so any other type, including null,
			// returns without reading or writing a field.
			if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (occurrenceNumber > 0 && Module.Fields["FK200706"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK200707"].FieldElements[1][eFieldValueKey.Default] = "26497";
				Module.Fields["FK200708"].FieldElements[1][eFieldValueKey.Default] = "26497";
				Module.Fields["FK200709"].FieldElements[1][eFieldValueKey.Default] = "26497";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
