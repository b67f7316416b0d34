/*
 * Runs Nova Scotia health-care-number edit A, code "03 01 09a NS", with the record's
 * SubmitProvince setting and five field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_HealthCareNumber_03_01_09_A : cEdit
    {
        public DAD_NS_HealthCareNumber_03_01_09_A(IModule module, bool externalOccurrence)
                : base (module, "03 01 09a NS", externalOccurrence)     
        { }

        /// <summary>
        /// The seven arguments go by position: FK10014, SubmitProvince, then FK10102, FK10103,
        /// FK10107 and FK10306. Variant B takes the same list without FK10103. If Create returns
        /// null, nothing is read or reported.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_HealthCareNumber_03_01_09_A(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                                                            Module.Fields["FK10102"].FieldEdit(1),
                                                            Module.Fields["FK10103"].FieldEdit(1),
                                                            Module.Fields["FK10107"].FieldEdit(1),
                                                            Module.Fields["FK10306"].FieldEdit(1));

    }
}
