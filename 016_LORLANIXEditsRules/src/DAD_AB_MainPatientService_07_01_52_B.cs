/*
 * Runs edit "AB07 01 52B", whose flag is optional and false by default. Validate mixes module
 * fields with record settings: FK10014, the HOSPITALFILEID setting, the HOSPITALCHSADIVNUMBER
 * setting converted by cCommonMethods.ParseInteger, then FK10903 and FK10109. All of these go to
 * AB_MainPatientService_07_01_52_B on the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_MainPatientService_07_01_52_B
    /// </summary>
    public class DAD_AB_MainPatientService_07_01_52_B : cEdit
    {
        /// <summary>
        /// DAD_AB_MainPatientService_07_01_52_B
        /// </summary>
        public DAD_AB_MainPatientService_07_01_52_B(IModule module, bool externalOccurrence = false)
            : base(module, "AB07 01 52B", externalOccurrence)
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

            // Only the division setting is parsed; the file id is passed as the raw setting. The
            // two therefore reach the rule method in different forms, and their positions must
            // match its signature.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_MainPatientService_07_01_52_B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.HOSPITALFILEID],
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.HOSPITALCHSADIVNUMBER]),
                Module.Fields["FK10903"].FieldEdit(1),
                Module.Fields["FK10109"].FieldEdit(1)
            );
        }
    }
}
