/*
 * Computes one group code per care area from a single module's assessment answers, using fixed
 * rules over the answers' string values. Execute first resets every result through Clear. It then
 * derives two shared intermediates, a falls category string and a body mass index, and then runs
 * each area's calculation in turn, storing the return in the matching public property. The falls
 * and undernutrition areas read those intermediates rather than fields, so the intermediates must
 * be computed first, which the order inside Execute ensures. Every field is read through
 * cCommonMethods.GetFieldValidValue from the Module given to the constructor. Most areas return 0
 * when any field in their completeness check comes back empty, or when no rule matches.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement {
    /// <summary>
    /// Callers read the public long properties after Execute. A value of 0 is what Clear leaves and
    /// what most calculations return when inputs are incomplete or match no rule.
    /// </summary>
    public class cCalcGrouperIRRS_CAPS {
        /// <summary>
        /// Stores the module that every later field read uses and clears all results, so the
        /// properties read 0 before the first Execute.
        /// </summary>
        internal cCalcGrouperIRRS_CAPS(LORLANIX.ClassInterfaces.IModule module) {
            Module = module;
            Clear();
        }
        /// <summary>
        /// Source of all field values; set once here and read by every calculation in this class.
        /// </summary>
        IModule Module { get; set; }

        /// <summary>
        /// Falls category written by Calculate_T_FALLS: "0" to "3", or empty when the inputs are
        /// not numbers or match no case. It is read by Calculate_ActivitiesDailyLiving and
        /// Calculate_Falls.
        /// </summary>
        private string T_FALLS { get; set; }
        /// <summary>
        /// Body mass index written by Calculate_T_BMI, or 0 when it could not be derived or fell
        /// outside 5 to 70. It is read only by Calculate_Undernutrition.
        /// </summary>
        private double T_BMI { get; set; }

        /// <summary>
        /// Per-area results, each written once per Execute from the Calculate_ method of the same
        /// name.
        /// </summary>
        public long PhysicalActivitiesPromotion { get; set; }
        public long ActivitiesDailyLiving { get; set; }
        public long PhysicalRestraints { get; set; }
        public long CognitiveLoss { get; set; }
        public long Delirium { get; set; }
        public long Communication { get; set; }
        public long Mood { get; set; }
        public long Behaviour { get; set; }
        public long Activities { get; set; }
        public long SocialRelationship { get; set; }
        public long Falls { get; set; }
        public long Pain { get; set; }
        public long PressureUlcer { get; set; }
        public long CardioRespiratoryConditions { get; set; }
        public long Undernutrition { get; set; }
        public long Dehydration { get; set; }
        public long FeedingTube { get; set; }
        public long Prevention { get; set; }
        public long AppropriateMedications { get; set; }
        public long TobaccoAlcoholUse { get; set; }
        public long UrinaryIncontinence { get; set; }
        public long BowelConditions { get; set; }

        /// <summary>
        /// Clear runs first so that no result from an earlier call survives. T_FALLS and T_BMI are
        /// derived before any area calculation. The areas read only fields and those two
        /// intermediates, never each other's results, so their order among themselves does not
        /// change the outcome.
        /// </summary>
        public void Execute(LORLANIX.ClassInterfaces.IModule module) {
            Clear();
            Calculate_T_FALLS();
            Calculate_T_BMI();

            PhysicalActivitiesPromotion = Calculate_PhysicalActivitiesPromotion();
            ActivitiesDailyLiving = Calculate_ActivitiesDailyLiving();
            PhysicalRestraints = Calculate_PhysicalRestraints();
            CognitiveLoss = Calculate_CognitiveLoss();
            Delirium = Calculate_Delirium();
            Communication = Calculate_Communication();
            Mood = Calculate_Mood();
            Behaviour = Calculate_Behaviour();
            Activities = Calculate_Activities();
            SocialRelationship = Calculate_SocialRelationship();
            Falls = Calculate_Falls();
            Pain = Calculate_Pain();
            PressureUlcer = Calculate_PressureUlcer();
            CardioRespiratoryConditions = Calculate_CardioRespiratoryConditions();
            Undernutrition = Calculate_Undernutrition();
            Dehydration = Calculate_Dehydration();
            FeedingTube = Calculate_FeedingTube();
            Prevention = Calculate_Prevention();
            AppropriateMedications = Calculate_AppropriateMedications();
            TobaccoAlcoholUse = Calculate_TobaccoAlcoholUse();
            UrinaryIncontinence = Calculate_UrinaryIncontinence();
            BowelConditions = Calculate_BowelConditions();
        }

        /// <summary>
        /// Resets both intermediates and all 22 result properties.
        /// </summary>
        private void Clear() {
            T_FALLS = "";
            T_BMI = 0;

            PhysicalActivitiesPromotion = 0;
            ActivitiesDailyLiving = 0;
            PhysicalRestraints = 0;
            CognitiveLoss = 0;
            Delirium = 0;
            Communication = 0;
            Mood = 0;
            Behaviour = 0;
            Activities = 0;
            SocialRelationship = 0;
            Falls = 0;
            Pain = 0;
            PressureUlcer = 0;
            CardioRespiratoryConditions = 0;
            Undernutrition = 0;
            Dehydration = 0;
            FeedingTube = 0;
            Prevention = 0;
            AppropriateMedications = 0;
            TobaccoAlcoholUse = 0;
            UrinaryIncontinence = 0;
            BowelConditions = 0;
        }

        /// <summary>
        /// Combines two numeric answers into a category string. A Fall_12 of 0 gives "0" when
        /// Fall_MajorInjury is 0, and "1" when Fall_MajorInjury is 1 or 2. A Fall_12 of 1 gives "2"
        /// and a Fall_12 of 2 gives "3", whatever the other value. Other combinations, such as 0
        /// with 3 or a Fall_12 of 4, leave the empty string.
        /// </summary>
        private void Calculate_T_FALLS() {
            // Reset here as well, so an early return for non-numeric input leaves an empty
            // category rather than a stale one.
            T_FALLS = "";

            string FK702302 = cCommonMethods.GetFieldValidValue(Module, "FK702302", 1);
            string FK702303 = cCommonMethods.GetFieldValidValue(Module, "FK702303", 1);
            // Both answers must pass IsNumber before either is parsed. If one fails, the category
            // stays empty, and Calculate_Falls then returns 0.
            if (!cCommonMethods.IsNumber(FK702302) || !cCommonMethods.IsNumber(FK702303)) return;
            int Fall_12 = cCommonMethods.ParseInteger(FK702302);
            int Fall_MajorInjury = cCommonMethods.ParseInteger(FK702303);

            if (Fall_12 == 0) {
                if (Fall_MajorInjury == 0) T_FALLS = "0";
                else if (Fall_MajorInjury == 1 || Fall_MajorInjury == 2) T_FALLS = "1";
            } else if (Fall_12 == 1) T_FALLS = "2";
            else if (Fall_12 == 2) T_FALLS = "3";
        }

        /// <summary>
        /// Divides weight by the square of height scaled by 0.01. For example, 170 and 65 give 65 /
        /// (1.7 × 1.7) ≈ 22.49, which lies in range and is kept.
        /// </summary>
        private void Calculate_T_BMI() {
            T_BMI = 0;

            string Height = cCommonMethods.GetFieldValidValue(Module, "FK702502", 1);
            string Weight = cCommonMethods.GetFieldValidValue(Module, "FK702503", 1);
            if (!cCommonMethods.IsDecimal(Height) || !cCommonMethods.IsDecimal(Weight)) return;

            double dHeight = cCommonMethods.ParseDouble(Height);
            // A height of 0 divides by zero in double arithmetic and gives infinity or NaN rather
            // than an exception. Neither passes the range test below, so T_BMI stays 0.
            double BMI = cCommonMethods.ParseDouble(Weight) / Math.Pow(dHeight * 0.01, 2.0);

            // Values outside 5 to 70 are discarded, and T_BMI keeps 0, which
            // Calculate_Undernutrition treats as no usable BMI.
            if (BMI >= 5 && BMI <= 70) T_BMI = BMI;
        }

        /// <summary>
        /// Returns 337301 when VisualImpairment is below 2 and at least one of the other three
        /// answers matches its listed value, and 337300 otherwise. For example, VisualImpairment 1,
        /// SkinBreaks 3 and AbdominalPain 1 give 337301, while a VisualImpairment of 2 gives 337300
        /// whatever the rest.
        /// </summary>
        private long Calculate_PhysicalActivitiesPromotion() {
            string FK701807 = cCommonMethods.GetFieldValidValue(Module, "FK701807", 1);
            string FK701902 = cCommonMethods.GetFieldValidValue(Module, "FK701902", 1);
            string FK701952 = cCommonMethods.GetFieldValidValue(Module, "FK701952", 1);
            string FK701953 = cCommonMethods.GetFieldValidValue(Module, "FK701953", 1);
            // Only emptiness is checked here; the four strings are then parsed without a numeric
            // test.
            if (FK701807.Length == 0 || FK701902.Length == 0 || FK701952.Length == 0 || FK701953.Length == 0) return 0;

            int SkinBreaks = cCommonMethods.ParseInteger(FK701807);
            int VisualImpairment = cCommonMethods.ParseInteger(FK701902);
            int AbdominalPain = cCommonMethods.ParseInteger(FK701952);
            int Discomfort = cCommonMethods.ParseInteger(FK701953);

            if (VisualImpairment < 2 && (SkinBreaks == 0 || SkinBreaks == 1 || AbdominalPain == 1 || Discomfort == 1))
                return 337301;

            return 337300;
        }

        /// <summary>
        /// Counts listed answers into RateFactor and picks one of three codes. FK700902 equal to
        /// "5" gives 337310 at once. After the completeness check, Balance 1, NeedsToPass 6 or
        /// Thirst 0 also give 337310. Otherwise, Balance 0 with NeedsToPass below 6 and Thirst not
        /// 0 gives 337311 for a RateFactor of 0 or 1, and 337312 for 2 or more. A Balance other
        /// than 0 or 1 returns 0.
        /// </summary>
        private long Calculate_ActivitiesDailyLiving() {
            string FK701002 = cCommonMethods.GetFieldValidValue(Module, "FK701002", 1);
            string FK701004 = cCommonMethods.GetFieldValidValue(Module, "FK701004", 1);
            string FK701052 = cCommonMethods.GetFieldValidValue(Module, "FK701052", 1);
            string FK701053 = cCommonMethods.GetFieldValidValue(Module, "FK701053", 1);
            string FK702002 = cCommonMethods.GetFieldValidValue(Module, "FK702002", 1);
            string FK702102 = cCommonMethods.GetFieldValidValue(Module, "FK702102", 1);
            string FK702119 = cCommonMethods.GetFieldValidValue(Module, "FK702119", 1);
            string FK702423 = cCommonMethods.GetFieldValidValue(Module, "FK702423", 1);
            string FK702424 = cCommonMethods.GetFieldValidValue(Module, "FK702424", 1);
            string FK703103 = cCommonMethods.GetFieldValidValue(Module, "FK703103", 1);
            string FK703152 = cCommonMethods.GetFieldValidValue(Module, "FK703152", 1);
            string FK703657 = cCommonMethods.GetFieldValidValue(Module, "FK703657", 1);
            string FK703654 = cCommonMethods.GetFieldValidValue(Module, "FK703654", 1);

            // This test runs before the completeness check, so it applies even when every other
            // field is empty.
            if (cCommonMethods.GetFieldValidValue(Module, "FK700902", 1) == "5")
                return 337310;

            // FK703657 is not in this completeness check. When it is empty it is parsed here as it
            // stands, and it can decide the result below.
            if (FK701002.Length == 0 || FK701004.Length == 0 || FK701052.Length == 0 || FK701053.Length == 0 || FK702002.Length == 0 || FK702102.Length == 0 || FK702119.Length == 0 || FK702423.Length == 0 || FK702424.Length == 0 || FK703103.Length == 0 || FK703152.Length == 0 || FK703654.Length == 0) return 0;

            int Balance = cCommonMethods.ParseInteger(FK702424);
            // This local Falls hides the Falls property inside this method; the property is
            // neither read nor written here.
            int Falls = cCommonMethods.ParseInteger(FK703103);
            int Vomiting = cCommonMethods.ParseInteger(FK703152);
            int NeedsToPass = cCommonMethods.ParseInteger(FK703657);
            int Thirst = cCommonMethods.ParseInteger(FK703654);

            int RateFactor = 0;
            if (FK701002 == "2") RateFactor++;
            if (FK701004 == "2") RateFactor++;
            if (FK701052 == "1") RateFactor++;
            if (FK701053 == "0" || FK701053 == "2") RateFactor++;
            if (FK702002 == "0" || FK702002 == "2") RateFactor++;
            if (FK702102 == "1" || FK702102 == "2") RateFactor++;
            if (FK702119 == "1" || FK702119 == "2") RateFactor++;
            // T_FALLS is read here, so Calculate_T_FALLS must already have run; an empty category
            // adds nothing to the count.
            if (T_FALLS == "1" || T_FALLS == "2" || T_FALLS == "3") RateFactor++;
            if (FK702423 == "1") RateFactor++;

            if (Falls >= 1) RateFactor++;
            // Only a Vomiting value from 1 to 90 counts; 0 and anything above 90 add nothing.
            if (Vomiting >= 1 && Vomiting <= 90) RateFactor++;

            // Checked before the RateFactor split, so any one of these three answers wins
            // regardless of the count. For example, Balance 0, NeedsToPass 2, Thirst 3 and
            // RateFactor 2 skip this test and return 337312.
            if (Balance == 1 || NeedsToPass == 6 || Thirst == 0) 
                return 337310;

            if (Balance == 0 && NeedsToPass < 6 && Thirst != 0) {
                if (RateFactor <= 1) return 337311;
                else if (RateFactor >= 2) return 337312;
            }

            return 0;
        }

        /// <summary>
        /// Returns 337321 or 337322 only when all nested conditions hold: FK703183 or FK703184 is
        /// "1" to "5", FK700902 is "0" to "4", and FK702110 is "0". FK703654 of "4" to "6" then
        /// gives 337321, and "0" to "3" gives 337322. Any failed condition falls through to 337320.
        /// </summary>
        private long Calculate_PhysicalRestraints() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK702110 = cCommonMethods.GetFieldValidValue(Module, "FK702110", 1);
            string FK703183 = cCommonMethods.GetFieldValidValue(Module, "FK703183", 1);
            string FK703184 = cCommonMethods.GetFieldValidValue(Module, "FK703184", 1);
            string FK703654 = cCommonMethods.GetFieldValidValue(Module, "FK703654", 1);
            if (FK700902.Length == 0 || FK702110.Length == 0 || FK703183.Length == 0 || FK703184.Length == 0 || FK703654.Length == 0) return 0;
            // The nested ifs have no braces, so the else binds to the innermost if. A FK703654
            // outside "0" to "6" leaves the chain without returning and reaches 337320.
            if (FK703183 == "1" || FK703183 == "2" || FK703183 == "3" || FK703183 == "4" || FK703183 == "5" ||
                FK703184 == "1" || FK703184 == "2" || FK703184 == "3" || FK703184 == "4" || FK703184 == "5")
                if (FK700902 == "0" || FK700902 == "1" || FK700902 == "2" || FK700902 == "3" || FK700902 == "4")
                    if (FK702110 == "0")
                        if (FK703654 == "4" || FK703654 == "5" || FK703654 == "6") return 337321;
                        else if (FK703654 == "0" || FK703654 == "1" || FK703654 == "2" || FK703654 == "3") return 337322;
            return 337320;
        }

        /// <summary>
        /// FK700902 of "5" returns 337330 before the completeness check. Otherwise, RateFactor
        /// counts fourteen listed answers, but the count only decides the result when NeedsToPass
        /// is below 3: then 2 or more gives 337332, and fewer gives 337330. A NeedsToPass of 3 or
        /// more gives 337330 whatever the count.
        /// </summary>
        private long Calculate_CognitiveLoss() {
            string FK701002 = cCommonMethods.GetFieldValidValue(Module, "FK701002", 1);
            string FK701003 = cCommonMethods.GetFieldValidValue(Module, "FK701003", 1);
            string FK701004 = cCommonMethods.GetFieldValidValue(Module, "FK701004", 1);
            string FK701052 = cCommonMethods.GetFieldValidValue(Module, "FK701052", 1);
            string FK701053 = cCommonMethods.GetFieldValidValue(Module, "FK701053", 1);
            string FK701102 = cCommonMethods.GetFieldValidValue(Module, "FK701102", 1);
            string FK701103 = cCommonMethods.GetFieldValidValue(Module, "FK701103", 1);
            string FK701306 = cCommonMethods.GetFieldValidValue(Module, "FK701306", 1);
            string FK701309 = cCommonMethods.GetFieldValidValue(Module, "FK701309", 1);
            string FK701402 = cCommonMethods.GetFieldValidValue(Module, "FK701402", 1);
            string FK701404 = cCommonMethods.GetFieldValidValue(Module, "FK701404", 1);
            string FK702104 = cCommonMethods.GetFieldValidValue(Module, "FK702104", 1);
            string FK702105 = cCommonMethods.GetFieldValidValue(Module, "FK702105", 1);
            string FK702424 = cCommonMethods.GetFieldValidValue(Module, "FK702424", 1);
            string FK703657 = cCommonMethods.GetFieldValidValue(Module, "FK703657", 1);

            if (cCommonMethods.GetFieldValidValue(Module, "FK700902", 1) == "5")
                return 337330;

            if (FK701002.Length == 0 || FK701003.Length == 0 || FK701004.Length == 0 || FK701052.Length == 0 || FK701053.Length == 0 || FK701102.Length == 0 || FK701103.Length == 0 || FK701306.Length == 0 || FK701309.Length == 0 || FK701402.Length == 0 || FK701404.Length == 0 || FK702104.Length == 0 || FK702105.Length == 0 || FK702424.Length == 0 || FK703657.Length == 0) return 0;

            int NeedsToPass = cCommonMethods.ParseInteger(FK703657);

            int RateFactor = 0;
            if (FK701002 == "2") RateFactor++;
            if (FK701004 == "2") RateFactor++;
            if (FK701003 == "2") RateFactor++;
            if (FK701052 == "1") RateFactor++;
            if (FK701053 == "2") RateFactor++;
            if (FK701102 == "3" || FK701102 == "4") RateFactor++;
            if (FK701103 == "3" || FK701103 == "4") RateFactor++;
            if (FK701306 == "3") RateFactor++;
            if (FK701309 == "3") RateFactor++;
            if (FK701402 == "1" || FK701402 == "2" || FK701402 == "3") RateFactor++;
            if (FK701404 == "1" || FK701404 == "2" || FK701404 == "3") RateFactor++;
            if (FK702104 == "1" || FK702104 == "2" || FK702104 == "3") RateFactor++;
            if (FK702105 == "1" || FK702105 == "2" || FK702105 == "3") RateFactor++;
            if (FK702424 == "1") RateFactor++;

            // For example, NeedsToPass 1 with FK701002 "2" and FK702424 "1" makes RateFactor 2 and
            // returns 337332. The same answers with NeedsToPass 3 return 337330.
            if (NeedsToPass >= 3) return 337330;
            else if (NeedsToPass < 3) {
                if (RateFactor < 2) return 337330;
                else if (RateFactor >= 2) return 337332;
            }

            return 0;
        }

        /// <summary>
        /// Returns 337341 when any of four answers takes its listed value, 337340 when none does,
        /// and 0 when any is empty. The same four tests also feed the counts in
        /// Calculate_CognitiveLoss, Calculate_Dehydration and Calculate_BowelConditions.
        /// </summary>
        private long Calculate_Delirium() {
            string FK701002 = cCommonMethods.GetFieldValidValue(Module, "FK701002", 1);
            string FK701003 = cCommonMethods.GetFieldValidValue(Module, "FK701003", 1);
            string FK701004 = cCommonMethods.GetFieldValidValue(Module, "FK701004", 1);
            string FK701052 = cCommonMethods.GetFieldValidValue(Module, "FK701052", 1);

            if (FK701002.Length == 0 || FK701003.Length == 0 || FK701004.Length == 0 || FK701052.Length == 0) return 0;

            if (FK701002 == "2" || FK701003 == "2" || FK701004 == "2" || FK701052 == "1") return 337341;

            return 337340;
        }

        /// <summary>
        /// Builds the score SS8 from two parsed answers, each lowered by one when it is 2 or more.
        /// So 0 stays 0, 1 and 2 both become 1, and 3 becomes 2. The band of FK700902 then decides
        /// which SS8 range maps to which code.
        /// </summary>
        private long Calculate_Communication() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701102 = cCommonMethods.GetFieldValidValue(Module, "FK701102", 1);
            string FK701103 = cCommonMethods.GetFieldValidValue(Module, "FK701103", 1);

            if (FK700902.Length == 0 || FK701102.Length == 0 || FK701103.Length == 0) return 0;

            int Hearing = cCommonMethods.ParseInteger(FK701102);
            int Understanding = cCommonMethods.ParseInteger(FK701103);

            int SS8_Hearing = Hearing;
            if (Hearing >= 2) SS8_Hearing = Hearing - 1;

            int SS8_Understanding = Understanding;
            if (Understanding >= 2) SS8_Understanding = Understanding - 1;

            // For example, Hearing 3 and Understanding 2 give 2 + 1 = 3. With FK700902 "2" that
            // returns 337350, with "0" it returns 337351, and with "4" it returns 337352.
            int SS8 = SS8_Hearing + SS8_Understanding;

            // An SS8 outside 0 to 6, or a FK700902 outside "0" to "4", reaches one of the returns
            // of 0.
            if (FK700902 == "0" || FK700902 == "1") {
                if (SS8 == 0 || SS8 == 1) return 337350;
                else if (SS8 == 2 || SS8 == 3 || SS8 == 4 || SS8 == 5 || SS8 == 6) return 337351;
            }
            else if (FK700902 == "2" || FK700902 == "3") {
                if (SS8 == 0 || SS8 == 1) return 337352;
                else if (SS8 == 2 || SS8 == 3) return 337350;
                else if (SS8 == 4 || SS8 == 5 || SS8 == 6) return 337351;
            }
            else if (FK700902 == "4") {
                if (SS8 == 0 || SS8 == 1 || SS8 == 2 || SS8 == 3) return 337352;
                else if (SS8 == 4 || SS8 == 5 || SS8 == 6) return 337350;
            }
            else if (FK700902 == "5")
                return 0;

            return 0;
        }

        /// <summary>
        /// Depression 0 gives 337360, 1 or 2 gives 337361, and 3 or more gives 337362. A negative
        /// parse result matches none and returns 0.
        /// </summary>
        private long Calculate_Mood() {
            string FK703660 = cCommonMethods.GetFieldValidValue(Module, "FK703660", 1);
            if (FK703660.Length == 0) return 0;

            int Depression = cCommonMethods.ParseInteger(FK703660);

            if (Depression == 0) return 337360;
            else if (Depression == 1 || Depression == 2) return 337361;
            else if (Depression >= 3) return 337362;

            return 0;
        }

        /// <summary>
        /// CHART takes the larger of the FK701405 and FK701406 values. CHART_1 counts answers equal
        /// to "2" across four fields plus CHART, and CHART_2 counts answers equal to "3". Any "3"
        /// gives 337372, otherwise any "2" gives 337371, and otherwise the result is 337370.
        /// </summary>
        private long Calculate_Behaviour() {
            string FK701402 = cCommonMethods.GetFieldValidValue(Module, "FK701402", 1);
            string FK701403 = cCommonMethods.GetFieldValidValue(Module, "FK701403", 1);
            string FK701404 = cCommonMethods.GetFieldValidValue(Module, "FK701404", 1);
            string FK701405 = cCommonMethods.GetFieldValidValue(Module, "FK701405", 1);
            string FK701407 = cCommonMethods.GetFieldValidValue(Module, "FK701407", 1);
            string FK701406 = cCommonMethods.GetFieldValidValue(Module, "FK701406", 1);

            if (FK701402.Length == 0 || FK701403.Length == 0 || FK701404.Length == 0 || FK701405.Length == 0 || FK701407.Length == 0 || FK701406.Length == 0) return 0;

            int WanderingDangerous = cCommonMethods.ParseInteger(FK701405);
            int DisruptiveSocialVisits = cCommonMethods.ParseInteger(FK701406);
            int CHART = 0;

            // Equivalent to Math.Max of the two; for 1 and 3, CHART is 3, which adds to CHART_2
            // only.
            if (DisruptiveSocialVisits <= WanderingDangerous) CHART = WanderingDangerous;
            else if (DisruptiveSocialVisits > WanderingDangerous) CHART = DisruptiveSocialVisits;

            int CHART_1 = 0;
            if (FK701402 == "2") CHART_1++;
            if (FK701403 == "2") CHART_1++;
            if (FK701404 == "2") CHART_1++;
            if (FK701407 == "2") CHART_1++;
            if (CHART == 2) CHART_1++;

            int CHART_2 = 0;
            if (FK701402 == "3") CHART_2++;
            if (FK701403 == "3") CHART_2++;
            if (FK701404 == "3") CHART_2++;
            if (FK701407 == "3") CHART_2++;
            if (CHART == 3) CHART_2++;

            // For example, FK701402 "2" and FK701404 "3" give CHART_1 1 and CHART_2 1. This test
            // fails because CHART_2 is not 0, and 337372 follows.
            if (CHART_1 > 0 && CHART_2 == 0) return 337371;
            if (CHART_2 > 0) return 337372;

            return 337370;
        }

        /// <summary>
        /// Unable counts five listed answers. 337381 needs FK700902 parsed below 4, FK702702 parsed
        /// below 3, and at least two of those answers; otherwise the result is 337380.
        /// </summary>
        private long Calculate_Activities() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701310 = cCommonMethods.GetFieldValidValue(Module, "FK701310", 1);
            string FK701311 = cCommonMethods.GetFieldValidValue(Module, "FK701311", 1);
            string FK701552 = cCommonMethods.GetFieldValidValue(Module, "FK701552", 1);
            string FK701553 = cCommonMethods.GetFieldValidValue(Module, "FK701553", 1);
            string FK701556 = cCommonMethods.GetFieldValidValue(Module, "FK701556", 1);
            string FK702702 = cCommonMethods.GetFieldValidValue(Module, "FK702702", 1);

            if (FK700902.Length == 0 || FK701310.Length == 0 || FK701311.Length == 0 || FK701552.Length == 0 || FK701553.Length == 0 || FK701556.Length == 0 || FK702702.Length == 0) return 0;

            int Communication = cCommonMethods.ParseInteger(FK700902);
            int Walk = cCommonMethods.ParseInteger(FK702702);

            int Unable = 0;
            if (FK701310 == "1" || FK701310 == "2" || FK701310 == "3") Unable++;
            if (FK701311 == "1" || FK701311 == "2" || FK701311 == "3") Unable++;
            if (FK701552 == "0") Unable++;
            if (FK701553 == "0") Unable++;
            if (FK701556 == "0") Unable++;

            // For example, Communication 2, Walk 1, FK701310 "2" and FK701552 "0" make Unable 2
            // and return 337381. The same answers with Walk 3 return 337380.
            if (Communication < 4 && Walk < 3 && Unable >= 2) return 337381;

            return 337380;
        }

        /// <summary>
        /// Returns 337391 only when FK701103 and FK703657 both parse to 3 or less and FK701606
        /// parses to 1. Otherwise it returns 337390, or 0 if a field is empty.
        /// </summary>
        private long Calculate_SocialRelationship() {
            string FK701103 = cCommonMethods.GetFieldValidValue(Module, "FK701103", 1);
            string FK701606 = cCommonMethods.GetFieldValidValue(Module, "FK701606", 1);
            string FK703657 = cCommonMethods.GetFieldValidValue(Module, "FK703657", 1);

            // The parsed values are used only after the check below confirms that all three
            // strings are non-empty.
            int SPMSQ = cCommonMethods.ParseInteger(FK701103);
            int SocialRelationships = cCommonMethods.ParseInteger(FK701606);
            int NeedsToPass = cCommonMethods.ParseInteger(FK703657);

            if (FK701103.Length == 0 || FK701606.Length == 0 || FK703657.Length == 0) return 0;

            if (SPMSQ <= 3 && NeedsToPass <= 3 && SocialRelationships == 1)
                return 337391;

            return 337390;
        }
        
        /// <summary>
        /// Maps T_FALLS straight to a code: "0" gives 337400, "1" or "2" gives 337401, "3" gives
        /// 337402, and the empty category gives 0. It reads no fields, so it depends on
        /// Calculate_T_FALLS having run in the same Execute.
        /// </summary>
        private long Calculate_Falls() {
            if (T_FALLS == "0") return 337400;
            else if (T_FALLS == "1" || T_FALLS == "2") return 337401;
            else if (T_FALLS == "3") return 337402;

            return 0;
        }

        /// <summary>
        /// There is no completeness check here. FK702413 of "3" or "4" gives 337412 whatever
        /// FK702412 holds. An empty FK702413, or one made only of spaces (which Trim reduces to
        /// empty), is treated like "0" and gives 337410.
        /// </summary>
        private long Calculate_Pain() {
            string FK702412 = cCommonMethods.GetFieldValidValue(Module, "FK702412", 1);
            string FK702413 = cCommonMethods.GetFieldValidValue(Module, "FK702413", 1);

            if (FK702413 == "3" || FK702413 == "4")
                return 337412;

            // For FK702413 "1" or "2", FK702412 "3" gives 337411, "2" gives 337410, and any other
            // value, including empty, returns 0.
            if (FK702413 == "1" || FK702413 == "2") {
                if (FK702412 == "3")
                    return 337411;
                else if (FK702412 == "2")
                    return 337410;
            }
            else if (FK702413 == "0" || FK702413.Trim().Length == 0)
                return 337410;

            return 0;
        }

        /// <summary>
        /// Branches on the parsed ulcer count: more than 1 gives 337421, exactly 1 gives 337422,
        /// and a negative count gives 0. A count of 0 gives 337423 only when FK701810 or FK701808
        /// is "6" or "8" and one of the listed values appears in the other four fields; otherwise
        /// it gives 337420.
        /// </summary>
        private long Calculate_PressureUlcer() {
            string FK701808 = cCommonMethods.GetFieldValidValue(Module, "FK701808", 1);
            string FK701810 = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            string FK702053 = cCommonMethods.GetFieldValidValue(Module, "FK702053", 1);
            string FK702602 = cCommonMethods.GetFieldValidValue(Module, "FK702602", 1);
            string FK702603 = cCommonMethods.GetFieldValidValue(Module, "FK702603", 1);
            string FK702604 = cCommonMethods.GetFieldValidValue(Module, "FK702604", 1);
            string FK703042 = cCommonMethods.GetFieldValidValue(Module, "FK703042", 1);

            if (FK701808.Length == 0 || FK701810.Length == 0 || FK702053.Length == 0 || FK702602.Length == 0 || FK702603.Length == 0 || FK702604.Length == 0 || FK703042.Length == 0)
                return 0;

            int NumberOfPressureUlcers = cCommonMethods.ParseInteger(FK702602);

            if (NumberOfPressureUlcers == 0) {
                // For example, a count of 0 with FK701808 "8" and FK703042 "3" returns 337423. A
                // count of 0 with FK701808 "8" but no match in the second group returns 337420.
                if ((FK701810 == "6" || FK701810 == "8" || FK701808 == "6" || FK701808 == "8") && (FK702053 == "2" || FK702603 == "1" || FK702604 == "1" || FK703042 == "2" || FK703042 == "3"))
                    return 337423;
                else
                    return 337420;
            }
            else if (NumberOfPressureUlcers == 1)
                return 337422;
            else if (NumberOfPressureUlcers > 1)
                return 337421;

            return 0;
        }

        private long Calculate_CardioRespiratoryConditions() {
            // Heart Failure
            string FK702314 = cCommonMethods.GetFieldValidValue(Module, "FK702314", 1);
            // Ischaemic Heart Disease (Angina, Ischaemaic Heart Disease, Ischaemaic Heart Disease) 
            string FK702322 = cCommonMethods.GetFieldValidValue(Module, "FK702322", 1);
            // Lung Disease (COPD, Chronic Emphysema, Chronic Bronchitis, Asthma) 
            string FK702402 = cCommonMethods.GetFieldValidValue(Module, "FK702402", 1);

            // Parsing happens before the emptiness check, but the parsed values are used only once
            // all three strings are present.
            int HeartFailure = cCommonMethods.ParseInteger(FK702314);
            int IschaemicHD = cCommonMethods.ParseInteger(FK702322);
            int LungDisease = cCommonMethods.ParseInteger(FK702402);

            if (FK702314.Length == 0 || FK702322.Length == 0 || FK702402.Length == 0)
                return 0;

            // Any one of the three answers above 0 is enough for 337431; all three at 0 or below
            // give 337430.
            if (IschaemicHD > 0 || HeartFailure > 0 || LungDisease > 0)
                return 337431;
            else
                return 337430;
        }

        /// <summary>
        /// Reads T_BMI, so Calculate_T_BMI must already have run. A BMI of 22 or more, or FK702424
        /// "1", gives 337440. From 19 up to 22 gives 337441, and from 5 up to 19 gives 337442. A
        /// T_BMI of 0 with FK702424 not "1" returns 0. For example, T_BMI 18.2 returns 337442
        /// unless FK702424 is "1".
        /// </summary>
        private long Calculate_Undernutrition() {
            string FK702424 = cCommonMethods.GetFieldValidValue(Module, "FK702424", 1);

            // The FK702424 test sits in the first condition, so it overrides every BMI band,
            // including a missing BMI.
            if (T_BMI >= 22 || FK702424 == "1")
                return 337440;
            if (T_BMI >= 19 && T_BMI < 22)
                return 337441;
            if (T_BMI >= 5 && T_BMI < 19)
                return 337442;

            return 0;
        }

        /// <summary>
        /// Risk counts listed answers across ten fields. It only chooses between two codes when
        /// FK702514 or FK702513 is "1": Risk 0 gives 337451, and more gives 337452. Without either
        /// of those answers, the result is 337450.
        /// </summary>
        private long Calculate_Dehydration() {
            string FK701002 = cCommonMethods.GetFieldValidValue(Module, "FK701002", 1);
            string FK701003 = cCommonMethods.GetFieldValidValue(Module, "FK701003", 1);
            string FK701004 = cCommonMethods.GetFieldValidValue(Module, "FK701004", 1);
            string FK701052 = cCommonMethods.GetFieldValidValue(Module, "FK701052", 1);

            string FK702314 = cCommonMethods.GetFieldValidValue(Module, "FK702314", 1);
            string FK702353 = cCommonMethods.GetFieldValidValue(Module, "FK702353", 1);
            string FK702354 = cCommonMethods.GetFieldValidValue(Module, "FK702354", 1);
            string FK702355 = cCommonMethods.GetFieldValidValue(Module, "FK702355", 1);
            string FK702373 = cCommonMethods.GetFieldValidValue(Module, "FK702373", 1);

            string FK702512 = cCommonMethods.GetFieldValidValue(Module, "FK702512", 1);
            string FK702514 = cCommonMethods.GetFieldValidValue(Module, "FK702514", 1);
            string FK702513 = cCommonMethods.GetFieldValidValue(Module, "FK702513", 1);

            // FK701002, FK701003, FK701004 and FK701052 are not in this check; when they are
            // empty, they simply add nothing to Risk.
            if (FK702314.Length == 0 || FK702353.Length == 0 || FK702354.Length == 0 || FK702355.Length == 0 || FK702373.Length == 0 || FK702512.Length == 0 || FK702514.Length == 0 || FK702513.Length == 0)
                return 0;

            int Risk = 0;
            if (FK701002 == "2") Risk++;
            if (FK701003 == "2") Risk++;
            if (FK701004 == "2") Risk++;
            if (FK701052 == "1") Risk++;

            if (FK702314 == "1" || FK702314 == "2" || FK702314 == "3" || FK702314 == "4") Risk++;
            if (FK702353 == "1" || FK702353 == "2" || FK702353 == "3" || FK702353 == "4") Risk++;
            if (FK702354 == "1" || FK702354 == "2" || FK702354 == "3" || FK702354 == "4") Risk++;
            if (FK702355 == "1" || FK702355 == "2" || FK702355 == "3" || FK702355 == "4") Risk++;
            if (FK702373 == "1" || FK702373 == "2" || FK702373 == "3" || FK702373 == "4") Risk++;
            if (FK702512 == "1") Risk++;

            // For example, FK702513 "1" with FK702314 "2" and no other match makes Risk 1 and
            // returns 337452.
            if (FK702514 == "1" || FK702513 == "1") {
                if (Risk == 0)
                    return 337451;
                else if (Risk > 0)
                    return 337452;
            }

            return 337450;  // All Other
        }

        /// <summary>
        /// There is no completeness check here. FK702532 of "5" or "7" picks a code by FK700902:
        /// "4" or "5" gives 337461, and "0" to "3" gives 337462. The other listed FK702532 values
        /// give 337460. An empty FK702532, or "5" or "7" with FK700902 outside "0" to "5", returns
        /// 0.
        /// </summary>
        private long Calculate_FeedingTube() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK702532 = cCommonMethods.GetFieldValidValue(Module, "FK702532", 1);

            if (FK702532 == "0" || FK702532 == "1" || FK702532 == "2" ||
                FK702532 == "3" || FK702532 == "4" || FK702532 == "6" ||
                FK702532 == "8" || FK702532 == "9") return 337460;

            if (FK702532 == "5" || FK702532 == "7") {
                if (FK700902 == "4" || FK700902 == "5")
                    return 337461;

                if (FK700902 == "0" || FK700902 == "1" || FK700902 == "2" || FK700902 == "3")
                    return 337462;
            }
            
            return 0;
        }

        /// <summary>
        /// Returns 0 for every input, so Prevention always ends Execute at 0.
        /// </summary>
        private long Calculate_Prevention() {
            return 0;
        }

        /// <summary>
        /// PoseRisk counts five condition answers. FK702402 counts for "1" to "3", while the three
        /// before it count for "2" to "4", and FK702432 counts only for "3". An AppropriateAG of 8
        /// or less gives 337480 whatever PoseRisk is; 9 or more needs a PoseRisk of 2 or more for
        /// 337481.
        /// </summary>
        private long Calculate_AppropriateMedications() {
            // ANTIPSYCHOTIC AND/OR BENZODIAZEPINE INPUT DATA
            string FK702903 = cCommonMethods.GetFieldValidValue(Module, "FK702903", 1);
            string FK702314 = cCommonMethods.GetFieldValidValue(Module, "FK702314", 1); // Heart Failure
            string FK702322 = cCommonMethods.GetFieldValidValue(Module, "FK702322", 1); // Ischaemaic Heart Disease (Angina, Ischaemaic Heart Disease, Ischaemaic Heart Disease) 
            string FK702376 = cCommonMethods.GetFieldValidValue(Module, "FK702376", 1); // Osteoporosis 
            string FK702402 = cCommonMethods.GetFieldValidValue(Module, "FK702402", 1); // Lung Disease (COPD, Chronic Emphysema, Chronic Bronchitis, Asthma) 
            string FK702432 = cCommonMethods.GetFieldValidValue(Module, "FK702432", 1); // Epilepsy Seizures

            int AppropriateAG = cCommonMethods.ParseInteger(FK702903);
            // Continue if data entry is complete.
            if (FK702903.Length == 0 || FK702314.Length == 0 || FK702322.Length == 0 || FK702376.Length == 0 || FK702402.Length == 0 || FK702432.Length == 0)
                return 0;

            int PoseRisk = 0;

            if (FK702314 == "2" || FK702314 == "3" || FK702314 == "4")
                PoseRisk++; // Heart Failure

            if (FK702322 == "2" || FK702322 == "3" || FK702322 == "4")
                PoseRisk++; // Ischaemaic Heart Disease (Angina, Ischaemaic Heart Disease, Ischaemaic Heart Disease) 

            if (FK702376 == "2" || FK702376 == "3" || FK702376 == "4")
                PoseRisk++; // Osteoporosis

            if (FK702402 == "1" || FK702402 == "2" || FK702402 == "3")
                PoseRisk++; // Lung Disease (COPD, Chronic Emphysema, Chronic Bronchitis, Asthma) 

            if (FK702432 == "3")
                PoseRisk++; // Epilepsy Seizures

            // For example, AppropriateAG 10 with FK702314 "3" and FK702376 "2" makes PoseRisk 2
            // and returns 337481. With only one of those two answers, it returns 337480.
            if (AppropriateAG <= 8)
                return 337480;
            if (AppropriateAG >= 9) {
                if (PoseRisk < 2)
                    return 337480;
                if (PoseRisk >= 2)
                    return 337481;
            }
            return 0;
        }

        /// <summary>
        /// Returns 337491 when FK702452 is "1" or "2" or FK702453 is "3", returns 337490 otherwise,
        /// and returns 0 if either answer is empty.
        /// </summary>
        private long Calculate_TobaccoAlcoholUse() {
            ///////////////////////////////////////////////////////////////////////////////////////
            // TOBACCO AND ALCOHOL INPUT DATA
            string FK702452 = cCommonMethods.GetFieldValidValue(Module, "FK702452", 1); // Aged Care Specific Admission Tobacco Use
            string FK702453 = cCommonMethods.GetFieldValidValue(Module, "FK702453", 1); // Aged Care Specific Admission Alcohol Use
            // Continue if data entry is complete.
            if (FK702452.Length == 0 || FK702453.Length == 0)
                return 0;
            if (FK702452 == "1" || FK702452 == "2" || FK702453 == "3")
                return 337491;

            return 337490;
        }

        /// <summary>
        /// FK700902 decides first: "4" or "5" gives 337500. For "0" to "3", FK702052 of "0" or "1"
        /// gives 337501. For the other listed FK702052 values, the result is 337502 unless all of
        /// these hold: FK700902 is "0" or "1", FK701806 parses below 4, and FK703052 is "0" or "1"
        /// or Risk is at least 1; in that case it is 337503. Anything else returns 0.
        /// </summary>
        private long Calculate_UrinaryIncontinence() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701806 = cCommonMethods.GetFieldValidValue(Module, "FK701806", 1);
            string FK702002 = cCommonMethods.GetFieldValidValue(Module, "FK702002", 1);
            string FK702052 = cCommonMethods.GetFieldValidValue(Module, "FK702052", 1);
            string FK702053 = cCommonMethods.GetFieldValidValue(Module, "FK702053", 1);
            string FK702102 = cCommonMethods.GetFieldValidValue(Module, "FK702102", 1);
            string FK702119 = cCommonMethods.GetFieldValidValue(Module, "FK702119", 1);
            string FK702354 = cCommonMethods.GetFieldValidValue(Module, "FK702354", 1);
            string FK703052 = cCommonMethods.GetFieldValidValue(Module, "FK703052", 1);

            int UrinaryIncontinence = cCommonMethods.ParseInteger(FK701806);

            if (FK700902.Length == 0 || FK701806.Length == 0 || FK702002.Length == 0 || FK702052.Length == 0 || FK702053.Length == 0 || FK702102.Length == 0 || FK702119.Length == 0 || FK702354.Length == 0 || FK703052.Length == 0)
                return 0;

            // Risk counts five listed answers and is consulted only on the path that can lead to
            // 337503.
            int Risk = 0;
            if (FK702002 == "2")
                Risk++;

            if (FK702102 == "1" || FK702102 == "2" || FK702102 == "3")
                Risk++;

            if (FK702119 == "1" || FK702119 == "2" || FK702119 == "3")
                Risk++;

            if (FK702354 == "1" || FK702354 == "2" || FK702354 == "3" || FK702354 == "4")
                Risk++;

            if (FK702053 == "2")
                Risk++;

            if (FK700902 == "4" || FK700902 == "5")
                return 337500;

            if (FK700902 == "0" || FK700902 == "1" || FK700902 == "2" || FK700902 == "3") {
                if (FK702052 == "0" || FK702052 == "1")
                    return 337501;
                if (FK702052 == "2" || FK702052 == "3" || FK702052 == "4" || FK702052 == "5" || FK702052 == "8") {
                    if (FK700902 == "0" || FK700902 == "1") {
                        if (UrinaryIncontinence < 4) {
                            // For example, FK700902 "1", FK702052 "3", UrinaryIncontinence 2,
                            // FK703052 "4" and FK702002 "2" make Risk 1 and return 337503. With
                            // FK700902 "2", the same answers return 337502.
                            if (FK703052 == "0" || FK703052 == "1" || Risk >= 1)
                                return 337503;
                        }
                    }
                    return 337502;
                }
            }

            return 0;
        }

        /// <summary>
        /// Constipation counts eight listed answers, and Risk_1 counts five others. More than one
        /// constipation answer with FK702054 "0" to "4" gives 337511. At most one constipation
        /// answer with Risk_1 above 1 and FK702054 in its own list gives 337512. Everything else
        /// gives 337510, including two or more constipation answers with any other FK702054.
        /// </summary>
        private long Calculate_BowelConditions() {
            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701002 = cCommonMethods.GetFieldValidValue(Module, "FK701002", 1);
            string FK701003 = cCommonMethods.GetFieldValidValue(Module, "FK701003", 1);
            string FK701004 = cCommonMethods.GetFieldValidValue(Module, "FK701004", 1);
            string FK701052 = cCommonMethods.GetFieldValidValue(Module, "FK701052", 1);
            string FK701809 = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);
            string FK701810 = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            string FK701811 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);
            string FK701953 = cCommonMethods.GetFieldValidValue(Module, "FK701953", 1);
            string FK702052 = cCommonMethods.GetFieldValidValue(Module, "FK702052", 1);
            string FK702054 = cCommonMethods.GetFieldValidValue(Module, "FK702054", 1);
            string FK702102 = cCommonMethods.GetFieldValidValue(Module, "FK702102", 1);
            string FK702119 = cCommonMethods.GetFieldValidValue(Module, "FK702119", 1);

            if (FK700902.Length == 0 || FK701002.Length == 0 || FK701003.Length == 0 || FK701004.Length == 0 || FK701052.Length == 0 || FK701809.Length == 0 || FK701810.Length == 0 || FK701811.Length == 0 || FK701953.Length == 0 || FK702052.Length == 0 || FK702054.Length == 0 || FK702102.Length == 0 || FK702119.Length == 0)
                return 0;

            int Risk_1 = 0;
            if (FK701809 == "0" || FK701809 == "1" || FK701809 == "2" || FK701809 == "3")
                Risk_1++;
            if (FK701953 == "1")
                Risk_1++;
            if (FK702052 == "0" || FK702052 == "1" || FK702052 == "2")
                Risk_1++;
            if (FK702102 == "1" || FK702102 == "2" || FK702102 == "3")
                Risk_1++;
            if (FK702119 == "1" || FK702119 == "2" || FK702119 == "3")
                Risk_1++;

            int Constipation = 0;
            if (FK700902 == "4")
                Constipation++;
            if (FK701002 == "2")
                Constipation++;
            if (FK701003 == "2")
                Constipation++;
            if (FK701004 == "2")
                Constipation++;
            if (FK701052 == "1")
                Constipation++;
            if (FK701810 == "6" || FK701810 == "8")
                Constipation++;
            if (FK701811 == "2" || FK701811 == "3" || FK701811 == "4" || FK701811 == "5" || FK701811 == "6")
                Constipation++;
            // FK702052 feeds both counts, but with different values, so a single answer adds to at
            // most one of them.
            if (FK702052 == "5")
                Constipation++;

            if (Constipation > 1) {
                if (FK702054 == "0" || FK702054 == "1" || FK702054 == "2" || FK702054 == "3" || FK702054 == "4")
                    return 337511;
            }

            // For example, Constipation 1 with FK701953 "1" and FK702102 "2" makes Risk_1 2.
            // FK702054 "3" then returns 337512, while FK702054 "0" returns 337510 because "0" is
            // not in this list.
            if (Constipation < 2 && Risk_1 > 1) {
                if (FK702054 == "2" || FK702054 == "3" || FK702054 == "4" || FK702054 == "5" || FK702054 == "8")
                    return 337512;
            }

            return 337510;
        }
    }
}
