/*
 * Runs the Nova Scotia register-number edit with the record's FacilityNumber setting and four
 * field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_RegisterNumber_01_10_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers may omit it.
        /// </summary>
        public DAD_NS_RegisterNumber_01_10_16(IModule module, bool externalOccurrence = false)
                : base (module, "01 10 16 NS", externalOccurrence)     
        { }

        /// <summary>
        /// Unlike the New Brunswick register-number edit, this one passes FacilityNumber second
        /// instead of reading FK10022 there; FK10022, FK10306 and FK10305 follow. A null from
        /// Create skips the call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_RegisterNumber_01_10_16(messages,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                                            Module.Fields["FK10022"].FieldEdit(1),
                                            Module.Fields["FK10306"].FieldEdit(1),
                                            Module.Fields["FK10305"].FieldEdit(1));

    }
}
