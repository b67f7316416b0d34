/*
 * Runs edit 17 00 51. Unlike the single-field blood edits, it also forwards the record setting
 * stored under DB_BBLOODPRODUCTTRANSFUSION, along with nine fields: FK11802 through FK11823,
 * FK10014 and FK10305. All of them go to the fiscal-year implementation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_BloodArea_17_00_51 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers can build this edit from a module
        /// alone.
        /// </summary>
        public DAD_BloodArea_17_00_51(IModule module, bool externalOccurrence = false)
            : base(module, "17 00 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BloodArea_17_00_51(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.DB_BBLOODPRODUCTTRANSFUSION],
                Module.Fields["FK11802"].FieldEdit(1),
                Module.Fields["FK11803"].FieldEdit(1),
                Module.Fields["FK11807"].FieldEdit(1),
                Module.Fields["FK11811"].FieldEdit(1),
                Module.Fields["FK11815"].FieldEdit(1),
                Module.Fields["FK11819"].FieldEdit(1),
                Module.Fields["FK11823"].FieldEdit(1),
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1)
            );
        }
    }
}
