/*
 * Turns one module's answered fields into twenty problem-severity groupings and exposes each one
 * as a string property. Execute calls the twenty Calculate methods in a fixed order and stores
 * each result. Every calculation reads its own inputs from the Module held since construction,
 * through cCommonMethods.GetFieldValidValue, so no calculation uses another one's output. Most
 * calculations turn raw answers into -1/0/1 flags, where -1 means blank or not numeric. They then
 * combine the flags and return "2", "1" or "0", or "" when a required answer is missing.
 * GetCompareValue, GetTraumaValue and GetSymptomValue are the shared flag-building helpers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds the latest result of each grouping. Because Clear has an empty body, each string
    /// property stays null until Execute assigns it.
    /// </summary>
    public class cCalcGrouperCAPS_MHRS
    {
        #region Constructor

        /// <summary>
        /// Internal, so only code in the same assembly can create instances. The module stored here
        /// is the source that every Calculate method reads its fields from.
        /// </summary>
        internal cCalcGrouperCAPS_MHRS(IModule module)
        {
            Module = module;
            Clear();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Module
        /// </summary>
        private IModule Module { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property below receives one Calculate result in Execute. The value is normally "0",
        /// "1" or "2", or "" when required answers are missing. TobaccoUse can instead carry the
        /// raw answer text, and Pain reports a blank answer as "0" rather than "".
        /// </summary>
        public string HarmOther { get; set; }

        public string HarmSelf { get; set; }

        public string SelfCare { get; set; }

        public string SocialRelationships { get; set; }

        public string SupportSystemsForDischarge { get; set; }

        public string InterpersonalConflict { get; set; }

        public string TraumaticLifeEvents { get; set; }

        public string CriminalActivity { get; set; }

        public string FinancialIssues { get; set; }

        public string VocationalRehabilitation { get; set; }

        public string Interventions { get; set; }

        public string MedicationManagement { get; set; }

        public string Rehospitalization { get; set; }

        public string TobaccoUse { get; set; }

        public string SubstanceUse { get; set; }

        public string WeightManagement { get; set; }

        public string Excercise { get; set; }

        public string SleepDisturbance { get; set; }

        public string Pain { get; set; }

        public string Falls { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="module"></param>
        public void Execute(IModule module)
        {
            Clear();

            // These assignments are independent of each other. Each Calculate method reads only
            // Module fields and its own locals, so changing the order does not change any result.
            HarmOther = CalculateHarmOther();
            HarmSelf = CalculateHarmSelf();
            SelfCare = CalculateSelfCare();
            SocialRelationships = CalculateSocialRelationships();
            SupportSystemsForDischarge = CalculateSupportSystemsForDischarge();
            InterpersonalConflict = CalculateInterpersonalConflict();
            TraumaticLifeEvents = CalculateTraumaticLifeEvents();
            CriminalActivity = CalculateCriminalActivity();
            FinancialIssues = CalculateFinancialIssues();
            VocationalRehabilitation = CalculateVocationalRehabilitation();
            Interventions = CalculateControlInterventions();
            MedicationManagement = CalculateMedicationManagementAdherence();
            Rehospitalization = CalculateRehospitalization();
            TobaccoUse = CalculateTobaccoUse();
            SubstanceUse = CalculateSubstanceUse();
            WeightManagement = CalculateWeightManagement();
            Excercise = CalculateExcercise();
            SleepDisturbance = CalculateSleepDisturbance();
            Pain = CalculatePain();
            Falls = CalculateFalls();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Clear
        /// </summary>
        private void Clear()
        {
        }

        /// <summary>
        /// CalculateHarmOther
        /// </summary>
        /// <returns></returns>
        private string CalculateHarmOther()
        {
            //  Severity of problems with Harm to Others


            int HarmOtherValue = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK303407", 1));

            // The three risk answers are kept both as text and as parsed numbers. The "1" test
            // below matches the exact strings, while the "0" test uses the numbers, guarded by
            // IsNumber.
            string HarmRiskV = cCommonMethods.GetFieldValidValue(Module, "FK300906", 1);
            string SelfUnintentionalV = cCommonMethods.GetFieldValidValue(Module, "FK300907", 1);
            string MentalAgitationV = cCommonMethods.GetFieldValidValue(Module, "FK300908", 1);

            int HarmRisk;
            int SelfUnintentional;
            int MentalAgitation;

            HarmRisk = cCommonMethods.ParseInteger(HarmRiskV);
            SelfUnintentional = cCommonMethods.ParseInteger(SelfUnintentionalV);
            MentalAgitation = cCommonMethods.ParseInteger(MentalAgitationV);

            // The checks run from most to least severe, and the first match wins. A harm value of
            // 5 or 6 returns "2" even when the risk answers alone would only support "1".
            if ((HarmOtherValue == 5) || (HarmOtherValue == 6)) return "2";
            if ((HarmOtherValue == 3) || (HarmOtherValue == 4)) return "1";
            // Only the exact strings "4" or "5" raise the result here. A padded or differently
            // formatted answer does not match, although it might still count as numeric in the
            // next test.
            if ((HarmRiskV == "4") || (HarmRiskV == "5") || (SelfUnintentionalV == "4") || (SelfUnintentionalV == "5") || (MentalAgitationV == "4") || (MentalAgitationV == "5")) return ("1");
            // Reaching "0" needs either a harm value of 0 or at least one risk answer that
            // IsNumber accepts and that parses below 4. For example, a harm value of 2 with no
            // numeric risk answer makes every test false, and the method returns "".
            if ((HarmOtherValue == 0) || (cCommonMethods.IsNumber(HarmRiskV) && (HarmRisk < 4)) || (cCommonMethods.IsNumber(SelfUnintentionalV) && (SelfUnintentional < 4)) ||
                (cCommonMethods.IsNumber(MentalAgitationV) && (MentalAgitation < 4))) return ("0");
            return "";
        }

        /// <summary>
        /// CalculateHarmSelf
        /// </summary>
        /// <returns></returns>
        private string CalculateHarmSelf()
        {
            //  Severity of problems with Harm to Self

            int HarmSelfValue = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK303409", 1));

            // The three bands split 0 to 6 as follows: 5 or 6 gives "2", 4 gives "1", and 0 to 3
            // gives "0". Any other parsed value, such as a negative number or 7 and above, falls
            // through to "".
            if ((HarmSelfValue == 5) || (HarmSelfValue == 6)) return "2";

            if (HarmSelfValue == 4) return "1";

            if ((HarmSelfValue >= 0) && (HarmSelfValue <= 3)) return "0";

            return "";
        }

        /// <summary>
        /// CalculateSelfCare
        /// </summary>
        /// <returns></returns>
        private string CalculateSelfCare()
        {
            //  Severity of problems with Self-Care

            int SelfCareValue = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK303408", 1));

            // Here the upper band is only 6, and 2 to 5 all count as "1". For example, a value of
            // 5 returns "1", while the same value in CalculateHarmSelf would return "2".
            if (SelfCareValue == 6) return "2";
            if (SelfCareValue >= 2 && SelfCareValue <= 5) return "1";
            if (SelfCareValue == 0 || SelfCareValue == 1) return "0";

            return "";
        }

        /// <summary>
        /// CalculateSocialRelationships
        /// </summary>
        /// <returns></returns>
        private string CalculateSocialRelationships()
        {
            //  Severity of problems with Social Relationships

            string MaritalStatus = cCommonMethods.GetFieldValidValue(Module, "FK302001", 1);
            // Nine answers feed two intermediate flags, plus the separate ChildrenCount check.
            // Only LivingArr, SchoolProb and SchoolSocial are parsed, because they are tested as
            // numeric ranges; the rest are compared as text.
            string ChildrenCount = cCommonMethods.GetFieldValidValue(Module, "FK302002", 1);
            string Living_Alone = cCommonMethods.GetFieldValidValue(Module, "FK302003", 1);
            string LivingArr = cCommonMethods.GetFieldValidValue(Module, "FK301505", 1);
            string RelMaritial = cCommonMethods.GetFieldValidValue(Module, "FK302015", 1);
            string RelSibling = cCommonMethods.GetFieldValidValue(Module, "FK302016", 1);
            string RelFriend = cCommonMethods.GetFieldValidValue(Module, "FK302017", 1);
            string SchoolProb = cCommonMethods.GetFieldValidValue(Module, "FK300726", 1);
            string SchoolSocial = cCommonMethods.GetFieldValidValue(Module, "FK300728", 1);

            int LivingArrVal = cCommonMethods.ParseInteger(LivingArr);
            int SchoolProbVal = cCommonMethods.ParseInteger(SchoolProb);
            int SchoolSocialVal = cCommonMethods.ParseInteger(SchoolSocial);

            int MaritalHistSevere = 0;
            int RelationshipSevere = 0;

            // MaritalHistSevere is -1 when any of its three answers is not numeric. It is 1 when
            // marital status is "1", "2" or "3", when Living_Alone is "1", or when the living
            // arrangement parses to 2 to 5. Otherwise it keeps its starting value of 0.
            if ((cCommonMethods.IsNumber(MaritalStatus) == false) || (cCommonMethods.IsNumber(Living_Alone) == false) || (cCommonMethods.IsNumber(LivingArr) == false))
                MaritalHistSevere = -1;
            else if ((MaritalStatus == "1") || (MaritalStatus == "2") || (MaritalStatus == "3") || (Living_Alone == "1") || ((LivingArrVal >= 2) && (LivingArrVal <= 5))) MaritalHistSevere = 1;

            // RelationshipSevere needs all five answers to be numeric. Sibling and friend count
            // only when both are "3", so either one alone never sets the flag.
            if ((cCommonMethods.IsNumber(RelMaritial) == false) || (cCommonMethods.IsNumber(SchoolProb) == false) || (cCommonMethods.IsNumber(SchoolSocial) == false) || (cCommonMethods.IsNumber(RelSibling) == false) ||
                (cCommonMethods.IsNumber(RelFriend) == false)) RelationshipSevere = -1;
            else if ((RelMaritial == "3") || ((SchoolProbVal >= 1) && (SchoolProbVal <= 3)) ||
                ((SchoolSocialVal >= 1) && (SchoolSocialVal <= 3)) || ((RelSibling == "3") && (RelFriend == "3"))) RelationshipSevere = 1;

            // ChildrenCount is required only to be non-empty; its length is checked without
            // trimming. After that it matters only through the exact "1" test for the top tier.
            if ((MaritalHistSevere == -1) || (RelationshipSevere == -1) || (ChildrenCount.Length == 0)) return "";

            // For example, marital status "2", RelMaritial "3" and ChildrenCount "1" give "2". The
            // same answers with ChildrenCount "0" give "1". The "1" tier looks only at
            // MaritalHistSevere, so RelationshipSevere on its own never raises the result above
            // "0".
            if ((MaritalHistSevere == 1) && (RelationshipSevere == 1) && (ChildrenCount == "1")) return "2";
            if (MaritalHistSevere == 1) return "1";
            return "0";
        }

        /// <summary>
        /// CalculateSupportSystemsForDischarge
        /// </summary>
        /// <returns></returns>
        private string CalculateSupportSystemsForDischarge()
        {
            //  Severity of problems with Support Systems for Discharge


            string AvailTransp = cCommonMethods.GetFieldValidValue(Module, "FK302101", 1);
            // Five direct answers plus the child-care helper make up the discharge score. The
            // method reads FK302106 for barriers but does not read FK302105.
            string SuppPhys = cCommonMethods.GetFieldValidValue(Module, "FK302102", 1);
            string FormalMentHealth = cCommonMethods.GetFieldValidValue(Module, "FK302103", 1);
            string CommSuppPhys = cCommonMethods.GetFieldValidValue(Module, "FK302104", 1);
            string BarrToCare = cCommonMethods.GetFieldValidValue(Module, "FK302106", 1);

            // GetCompareValue gives 1 for an exact match, 0 for any other non-blank answer and -1
            // for a blank one. The four support answers therefore count when they are exactly "3",
            // while BarrToCare counts only when it is exactly "0".
            int AvailTranspVal = GetCompareValue(AvailTransp, "3");
            int SuppPhysVal = GetCompareValue(SuppPhys, "3");
            int FormalMentHealthVal = GetCompareValue(FormalMentHealth, "3");
            int CommSuppPhysVal = GetCompareValue(CommSuppPhys, "3");
            // The child-care flag comes from a different field depending on where the person moved
            // from. It can be 0 without any answer at all, so it blocks the score only when the
            // chosen field is blank.
            int ChildCareV = GetSupportDischargeP5_CC4b();
            int BarrToCareVal = GetCompareValue(BarrToCare, "0");

            int SupportDischMod = -1;

            // The score is summed only when all six flags are known. A single -1 leaves
            // SupportDischMod at -1 and the result "". For example, SuppPhys "3" with the other
            // five known and non-matching sums to 1, which returns "1".
            if ((AvailTranspVal >= 0) && (SuppPhysVal >= 0) && (FormalMentHealthVal >= 0) && (CommSuppPhysVal >= 0) && (ChildCareV >= 0) && (BarrToCareVal >= 0)) SupportDischMod = AvailTranspVal + SuppPhysVal + FormalMentHealthVal + CommSuppPhysVal + ChildCareV + BarrToCareVal;

            if (SupportDischMod == -1)
                return "";
            else if (SupportDischMod >= 1)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Get_SupportDischarge_P5_CC4b
        /// </summary>
        /// <returns></returns>
        private int GetSupportDischargeP5_CC4b()
        {
            // The moved-from answer decides the source. "5" or "7" use the changes answer, and
            // "3", "4" or "6" use the current living arrangement. Any other value, blank included,
            // yields 0 and does not read either field.
            string CC4bChangesV;
            string CC4aMovedFromV;
            string CC1aResCareLivingArrV;
            int Ret;

            CC4bChangesV = cCommonMethods.GetFieldValidValue(Module, "FK302109", 1);
            CC4aMovedFromV = cCommonMethods.GetFieldValidValue(Module, "FK300111", 1);
            CC1aResCareLivingArrV = cCommonMethods.GetFieldValidValue(Module, "FK300413", 1);
            if (CC4aMovedFromV == "5" || CC4aMovedFromV == "7")
            {
                // Here "8" is the only value that counts as 1. A blank chosen field gives -1, and
                // the caller then returns "".
                Ret = GetCompareValue(CC4bChangesV, "8");
            }
            else if (CC4aMovedFromV == "3" || CC4aMovedFromV == "4" || CC4aMovedFromV == "6")
            {
                Ret = GetCompareValue(CC1aResCareLivingArrV, "8");
            }
            else
            {
                Ret = 0;
            }
            return Ret;
        }

        /// <summary>
        /// CalculateInterpersonalConflict
        /// </summary>
        /// <returns></returns>
        private string CalculateInterpersonalConflict()
        {
            //  Severity of problems with Interpersonal Conflict

            string InterpersonalAggression = cCommonMethods.GetFieldValidValue(Module, "FK302004", 1);
            string AggressiveEpisodesV = cCommonMethods.GetFieldValidValue(Module, "FK302005", 1);
            string MentalAgittationV = cCommonMethods.GetFieldValidValue(Module, "FK302007", 1);
            string Seclusion_VSR = cCommonMethods.GetFieldValidValue(Module, "FK300730", 1);

            int InterpAggAdult;
            int AggEpisCount;
            int AggMentCount;
            int Seclusion_VSR_Mod;
            int CalculatedTotal;
            int SevereMod;

            // Each input starts at -1 and stays there when its answer is blank or not numeric. The
            // aggression and seclusion answers become 0/1 flags, while the two counts keep their
            // full parsed values.
            InterpAggAdult = -1;
            if (InterpersonalAggression == "1")
                InterpAggAdult = 1;
            else if (InterpersonalAggression.Trim().Length > 0) InterpAggAdult = 0;

            AggEpisCount = -1;
            // The full count enters the total, so a single answer of 2 or more is already enough
            // for the top tier. A negative count stays below zero and fails the all-known test
            // below.
            if (cCommonMethods.IsNumber(AggressiveEpisodesV)) AggEpisCount = cCommonMethods.ParseInteger(AggressiveEpisodesV);

            AggMentCount = -1;
            if (cCommonMethods.IsNumber(MentalAgittationV)) AggMentCount = cCommonMethods.ParseInteger(MentalAgittationV);

            Seclusion_VSR_Mod = -1;
            // Seclusion answers "1" to "3" count as 1. Any other non-blank text counts as 0.
            if ((Seclusion_VSR == "1") || (Seclusion_VSR == "2") || (Seclusion_VSR == "3"))
                Seclusion_VSR_Mod = 1;
            else if (Seclusion_VSR.Trim().Length > 0) Seclusion_VSR_Mod = 0;

            CalculatedTotal = -1;
            // The sum is taken only when all four parts are zero or more. Otherwise
            // CalculatedTotal stays -1, and the next check returns "".
            if ((InterpAggAdult >= 0) && (AggEpisCount >= 0) && (AggMentCount >= 0) && (Seclusion_VSR_Mod >= 0)) CalculatedTotal = InterpAggAdult + AggEpisCount + AggMentCount + Seclusion_VSR_Mod;

            SevereMod = -1;
            if (CalculatedTotal == -1) return "";
            // Totals of 2 or more are capped at 2. For example, aggression "1", three episodes, no
            // agitation and seclusion "0" sum to 4 and return "2". A total of 1 returns "1", and 0
            // returns "0".
            if (CalculatedTotal >= 2)
                SevereMod = 2;
            else
                SevereMod = CalculatedTotal;

            if (SevereMod == -1)
                return "";
            else
                return SevereMod.ToString();
        }

        /// <summary>
        /// CalculateTraumaticLifeEvents
        /// </summary>
        /// <returns></returns>
        private string CalculateTraumaticLifeEvents()
        {
            //  Severity of problems with Traumatic Life Events

            string PhysicalAbuseV = cCommonMethods.GetFieldValidValue(Module, "FK301501", 1);
            // Eleven answers feed three things. Ten of them make up the cumulative trauma count,
            // four of them plus the current PTSD answer make up the severe flag, and
            // GlobalTraumaScreen gates the middle tier.
            string SexualAbuseV = cCommonMethods.GetFieldValidValue(Module, "FK301503", 1);
            string IntimatePartner = cCommonMethods.GetFieldValidValue(Module, "FK301510", 1);
            string PhysViol = cCommonMethods.GetFieldValidValue(Module, "FK301511", 1);
            string SexViol = cCommonMethods.GetFieldValidValue(Module, "FK301512", 1);
            string CultGend = cCommonMethods.GetFieldValidValue(Module, "FK301513", 1);
            string PTSD = cCommonMethods.GetFieldValidValue(Module, "FK301514", 1);
            string EmotAbuse = cCommonMethods.GetFieldValidValue(Module, "FK301515", 1);
            string CumTraumaPTSD = cCommonMethods.GetFieldValidValue(Module, "FK301518", 1);
            string CumTraumaPTSD_Curr = cCommonMethods.GetFieldValidValue(Module, "FK301519", 1);
            string GlobalTraumaScreen = cCommonMethods.GetFieldValidValue(Module, "FK301517", 1);

            int PhysicalAbuse;
            int SexualAbuse;
            int Partner_Viol;
            int Phys_Viol;
            int Sex_Viol;
            int Cultural_Gender;
            int PTSD_Val;
            int Emotional_Abuse;
            int CROTRAU;
            int CROTRAU_Past;
            int CROTRAU_Current;
            int GroupVal;

            // GetTraumaValue maps each of these eight answers to 1 for values 1 to 5, 0 for other
            // numbers, and -1 when the answer is not numeric.
            PhysicalAbuse = GetTraumaValue(PhysicalAbuseV);
            SexualAbuse = GetTraumaValue(SexualAbuseV);
            Partner_Viol = GetTraumaValue(IntimatePartner);
            Phys_Viol = GetTraumaValue(PhysViol);
            Sex_Viol = GetTraumaValue(SexViol);
            Cultural_Gender = GetTraumaValue(CultGend);
            PTSD_Val = GetTraumaValue(PTSD);
            Emotional_Abuse = GetTraumaValue(EmotAbuse);
            CROTRAU = -1;

            CROTRAU_Past = -1;
            // The two cumulative answers count only when they are exactly "1". Any other non-blank
            // text gives 0, and a blank or whitespace answer leaves -1.
            if (CumTraumaPTSD == "1")
                CROTRAU_Past = 1;
            else if (CumTraumaPTSD.Trim().Length > 0) CROTRAU_Past = 0;

            CROTRAU_Current = -1;
            if (CumTraumaPTSD_Curr == "1")
                CROTRAU_Current = 1;
            else if (CumTraumaPTSD_Curr.Trim().Length > 0) CROTRAU_Current = 0;

            // CROTRAU counts the positive flags among all ten, but only when none is -1. A single
            // unanswered item leaves it at -1, and the method then returns "".
            if ((PhysicalAbuse >= 0) && (SexualAbuse >= 0) && (Partner_Viol >= 0) && (Phys_Viol >= 0) && (Sex_Viol >= 0) && (Cultural_Gender >= 0) && (PTSD_Val >= 0) && (Emotional_Abuse >= 0) && (CROTRAU_Past >= 0) && (CROTRAU_Current >= 0))
                CROTRAU = PhysicalAbuse + SexualAbuse + Partner_Viol + Phys_Viol + Sex_Viol + Cultural_Gender + PTSD_Val + Emotional_Abuse + CROTRAU_Past + CROTRAU_Current;

            GroupVal = -1;
            if (CROTRAU >= 1)
                GroupVal = 1;
            else if (CROTRAU == 0)
                GroupVal = 0;

            int CRTSevereValV = -1;
            // The severe flag becomes 1 as soon as any listed item is exactly "4" or "5", or the
            // current answer is "1", even if other items are blank. It becomes 0 only when all
            // five are non-blank.
            if ((SexViol == "4") || (SexViol == "5") || (CultGend == "4") || (CultGend == "5") || (PTSD == "4") || (PTSD == "5") || (EmotAbuse == "4") || (EmotAbuse == "5") || (CumTraumaPTSD_Curr == "1"))
                CRTSevereValV = 1;
            else if ((SexViol.Trim().Length > 0) && (CultGend.Trim().Length > 0) && (PTSD.Trim().Length > 0) && (EmotAbuse.Trim().Length > 0) && (CumTraumaPTSD_Curr.Trim().Length > 0)) CRTSevereValV = 0;

            // GlobalTraumaScreen only has to be non-blank to continue. Its value matters only for
            // the "1" tier.
            if ((GroupVal == -1) || (CRTSevereValV == -1) || (GlobalTraumaScreen.Trim().Length == 0)) return "";

            // For example, physical abuse "2" makes GroupVal 1. With SexViol "4" the result is
            // "2". Without any severe item it is "1" only when GlobalTraumaScreen is "1", and
            // otherwise "0" despite the trauma history.
            if ((GroupVal == 1) && (CRTSevereValV == 1)) return "2";

            if ((GroupVal == 1) && (GlobalTraumaScreen == "1")) return "1";

            return "0";
        }

        /// <summary>
        /// GetTraumaValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetTraumaValue(string value)
        {
            // The value is parsed first, but IsNumber decides the outcome, so a non-numeric answer
            // returns -1 whatever ParseInteger produced. Numbers 0, 6 and above, and negatives all
            // return 0.
            int iValue = cCommonMethods.ParseInteger(value);
            if (!cCommonMethods.IsNumber(value)) return -1;
            if (iValue >= 1 && iValue <= 5) return 1;
            return 0;
        }

        /// <summary>
        /// CalculateCriminalActivity
        /// </summary>
        /// <returns></returns>
        private string CalculateCriminalActivity()
        {
            //  Severity of problems with Criminal Activity

            string LEGAL_STATUS_CURRENT = cCommonMethods.GetFieldValidValue(Module, "FK300407", 1);
            string LIVING_ARRANGEMENT_CURRENT = cCommonMethods.GetFieldValidValue(Module, "FK300413", 1);
            string PROGRAM_ADMISTRATIVE_ARREST_THIS_EPISODE = cCommonMethods.GetFieldValidValue(Module, "FK300604", 1);
            string LIVING_ARRANGEMENT_ADMISSION = cCommonMethods.GetFieldValidValue(Module, "FK300412", 1);
            string ArrestChargeTx;
            // Only ArrestChargeTx depends on the record's fiscal year. Both sources are then
            // matched against "4" in the same way.
            if (Module.ModuleElement.RecordElement.FiscalYear < 2026) // For fiscal year before 2026
            {
                ArrestChargeTx = cCommonMethods.GetFieldValidValue(Module, "FK302231", 1);
            }
            else // Fiscal year 2026 and later
            {
                ArrestChargeTx = cCommonMethods.GetFieldValidValue(Module, "FK302260", 1);
            }

            // The two past-year arrest answers are tested as numeric ranges instead of through
            // GetCompareValue.
            string ArrestPsChg = cCommonMethods.GetFieldValidValue(Module, "FK300611", 1);
            string ArrestPsMCon = cCommonMethods.GetFieldValidValue(Module, "FK300612", 1);

            int LegalStatus;
            int LivingArrange;
            int JustAdmin;
            int LivingArrangeAdm;
            int ArrestCharge;
            int Arrested_Past_1_Package_Repeat;
            int Arrested_Past_1_Package_NotRepeat;
            int ArrestChargePackA;

            // Each of the five answers becomes a flag by exact match: legal status "1", living
            // arrangement "13" now or at admission, administrative arrest "5", and arrest charge
            // "4".
            LegalStatus = GetCompareValue(LEGAL_STATUS_CURRENT, "1");
            LivingArrange = GetCompareValue(LIVING_ARRANGEMENT_CURRENT, "13");
            JustAdmin = GetCompareValue(PROGRAM_ADMISTRATIVE_ARREST_THIS_EPISODE, "5");
            LivingArrangeAdm = GetCompareValue(LIVING_ARRANGEMENT_ADMISSION, "13");
            ArrestCharge = GetCompareValue(ArrestChargeTx, "4");

            Arrested_Past_1_Package_Repeat = -1;
            // The first past-year package counts for parsed values 1 to 5, and the second only for
            // 2 to 5.
            if ((cCommonMethods.ParseInteger(ArrestPsChg) >= 1) && (cCommonMethods.ParseInteger(ArrestPsChg) <= 5))
                Arrested_Past_1_Package_Repeat = 1;
            else if (ArrestPsChg.Trim().Length > 0) Arrested_Past_1_Package_Repeat = 0;
            Arrested_Past_1_Package_NotRepeat = -1;
            if ((cCommonMethods.ParseInteger(ArrestPsMCon) >= 2) && (cCommonMethods.ParseInteger(ArrestPsMCon) <= 5))
                Arrested_Past_1_Package_NotRepeat = 1;
            else if (ArrestPsChg.Trim().Length > 0) Arrested_Past_1_Package_NotRepeat = 0;

            ArrestChargePackA = -1;
            // Any single positive flag gives 1, even when other answers are blank. A 0 needs all
            // seven flags to be known. For example, legal status "1" with everything else blank
            // still returns "1".
            if ((Arrested_Past_1_Package_Repeat == 1) || (Arrested_Past_1_Package_NotRepeat == 1) || (LegalStatus == 1) || (LivingArrange == 1) || (JustAdmin == 1) || (ArrestCharge == 1) || (LivingArrangeAdm == 1))
                ArrestChargePackA = 1;
            else if ((Arrested_Past_1_Package_Repeat >= 0) && (Arrested_Past_1_Package_NotRepeat >= 0) && (LegalStatus >= 0) && (LivingArrange >= 0) && (JustAdmin >= 0) && (ArrestCharge >= 0) && (LivingArrangeAdm >= 0)) ArrestChargePackA = 0;

            if (ArrestChargePackA == -1) return "";
            if (ArrestChargePackA >= 1)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// CalculateFinancialIssues
        /// </summary>
        /// <returns></returns>
        private string CalculateFinancialIssues()
        {
            //  Severity of problems with Financial Issues

            string SourceSupportV = cCommonMethods.GetFieldValidValue(Module, "FK301507", 1);
            string AbleManageMoney = cCommonMethods.GetFieldValidValue(Module, "FK302014", 1);
            string HAS_PAYEE = cCommonMethods.GetFieldValidValue(Module, "FK300608", 1);
            string FINANCIALV = cCommonMethods.GetFieldValidValue(Module, "FK301209", 1);

            int BarriersCareResult1;
            int BarriersCareResult2;

            int SourceSupport;
            int FINANCIAL;

            // Both barrier results start as unknown. Each can reach 0 only when both of its own
            // answers are non-blank.
            BarriersCareResult1 = -1;
            BarriersCareResult2 = -1;

            SourceSupport = cCommonMethods.ParseInteger(SourceSupportV);
            FINANCIAL = cCommonMethods.ParseInteger(FINANCIALV);

            // The first result is 1 when source of support parses to 2 to 5, or when the
            // money-management answer is exactly "1".
            if (((SourceSupport >= 2) && (SourceSupport <= 5)) || (AbleManageMoney == "1"))
                BarriersCareResult1 = 1;
            else if ((SourceSupportV.Trim().Length > 0) && (AbleManageMoney.Trim().Length > 0)) BarriersCareResult1 = 0;

            // The second result is 1 when a payee answer is exactly "1", or when the financial
            // answer parses to 3 to 6.
            if ((HAS_PAYEE == "1") || ((FINANCIAL >= 3) && (FINANCIAL <= 6)))
                BarriersCareResult2 = 1;
            else if ((HAS_PAYEE.Trim().Length > 0) && (FINANCIALV.Trim().Length > 0)) BarriersCareResult2 = 0;

            // Both results must be known even when the first one is already 1. The first then
            // wins: for example, payee "1" with support "1" and money answer "0" returns "1",
            // while support "3" returns "2".
            if ((BarriersCareResult1 == -1) || (BarriersCareResult2 == -1)) return "";

            if (BarriersCareResult1 == 1)
                return "2";
            else if (BarriersCareResult2 == 1)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// CalculateVocationalRehabilitation
        /// </summary>
        /// <returns></returns>
        private string CalculateVocationalRehabilitation()
        {
            //  Severity of problems with Vocational Rehabilitation

            string CC1a_EmploymentStatus = cCommonMethods.GetFieldValidValue(Module, "FK303405", 1);
            // Thirteen answers feed three pieces. Two dates give a span in years, five activity
            // answers give a monthly pattern flag, and four VRed answers give the decrease flag;
            // VRED_VRIV and SchoolPresentV are then tested directly.
            string CC1a_FluctuatingUnclear = cCommonMethods.GetFieldValidValue(Module, "FK303402", 1);
            string CC1a_School_Activities = cCommonMethods.GetFieldValidValue(Module, "FK303411", 1);
            string CC2a_DailyActivity = cCommonMethods.GetFieldValidValue(Module, "FK303401", 1);
            string CC3_SchoolAttendDate = cCommonMethods.GetFieldValidValue(Module, "FK300303", 1);
            string CC4_VAWorkDate = cCommonMethods.GetFieldValidValue(Module, "FK300401", 1);
            string CC4aVocIncomeV = cCommonMethods.GetFieldValidValue(Module, "FK300734", 1);
            string VRedIncV = cCommonMethods.GetFieldValidValue(Module, "FK302010", 1);
            string VRed_MilestoneV = cCommonMethods.GetFieldValidValue(Module, "FK302011", 1);
            string VRed_WorkV = cCommonMethods.GetFieldValidValue(Module, "FK302012", 1);
            string VRed_CurrentSchoolV = cCommonMethods.GetFieldValidValue(Module, "FK302013", 1);
            string VRED_VRIV = cCommonMethods.GetFieldValidValue(Module, "FK302009", 1);
            string SchoolPresentV = cCommonMethods.GetFieldValidValue(Module, "FK301506", 1);

            // Multiplying the day difference by 100 and dividing by 36525 divides by 365.25, so
            // the span is in years. For example, 7305 days gives 20.0. The sentinel -1.1 is
            // negative, so both span flags stay -1 when either date is invalid.
            double SchoolAttendingDateDays = -1.1;
            if (cCommonMethods.IsDate(CC3_SchoolAttendDate) && cCommonMethods.IsDate(CC4_VAWorkDate))
                SchoolAttendingDateDays = cCommonMethods.DateDiffDays(CC3_SchoolAttendDate, CC4_VAWorkDate) * 100.0 / 36525.0;

            int SchoolAttendReducing;
            int SchoolAttendSevere;
            int SchoolAttendedMonth;

            SchoolAttendReducing = -1;
            // The two year ranges overlap. A span of 20 sets both flags, 12 sets only the severe
            // flag, and 40 sets only the reducing flag. Any negative span leaves both at -1.
            if ((SchoolAttendingDateDays >= 15) && (SchoolAttendingDateDays <= 65))
                SchoolAttendReducing = 1;
            else if (SchoolAttendingDateDays >= 0) SchoolAttendReducing = 0;

            SchoolAttendSevere = -1;
            if ((SchoolAttendingDateDays >= 10) && (SchoolAttendingDateDays <= 30))
                SchoolAttendSevere = 1;
            else if (SchoolAttendingDateDays >= 0) SchoolAttendSevere = 0;

            SchoolAttendedMonth = -1;
            // The monthly pattern is evaluated only when the span is known. Otherwise it stays -1
            // and the method returns "".
            if (SchoolAttendReducing >= 0)
            {
                // A 1 requires all five answers to be in their low sets at the same time,
                // including vocational income exactly "0". A 0 requires only that all five are
                // non-blank.
                if (((CC1a_EmploymentStatus == "0") || (CC1a_EmploymentStatus == "1") || (CC1a_EmploymentStatus == "2")) &&
                    ((CC1a_FluctuatingUnclear == "0") || (CC1a_FluctuatingUnclear == "1")) && ((CC1a_School_Activities == "0") || (CC1a_School_Activities == "1") || (CC1a_School_Activities == "2")) &&
                    (CC4aVocIncomeV == "0") && ((CC2a_DailyActivity == "0") || (CC2a_DailyActivity == "1")))
                    SchoolAttendedMonth = 1;
                else if ((SchoolAttendReducing >= 0) && (CC1a_EmploymentStatus.Trim().Length > 0) && (CC1a_FluctuatingUnclear.Trim().Length > 0) && (CC1a_School_Activities.Trim().Length > 0) && (CC4aVocIncomeV.Trim().Length > 0) && (CC2a_DailyActivity.Trim().Length > 0)) SchoolAttendedMonth = 0;
            }

            // Each VRed answer counts only when it is exactly "1". All four must be non-blank
            // before their sum is used.
            int VRedIncVal = GetCompareValue(VRedIncV, "1");
            int VRed_MilestoneVal = GetCompareValue(VRed_MilestoneV, "1");
            int VRed_WorkVal = GetCompareValue(VRed_WorkV, "1");
            int VRed_CurrentSchoolVal = GetCompareValue(VRed_CurrentSchoolV, "1");
            int VocEdActMod = -1;
            if ((VRedIncVal >= 0) && (VRed_MilestoneVal >= 0) && (VRed_WorkVal >= 0) && (VRed_CurrentSchoolVal >= 0))
                VocEdActMod = VRedIncVal + VRed_MilestoneVal + VRed_WorkVal + VRed_CurrentSchoolVal;
            int DecreasIn_VocActivity;
            // Any sum from 1 to 4 marks a decrease. A sum of 0 does not, and an unknown sum stays
            // -1.
            if ((VocEdActMod >= 1) && (VocEdActMod <= 4))
                DecreasIn_VocActivity = 1;
            else if (VocEdActMod >= 0)
                DecreasIn_VocActivity = 0;
            else
                DecreasIn_VocActivity = -1;


            // VRED_VRIV and SchoolPresentV are required to be non-blank here, even though they
            // matter only in the lower tiers.
            if ((DecreasIn_VocActivity == -1) || VRED_VRIV.Trim().Length == 0 || (SchoolAttendedMonth == -1) || (SchoolAttendSevere == -1) || (SchoolPresentV.Trim().Length == 0)) return "";

            // The tiers are checked in this order: any VRed decrease gives "2", then VRED_VRIV "1"
            // gives "1". Next, VRED_VRIV "2" gives "1" only with the monthly pattern flag set.
            // Finally, a severe span gives "1" with school presence "1" to "5".
            if (DecreasIn_VocActivity == 1) return "2";
            if (VRED_VRIV == "1") return "1";
            if ((VRED_VRIV == "2") && (SchoolAttendedMonth == 1)) return "1";
            if ((SchoolAttendSevere == 1) && ((SchoolPresentV == "1") || (SchoolPresentV == "2") || (SchoolPresentV == "3") || (SchoolPresentV == "4") || (SchoolPresentV == "5")))
                return "1";

            return "0";
        }

        /// <summary>
        /// CalculateControlInterventions
        /// </summary>
        /// <returns></returns>
        private string CalculateControlInterventions()
        {
            //  Severity of problems with Control under Interventions

            string COM_Treatment = cCommonMethods.GetFieldValidValue(Module, "FK300901", 1);
            string DUALENCOUNTER = cCommonMethods.GetFieldValidValue(Module, "FK300902", 1);
            string LEGAL_STATUS_CURRENT = cCommonMethods.GetFieldValidValue(Module, "FK300906", 1);
            string CC2c_NotSlipDate = cCommonMethods.GetFieldValidValue(Module, "FK301008", 1);
            string CC4k_ParentalRights = cCommonMethods.GetFieldValidValue(Module, "FK300722", 1);
            string CC1a_School_Activities = cCommonMethods.GetFieldValidValue(Module, "FK303411", 1);
            string CC1a_EmploymentStatus = cCommonMethods.GetFieldValidValue(Module, "FK303401", 1);

            int CC1aSA;
            int CC1aES;
            // ApplInter, BarriersToCare, CommunIntMod and GlobalIntModCALC start at 0, so each
            // stays 0 when its inputs are present but no condition matches. GlobalIntMod alone
            // starts at -1 and is set only when all three of its parts are known.
            int ApplInter = 0;
            int GlobalIntMod = -1;
            int BarriersToCare = 0;
            int CommunIntMod = 0;
            int GlobalIntModCALC = 0;

            CC1aSA = cCommonMethods.ParseInteger(CC1a_School_Activities);
            CC1aES = cCommonMethods.ParseInteger(CC1a_EmploymentStatus);

            // All seven answers must be non-blank before any test runs. The positive tests mix
            // exact text matches with numeric limits, such as school activities 13 or above and
            // employment status 6 or above.
            if ((COM_Treatment.Trim().Length == 0) || (DUALENCOUNTER.Trim().Length == 0) || (LEGAL_STATUS_CURRENT.Trim().Length == 0) ||
                (CC2c_NotSlipDate.Trim().Length == 0) || (CC4k_ParentalRights.Trim().Length == 0) || (CC1a_School_Activities.Trim().Length == 0) ||
                (CC1a_EmploymentStatus.Trim().Length == 0))
                ApplInter = -1;
            else if (((COM_Treatment == "5") && (DUALENCOUNTER == "1")) || (LEGAL_STATUS_CURRENT == "5") || (CC1aSA >= 13) || (CC2c_NotSlipDate == "2") ||
                  (CC1aES >= 6) || (CC4k_ParentalRights == "2") || (CC4k_ParentalRights == "3")) ApplInter = 1;

            string CJDIVERTREFER = cCommonMethods.GetFieldValidValue(Module, "FK301801", 1);
            string CJJDIVERTREFER = cCommonMethods.GetFieldValidValue(Module, "FK301802", 1);
            string CJACOURTDIVERT = cCommonMethods.GetFieldValidValue(Module, "FK301803", 1);
            string CJJSUPVJUV = cCommonMethods.GetFieldValidValue(Module, "FK301806", 1);
            string COM_DISCHARGE_STATUS = cCommonMethods.GetFieldValidValue(Module, "FK301605", 1);
            int CJDIVERTREFER_Val = cCommonMethods.ParseInteger(CJDIVERTREFER);
            int CJJDIVERTREFER_Val = cCommonMethods.ParseInteger(CJJDIVERTREFER);
            int CJACOURTDIVERT_Val = cCommonMethods.ParseInteger(CJACOURTDIVERT);
            int CJJSUPVJUV_Val = cCommonMethods.ParseInteger(CJJSUPVJUV);
            int COM_DISCHARGE_STATUS_Val = cCommonMethods.ParseInteger(COM_DISCHARGE_STATUS);

            // Any of the three diversion or referral answers in the range 1 to 5 makes
            // BarriersToCare 1. Because && binds tighter than ||, the middle pair still acts as a
            // single range test without its own parentheses.
            if ((CJDIVERTREFER.Trim().Length == 0) || (CJJDIVERTREFER.Trim().Length == 0) || (CJACOURTDIVERT.Trim().Length == 0))
                BarriersToCare = -1;
            else if (((CJDIVERTREFER_Val >= 1) && (CJDIVERTREFER_Val <= 5)) || (CJJDIVERTREFER_Val >= 1) && (CJJDIVERTREFER_Val <= 5) ||
                  ((CJACOURTDIVERT_Val >= 1) && (CJACOURTDIVERT_Val <= 5))) BarriersToCare = 1;

            if (CJJSUPVJUV.Trim().Length == 0)
                CommunIntMod = -1;
            else if ((CJJSUPVJUV_Val >= 1) && (CJJSUPVJUV_Val <= 5)) CommunIntMod = 1;

            // Any discharge status that parses to 1 or more counts. Only a blank answer makes this
            // part unknown.
            if (COM_DISCHARGE_STATUS.Trim().Length == 0)
                GlobalIntModCALC = -1;
            else if (COM_DISCHARGE_STATUS_Val >= 1) GlobalIntModCALC = 1;

            if ((BarriersToCare >= 0) && (CommunIntMod >= 0) && (GlobalIntModCALC >= 0))
                GlobalIntMod = BarriersToCare + CommunIntMod + GlobalIntModCALC;

            // A GlobalIntMod of 1 or more gives "2" when ApplInter is 1, and "1" when ApplInter is
            // 0. A GlobalIntMod of 0 gives "0" whatever ApplInter is.
            if ((ApplInter == -1) || (GlobalIntMod == -1)) return "";
            if ((ApplInter == 1) && (GlobalIntMod >= 1)) return "2";
            if ((ApplInter == 0) && (GlobalIntMod >= 1)) return "1";

            return "0";
        }

        /// <summary>
        /// CalculateMedicationManagementAdherence
        /// </summary>
        /// <returns></returns>
        private string CalculateMedicationManagementAdherence()
        {
            //  Severity of problems with Medication Management/Adherence


            string CC1a_DailyActivity = cCommonMethods.GetFieldValidValue(Module, "FK303402", 1);
            string CC1a_School_Activities = cCommonMethods.GetFieldValidValue(Module, "FK303411", 1);
            string MEDRED_SE_EFFECT = cCommonMethods.GetFieldValidValue(Module, "FK301402", 1);
            string MEDRED_INTERACTIONS = cCommonMethods.GetFieldValidValue(Module, "FK301406", 1);
            string MR_THERAPEUTICEFFCT = cCommonMethods.GetFieldValidValue(Module, "FK301407", 1);
            string MR_SHOULDMEDS = cCommonMethods.GetFieldValidValue(Module, "FK301409", 1);
            string MR_UNDERMEDS = cCommonMethods.GetFieldValidValue(Module, "FK301410", 1);
            string MR_FORGOTMED = cCommonMethods.GetFieldValidValue(Module, "FK301411", 1);
            string MR_TROUBLEREMEM = cCommonMethods.GetFieldValidValue(Module, "FK301413", 1);
            string MR_TROUBLETAKE = cCommonMethods.GetFieldValidValue(Module, "FK301412", 1);
            string MR_NOCONTROL = cCommonMethods.GetFieldValidValue(Module, "FK301414", 1);
            string MR_NOLIKE = cCommonMethods.GetFieldValidValue(Module, "FK301415", 1);
            string MR_NOHELP = cCommonMethods.GetFieldValidValue(Module, "FK301416", 1);

            int G5a_MedRedSideEff;
            int G5b_MedRedInter;
            int G5c_MedTherEff;
            int G5l_Med_BarrierSY;
            int G5m_Med_BarrierUY;
            int G5n_Med_BarrierFY;
            int G5o_Med_BarrierRY;
            int G5p_Med_BarrierPY;
            int G5q_Med_BarrierCY;
            int G5r_Med_BarrierDY;
            int G5s_Med_BarrierHY;

            // GetSymptomValue turns each of these eleven answers into 1 for "1" or "2", 0 for any
            // other non-blank text, and -1 for a blank answer.
            G5a_MedRedSideEff = GetSymptomValue(MEDRED_SE_EFFECT);
            G5b_MedRedInter = GetSymptomValue(MEDRED_INTERACTIONS);
            G5c_MedTherEff = GetSymptomValue(MR_THERAPEUTICEFFCT);
            G5l_Med_BarrierSY = GetSymptomValue(MR_SHOULDMEDS);
            G5m_Med_BarrierUY = GetSymptomValue(MR_UNDERMEDS);
            G5n_Med_BarrierFY = GetSymptomValue(MR_FORGOTMED);
            G5o_Med_BarrierRY = GetSymptomValue(MR_TROUBLEREMEM);
            G5p_Med_BarrierPY = GetSymptomValue(MR_TROUBLETAKE);
            G5q_Med_BarrierCY = GetSymptomValue(MR_NOCONTROL);
            G5r_Med_BarrierDY = GetSymptomValue(MR_NOLIKE);
            G5s_Med_BarrierHY = GetSymptomValue(MR_NOHELP);

            int MadSideEffCalc = -1;
            // One blank among the eleven answers makes the whole side-effect part unknown.
            // Otherwise the sum counts the positive answers, from 0 to 11.
            if ((G5a_MedRedSideEff < 0) || (G5b_MedRedInter < 0) || (G5c_MedTherEff < 0) || (G5l_Med_BarrierSY < 0) || (G5m_Med_BarrierUY < 0) ||
                (G5n_Med_BarrierFY < 0) || (G5o_Med_BarrierRY < 0) || (G5p_Med_BarrierPY < 0) || (G5q_Med_BarrierCY < 0) || (G5r_Med_BarrierDY < 0) ||
                (G5s_Med_BarrierHY < 0))
                MadSideEffCalc = -1;
            else
                MadSideEffCalc = G5a_MedRedSideEff + G5b_MedRedInter + G5c_MedTherEff + G5l_Med_BarrierSY + G5m_Med_BarrierUY + G5n_Med_BarrierFY + G5o_Med_BarrierRY + G5p_Med_BarrierPY + G5q_Med_BarrierCY + G5r_Med_BarrierDY + G5s_Med_BarrierHY;

            int MADSideEfct = -1;
            if (MadSideEffCalc == -1)
                MADSideEfct = -1;
            else if (MadSideEffCalc >= 1)
                MADSideEfct = 1;
            else
                MADSideEfct = 0;

            string CC4c_MedsEffective = cCommonMethods.GetFieldValidValue(Module, "FK301418", 1);
            string CC4d_MedsSideEffects = cCommonMethods.GetFieldValidValue(Module, "FK301419", 1);
            string CC4e_MedsInterfere = cCommonMethods.GetFieldValidValue(Module, "FK301420", 1);
            string CC4f_DangerMed = cCommonMethods.GetFieldValidValue(Module, "FK301421", 1);
            string CC4g_OverlookMed = cCommonMethods.GetFieldValidValue(Module, "FK301422", 1);
            string CC4h_OutOfControl = cCommonMethods.GetFieldValidValue(Module, "FK301423", 1);
            string CC4i_DecideNoMeds = cCommonMethods.GetFieldValidValue(Module, "FK301424", 1);
            string MedBarrierUY = cCommonMethods.GetFieldValidValue(Module, "FK301425", 1);
            string MedBarrierFY = cCommonMethods.GetFieldValidValue(Module, "FK301426", 1);
            string ERS = cCommonMethods.GetFieldValidValue(Module, "FK300733", 1);
            string INVOL_M_MONTH = cCommonMethods.GetFieldValidValue(Module, "FK301104", 1);
            string INVOL_P_MONTH = cCommonMethods.GetFieldValidValue(Module, "FK301106", 1);
            string INVOL_OTHER_MONTH = cCommonMethods.GetFieldValidValue(Module, "FK301109", 1);
            string CC4a_NonAdherence = cCommonMethods.GetFieldValidValue(Module, "FK301603", 1);
            string CC1c_DrugsManage = cCommonMethods.GetFieldValidValue(Module, "FK301207", 1);
            string MedCompPattn = cCommonMethods.GetFieldValidValue(Module, "FK301601", 1);
            string MedCompabilityV = cCommonMethods.GetFieldValidValue(Module, "FK301602", 1);

            int G5mdup;
            int G5ndup;
            int ERSVal;
            int CalcTotal4ChG;

            // ERSVal starts at 0, so a non-blank ERS outside "1" to "3" counts as known and not
            // positive. The other three start at -1 until their answers are present.
            G5mdup = -1;
            G5ndup = -1;
            ERSVal = 0;
            CalcTotal4ChG = -1;

            // The seven answers are added as parsed numbers only when all seven are non-blank.
            // Later the total is tested for 1 or more.
            if ((CC4c_MedsEffective.Trim().Length > 0) && (CC4d_MedsSideEffects.Trim().Length > 0) && (CC4e_MedsInterfere.Trim().Length > 0) && (CC4f_DangerMed.Trim().Length > 0) && (CC4g_OverlookMed.Trim().Length > 0) && (CC4h_OutOfControl.Trim().Length > 0) && (CC4i_DecideNoMeds.Trim().Length > 0))
                CalcTotal4ChG = cCommonMethods.ParseInteger(CC4c_MedsEffective) + cCommonMethods.ParseInteger(CC4d_MedsSideEffects) + cCommonMethods.ParseInteger(CC4e_MedsInterfere) + cCommonMethods.ParseInteger(CC4f_DangerMed) + cCommonMethods.ParseInteger(CC4g_OverlookMed) + cCommonMethods.ParseInteger(CC4h_OutOfControl) + cCommonMethods.ParseInteger(CC4i_DecideNoMeds);

            // G5mdup and G5ndup keep the raw parsed numbers rather than flags. Later G5mdup counts
            // only when it equals 1, and G5ndup only when it is 2 or 3.
            if (MedBarrierUY.Trim().Length > 0)
                G5mdup = cCommonMethods.ParseInteger(MedBarrierUY);
            if (MedBarrierFY.Trim().Length > 0)
                G5ndup = cCommonMethods.ParseInteger(MedBarrierFY);

            if (ERS.Trim().Length == 0)
                ERSVal = -1;
            else if ((ERS == "1") || (ERS == "2") || (ERS == "3"))
                ERSVal = 1;

            int CalculatedTotal4G;
            // The combined flag is unknown if any of its five parts is unknown. Otherwise a single
            // positive part makes it 1.
            if ((MADSideEfct == -1) || (CalcTotal4ChG == -1) || (G5mdup == -1) || (G5ndup == -1) || (ERSVal == -1)) CalculatedTotal4G = -1;
            else if ((MADSideEfct == 1) || (CalcTotal4ChG >= 1) || (G5mdup == 1) || (G5ndup == 2) || (G5ndup == 3) || (ERSVal == 1))
                CalculatedTotal4G = 1;
            else
                CalculatedTotal4G = 0;

            // Each involuntary answer counts when it is exactly "2". All three must be non-blank
            // for the daily decline flag to be known.
            int InvolMonthM = GetCompareValue(INVOL_M_MONTH, "2");
            int InvolMonthP = GetCompareValue(INVOL_P_MONTH, "2");
            int InvolMonthOther = GetCompareValue(INVOL_OTHER_MONTH, "2");
            int InvolTotal = -1;
            if ((InvolMonthM >= 0) && (InvolMonthP >= 0) && (InvolMonthOther >= 0))
                InvolTotal = InvolMonthM + InvolMonthP + InvolMonthOther;

            int DAILY_MED_DEC;
            if (InvolTotal == -1)
                DAILY_MED_DEC = -1;
            else if (InvolTotal >= 1)
                DAILY_MED_DEC = 1;
            else
                DAILY_MED_DEC = 0;

            int NonAdherence = GetCompareValue(CC4a_NonAdherence, "1");

            int ResIne1Adh;
            // Drug-management answers that parse to 2 or more count as a problem. A blank answer
            // makes the grouping undeterminable.
            if (CC1c_DrugsManage.Trim().Length == 0) ResIne1Adh = -1;
            else if (cCommonMethods.ParseInteger(CC1c_DrugsManage) >= 2) ResIne1Adh = 1;
            else
                ResIne1Adh = 0;

            int MedCompPattnVal = GetCompareValue(MedCompPattn, "2");
            int MedCompabilityVal = GetCompareValue(MedCompabilityV, "1");

            // CalculatedTotal4G and NonAdherence are not part of this gate. When they are unknown,
            // the method can still reach the end and return "0".
            if ((ResIne1Adh == -1) || (MedCompPattnVal == -1) || (MedCompabilityVal == -1) || (CC1a_DailyActivity.Trim().Length == 0) || (CC1a_School_Activities.Trim().Length == 0) || (DAILY_MED_DEC == -1)) return ""; //  Cannot determine severity with missing information

            // A positive adherence answer alone is not enough for "2". An activity answer that
            // parses to 1 or more, or the involuntary-month flag, must also hold; otherwise the
            // method falls through to the "1" test.
            if ((ResIne1Adh == 1) || (MedCompPattnVal == 1) || (MedCompabilityVal == 1)) //  Severity ="2"
            {
                if ((cCommonMethods.ParseInteger(CC1a_DailyActivity) >= 1) || (cCommonMethods.ParseInteger(CC1a_School_Activities) >= 1) || (DAILY_MED_DEC == 1)) return "2";
            }

            // The "1" tier needs both exact non-adherence "1" and a positive combined flag. For
            // example, non-adherence "1" with ERS "2" returns "1" when the earlier gate passes.
            if ((NonAdherence == 1) && (CalculatedTotal4G == 1)) return "1";

            return "0";
        }

        /// <summary>
        /// GetSymptomValue
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetSymptomValue(string value)
        {
            int Ret;
            // A blank or whitespace answer gives -1. An exact "1" or "2" gives 1, and any other
            // text, including text that is not a number, gives 0.
            if (value.Trim().Length == 0) return -1;
            if ((value == "1") || (value == "2"))
                Ret = 1;
            else
                Ret = 0;
            return Ret;
        }

        /// <summary>
        /// CalculateRehospitalization
        /// </summary>
        /// <returns></returns>
        private string CalculateRehospitalization()
        {
            //  Severity of problems with Rehospitalization

            string PrevAdmLogic = cCommonMethods.GetFieldValidValue(Module, "FK300411", 1);
            string ReadmIntent = cCommonMethods.GetFieldValidValue(Module, "FK300501", 1);
            string CC1a_Daily_Activity = cCommonMethods.GetFieldValidValue(Module, "FK303402", 1);
            string CC1a_ADLs = cCommonMethods.GetFieldValidValue(Module, "FK303410", 1);
            string CC4aVocIncomeV = cCommonMethods.GetFieldValidValue(Module, "FK300734", 1);

            int PrevAdmLogicVal;

            // A previous admission counts only when the answer is exactly "1". A blank answer here
            // blocks the grouping, like the four other required answers.
            PrevAdmLogicVal = GetCompareValue(PrevAdmLogic, "1");

            if ((ReadmIntent.Trim().Length == 0) || (CC1a_Daily_Activity.Trim().Length == 0) || (CC1a_ADLs.Trim().Length == 0) || (CC4aVocIncomeV.Trim().Length == 0) || (PrevAdmLogicVal == -1))
                return "";

            if (ReadmIntent == "2")
            {
                // With intent "2", any one risk factor is enough for "2". The factors are daily
                // activity or ADLs parsed to 3 or more, vocational income "2", or a previous
                // admission.
                if ((cCommonMethods.ParseInteger(CC1a_Daily_Activity) >= 3) || (cCommonMethods.ParseInteger(CC1a_ADLs) >= 3) || (CC4aVocIncomeV == "2") || (PrevAdmLogicVal == 1)) return "2";
            }

            // The "1" tier covers two cases: intent "2" with every factor low, where income must
            // be "0" or "1", and intent "1" with at least one risk factor. For example, intent "1"
            // with daily activity 4 returns "1".
            if (((ReadmIntent == "2") && (cCommonMethods.ParseInteger(CC1a_Daily_Activity) < 3) && (cCommonMethods.ParseInteger(CC1a_ADLs) < 3) && ((CC4aVocIncomeV == "0") || (CC4aVocIncomeV == "1")) && (PrevAdmLogicVal == 0)) || ((ReadmIntent == "1") && ((cCommonMethods.ParseInteger(CC1a_Daily_Activity) >= 3) || (cCommonMethods.ParseInteger(CC1a_ADLs) >= 3) || (CC4aVocIncomeV == "2") || (PrevAdmLogicVal == 1))))
                return "1";

            // The "0" tier is intent "0", or intent "1" with every factor low. For example, intent
            // "1" with daily activity 1, ADLs 0, income "0" and no previous admission returns "0".
            if ((ReadmIntent == "0") || ((ReadmIntent == "1") && (cCommonMethods.ParseInteger(CC1a_Daily_Activity) < 3) && (cCommonMethods.ParseInteger(CC1a_ADLs) < 3) && ((CC4aVocIncomeV == "0") || (CC4aVocIncomeV == "1")) && (PrevAdmLogicVal == 0)))
                return "0";

            // Combinations outside the tiers end here. Intent "2" with every factor low but income
            // "3" returns "", and so does any intent other than "0", "1" or "2".
            return "";
        }

        /// <summary>
        /// CalculateTobaccoUse
        /// </summary>
        /// <returns></returns>
        private string CalculateTobaccoUse()
        {
            //  Severity of problems with Tobacco Use

            string ASSESS_TOBACCO = cCommonMethods.GetFieldValidValue(Module, "FK300813", 1);

            // A non-blank answer is returned exactly as given. This property can therefore hold
            // any text the field allows, not only "0" to "2".
            if (ASSESS_TOBACCO.Trim().Length == 0) return "";

            return ASSESS_TOBACCO;
        }

        /// <summary>
        /// CalculateSubstanceUse
        /// </summary>
        /// <returns></returns>
        private string CalculateSubstanceUse()
        {
            //  Severity of problems with Substance Use

            string ASSESS_ALCOHOL = cCommonMethods.GetFieldValidValue(Module, "FK300802", 1);
            string ASSESS_COCAINE = cCommonMethods.GetFieldValidValue(Module, "FK300803", 1);
            string ASSESS_CANNABIS = cCommonMethods.GetFieldValidValue(Module, "FK300804", 1);
            string ASSESS_OPIOIDS = cCommonMethods.GetFieldValidValue(Module, "FK300805", 1);
            string ASSESS_SED_HYPN_ANX = cCommonMethods.GetFieldValidValue(Module, "FK300806", 1);
            string ASSESS_HALLUCIN = cCommonMethods.GetFieldValidValue(Module, "FK300807", 1);
            string ASSESS_OTHER_DRUG = cCommonMethods.GetFieldValidValue(Module, "FK300809", 1);
            string ASSESS_STIM_ROUTE = cCommonMethods.GetFieldValidValue(Module, "FK300810", 1);
            string ASSESS_SED_ROUTE = cCommonMethods.GetFieldValidValue(Module, "FK300811", 1);
            string ASSESS_SED_ROUTE_2 = cCommonMethods.GetFieldValidValue(Module, "FK300812", 1);

            string ASSESS_CURRENT = cCommonMethods.GetFieldValidValue(Module, "FK300801", 1);
            string SBIRT_RESULTS = cCommonMethods.GetFieldValidValue(Module, "FK301604", 1);

            int IV_Drug;
            int C1ASSESS_CURRENT;
            int C1ASSESS_SBIRT;

            int ASSESSAlcohol;
            int ASSESSCocaine;
            int ASSESSCannabis;
            int ASSESSOpioids;
            int ASSESSSed_Hypn_Anxiol;
            int ASSESSHallucin;
            int ASSESS_CURRENTVal;

            IV_Drug = 0;
            C1ASSESS_CURRENT = 0;
            C1ASSESS_SBIRT = 0;

            ASSESSAlcohol = cCommonMethods.ParseInteger(ASSESS_ALCOHOL);
            ASSESSCocaine = cCommonMethods.ParseInteger(ASSESS_COCAINE);
            ASSESSCannabis = cCommonMethods.ParseInteger(ASSESS_CANNABIS);
            ASSESSOpioids = cCommonMethods.ParseInteger(ASSESS_OPIOIDS);
            ASSESSSed_Hypn_Anxiol = cCommonMethods.ParseInteger(ASSESS_SED_HYPN_ANX);
            ASSESSHallucin = cCommonMethods.ParseInteger(ASSESS_HALLUCIN);
            ASSESS_CURRENTVal = cCommonMethods.ParseInteger(ASSESS_CURRENT);

            // Both substance flags use the same blank test over the six answers, so one blank
            // answer makes both unknown. Any answer in 3 to 5 sets IV_Drug, and any answer of 1 or
            // 2 sets C1ASSESS_CURRENT.
            if ((ASSESS_ALCOHOL.Trim().Length == 0) || (ASSESS_COCAINE.Trim().Length == 0) || (ASSESS_CANNABIS.Trim().Length == 0) || (ASSESS_OPIOIDS.Trim().Length == 0) || (ASSESS_SED_HYPN_ANX.Trim().Length == 0) || (ASSESS_HALLUCIN.Trim().Length == 0))
                IV_Drug = -1;
            else if ((ASSESSAlcohol >= 3 && ASSESSAlcohol <= 5) || (ASSESSCocaine >= 3 && ASSESSCocaine <= 5) || (ASSESSCannabis >= 3 && ASSESSCannabis <= 5) || (ASSESSOpioids >= 3 && ASSESSOpioids <= 5) || (ASSESSSed_Hypn_Anxiol >= 3 && ASSESSSed_Hypn_Anxiol <= 5) || (ASSESSHallucin >= 3 && ASSESSHallucin <= 5)) IV_Drug = 1;

            if ((ASSESS_ALCOHOL.Trim().Length == 0) || (ASSESS_COCAINE.Trim().Length == 0) || (ASSESS_CANNABIS.Trim().Length == 0) || (ASSESS_OPIOIDS.Trim().Length == 0) || (ASSESS_SED_HYPN_ANX.Trim().Length == 0) || (ASSESS_HALLUCIN.Trim().Length == 0))
                C1ASSESS_CURRENT = -1;
            else if ((ASSESSAlcohol == 1) || (ASSESSAlcohol == 2) || (ASSESSCocaine == 1) || (ASSESSCocaine == 2) || (ASSESSCannabis == 1) || (ASSESSCannabis == 2) || (ASSESSOpioids == 1) || (ASSESSOpioids == 2) || (ASSESSSed_Hypn_Anxiol == 1) || (ASSESSSed_Hypn_Anxiol == 2) || (ASSESSHallucin == 1) || (ASSESSHallucin == 2)) C1ASSESS_CURRENT = 1;

            // This flag becomes 1 when any of the four route answers is exactly "1". All four must
            // be non-blank for it to be known.
            if ((ASSESS_OTHER_DRUG.Trim().Length == 0) || (ASSESS_STIM_ROUTE.Trim().Length == 0) || (ASSESS_SED_ROUTE.Trim().Length == 0) || (ASSESS_SED_ROUTE_2.Trim().Length == 0))
                C1ASSESS_SBIRT = -1;
            else if ((ASSESS_OTHER_DRUG == "1") || (ASSESS_STIM_ROUTE == "1") || (ASSESS_SED_ROUTE == "1") || (ASSESS_SED_ROUTE_2 == "1")) C1ASSESS_SBIRT = 1;

            if ((IV_Drug == -1) || (ASSESS_CURRENT.Trim().Length == 0) || (SBIRT_RESULTS.Trim().Length == 0) || (C1ASSESS_CURRENT == -1) || (C1ASSESS_SBIRT == -1)) return "";


            // Any of the three strongest markers returns "2", regardless of the milder flags.
            if ((IV_Drug == 1) || (ASSESS_CURRENT == "3") || (SBIRT_RESULTS == "1")) return ("2");

            // The "1" tier needs no answer in 3 to 5, a current value below 3 and SBIRT exactly
            // "0". For example, alcohol "2", other answers "0", current "1" and SBIRT "0" give
            // "1". The same answers with SBIRT "2" give "0".
            if ((IV_Drug == 0) && (ASSESS_CURRENTVal < 3) && (SBIRT_RESULTS == "0"))
            {
                if ((C1ASSESS_CURRENT == 1) || (C1ASSESS_SBIRT == 1)) return "1";
            }

            return "0";
        }

        /// <summary>
        /// CalculateWeightManagement
        /// </summary>
        /// <returns></returns>
        private string CalculateWeightManagement()
        {
            //  Severity of problems with Weight Management

            string BMIPERCV = cCommonMethods.GetFieldValidValue(Module, "FK301903", 1);
            string HeadCircPercentile = cCommonMethods.GetFieldValidValue(Module, "FK301904", 1);
            string CURRENT_WEIGHT = cCommonMethods.GetFieldValidValue(Module, "FK301901", 1);
            string LENGTH_OF_STAY = cCommonMethods.GetFieldValidValue(Module, "FK301902", 1);
            string MEDICATION_VWP1 = cCommonMethods.GetFieldValidValue(Module, "FK301906", 1);
            string MEDICATION_VWP2 = cCommonMethods.GetFieldValidValue(Module, "FK301907", 1);
            string CALORIES_VWP1 = cCommonMethods.GetFieldValidValue(Module, "FK301908", 1);
            string CALORIES_VWP2 = cCommonMethods.GetFieldValidValue(Module, "FK301909", 1);

            double Weight;
            double Length;
            int DERIVED_BMIPERC = -1;
            int DERIVED_HCPERC = -1;
            double Calc_BMI;
            int BMI_Used;
            int BMI_Used_Adult;
            int MEDICATION;
            int CALORIES;
            int WPS;
            int BMIRiskTotal;
            int WeightProgramTotal;

            // Both percentile answers keep their full parsed values when numeric. They stay -1
            // when not numeric, and that makes the grouping return "".
            if (cCommonMethods.IsNumber(BMIPERCV)) DERIVED_BMIPERC = cCommonMethods.ParseInteger(BMIPERCV);

            if (cCommonMethods.IsNumber(HeadCircPercentile)) DERIVED_HCPERC = cCommonMethods.ParseInteger(HeadCircPercentile);



            Weight = cCommonMethods.ParseDouble(CURRENT_WEIGHT);
            Length = cCommonMethods.ParseDouble(LENGTH_OF_STAY);

            Calc_BMI = -1.0;
            // The zero check prevents division by zero. Calc_BMI divides LENGTH_OF_STAY by the
            // square of CURRENT_WEIGHT over 100. For example, CURRENT_WEIGHT 170 and
            // LENGTH_OF_STAY 70 give 70 / (1.7 × 1.7), about 24.2.
            if ((Weight == 0) || (Length == 0))
                Calc_BMI = -1.0;
            else
                Calc_BMI = Length / (Weight / 100.0 * (Weight / 100.0));

            // Values outside 10 to 55 are treated as unusable and make the three flags below -1. A
            // value of exactly 55 passes this check but still fails the upper band, which requires
            // less than 55.
            if ((Calc_BMI < 10.0) || (Calc_BMI > 55.0)) Calc_BMI = -1.0;
            BMI_Used = 0;
            if (Calc_BMI < 0.0)
                BMI_Used = -1;
            else if ((Calc_BMI >= 30.0) && (Calc_BMI < 55.0)) BMI_Used = 1;
            BMI_Used_Adult = 0;
            if (Calc_BMI < 0.0)
                BMI_Used_Adult = -1;
            else if ((Calc_BMI >= 10.0) && (Calc_BMI < 18.5)) BMI_Used_Adult = 1;
            // MEDICATION is 1 only when the percentile answer is exactly 1 and Calc_BMI is from
            // 18.5 up to, but not including, 20. For example, a Calc_BMI of 24.2 leaves both this
            // flag and the low-band flag at 0.
            MEDICATION = 0;
            if (DERIVED_BMIPERC == -1 || (Calc_BMI < 0.0))
                MEDICATION = -1;
            else if ((DERIVED_BMIPERC == 1) && ((Calc_BMI >= 18.5) && (Calc_BMI < 20.0))) MEDICATION = 1;
            // CALORIES is unknown if either contributor is unknown. Otherwise it is 1 when either
            // the low band below 18.5 or MEDICATION is set.
            CALORIES = 0;
            if ((BMI_Used_Adult == -1) || (MEDICATION == -1))
                CALORIES = -1;
            else if ((BMI_Used_Adult == 1) || (MEDICATION == 1)) CALORIES = 1;
            WPS = -1;

            // The four program answers are parsed as raw numbers and summed later. A value of 2
            // therefore weighs twice as much as 1, but any positive total has the same effect.
            if (cCommonMethods.IsNumber(MEDICATION_VWP1))
                WPS = cCommonMethods.ParseInteger(MEDICATION_VWP1);
            int VWPVal = -1;
            if (cCommonMethods.IsNumber(MEDICATION_VWP2))
                VWPVal = cCommonMethods.ParseInteger(MEDICATION_VWP2);

            int OtherMedVal = -1;
            if (cCommonMethods.IsNumber(CALORIES_VWP1))
                OtherMedVal = cCommonMethods.ParseInteger(CALORIES_VWP1);

            int CalorieVal = -1;
            if (cCommonMethods.IsNumber(CALORIES_VWP2))
                CalorieVal = cCommonMethods.ParseInteger(CALORIES_VWP2);

            BMIRiskTotal = -1;
            // DERIVED_HCPERC is added at its full value, so any percentile of 1 or more makes
            // BMIRiskTotal at least 1 and returns "2", whatever the BMI flags are.
            if ((DERIVED_HCPERC >= 0) && (CALORIES >= 0) && (BMI_Used >= 0))
                BMIRiskTotal = DERIVED_HCPERC + CALORIES + BMI_Used;

            WeightProgramTotal = -1;
            if ((VWPVal >= 0) && (OtherMedVal >= 0) && (CalorieVal >= 0) && (WPS >= 0))
                WeightProgramTotal = VWPVal + OtherMedVal + CalorieVal + WPS;

            // Both totals must be known. The BMI risk takes precedence, and the program total
            // decides between "1" and "0" only when BMIRiskTotal is 0.
            if ((BMIRiskTotal == -1) || (WeightProgramTotal == -1))
                return "";
            else if (BMIRiskTotal >= 1)
                return "2";
            else if (WeightProgramTotal >= 1)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// CalculateExcercise
        /// </summary>
        /// <returns></returns>
        private string CalculateExcercise()
        {
            //  Severity of problems with Excercise

            string CC1a_DailyActivity = cCommonMethods.GetFieldValidValue(Module, "FK303402", 1);
            string CC1a_EmploymentStatus = cCommonMethods.GetFieldValidValue(Module, "FK303405", 1);
            string ExerciseLimit = cCommonMethods.GetFieldValidValue(Module, "FK301211", 1);
            string MEDRED_SE_EFFECT = cCommonMethods.GetFieldValidValue(Module, "FK301402", 1);
            string MEDRED_SYMPTOM = cCommonMethods.GetFieldValidValue(Module, "FK301404", 1);
            string MR_UNDERMEDS = cCommonMethods.GetFieldValidValue(Module, "FK301410", 1);
            string MR_NOHELP = cCommonMethods.GetFieldValidValue(Module, "FK301416", 1);
            string CC4d_MedsSideEffects = cCommonMethods.GetFieldValidValue(Module, "FK301419", 1);
            string CC4f_DangerMed = cCommonMethods.GetFieldValidValue(Module, "FK301421", 1);
            string CC4g_OverlookMed = cCommonMethods.GetFieldValidValue(Module, "FK301422", 1);
            string CC4h_OutOfControl = cCommonMethods.GetFieldValidValue(Module, "FK301423", 1);
            string C15_Falls = cCommonMethods.GetFieldValidValue(Module, "FK301431", 1);

            int ExercLimitMod = -1;
            // Limit answers "2" or "3" make the flag 1, and "0" or "1" make it 0. Any other
            // answer, blank included, leaves it at -1.
            if ((ExerciseLimit == "2") || (ExerciseLimit == "3"))
                ExercLimitMod = 1;
            else if ((ExerciseLimit == "0") || (ExerciseLimit == "1")) ExercLimitMod = 0;

            if (ExercLimitMod == 0) return ("0");

            // A limit with daily activity or employment status of "5" or "6" returns "0" before
            // any medication marker is checked.
            if ((ExercLimitMod == 1) && ((CC1a_DailyActivity == "5") || (CC1a_DailyActivity == "6") || (CC1a_EmploymentStatus == "5") || (CC1a_EmploymentStatus == "6"))) return ("0");

            // Only the side-effect pair is tied to a limit of 1. The other medication and falls
            // markers stand alone, and the flag here is either 1 or -1. So an unanswered limit
            // with MR_NOHELP "1" still returns "1".
            if (((ExercLimitMod == 1) && ((MEDRED_SE_EFFECT == "1") || (MEDRED_SE_EFFECT == "2"))) || ((MEDRED_SYMPTOM == "1") || (MEDRED_SYMPTOM == "2") || (MR_UNDERMEDS == "1") ||
                (MR_UNDERMEDS == "2") || (MR_NOHELP == "1") || (MR_NOHELP == "2") || (CC4d_MedsSideEffects == "1") || (CC4f_DangerMed == "1") || (CC4g_OverlookMed == "1") || (CC4h_OutOfControl == "1") || (C15_Falls == "2") || (C15_Falls == "3")))
                return ("1");

            // This is reached with a limit of 1 and no marker. A limit flag of -1 with no marker
            // ends at "".
            if (ExercLimitMod == 1) return ("2");


            return "";
        }

        /// <summary>
        /// CalculateSleepDisturbance
        /// </summary>
        /// <returns></returns>
        private string CalculateSleepDisturbance()
        {
            //  Severity of problems with Sleep Disturbance

            string CC1aDA = cCommonMethods.GetFieldValidValue(Module, "FK303402", 1);
            string ERS = cCommonMethods.GetFieldValidValue(Module, "FK300733", 1);

            // Both answers must be non-blank. ERS is compared as text, while daily activity is
            // compared as text for "5" and "6" and as a parsed number for 0 to 4.
            if (ERS.Trim().Length == 0 || CC1aDA.Trim().Length == 0) return "";

            if (((ERS == "2") || (ERS == "3")) && ((CC1aDA == "5") || (CC1aDA == "6"))) return "2";

            // ERS "2" or "3" with daily activity 0 to 4 gives "1". ERS "1", or daily activity
            // outside 0 to 6, gives "0".
            if (((ERS == "2") || (ERS == "3")) && (cCommonMethods.ParseInteger(CC1aDA) >= 0 && cCommonMethods.ParseInteger(CC1aDA) <= 4))return "1";

            return "0";
        }

        /// <summary>
        /// CalculatePain
        /// </summary>
        /// <returns></returns>
        private string CalculatePain()
        {
            //  Severity of problems with Pain

            string PainLevel = cCommonMethods.GetFieldValidValue(Module, "FK303412", 1);

            // Unlike most groupings here, a blank pain answer gives "0" rather than "". Values
            // other than "2", "3" or "4" also give "0".
            if (PainLevel.Trim().Length == 0) return "0";
            if (PainLevel == "3" || PainLevel == "4") return "2";
            if (PainLevel == "2") return "1";

            return "0";
        }

        /// <summary>
        /// CalculateFalls
        /// </summary>
        /// <returns></returns>
        private string CalculateFalls()
        {
            //  Severity of problems with Falls

            string C15_Falls = cCommonMethods.GetFieldValidValue(Module, "FK301431", 1);

            if (C15_Falls.Trim().Length == 0) return "";
            // Only "0" to "3" map to a severity. Any other non-blank text falls through to "",
            // just as a blank answer does.
            if (C15_Falls == "3") return "2";
            if (C15_Falls == "1" || C15_Falls == "2") return "1";
            if (C15_Falls == "0") return "0";

            return "";
        }

        /// <summary>
        /// Shared by several groupings to turn an answer into a flag against one expected value.
        /// </summary>
        private int GetCompareValue(string value, string compare)
        {
            // A blank or whitespace answer gives -1. Otherwise the exact, untrimmed,
            // case-sensitive string comparison decides between 1 and 0, so " 3" does not match
            // "3".
            if (value.Trim().Length == 0) return -1;
            if (value == compare)
                return 1;
            else
                return 0;
        }
        #endregion
    }
}
