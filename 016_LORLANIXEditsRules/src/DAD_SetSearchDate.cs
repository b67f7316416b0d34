/*
 * A function registered as "DAD_DischAdmit_SearchDate" with Order 100 that sets the record's
 * search date from element 1 of field FK10402, falling back to the current time.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_SetSearchDate : cFunction
    {
        public DAD_SetSearchDate(IModule module) : base(module, "DAD_DischAdmit_SearchDate")
        {
            Order = 100;
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.RecordDate = "";
            Module.ModuleElement.RecordElement.SearchDate = DateTime.Now;

            // The value is copied only when IsDate accepts it; otherwise RecordDate stays empty
            // and SearchDate stays at the time of this call. The occurrenceNumber argument is not
            // used.
            if (cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System];
                Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]);
            }
        }
    }
}
