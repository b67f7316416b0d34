/*
 * Runs Nova Scotia health-care-number edit B, code "03 01 09b NS", with the record's
 * SubmitProvince setting and four field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_HealthCareNumber_03_01_09_B : cEdit
    {
        public DAD_NS_HealthCareNumber_03_01_09_B(IModule module, bool externalOccurrence)
                : base(module, "03 01 09b NS", externalOccurrence)    
        { }

        /// <summary>
        /// Variant A also passes FK10103, but this call does not. Reordering the remaining
        /// arguments would mismatch the method's parameters, and a null from Create skips the call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_HealthCareNumber_03_01_09_B(messages,
                                                Module.Fields["FK10014"].FieldEdit(1),
                                                Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince],
                                                Module.Fields["FK10102"].FieldEdit(1),
                                                Module.Fields["FK10107"].FieldEdit(1),
                                                Module.Fields["FK10306"].FieldEdit(1));
    }
}
