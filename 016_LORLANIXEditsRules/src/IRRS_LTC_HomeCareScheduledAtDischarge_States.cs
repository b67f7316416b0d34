/*
 * Builds two large state collections named after the discharge assessment and discharge tracking
 * types. They combine direct Include calls with the shared helper lists. Each constructor starts
 * from an empty cStates via base() and adds its states in this order: the two discharge type
 * states, stay dates, RFP payer states, demographic and identity states, residential history, the
 * comatose-field list and the ADL list. Every state gets the same module and false as its second
 * constructor argument.
 */
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Includes hundreds of states through the helpers, so building one of these costs far more
    /// than building the one-field collections.
    /// </summary>
    public class IRRS_LTC_DischAssessType_States : cStates
    {
        public IRRS_LTC_DischAssessType_States(IModule module) : base()
        {
            // The discharge type states go in first, so they sit at the start of the collection's
            // order, ahead of every field they accompany.
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_PriorLivingArr(module, false));
            Include(new IRRS_LTC_AssessRefDate(module, false));
            Include(new IRRS_LTC_DateStayBegan(module, false));
            Include(new IRRS_LTC_LastDayOfStay(module, false));
            Include(new IRRS_LTC_ReturnDate(module, false));
            // Adds the eleven payer states listed in IRRS_LTC_RFP_Helper. A payer type gets into
            // this collection only by being listed there.
            IRRS_LTC_RFP_Helper.IncludeAllRFPStates(this, module);
            Include(new IRRS_LTC_GenderId(module, false));
            Include(new IRRS_LTC_GenderID_Text(module, false));
            Include(new IRRS_LTC_TimeSinceHospStay(module, false));
            Include(new IRRS_LTC_GoalsOfCarePrimary(module, false));
            Include(new IRRS_LTC_ExpressedGoalsOfCare_Text(module, false));
            Include(new IRRS_LTC_PrivatePayFlag(module, false));
            Include(new IRRS_LTC_BedType(module, false));
            Include(new IRRS_LTC_Unit_MisFuncCentreCode(module, false));
            Include(new IRRS_LTC_ControlOverMoveToLTC(module, false));
            Include(new IRRS_LTC_DateStayBegan(module, false));
            // Adds the first-nations, Métis and Inuit states in that helper's order.
            IRRS_LTC_IndigenousIdentity_Helper.IncludeAllIndigenousIdentityStates(this, module);
            Include(new IRRS_LTC_PrimaryLanguage(module, false));
            Include(new IRRS_LTC_ResStatusAdmittedFrom(module, false));
            Include(new IRRS_LTC_ResStatusUsual(module, false));
            Include(new IRRS_LTC_AdmittedFromFacilityNum(module, false));
            Include(new IRRS_LTC_PostalCode(module, false));
            IRRS_LTC_ResidentialHistory_Helper.IncludeAllResidentialHistoryStates(this, module);
            Include(new IRRS_LTC_HistoryMentalIllness(module, false));
            Include(new IRRS_LTC_InterpreterNeeded_PrimLang(module, false));
            // The comatose-field and ADL lists come last and make up the bulk of the collection's
            // size.
            IRRS_LTC_ComatoseFields_Helper.IncludeAllComotoseFieldStates(this, module);
            IRRS_LTC_ADL_Helper.IncludeAllADLStates(this, module);
        }
    }

    /// <summary>
    /// Its constructor adds exactly the same states in the same order as
    /// IRRS_LTC_DischAssessType_States. The two lists are written out separately, so an edit to one
    /// does not carry over to the other.
    /// </summary>
    public class IRRS_LTC_DischTrackType_States : cStates
    {
        public IRRS_LTC_DischTrackType_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_PriorLivingArr(module, false));
            Include(new IRRS_LTC_AssessRefDate(module, false));
            Include(new IRRS_LTC_DateStayBegan(module, false));
            Include(new IRRS_LTC_LastDayOfStay(module, false));
            Include(new IRRS_LTC_ReturnDate(module, false));
            IRRS_LTC_RFP_Helper.IncludeAllRFPStates(this, module);
            Include(new IRRS_LTC_GenderId(module, false));
            Include(new IRRS_LTC_GenderID_Text(module, false));
            Include(new IRRS_LTC_TimeSinceHospStay(module, false));
            Include(new IRRS_LTC_GoalsOfCarePrimary(module, false));
            Include(new IRRS_LTC_ExpressedGoalsOfCare_Text(module, false));
            Include(new IRRS_LTC_PrivatePayFlag(module, false));
            Include(new IRRS_LTC_BedType(module, false));
            Include(new IRRS_LTC_Unit_MisFuncCentreCode(module, false));
            Include(new IRRS_LTC_ControlOverMoveToLTC(module, false));
            Include(new IRRS_LTC_DateStayBegan(module, false));
            IRRS_LTC_IndigenousIdentity_Helper.IncludeAllIndigenousIdentityStates(this, module);
            Include(new IRRS_LTC_PrimaryLanguage(module, false));
            Include(new IRRS_LTC_ResStatusAdmittedFrom(module, false));
            Include(new IRRS_LTC_ResStatusUsual(module, false));
            Include(new IRRS_LTC_AdmittedFromFacilityNum(module, false));
            Include(new IRRS_LTC_PostalCode(module, false));
            IRRS_LTC_ResidentialHistory_Helper.IncludeAllResidentialHistoryStates(this, module);
            Include(new IRRS_LTC_HistoryMentalIllness(module, false));
            Include(new IRRS_LTC_InterpreterNeeded_PrimLang(module, false));
            IRRS_LTC_ComatoseFields_Helper.IncludeAllComotoseFieldStates(this, module);
            // The helper calls here are the same ones the class above makes, so changing a helper
            // affects both collections at once.
            IRRS_LTC_ADL_Helper.IncludeAllADLStates(this, module);
        }
    }
}
