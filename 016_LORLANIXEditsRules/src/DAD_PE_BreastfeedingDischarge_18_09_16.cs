/*
 * Edit 18 09 16 PE passes FieldEdit(1) of FK10014, the JurisdictionCode record setting and
 * FieldEdit(1) of FK11911 to the fiscal-year rule method. Nothing runs if the factory returns
 * null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_BreastfeedingDischarge_18_09_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence is required, though Validate never reads it.
        /// </summary>
        public DAD_PE_BreastfeedingDischarge_18_09_16(IModule module, bool externalOccurrence)
            : base(module, "18 09 16 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PE_BreastfeedingDischarge_18_09_16(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11911"].FieldEdit(1));
        }
    }
}
