using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// ACTIVE_DIS,ADM_DT,ADM_PROV,ADM_TMO,DIS_TMO,FISCAL_YEAR,HSP_FUNDING_SRC,POSTAL_CD,MIS_CODE,CLAIMS_SERVICEID,
    /// </remarks>
    public class NACRS_MISAccountCode_ClinicLite : cEdit
    {
        /// <summary>
        /// The edit code here is a text key rather than a number. Messages for this rule are
        /// reported under that key, so it must stay in step with wherever the key is looked up.
        /// </summary>
        public NACRS_MISAccountCode_ClinicLite (IModule module, bool externalOccurrence) : base(module, "MISCode_Lite", externalOccurrence)  {  }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // This passes the module's identifier instead of the activity code, together with
            // FK30405. FK30405 is also passed to rule 75a05. A null rule set for the fiscal year
            // means the check is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ClinicLiteCheck(messages, Module.ModuleElement.ModuleID, Module.Fields["FK30405"].FieldEdit());
        }
    }
}
