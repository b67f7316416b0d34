/*
 * Builds the largest cEdits set here by creating rule objects and passing each to the inherited
 * Include in the order written. Every rule gets the constructor's module and a boolean that is
 * false for all rules except the two diagnosis-code rules. The list runs through patient-service
 * and transfer-service rules, then a long mental-health block, then ON_ variants and restraint
 * rules. Several classes also appear in other sets, each time as a new instance, and sometimes
 * with a different flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_PatientService_Edits: cEdits
  {
    public SDS_PatientService_Edits(IModule module)
    {
      // SDS_InstitutionFrom_04_04_53 leads the list and is also created in
      // SDS_InstitutionFrom_Edits.
      Include(new SDS_InstitutionFrom_04_04_53(module,false));
      Include(new SDS_MainPatientService_07_01_00(module,false));
      Include(new SDS_MainPatientService_07_01_16(module,false));
      Include(new SDS_MainPatientService_07_01_05_A(module,false));
      Include(new SDS_MainPatientService_07_01_13_A(module,false));
      Include(new SDS_MainPatientService_07_01_04_A(module,false));
      Include(new SDS_MainPatientService_07_01_04_B(module,false));
      Include(new SDS_MainPatientService_07_01_05_B(module,false));
      Include(new SDS_MainPatientService_07_01_05_C(module,false));
      Include(new SDS_MainPatientService_07_01_05_D(module,false));
      Include(new SDS_PatientService_07_01_51(module,false));
      Include(new SDS_MainPatientService_07_01_13_B(module,false));
      Include(new SDS_MainPatientService_07_01_54(module,false));
      Include(new SDS_MainPatientService_07_01_55(module,false));
      Include(new SDS_PatientSubService_07_02_05(module,false));
      Include(new SDS_TransferServices_08_00_51(module,false));
      Include(new SDS_TransferService_08_01_16(module,false));
      Include(new SDS_TransferService_08_01_05_A(module, false));
      Include(new SDS_PatientServices_08_01_55(module,false));
      Include(new SDS_TransferService_08_01_04(module,false));
      // False here, while SDS_AdmitDate_Edits and SDS_EntryCode_Edits pass true for this class.
      Include(new SDS_TransferService_08_01_54(module, false));
      Include(new SDS_TransferService_08_01_51(module, false));
      Include(new SDS_TransferService_08_01_05_B(module, false));
      Include(new SDS_TransferDays_08_03_16(module, false));
      // The only two rules given true in this set. SDS_TransferType_Edits also creates both with
      // true.
      Include(new SDS_DiagnosisCode_10_02_61_B(module, true));
      Include(new SDS_DiagnosisCode_10_02_05(module, true));
      Include(new SDS_MentalHealthSourceOfReferral_15_02_05(module, false));
      Include(new SDS_MentalHealthAdmissionMethod_15_03_05(module, false));
      Include(new SDS_MentalHealthLegalStatus_15_04_05(module, false));
      Include(new SDS_MentalHealthDischargeAWOL_15_05_05_A(module, false));
      Include(new SDS_MentalHealthDischargeAWOL_15_05_05_B(module, false));
      Include(new SDS_MentalHealthSuicide_15_06_05_A(module, false));
      Include(new SDS_MentalHealthSuicide_15_06_05_B(module, false));
      Include(new SDS_MentalHealthPreviousAdmission_15_07_05(module, false));
      Include(new SDS_MentalHealthReferredTo_15_08_05_A(module, false));
      Include(new SDS_MentalHealthReferredTo_15_08_05_B(module, false));
      Include(new SDS_MentalHealthECTTreatments_15_09_05(module, false));
      // The ECT-count rules are split: A to C here, and D with the 15_10_16 rule after the ON_
      // variants further down.
      Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_A(module, false));
      Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_B(module, false));
      Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_C(module, false));
      Include(new SDS_MentalHealthEducation_15_12_05(module, false));
      Include(new SDS_MentalHealthEmployment_15_13_05(module, false));
      Include(new SDS_MentalHealthFinancialSupport_15_14_05(module, false));
      // SDS_TransferServices_10_02_78 is also created in SDS_AdmitDate_Edits and
      // SDS_DischargeDate_Edits.
      Include(new SDS_TransferServices_10_02_78(module, false));
      // The ON_ variants are listed after the plain mental-health rules they shadow by name, not
      // next to them.
      Include(new SDS_ON_MainPatient_Service_07_01_56(module, false));
      Include(new SDS_ON_MentalHealthAdmissionMethod_15_03_05(module, false));
      Include(new SDS_ON_MentalHealthLegalStatus_15_04_05(module, false));
      Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_D(module, false));
      Include(new SDS_MentalHealthNumberECTTreatments_15_10_16(module, false));
      // The 05a legal-status rule is added here, and the 05b rule is added last, as in
      // SDS_EntryCode_Edits.
      Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
      Include(new SDS_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));
      // The restraint-type rules cover slots 01 to 04, first for the 15_17_05 rules and then for
      // the 15_17_16 rules. Adding a slot means adding a line to each group.
      Include(new SDS_MentalHealthTypeOfRestraint01_15_17_05(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint02_15_17_05(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint03_15_17_05(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint04_15_17_05(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint01_15_17_16(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint03_15_17_16(module, false));
      Include(new SDS_MentalHealthTypeOfRestraint04_15_17_16(module, false));
      // The frequency rules follow the same pattern: slots 01 to 04 for the 05_A variant, then for
      // the 05_B variant.
      Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
      Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
      Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module, false));
    }
  }
}
