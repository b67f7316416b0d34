/*
 * Overrides the IAR handlers of the 2020 OCAN state-rule class, each taking the shared
 * stateResults and the module being checked. Six header handlers, OCANVersion through
 * AssessmentStatus, have empty bodies and add nothing to stateResults. IARViewingConsent reports
 * through SetFieldCIHIError, and the six consent and entry handlers call the shared
 * Set_OCAN_IAR_Status helper, each with its own field key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase
    {
        #region IAR
        /// <summary>
        /// Empty override: calling it leaves stateResults unchanged, as do the five handlers after
        /// it.
        /// </summary>
        public override void OCANVersion(IStateResults stateResults, IModule module)
        {

        }

        public override void SchemaVersion(IStateResults stateResults, IModule module)
        {

        }

        public override void AssessmentRevisionNumber(IStateResults stateResults, IModule module)
        {

        }

        public override void FileId(IStateResults stateResults, IModule module)
        {

        }

        public override void Timestamp(IStateResults stateResults, IModule module)
        {

        }

        public override void AssessmentStatus(IStateResults stateResults, IModule module)
        {

        }

        public override void IARViewingConsent(IStateResults stateResults, IModule module)
        {
            // Unlike the handlers that follow, this one does not pass module on; it reports under
            // its key with the fixed value 1.
            SetFieldCIHIError(stateResults, "FK608009", 1);
        }

        public override void OCAN_IAR_DateEffected(IStateResults stateResults, IModule module)
        {
            // Each handler from here on differs only in the key it passes, with module, to
            // Set_OCAN_IAR_Status.
            Set_OCAN_IAR_Status(stateResults, module, "FK608010");
        }

        public override void OCAN_IAR_DateConsentGiven(IStateResults stateResults, IModule module)
        {
            Set_OCAN_IAR_Status(stateResults, module, "FK608011");
        }

        public override void OCAN_IAR_TimeConsentGiven(IStateResults stateResults, IModule module)
        {
            Set_OCAN_IAR_Status(stateResults, module, "FK608012");
        }

        public override void OCAN_IAR_WhoObtainedConsent(IStateResults stateResults, IModule module)
        {
            Set_OCAN_IAR_Status(stateResults, module, "FK608013");
        }

        public override void OCAN_IAR_DateInformationEnter(IStateResults stateResults, IModule module)
        {
            Set_OCAN_IAR_Status(stateResults, module, "FK608014");
        }

        public override void OCAN_IAR_TimeInformationEnter(IStateResults stateResults, IModule module)
        {
            Set_OCAN_IAR_Status(stateResults, module, "FK608015");
        } 
        #endregion
    }
}
