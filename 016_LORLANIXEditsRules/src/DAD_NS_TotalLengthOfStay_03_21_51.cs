/*
 * Runs the Nova Scotia total-length-of-stay edit with the record's InstitutionType setting and
 * five field values, on the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_TotalLengthOfStay_03_21_51 : cEdit
    {
        /// <summary>
        /// externalOccurrence is optional and defaults to false; cEdit receives it with code "03 21
        /// 51 NS".
        /// </summary>
        public DAD_NS_TotalLengthOfStay_03_21_51(IModule module, bool externalOccurrence = false)
                : base (module, "03 21 51 NS", externalOccurrence)    
        { }

        /// <summary>
        /// The order is FK10014, InstitutionType, FK10302, FK10402, then FK10221 and FK10222, and
        /// each must land on the matching parameter. InstitutionType comes from the record
        /// settings, not from a field. When Create yields null for the fiscal year, the ?. skips
        /// the call and all six reads.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_TotalLengthOfStay_03_21_51(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionType],
                                                            Module.Fields["FK10302"].FieldEdit(1),
                                                            Module.Fields["FK10402"].FieldEdit(1),
                                                            Module.Fields["FK10221"].FieldEdit(1),
                                                            Module.Fields["FK10222"].FieldEdit(1));
    }
}
