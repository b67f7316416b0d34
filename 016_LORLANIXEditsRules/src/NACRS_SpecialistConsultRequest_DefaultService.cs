using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_SpecialistConsultRequest_DefaultService class
    /// 
    /// When user selects a value in the Specialist Consult Request (NACRS) field for a new record or a new occurrence, run this default to
    /// show a message is the Provider Service (NACRS) is empty and user will proceedwithout populating the service for the provider selected.
    /// </summary>
    public class NACRS_SpecialistConsultRequest_DefaultService : cFunction
    {
        public NACRS_SpecialistConsultRequest_DefaultService(IModule module) : base(module, "NACRS_SpecialConsultReq_DefaultServ")
        {
            // Run this action after action on field SpecialConsult (NACRS)
        }

        /// <summary>
        /// Same pattern as the non-physician rule: FK31404 decides, FK31405 is blanked, and
        /// everything uses occurrence 1.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {

            if ((occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.New) || occurrenceNumber > 0)
            {
                // Only an exact parse of 0 counts as empty here; negative values lead to the
                // prompt.
                bool serviceIsEmpty = (cCommonMethods.ParseLong(Module.Fields["FK31404"].FieldElements[1][eFieldValueKey.System]) == 0);
                // If the provider service is not yet populated the default provider service cannot happen. So the dialog should not be shown
                if (serviceIsEmpty == true)
                {
                    // Set the service to blank.
                    Module.Fields["FK31405"].FieldElements[1][eFieldValueKey.System] = "";
                }
                else
                {
                    // Let the user know that the service for the selected provider number is empty.
                    Module.OnNeedUserResponse(eNeedUserResponseType.ShowSpecialistRequestService, 1);
                }
            }
        }
    }
}
