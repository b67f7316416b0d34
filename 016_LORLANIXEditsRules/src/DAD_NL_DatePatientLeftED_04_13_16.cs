/*
 * Edit "04 13 16 NL" hands FK10014, the record's View setting, FK10306 and FK10309 to the
 * fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_DatePatientLeftED_04_13_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so the edit can be built from the module alone.
        /// Validate ignores occurrenceNumber.
        /// </summary>
        public DAD_NL_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false)
            : base(module, "04 13 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_DatePatientLeftED_04_13_16(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.View], Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK10309"].FieldEdit(1));
        }
    }
}
