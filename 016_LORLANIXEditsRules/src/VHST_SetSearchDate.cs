/*
 * Sets the record date and search date from the system value of FK2050203 when it is a valid date,
 * and from the current local time otherwise.
 */
using System;

namespace LORLANIX.EditsRules
{
    public class VHST_SetSearchDate : cFunction
    {
        public VHST_SetSearchDate(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_DischAdmit_SearchDate")
        {
            Order = 99;
        }

        public override void Execute(int occurrenceNumber)
        {
            // Today's date in yyyy/MM/dd form is the fallback; both values are overwritten below
            // when the field holds a date.
            Module.ModuleElement.RecordElement.RecordDate = System.DateTime.Now.ToString("yyyy/MM/dd");
            Module.ModuleElement.RecordElement.SearchDate = System.DateTime.Now;

            if (LORLANIX.Common.cCommonMethods.IsDate(Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]))
            {
                // The field text is stored as it is, not reformatted to yyyy/MM/dd.
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System];
                Module.ModuleElement.RecordElement.SearchDate = LORLANIX.Common.cCommonMethods.ParseDateTime(Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]);
            }
        }
    }
}
