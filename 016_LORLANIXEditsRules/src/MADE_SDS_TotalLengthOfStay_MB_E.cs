/*
 * Runs edit LOS MB E with the record's ModuleType setting and, read with FieldEdit(1), fields
 * FK20014, FK20302, FK20303, FK20402 and FK20403, through the fiscal year's edit-method set.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TotalLengthOfStay_MB_E : cEdit
    {
        public MADE_SDS_TotalLengthOfStay_MB_E(IModule module, bool externalOccurrence) : base(module, "LOS MB E", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The D edit passes identical arguments, so the two differ only in the method called;
            // unlike the A to C edits, this passes field FK20014 instead of a parsed
            // InstitutionNumber setting.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TotalLengthOfStay_MB_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleType],
                                              Module.Fields["FK20014"].FieldEdit(1),
                                              Module.Fields["FK20302"].FieldEdit(1),
                                              Module.Fields["FK20303"].FieldEdit(1),
                                              Module.Fields["FK20402"].FieldEdit(1),
                                              Module.Fields["FK20403"].FieldEdit(1));
        }
    }
}
