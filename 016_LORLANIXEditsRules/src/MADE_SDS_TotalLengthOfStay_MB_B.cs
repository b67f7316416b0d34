/*
 * Runs edit LOS MB B with the record's ModuleType setting, its InstitutionNumber setting parsed to
 * int, and fields FK20302, FK20402 and FK20306 read with FieldEdit(1), through the fiscal year's
 * edit-method set.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TotalLengthOfStay_MB_B : cEdit
    {
        public MADE_SDS_TotalLengthOfStay_MB_B(IModule module, bool externalOccurrence) : base(module, "LOS MB B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Matches the A edit's arguments with FK20306 appended last. The parsing and lookups
            // are skipped entirely when the fiscal year has no method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TotalLengthOfStay_MB_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleType],
                                              cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionNumber]),
                                              Module.Fields["FK20302"].FieldEdit(1),
                                              Module.Fields["FK20402"].FieldEdit(1),
                                              Module.Fields["FK20306"].FieldEdit(1));
        }
    }
}
