/*
 * Derives the record-level gender code from the display value of element 1 of gender field
 * FK50118.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_GenderSet:cFunction
    {
		public CJRRK_GenderSet( IModule module)
            : base(module, "CJRRK_Gender_Set")
		{
		}
		public override void Execute( int occurrenceNumber)
        {
            // Starts from "O" so that any value other than "1" or "2", empty included, leaves "O";
            // "1" becomes "M" and "2" becomes "F".
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "O";
            if (Module.Fields["FK50118"].FieldElements[1][eFieldValueKey.Display] == "1")
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "M";
            }
            else if (Module.Fields["FK50118"].FieldElements[1][eFieldValueKey.Display] == "2")
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "F";
            }
        }
	}
}
