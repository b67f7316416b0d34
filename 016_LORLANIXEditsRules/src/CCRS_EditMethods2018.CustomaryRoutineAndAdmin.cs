using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
    {
        #region Administrative Section Edits 

        /// <summary>
        /// Raises AB10b_C1072 when FK200332 holds "0" and FK200333 is not exactly one character
        /// long. That covers both an empty answer and a longer one.
        /// </summary>
        public override void DownSyndrome_AB10b_C1072(IMessages messages, IModule module)
        {
            // Non-AD records leave here with neither an error nor a not-applicable key, so the
            // rule does not show up for them.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement PrimaryDCondition = module.GetFieldElement("FK200332");
            IFieldElement DownSyndrome = module.GetFieldElement("FK200333");

            string strPrimaryDCondition = cCommonMethods.GetFieldValidValue(PrimaryDCondition);
            string strDownSyndrome = cCommonMethods.GetFieldValidValue(DownSyndrome);

            // The Length != 1 test fails an empty answer as well as any multi-character value.
            // Example: "0" with "" raises the error, while "0" with "1" or "1" with "" does not.
            if (strPrimaryDCondition == "0" && strDownSyndrome.Length != 1)
                messages.Create("AB10b_C1072", PrimaryDCondition, DownSyndrome);
            else
                messages.AddNotApplicableMessageKey("AB10b_C1072");
        }

        /// <summary>
        /// Same rule shape as AB10b_C1072, applied to FK200334 under key AB10c_C1074.
        /// </summary>
        public override void Autism_AB10c_C1074(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement PrimaryDCondition = module.GetFieldElement("FK200332");
            IFieldElement Autism = module.GetFieldElement("FK200334");

            string strPrimaryDCondition = cCommonMethods.GetFieldValidValue(PrimaryDCondition);
            string strAutism = cCommonMethods.GetFieldValidValue(Autism);

            // An error needs FK200332 to be "0" and FK200334 to be anything other than one
            // character. Otherwise the rule is marked not applicable.
            if (strPrimaryDCondition == "0" && strAutism.Length != 1)
                messages.Create("AB10c_C1074", PrimaryDCondition, Autism);
            else
                messages.AddNotApplicableMessageKey("AB10c_C1074");
        }

        /// <summary>
        /// Same rule shape as AB10b_C1072, applied to FK200335 under key AB10d_C1076.
        /// </summary>
        public override void Epilepsy_AB10d_C1076(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement PrimaryDCondition = module.GetFieldElement("FK200332");
            IFieldElement Epilepsy = module.GetFieldElement("FK200335");

            string strPrimaryDCondition = cCommonMethods.GetFieldValidValue(PrimaryDCondition);
            string strEpilepsy = cCommonMethods.GetFieldValidValue(Epilepsy);

            if (strPrimaryDCondition == "0" && strEpilepsy.Length != 1)
                messages.Create("AB10d_C1076", PrimaryDCondition, Epilepsy);
            else
                messages.AddNotApplicableMessageKey("AB10d_C1076");
        }

        /// <summary>
        /// Same rule shape as AB10b_C1072, applied to FK200336 under key AB10e_C1078.
        /// </summary>
        public override void Other_AB10e_C1078(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement PrimaryDCondition = module.GetFieldElement("FK200332");
            IFieldElement Other = module.GetFieldElement("FK200336");

            string strPrimaryDCondition = cCommonMethods.GetFieldValidValue(PrimaryDCondition);
            string strOther = cCommonMethods.GetFieldValidValue(Other);

            if (strPrimaryDCondition == "0" && strOther.Length != 1)
                messages.Create("AB10e_C1078", PrimaryDCondition, Other);
            else
                messages.AddNotApplicableMessageKey("AB10e_C1078");
        }

        /// <summary>
        /// Same rule shape as AB10b_C1072, applied to FK200337 under key AB10f_C1080.
        /// </summary>
        public override void None_AB10f_C1080(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement PrimaryDCondition = module.GetFieldElement("FK200332");
            IFieldElement None = module.GetFieldElement("FK200337");

            string strPrimaryDCondition = cCommonMethods.GetFieldValidValue(PrimaryDCondition);
            string strNone = cCommonMethods.GetFieldValidValue(None);

            // Both fields are attached to the message so either can be corrected.
            if (strPrimaryDCondition == "0" && strNone.Length != 1)
                messages.Create("AB10f_C1080", PrimaryDCondition, None);
            else
                messages.AddNotApplicableMessageKey("AB10f_C1080");
        }

        #endregion Administrative Section Edits 


        #region AD

        /// <summary>
        /// Raises AC1a_C1241 when FK200150 is "1" and FK200403 is empty. The following AC1 rules
        /// repeat this shape for one field each.
        /// </summary>
        public override void StaysUpLate_AC1a_C1241(IMessages messages, IModule module)
        {
            // Non-AD records return before any message, so no not-applicable key is recorded for
            // them.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities= module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement StaysUpLate = module.GetFieldElement("FK200403");
            string strStaysUpLate = cCommonMethods.GetFieldValidValue(StaysUpLate);

            // Any FK200150 value other than "1", including blank, makes the rule not applicable.
            // Unlike the AB10 rules, any non-empty answer passes, whatever its length.
            if (strImportantActivities == "1" && strStaysUpLate.Length == 0)
                messages.Create("AC1a_C1241", StaysUpLate);
            else
                messages.AddNotApplicableMessageKey("AC1a_C1241");
        }

        /// <summary>
        /// Same AC1 pattern for FK200404, key AC1b_C1242.
        /// </summary>
        public override void NapsRegularly_AC1b_C1242(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement NapsRegularly = module.GetFieldElement("FK200404");
            string strNapsRegularly = cCommonMethods.GetFieldValidValue(NapsRegularly);

            if (strImportantActivities == "1" && strNapsRegularly.Length == 0)
                messages.Create("AC1b_C1242", NapsRegularly);
            else
                messages.AddNotApplicableMessageKey("AC1b_C1242");
        }

        /// <summary>
        /// Same AC1 pattern for FK200405, key AC1c_C1243.
        /// </summary>
        public override void GoesOut_AC1c_C1243(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement GoesOut = module.GetFieldElement("FK200405");
            string strGoesOut = cCommonMethods.GetFieldValidValue(GoesOut);

            if (strImportantActivities == "1" && strGoesOut.Length == 0)
                messages.Create("AC1c_C1243", GoesOut);
            else
                messages.AddNotApplicableMessageKey("AC1c_C1243");
        }

        /// <summary>
        /// Same AC1 pattern for FK200406, key AC1d_C1244.
        /// </summary>
        public override void StaysBusyWithHobbies_AC1d_C1244(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement StaysBusyWithHobbies = module.GetFieldElement("FK200406");
            string strStaysBusyWithHobbies = cCommonMethods.GetFieldValidValue(StaysBusyWithHobbies);

            if (strImportantActivities == "1" && strStaysBusyWithHobbies.Length == 0)
                messages.Create("AC1d_C1244", StaysBusyWithHobbies);
            else
                messages.AddNotApplicableMessageKey("AC1d_C1244");
        }

        /// <summary>
        /// Same AC1 pattern for FK200407, key AC1e_C1245.
        /// </summary>
        public override void SpendsMostTimeWatchinTV_AC1e_C1245(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement SpendsMostTimeWatchinTV = module.GetFieldElement("FK200407");
            string strSpendsMostTimeWatchinTV = cCommonMethods.GetFieldValidValue(SpendsMostTimeWatchinTV);

            if (strImportantActivities == "1" && strSpendsMostTimeWatchinTV.Length == 0)
                messages.Create("AC1e_C1245", SpendsMostTimeWatchinTV);
            else
                messages.AddNotApplicableMessageKey("AC1e_C1245");
        }

        /// <summary>
        /// Same AC1 pattern for FK200408, key AC1f_C1246.
        /// </summary>
        public override void MovesIndependentlyIndoors_AC1f_C1246(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement MovesIndependentlyIndoors = module.GetFieldElement("FK200408");
            string strMovesIndependentlyIndoors = cCommonMethods.GetFieldValidValue(MovesIndependentlyIndoors);

            if (strImportantActivities == "1" && strMovesIndependentlyIndoors.Length == 0)
                messages.Create("AC1f_C1246", MovesIndependentlyIndoors);
            else
                messages.AddNotApplicableMessageKey("AC1f_C1246");
        }

        /// <summary>
        /// Same AC1 pattern for FK200409, key AC1g_C1247.
        /// </summary>
        public override void UsesTobaccoDaily_AC1g_C1247(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement UsesTobaccoDaily = module.GetFieldElement("FK200409");
            string strUsesTobaccoDaily = cCommonMethods.GetFieldValidValue(UsesTobaccoDaily);

            if (strImportantActivities == "1" && strUsesTobaccoDaily.Length == 0)
                messages.Create("AC1g_C1247", UsesTobaccoDaily);
            else
                messages.AddNotApplicableMessageKey("AC1g_C1247");
        }

        /// <summary>
        /// Same AC1 pattern for FK200412, key AC1i_C1248. No method for an AC1h or AC1l key appears
        /// here.
        /// </summary>
        public override void DistinctFoodPreferences_AC1i_C1248(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement DistinctFoodPreferences = module.GetFieldElement("FK200412");
            string strDistinctFoodPreferences = cCommonMethods.GetFieldValidValue(DistinctFoodPreferences);

            if (strImportantActivities == "1" && strDistinctFoodPreferences.Length == 0)
                messages.Create("AC1i_C1248", DistinctFoodPreferences);
            else
                messages.AddNotApplicableMessageKey("AC1i_C1248");
        }

        /// <summary>
        /// Same AC1 pattern for FK200413, key AC1j_C1249.
        /// </summary>
        public override void EatsBetweenMeals_AC1j_C1249(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement EatsBetweenMeals = module.GetFieldElement("FK200413");
            string strEatsBetweenMeals = cCommonMethods.GetFieldValidValue(EatsBetweenMeals);

            if (strImportantActivities == "1" && strEatsBetweenMeals.Length == 0)
                messages.Create("AC1j_C1249", EatsBetweenMeals);
            else
                messages.AddNotApplicableMessageKey("AC1j_C1249");
        }

        /// <summary>
        /// Same AC1 pattern for FK200414, key AC1k_C1250.
        /// </summary>
        public override void UsesAlcoholWeekly_AC1k_C1250(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement UsesAlcoholWeekly = module.GetFieldElement("FK200414");
            string strUsesAlcoholWeekly = cCommonMethods.GetFieldValidValue(UsesAlcoholWeekly);

            if (strImportantActivities == "1" && strUsesAlcoholWeekly.Length == 0)
                messages.Create("AC1k_C1250", UsesAlcoholWeekly);
            else
                messages.AddNotApplicableMessageKey("AC1k_C1250");
        }

        /// <summary>
        /// Same AC1 pattern for FK200417, key AC1m_C1251.
        /// </summary>
        public override void SpendsDayInPJs_AC1m_C1251(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement SpendsDayInPJs = module.GetFieldElement("FK200417");
            string strSpendsDayInPJs = cCommonMethods.GetFieldValidValue(SpendsDayInPJs);

            if (strImportantActivities == "1" && strSpendsDayInPJs.Length == 0)
                messages.Create("AC1m_C1251", SpendsDayInPJs);
            else
                messages.AddNotApplicableMessageKey("AC1m_C1251");
        }

        /// <summary>
        /// Same AC1 pattern for FK200418, key AC1n_C1252.
        /// </summary>
        public override void WakenToToiletMostNights_AC1n_C1252(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement WakenToToiletMostNights = module.GetFieldElement("FK200418");
            string strWakenToToiletMostNights = cCommonMethods.GetFieldValidValue(WakenToToiletMostNights);

            if (strImportantActivities == "1" && strWakenToToiletMostNights.Length == 0)
                messages.Create("AC1n_C1252", WakenToToiletMostNights);
            else
                messages.AddNotApplicableMessageKey("AC1n_C1252");
        }

        /// <summary>
        /// Same AC1 pattern for FK200419, key AC1o_C1253.
        /// </summary>
        public override void IrregularBowelMovement_AC1o_C1253(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement IrregularBowelMovement = module.GetFieldElement("FK200419");
            string strIrregularBowelMovement = cCommonMethods.GetFieldValidValue(IrregularBowelMovement);

            if (strImportantActivities == "1" && strIrregularBowelMovement.Length == 0)
                messages.Create("AC1o_C1253", IrregularBowelMovement);
            else
                messages.AddNotApplicableMessageKey("AC1o_C1253");
        }

        /// <summary>
        /// Same AC1 pattern for FK200420, key AC1p_C1254.
        /// </summary>
        public override void ShowersForBathing_AC1p_C1254(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement ShowersForBathing = module.GetFieldElement("FK200420");
            string strShowersForBathing = cCommonMethods.GetFieldValidValue(ShowersForBathing);

            if (strImportantActivities == "1" && strShowersForBathing.Length == 0)
                messages.Create("AC1p_C1254", ShowersForBathing);
            else
                messages.AddNotApplicableMessageKey("AC1p_C1254");
        }

        /// <summary>
        /// Same AC1 pattern for FK200421, key AC1q_C1255.
        /// </summary>
        public override void BathingPM_AC1q_C1255(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement BathingPM = module.GetFieldElement("FK200421");
            string strBathingPM = cCommonMethods.GetFieldValidValue(BathingPM);

            if (strImportantActivities == "1" && strBathingPM.Length == 0)
                messages.Create("AC1q_C1255", BathingPM);
            else
                messages.AddNotApplicableMessageKey("AC1q_C1255");
        }

        /// <summary>
        /// Same AC1 pattern for FK200424, key AC1s_C1256.
        /// </summary>
        public override void DailyContactWithFriendsFamily_AC1s_C1256(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement DailyContactWithFriendsFamily = module.GetFieldElement("FK200424");
            string strDailyContactWithFriendsFamily = cCommonMethods.GetFieldValidValue(DailyContactWithFriendsFamily);

            if (strImportantActivities == "1" && strDailyContactWithFriendsFamily.Length == 0)
                messages.Create("AC1s_C1256", DailyContactWithFriendsFamily);
            else
                messages.AddNotApplicableMessageKey("AC1s_C1256");
        }

        /// <summary>
        /// Same AC1 pattern for FK200425, key AC1t_C1257.
        /// </summary>
        public override void UsuallyAttendsChurchEtc_AC1t_C1257(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement UsuallyAttends = module.GetFieldElement("FK200425");
            string strUsuallyAttends = cCommonMethods.GetFieldValidValue(UsuallyAttends);

            if (strImportantActivities == "1" && strUsuallyAttends.Length == 0)
                messages.Create("AC1t_C1257", UsuallyAttends);
            else
                messages.AddNotApplicableMessageKey("AC1t_C1257");
        }

        /// <summary>
        /// Same AC1 pattern for FK200426, key AC1u_C1258.
        /// </summary>
        public override void FindsStrengthFaith_AC1u_C1258(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement FindsStrength = module.GetFieldElement("FK200426");
            string strFindsStrength = cCommonMethods.GetFieldValidValue(FindsStrength);

            if (strImportantActivities == "1" && strFindsStrength.Length == 0)
                messages.Create("AC1u_C1258", FindsStrength);
            else
                messages.AddNotApplicableMessageKey("AC1u_C1258");
        }

        /// <summary>
        /// Same AC1 pattern for FK200427, key AC1v_C1259.
        /// </summary>
        public override void DailyAnimalCompanionPresence_AC1v_C1259(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement DailyAnimalCompanionPresence = module.GetFieldElement("FK200427");
            string strDailyAnimalCompanionPresence = cCommonMethods.GetFieldValidValue(DailyAnimalCompanionPresence);

            if (strImportantActivities == "1" && strDailyAnimalCompanionPresence.Length == 0)
                messages.Create("AC1v_C1259", DailyAnimalCompanionPresence);
            else
                messages.AddNotApplicableMessageKey("AC1v_C1259");
        }

        /// <summary>
        /// Same AC1 pattern for FK200428, key AC1w_C1260.
        /// </summary>
        public override void InvolvedGroupActivities_AC1w_C1260(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD")
                return;

            IFieldElement ImportantActivities = module.GetFieldElement("FK200150");
            string strImportantActivities = cCommonMethods.GetFieldValidValue(ImportantActivities);

            IFieldElement InvolvedGroupActivities = module.GetFieldElement("FK200428");
            string strInvolvedGroupActivities = cCommonMethods.GetFieldValidValue(InvolvedGroupActivities);

            if (strImportantActivities == "1" && strInvolvedGroupActivities.Length == 0)
                messages.Create("AC1w_C1260", InvolvedGroupActivities);
            else
                messages.AddNotApplicableMessageKey("AC1w_C1260");
        }

        #endregion AD

        #region AD2

        /// <summary>
        /// Requires an ON province and an AD or UP record type. BedType_AD2_C1369 runs the same
        /// emptiness test on FK200503 under message key AD_C1298.
        /// </summary>
        public override void BedType_AD2_C1298(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3];
            // When the province or record type does not match, the method returns without creating
            // a message or adding a not-applicable key. The rule is then left unrecorded, not
            // marked not applicable.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince] != "ON")
                return;

            if (recordType != "AD" && recordType != "UP")
                return;

            IFieldElement elm = module.GetFieldElement("FK200503");
            // The field's valid value is used, so an empty valid value means the bed type is
            // missing.
            if (cCommonMethods.GetFieldValidValue(elm).Length == 0)
                messages.Create("AD_C1298", elm);
            else
                messages.AddNotApplicableMessageKey("AD_C1298");
        }

        /// <summary>
        /// Same FK200503 emptiness test as BedType_AD2_C1298, reported under key AD2_C1369. Its
        /// guards run in the opposite order, but both must pass either way.
        /// </summary>
        public override void BedType_AD2_C1369(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3];
            if (recordType != "AD" && recordType != "UP")
                return;

            if (module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince] != "ON")
                return;

            IFieldElement elm = module.GetFieldElement("FK200503");
            if (cCommonMethods.GetFieldValidValue(elm).Length == 0)
                messages.Create("AD2_C1369", elm);
            else
                messages.AddNotApplicableMessageKey("AD2_C1369");
        }

        #endregion AD2

        #region AD3 

        /// <summary>
        /// Requires an AD or UP record type. Unlike the other AD or UP rules shown here, this one
        /// does not check the province.
        /// </summary>
        public override void Unit_MISFunctionalCentreCode_C1299(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3];
            if (recordType != "AD" && recordType != "UP")
                return;

            IFieldElement elm = module.GetFieldElement("FK200504");
            string validation = cCommonMethods.GetFieldValidValue(elm);

            // The query keeps the first lookup row whose ValidateCode equals the entered value and
            // returns that code. The result is therefore either the entered value itself or null
            // when no row matches.
            string irrelevant = CachedLookUps.GetInstance().LookUpMISCodesTable.Rows
                .WhereEquals(r => r.ValidateCode, validation)
                .Where(r => !string.IsNullOrWhiteSpace(r.ValidateCode))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
            // This fires when the entered code has no row in the MIS lookup table, or when the field
            // holds "0" and the table has a row with code "0". An empty field always
            // ends as not applicable.
            if (validation.Length > 0 && (irrelevant == null || irrelevant == "0"))
                messages.Create("AD3_C1299", elm);
            else
                messages.AddNotApplicableMessageKey("AD3_C1299");
        }

        #endregion AD3

        #region A7K

        /// <summary>
        /// Raises A7k_C1061 when the FK200232 answer is not "1" and all ten FK200222 to FK200231
        /// answers are "0". It applies only to AD and FA records.
        /// </summary>
        public override void ResponsibilityForPayment_A7k_C1061(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD" && module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="FA")
                return;

            IFieldElement a7k2 = module.GetFieldElement("FK200232");

            IFieldElement a7k2x01 = module.GetFieldElement("FK200222");

            IFieldElement a7k2x02 = module.GetFieldElement("FK200223");

            IFieldElement a7k2x03 = module.GetFieldElement("FK200224");

            IFieldElement a7k2x04 = module.GetFieldElement("FK200225");

            IFieldElement a7k2x05 = module.GetFieldElement("FK200226");

            IFieldElement a7k2x06 = module.GetFieldElement("FK200227");

            IFieldElement a7k2x07 = module.GetFieldElement("FK200228");

            IFieldElement a7k2x08 = module.GetFieldElement("FK200229");

            IFieldElement a7k2x09 = module.GetFieldElement("FK200230");

            IFieldElement a7k2x10 = module.GetFieldElement("FK200231");

            // A blank FK200232 also counts as "not 1". A single blank sub-answer stops the error,
            // because blank is not "0".
            if (cCommonMethods.GetFieldValidValue(a7k2) != "1"
                && cCommonMethods.GetFieldValidValue(a7k2x01) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x02) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x03) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x04) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x05) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x06) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x07) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x08) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x09) == "0"
                && cCommonMethods.GetFieldValidValue(a7k2x10) == "0"
            )
            {
                // All eleven fields are attached, so the message points at the whole
                // responsibility-for-payment group.
                messages.Create("A7k_C1061", a7k2, a7k2x01, a7k2x02, a7k2x03, a7k2x04, a7k2x05, a7k2x06, a7k2x07, a7k2x08, a7k2x09, a7k2x10);
            }
            else
                messages.AddNotApplicableMessageKey("A7k_C1061");
        }

        /// <summary>
        /// Raises A7k_C1062 when the FK200232 answer is not "0" and at least one of FK200222 to
        /// FK200231 is "1". It applies only to AD and FA records.
        /// </summary>
        public override void ResponsibilityForPayment_A7k_C1062(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="AD" && module.ModuleElement.RecordElement[eRecordSettingKey.USE_MDS3]!="FA")
                return;

            IFieldElement a7k2 = module.GetFieldElement("FK200232");

            IFieldElement a7k2x01 = module.GetFieldElement("FK200222");

            IFieldElement a7k2x02 = module.GetFieldElement("FK200223");

            IFieldElement a7k2x03 = module.GetFieldElement("FK200224");

            IFieldElement a7k2x04 = module.GetFieldElement("FK200225");

            IFieldElement a7k2x05 = module.GetFieldElement("FK200226");

            IFieldElement a7k2x06 = module.GetFieldElement("FK200227");

            IFieldElement a7k2x07 = module.GetFieldElement("FK200228");

            IFieldElement a7k2x08 = module.GetFieldElement("FK200229");

            IFieldElement a7k2x09 = module.GetFieldElement("FK200230");

            IFieldElement a7k2x10 = module.GetFieldElement("FK200231");

            // A blank FK200232 is also "not 0", so a blank summary plus any sub-answer of "1"
            // raises the error. Example: FK200232 empty and FK200225 "1" gives A7k_C1062.
            if (cCommonMethods.GetFieldValidValue(a7k2) != "0" 
                && (cCommonMethods.GetFieldValidValue(a7k2x01) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x02) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x03) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x04) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x05) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x06) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x07) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x08) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x09) == "1"
                    || cCommonMethods.GetFieldValidValue(a7k2x10) == "1"
                )
            )
            {
                // The message lists every field in the group, not just the sub-answers that hold
                // "1".
                messages.Create("A7k_C1062", a7k2, a7k2x01, a7k2x02, a7k2x03, a7k2x04, a7k2x05, a7k2x06, a7k2x07, a7k2x08, a7k2x09, a7k2x10);
            }
            else
                messages.AddNotApplicableMessageKey("A7k_C1062");
        }

        #endregion A7K
    }
}
