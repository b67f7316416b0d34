/*
 * Runs edit "AB07 01 52C" with the same inputs as the 52B edit: FK10014, the HOSPITALFILEID
 * setting, the HOSPITALCHSADIVNUMBER setting parsed by cCommonMethods.ParseInteger, FK10903 and
 * FK10109. Only the target differs: AB_MainPatientService_07_01_52_C on the fiscal year's rule
 * set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_MainPatientService_07_01_52_C
    /// </summary>
    public class DAD_AB_MainPatientService_07_01_52_C : cEdit
    {
        /// <summary>
        /// DAD_AB_MainPatientService_07_01_52_C
        /// </summary>
        public DAD_AB_MainPatientService_07_01_52_C(IModule module, bool externalOccurrence = false)
            : base(module, "AB07 01 52C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The ParseInteger conversion runs only when the factory returns a rule set, since ?.
            // also skips evaluating the arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52_C(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.HOSPITALFILEID],
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.HOSPITALCHSADIVNUMBER]),
                Module.Fields["FK10903"].FieldEdit(1),
                Module.Fields["FK10109"].FieldEdit(1)
            );
        }
    }
}
