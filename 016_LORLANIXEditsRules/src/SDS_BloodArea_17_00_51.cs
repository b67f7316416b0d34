/*
 * Runs edit 17 00 51 by passing the record's report category code and nine single field values to
 * BloodArea_17_00_51. Each value is read with FieldEdit(1), and the method is called on the
 * edit-methods object picked by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 17 00 51
    /// Edit Method: SDS_BloodArea_17_00_51
    /// </summary>
    public class SDS_BloodArea_17_00_51 : cEdit
    {
        public SDS_BloodArea_17_00_51(IModule module, bool externalOccurrence)
            : base(module, "17 00 51", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The occurrence number given to Validate is not forwarded. Binding is positional, so
            // this argument order must match the target method's parameter list. A null from
            // Create makes this call a no-op.
            DAD?.BloodArea_17_00_51(messages,
                                    Module.ModuleElement.RecordElement[eRecordSettingKey.ReportCategoryCode],
                                    Module.Fields["FK21802"].FieldEdit(1),
                                    Module.Fields["FK21803"].FieldEdit(1),
                                    Module.Fields["FK21807"].FieldEdit(1),
                                    Module.Fields["FK21811"].FieldEdit(1),
                                    Module.Fields["FK21815"].FieldEdit(1),
                                    Module.Fields["FK21819"].FieldEdit(1),
                                    Module.Fields["FK21823"].FieldEdit(1),
                                    Module.Fields["FK20014"].FieldEdit(1),
                                    Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
