using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///  Zero Character patient service
    ///  This is will generate whole tree of sub services such as main, transfer services with
    ///  00, 01, 02, 03... and so on.
    /// </summary>
    public class DAD_PatientService_Edits : cEdits
    {
        /// <summary>
        /// Every rule is built with the same module, and the rules are included in the order they
        /// appear. Per the DAD_TransferType_Edits summary, rule ids must match error codes. So a
        /// new rule goes after the existing ones instead of between them.
        /// </summary>
        public DAD_PatientService_Edits(IModule module)
        {
            // The institution check runs before any patient service rule. It is the only rule here
            // outside the 07, 08, 10, 15 and 16 number groups.
            Include(new DAD_InstitutionFrom_04_04_53(module, false));//Institution Id not valid in Country code-Province code + Constituent Code table

            // The general patient service edit comes before the more specific main service checks
            // that follow.
            Include(new DAD_MainPatientService_07_01_00(module, false));//general editing for patient service
            Include(new DAD_MainPatientService_07_01_16(module, false));//patient service is required
            Include(new DAD_MainPatientService_07_01_05_A(module, false));//Bed comment missing
            Include(new DAD_MainPatientService_07_01_13_A(module, false));//Discharge date required
            Include(new DAD_MainPatientService_07_01_04_A(module, false));//if records overlap
            Include(new DAD_MainPatientService_07_01_04_B(module, false));//Service date required
            Include(new DAD_MainPatientService_07_01_05_B(module, false));//if mental health, service code should = 630
            Include(new DAD_MainPatientService_07_01_05_C(module, false));//if mental health, service code should = 630
            Include(new DAD_MainPatientService_07_01_05_D(module, false));//if mental health, service code should = 630
            Include(new DAD_PatientService_07_01_51(module, false));
            // This rule sits between 07_01_51 and 07_01_54 instead of next to 07_01_13_A. Moving
            // it would shift the position of every rule after it.
            Include(new DAD_MainPatientService_07_01_13_B(module, false));//Discharge Date < 2014-04-01
            Include(new DAD_MainPatientService_07_01_54(module, false));
            Include(new DAD_MainPatientService_07_01_55(module, false));

            Include(new DAD_PatientSubService_07_02_05(module, false));//Primary Subgroup missing

            // The transfer service block begins here. It repeats 08_03_16, which is also included
            // by DAD_TransferDays_Edits.
            Include(new DAD_TransferServices_08_00_51(module, false));//Zero character module
            Include(new DAD_TransferService_08_01_16(module, false));//Transfer service required
            Include(new DAD_TransferService_08_01_05_A(module, false));//Transfer service missing
            Include(new DAD_PatientServices_08_01_55(module, false));
            Include(new DAD_TransferService_08_01_04(module, false));//If records overlap
            Include(new DAD_TransferService_08_01_54(module, false));//dates don't match across patient services
            Include(new DAD_TransferService_08_01_51(module, false));//general edit
            Include(new DAD_TransferService_08_01_05_B(module, false));//second line of message
            Include(new DAD_TransferDays_08_03_16(module, false));//Eff > d/c or birth

            // The same two diagnosis code rules are also included in DAD_TransferType_Edits. Here
            // they are passed true, while the rules around them are passed false.
            Include(new DAD_DiagnosisCode_10_02_61_B(module, true));//Diagnosis code required, diagnosis code is missing
            Include(new DAD_DiagnosisCode_10_02_05(module, true));//Invalid character in Diagnosis code

            Include(new DAD_MentalHealthSourceOfReferral_15_02_05(module, false));//mental health source of referral invalid
            Include(new DAD_MentalHealthAdmissionMethod_15_03_05(module, false));//MH admission method code invalid
            Include(new DAD_MentalHealthLegalStatus_15_04_05(module, false));//mental health legal status invalid
            Include(new DAD_MentalHealthDischargeAWOL_15_05_05_A(module, false));//MH a way on leave
            Include(new DAD_MentalHealthDischargeAWOL_15_05_05_B(module, false));//MH a way on leave
            Include(new DAD_MentalHealthSuicide_15_06_05_A(module, false));//Mental health reason for suicide attempt invalid
            Include(new DAD_MentalHealthSuicide_15_06_05_B(module, false));//Mental health reason for suicide attempt is missing
            Include(new DAD_MentalHealthPreviousAdmission_15_07_05(module, false));//..Number of occurrences is greater than...

            Include(new DAD_MentalHealthReferredTo_15_08_05_A(module, false));//Mental health referred to program invalid
            Include(new DAD_MentalHealthReferredTo_15_08_05_B(module, false));//Mental health referred to program invalid

            Include(new DAD_MentalHealthECTTreatments_15_09_05(module, false));//Mental health ECT treatments invalid
            Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_A(module, false));//Number of ECT treatments invalid
            Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_B(module, false));//Number of ECT treatments invalid
            Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_C(module, false));//Number of ECT treatments invalid

            Include(new DAD_MentalHealthEducation_15_12_05(module, false));//Mental health education status invalid
            Include(new DAD_MentalHealthEmployment_15_13_05(module, false));//Mental health employment status invalid
            Include(new DAD_MentalHealthFinancialSupport_15_14_05(module, false));//MH financial support status invalid

            // This transfer rule is numbered in the 10 group but sits after the mental health
            // block. Its place in the list, not its number, sets its position.
            Include(new DAD_TransferServices_10_02_78(module, false));//Transfer service is missing

            // Province specific rules follow, grouped by the province prefix in each class name
            // (ON, BC, PE, NL, NS, AB).
            Include(new DAD_ON_MainPatient_Service_07_01_56(module, false));//Invalid code
            Include(new DAD_ON_MentalHealthAdmissionMethod_15_03_05(module, false));//invalid code
            Include(new DAD_ON_MentalHealthLegalStatus_15_04_05(module, false));//invalid code

            Include(new DAD_BC_MainPatientService_07_01_57_A(module, false));//Invalid code
            Include(new DAD_BC_MainPatientService_07_01_57_B(module, false));//"Primary subgroup (Emergency programs - BC) program code found in CIHI reference table

            Include(new DAD_PE_HealthCareNumber_07_01_52(module, false));//PE health care number required

            Include(new DAD_NL_MainPatientService_07_01_05(module, false)); // Invalid code - NL hospital services
            Include(new DAD_NL_TransferService_08_01_57(module, false)); // Invalid code - NL hospital services
            Include(new DAD_NL_TransferService_08_01_57_B(module, false));//"Invalid code in NL Transfer services

            Include(new DAD_NS_MainPatientService_07_01_13(module, false));//Discharge year invalid, discharge date required
            Include(new DAD_NS_MainPatientService_07_01_52(module, false));//Invalid NS health care number
            Include(new DAD_NS_MainPatientService_07_01_05(module, false)); // Invalid NS code, NS code should begin with M
            // All the NS project field rules are passed true, like the AB project area rules below
            // them. The NS main patient service rules above them are passed false.
            Include(new DAD_NS_ProjectField_16_00_57(module, true));//Invalid code
            Include(new DAD_NS_ProjectField1_16_01_16(module, true));//First wound date invalid
            Include(new DAD_NS_ProjectField1_16_01_16_B(module, true));//First wound date later than triage date/time
            Include(new DAD_NS_ProjectField1_16_01_16_C(module, true));//First wound time missing
            Include(new DAD_NS_ProjectField1_16_02_16(module, true));//Last wound date invalid
            Include(new DAD_NS_ProjectField1_16_18_16(module, true));//Mental health case funded invalid
            Include(new DAD_NS_ProjectField21_16_21_06(module, true));//Classification indicator
            Include(new DAD_NS_ProjectField21_16_21_16(module, true));//Classification location invalid
            Include(new DAD_NS_ProjectField21_16_21_16_B(module, true));//Classification location should be M,T,WC or P Only

            // The BC rule 07_01_08 sits between the AB rules. Keep it in this slot so that the
            // positions of 07_01_52_B onward do not change.
            Include(new DAD_AB_MainPatientService_07_01_52(module, false));
            Include(new DAD_BC_MainPatientService_07_01_08(module, false));//Invalid code
            Include(new DAD_AB_MainPatientService_07_01_52_B(module, false));
            Include(new DAD_AB_MainPatientService_07_01_52_C(module, false));
            Include(new DAD_AB_ProjectArea_16_00_52(module, true));//Healthcare number required
            Include(new DAD_AB_ProjectArea_16_00_51(module, true));//Invalid full Health Number
            Include(new DAD_AB_ProjectArea_16_11_05(module, true));//Invalid code
            Include(new DAD_AB_ProjectArea_16_12_05(module, true));//Invalid code
            Include(new DAD_AB_ProjectArea_16_13_05(module, true));//Invalid code
            Include(new DAD_AB_ProjectArea_16_14_05(module, true));//Invalid code
            Include(new DAD_AB_ProjectArea_16_16_05(module, true));//Invalid code

            // These mental health rules are added after the province rules, not in the 15 group
            // above. 15_15_05b is last, apart from 15_15_05a.
            Include(new DAD_MentalHealthNumberECTTreatments_15_10_05_D(module, false));//  Edits Invalid code
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));//Invalid code
            Include(new DAD_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));//Invalid code
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_05(module, false));//Invalid code
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_05(module, false));//Invalid code
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_05(module, false));//Invalid code
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_05(module, false));//Invalid code
            // Each restraint slot from 01 to 04 has an invalid-code rule, then a required rule.
            // The frequency rules for each slot follow the same pattern.
            Include(new DAD_MentalHealthTypeOfRestraint01_15_17_16(module, false));//Type of restraint is required
            Include(new DAD_MentalHealthTypeOfRestraint02_15_17_16(module, false));//Type of restraint required
            Include(new DAD_MentalHealthTypeOfRestraint03_15_17_16(module, false));//Type of restraint required
            Include(new DAD_MentalHealthTypeOfRestraint04_15_17_16(module, false));//Type of restraint required
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));//Invalid code
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));//Invalid code
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));//Invalid code
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));//Invalid code
            Include(new DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));//Frequency of restraint use is required
            Include(new DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));//Frequency of restraint use is required
            Include(new DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));//Frequency of restraint use is required
            Include(new DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));//Frequency of restraint use is required
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module, false));//15-15 and 15-04 records should not be blank
        }
    }
}
