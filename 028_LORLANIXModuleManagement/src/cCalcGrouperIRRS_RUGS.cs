/*
 * Computes a resident's RUG grouping from assessment fields read through Module. Execute clears
 * all state, runs the Set_ methods in a fixed order to turn raw field codes into private x_ scores
 * and flags, then runs the Calc_ methods from special rehabilitation down to reduced physical
 * function. Each Calc_ method picks a group index from those flags and the ADL sum and passes it,
 * with the record's fiscal year and a category label, to cSetIRRS_RUGS.Execute. The results then
 * compete by numeric CMI for two ranked slots (CMI_1/RUG_1 and CMI_2/RUG_2), and each
 * non-rehabilitation category's own RUG and CMI are also kept in its public properties.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using EO = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement {
    public class cCalcGrouperIRRS_RUGS {
		#region constructors
		/// <summary>
		/// Only code inside this assembly can create the grouper; the module is stored once and
		/// every later field read goes through it, and Clear puts all scores and outputs into their
		/// empty state before any Execute call.
		/// </summary>
		internal cCalcGrouperIRRS_RUGS(IModule module) {
            Module = module;
            Clear();
        }
		#endregion

		#region Properties
        /// <summary>
        /// Source of every field value read by the Set_ and Calc_ methods, and of the fiscal year
        /// passed to cSetIRRS_RUGS.Execute.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// The x_ members are intermediate scores and 0/1 flags; each is written by its own Set_
        /// method during Execute and read by later Set_ methods or by the Calc_ methods, so none of
        /// them is meaningful before Execute has run.
        /// </summary>
        private int x_bedmb { get; set; }
        private int x_trans { get; set; }
        private int x_toilt { get; set; }
        private int x_intake { get; set; }
        private int x_eatng { get; set; }
        private int x_adlsum { get; set; }
        private int x_th_min { get; set; }
        private int x_th_day { get; set; }
        private int x_th_ty3 { get; set; }
        private int x_th_ty5 { get; set; }
        private int x_nrehab { get; set; }
        private int x_reh_u { get; set; }
        private int x_reh_v { get; set; }
        private int x_reh_h { get; set; }
        private int x_reh_m { get; set; }
        private int x_reh_l { get; set; }
        private int x_ext { get; set; }
        private int x_cpal { get; set; }
        private int x_sept { get; set; }
        private int x_spec { get; set; }
        private int x_coma { get; set; }
        private int x_clin { get; set; }
        private int x_impair { get; set; }
        private int x_depres { get; set; }
        private int x_behav { get; set; }

        /// <summary>
        /// Ranked result slots: slot 1 holds the group with the highest numeric CMI seen so far,
        /// slot 2 the best one below it; the ID, code, CMI and description of a slot are always
        /// written together.
        /// </summary>
        public string CMI_1 { get; set; }
        public long RUG_ID_1 { get; set; }
        public string RUG_1 { get; set; }
        public string RUG_Desc1 { get; set; }
        public string CMI_2 { get; set; }
        public long RUG_ID_2 { get; set; }
        public string RUG_2 { get; set; }
        public string RUG_Desc2 { get; set; }
        public int ADL { get; set; }
        /// <summary>
        /// Per-category results, filled only when that category's Calc_ method returns a value;
        /// otherwise they keep the empty values set by Clear.
        /// </summary>
        public string SpecialRehabilitationRUG { get; set; }
        public string SpecialRehabilitationCMI { get; set; }
        public string ExtensiveServicesRUG { get; set; }
        public string ExtensiveServicesCMI { get; set; }
        public string SpecialCareRUG { get; set; }
        public string SpecialCareCMI { get; set; }
        public string ClinicallyComplexRUG { get; set; }
        public string ClinicallyComplexCMI { get; set; }
        public string BehaviorProblemsRUG { get; set; }
        public string BehaviorProblemsCMI { get; set; }
        public string ImpairedCognitionRUG { get; set; }
        public string ImpairedCognitionCMI { get; set; }
        public string ReducedPhysicalFunctionRUG { get; set; }
        public string ReducedPhysicalFunctionCMI { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The Set_ calls must keep this order: Set_x_eatng reads x_intake, Set_x_adlsum needs the
        /// four ADL scores, the Set_xreh_ methods need the therapy totals, Set_x_spec needs x_cpal
        /// and x_adlsum, and Set_x_clin needs x_coma, x_sept and x_adlsum. Clear runs first because
        /// the Set_xreh_ methods only ever set their flags to 1 and never back to 0.
        /// </summary>
        public void Execute(IModule module) {
            Clear();
            Set_x_bedmb();
            Set_x_trans();
            Set_x_toilt();
            Set_x_intake();
            Set_x_eatng();
            Set_x_adlsum();
            Set_x_th_min();
            Set_x_th_day();
            Set_x_th_ty3();
            Set_x_th_ty5();
            Set_x_nrehab();
            Set_xreh_u();
            Set_xreh_v();
            Set_xreh_h();
            Set_xreh_m();
            Set_xreh_l();
            Set_x_ext();
            Set_x_cpal();
            Set_x_sept();
            Set_x_spec();
            Set_x_coma();
            Set_x_clin();
            Set_x_depres();
            Set_x_impair();
            Set_x_behav();

            // Rehabilitation stage: the ultra-high result goes in through SetTopValues, the lower
            // levels through SetTopRehab, which only replaces slot 1 when its CMI is higher and
            // drops the result it replaces, so at most one rehabilitation group is left in the
            // slots after this stage.
            cIRRS_RUG_Values topValues = Calc_SpecialRehabilitationUH();
            if (topValues != null) {
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_SpecialRehabilitationVH();
            if (topValues != null) {
                SetTopRehab(topValues);
            }
            topValues = Calc_SpecialRehabilitationH();
            if (topValues != null) {
                SetTopRehab(topValues);
            }
            topValues = Calc_SpecialRehabilitationM();
            if (topValues != null) {
                SetTopRehab(topValues);
            }
            topValues = Calc_SpecialRehabilitationL();
            if (topValues != null) {
                SetTopRehab(topValues);
            }
            // Captures slot 1 right after the rehabilitation stage, i.e. the highest-CMI
            // rehabilitation group found; if none of the five rehabilitation calculations returned
            // a value, this copies the values set by Clear.
            SpecialRehabilitationRUG = RUG_1;
            SpecialRehabilitationCMI = CMI_1;

            // Every remaining category is offered to both slots: SetTopValues promotes it to slot
            // 1 if it beats the leader, otherwise SetSecondValues may place it in slot 2.
            // Calc_ReducedPhysicalFunction has a result for every ADL sum, so this last step
            // always offers a candidate.
            topValues = Calc_ExtensiveServices();
            if (topValues != null) {
                ExtensiveServicesRUG = topValues.RUG;
                ExtensiveServicesCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_SpecialCare();
            if (topValues != null) {
                SpecialCareRUG = topValues.RUG;
                SpecialCareCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_ClinicallyComplex();
            if (topValues != null) {
                ClinicallyComplexRUG = topValues.RUG;
                ClinicallyComplexCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_BehaviorProblems();
            if (topValues != null) {
                BehaviorProblemsRUG = topValues.RUG;
                BehaviorProblemsCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_ImpairedCognition();
            if (topValues != null) {
                ImpairedCognitionRUG = topValues.RUG;
                ImpairedCognitionCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
            topValues = Calc_ReducedPhysicalFunction();
            if (topValues != null) {
                ReducedPhysicalFunctionRUG = topValues.RUG;
                ReducedPhysicalFunctionCMI = topValues.CMI;
                SetTopValues(topValues);
                SetSecondValues(topValues);
            }
        }
        /// <summary>
        /// Resets every score, flag and output so results from a previous Execute cannot leak into
        /// the next one; the x_reh_ flags depend on this because their Set_ methods only ever
        /// assign 1.
        /// </summary>
        private void Clear() {
            x_bedmb = 0;
            x_trans = 0;
            x_toilt = 0;
            x_intake = 0;
            x_eatng = 0;
            x_adlsum = 0;
            x_th_min = 0;
            x_th_day = 0;
            x_th_ty3 = 0;
            x_th_ty5 = 0;
            x_nrehab = 0;
            x_reh_u = 0;
            x_reh_v = 0;
            x_reh_h = 0;
            x_reh_m = 0;
            x_reh_l = 0;
            x_ext = 0;
            x_cpal = 0;
            x_sept = 0;
            x_spec = 0;
            x_coma = 0;
            x_clin = 0;
            x_impair = 0;
            x_depres = 0;
            x_behav = 0;
            CMI_1 = "";
            RUG_ID_1 = 0;
            RUG_1 = "";
            RUG_Desc1 = "";
            CMI_2 = "";
            RUG_ID_2 = 0;
            RUG_2 = "";
            RUG_Desc2 = "";
            ADL = 0;
            SpecialRehabilitationRUG = "";
            SpecialRehabilitationCMI = "";
            ExtensiveServicesRUG = "";
            ExtensiveServicesCMI = "";
            SpecialCareRUG = "";
            SpecialCareCMI = "";
            ClinicallyComplexRUG = "";
            ClinicallyComplexCMI = "";
            BehaviorProblemsRUG = "";
            BehaviorProblemsCMI = "";
            ImpairedCognitionRUG = "";
            ImpairedCognitionCMI = "";
            ReducedPhysicalFunctionRUG = "";
            ReducedPhysicalFunctionCMI = "";
        }
        /// <summary>
        /// Maps the raw FK701810 code to an ADL score: "0" to "2" give 1, "3" gives 3, "4" gives 4,
        /// "5", "6" or "8" give 5, and any other value, such as "7", leaves 0, which pulls the ADL
        /// sum below its normal range.
        /// </summary>
        private void Set_x_bedmb() {
            string z = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            x_bedmb = 0;
            if (z == "0" || z == "1" || z == "2") {
                x_bedmb = 1;
            } else if (z == "3") {
                x_bedmb = 3;
            } else if (z == "4") {
                x_bedmb = 4;
            } else if (z == "5" || z == "6" || z == "8") {
                x_bedmb = 5;
            }
        }
        /// <summary>
        /// Same mapping as Set_x_bedmb, applied to field FK701808.
        /// </summary>
        private void Set_x_trans() {
            string z = cCommonMethods.GetFieldValidValue(Module, "FK701808", 1);
            x_trans = 0;
            if (z == "0" || z == "1" || z == "2") {
                x_trans = 1;
            } else if (z == "3") {
                x_trans = 3;
            } else if (z == "4") {
                x_trans = 4;
            } else if (z == "5" || z == "6" || z == "8") {
                x_trans = 5;
            }
        }
        /// <summary>
        /// Same mapping as Set_x_bedmb, applied to field FK701809.
        /// </summary>
        private void Set_x_toilt() {
            string z = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);
            x_toilt = 0;
            if (z == "0" || z == "1" || z == "2") {
                x_toilt = 1;
            } else if (z == "3") {
                x_toilt = 3;
            } else if (z == "4") {
                x_toilt = 4;
            } else if (z == "5" || z == "6" || z == "8") {
                x_toilt = 5;
            }
        }
        /// <summary>
        /// Flag that is 1 only when FK702533 is exactly "3"; Set_x_eatng, Set_x_spec and Set_x_clin
        /// combine it with an FK702532 code of "5".
        /// </summary>
        private void Set_x_intake() {
            string z = cCommonMethods.GetFieldValidValue(Module, "FK702533", 1);

            x_intake = 0;
            if (z == "3") {
                x_intake = 1;
            }
        }
        private void Set_x_eatng() {
            // Must run after Set_x_intake. FK702532 is checked first, so a qualifying FK702532
            // value gives 3 whatever FK701811 says. Unlike the other three ADL scores this one
            // never drops to 0; its lowest value is 1.
            string z = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702532", 1);

            x_eatng = 0;
            if (z1 == "6" || z1 == "7" || z1 == "8" || (z1 == "5" && x_intake == 1)) {
                x_eatng = 3; //J1970 Eating is a [3] if PEG or has IV oFood intake is a [3] if it is a [6, 7, 8] OR food intake is [5] AND feed tube use is 3 days or more, or PEG/NG
            } else if (z == "4" || z == "5" || z == "6" || z == "8") {
                x_eatng = 3; //J1910 Self-performance of eating is a [3] if it is a [4,5,6, 8]
            } else if (z == "3") {
                x_eatng = 2; //J1910 Self-performance of eating is a [2] if resident is a [3]
            } else {
                x_eatng = 1; //J1910 Self-performance of eating is a [1] in all other situations
            }
        }
        private void Set_x_adlsum() {
            // Example: FK701810 "3" gives 3, FK701808 "0" gives 1, FK701809 "5" gives 5, FK701811
            // "3" with no qualifying FK702532 gives 2, so the sum is 11. With every component
            // matched the sum runs from 4 (1+1+1+1) to 18 (5+5+5+3), which are the bounds the
            // Calc_ methods test.
            x_adlsum = x_bedmb + x_trans + x_toilt + x_eatng;
            ADL = x_adlsum;
        }
        private void Set_x_th_min() {
            // Total therapy minutes across three fields; zero or negative parsed values are
            // skipped, e.g. 300, 0 and 450 give 750.
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703110", 1));
            int z2 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703107", 1));
            int z3 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703104", 1));

            x_th_min = 0;
            if (z1 > 0) {
                x_th_min = x_th_min + z1;
            }
            if (z2 > 0) {
                x_th_min = x_th_min + z2;
            }
            if (z3 > 0) {
                x_th_min = x_th_min + z3;
            }
        }
        private void Set_x_th_day() {

            // Sums day counts from three fields, counting only values from 1 to 7, so the total is
            // at most 21; e.g. 5, 3 and 9 give 8 because 9 is ignored.
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703109", 1));
            int z2 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703106", 1));
            int z3 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703103", 1));

            x_th_day = 0;
            if (z1 >= 1 && z1 <= 7) {
                x_th_day = x_th_day + z1;
            }
            if (z2 >= 1 && z2 <= 7) {
                x_th_day = x_th_day + z2;
            }
            if (z3 >= 1 && z3 <= 7) {
                x_th_day = x_th_day + z3;
            }
        }
        private void Set_x_th_ty3() {

            // Counts how many of the same three day fields hold 3 to 7, giving 0 to 3; e.g. days
            // 5, 3 and 0 give 2.
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703109", 1));
            int z2 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703106", 1));
            int z3 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703103", 1));

            x_th_ty3 = 0;
            if (z1 >= 3 && z1 <= 7) {
                x_th_ty3 = x_th_ty3 + 1;
            }
            if (z2 >= 3 && z2 <= 7) {
                x_th_ty3 = x_th_ty3 + 1;
            }
            if (z3 >= 3 && z3 <= 7) {
                x_th_ty3 = x_th_ty3 + 1;
            }
        }
        private void Set_x_th_ty5() {

            // Counts the day fields holding 5 to 7; days 5, 3 and 0 give 1.
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703109", 1));
            int z2 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703106", 1));
            int z3 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703103", 1));

            x_th_ty5 = 0;
            if (z1 >= 5 && z1 <= 7) {
                x_th_ty5 = x_th_ty5 + 1;
            }
            if (z2 >= 5 && z2 <= 7) {
                x_th_ty5 = x_th_ty5 + 1;
            }
            if (z3 >= 5 && z3 <= 7) {
                x_th_ty5 = x_th_ty5 + 1;
            }
        }
        /// <summary>
        /// Flag set when FK703115 parses to 3 through 7 or FK702352 is "3"; it selects the paired
        /// group index in the behaviour, cognition and physical-function calculations.
        /// </summary>
        private void Set_x_nrehab() {
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703115", 1));
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK703052", 1);

            x_nrehab = 0;
            if ((z1 >= 3 && z1 <= 7) || z2 == "3") {
                x_nrehab = 1;
            }
        }
        private void Set_xreh_u() {
            // Example: 750 minutes with days 5, 3 and 0 give x_th_ty5 = 1 and x_th_ty3 = 2, so
            // this flag is set; those numbers also meet the very-high and high thresholds, so
            // several x_reh_ flags can be 1 at once.
            if (x_th_min >= 720 && x_th_ty5 >= 1 && x_th_ty3 >= 2) {
                x_reh_u = 1;
            }
        }
        private void Set_xreh_v() {
            // Needs at least 500 minutes and one day field at 5 to 7; no count of three-day fields
            // is required here.
            if (x_th_min >= 500 && x_th_ty5 >= 1) {
                x_reh_v = 1;
            }
        }
        private void Set_xreh_h() {
            // Same test as Set_xreh_v with a lower minute threshold of 325.
            if (x_th_min >= 325 && x_th_ty5 >= 1) {
                x_reh_h = 1;
            }
        }
        private void Set_xreh_m() {
            // Uses the summed day total rather than a per-field count, so days 3 and 2 (total 5)
            // qualify together with 150 minutes.
            if (x_th_min >= 150 && x_th_day >= 5) {
                x_reh_m = 1;
            }
        }
        private void Set_xreh_l() {
            // The inner test on FK703115 and FK703052 matches the one in Set_x_nrehab, so this
            // flag is 1 only when x_nrehab would also be 1, at least 45 minutes were recorded and
            // the day total is 3 or more.
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703115", 1));
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK703052", 1);

            if (x_th_min >= 45 && x_th_day >= 3) {
                if (z1 == 3 || z1 == 4 || z1 == 5 || z1 == 6 || z1 == 7 || z2 == "3") {
                    x_reh_l = 1;
                }
            }
        }
        /// <summary>
        /// Set when any of FK703034, FK703039 or FK703041 is "2" or "3", or when FK703035 and
        /// FK703053 are both "2" or "3"; Calc_ExtensiveServices repeats these tests, leaving out
        /// FK703034, to choose its group.
        /// </summary>
        private void Set_x_ext() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK703034", 1);
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK703039", 1);
            string z3 = cCommonMethods.GetFieldValidValue(Module, "FK703041", 1);

            string z4 = cCommonMethods.GetFieldValidValue(Module, "FK703035", 1);
            string z5 = cCommonMethods.GetFieldValidValue(Module, "FK703053", 1);

            x_ext = 0;
            if (z1 == "2" || z1 == "3" || z2 == "2" || z2 == "3" || z3 == "2" || z3 == "3" || ((z4 == "2" || z4 == "3") && (z5 == "2" || z5 == "3"))) {
                x_ext = 1;
            }
        }
        /// <summary>
        /// Set from FK702127 being "1" to "3", which returns at once, or otherwise from any of six
        /// FK702155 values, read with the third argument 1 to 6, whose first three characters are
        /// "G80".
        /// </summary>
        private void Set_x_cpal() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702127", 1);
            string z2 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 1), 3);
            string z3 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 2), 3);
            string z4 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 3), 3);
            string z5 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 4), 3);
            string z6 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 5), 3);
            string z7 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 6), 3);

            x_cpal = 0;
            if (z1 == "1" || z1 == "2" || z1 == "3") {
                x_cpal = 1;
                return;
            }

            if (z2 == "G80") {
                x_cpal = 1;
            }
            if (z3 == "G80") {
                x_cpal = 1;
            }
            if (z4 == "G80") {
                x_cpal = 1;
            }
            if (z5 == "G80") {
                x_cpal = 1;
            }
            if (z6 == "G80") {
                x_cpal = 1;
            }
            if (z7 == "G80") {
                x_cpal = 1;
            }
        }
        /// <summary>
        /// Same shape as Set_x_cpal: FK702127 is replaced by FK702135, and the six FK702155 values
        /// are matched on their first three characters against one list and on their first five
        /// characters against a second list; any single match sets the flag.
        /// </summary>
        private void Set_x_sept() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702135", 1);

            string z2 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 1), 3);
            string z3 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 2), 3);
            string z4 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 3), 3);
            string z5 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 4), 3);
            string z6 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 5), 3);
            string z7 = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 6), 3);

            string z2a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 1), 5);
            string z3a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 2), 5);
            string z4a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 3), 5);
            string z5a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 4), 5);
            string z6a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 5), 5);
            string z7a = cCommonMethods.Left(cCommonMethods.GetFieldValidValue(Module, "FK702155", 6), 5);

            x_sept = 0;
            if (z1 == "1" || z1 == "2" || z1 == "3") {
                x_sept = 1;
                return;
            }

            if (z2 == "A40" || z2 == "A41" || z2 == "R65") {
                x_sept = 1;
            }
            if (z3 == "A40" || z3 == "A41" || z3 == "R65") {
                x_sept = 1;
            }
            if (z4 == "A40" || z4 == "A41" || z4 == "R65") {
                x_sept = 1;
            }
            if (z5 == "A40" || z5 == "A41" || z5 == "R65") {
                x_sept = 1;
            }
            if (z6 == "A40" || z6 == "A41" || z6 == "R65") {
                x_sept = 1;
            }
            if (z7 == "A40" || z7 == "A41" || z7 == "R65") {
                x_sept = 1;
            }

            if (z2a == "B00.7" || z2a == "A02.1" || z2a == "A22.7" || z2a == "A24.1" || z2a == "A26.7" || z2a == "A32.7" || z2a == "A42.7" || z2a == "B37.7") {
                x_sept = 1;
            }
            if (z3a == "B00.7" || z3a == "A02.1" || z3a == "A22.7" || z3a == "A24.1" || z3a == "A26.7" || z3a == "A32.7" || z3a == "A42.7" || z3a == "B37.7") {
                x_sept = 1;
            }
            if (z4a == "B00.7" || z4a == "A02.1" || z4a == "A22.7" || z4a == "A24.1" || z4a == "A26.7" || z4a == "A32.7" || z4a == "A42.7" || z4a == "B37.7") {
                x_sept = 1;
            }
            if (z5a == "B00.7" || z5a == "A02.1" || z5a == "A22.7" || z5a == "A24.1" || z5a == "A26.7" || z5a == "A32.7" || z5a == "A42.7" || z5a == "B37.7") {
                x_sept = 1;
            }
            if (z6a == "B00.7" || z6a == "A02.1" || z6a == "A22.7" || z6a == "A24.1" || z6a == "A26.7" || z6a == "A32.7" || z6a == "A42.7" || z6a == "B37.7") {
                x_sept = 1;
            }
            if (z7a == "B00.7" || z7a == "A02.1" || z7a == "A22.7" || z7a == "A24.1" || z7a == "A26.7" || z7a == "A32.7" || z7a == "A42.7" || z7a == "B37.7") {
                x_sept = 1;
            }
        }
        /// <summary>
        /// Must run after Set_x_cpal, Set_x_adlsum and Set_x_intake. Each clause of the test below
        /// sets the flag on its own; several need an ADL sum of at least 10, and FK703112 equal to
        /// "7" or FK703037 being "2" or "3" is enough alone.
        /// </summary>
        private void Set_x_spec() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702602", 1);
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK703054", 1);
            string z3 = cCommonMethods.GetFieldValidValue(Module, "FK702532", 1);
            string z4 = cCommonMethods.GetFieldValidValue(Module, "FK702342", 1);
            string z5 = cCommonMethods.GetFieldValidValue(Module, "FK702605", 1);
            string z6 = cCommonMethods.GetFieldValidValue(Module, "FK702606", 1);
            string z7 = cCommonMethods.GetFieldValidValue(Module, "FK703042", 1);
            string z8 = cCommonMethods.GetFieldValidValue(Module, "FK703112", 1);
            string z9 = cCommonMethods.GetFieldValidValue(Module, "FK702373", 1);
            string z10 = cCommonMethods.GetFieldValidValue(Module, "FK702355", 1);
            string z11 = cCommonMethods.GetFieldValidValue(Module, "FK702512", 1);
            string z12 = cCommonMethods.GetFieldValidValue(Module, "FK702119", 1);
            string z13 = cCommonMethods.GetFieldValidValue(Module, "FK702513", 1);
            string z14 = cCommonMethods.GetFieldValidValue(Module, "FK702107", 1);
            string z15 = cCommonMethods.GetFieldValidValue(Module, "FK702110", 1);
            string z16 = cCommonMethods.GetFieldValidValue(Module, "FK703037", 1);

            x_spec = 0;
            if (((z1 == "3" || z1 == "4" || z1 == "5") && (z2 == "2" || z2 == "3")) || // 3 days or more using oxygen
                ((z3 == "6" || (z3 == "5" && x_intake == 1)) && (z4 == "2" || z4 == "3" || z4 == "4")) || // medicare .2 or .3 or calorie 2 or less
                (((z5 == "1") || (z6 == "1")) && (z7 == "2" || z7 == "3")) || // parentral fluids, mechamical ventilator 3 days or more
                (z8 == "7") || // masc14 does not apply
                (x_cpal == 1 && x_adlsum >= 10) ||
                (((z9 == "2" || z9 == "3" || z9 == "4") && (z10 == "2" || z10 == "3" || z10 == "4" || z11 == "1" || z3 == "6" || (z3 == "5" && x_intake == 1) || (z12 == "1" || z12 == "2" || z12 == "3") || z13 == "1"))) ||
                ((z14 == "1" || z14 == "2" || z14 == "3") && x_adlsum >= 10) || // septicemia/dehydration and adl sum 10 or more
                ((z15 == "1" || z15 == "2" || z15 == "3") && x_adlsum >= 10) || // mental/behavioural diagnosis and adl sum 10 or more
                (z16 == "2" || z16 == "3")) { // pvd, extremity, gangrene and sepsis
                x_spec = 1;
            }
        }
        /// <summary>
        /// Reads the raw ADL codes rather than the x_ scores because those scores map "5", "6" and
        /// "8" to the same 5; the flag needs FK700902 to be "5", FK702752 to be "1" to "3", and
        /// each of the four ADL fields to be "6" or "8".
        /// </summary>
        private void Set_x_coma() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string z3 = cCommonMethods.GetFieldValidValue(Module, "FK702752", 1);
            string z5 = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            string z6 = cCommonMethods.GetFieldValidValue(Module, "FK701808", 1);
            string z7 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);
            string z8 = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);

            x_coma = 0;
            if (z1 == "5") {
                if (z3 == "1" || z3 == "2" || z3 == "3") { // pa
                    if (z5 == "6" || z5 == "8") { // bedmb
                        if (z6 == "6" || z6 == "8") { // trans
                            if (z7 == "6" || z7 == "8") { // eatng
                                if (z8 == "6" || z8 == "8") { // toilt
                                    x_coma = 1;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Must run after Set_x_coma, Set_x_sept, Set_x_adlsum and Set_x_intake, since several
        /// clauses of the test below reuse those results; FK703173 and FK703172 are parsed to
        /// integers and tested against ranges, while the other fields are compared as codes.
        /// </summary>
        private void Set_x_clin() {
            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702532", 1);
            string z3 = cCommonMethods.GetFieldValidValue(Module, "FK702513", 1);
            string z4 = cCommonMethods.GetFieldValidValue(Module, "FK702106", 1);
            string z5 = cCommonMethods.GetFieldValidValue(Module, "FK702374", 1);
            string z6 = cCommonMethods.GetFieldValidValue(Module, "FK702119", 1);
            string z7 = cCommonMethods.GetFieldValidValue(Module, "FK702424", 1);
            string z8 = cCommonMethods.GetFieldValidValue(Module, "FK703032", 1);
            string z9 = cCommonMethods.GetFieldValidValue(Module, "FK703033", 1);
            int z10 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703173", 1));
            int z11 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703172", 1));
            string z12 = cCommonMethods.GetFieldValidValue(Module, "FK702122", 1);
            string z13 = cCommonMethods.GetFieldValidValue(Module, "FK703040", 1);
            string z14 = cCommonMethods.GetFieldValidValue(Module, "FK703036", 1);
            string z15 = cCommonMethods.GetFieldValidValue(Module, "FK702608", 1);

            x_clin = 0;
            if (z1 == "6" || //feeding tube
                (z1 == "5" && x_intake == 1) || //feeding tube
                x_coma == 1 || //coma
                x_sept == 1 || //septicemia
                z3 == "1" || //hpd
                ((z4 == "1" || z4 == "2" || z4 == "3") && x_adlsum >= 10) || //hip fractures
                ((z5 == "2" || z5 == "3" || z5 == "4") || (z6 == "1" || z6 == "2" || z6 == "3") || (z7 == "1")) || //colostomy, ulcer, wounds, artificial opening
                (z8 == "2" || z8 == "3") || //cellulitis
                (z9 == "2" || z9 == "3") || //gangrene
                ((z10 >= 4 && z10 <= 14) && (z11 >= 1 && z11 <= 14)) || //ADL 4-14
                ((z10 >= 2 && z10 <= 14) && (z11 >= 2 && z11 <= 14)) || //ADL 2-14
                ((z12 == "1" || z12 == "2" || z12 == "3") && (z10 >= 2 && z10 <= 14)) || //anxiety, mood disorder
                (z13 == "2" || z13 == "3") || //septicemia/dehydration 
                (z14 == "2" || z14 == "3") || //malignancy
                (z15 == "2" || z15 == "3")) { //vascular/heart diagnosis
                x_clin = 1;
            }
        }
        /// <summary>
        /// Flag set when FK703660 parses to 3 or more; it splits each ADL band in
        /// Calc_ClinicallyComplex into two group indexes.
        /// </summary>
        private void Set_x_depres() {
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703660", 1));

            x_depres = 0;
            if (z1 >= 3) {
                x_depres = 1;
            }
        }
        /// <summary>
        /// Flag set when FK703657 parses to 3 or more; it gates Calc_ImpairedCognition.
        /// </summary>
        private void Set_x_impair() {
            int z1 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Module, "FK703657", 1));

            x_impair = 0;
            if (z1 >= 3) {
                x_impair = 1;
            }
        }
        /// <summary>
        /// Set when any of the six FK7014xx fields is "2" or "3", or when FK702334 or FK702333 is
        /// "2" to "4"; one match is enough.
        /// </summary>
        private void Set_x_behav() {
            string z1x = cCommonMethods.GetFieldValidValue(Module, "FK701402", 1);
            string z2x = cCommonMethods.GetFieldValidValue(Module, "FK701403", 1);
            string z3x = cCommonMethods.GetFieldValidValue(Module, "FK701404", 1);
            string z4x = cCommonMethods.GetFieldValidValue(Module, "FK701405", 1);
            string z5x = cCommonMethods.GetFieldValidValue(Module, "FK701407", 1);
            string z6x = cCommonMethods.GetFieldValidValue(Module, "FK701406", 1);

            string z1 = cCommonMethods.GetFieldValidValue(Module, "FK702334", 1);
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK702333", 1);

            x_behav = 0;
            // first part of behaviour
            if (z1x == "2" || z1x == "3" ||
            z2x == "2" || z2x == "3" ||
            z3x == "2" || z3x == "3" ||
            z4x == "2" || z4x == "3" ||
            z5x == "2" || z5x == "3" ||
            z6x == "2" || z6x == "3" ||

            // second part of behaviour
            z1 == "2" || z1 == "3" || z1 == "4" ||
            z2 == "2" || z2 == "3" || z2 == "4") {
                x_behav = 1;
            }
        }
		#endregion

        #region Calc RUGs
        /// <summary>
        /// ADL bands 16–18, 9–15 and 4–8 map to group indexes 1, 2 and 3; the result of
        /// cSetIRRS_RUGS.Execute is returned as is. A sum below 4, which happens when an ADL code
        /// maps to 0, or a clear flag gives null.
        /// </summary>
        private cIRRS_RUG_Values Calc_SpecialRehabilitationUH() {
            if (x_reh_u == 1) {
                if (x_adlsum >= 16 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 1, "Special Rehabilitation");
                    } else if (x_adlsum >= 9 && x_adlsum <= 15) {
                    // return impaired cognition
                    return cSetIRRS_RUGS.Execute( Module.ModuleElement.RecordElement.FiscalYear, 2, "Special Rehabilitation");
                } else if (x_adlsum >= 4 && x_adlsum <= 8) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,3, "Special Rehabilitation");
                }
            }
            return null;
        }
        /// <summary>
        /// Same ADL bands as the ultra-high level, mapped to indexes 4, 5 and 6.
        /// </summary>
        private cIRRS_RUG_Values Calc_SpecialRehabilitationVH() {
            if (x_reh_v == 1) {
                if (x_adlsum >= 16 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,4, "Special Rehabilitation");
                } else if (x_adlsum >= 9 && x_adlsum <= 15) {
                    // return impaired cognition
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,5, "Special Rehabilitation");
                } else if (x_adlsum >= 4 && x_adlsum <= 8) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,6, "Special Rehabilitation");
                }
            }
            return null;
        }
        /// <summary>
        /// Bands here are 13–18, 8–12 and 4–7, mapped to indexes 7, 8 and 9; e.g. an ADL sum of 12
        /// gives index 8.
        /// </summary>
        private cIRRS_RUG_Values Calc_SpecialRehabilitationH() {
            if (x_reh_h == 1) {
                if (x_adlsum >= 13 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 7, "Special Rehabilitation");
                } else if (x_adlsum >= 8 && x_adlsum <= 12) {
                    // return impaired cognition
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 8, "Special Rehabilitation");
                } else if (x_adlsum >= 4 && x_adlsum <= 7) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,9, "Special Rehabilitation");
                }
            }
            return null;
        }
        /// <summary>
        /// Bands are 15–18, 8–14 and 4–7, mapped to indexes 10, 11 and 12.
        /// </summary>
        private cIRRS_RUG_Values Calc_SpecialRehabilitationM() {
            if (x_reh_m == 1) {
                if (x_adlsum >= 15 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,10, "Special Rehabilitation");
                } else if (x_adlsum >= 8 && x_adlsum <= 14) {
                    // return impaired cognition
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,11, "Special Rehabilitation");
                } else if (x_adlsum >= 4 && x_adlsum <= 7) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,12, "Special Rehabilitation");
                }
            }
            return null;
        }
        /// <summary>
        /// Only two bands at this level: 14–18 gives index 13 and 4–13 gives index 14.
        /// </summary>
        private cIRRS_RUG_Values Calc_SpecialRehabilitationL() {
            if (x_reh_l == 1) {
                if (x_adlsum >= 14 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,13, "Special Rehabilitation");
                } else if (x_adlsum >= 4 && x_adlsum <= 13) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,14, "Special Rehabilitation");
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_ExtensiveServices() {
            // Re-reads the fields Set_x_ext used so the group can depend on which condition set
            // x_ext.
            string z2 = cCommonMethods.GetFieldValidValue(Module, "FK703039", 1);
            string z3 = cCommonMethods.GetFieldValidValue(Module, "FK703041", 1);
            string z4 = cCommonMethods.GetFieldValidValue(Module, "FK703035", 1);
            string z5 = cCommonMethods.GetFieldValidValue(Module, "FK703053", 1);

            if (x_ext == 1) {
                // Index 15 needs both FK703039 and FK703041 at "2" or "3"; index 16 needs only one
                // of them or the FK703035/FK703053 pair; index 17 is reached when x_ext came only
                // from FK703034. An ADL sum below 7 gives null even when x_ext is 1.
                if (x_adlsum >= 7) {
                    if (z2 == "2" || z2 == "3") {
                        if (z3 == "2" || z3 == "3") {
                            return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,15, "Extensive Services");
                        }
                    }
                    if (z2 == "2" || z2 == "3" || z3 == "2" || z3 == "3" || ((z4 == "2" || z4 == "3") && (z5 == "2" || z5 == "3"))) {
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,16, "Extensive Services");
                    } else {
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 17, "Extensive Services");
                    }
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_SpecialCare() {
            // x_ext alone qualifies whatever the ADL sum, while x_spec needs a sum of 7 or more;
            // within the bands, 17–18 gives 18, 15–16 gives 19 and 4–14 gives 20, and a sum below
            // 4 gives null.
            if ((x_spec == 1 && x_adlsum >= 7) || x_ext == 1) {
                if (x_adlsum >= 17 && x_adlsum <= 18) {
                    // return clinically complex
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,18, "Special Care");
                } else if (x_adlsum >= 15 && x_adlsum <= 16) {
                    // return impaired cognition
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,19, "Special Care");
                } else if (x_adlsum >= 4 && x_adlsum <= 14) {
                    // return non-impaired >= Q1
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,20, "Special Care");
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_ClinicallyComplex() {
            // Qualifies on either x_clin or x_spec. Each ADL band (17–18, 12–16, 4–11) gives an
            // odd index when x_depres is 1 and the next even index otherwise; e.g. a sum of 14
            // with x_depres 0 gives 24.
            if (x_clin == 1 || x_spec == 1) {
                if (x_adlsum >= 17 && x_adlsum <= 18) {
                    if (x_depres == 1) {
                        // return clinically complex
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,21, "Clinically Complex");
                    } else  {
                        // return impaired cognition
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,22, "Clinically Complex");
                    }
                } else if (x_adlsum >= 12 && x_adlsum <= 16) {
                    if (x_depres == 1) {
                        // return clinically complex
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,23, "Clinically Complex");
                    } else {
                        // return impaired cognition
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,24, "Clinically Complex");
                    }
                } else if (x_adlsum >= 4 && x_adlsum <= 11) {
                    if (x_depres == 1) {
                        // return clinically complex
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 25, "Clinically Complex");
                    } else {
                        // return impaired cognition
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 26, "Clinically Complex");
                    }
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_BehaviorProblems() {
            // Only ADL sums 4 to 10 qualify; 6–10 gives 27 with x_nrehab and 28 without, and 4–5
            // gives 29 or 30.
            if (x_behav == 1 && x_adlsum >= 4 && x_adlsum <= 10) {
                if (x_adlsum >= 6 && x_adlsum <= 10) {
                    if (x_nrehab == 1) {
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,27, "Behaviour Problems");
                    }
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 28, "Behaviour Problems");
                }
                if (x_adlsum >= 4 && x_adlsum <= 5) {
                    if (x_nrehab == 1) {
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 29, "Behaviour Problems");
                    }
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 30, "Behaviour Problems");
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_ImpairedCognition() {
            // Same ADL bands and x_nrehab split as Calc_BehaviorProblems, gated by x_impair,
            // giving indexes 31 to 34.
            if (x_impair == 1 && x_adlsum >= 4 && x_adlsum <= 10) {
                if (x_adlsum >= 6 && x_adlsum <= 10) {
                    if (x_nrehab == 1) {
                        // has restorative care
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,31, "Impaired Cognition");
                    }
                    // no restorative care
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear,32, "Impaired Cognition");
                }
                if (x_adlsum >= 4 && x_adlsum <= 5) {
                    if (x_nrehab == 1) {
                        // has restorative care
                        return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 33, "Impaired Cognition");
                    }
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 34, "Impaired Cognition");
                }
            }
            return null;
        }
        private cIRRS_RUG_Values Calc_ReducedPhysicalFunction() {
            // Needs no qualifying flag, so this method has a group index for every ADL sum: bands
            // 16–18, 11–15, 9–10 and 6–8 give indexes 35 to 42, and any sum below 6, including one
            // below 4, falls through to 43 or 44. Within each band x_nrehab picks the lower index.
            if (x_adlsum >= 16 && x_adlsum <= 18) {
                if (x_nrehab == 1) {
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 35, "Reduced Physical Functions");
                }
                return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 36, "Reduced Physical Functions");
            } else if (x_adlsum >= 11 && x_adlsum <= 15) {
                if (x_nrehab == 1) {
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 37, "Reduced Physical Functions");
                }
                return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 38, "Reduced Physical Functions");
            } else if (x_adlsum >= 9 && x_adlsum <= 10) {
                if (x_nrehab == 1) {
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 39, "Reduced Physical Functions");
                }
                return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 40, "Reduced Physical Functions");
            } else if (x_adlsum >= 6 && x_adlsum <= 8) {
                if (x_nrehab == 1) {
                    return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 41, "Reduced Physical Functions");
                }
                return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 42, "Reduced Physical Functions");
            } else if (x_nrehab == 1) {
                return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 43, "Reduced Physical Functions");
            }
            return cSetIRRS_RUGS.Execute(Module.ModuleElement.RecordElement.FiscalYear, 44, "Reduced Physical Functions");
        }
        #endregion

        #region Set Top Values
        // take highest CMI for each group - 2 categories CMI and RUG
        // first topValues always set - then out of remaining take another highest and set
        private void SetTopValues(cIRRS_RUG_Values rv) {
            // Results without a decimal CMI are ignored. A strictly higher CMI pushes the current
            // slot 1 down into slot 2 before taking its place; a lower or equal CMI leaves both
            // slots unchanged here and is left to SetSecondValues. Example: slot 1 at 1.5 and a
            // new 1.8 give slot 1 = 1.8 and slot 2 = 1.5.
            if (rv == null || !EO.IsDecimal(rv.CMI)) {
                return;
            }
            // When CMI_1 is not a decimal there is nothing to compare or demote, so the new result
            // is written straight into slot 1 and slot 2 keeps its values.
            if (EO.IsDecimal(CMI_1)) {
                // existing is present - if new is higher existing moves to secondary
                if (EO.ParseDouble(rv.CMI) > EO.ParseDouble(CMI_1)) {
                    // move up
                    RUG_ID_2 = RUG_ID_1;
                    CMI_2 = CMI_1;
                    RUG_2 = RUG_1;
                    RUG_Desc2 = RUG_Desc1;
                    // and set first new
                    RUG_ID_1 = rv.RUG_ID;
                    CMI_1 = rv.CMI;
                    RUG_1 = rv.RUG;
                    RUG_Desc1 = rv.Desc;
                }
            } else {
                RUG_ID_1 = rv.RUG_ID;
                CMI_1 = rv.CMI;
                RUG_1 = rv.RUG;
                RUG_Desc1 = rv.Desc;
            }
        }
        /// <summary>
        /// Meant to be called right after SetTopValues with the same result: a result that has just
        /// taken slot 1 equals CMI_1 and is rejected by the test below, so slot 2 is not
        /// overwritten with a copy of slot 1.
        /// </summary>
        private void SetSecondValues(cIRRS_RUG_Values rv) {
            if (rv == null || !EO.IsDecimal(rv.CMI)) {
                return;
            }
            // Rejects a CMI that is not above the current slot 2 or that is at least the slot 1
            // value. Example: slot 1 = 1.5, slot 2 not a decimal, new 1.2 gives slot 2 = 1.2; a
            // new 1.5 ties with slot 1 and is dropped.
            if ((EO.IsDecimal(CMI_2) && EO.ParseDouble(rv.CMI) <= EO.ParseDouble(CMI_2)) ||
                (EO.IsDecimal(CMI_1) && EO.ParseDouble(rv.CMI) >= EO.ParseDouble(CMI_1))) {
                return;
            }
            RUG_ID_2 = rv.RUG_ID;
            CMI_2 = rv.CMI;
            RUG_2 = rv.RUG;
            RUG_Desc2 = rv.Desc;
        }
        private void SetTopRehab(cIRRS_RUG_Values c) {
            // Used only for the lower rehabilitation levels: a result replaces slot 1 when its CMI
            // is strictly higher, or when CMI_1 is not a decimal, and slot 2 is never touched, so
            // the replaced rehabilitation result is discarded. Example: slot 1 = 1.9 from the
            // ultra-high level and a very-high result of 1.7 leave slot 1 unchanged.
            if (c == null || !EO.IsDecimal(c.CMI)) {
                return;
            }
            if (EO.IsDecimal(CMI_1) && EO.ParseDouble(c.CMI) <= EO.ParseDouble(CMI_1)) {
                return;
            }
            RUG_ID_1 = c.RUG_ID;
            CMI_1 = c.CMI;
            RUG_1 = c.RUG;
            RUG_Desc1 = c.Desc;
        }
        #endregion
    }
}
