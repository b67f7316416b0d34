using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule: IRRS_LTC_SetAA7AdmissionType_Set
    /// </summary>
    public class IRRS_LTC_SetAA7AdmissionType : cFunction
    {

        public IRRS_LTC_SetAA7AdmissionType(IModule module) : base(module, "IRRS_LTC_SetAA7AdmissionType_Set") 
        { 
        }
        /// <summary>
        /// "If it is Long Term Care Institution, then the Admission type is set as "1"".
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        public override void Execute(int occurrenceNumber)
        {

            // Starts empty so that any module other than 700000 clears a previously set admission
            // type instead of keeping it.
            string strTempValue = "";
            if ((int)Module.ModuleElement.ModuleID == 700000)
            {
                strTempValue = "1";
            }

            // Always written, even when empty, so the admission type reflects only the current
            // module.
            Module.ModuleElement.RecordElement[eRecordSettingKey.AA7] = strTempValue;
        }
    }
}
