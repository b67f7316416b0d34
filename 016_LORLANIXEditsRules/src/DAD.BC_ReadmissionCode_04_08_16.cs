/*
 * Checks rule "04 08 16" by passing the fiscal-year edit method occurrence 1 of FK10014, the
 * facility number setting, and occurrence 1 of FK10305 and FK10308.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ReadmissionCode_04_08_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence may be omitted and then defaults to false.
        /// </summary>
        public DAD_BC_ReadmissionCode_04_08_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "04 08 16", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            editMethod?.BC_ReadmissionCode_04_08_16(messages, Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK10305"].FieldEdit(1),
                Module.Fields["FK10308"].FieldEdit(1)
                );
        }
    }
}
