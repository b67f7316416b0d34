/*
 * Runs the Nova Scotia residence-code edit with the record's FacilityNumber setting and four field
 * values, on the method set chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// Callers may leave out externalOccurrence, which then defaults to false.
        /// </summary>
        public DAD_NS_ResidenceCode_03_03_16(IModule module, bool externalOccurrence = false)
                : base(module, "03 03 16 NS", externalOccurrence)    
        { }

        /// <summary>
        /// Beyond the two values the New Brunswick residence-code edit passes, this call adds
        /// FacilityNumber, FK10306 and FK10305, with FK10105 last. If Create returns null, nothing
        /// is read or reported.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ResidenceCode_03_03_16(messages,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                                            Module.Fields["FK10306"].FieldEdit(1),
                                            Module.Fields["FK10305"].FieldEdit(1),
                                            Module.Fields["FK10105"].FieldEdit(1));
    }
}
