/*
 * Runs edit LOS MB C with the record's ModuleType setting, its InstitutionNumber setting parsed to
 * int, and fields FK20302 and FK20402 read with FieldEdit(1), through the fiscal year's
 * edit-method set.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_TotalLengthOfStay_MB_C : cEdit
	{
        public MADE_SDS_TotalLengthOfStay_MB_C(IModule module, bool externalOccurrence) : base(module, "LOS MB C", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes the same arguments as the A edit and differs only in the method called;
            // nothing is parsed or read when the method set is null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TotalLengthOfStay_MB_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleType],
                                              cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionNumber]),
                                              Module.Fields["FK20302"].FieldEdit(1),
                                              Module.Fields["FK20402"].FieldEdit(1));
        }
    }
}
