using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,FISCAL_YEAR,HSP_FUNDING_SRC,INST_ID,POSTAL_CD,MIS_CODE
    /// </remarks>
    public class NACRS_MISAccountCode_75a05 : cEdit
    {
        public NACRS_MISAccountCode_75a05 (IModule module, bool externalOccurrence) : base(module, "75a05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK31103 is passed first and FK30405 second, together with the activity code. The
            // occurrence number is not passed to this method, so changing it above does not affect
            // what is checked. If no rule set exists for the fiscal year, nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MISAccountCode_75a05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], Module.Fields["FK31103"].FieldEdit(), Module.Fields["FK30405"].FieldEdit());
        }

    }
}
