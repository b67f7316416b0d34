using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_NonPhysicianInitialAssessment_DefaultService class
    /// 
    /// When user selects a value in the Non Physician Initial Assessment (NACRS) field for a new record or a new occurrence, run this default to
    /// show a message is the Provider Service (NACRS) is empty and user will proceedwithout populating the service for the provider selected.
    /// </summary>
    public class NACRS_NonPhysicianInitialAssessment_DefaultService : cFunction
    {
        public NACRS_NonPhysicianInitialAssessment_DefaultService(IModule module) : base(module, "NACRS_NonPhysInitAssess_DefaultServ")
        {
            // Run this action after action on field Non Physician Initial Assessment (NACRS)
        }

        /// <summary>
        /// Runs for occurrence 0 only on a new record, and for any positive occurrence; it always
        /// reads and writes occurrence 1.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {

            if ((occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.New) || occurrenceNumber > 0)
            {
                // The check is on FK30512 but the blanking below is on FK30513; a non-zero FK30512
                // raises the verification prompt instead of blanking.
                bool serviceIsEmpty = (cCommonMethods.ParseLong(Module.Fields["FK30512"].FieldElements[1][eFieldValueKey.System]) == 0);
                // If the provider service is not yet populated the default provider service cannot happen. As a result, the service is set to blank.
                if (serviceIsEmpty == true)
                {
                    // Set the service to blank.
                    Module.Fields["FK30513"].FieldElements[1][eFieldValueKey.System] = "";
                }
                else
                {
                    // Let the user know that the service for the selected provider number is empty.
                    Module.OnNeedUserResponse(eNeedUserResponseType.ShowNonPhysicianAssessmentService, 1);
                }
            }
        }
    }
}
