/*
 * Classifies one assessment into numbered groups from 1 to 44 and keeps the group with the highest
 * CMI plus the next highest. Execute first clears all state, then reads coded answers from the
 * constructor's Module through cCommonMethods.GetFieldValidValue and builds scores and counts in a
 * fixed order, because later steps read earlier results. Those results set six 0/1 triggers. Each
 * category method then picks a group number and fetches a cRUG_Values from cSetRUGS44.Execute for
 * the record's fiscal year. Execute stores each category's result in its own fields and feeds it
 * to the setters that maintain slots 1 and 2. All intermediate values live in private properties
 * shared by the steps.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Every step reads and writes shared properties, so an instance holds one run's results at a
    /// time. Execute calls Clear first, so a reused instance does not carry values over from the
    /// last run.
    /// </summary>
    public class cCalcGrouperRUGS44
    {
        /// <summary>
        /// Clear runs here so the public results read as zero and empty strings before the first
        /// Execute.
        /// </summary>
        internal cCalcGrouperRUGS44(IModule module)
        {
            Module = module;
            Clear();
        }

        #region Properties

        /// <summary>
        /// Every field read and the fiscal year passed to cSetRUGS44 come from this module, not
        /// from the parameter of Execute.
        /// </summary>
        IModule Module { get; set; }

        /// <summary>
        /// Per-category group id as text, copied from the category's cRUG_Values in Execute; it
        /// stays empty when that category returned null.
        /// </summary>
        string mRUG_ID_Rehab { get; set; }


        string mRUG_ID_Extensive { get; set; }
        string mRUG_ID_SpecialCare { get; set; }
        string mRUG_ID_Complex { get; set; }
        string mRUG_ID_Impaired { get; set; }
        string mRUG_ID_Behaviour { get; set; }
        string mRUG_ID_Physical { get; set; }

        /// <summary>
        /// Fixed per-category labels that Execute writes into cRUG_Values.Desc, so the setters can
        /// copy them into RUG_Desc1 and RUG_Desc2.
        /// </summary>
        string mRUG_Desc_Rehab { get; set; }
        string mRUG_Desc_Extensive { get; set; }
        string mRUG_Desc_SpecialCare { get; set; }
        string mRUG_Desc_Complex { get; set; }
        string mRUG_Desc_Impaired { get; set; }
        string mRUG_Desc_Behaviour { get; set; }
        string mRUG_Desc_Physical { get; set; }

        /// <summary>
        /// 0/1 flags set by RUG_III_TRIGGERS; each CAT method except CAT_7 returns null while its
        /// flag is 0.
        /// </summary>
        int TRIGGER_BEHAVIOUR_PROBLEMS { get; set; }
        int TRIGGER_CLINICALLY_COMPLEX { get; set; }
        int TRIGGER_EXTENSIVE_CARE { get; set; }
        int TRIGGER_IMPAIRED_COGNITION { get; set; }
        int TRIGGER_SPECIAL_CARE { get; set; }
        int TRIGGER_SPECIAL_REHAB { get; set; }

        /// <summary>
        /// Counts and flags built by Set_Intake and the A-steps; N_INTAKE is only ever 0 or 1.
        /// </summary>
        int N_EXTENSIVE_CARE_ITEMS { get; set; }
        int N_INTAKE { get; set; }
        int N_THERAPY_MINUTES { get; set; }
        int N_THERAPY_DAYS { get; set; }
        int N_THERAPY_TY3 { get; set; }
        int N_THERAPY_TY5 { get; set; }
        int N_NRSUM6 { get; set; }
        int N_ULCER { get; set; }
        int N_SKIN_CARE_ITEMS { get; set; }
        int N_COMA { get; set; }
        int N_DEPRESSION_ITEMS { get; set; }
        /// <summary>
        /// Intermediate scores used only inside A08_RUG_III_CPS; each starts at -1 and is raised to
        /// 0 only when its inputs fall in the listed code ranges.
        /// </summary>
        int TEMP_COG1 { get; set; }
        int TEMP_COG2 { get; set; }
        int N_SPECIAL_CARE_ITEMS { get; set; }
        int N_CLIN_COMPLEX_ITEMS { get; set; }

        /// <summary>
        /// Slot 1 holds the result with the highest decimal CMI seen so far in Execute; it keeps
        /// the Clear values if no result had a decimal CMI.
        /// </summary>
        public long RUG_ID_1 { get; set; }
        public string RUG_1 { get; set; }
        public string CMI_1 { get; set; }
        public string RUG_Desc1 { get; set; }

        /// <summary>
        /// Slot 2 holds the best result whose CMI is strictly below slot 1, or the former slot 1
        /// after SetTopValues demotes it.
        /// </summary>
        public long RUG_ID_2 { get; set; }
        public string RUG_2 { get; set; }
        public string CMI_2 { get; set; }
        public string RUG_Desc2 { get; set; }

        /// <summary>
        /// Sum of four sub-scores: bed, transfer and toilet give 1 to 5 each and eating gives 1 to
        /// 3, so the range is 4 (1+1+1+1) to 18 (5+5+5+3).
        /// </summary>
        public int RUG_III_ADL { get; set; }
        /// <summary>
        /// Cognitive level from 0 to 6, set by A08_RUG_III_CPS.
        /// </summary>
        public int RUG_III_CPS { get; set; }

        /// <summary>
        /// Per-category RUG codes as returned by cSetRUGS44; empty when the category returned null.
        /// </summary>
        public string RUG_Rehab { get; set; }
        public string RUG_Extensive { get; set; }
        public string RUG_SpecialCare { get; set; }
        public string RUG_Complex { get; set; }
        public string RUG_Impaired { get; set; }
        public string RUG_Behaviour { get; set; }
        public string RUG_Physical { get; set; }

        /// <summary>
        /// Per-category CMI text; the setters compare these only when cCommonMethods.IsDecimal
        /// accepts them.
        /// </summary>
        public string CMI_Rehab { get; set; }
        public string CMI_Extensive { get; set; }
        public string CMI_SpecialCare { get; set; }
        public string CMI_Complex { get; set; }
        public string CMI_Impaired { get; set; }
        public string CMI_Behaviour { get; set; }
        public string CMI_Physical { get; set; }

        #endregion Properties

        /// <summary>
        /// The order of the calls below is required: Set_Intake feeds TEMP_EATING, A09 and A10; A04
        /// feeds A08 and A10; A05 and A06 feed A09; A01 feeds A09, A10 and the triggers; A08 to A10
        /// feed A11; RUG_III_TRIGGERS needs all of them. Moving a step earlier makes it read values
        /// that Clear set to 0.
        /// </summary>
        public void Execute(IModule module)
        {
            Clear();

            // N_INTAKE must be set before A01, because TEMP_EATING reads it.
            Set_Intake();

            A01_RUG_III_ADL();
            A02_P_O_S_THERAPIES();
            A03_N_NRSUM6();
            // N_COMA must exist before A08 picks CPS 6 for coma cases and before A10 counts it as
            // an item.
            A04_N_COMA();
            // N_ULCER and N_SKIN_CARE_ITEMS are read by A09's first rule.
            A05_N_ULCER();
            A06_N_SKIN_CARE_ITEMS();
            A07_N_DEPRESSION_ITEMS();

            // CPS must be set before A11 tests it for the 3 to 6 range.
            A08_RUG_III_CPS();
            A09_N_SPECIAL_CARE_ITEMS();
            A10_N_CLIN_COMPLEX_ITEMS();
            // A11 reads the special care and clinically complex counts, so it runs after A09 and
            // A10.
            A11_N_EXTENSIVE_CARE_ITEMS();

            // Triggers last, since they read ADL, CPS, therapy totals and the item counts.
            RUG_III_TRIGGERS();

            // Get Classification

            cRUG_Values vRV = CAT_1_SPECIAL_REHAB_UltraHigh();
            // Ultra high runs first, right after Clear, and is the only rehab level that goes
            // through SetTopValues and SetSecondValues.
            if (vRV != null)
            {
                mRUG_ID_Rehab = vRV.RUG_ID.ToString();
                RUG_Rehab = vRV.RUG;
                CMI_Rehab = vRV.CMI;
                mRUG_Desc_Rehab = "Rehabilitation";
                // Desc is set on the returned object so the setters copy the label along with the
                // code and CMI.
                vRV.Desc = mRUG_Desc_Rehab;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            // Very high through low call SetTopRehab, which replaces slot 1 only for a strictly
            // higher CMI and never touches slot 2. Several levels can apply at once: with 800
            // minutes, one mode on 5 days and another on 3, ultra high, very high, high and medium
            // all return groups, and slot 1 keeps the one with the highest CMI.
            vRV = CAT_1_SPECIAL_REHAB_VeryHigh();
            if (vRV != null)
            {
                // Each applying level overwrites the rehab fields, so after the five blocks they
                // hold the last level that returned a group; the copy below replaces them.
                mRUG_ID_Rehab = vRV.RUG_ID.ToString();
                RUG_Rehab = vRV.RUG;
                CMI_Rehab = vRV.CMI;
                mRUG_Desc_Rehab = "Rehabilitation";
                vRV.Desc = mRUG_Desc_Rehab;

                SetTopRehab(vRV);
            }

            vRV = CAT_1_SPECIAL_REHAB_High();
            if (vRV != null)
            {
                mRUG_ID_Rehab = vRV.RUG_ID.ToString();
                RUG_Rehab = vRV.RUG;
                CMI_Rehab = vRV.CMI;
                mRUG_Desc_Rehab = "Rehabilitation";
                vRV.Desc = mRUG_Desc_Rehab;

                SetTopRehab(vRV);
            }

            vRV = CAT_1_SPECIAL_REHAB_Medium();
            if (vRV != null)
            {
                mRUG_ID_Rehab = vRV.RUG_ID.ToString();
                RUG_Rehab = vRV.RUG;
                CMI_Rehab = vRV.CMI;
                mRUG_Desc_Rehab = "Rehabilitation";
                vRV.Desc = mRUG_Desc_Rehab;

                SetTopRehab(vRV);
            }

            vRV = CAT_1_SPECIAL_REHAB_Low();
            if (vRV != null)
            {
                mRUG_ID_Rehab = vRV.RUG_ID.ToString();
                RUG_Rehab = vRV.RUG;
                CMI_Rehab = vRV.CMI;
                mRUG_Desc_Rehab = "Rehabilitation";
                vRV.Desc = mRUG_Desc_Rehab;

                SetTopRehab(vRV);
            }

            // The rehab fields are set from slot 1, which at this point holds only rehab results.
            // If no level applied, RUG_ID_1 is still 0, so mRUG_ID_Rehab becomes "0" and the other
            // rehab fields keep Clear's values.
            mRUG_ID_Rehab = RUG_ID_1.ToString();
            RUG_Rehab = RUG_1;
            CMI_Rehab = CMI_1;
            mRUG_Desc_Rehab = RUG_Desc1;

            // From here every category passes its result to both setters, so slot 1 ends with the
            // highest decimal CMI over all categories and slot 2 with the next highest.
            vRV = CAT_2_EXTENSIVE_CARE();
            if (vRV != null)
            {
                mRUG_ID_Extensive = vRV.RUG_ID.ToString();
                RUG_Extensive = vRV.RUG;
                CMI_Extensive = vRV.CMI;
                mRUG_Desc_Extensive = "Extensive Care";
                vRV.Desc = mRUG_Desc_Extensive;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            // Whenever the extensive care trigger is set, this trigger is set too, because both
            // accept the same five flags.
            vRV = CAT_3_SPECIAL_CARE();
            if (vRV != null)
            {
                mRUG_ID_SpecialCare = vRV.RUG_ID.ToString();
                RUG_SpecialCare = vRV.RUG;
                CMI_SpecialCare = vRV.CMI;
                mRUG_Desc_SpecialCare = "Special Care";
                vRV.Desc = mRUG_Desc_SpecialCare;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            // This trigger is set whenever special care's is, so a case that reaches special care
            // also yields a clinically complex group.
            vRV = CAT_4_CLINICALLY_COMPLEX();
            if (vRV != null)
            {
                mRUG_ID_Complex = vRV.RUG_ID.ToString();
                RUG_Complex = vRV.RUG;
                CMI_Complex = vRV.CMI;
                mRUG_Desc_Complex = "Complex Care";
                vRV.Desc = mRUG_Desc_Complex;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            vRV = CAT_5_IMPAIRED_COGNITION();
            if (vRV != null)
            {
                mRUG_ID_Impaired = vRV.RUG_ID.ToString();
                RUG_Impaired = vRV.RUG;
                CMI_Impaired = vRV.CMI;
                mRUG_Desc_Impaired = "Impaired Cognition";
                vRV.Desc = mRUG_Desc_Impaired;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            vRV = CAT_6_BEHAVIOUR_PROBLEMS();
            if (vRV != null)
            {
                mRUG_ID_Behaviour = vRV.RUG_ID.ToString();
                RUG_Behaviour = vRV.RUG;
                CMI_Behaviour = vRV.CMI;
                mRUG_Desc_Behaviour = "Behaviour Problems";
                vRV.Desc = mRUG_Desc_Behaviour;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }

            // No trigger guards this category, so CAT_7 always asks cSetRUGS44 for a group from 35
            // to 44.
            vRV = CAT_7_REDUCED_PHYSICAL();
            if (vRV != null)
            {
                mRUG_ID_Physical = vRV.RUG_ID.ToString();
                RUG_Physical = vRV.RUG;
                CMI_Physical = vRV.CMI;
                mRUG_Desc_Physical = "Physical Function";
                vRV.Desc = mRUG_Desc_Physical;

                SetTopValues(vRV);
                SetSecondValues(vRV);
            }
        }

        #region Clear & Set_Intake

        /// <summary>
        /// Resets every input, count, trigger and result. Execute relies on this so that the
        /// comparisons in the setters start from the same empty slots on every run.
        /// </summary>
        void Clear()
        {
            RUG_ID_1 = 0;
            RUG_1 = "";
            CMI_1 = "";
            RUG_Desc1 = "";

            RUG_ID_2 = 0;
            RUG_2 = "";
            CMI_2 = "";
            RUG_Desc2 = "";

            mRUG_ID_Rehab = "";
            mRUG_ID_Extensive = "";
            mRUG_ID_SpecialCare = "";
            mRUG_ID_Complex = "";
            mRUG_ID_Impaired = "";
            mRUG_ID_Behaviour = "";
            mRUG_ID_Physical = "";

            RUG_Rehab = "";
            RUG_Extensive = "";
            RUG_SpecialCare = "";
            RUG_Complex = "";
            RUG_Impaired = "";
            RUG_Behaviour = "";
            RUG_Physical = "";

            CMI_Rehab = "";
            CMI_Extensive = "";
            CMI_SpecialCare = "";
            CMI_Complex = "";
            CMI_Impaired = "";
            CMI_Behaviour = "";
            CMI_Physical = "";

            RUG_III_ADL = 0;
            RUG_III_CPS = 0;

            TRIGGER_BEHAVIOUR_PROBLEMS = 0;
            TRIGGER_CLINICALLY_COMPLEX = 0;
            TRIGGER_EXTENSIVE_CARE = 0;
            TRIGGER_IMPAIRED_COGNITION = 0;
            TRIGGER_SPECIAL_CARE = 0;
            TRIGGER_SPECIAL_REHAB = 0;

            N_EXTENSIVE_CARE_ITEMS = 0;
            N_INTAKE = 0;
            N_THERAPY_MINUTES = 0;
            N_THERAPY_DAYS = 0;
            N_THERAPY_TY3 = 0;
            N_THERAPY_TY5 = 0;
            N_NRSUM6 = 0;
            N_ULCER = 0;
            N_SKIN_CARE_ITEMS = 0;
            N_COMA = 0;
            N_DEPRESSION_ITEMS = 0;
            TEMP_COG1 = 0;
            TEMP_COG2 = 0;
            N_SPECIAL_CARE_ITEMS = 0;
            N_CLIN_COMPLEX_ITEMS = 0;
        }

        /// <summary>
        /// In the condition below, &amp;&amp; binds tighter than ||, so it reads vA "3" or vA "4"
        /// or (vA "2" and vB from "2" to "5"). For example, vA "2" with vB "1" leaves 0, while vA
        /// "3" gives 1 whatever vB holds.
        /// </summary>
        void Set_Intake()
        {
            N_INTAKE = 0;

            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201552", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201553", 1);

            if (vA == "3" || vA == "4" || vA == "2" && (vB == "2" || vB == "3" || vB == "4" || vB == "5"))
                N_INTAKE = 1;
        }

        #endregion Clear & Set_Intake

        #region A01 - A07

        /// <summary>
        /// Each helper below returns a sub-score, and their sum gives the 4 to 18 range.
        /// </summary>
        void A01_RUG_III_ADL()
        {
            RUG_III_ADL = TEMP_BED() + TEMP_TRANSFER() + TEMP_TOILET() + TEMP_EATING();
        }

        /// <summary>
        /// Code 0 or 1 in the first field scores 1 and code 2 scores 3. Any other value, blank
        /// included, falls to the second field: 0 to 2 there scores 4, anything else 5. This method
        /// never returns 2. Example: first "3", second "3" gives 5.
        /// </summary>
        int TEMP_BED()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201104", 1);

            if (vA == "0" || vA == "1")
                return 1;
            if (vA == "2")
                return 3;
            if (vB == "0" || vB == "1" || vB == "2")
                return 4;

            return 5;
        }

        /// <summary>
        /// Same scoring as TEMP_BED, applied to another pair of fields.
        /// </summary>
        int TEMP_TRANSFER()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201106", 1);

            if (vA == "0" || vA == "1")
                return 1;
            if (vA == "2")
                return 3;
            if (vB == "0" || vB == "1" || vB == "2")
                return 4;

            return 5;
        }

        /// <summary>
        /// Same scoring as TEMP_BED; its first field is also one of the four that A04 checks.
        /// </summary>
        int TEMP_TOILET()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201120", 1);

            if (vA == "0" || vA == "1")
                return 1;
            if (vA == "2")
                return 3;
            if (vB == "0" || vB == "1" || vB == "2")
                return 4;

            return 5;
        }

        /// <summary>
        /// Scores 1 to 3, with the checks in order: vA "1", then vB "1" when N_INTAKE is 1, then vC
        /// codes 3, 4 or 8, then vC "2". Example: vA "0", vB "0", vC "2" gives 2; with no match the
        /// result is 1.
        /// </summary>
        int TEMP_EATING()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);

            if (vA == "1")
                return 3;
            if (vB == "1" && N_INTAKE == 1)
                return 3;
            if (vC == "3" || vC == "4" || vC == "8")
                return 3;
            else if (vC == "2")
                return 2;

            return 1;
        }

        /// <summary>
        /// Minutes are summed from the three modes with no range check. Days are summed only for
        /// values from 1 to 7, so other results of ParseInteger add nothing. TY3 and TY5 count how
        /// many modes ran at least 3 or 5 days. Example: days 5, 3 and 0 give N_THERAPY_DAYS 8, TY3
        /// 2 and TY5 1.
        /// </summary>
        void A02_P_O_S_THERAPIES()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK202034", 1);  // Individual Minutes
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK202036", 1);  // Concurrent Minutes
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK202038", 1);  // Group Minutes

            string vD = cCommonMethods.GetFieldValidValue(Module, "FK202033", 1);  // Individual Days
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK202035", 1);  // Concurrent Days
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK202037", 1);  // Group Days

            N_THERAPY_MINUTES = 0;
            N_THERAPY_MINUTES = cCommonMethods.ParseInteger(vA);
            N_THERAPY_MINUTES += cCommonMethods.ParseInteger(vB);
            N_THERAPY_MINUTES += cCommonMethods.ParseInteger(vC);

            N_THERAPY_DAYS = 0;

            int vI1 = cCommonMethods.ParseInteger(vD);
            int vI2 = cCommonMethods.ParseInteger(vE);
            int vI3 = cCommonMethods.ParseInteger(vF);

            if (vI1 > 0 && vI1 <= 7)
                N_THERAPY_DAYS += vI1;
            if (vI2 > 0 && vI2 <= 7)
                N_THERAPY_DAYS += vI2;
            if (vI3 > 0 && vI3 <= 7)
                N_THERAPY_DAYS += vI3;

            N_THERAPY_TY3 = 0;

            if (vI1 >= 3 && vI1 <= 7)
                N_THERAPY_TY3 += 1;
            if (vI2 >= 3 && vI2 <= 7)
                N_THERAPY_TY3 += 1;
            if (vI3 >= 3 && vI3 <= 7)
                N_THERAPY_TY3 += 1;

            N_THERAPY_TY5 = 0;

            if (vI1 >= 5 && vI1 <= 7)
                N_THERAPY_TY5 += 1;
            if (vI2 >= 5 && vI2 <= 7)
                N_THERAPY_TY5 += 1;
            if (vI3 >= 5 && vI3 <= 7)
                N_THERAPY_TY5 += 1;
        }

        /// <summary>
        /// Counts groups with code 6 or 7. The pairs vA/vB and vD/vF count once each, and vK/vL add
        /// at most 1 through the else, so the maximum is 9.
        /// </summary>
        void A03_N_NRSUM6()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK202062", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK202063", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK202064", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK202065", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK202066", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK202067", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK202068", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK202069", 1);
            string vI = cCommonMethods.GetFieldValidValue(Module, "FK202070", 1);
            string vJ = cCommonMethods.GetFieldValidValue(Module, "FK202071", 1);

            string vK = cCommonMethods.GetFieldValidValue(Module, "FK201223", 1);
            string vL = cCommonMethods.GetFieldValidValue(Module, "FK201224", 1);

            N_NRSUM6 = 0;

            if (vA == "6" || vA == "7" || vB == "6" || vB == "7")
                N_NRSUM6 += 1;

            if (vC == "6" || vC == "7")
                N_NRSUM6 += 1;

            if (vD == "6" || vD == "7" || vF == "6" || vF == "7")
                N_NRSUM6 += 1;

            if (vE == "6" || vE == "7")
                N_NRSUM6 += 1;

            if (vG == "6" || vG == "7")
                N_NRSUM6 += 1;

            if (vH == "6" || vH == "7")
                N_NRSUM6 += 1;

            if (vI == "6" || vI == "7")
                N_NRSUM6 += 1;

            if (vJ == "6" || vJ == "7")
                N_NRSUM6 += 1;

            if (vK == "1")
                N_NRSUM6 += 1;
            else if (vL == "1")
                N_NRSUM6 += 1;
        }

        /// <summary>
        /// N_COMA is 1 only when vA is "1", vB to vD are all "0", and each of the four fields is 4
        /// or 8. Those four are the same fields that TEMP_BED, TEMP_TRANSFER, TEMP_TOILET and
        /// TEMP_EATING (its vC) read.
        /// </summary>
        void A04_N_COMA()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201804", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201805", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201806", 1);

            string vE = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);

            N_COMA = 0;

            if (vA == "1" && vB == "0" && vC == "0" && vD == "0")
                if (vE == "4" || vE == "8")
                    if (vF == "4" || vF == "8")
                        if (vG == "4" || vG == "8")
                            if (vH == "4" || vH == "8")
                                N_COMA = 1;
        }

        /// <summary>
        /// Adds the parsed values of four fields with no range check; A09 only tests whether the
        /// total is at least 2.
        /// </summary>
        void A05_N_ULCER()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201703", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201704", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201705", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201706", 1);

            N_ULCER = 0;
            N_ULCER += cCommonMethods.ParseInteger(vA);
            N_ULCER += cCommonMethods.ParseInteger(vB);
            N_ULCER += cCommonMethods.ParseInteger(vC);
            N_ULCER += cCommonMethods.ParseInteger(vD);
        }

        /// <summary>
        /// vA and vB together count as one item, so the count ranges from 0 to 6.
        /// </summary>
        void A06_N_SKIN_CARE_ITEMS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201753", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201754", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201755", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201756", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK201757", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK201759", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK201760", 1);

            N_SKIN_CARE_ITEMS = 0;

            if (vA == "1" || vB == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (vC == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (vD == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (vE == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (vF == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (vG == "1")
                N_SKIN_CARE_ITEMS += 1;
        }

        /// <summary>
        /// Each of the 16 fields adds 1 for code 1 or 2, so the count is 0 to 16; CAT_4 splits on 3
        /// or more.
        /// </summary>
        void A07_N_DEPRESSION_ITEMS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK200903", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK200904", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK200905", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK200906", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK200907", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK200908", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK200909", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK200910", 1);
            string vI = cCommonMethods.GetFieldValidValue(Module, "FK200911", 1);
            string vJ = cCommonMethods.GetFieldValidValue(Module, "FK200912", 1);
            string vK = cCommonMethods.GetFieldValidValue(Module, "FK200913", 1);
            string vL = cCommonMethods.GetFieldValidValue(Module, "FK200914", 1);
            string vM = cCommonMethods.GetFieldValidValue(Module, "FK200915", 1);
            string vN = cCommonMethods.GetFieldValidValue(Module, "FK200916", 1);
            string vO = cCommonMethods.GetFieldValidValue(Module, "FK200917", 1);
            string vP = cCommonMethods.GetFieldValidValue(Module, "FK200918", 1);

            N_DEPRESSION_ITEMS = 0;

            if (vA == "1" || vA == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vB == "1" || vB == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vC == "1" || vC == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vD == "1" || vD == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vE == "1" || vE == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vF == "1" || vF == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vG == "1" || vG == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vH == "1" || vH == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vI == "1" || vI == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vJ == "1" || vJ == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vK == "1" || vK == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vL == "1" || vL == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vM == "1" || vM == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vN == "1" || vN == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vO == "1" || vO == "2")
                N_DEPRESSION_ITEMS += 1;

            if (vP == "1" || vP == "2")
                N_DEPRESSION_ITEMS += 1;
        }

        #endregion A01 - A07

        #region A08 - A11

        /// <summary>
        /// Example: vA "1", vB "2", vC "3" give TEMP_COG1 0+1+1+1 = 3 and TEMP_COG2 0+1+1 = 2, so
        /// CPS is 4. The increments below apply even when the range check left the score at -1.
        /// </summary>
        void A08_RUG_III_CPS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK200603", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK200612", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK200732", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);

            TEMP_COG1 = -1;

            if (vA == "0" || vA == "1")
                if (vB == "0" || vB == "1" || vB == "2" || vB == "3")
                    if (vC == "0" || vC == "1" || vC == "2" || vC == "3")
                        TEMP_COG1 = 0;

            if (vA == "1")
                TEMP_COG1 += 1;

            if (vB == "1" || vB == "2")
                TEMP_COG1 += 1;

            if (vC == "1" || vC == "2" || vC == "3")
                TEMP_COG1 += 1;

            // TEMP_COG2 ignores vA and is 0 to 2 when vB and vC are in range.
            TEMP_COG2 = -1;

            if (vB == "0" || vB == "1" || vB == "2" || vB == "3")
                if (vC == "0" || vC == "1" || vC == "2" || vC == "3")
                    TEMP_COG2 = 0;

            if (vB == "2")
                TEMP_COG2 += 1;

            if (vC == "2" || vC == "3")
                TEMP_COG2 += 1;

            RUG_III_CPS = 0;

            // Branch order matters. Coma with vB "3", "8" or blank gives 6. Otherwise vB "3" gives
            // 6 when vD (the eating field) is 4 or 8, and 5 when it is not. Next, TEMP_COG1 of 2
            // or 3 gives 2 to 4, and TEMP_COG1 of 1 gives 1. Any other case keeps 0.
            if (N_COMA == 1 && (vB == "3" || vB == "8" || vB == ""))
                RUG_III_CPS = 6;

            else if (vB == "3")
                if (vD == "4" || vD == "8")
                    RUG_III_CPS = 6;
                else
                    RUG_III_CPS = 5;

            else if (TEMP_COG1 == 2 || TEMP_COG1 == 3)
            {
                // Within the 2 to 3 band, TEMP_COG2 of 2, 1 or anything else maps to CPS 4, 3 or
                // 2.
                if (TEMP_COG2 == 2)
                    RUG_III_CPS = 4;
                else if (TEMP_COG2 == 1)
                    RUG_III_CPS = 3;
                else
                    RUG_III_CPS = 2;
            }

            else if (TEMP_COG1 == 1)
                RUG_III_CPS = 1;
        }

        /// <summary>
        /// Each rule below adds at most 1, so the count is 0 to 9; A11 and the triggers only ask
        /// whether it is at least 1.
        /// </summary>
        void A09_N_SPECIAL_CARE_ITEMS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201712", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201321", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201735", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK201739", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK201758", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK201759", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK201760", 1);
            string vI = cCommonMethods.GetFieldValidValue(Module, "FK202039", 1);
            string vJ = cCommonMethods.GetFieldValidValue(Module, "FK201322", 1);
            string vK = cCommonMethods.GetFieldValidValue(Module, "FK201411", 1);
            string vL = cCommonMethods.GetFieldValidValue(Module, "FK201418", 1);
            string vM = cCommonMethods.GetFieldValidValue(Module, "FK201368", 1);
            string vN = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);
            string vO = cCommonMethods.GetFieldValidValue(Module, "FK201327", 1);
            string vP = cCommonMethods.GetFieldValidValue(Module, "FK201330", 1);
            string vQ = cCommonMethods.GetFieldValidValue(Module, "FK202011", 1);
            string vR = "";

            // vR is read from a field chosen by module id; for modules other than those listed it
            // stays "" and never matches "1".
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                vR = cCommonMethods.GetFieldValidValue(Module, "FK201514", 1);
            }

            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                vR = cCommonMethods.GetFieldValidValue(Module, "FK201515", 1);
            }

            N_SPECIAL_CARE_ITEMS = 0;

            // Both parts must hold: code 3 or 4 in vA, or an ulcer total of at least 2, together
            // with at least 2 skin care items.
            if ((vA == "3" || vA == "4") || N_ULCER >= 2)
                if (N_SKIN_CARE_ITEMS >= 2)
                    N_SPECIAL_CARE_ITEMS += 1;

            // vB "1" counts only when N_INTAKE is 1 and vC is "1"; the same vB and intake pair is
            // one of the alternatives in the vK rule.
            if (vB == "1")
                if (N_INTAKE == 1)
                    if (vC == "1")
                        N_SPECIAL_CARE_ITEMS += 1;

            if (vE == "1" || vD == "1")
                if (vF == "1" || vG == "1" || vH == "1")
                    N_SPECIAL_CARE_ITEMS += 1;
            if (vI == "7")
                N_SPECIAL_CARE_ITEMS += 1;

            // The ADL 10 to 18 condition also gates the vO and vP rules below; with ADL 4 to 9
            // these three rules never count.
            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18)
                if (vJ == "1")
                    N_SPECIAL_CARE_ITEMS += 1;

            // vK must be "1" and at least one of the listed partners must match; several partners
            // still add only 1.
            if (vK == "1")
                if (vL == "1" || vR == "1" || (vB == "1" && N_INTAKE == 1) || vM == "1" || vN == "1")
                    N_SPECIAL_CARE_ITEMS += 1;

            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18)
                if (vO == "1")
                    N_SPECIAL_CARE_ITEMS += 1;
            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18)
                if (vP == "1")
                    N_SPECIAL_CARE_ITEMS += 1;

            if (vQ == "1")
                N_SPECIAL_CARE_ITEMS += 1;
        }

        /// <summary>
        /// Counts clinically complex items the same way, each rule adding at most 1. vI1 and vI2
        /// are parsed numbers and are tested against ranges that end at 14.
        /// </summary>
        void A10_N_CLIN_COMPLEX_ITEMS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK202094", 1);
            string vB1 = cCommonMethods.GetFieldValidValue(Module, "FK202095", 1);

            string vC = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK201370", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK201734", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK201325", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK201413", 1);
            string vI = cCommonMethods.GetFieldValidValue(Module, "FK201368", 1);
            string vJ = cCommonMethods.GetFieldValidValue(Module, "FK201475", 1);
            string vK = cCommonMethods.GetFieldValidValue(Module, "FK202004", 1);
            string vL = cCommonMethods.GetFieldValidValue(Module, "FK202005", 1);
            string vM = cCommonMethods.GetFieldValidValue(Module, "FK201303", 1);
            string vN = cCommonMethods.GetFieldValidValue(Module, "FK201904", 1);
            string vO = cCommonMethods.GetFieldValidValue(Module, "FK202014", 1);
            string vP = cCommonMethods.GetFieldValidValue(Module, "FK202010", 1);
            string vQ = cCommonMethods.GetFieldValidValue(Module, "FK201774", 1);
            string vR = cCommonMethods.GetFieldValidValue(Module, "FK201775", 1);
            string vS = cCommonMethods.GetFieldValidValue(Module, "FK201778", 1);

            int vI1 = cCommonMethods.ParseInteger(vA);
            int vI2 = cCommonMethods.ParseInteger(vB1);

            N_CLIN_COMPLEX_ITEMS = 0;

            if (vC == "1")
                if (N_INTAKE == 1)
                    N_CLIN_COMPLEX_ITEMS += 1;
            if (N_COMA == 1)
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vD == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vE == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vF == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18)
                if (vG == "1")
                    N_CLIN_COMPLEX_ITEMS += 1;
            if (vH == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vI == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vJ == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vK == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vL == "1")
                N_CLIN_COMPLEX_ITEMS += 1;

            // This rule and the next can both add. Example: vI2 5 and vI1 3 meet both, giving 2;
            // vI2 3 and vI1 3 meet only the second.
            if (vI2 >= 4 && vI2 <= 14)
                if (vI1 >= 1 && vI1 <= 14)
                    N_CLIN_COMPLEX_ITEMS += 1;

            if (vI2 >= 2 && vI2 <= 14)
                if (vI1 >= 2 && vI1 <= 14)
                    N_CLIN_COMPLEX_ITEMS += 1;

            // Needs all three: vM "1", vN "7" and vI2 from 2 to 14.
            if (vM == "1")
                if (vN == "7")
                    if (vI2 >= 2 && vI2 <= 14)
                        N_CLIN_COMPLEX_ITEMS += 1;

            if (vO == "1")
                N_CLIN_COMPLEX_ITEMS += 1;
            if (vP == "1")
                N_CLIN_COMPLEX_ITEMS += 1;

            // vQ or vR must be "1", together with vS "1".
            if (vQ == "1" || vR == "1")
                if (vS == "1")
                    N_CLIN_COMPLEX_ITEMS += 1;
        }

        /// <summary>
        /// Five checks of one point each give 0 to 5. CAT_2 maps 4 or 5 to group 15, 2 or 3 to 16
        /// and anything lower to 17.
        /// </summary>
        void A11_N_EXTENSIVE_CARE_ITEMS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK202006", 1);

            N_EXTENSIVE_CARE_ITEMS = 0;

            if (N_SPECIAL_CARE_ITEMS >= 1)
                N_EXTENSIVE_CARE_ITEMS += 1;
            if (N_CLIN_COMPLEX_ITEMS >= 1)
                N_EXTENSIVE_CARE_ITEMS += 1;
            if (RUG_III_CPS >= 3 && RUG_III_CPS <= 6)
                N_EXTENSIVE_CARE_ITEMS += 1;
            if (vA == "1")
                N_EXTENSIVE_CARE_ITEMS += 1;
            if (vB == "1")
                N_EXTENSIVE_CARE_ITEMS += 1;
        }

        /// <summary>
        /// vA to vE are shared by three triggers. As coded, every extensive care case is also
        /// special care, and every special care case is also clinically complex.
        /// </summary>
        void RUG_III_TRIGGERS()
        {
            string vA = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            string vB = cCommonMethods.GetFieldValidValue(Module, "FK202006", 1);
            string vC = cCommonMethods.GetFieldValidValue(Module, "FK202012", 1);
            string vD = cCommonMethods.GetFieldValidValue(Module, "FK202013", 1);
            string vE = cCommonMethods.GetFieldValidValue(Module, "FK202015", 1);
            string vF = cCommonMethods.GetFieldValidValue(Module, "FK200932", 1);
            string vG = cCommonMethods.GetFieldValidValue(Module, "FK200934", 1);
            string vH = cCommonMethods.GetFieldValidValue(Module, "FK200936", 1);
            string vI = cCommonMethods.GetFieldValidValue(Module, "FK200938", 1);
            string vJ = cCommonMethods.GetFieldValidValue(Module, "FK200940", 1);
            string vK = cCommonMethods.GetFieldValidValue(Module, "FK201408", 1);
            string vL = cCommonMethods.GetFieldValidValue(Module, "FK201412", 1);

            TRIGGER_SPECIAL_REHAB = 0;
            TRIGGER_EXTENSIVE_CARE = 0;
            TRIGGER_SPECIAL_CARE = 0;
            TRIGGER_CLINICALLY_COMPLEX = 0;
            TRIGGER_IMPAIRED_COGNITION = 0;
            TRIGGER_BEHAVIOUR_PROBLEMS = 0;

            // These two tests are the same as those in CAT_1 Medium and Low, so a set rehab
            // trigger always lets at least one of those two levels return a group.
            if (N_THERAPY_DAYS >= 5 && N_THERAPY_MINUTES >= 150)
                TRIGGER_SPECIAL_REHAB = 1;
            else if (N_THERAPY_DAYS >= 3 && N_THERAPY_MINUTES >= 45 && N_NRSUM6 >= 2)
                TRIGGER_SPECIAL_REHAB = 1;

            // ADL never falls below 4, so only the lower bound of 7 filters here.
            if (RUG_III_ADL >= 7 && RUG_III_ADL <= 18)
                if (vA == "1" || vB == "1" || vC == "1" || vD == "1" || vE == "1")
                    TRIGGER_EXTENSIVE_CARE = 1;
            // Any of the five flags is enough on its own; without one, an ADL of 7 to 18 together
            // with a special care item is needed.
            if (vA == "1" || vB == "1" || vC == "1" || vD == "1" || vE == "1")
                TRIGGER_SPECIAL_CARE = 1;
            else if (RUG_III_ADL >= 7 && RUG_III_ADL <= 18)
                if (N_SPECIAL_CARE_ITEMS >= 1)
                    TRIGGER_SPECIAL_CARE = 1;
            // Checked in order, but each branch only sets 1, so any one of the three conditions is
            // enough.
            if (vA == "1" || vB == "1" || vC == "1" || vD == "1" || vE == "1")
                TRIGGER_CLINICALLY_COMPLEX = 1;
            else if (N_SPECIAL_CARE_ITEMS >= 1)
                TRIGGER_CLINICALLY_COMPLEX = 1;
            else if (N_CLIN_COMPLEX_ITEMS >= 1)
                TRIGGER_CLINICALLY_COMPLEX = 1;
            // Both the impaired cognition and behaviour triggers need ADL 4 to 10, so CAT_5 and
            // CAT_6 only see that range.
            if (RUG_III_ADL >= 4 && RUG_III_ADL <= 10)
                if (RUG_III_CPS >= 3 && RUG_III_CPS <= 6)
                    TRIGGER_IMPAIRED_COGNITION = 1;
            // Behaviour codes 2 or 3 in vF to vJ, or 1 in vK or vL, meet the behaviour condition.
            if (RUG_III_ADL >= 4 && RUG_III_ADL <= 10)
                if (vF == "2" || vF == "3" || vG == "2" || vG == "3" || vH == "2" || vH == "3" || vI == "2" || vI == "3" || vJ == "2" || vJ == "3" || vK == "1" || vL == "1")
                    TRIGGER_BEHAVIOUR_PROBLEMS = 1;
        }

        #endregion A08 - A11

        #region RUGS Triggers Methods Cat 1 - Cat 7

        /// <summary>
        /// Needs one mode on 5 or more days, two on 3 or more, and at least 720 minutes. ADL 16 to
        /// 18 gives group 1, 9 to 15 gives 2, and lower gives 3. Example: ADL 12 gives group 2.
        /// </summary>
        cRUG_Values CAT_1_SPECIAL_REHAB_UltraHigh()
        {
            if (TRIGGER_SPECIAL_REHAB == 0)
                return null;

            if (N_THERAPY_TY5 >= 1 && N_THERAPY_TY3 >= 2 && N_THERAPY_MINUTES >= 720)
            {
                if (16 <= RUG_III_ADL && RUG_III_ADL <= 18)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 1);
                else if (9 <= RUG_III_ADL && RUG_III_ADL <= 15)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 2);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 3);
            }

            return null;
        }

        /// <summary>
        /// Needs one mode on 5 or more days and 500 minutes. ADL bands 16 to 18, 9 to 15 and below
        /// map to groups 4, 5 and 6.
        /// </summary>
        cRUG_Values CAT_1_SPECIAL_REHAB_VeryHigh()
        {
            if (TRIGGER_SPECIAL_REHAB == 0)
                return null;

            if (N_THERAPY_TY5 >= 1 && N_THERAPY_MINUTES >= 500)
            {
                if (16 <= RUG_III_ADL && RUG_III_ADL <= 18)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 4);
                else if (9 <= RUG_III_ADL && RUG_III_ADL <= 15)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 5);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 6);
            }

            return null;
        }

        /// <summary>
        /// Needs one mode on 5 or more days and 325 minutes; ADL bands 13 to 18, 8 to 12 and below
        /// map to groups 7, 8 and 9.
        /// </summary>
        cRUG_Values CAT_1_SPECIAL_REHAB_High()
        {
            if (TRIGGER_SPECIAL_REHAB == 0)
                return null;

            if (N_THERAPY_TY5 >= 1 && N_THERAPY_MINUTES >= 325)
            {
                if (13 <= RUG_III_ADL && RUG_III_ADL <= 18)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 7);
                else if (8 <= RUG_III_ADL && RUG_III_ADL <= 12)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 8);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 9);
            }

            return null;
        }

        /// <summary>
        /// Same test as the first rehab trigger branch; ADL bands 15 to 18, 8 to 14 and below map
        /// to groups 10, 11 and 12.
        /// </summary>
        cRUG_Values CAT_1_SPECIAL_REHAB_Medium()
        {
            if (TRIGGER_SPECIAL_REHAB == 0)
                return null;

            if (N_THERAPY_DAYS >= 5 && N_THERAPY_MINUTES >= 150)
            {
                if (15 <= RUG_III_ADL && RUG_III_ADL <= 18)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 10);
                else if (8 <= RUG_III_ADL && RUG_III_ADL <= 14)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 11);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 12);
            }

            return null;
        }

        /// <summary>
        /// Same test as the second rehab trigger branch; ADL 14 to 18 gives group 13, any lower ADL
        /// gives 14.
        /// </summary>
        cRUG_Values CAT_1_SPECIAL_REHAB_Low()
        {
            if (TRIGGER_SPECIAL_REHAB == 0)
                return null;

            if (N_THERAPY_DAYS >= 3 && N_THERAPY_MINUTES >= 45 && N_NRSUM6 >= 2)
            {
                if (14 <= RUG_III_ADL && RUG_III_ADL <= 18)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 13);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 14);
            }

            return null;
        }

        /// <summary>
        /// Once the trigger is set, a group is always returned. Example: 3 items give group 16, and
        /// 0 or 1 items give 17.
        /// </summary>
        cRUG_Values CAT_2_EXTENSIVE_CARE()
        {
            if (TRIGGER_EXTENSIVE_CARE == 0)
                return null;

            if (N_EXTENSIVE_CARE_ITEMS == 4 || N_EXTENSIVE_CARE_ITEMS == 5)
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 15);
            else if (N_EXTENSIVE_CARE_ITEMS == 2 || N_EXTENSIVE_CARE_ITEMS == 3)
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 16);
            else
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 17);
        }

        /// <summary>
        /// ADL 17 to 18 gives group 18, 15 to 16 gives 19, and every lower value, down to 4, gives
        /// 20.
        /// </summary>
        cRUG_Values CAT_3_SPECIAL_CARE()
        {
            if (TRIGGER_SPECIAL_CARE == 0)
                return null;

            if (17 <= RUG_III_ADL && RUG_III_ADL <= 18)
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 18);
            else if (15 <= RUG_III_ADL && RUG_III_ADL <= 16)
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 19);
            else
                return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 20);
        }

        /// <summary>
        /// Three ADL bands each pick one of two groups. Depression items from 3 to 16 choose the
        /// first group of the pair (21, 23 or 25) and fewer choose the second (22, 24 or 26).
        /// </summary>
        cRUG_Values CAT_4_CLINICALLY_COMPLEX()
        {
            if (TRIGGER_CLINICALLY_COMPLEX == 0)
                return null;

            if (RUG_III_ADL >= 17 && RUG_III_ADL <= 18)
            {
                if (N_DEPRESSION_ITEMS >= 3 && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 21);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 22);
            }
            else if (RUG_III_ADL >= 12 && RUG_III_ADL <= 16)
            {
                if (N_DEPRESSION_ITEMS >= 3 && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 23);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 24);
            }
            else
            {
                if (N_DEPRESSION_ITEMS >= 3 && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 25);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 26);
            }
        }

        /// <summary>
        /// The trigger limits ADL to 4 to 10, so the else branch covers only ADL 4 and 5. N_NRSUM6
        /// of 2 or more picks the first group of each pair.
        /// </summary>
        cRUG_Values CAT_5_IMPAIRED_COGNITION()
        {
            if (TRIGGER_IMPAIRED_COGNITION == 0)
                return null;

            if (RUG_III_ADL >= 6 && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 27);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 28);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 29);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 30);
            }
        }

        /// <summary>
        /// Same layout as CAT_5: the trigger limits ADL to 4 to 10, giving groups 31 and 32 for ADL
        /// 6 to 10 and groups 33 and 34 for ADL 4 to 5.
        /// </summary>
        cRUG_Values CAT_6_BEHAVIOUR_PROBLEMS()
        {
            if (TRIGGER_BEHAVIOUR_PROBLEMS == 0)
                return null;

            if (RUG_III_ADL >= 6 && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 31);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 32);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 33);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 34);
            }
        }

        /// <summary>
        /// Five ADL bands, the last covering 4 to 5. Each band returns its odd group when N_NRSUM6
        /// is at least 2 and its even group otherwise.
        /// </summary>
        cRUG_Values CAT_7_REDUCED_PHYSICAL()
        {
            if (RUG_III_ADL >= 16 && RUG_III_ADL <= 18)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 35);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 36);
            }
            else if (RUG_III_ADL >= 11 && RUG_III_ADL <= 15)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 37);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 38);
            }
            else if (RUG_III_ADL >= 9 && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 39);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 40);
            }
            else if (RUG_III_ADL >= 6 && RUG_III_ADL <= 8)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 41);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 42);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 43);
                else
                    return cSetRUGS44.Execute(Module.ModuleElement.RecordElement.FiscalYear, 44);
            }
        }

        #endregion RUGS Triggers Methods Cat 1 - Cat 7

        #region Set Values

        /// <summary>
        /// Takes a result into slot 1 only when its CMI is decimal and strictly higher than a
        /// decimal CMI_1. Example: with CMI_1 "1.2", a new "1.5" moves 1.2 into slot 2 and takes
        /// slot 1.
        /// </summary>
        void SetTopValues(cRUG_Values cRV)
        {
            if (cRV == null)
                return;

            if (!cCommonMethods.IsDecimal(cRV.CMI))
                return;
            // Equal CMIs keep the earlier result, so on a tie the category handled first in
            // Execute stays on top.
            if (cCommonMethods.IsDecimal(CMI_1))
                if (cCommonMethods.ParseDouble(cRV.CMI) <= cCommonMethods.ParseDouble(CMI_1))
                    return;

            // The current top is demoted only when it holds a decimal CMI, so an empty slot 1
            // never overwrites slot 2.
            if (cCommonMethods.IsDecimal(CMI_1))
            {
                RUG_ID_2 = RUG_ID_1;

                CMI_2 = CMI_1;
                RUG_2 = RUG_1;
                RUG_Desc2 = RUG_Desc1;
            }

            RUG_ID_1 = cRV.RUG_ID;

            CMI_1 = cRV.CMI;
            RUG_1 = cRV.RUG;
            RUG_Desc1 = cRV.Desc;
        }

        /// <summary>
        /// Takes a result into slot 2 only when its CMI is above CMI_2 and strictly below CMI_1.
        /// Execute calls this right after SetTopValues with the same result: if that result just
        /// became top, it equals CMI_1 and is rejected here, so the demoted value stays in slot 2.
        /// Example: top 1.5, second 1.2 and a new 1.3 give second 1.3.
        /// </summary>
        void SetSecondValues(cRUG_Values cRV)
        {
            if (cRV == null)
                return;

            if (!cCommonMethods.IsDecimal(cRV.CMI))
                return;
            if (cCommonMethods.IsDecimal(CMI_2))
                if (cCommonMethods.ParseDouble(cRV.CMI) <= cCommonMethods.ParseDouble(CMI_2))
                    return;
            // A result equal to the top CMI is never stored as second.
            if (cCommonMethods.IsDecimal(CMI_1))
                if (cCommonMethods.ParseDouble(cRV.CMI) >= cCommonMethods.ParseDouble(CMI_1))
                    return;

            RUG_ID_2 = cRV.RUG_ID;

            CMI_2 = cRV.CMI;
            RUG_2 = cRV.RUG;
            RUG_Desc2 = cRV.Desc;
        }

        /// <summary>
        /// Same acceptance test as SetTopValues but without demotion, so a replaced rehab result in
        /// slot 1 is dropped instead of moving to slot 2.
        /// </summary>
        void SetTopRehab(cRUG_Values cRV)
        {
            if (cRV == null)
                return;

            if (!cCommonMethods.IsDecimal(cRV.CMI))
                return;
            if (cCommonMethods.IsDecimal(CMI_1))
                if (cCommonMethods.ParseDouble(cRV.CMI) <= cCommonMethods.ParseDouble(CMI_1))
                    return;

            RUG_ID_1 = cRV.RUG_ID;

            CMI_1 = cRV.CMI;
            RUG_1 = cRV.RUG;
            RUG_Desc1 = cRV.Desc;
        }

        #endregion Set Values
    }
}
