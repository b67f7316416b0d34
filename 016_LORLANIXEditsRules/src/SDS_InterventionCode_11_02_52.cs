using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Code: (11 02 52):  Intervention code (or substantive code if hospital is not on the New Paradigm) dependent on the active scheme ID
    /// Error Number: 30205
    /// MED W
    /// </summary>
    public class SDS_InterventionCode_11_02_52 : cEdit
    {
        /// <summary>
        /// The rule ID "11 02 52" goes to the base class.
        /// </summary>
        public SDS_InterventionCode_11_02_52(IModule module, bool externalOccurrence) :
            base(module, "11 02 52", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence becomes index 0 before the call.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The PrimaryClassificationAuthority setting is parsed to an integer here before the
            // call. The edit therefore receives a number rather than the raw setting value.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_52(
                messages, 
                occurrenceNumber, 
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.PrimaryClassificationAuthority]), 
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
