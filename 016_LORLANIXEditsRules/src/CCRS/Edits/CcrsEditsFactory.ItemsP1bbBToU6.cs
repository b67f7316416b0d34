using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules.CCRS.Edits
{
    public partial class CcrsEditsFactory : IEditsFactory
    {
        #region Section P1b
        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P1bbB(IEdits parent)
        {
            // The lambda reads the rule from the edits object passed in when it runs, so whichever
            // instance is current at that moment supplies the rule, not one captured here.
            Subscribe(parent, "P1bbB_C1172",
             (edits) => { return edits.OccupationalTherapyMinutes_P1bbB_C1172; });
            Subscribe(parent, "P1bbB_C1020",
             (edits) => { return edits.OccupationalTherapyMinutes_P1bbB_C1020; });
            Subscribe(parent, "P1bbB_C1173",
             (edits) => { return edits.OccupationalTherapyMinutes_P1bbB_C1173; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P1bcA(IEdits parent)
        {
            // Days and minutes checks are registered together under the days section, so a change
            // to the days field also brings in the minutes rules below.
            Subscribe(parent, "P1bcA_C1021",
             (edits) => { return edits.PhysicalTherapyDays_P1bcA_C1021; });
            // These minutes rules are keyed on the minutes field names, even though this method
            // handles the days section; the rule code is what ties the pair together.
            Subscribe(parent, "P1bcB_C1174",
             (edits) => { return edits.PhysicalTherapyMinutes_P1bcB_C1174; });
            Subscribe(parent, "P1bcB_C1175",
             (edits) => { return edits.PhysicalTherapyMinutes_P1bcB_C1175; });
        }

        /// <summary>
        /// Updates minute fields based on number of minutes
        /// </summary>
        private void P1bcB(IEdits parent)
        {
            // The C1174 and C1175 rules are registered here and also in P1bcA, so both the days
            // and the minutes sections share them.
            Subscribe(parent, "P1bcB_C1022",
             (edits) => { return edits.PhysicalTherapyMinutes_P1bcB_C1022; });
            Subscribe(parent, "P1bcB_C1174",
             (edits) => { return edits.PhysicalTherapyMinutes_P1bcB_C1174; });
            Subscribe(parent, "P1bcB_C1175",
             (edits) => { return edits.PhysicalTherapyMinutes_P1bcB_C1175; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P1bdA(IEdits parent)
        {
            // The respiratory days section pairs its own days rule with only the C1176 minutes
            // rule; C1177 is registered only under P1bdB.
            Subscribe(parent, "P1bdA_C1023",
             (edits) => { return edits.RespiratoryTherapyDays_P1bdA_C1023; });
            Subscribe(parent, "P1bdB_C1176",
             (edits) => { return edits.RespiratoryTherapyMinutes_P1bdB_C1176; });
        }

        /// <summary>
        /// Updates minute fields based on number of minutes
        /// </summary>
        private void P1bdB(IEdits parent)
        {
            // The minutes section registers its own C1024 rule along with C1176 and C1177.
            Subscribe(parent, "P1bdB_C1024",
             (edits) => { return edits.RespiratoryTherapyMinutes_P1bdB_C1024; });
            Subscribe(parent, "P1bdB_C1176",
             (edits) => { return edits.RespiratoryTherapyMinutes_P1bdB_C1176; });
            Subscribe(parent, "P1bdB_C1177",
             (edits) => { return edits.RespiratoryTherapyMinutes_P1bdB_C1177; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P1beA(IEdits parent)
        {
            // This follows the same pattern as physical therapy: one days rule plus the two
            // minutes rules C1178 and C1179.
            Subscribe(parent, "P1beA_C1025",
             (edits) => { return edits.PsychologicalTherapyDays_P1beA_C1025; });
            Subscribe(parent, "P1beB_C1178",
             (edits) => { return edits.PsychologicalTherapyMinutes_P1beB_C1178; });
            Subscribe(parent, "P1beB_C1179",
             (edits) => { return edits.PsychologicalTherapyMinutes_P1beB_C1179; });
        }

        /// <summary>
        /// Updates minute fields based on number of minutes
        /// </summary>
        private void P1beB(IEdits parent)
        {
            Subscribe(parent, "P1beB_C1026",
             (edits) => { return edits.PsychologicalTherapyMinutes_P1beB_C1026; });
            Subscribe(parent, "P1beB_C1178",
             (edits) => { return edits.PsychologicalTherapyMinutes_P1beB_C1178; });
            // The lambda parameter name has no effect; only the member it returns matters.
            Subscribe(parent, "P1beB_C1179",
             (editss) => { return editss.PsychologicalTherapyMinutes_P1beB_C1179; });
        }

        /// <summary>
        /// Updates minute fields based on number of days and minute fields with number of minutes
        /// </summary>
        private void P1bfA(IEdits parent)
        {
            // Recreation therapy registers the C1181 minutes rule ahead of the days rule, and
            // registers it again after C1180.
            Subscribe(parent, "P1bfB_C1181",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1181; });
            Subscribe(parent, "P1bfA_C1027",
             (edits) => { return edits.RecreationTherapyDays_P1bfA_C1027; });
            Subscribe(parent, "P1bfB_C1180",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1180; });
            Subscribe(parent, "P1bfB_C1181",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1181; });
        }

        /// <summary>
        /// Updates minute fields based on number of minutes
        /// </summary>
        private void P1bfB(IEdits parent)
        {
            // The C1181 key appears more than once in this method, around the C1028 and C1180
            // registrations.
            Subscribe(parent, "P1bfB_C1181",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1181; });
            Subscribe(parent, "P1bfB_C1028",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1028; });
            Subscribe(parent, "P1bfB_C1180",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1180; });
            Subscribe(parent, "P1bfB_C1181",
             (edits) => { return edits.RecreationTherapyMinutes_P1bfB_C1181; });
        }
        #endregion
        #region Section P2
        /// <summary>
        /// Section P2 methods have empty bodies, so no checks run when these fields change.
        /// </summary>
        private void P2All(IEdits parent)
        {
            
        }
        private void P2a(IEdits parent)
        {
            
        }
        private void P2b(IEdits parent)
        {
            
        }
        private void P2c(IEdits parent)
        {
            
        }
        private void P2d(IEdits parent)
        {
            
        }
        private void P2e(IEdits parent)
        {

        }
        #endregion
        #region Section P3

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3a(IEdits parent)
        {
            // Each nursing rehabilitation item in P3 has exactly one rule, keyed to its own field
            // code.
            Subscribe(parent, "P3a_C1029",
             (edits) => { return edits.NursingRehabRangeMotionPassive_P3a_C1029; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3b(IEdits parent)
        {
            Subscribe(parent, "P3b_C1030",
             (edits) => { return edits.NursingRehabRangeMotionActive_P3b_C1030; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3c(IEdits parent)
        {
            Subscribe(parent, "P3c_C1031",
             (edits) => { return edits.NursingRehabSplintBraceAssistance_P3c_C1031; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3d(IEdits parent)
        {
            Subscribe(parent, "P3d_C1032",
             (edits) => { return edits.NursingRehabBedMobility_P3d_C1032; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3e(IEdits parent)
        {
            Subscribe(parent, "P3e_C1033",
             (edits) => { return edits.NursingRehabTransfer_P3e_C1033; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3f(IEdits parent)
        {
            Subscribe(parent, "P3f_C1034",
             (edits) => { return edits.NursingRehabWalking_P3f_C1034; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3g(IEdits parent)
        {
            // Only the returned member matters here as well; the parameter name plays no part.
            Subscribe(parent, "P3g_C1035",
             (editss) => { return editss.NursingRehabDressingGrooming_P3g_C1035; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3h(IEdits parent)
        {
            Subscribe(parent, "P3h_C1036",
             (edits) => { return edits.NursingRehabEatingSwallowing_P3h_C1036; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3i(IEdits parent)
        {
            Subscribe(parent, "P3i_C1037",
             (editss) => { return editss.NursingRehabAmputationProsthesisCare_P3i_C1037; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3j(IEdits parent)
        {
            Subscribe(parent, "P3j_C1038",
             (editss) => { return editss.NursingRehabCommunication_P3j_C1038; });
        }

        /// <summary>
        /// Updates minute fields based on number of days
        /// </summary>
        private void P3k(IEdits parent)
        {
            Subscribe(parent, "P3k_C1039",
             (edits) => { return edits.NursingRehabOther_P3k_C1039; });
        }
        #endregion
        #region Section P4
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P4a(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P4b(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P4c(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P4d(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P4e(IEdits parent)
        {

        }

        #endregion
        #region Section P5
        /// <summary>
        /// P5 through P8 each link a single count field, such as hospital stays or physician
        /// visits, to one rule.
        /// </summary>
        private void P5(IEdits parent)
        {
            Subscribe(parent, "P5_C1040",
             (edits) => { return edits.HospitalStays_P5_C1040; });
        }
        #endregion
        #region Section P6
        private void P6(IEdits parent)
        {
            // Emergency room visits use the same one field, one rule pattern as hospital stays.
            Subscribe(parent, "P6_C1041",
             (editss) => { return editss.EmergencyRoomVisits_P6_C1041; });
        }
        #endregion
        #region Section P7
        private void P7(IEdits parent)
        {
            Subscribe(parent, "P7_C1042",
             (edits) => { return edits.PhysicianVisits_P7_C1042; });
        }
        #endregion
        #region Section P8
        private void P8(IEdits parent)
        {
            Subscribe(parent, "P8_C1043",
             (edits) => { return edits.PhysicianOrders_P8_C1043; });
        }
        #endregion
        #region Section P9
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void P9(IEdits parent)
        {

        }
        #endregion
        #region Section Q1
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Q1a(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Q1b(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Q1c(IEdits parent)
        {

        }
        #endregion
        #region Section Q2
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Q2(IEdits parent)
        {

        }
        #endregion
        #region Section R1
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void R1a(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void R1b(IEdits parent) 
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void R1c(IEdits parent) 
        {

        }
        #endregion
        #region Section R3
        /// <summary>
        /// R3a registers only the C1184 discharge facility rule, and InstitutionTo registers that
        /// same rule too.
        /// </summary>
        private void R3a(IEdits parent)
        {
            Subscribe(parent, "R3b_C1184",
             (edits) => { return edits.DischToFacilityNumber_R3b_C1184; });
        }


        /// <summary>
        /// InstitutionTo covers all three discharge facility rules, C1183, C1184 and C1326, keyed
        /// to the R3b field.
        /// </summary>
        private void InstitutionTo(IEdits parent)
        {
            // The three rules share the DischToFacilityNumber member prefix and differ only by
            // rule code.
            Subscribe(parent, "R3b_C1183",
             (edits) => { return edits.DischToFacilityNumber_R3b_C1183; });
            Subscribe(parent, "R3b_C1184",
             (edits) => { return edits.DischToFacilityNumber_R3b_C1184; });
            Subscribe(parent, "R3b_C1326",
             (edits) => { return edits.DischToFacilityNumber_R3b_C1326; });
        }

        /// <summary>
        /// DischargeDate and R3c register the same C1327 rule under the same key.
        /// </summary>
        private void DischargeDate(IEdits parent)
        {
            // The member name ends in the same rule code as the key, which is how each key is
            // matched to its rule.
            Subscribe(parent, "R3c_C1327",
             (edits) => { return edits.Covid19_R3c_C1327; });
        }

        /// <summary>
        /// This is the same registration as in DischargeDate; either method links the C1327 rule to
        /// the R3c field.
        /// </summary>
        private void R3c(IEdits parent)
        {
            Subscribe(parent, "R3c_C1327",
             (edits) => { return edits.Covid19_R3c_C1327; });
        }
        
        /// <summary>
        /// NO USER INPUT 
        /// </summary>
        private void Occurrence_Signature(IEdits parent)
        {

        }
        #endregion
        #region Section R2
        /// <summary>
        /// The assessment signed date field is linked to a single rule, C1182.
        /// </summary>
        private void R2b(IEdits parent)
        {
            Subscribe(parent, "R2b_C1182",
             (edits) => { return edits.DateAssessmentSignedComplete_R2b_C1182; });
        }
        #endregion
        #region Section S
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void ProviderNumber(IEdits parent) 
        { 
 
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void ProviderService(IEdits parent)
        {

        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void ProviderNotes(IEdits parent) 
        { 
            
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Count(IEdits parent)
        {
            
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void Occurrence_MD(IEdits parent)
        {
            
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void U1(IEdits parent)
        {
            
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void U2(IEdits parent)
        {
            
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void U3(IEdits parent)
        {
            
        }
        /// <summary>
        /// Medication amount and PRN dose count, U4 and U5, are the only S section fields that
        /// carry a rule; the others have empty bodies.
        /// </summary>
        private void U4(IEdits parent)
        {
            Subscribe(parent, "U4_C1332",
             (edits) => { return edits.AmountMedication_U4_C1332; });
        }
        /// <summary>
        /// The PRN dose rule is keyed on the U5 field code.
        /// </summary>
        private void U5(IEdits parent)
        {
            Subscribe(parent, "U5_C1185",
             (edits) => { return edits.PRN_NumberOfDoses_U5_C1185; });
        }
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void U6(IEdits parent)
        {
            
        }
        #endregion
        #region CCRS Section G
        /// <summary>
        /// NO USER INPUT
        /// </summary>
        private void CCRS_SecG()
        {

        }
        #endregion
    }
}
