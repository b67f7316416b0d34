/*
 * Edit 6305 hands the activity code and six field values to the rule method chosen by the record's
 * fiscal year. FK30923 comes first, then FK30903, FK30907, FK30911, FK30915 and FK30919.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,EXTERNAL_MOTHER_INDICATOR,HSP_FUNDING_SRC,NB_GEST_AGE_WEEKS,NB_TYPE,TREAT_PROV
    /// </remarks>
    public class NACRS_AutologousBloodTransfusion_6305 : cEdit
    {
        public NACRS_AutologousBloodTransfusion_6305 (IModule module, bool externalOccurrence) : base(module, "6305", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments bind by position, so reordering the keys would feed each value to a
            // different parameter of the rule method. A null rule set skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutologousBloodTransfusion_6305(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK30923"].FieldEdit(), Module.Fields["FK30903"].FieldEdit(), Module.Fields["FK30907"].FieldEdit(), Module.Fields["FK30911"].FieldEdit(), Module.Fields["FK30915"].FieldEdit(), Module.Fields["FK30919"].FieldEdit());
        }

    }
}
