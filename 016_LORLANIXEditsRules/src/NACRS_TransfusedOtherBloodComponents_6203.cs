using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,NB_TYPE,POSTAL_CD,TREAT_PROV
    /// </remarks>
    public class NACRS_TransfusedOtherBloodComponents_6203 : cEdit
    {
        public NACRS_TransfusedOtherBloodComponents_6203 (IModule module, bool externalOccurrence) : base(module, "6203", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule set is chosen by the record's fiscal year. If the factory returns null for
            // that year, the null-conditional call skips the check and adds no message. The
            // activity code comes from record settings, not from a module field.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusedOtherBloodComponents_6203(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30919"].FieldEdit());
        }

    }
}
