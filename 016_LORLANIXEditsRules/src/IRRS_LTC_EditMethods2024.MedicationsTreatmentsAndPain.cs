/*
 * Runs the validation edits for the drug profile, medications, treatments, care preferences,
 * discharge, birthdate, health identifier, diagnosis and pain sections of one assessment module.
 * Each edit reads field elements from the module by key and occurrence and compares their
 * ValidateValue strings. On a breach it creates one numbered message carrying the elements
 * involved and returns; otherwise most edits record that message key as not applicable. Range
 * edits hand a single field key to shared base-class helpers, and most cross-field edits first ask
 * GetIRRS_LTC_RecordType whether the record type is applicable. No state is kept between calls
 * beyond the messages and module passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        #region Drug Profile

        /// <summary>
        /// A positive occurrence checks that one drug row only. Zero walks every FK702811 element
        /// in turn and stops at the first row that raises IRRS_0151, so at most one such message is
        /// created per call. A negative occurrence matches neither branch, and the method returns
        /// without adding anything to messages.
        /// </summary>
        public override void DrugIdentificationNumber_N1g1_0151(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Called for a single row, the bool result is ignored, because nothing follows in that
            // branch.
            if (occurrenceNumber > 0)
            {
                Check_DrugIdentificationNumber_N1g1_0151(messages, module, occurrenceNumber);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // The loop takes each row's number from its FK702811 element rather than counting
                // from 1, so it checks exactly the occurrences that FK702811 holds. Each row that
                // passes also records the not-applicable key on its way out, so a clean list of
                // three rows makes three such calls.
                foreach (IFieldElement f in module.Fields["FK702811"].FieldElements)
                {
                    // The true result means a message was created; returning here keeps later rows
                    // from adding more messages for the same edit.
                    if (Check_DrugIdentificationNumber_N1g1_0151(messages, module, f.OccurrenceNumber))
                    {
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true only when IRRS_0151 is created. Every other path, including a record type
        /// that is not applicable or an occurrence outside 1..cnt, falls through to the
        /// not-applicable key and returns false, which the zero-occurrence loop reads as "keep
        /// going".
        /// </summary>
        private static bool Check_DrugIdentificationNumber_N1g1_0151(IMessages messages, IModule module, int occurrence)
        {
            // Record types that fail this test skip the whole check and go straight to the
            // not-applicable key.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                // Only the given occurrence is read, when the FK702803 elements hold that row.
                // Every other field is looked up by the same index, so all six fields must line up
                // by occurrence.
                int cnt = module.GetFieldElements("FK702803").Count();
                if (occurrence >= 1 && occurrence <= cnt)
                {
                    int i = occurrence;
                    IFieldElement nDrugProfileInd = module.GetFieldElement("FK702811", i);
                    IFieldElement nDrugIdentificationNumber = module.GetFieldElement("FK702805", i);
                    IFieldElement nGenericName = module.GetFieldElement("FK702807", i);
                    IFieldElement nBrandName = module.GetFieldElement("FK702808", i);
                    IFieldElement nAtcCode = module.GetFieldElement("FK702809", i);
                    IFieldElement nControlledSubstance = module.GetFieldElement("FK702810", i);

                    // Values are compared as strings, so a value made only of spaces counts as
                    // filled for every IsNullOrEmpty test below.
                    string drugProfileInd = nDrugProfileInd.ValidateValue;
                    string drugIdentificationNumber = nDrugIdentificationNumber.ValidateValue;
                    string genericName = nGenericName.ValidateValue;
                    string brandName = nBrandName.ValidateValue;
                    string atcCode = nAtcCode.ValidateValue;
                    string controlledSubstance = nControlledSubstance.ValidateValue;
                    // The edit fires only when the FK702811 indicator is blank. A filled indicator
                    // passes whatever the other five fields hold.
                    if (string.IsNullOrEmpty(drugProfileInd))
                    {
                        // Any one filled field is enough. For example, a blank FK702811 with only
                        // FK702809 holding a value raises the message, while a row with all six
                        // blank passes.
                        if (!string.IsNullOrEmpty(drugIdentificationNumber) || !string.IsNullOrEmpty(genericName) || !string.IsNullOrEmpty(brandName)
                            || !string.IsNullOrEmpty(atcCode) || !string.IsNullOrEmpty(controlledSubstance))
                        {
                            // Reported under the header of FK702811's field detail, with all six
                            // elements of the row attached.
                            messages.Create("IRRS_0151", "IRRS_0151", nDrugProfileInd.FieldDetail.CIHI_Header, 0, nDrugProfileInd, nDrugIdentificationNumber, nGenericName, nBrandName, nAtcCode, nControlledSubstance);
                            return true;
                        }
                    }
                }

            }
            // Reached both by rows that pass and by rows that were never checked, so the caller
            // cannot tell those two cases apart from the messages alone.
            messages.AddNotApplicableMessageKey("IRRS_0151");
            return false;
        }

        /// <summary>
        /// This and the following ValidValues methods each pass one field key to a base-class
        /// helper. The 0_1 and 0_thru_3 helpers also take a trailing 1, and the other helpers take
        /// no extra argument. What each helper accepts and reports is decided by that helper, not
        /// here.
        /// </summary>
        public override void DrugAllergy_N2_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702902", 1);
        }

        public override void NumberOfMedications_N3_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_15(messages, module, "FK702903");
        }

        public override void NumOfHerbalNutritionalSup_N4_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_15(messages, module, "FK702904");
        }

        public override void RecentlyChangedMeds_N5_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702905", 1);
        }

        public override void SelfReportMedicationReview_N6_ValidValues(IMessages messages, IModule module)
        {
            // The same helper serves FK702906 here and the two FK7032xx fields under Preferences
            // for Care.
            Check_ValidValue_0_1_or_8(messages, module, "FK702906");
        }

        public override void AntipsychoticLast7Days_N7a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702932", 1);
        }

        public override void AnxiolyticLast7Days_N7b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702933", 1);
        }

        public override void AntidepressantLast7Days_N7c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702934", 1);
        }

        public override void HypnoticLast7Days_N7d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702935", 1);
        }

        public override void MedicationByDailyInjection_N8_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702952", 1);
        }

        public override void CannabisTimeSinceUse_N9_ValidValues(IMessages messages, IModule module)
        {
            // FK702953 shares this helper with FK703406 further down.
            Check_ValidValue_0_thru_4(messages, module, "FK702953");
        }

        public override void MedicinalUseOfCannabis_N10_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_2(messages, module, "FK702954");
        }

        #endregion

        #region Treatments

        /// <summary>
        /// Every field in the first Treatments group, FK703002 through FK703009, uses the 0_1
        /// helper with the trailing 1.
        /// </summary>
        public override void BloodPressure_O1a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703002", 1);
        }

        public override void Colonoscopy_O1b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703003", 1);
        }

        public override void DentalExam_O1c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703004", 1);
        }

        public override void EyeExam_O1d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703005", 1);
        }

        public override void HearingExam_O1e_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703006", 1);
        }

        public override void InfluenzaVaccine_O1f_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703007", 1);
        }

        public override void Mammogram_O1g_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703008", 1);
        }

        public override void PneumovaxVaccine_O1h_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703009", 1);
        }

        /// <summary>
        /// FK703032 through FK703054 all go through the 0_thru_3 helper, each with the trailing 1.
        /// </summary>
        public override void Chemotherapy_O2a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703032", 1);
        }

        public override void Dialysis_O2b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703033", 1);
        }

        public override void InfectionControlSegregation_O2c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703034", 1);
        }

        public override void IvMedication_O2d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703035", 1);
        }

        public override void OxygenTherapy_O2e_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703036", 1);
        }

        public override void Radiation_O2f_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703037", 1);
        }

        public override void Suctioning_O2g_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703038", 1);
        }

        public override void TracheostomyCare_O2h_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703039", 1);
        }

        public override void Transfusion_O2i_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703040", 1);
        }

        public override void Ventilator_O2j_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703041", 1);
        }

        public override void WoundCare_O2k_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703042", 1);
        }

        public override void SchedToiletingProg_O2l_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703052", 1);
        }

        public override void PalliativeCare_O2m_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703053", 1);
        }

        public override void TurningProgram_O2n_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK703054", 1);
        }


        /// <summary>
        /// Therapy fields come in threes per therapy: the Sched and Days keys use the 0_thru_7
        /// helper and the Minutes key uses 0_thru_9999. The keys run Sched, Days, Minutes in
        /// ascending order for each therapy, even though the methods are not listed in that order.
        /// </summary>
        public override void PhysTherapy_Days_O3ab_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703103");
        }

        public override void PhysTherapy_Minutes_O3ac_ValidValues(IMessages messages, IModule module)
        {
            // Minutes fields are the only ones in this file checked with the 0_thru_9999 helper.
            Check_ValidValue_0_thru_9999(messages, module, "FK703104");
        }

        public override void PhysTherapy_Sched_O3aa_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703102");
        }

        public override void OccupationalTherapy_Days_O3bb_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703106");
        }

        public override void OccupationalTherapy_Minutes_O3bc_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703107");
        }

        public override void OccupationalTherapy_Sched_O3ba_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703105");
        }

        public override void SpeechAudioTherapy_Days_O3cb_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703109");
        }

        public override void SpeechAudioTherapy_Minutes_O3cc_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703110");
        }

        public override void SpeechAudioTherapy_Sched_O3ca_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703108");
        }

        public override void RespTherapy_Days_O3db_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703112");
        }

        public override void RespTherapy_Minutes_O3dc_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703113");
        }

        public override void RespTherapy_Sched_O3da_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703111");
        }
        public override void FuncRehab_Days_O3eb_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703115");
        }

        public override void FuncRehab_Minutes_O3ec_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703116");
        }

        public override void FuncRehab_Sched_O3ea_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703114");
        }
        public override void PsychTherapy_Days_O3fb_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703118");
        }

        public override void PsychTherapy_Minutes_O3fc_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703119");
        }

        public override void PsychTherapy_Sched_O3fa_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703117");
        }
        public override void RecTherapy_Days_O3gb_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703121");
        }

        public override void RecTherapy_Minutes_O3gc_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9999(messages, module, "FK703122");
        }

        public override void RecTherapy_Sched_O3ga_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_7(messages, module, "FK703120");
        }

        /// <summary>
        /// The two FK7031xx overnight and visit counts share the 0_thru_99 helper.
        /// </summary>
        public override void InpatientAcuteCare_Overnight_O4a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_99(messages, module, "FK703152");
        }

        public override void EmergencyRoomVisit_O4b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_99(messages, module, "FK703153");
        }

        /// <summary>
        /// The three FK7031xx restraint fields use the 0_thru_5 helper, as does FK703332 under
        /// Discharge Potential.
        /// </summary>
        public override void FullBedRails_O7a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_5(messages, module, "FK703182");
        }

        public override void TrunkRestraint_O7b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_5(messages, module, "FK703183");
        }

        public override void ChairPreventsRising_O7c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_5(messages, module, "FK703184");
        }

        /// <summary>
        /// Physician visit and order day counts both use the 0_thru_14 helper.
        /// </summary>
        public override void NumberDaysPhysicianVisits_O5_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_14(messages, module, "FK703172");
        }

        public override void NumberDaysPhysicianOrders_O6_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_14(messages, module, "FK703173");
        }


        #endregion

        #region Preferences for Care

        /// <summary>
        /// Only these two decision-maker fields use the 1_2 helper. It is the one range helper
        /// named without 0, and the 0_1_2 helper is used for FK702954 only.
        /// </summary>
        public override void DecisionMaker_Care_P1a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_1_2(messages, module, "FK703202");
        }

        public override void DecisionMaker_Property_P1b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_1_2(messages, module, "FK703203");
        }

        /// <summary>
        /// Each advance-directive field is checked by itself; no edit in this file relates the two
        /// to each other.
        /// </summary>
        public override void AdvanceDir_DoNotResuscitate_P2a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_or_8(messages, module, "FK703232");
        }

        public override void AdvanceDir_DoNotHospitalize_P2b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_or_8(messages, module, "FK703233");
        }

        #endregion

        #region Discharge Potential

        /// <summary>
        /// The three community-return fields, and FK703404 below, use the 0_1 helper with the
        /// trailing 1, like the Treatments group.
        /// </summary>
        public override void Pref_ReturnToCommunity_Q1a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703302", 1);
        }

        public override void SupportPerson_PositiveDischarge_Q1b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703303", 1);
        }

        public override void HousingAvailable_Community_Q1c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703304", 1);
        }


        public override void ExpectedLengthOfStay_Q2_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_5(messages, module, "FK703332");
        }

        public override void HomeCareScheduledAtDischarge_R3_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK703404", 1);
        }

        public override void Covid_19Status_R5_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK703406");
        }
        #endregion

        #region A3_Birthdate
        /// <summary>
        /// Both dates are read from occurrence 1. When FK700603 does not exist, the method returns
        /// at once and records neither a message nor the not-applicable key.
        /// </summary>
        public override void Birthdate_A3_0176(IMessages messages, IModule module)
        {
            if(module.Fields.FieldExists("FK700603") == false)
            {
                return;
            }
            else if (module.Fields.FieldExists("FK700603") == true)
            {
                // The elements are kept so they can be attached to the message. The values are
                // read again through separate GetFieldElement calls on the next lines.
                IFieldElement nAssessmentDate = module.GetFieldElement("FK700252", 1);
                IFieldElement nDob = module.GetFieldElement("FK700603", 1);

                string assessmentDate = module.GetFieldElement("FK700252", 1).ValidateValue;
                string dob = module.GetFieldElement("FK700603", 1).ValidateValue;

                // If either value fails IsDate, no age is computed and the edit ends as not
                // applicable.
                if (cCommonMethods.IsDate(assessmentDate) && cCommonMethods.IsDate(dob))
                {
                    // The age is whatever year difference cCommonMethods.DateDiffYears returns for
                    // the assessment date and the birthdate, in that argument order.
                    int ageInYears = cCommonMethods.DateDiffYears(assessmentDate, dob);

                    // The accepted range is 0 to 130 inclusive. A result of -1 or 131 raises
                    // IRRS_0176, while 0 and 130 pass.
                    if (ageInYears < 0 || ageInYears > 130)
                    {
                        // Reported under the assessment date's header, with both date elements
                        // attached.
                        messages.Create("IRRS_0176", "IRRS_0176", nAssessmentDate.FieldDetail.CIHI_Header, 0, nAssessmentDate, nDob);
                        return;
                    }
                }
            }
            
            // Reached when the age is in range or either date could not be parsed.
            messages.AddNotApplicableMessageKey("IRRS_0176");
        }
        #endregion

        #region A5a_HealthcareIdentificationNumber
        /// <summary>
        /// No record-type test guards this edit, so it runs for every record type, using occurrence
        /// 1 of both fields.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0187(IMessages messages, IModule module)
        {
            IFieldElement nmDiProv = module.GetFieldElement("FK700302", 1);
            IFieldElement nHiNumInd = module.GetFieldElement("FK700304", 1);


            string DiProv = nmDiProv.ValidateValue;
            string HiNum = nHiNumInd.ValidateValue;


            // Both values must be present, FK700304 must be exactly "1", and FK700302 must be
            // anything but "2". For example, "1" with "3" raises IRRS_0187; "1" with "2", or "0"
            // with any value, passes; a blank in either field passes.
            if (!String.IsNullOrEmpty(HiNum) && !String.IsNullOrEmpty(DiProv) && (HiNum == "1" && DiProv != "2"))
            {
                messages.Create("IRRS_0187", "IRRS_0187", nmDiProv.FieldDetail.CIHI_Header, 0, nmDiProv,nHiNumInd);
                return;
            }
            // Blank or non-matching values all end here.
            messages.AddNotApplicableMessageKey("IRRS_0187");
        }
        #endregion

        #region I2aa_DiseaseCode
        /// <summary>
        /// Rows are numbered 1..n, where n is the count of FK702153 elements, and the same index is
        /// used for FK702154 and FK702155. All three fields are assumed to line up by occurrence.
        /// </summary>
        public override void DiseaseCode_I2aa_0206(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                int nCount = module.GetFieldElements("FK702153").Count();
                for (int i = 1; i <= nCount; i++)
                {
                    IFieldElement nDiagnoseCode = module.GetFieldElement("FK702154", i);
                    IFieldElement nDiagnoseType = module.GetFieldElement("FK702155", i);

                    string diagnoseCode = nDiagnoseCode.ValidateValue;

                    // A blank FK702155 value exempts the row; only rows with FK702155 filled are
                    // tested further.
                    if (!String.IsNullOrEmpty(nDiagnoseType.ValidateValue))
                    {
                        // The set is built again on each pass of the loop; its contents never
                        // change.
                        HashSet<string> validDiagnoseTypes = new HashSet<string> { "1", "2", "3" };
                        // The value tested here is FK702154's, held in diagnoseCode. For example,
                        // a row with FK702155 filled and FK702154 "4" or blank raises IRRS_0206,
                        // while FK702154 "2" passes.
                        if (!validDiagnoseTypes.Contains(diagnoseCode))
                        {
                            // The first failing row ends the edit, so later rows are not checked
                            // and at most one message is created.
                            messages.Create("IRRS_0206", "IRRS_0206", nDiagnoseCode.FieldDetail.CIHI_Header, 0, nDiagnoseCode, nDiagnoseType);
                            return;
                        }
                    }
                }
            }
            // Reached when the record type is not applicable, when no row fails, or when FK702153
            // has no elements.
            messages.AddNotApplicableMessageKey("IRRS_0206");
        }
        #endregion
        #region I2ab_DiseaseDiagnosisCode
        /// <summary>
        /// Uses the same FK702153-based row count and shared index as the I2aa edit, but reads the
        /// two fields the other way round: FK702154 selects the rows, and FK702155 must then be
        /// filled.
        /// </summary>
        public override void DiseaseDiagnosesICD10CA_I2ab_0216(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                int nCount = module.GetFieldElements("FK702153").Count();
                for (int i = 1; i <= nCount; i++)
                {
                    IFieldElement nDiseaseICDCode = module.GetFieldElement("FK702155", i);
                    IFieldElement nDiagnoseType = module.GetFieldElement("FK702154", i);

                    string DischargeDate = nDiseaseICDCode.ValidateValue;
                    string DiagnoseType = nDiagnoseType.ValidateValue;

                    HashSet<string> diagTypesWithCode = new HashSet<string> { "1", "2", "3" };
                    // For example, FK702154 "3" with a blank FK702155 raises IRRS_0216. FK702154
                    // "3" with FK702155 filled passes, and FK702154 blank or "5" passes whatever
                    // FK702155 holds.
                    if(diagTypesWithCode.Contains(DiagnoseType) && String.IsNullOrEmpty(DischargeDate))
                    {
                        // Reported under FK702155's header; the first failing row stops the loop.
                        messages.Create("IRRS_0216", "IRRS_0216", nDiseaseICDCode.FieldDetail.CIHI_Header, 0, nDiseaseICDCode, nDiagnoseType);
                        return;
                    }
                    
                }
            }
            // Reached after all rows pass or when the record type is not applicable.
            messages.AddNotApplicableMessageKey("IRRS_0216");
        }
        #endregion

        #region AD4a_ProgramType
        public override void ProgramType_AD4a_0226(IMessages messages, IModule module)
        {
        }
        #endregion
        #region J5b_PainIn27days_PainIntensity
        /// <summary>
        /// Each pain edit in this file reads occurrence 1 of FK702412 and tests one other pain
        /// field against it. The 0227/0232, 0235/0236 pair and the 0237 and 0238 edits split
        /// FK702412 into the groups "2"/"3" and "0"/"1". A value in neither group, such as a blank,
        /// raises none of them.
        /// </summary>
        public override void PainIntensity_J5b_0227(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInSymptomsInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nSevereAverage = module.GetFieldElement("FK702413", 1);

                String InSymptomsInPeriod = nInSymptomsInPeriod.ValidateValue;
                String SevereAverage = nSevereAverage.ValidateValue;

                // With FK702412 at "2" or "3", FK702413 must be one of "1" to "4".
                HashSet<String> valuesForSevereAverage = new HashSet<String> {"2", "3"};
                HashSet<String> validSevereAverageValidValues = new HashSet<String> { "1", "2", "3", "4" };
                // For example, FK702412 "3" with FK702413 "0" or blank raises IRRS_0227, while "3"
                // with "4" passes.
                if(valuesForSevereAverage.Contains(InSymptomsInPeriod) && !validSevereAverageValidValues.Contains(SevereAverage))
                {
                    messages.Create("IRRS_0227", "IRRS_0227", nSevereAverage.FieldDetail.CIHI_Header, 0, nInSymptomsInPeriod, nSevereAverage);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0227");
        }
        /// <summary>
        /// This is the other half of the 0227 pairing: with FK702412 at "0" or "1", FK702413 may
        /// only be blank or "0".
        /// </summary>
        public override void PainIntensity_J5b_0232(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInSymptomsInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nSevereAverage = module.GetFieldElement("FK702413", 1);

                String InSymptomsInPeriod = nInSymptomsInPeriod.ValidateValue;
                String SevereAverage = nSevereAverage.ValidateValue;

                HashSet<String> validOnlyForSevereWustDurYst = new HashSet<String> { "0", "1" };
                // For example, FK702412 "1" with FK702413 "2" raises IRRS_0232, while "1" with "0"
                // or blank passes. FK702412 "2" never reaches this test's first condition.
                if (validOnlyForSevereWustDurYst.Contains(InSymptomsInPeriod) && !String.IsNullOrEmpty(SevereAverage) && SevereAverage != "0")
                {
                    messages.Create("IRRS_0232", "IRRS_0232", nSevereAverage.FieldDetail.CIHI_Header, 0, nInSymptomsInPeriod, nSevereAverage);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0232");
        }

        #endregion
        #region J5c_PainIn27days_PainConsistency

        /// <summary>
        /// This edit mirrors 0227 for FK702414, with a narrower accepted set of "1" to "3".
        /// </summary>
        public override void PainConsistency_J5c_0235(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInPainInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nWorstPainLast3Days = module.GetFieldElement("FK702414", 1);

                String InPainInPeriod = nInPainInPeriod.ValidateValue;
                String WorstPainLast3Days = nWorstPainLast3Days.ValidateValue;

                HashSet<String> PainInValuesOnlyValidForWorstPainValues = new HashSet<String> { "2", "3" };
                HashSet<String> ValidValuesForWorstPain = new HashSet<String> { "1", "2", "3" };
                // For example, FK702412 "2" with FK702414 "4" raises IRRS_0235, because "4" is
                // outside the set here even though it is accepted for FK702413 in 0227.
                if (PainInValuesOnlyValidForWorstPainValues.Contains(InPainInPeriod) && !ValidValuesForWorstPain.Contains(WorstPainLast3Days))
                {
                    messages.Create("IRRS_0235", "IRRS_0235", nWorstPainLast3Days.FieldDetail.CIHI_Header, 0, nInPainInPeriod, nWorstPainLast3Days);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0235");
        }

        /// <summary>
        /// Mirrors 0232 for FK702414: when FK702412 is "0" or "1", only a blank or "0" is accepted.
        /// </summary>
        public override void PainConsistency_J5c_0236(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInPainInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nWorstPainLast3Days = module.GetFieldElement("FK702414", 1);

                String InPainInPeriod = nInPainInPeriod.ValidateValue;
                String WorstPainLast3Days = nWorstPainLast3Days.ValidateValue;

                HashSet<String> ValidValuesForInPainInPeriod = new HashSet<String> { "0", "1" };
                // For example, FK702412 "0" with FK702414 "1" raises IRRS_0236, while a blank
                // FK702414 passes.
                if (ValidValuesForInPainInPeriod.Contains(InPainInPeriod) && !String.IsNullOrEmpty(WorstPainLast3Days) && WorstPainLast3Days != "0")
                {
                    messages.Create("IRRS_0236", "IRRS_0236", nWorstPainLast3Days.FieldDetail.CIHI_Header, 0, nInPainInPeriod, nWorstPainLast3Days);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0236");
        }

        #endregion
        #region J5d_PainIn27days_PainBreakthrough

        /// <summary>
        /// FK702415 is checked only from this side. No edit in this file requires a value in it
        /// when FK702412 is "2" or "3".
        /// </summary>
        public override void PainBreakthrough_J5d_0237(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInPainInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nMedAsNeeded = module.GetFieldElement("FK702415", 1);

                String InPainInPeriod = nInPainInPeriod.ValidateValue;
                String MedAsNeeded = nMedAsNeeded.ValidateValue;

                HashSet<String> ValidValuesForInPainInPeriod = new HashSet<String> { "0", "1" };
                // For example, FK702412 "1" with FK702415 "1" raises IRRS_0237, while FK702415 "0"
                // or blank passes.
                if (ValidValuesForInPainInPeriod.Contains(InPainInPeriod) && !String.IsNullOrEmpty(MedAsNeeded) && MedAsNeeded != "0")
                {
                    messages.Create("IRRS_0237", "IRRS_0237", nMedAsNeeded.FieldDetail.CIHI_Header, 0, nInPainInPeriod, nMedAsNeeded);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0237");
        }

        #endregion
        #region J5e_PainIn27days_PainControl

        /// <summary>
        /// FK702416 is checked only from this side, the opposite of 0237. Nothing in this file
        /// limits FK702416 when FK702412 is "0" or "1".
        /// </summary>
        public override void PainControl_J5e_0238(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement nInPainInPeriod = module.GetFieldElement("FK702412", 1);
                IFieldElement nInterferenceLevel = module.GetFieldElement("FK702416", 1);

                String InPainInPeriod = nInPainInPeriod.ValidateValue;
                String InterferenceLevel = nInterferenceLevel.ValidateValue;

                HashSet<String> ValidValuesForInPainInPeriods = new HashSet<String> { "2", "3" };
                HashSet<String> NotValidValuesCauses0241Edits = new HashSet<String> { "1", "2", "3", "4", "5" };
                // With FK702412 at "2" or "3", FK702416 must be one of "1" to "5". For example,
                // "2" with a blank or "0" FK702416 raises IRRS_0238, while "3" with "5" passes.
                if (ValidValuesForInPainInPeriods.Contains(InPainInPeriod) && !NotValidValuesCauses0241Edits.Contains(InterferenceLevel))
                {
                    messages.Create("IRRS_0238", "IRRS_0238", nInterferenceLevel.FieldDetail.CIHI_Header, 0, nInPainInPeriod, nInterferenceLevel);
                    return;
                }
            }
            // Reached when the record type is not applicable, when FK702412 is outside "2"/"3", or
            // when FK702416 holds an accepted value.
            messages.AddNotApplicableMessageKey("IRRS_0238");
        }

        #endregion

    }
}
