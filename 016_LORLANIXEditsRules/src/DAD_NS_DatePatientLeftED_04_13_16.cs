/*
 * Runs the Nova Scotia date-patient-left-ED edit with the record's FacilityNumber setting and
 * three field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_DatePatientLeftED_04_13_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers may omit it.
        /// </summary>
        public DAD_NS_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false)
                : base (module, "04 13 16 NS", externalOccurrence)     
        { }

        /// <summary>
        /// The ! after the FK10309 and FK10306 lookups only quiets nullable warnings and adds no
        /// runtime check; FacilityNumber comes from the record settings, not from a field.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_DatePatientLeftED_04_13_16(messages,
                                                Module.Fields["FK10014"].FieldEdit(1),
                                                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                                                Module.Fields["FK10309"].FieldEdit(1)!,
                                                Module.Fields["FK10306"].FieldEdit(1)!);

    }
}
