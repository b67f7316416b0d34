/*
 * Runs edit LOS MB A with the record's ModuleType setting, its InstitutionNumber setting parsed to
 * int, and fields FK20302 and FK20402 read with FieldEdit(1), through the fiscal year's
 * edit-method set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TotalLengthOfStay_MB_A : cEdit
    {
        public MADE_SDS_TotalLengthOfStay_MB_A(IModule module, bool externalOccurrence) : base(module, "LOS MB A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The A, B and C edits share these first four arguments. The ParseInteger call and the
            // field lookups run only when a method set exists for the fiscal year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TotalLengthOfStay_MB_A(messages, 
                                              Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleType],
                                              cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionNumber]), 
                                              Module.Fields["FK20302"].FieldEdit(1),
                                              Module.Fields["FK20402"].FieldEdit(1));
        }
    }
}
