/*
 * Implements a group of record-level edit rules for the 2024 long-term-care assessment as
 * overrides on a partial class. The cross-field rules first check whether the record type applies.
 * They then compare the ValidateValue strings of specific fields against literals or against
 * HashSets built on each call. Each such rule either creates a message that references the fields
 * involved or records the rule's key as not applicable. Single-field range checks only pass a
 * field key, and sometimes an occurrence number, to inherited Check_ValidValue helpers. Most
 * repeating medication (N1) rules take an occurrence number: a positive number checks one
 * occurrence, and zero walks every occurrence of the field and stops early. The methods keep no
 * shared state; one rule reads the shared lookup cache and another queries the data layer.
 */
using System;
using System.Collections.Generic;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        #region Assessment Information D (2024, v3)

        #region validation A9_0071
        /// <summary>
        /// Compares the assessment reference date (FK700113) with the ValidTo date of the lookup
        /// row that FK700111 points to, and raises IRRS_0071 when the comparison helper returns -1.
        /// </summary>
        public override void AssessmentReferenceDate_A9_0071(IMessages messages, IModule module)
        {
            // Record types that fail this applicability check record IRRS_0071 as not applicable
            // without reading any field.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                //Assessment Reference Date A9
                String aFK700113_Value = module.GetFieldElement("FK700113", 1).ValidateValue;
                //Resident Assessment Protocol version V05, Valid from
                IFieldElement aFK700111 = module.GetFieldElement("FK700111", 1);
                // The lookup cache comes from GetInstance, while the query factory is created on
                // each call; the record-id query built from the FK700111 element is the key used
                // to find its lookup row.
                CachedLookUps cached = CachedLookUps.GetInstance();
                CachedQueryFactory factory = new CachedQueryFactory();
                RecordIdCachedQuery aRIQ_ForRAProtocol = factory.CreateRecordIdQuery(aFK700111);
                ICachedLookUpRow aCL_RowRAProtocol = cached.FindByKey(aRIQ_ForRAProtocol);
                // This return leaves neither a message nor a not-applicable key for IRRS_0071,
                // which differs from the method's other exits.
                if (aCL_RowRAProtocol == null)
                    return;  // lookup value may have been deleted after module published
                //ValidTo for RAProtocol effective date in yyyy-MM-dd format
                String aRFProtocolValidToDate_Value = aCL_RowRAProtocol.ValidTo.ToString("yyyy-MM-dd");

                // Both strings must pass IsDate before DateDiffCompare runs, so an empty or
                // malformed reference date reaches the not-applicable branch instead of being
                // compared. Only a result of exactly -1 raises the message; any other result, such
                // as 0, does not.
                if (cCommonMethods.IsDate(aFK700113_Value) && cCommonMethods.IsDate(aRFProtocolValidToDate_Value) &&
                    cCommonMethods.DateDiffCompare(aFK700113_Value, aRFProtocolValidToDate_Value) == -1)
                {
                    // The elements are fetched again so the message can reference both fields; the
                    // reference date element supplies the header and is listed first.
                    IFieldElement aFK7001111a = module.GetFieldElement("FK700111", 1);
                    IFieldElement aFK7001112a = module.GetFieldElement("FK700113", 1);

                    messages.Create("IRRS_0071", "IRRS_0071", aFK7001112a.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7001112a, aFK7001111a });
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0071");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0071");
        }
        #endregion validation A9_0071

        #region validation A9_0073
        /// <summary>
        /// Raises IRRS_0073 when comparing the fixed date 1996-04-01 with the reference date
        /// returns -1. The fixed date is the first argument, so the argument order is the reverse
        /// of the IRRS_0071 call.
        /// </summary>
        public override void AssessmentReferenceDate_A9_0073(IMessages messages, IModule module)
        {
            // This rule uses a different applicability set from IRRS_0071, so the two date rules
            // can run for different record types.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RA_DA_ReturnAndFirst_DT_ReturnAndFirst())
            {
                //Assessment Reference Date A9
                String aFK700113_Value = module.GetFieldElement("FK700113", 1).ValidateValue;
                // An empty or non-date FK700113 stops at IsDate and goes to the not-applicable
                // branch.
                if (cCommonMethods.IsDate(aFK700113_Value) && cCommonMethods.DateDiffCompare("1996-04-01", aFK700113_Value) == -1)
                {
                    IFieldElement aFK7001131 = module.GetFieldElement("FK700113", 1);

                    messages.Create("IRRS_0073", "IRRS_0073", aFK7001131.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7001131 });
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0073");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0073");
        }
        #endregion validation A9_0073

        #endregion Assessment Information D (2024, v3)

        #region Nutrition status H (2024 v3)

        #region validation H4_0079
        /// <summary>
        /// IRRS_0079 fires when FK702054 is "1" and FK702055 holds any non-empty value other than
        /// "1".
        /// </summary>
        public override void Ostomy_H4_0079(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                String aFK7020541_Value = module.GetFieldElement("FK702054", 1).ValidateValue;
                String aFK7020551_Value = module.GetFieldElement("FK702055", 1).ValidateValue;


                // A blank FK702055 never raises the message because it must be non-empty. For
                // example, FK702054 "1" with FK702055 "0" raises IRRS_0079, while "1" with "" or
                // "1" with "1" is not applicable.
                if (!String.IsNullOrEmpty(aFK7020541_Value) && !String.IsNullOrEmpty(aFK7020551_Value) &&
                    aFK7020541_Value == "1" && aFK7020551_Value != "1")

                {
                    IFieldElement aFK7020541 = module.GetFieldElement("FK702054", 1);
                    IFieldElement aFK7020551 = module.GetFieldElement("FK702055", 1);

                    // FK702055 supplies the header and comes first in the element array; FK702054
                    // is attached as the related field.
                    messages.Create("IRRS_0079", "IRRS_0079", aFK7020551.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7020551, aFK7020541 });
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0079");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0079");
        }
        #endregion validation H4_0079
        #endregion Nutrition status H (2024 v3)

        #region Admitted from B5b (2024 v3)
        #region validation B5b_0080

        /// <summary>
        /// IRRS_0080 fires when FK700702 is exactly "1" and FK700703 holds any non-empty value. It
        /// is the counterpart of IRRS_0081, which fires when FK700702 is a listed code and FK700703
        /// is empty.
        /// </summary>
        public override void AdmittedFromFacilityNumber_B5b_0080(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst())
            {

                String aFK7007021_Value = module.GetFieldElement("FK700702", 1).ValidateValue;
                String aFK7007031_Value = module.GetFieldElement("FK700703", 1).ValidateValue;

                // For example, FK700702 "1" with FK700703 "12345" raises the message, while "1"
                // with "", or "PHU" with any value, is not applicable.
                if (!String.IsNullOrEmpty(aFK7007021_Value) && aFK7007021_Value == "1" && !String.IsNullOrEmpty(aFK7007031_Value))
                {
                    IFieldElement aFK7007021 = module.GetFieldElement("FK700702", 1);
                    IFieldElement aFK7007031 = module.GetFieldElement("FK700703", 1);

                    messages.Create("IRRS_0080", "IRRS_0080", aFK7007031.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7007031, aFK7007021 });
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0080");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0080");

        }
        #endregion validation B5b_0080

        #region validation B5b_0081

        /// <summary>
        /// IRRS_0081 fires when FK700702 holds one of the listed codes and FK700703 is empty.
        /// </summary>
        public override void AdmittedFromFacilityNumber_B5b_0081(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst())
            {
                // A HashSet<string> with the default comparer matches ordinally and is
                // case-sensitive, so "phu" is not found and would not trigger the rule.
                HashSet<string> aAdmittedFromProvidersSet = new HashSet<string> { "PHU", "NCCF", "RHU", "GACH", "CHR" };
                String aFK7007021_Value = module.GetFieldElement("FK700702", 1).ValidateValue;
                String aFK7007031_Value = module.GetFieldElement("FK700703", 1).ValidateValue;

                // An empty FK700702 cannot be in the set, so this outer test only sends that case
                // to its own not-applicable branch.
                if (!String.IsNullOrEmpty(aFK7007021_Value)) 
                {
                    // For example, "GACH" with an empty FK700703 raises IRRS_0081, while "GACH"
                    // with "4567", or "1" with "", is not applicable.
                    if (aAdmittedFromProvidersSet.Contains(aFK7007021_Value) && String.IsNullOrEmpty(aFK7007031_Value))
                    {
                        IFieldElement aFK7007021 = module.GetFieldElement("FK700702", 1);
                        IFieldElement aFK7007031 = module.GetFieldElement("FK700703", 1);

                        // The header comes from FK700703, the field that is missing in the failing
                        // case.
                        messages.Create("IRRS_0081", "IRRS_0081", aFK7007031.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7007031, aFK7007021 });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0081");
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0081");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0081");

        }
        #endregion validation B5b_0081
        #endregion Admitted from B5b (2024 v3)

        #region Health conditions K (2024 v3)

        #region K2a_ValidValue
        /// <summary>
        /// Each K2 item passes its own field key and occurrence 1 to the inherited 0-1 helper,
        /// which does all the checking.
        /// </summary>
        public override void WeightLoss_K2a_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702512", 1);
        }
        #endregion K2a_ValidValue
        #region K2b_ValidValue
        public override void Dehydrated_K2b_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702513", 1);
        }
        #endregion K2b_ValidValue
        #region K2c_ValidValue
        public override void FluidIntake_K2c_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702514", 1);
        }
        #endregion K2c_ValidValue
        #region K2d_ValidValue
        public override void FluidOutput_K2d_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702515", 1);
        }
        #endregion K2d_ValidValue
        #region K2e_ValidValue
        public override void DecreaseInFoodOrFluid_K2e_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702516", 1);
        }
        #endregion K2e_ValidValue
        #region K2f_ValidValue
        public override void AteOneOrFewerMeals_K2f_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702517", 1);
        }
        #endregion K2f_ValidValue


        #region K3_ValidValue
        /// <summary>
        /// Unlike the 0-1 helper, this helper is called with the field key alone and no occurrence
        /// number.
        /// </summary>
        public override void ModeOfNutritionalIntake_K3_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_9(messages, module, "FK702532");
        }
        #endregion K3_ValidValue


        #region K4_ValidValue
        /// <summary>
        /// The 0-thru-3 helper gets occurrence 1 explicitly, while the 0-thru-9, 0-thru-5 and
        /// 0-thru-4 helpers in this file get only the key.
        /// </summary>
        public override void ParenteralIntake_K4_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702533", 1);
        }
        #endregion K4_ValidValue
        #region K4_0083
        /// <summary>
        /// IRRS_0083 and IRRS_0084 check the pair FK702532 (K3) and FK702533 (K4) from opposite
        /// directions. This rule fires when K3 is in {5,6,7,8} and K4 is not in {1,2,3}.
        /// </summary>
        public override void ParenteralIntake_K4_0083(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                HashSet<string> aModeOfNutritionalIntakeSet = new HashSet<string> { "5", "6", "7", "8" };
                HashSet<string> aParenteralIntakeSet = new HashSet<string> { "1", "2", "3" };

                String aFK7025321_Value = module.GetFieldElement("FK702532", 1).ValidateValue;
                String aFK7025331_Value = module.GetFieldElement("FK702533", 1).ValidateValue;


                // Both fields must be filled; if either is empty, the rule is not applicable.
                if (!String.IsNullOrEmpty(aFK7025321_Value) && !String.IsNullOrEmpty(aFK7025331_Value))
                {
                    // For example, K3 "6" with K4 "0" raises IRRS_0083, while K3 "6" with K4 "2",
                    // or K3 "1" with any filled K4, is not applicable.
                    if (aModeOfNutritionalIntakeSet.Contains(aFK7025321_Value) && !aParenteralIntakeSet.Contains(aFK7025331_Value))
                    {
                        IFieldElement aFK7025321 = module.GetFieldElement("FK702532", 1);
                        IFieldElement aFK7025331 = module.GetFieldElement("FK702533", 1);

                        // The header and the first element are both FK702533.
                        messages.Create("IRRS_0083", "IRRS_0083", aFK7025331.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7025331, aFK7025321 });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0083");
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0083");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0083");
        }
        #endregion K4_0083
        #region K3_0084
        /// <summary>
        /// Mirror of IRRS_0083: fires when K4 is in {1,2,3} and K3 is not in {5,6,7,8}. So K3 "5"
        /// with K4 "0" trips only 0083, and K3 "1" with K4 "3" trips only 0084.
        /// </summary>
        public override void ModeOfNutritionalIntake_K3_0084(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                HashSet<string> aParenteralIntakeSet = new HashSet<string> { "1", "2", "3" };
                HashSet<string> aModeOfNutritionalIntakeSet = new HashSet<string> { "5", "6", "7", "8" };

                String aFK7025331_Value = module.GetFieldElement("FK702533", 1).ValidateValue;
                String aFK7025321_Value = module.GetFieldElement("FK702532", 1).ValidateValue;


                // Same both-filled precondition as IRRS_0083; a blank on either side never raises
                // the message.
                if (!String.IsNullOrEmpty(aFK7025331_Value) && !String.IsNullOrEmpty(aFK7025321_Value))
                {
                    if (aParenteralIntakeSet.Contains(aFK7025331_Value) && !aModeOfNutritionalIntakeSet.Contains(aFK7025321_Value))
                    {
                        IFieldElement aFK7025321 = module.GetFieldElement("FK702532", 1);
                        IFieldElement aFK7025331 = module.GetFieldElement("FK702533", 1);

                        // The header is taken from FK702533, but FK702532 comes first in the
                        // element array, the reverse of the IRRS_0083 array order.
                        messages.Create("IRRS_0084", "IRRS_0084", aFK7025331.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7025321, aFK7025331 });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0084");

                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0084");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0084");

        }
        #endregion K3_0084



        #region K5A_ValidValue
        /// <summary>
        /// Every K5 item passes its own field key and occurrence 1 to the 0-1 helper.
        /// </summary>
        public override void WearsDenture_K5a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702542", 1);
        }
        #endregion K5A_ValidValue
        #region K5B_ValidValue
        public override void BrokenTeeth_K5b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702543", 1);
        }
        #endregion K5B_ValidValue
        #region K5C_ValidValue
        public override void ReportsMouthFacialPain_K5c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702544", 1);
        }
        #endregion K5C_ValidValue
        #region K5D_ValidValue
        public override void ReportsDryMouth_K5d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702545", 1);
        }
        #endregion K5D_ValidValue
        #region K5E_ValidValue
        public override void ReportsDifficultyChewing_K5e_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702546", 1);
        }
        #endregion K5E_ValidValue
        #region K5F_ValidValue
        public override void GumInflammation_K5f_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702547", 1);
        }
        #endregion K5F_ValidValue
        #endregion Health conditions K (2024 v3)

        #region Skin Characteristics L (2024 v3)

        #region L1_ValidValue
        /// <summary>
        /// L1 and L7 call wider-range helpers without an occurrence number; the other L items call
        /// the 0-1 helper on occurrence 1.
        /// </summary>
        public override void MostSeverePressureUlcer_L1_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_5(messages, module, "FK702602");
        }
        #endregion L1_ValidValue
        #region L2_ValidValue
        public override void PriorPressureUlcer_L2_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702603", 1);
        }
        #endregion L2_ValidValue
        #region L3_ValidValue
        public override void OtherSkinUlcer_L3_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702604", 1);
        }
        #endregion L3_ValidValue
        #region L4_ValidValue
        public override void MajorSkinProblems_L4_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702605", 1);
        }
        #endregion L4_ValidValue
        #region L5_ValidValue
        public override void SkinTearsOrCuts_L5_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702606", 1);
        }
        #endregion L5_ValidValue
        #region L6_ValidValue
        public override void OtherSkinCondition_L6_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702607", 1);
        }
        #endregion L6_ValidValue
        #region L7_ValidValue
        public override void FootProblems_L7_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702608");
        }
        #endregion L7_ValidValue
        #endregion Skin Characteristics L (2024 v3)

        #region activities

        #region M1_ValidValue
        /// <summary>
        /// M1 and M3 pass occurrence 1 to the 0-thru-3 helper. The M2 items that follow all call
        /// the 0-thru-4 helper with the key alone, one distinct field key each from FK702712 to
        /// FK702727.
        /// </summary>
        public override void TimeInvolvedActivities_M1_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702702", 1);
        }
        #endregion M1_ValidValue
        #region M2A_ValidValue
        public override void CardsGamesPuzzles_M2a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702712");
        }
        #endregion M2A_ValidValue
        #region M2B_ValidValue
        public override void ComputerActivity_M2b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702713");
        }
        #endregion M2B_ValidValue
        #region M2c_ValidValue
        public override void ConversingTalkingOnPhone_M2c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702714");
        }
        #endregion M2c_ValidValue
        #region M2D_ValidValue
        public override void CraftsOrArts_M2d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702715");
        }
        #endregion M2D_ValidValue
        #region M2e_ValidValue
        public override void Dancing_M2e_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702716");
        }
        #endregion M2e_ValidValue
        #region M2F_ValidValue
        public override void ReminiscingAboutLife_M2f_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702717");
        }
        #endregion M2F_ValidValue
        #region M2G_ValidValue
        public override void ExerciseOrSports_M2g_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702718");
        }
        #endregion M2G_ValidValue
        #region M2H_ValidValue
        public override void GardeningOrPlants_M2h_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702719");
        }
        #endregion M2H_ValidValue
        #region M2I_ValidValue
        public override void HelpingOthers_M2i_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702720");
        }
        #endregion M2I_ValidValue
        #region M2j_ValidValue
        public override void MusicOrSinging_M2j_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702721");
        }
        #endregion M2j_ValidValue
        #region M2K_ValidValue
        public override void Pets_M2k_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702722");
        }
        #endregion M2K_ValidValue
        #region M2l_ValidValue
        public override void Reading_M2l_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702723");
        }
        #endregion M2l_ValidValue
        #region M2m_ValidValue
        public override void SpiritualActivities_M2m_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702724");
        }
        #endregion M2m_ValidValue
        #region M2n_ValidValue
        public override void TripsOrShopping_M2n_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702725");
        }
        #endregion M2n_ValidValue
        #region M2o_ValidValue
        public override void WalkingOrWheelingOutdoors_M2o_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702726");
        }
        #endregion M2o_ValidValue
        #region M2p_ValidValue
        public override void WatchingTvOrListeningToRadio_M2p_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702727");
        }
        #endregion M2p_ValidValue
        #region M3_ValidValue
        public override void TimeAsleepDuringDay_M3_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702752", 1);
        }
        #endregion M3_ValidValue
        #endregion activities

        #region Discharge status
        #region R3_0086
        /// <summary>
        /// IRRS_0086 fires when the discharge status FK703403 is "exp" and the home care field
        /// FK703404 is "1".
        /// </summary>
        public override void HomeCareServicesScheduledAtDischarge_R3_0086(IMessages messages, IModule module)
        {
            // This rule uses a different applicability set from the assessment rules above.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                //Home care services R3
                String aFK7034041_Value = module.GetFieldElement("FK703404", 1).ValidateValue;
                //Discharge status R4
                String aFK7034031_Value = module.GetFieldElement("FK703403", 1).ValidateValue;
                // The elements are fetched before the test, so both lookups run even when the rule
                // turns out not applicable.
                IFieldElement aFK7034041 = module.GetFieldElement("FK703404", 1);
                IFieldElement aFK7034031 = module.GetFieldElement("FK703403", 1);

                // The match with "exp" is exact and case-sensitive, so "EXP" is not matched. An
                // empty FK703404 differs from "1", so it leads to not applicable.
                if (!String.IsNullOrEmpty(aFK7034031_Value) && aFK7034031_Value == "exp")
                {
                    if (aFK7034041_Value == "1")
                    {
                        messages.Create("IRRS_0086", "IRRS_0086", aFK7034041.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7034041, aFK7034031 });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0086");
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0086");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0086");
        }
        #endregion R3_0086
        #region R4_0088
        /// <summary>
        /// IRRS_0088 fires when FK703403 is one of the listed codes and FK703405 is empty. It uses
        /// the same code list as IRRS_0081, applied to the discharge fields.
        /// </summary>
        public override void DischargeToFacilityNumber_R4_0088(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                HashSet<string> aDischargedToProvidersSet = new HashSet<string> { "PHU", "NCCF", "RHU", "GACH", "CHR" };
                String aFK7034031_Value = module.GetFieldElement("FK703403", 1).ValidateValue;
                String aFK7034051_Value = module.GetFieldElement("FK703405", 1).ValidateValue;

                IFieldElement aFK7034031 = module.GetFieldElement("FK703403", 1);
                IFieldElement aFK7034051 = module.GetFieldElement("FK703405", 1);

                if (!String.IsNullOrEmpty(aFK7034031_Value))
                {
                    // For example, "RHU" with an empty FK703405 raises the message, while "RHU"
                    // with a value, or "exp" with an empty FK703405, is not applicable.
                    if (aDischargedToProvidersSet.Contains(aFK7034031_Value) && String.IsNullOrEmpty(aFK7034051_Value))
                    {
                        // The header comes from FK703405, but FK703403 comes first in the element
                        // array.
                        messages.Create("IRRS_0088", "IRRS_0088", aFK7034051.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7034031, aFK7034051 });

                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0088");


                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0088");

            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0088");

        }
        #endregion R4_0088
        #endregion Discharge status

        #region M3_0110
        /// <summary>
        /// IRRS_0110 fires when FK700902 is "5" and FK702752 holds any non-empty value other than
        /// "3".
        /// </summary>
        public override void TimeAsleepDuringDay_M3_0110(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                //M3: Time asleep during day
                String aFK7027521_Valule = module.GetFieldElement("FK702752", 1).ValidateValue;
                //Person's reason for being in facility B4
                String aFK7009021_Value = module.GetFieldElement("FK700902", 1).ValidateValue;
                IFieldElement aFK7027521 = module.GetFieldElement("FK702752", 1);
                IFieldElement aFK7009021 = module.GetFieldElement("FK700902", 1);

                // Both values must be filled, so a blank FK702752 never raises the message.
                if (!String.IsNullOrEmpty(aFK7009021_Value) && !String.IsNullOrEmpty(aFK7027521_Valule))
                {
                    // For example, FK700902 "5" with FK702752 "1" raises IRRS_0110, while "5" with
                    // "3", or "2" with "1", is not applicable.
                    if (aFK7009021_Value == "5" && aFK7027521_Valule != "3")
                    {
                        messages.Create("IRRS_0110", "IRRS_0110", aFK7027521.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7027521, aFK7009021 });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0110");
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0110");

            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0110");
        }
        #endregion M3_0110

        #region A12_0149
        /// <summary>
        /// Asks the data layer how many records share this record's return date, and raises
        /// IRRS_0149 on FK700405 when the count is at least one.
        /// </summary>
        public override void ReturnDate_A12_0149(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleID != eModuleID.None 
                && module.ModuleElement.ModuleID != eModuleID.None
                && module.ModuleElement.ModuleID != eModuleID.None)
                return;

            // Only the three return record types run the check; any other record type leaves the
            // method with neither a message nor a not-applicable key.
            switch (GetIRRS_LTC_RecordType.GetRecordType(module))
            {
                case IRRSAssessmentTypeExtensions.eIRRSAssessmentType.Return:
                case IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DReturn:
                case IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TReturn:
                    //current module(form) RecordID
                    var aCurModuleRecordID = cCommonMethods.ParseLong(module.GetFieldElement("FK700103", 1).SystemValue);
                    // The query gets two identifiers: the id parsed from the SystemValue of
                    // FK700103 and the RecordKey of the module's data access. The return date is
                    // also read as SystemValue, so this rule works on SystemValue rather than the
                    // ValidateValue used elsewhere in this file.
                    long aCurRecordID = module.ModuleDataAccess.RecordKey;
                    //current Return field value
                    var aCurVal = module.GetFieldElement("FK700405", 1).SystemValue;
                    //there may be another module with the same returned date
                    long count = cIRRS_DataAccessMethods.CheckReturnDate_TrackAssessmentRecordID(aCurModuleRecordID, aCurRecordID, aCurVal);

                    // Any positive count raises the message and zero records the key as not
                    // applicable. This Create overload takes only the key and the element array.
                    if (count > 0)
                        messages.Create("IRRS_0149", new IFieldElement[] { module.GetFieldElement("FK700405", 1) });
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0149");

                    break;
            }
        }
        #endregion A12_0149

        #region N1b1-N1f1_ValidValue

        #region N1b1
        /// <summary>
        /// A positive occurrence number checks only that occurrence. Zero checks every FK702805
        /// occurrence in order and stops at the first one whose check creates a message. A negative
        /// number does nothing.
        /// </summary>
        public override void Dose_N1b1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
                Check_Dose_N1b1_ValidValues(messages, module, occurrenceNumber);
            else if (occurrenceNumber == 0)
            {
                // The loop uses each element's own OccurrenceNumber instead of a counter, and the
                // check fetches the element again by that number.
                foreach (IFieldElement nfe in module.Fields["FK702805"].FieldElements)
                {
                    if (Check_Dose_N1b1_ValidValues(messages, module, nfe.OccurrenceNumber))
                        return;
                }
            }
        }

        /// <summary>
        /// Returns true only when it creates the IRRS_IsDecimal message, which lets the zero-mode
        /// caller stop; otherwise it records the not-applicable key and returns false.
        /// </summary>
        private static bool Check_Dose_N1b1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            IFieldElement aFK7028051 = module.GetFieldElement("FK702805", occurrenceNumber);

            string var = aFK7028051.ValidateValue;
            // An empty dose is accepted and reaches the not-applicable key.
            if (var.Length > 0)
            {
                // Because of short-circuit order, ParseDecimal runs only after IsDecimal accepts
                // the text. A value such as "-1" that parses below zero raises the message, and a
                // value that IsDecimal rejects raises it without being parsed.
                if (!cCommonMethods.IsDecimal(var) || cCommonMethods.ParseDecimal(var) < decimal.Zero)
                {
                    // "Dose must either be blank or a numeric value that is non-negative. Please verify this (N1b1)"
                    messages.Create("IRRS_IsDecimal", "IRRS_IsDecimal_iM1b1", aFK7028051.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7028051 });
                    return true;
                }
            }
            // In zero mode this runs once for each passing occurrence before the first failure, so
            // the key can be recorded several times.
            messages.AddNotApplicableMessageKey("IRRS_IsDecimal_iM1b1");
            return false;

        }
        #endregion N1b1

        #region N1c1
        /// <summary>
        /// Uses the same positive/zero occurrence dispatch as the dose rule, over FK702807.
        /// </summary>
        public override void Unit_N1c1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
                Check_Unit_N1c1_ValidValues(messages, module, occurrenceNumber);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldElement nfe in module.Fields["FK702807"].FieldElements)
                {
                    if (Check_Unit_N1c1_ValidValues(messages, module, nfe.OccurrenceNumber))
                        return;
                }
            }
        }

        private static bool Check_Unit_N1c1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Units are matched exactly and are case-sensitive: "mL" and "L" are accepted, but
            // "ml" or "ML" are not, and "OTH" is accepted as a literal. The set is rebuilt on
            // every call, once per occurrence in zero mode.
            HashSet<string> aN1cUnitResidentLookupHashSet = new HashSet<string>()
            {
                "%",
                "[drp]",
                "[oz_av]",
                "{puff}",
                "g",
                "L",
                "meq",
                "mg",
                "mL",
                "U",
                "ug",
                "OTH",
            };
            IFieldElement aFK7028071 = module.GetFieldElement("FK702807", occurrenceNumber);

            // An empty unit passes; only a non-empty value outside the set raises IRRS_N1c1.
            if (aFK7028071.ValidateValue.Length > 0 && (!aN1cUnitResidentLookupHashSet.Contains(aFK7028071.ValidateValue)))
            {
                // "Unit must be a valid value (N1c1). Please refer to the accompanying file list for valid values."
                messages.Create("IRRS_N1c1", "IRRS_N1c1", aFK7028071.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7028071 });
                // Returning true tells the zero-mode loop in Unit_N1c1_ValidValues to stop.
                return true;
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_N1c1");
            return false;
        }
        #endregion N1c1

        #region N1d1
        /// <summary>
        /// Uses the same positive/zero occurrence dispatch, over FK702808.
        /// </summary>
        public override void RouteOfAdministration_N1d1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
                Check_RouteOfAdministration_N1d1_ValidValues(messages, module, occurrenceNumber);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldElement nfe in module.Fields["FK702808"].FieldElements)
                {
                    if (Check_RouteOfAdministration_N1d1_ValidValues(messages, module, nfe.OccurrenceNumber))
                        return;
                }
            }
        }

        private static bool Check_RouteOfAdministration_N1d1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Codes are compared as whole strings, so a code with surrounding spaces or extra
            // leading zeros matches no entry; "OTH" is the only non-numeric entry.
            HashSet<string> RouteofAdministrationSet = new HashSet<string>()
                {
                    "26643006",
                    "34206005",
                    "37161004",
                    "37839007",
                    "417985001",
                    "45890007",
                    "46713006",
                    "47625008",
                    "54485002",
                    "6064005",
                    "78421000",
                    "OTH",
                }; 
            IFieldElement aFK7028081 = module.GetFieldElement("FK702808", occurrenceNumber);

            // An empty value passes; a non-empty value not in the set raises IRRS_N1d1 and returns
            // true.
            if (aFK7028081.ValidateValue.Length > 0 && !RouteofAdministrationSet.Contains(aFK7028081.ValidateValue))
            {
                // "Route of Administration must be a valid value (N1d1). Please refer to the accompanying file list for valid values."
                messages.Create("IRRS_N1d1", "IRRS_N1d1", aFK7028081.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7028081 });
                return true;
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_N1d1");
            return false;
        }
        #endregion N1d1

        #region N1e1
        /// <summary>
        /// Unlike the other N1 rules, this method walks every FK702809 occurrence itself. The first
        /// non-empty value outside the set raises IRRS_N1e1 and ends the method.
        /// </summary>
        public override void Frequency_N1e1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            HashSet<string> N1eFrequency = new HashSet<string>()   
            {
                "14497002",
                "69620002",                
                "89185003",                
                "225750008",
                "225753005",
                "225756002",
                "225760004",
                "225768006",
                "229798009",
                "229799001",
                "229800002",
                "229804006",
                "307439001",
                "307440004",
                "307445009",
                "307446005",
                "307447001",
                "307451004",
                "307468000",
                "307469008",
                "396128003",
                "396142006",
            };
            foreach (IFieldElement nfe in module.Fields["FK702809"].FieldElements)
            {
                IFieldElement aFK7028091 = module.GetFieldElement("FK702809", nfe.OccurrenceNumber);

                // For example, an empty frequency passes, while "123" is not in the set and raises
                // the message.
                if (aFK7028091.ValidateValue.Length > 0 && !N1eFrequency.Contains(aFK7028091.ValidateValue))
                {
                    // "Frequency must be a valid value (N1e1). Please refer to the accompanying file list for valid values."
                    messages.Create("IRRS_N1e1", "IRRS_N1e1", aFK7028091.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7028091 });
                    return;
                }
            }
            // Reached only when no occurrence raised a message, so the not-applicable key is
            // recorded once.
            messages.AddNotApplicableMessageKey("IRRS_N1e1");
        }
        #endregion N1e1

        #region N1f1
        /// <summary>
        /// A positive occurrence number sends that single PRN occurrence to the 0-1 helper. Zero
        /// walks all FK702810 occurrences and leaves the loop at the first one for which the helper
        /// returns false.
        /// </summary>
        public override void PRN_N1f1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
                Check_ValidValue_0_1(messages, module, "FK702810", occurrenceNumber);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldElement nfe in module.Fields["FK702810"].FieldElements)
                {
                    if (!Check_ValidValue_0_1(messages, module, "FK702810", nfe.OccurrenceNumber))
                        return;
                }
            }
        }
        #endregion N1f1
        #endregion N1b1-N1f1_ValidValue

        #region N1g1_ValidValue
        /// <summary>
        /// Uses the same positive/zero occurrence dispatch as the dose rule, over FK702811.
        /// </summary>
        public override void DrugIdentificationNumber_N1g1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
                Check_DrugIdentificationNumber_N1g1_ValidValues(messages, module, occurrenceNumber);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldElement nfe in module.Fields["FK702811"].FieldElements)
                {
                    if (Check_DrugIdentificationNumber_N1g1_ValidValues(messages, module, nfe.OccurrenceNumber))
                        return;
                }
            }
        }

        /// <summary>
        /// The record-type check sits inside the per-occurrence check. For a record type that does
        /// not apply, every occurrence records the not-applicable key and returns false, so the
        /// zero-mode loop visits them all.
        /// </summary>
        private static bool Check_DrugIdentificationNumber_N1g1_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                IFieldElement aFK7028111 = module.GetFieldElement("FK702811", occurrenceNumber);
                // A non-empty DIN must be exactly eight characters long and pass IsNumber. For
                // example, "2345678" fails on length alone, an eight-character value is decided by
                // IsNumber, and an empty value passes.
                if (aFK7028111.ValidateValue.Length > 0 && (aFK7028111.ValidateValue.Length != 8 || !cCommonMethods.IsNumber(aFK7028111.ValidateValue)))
                {
                    // "Drug Identification Number (DIN) be a numeric value that has exactly 8 digits. Please verify (N1f1)."
                    messages.Create("IRRS_N1g1", "IRRS_N1g1", aFK7028111.FieldDetail.CIHI_Header, 0, new IFieldElement[] { aFK7028111 });
                    // Returning true stops the zero-mode loop in
                    // DrugIdentificationNumber_N1g1_ValidValues.
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_N1g1");
            return false;
        }
        #endregion N1g1_ValidValue
    }
}
