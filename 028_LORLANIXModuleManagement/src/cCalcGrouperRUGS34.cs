/*
 * Scores one assessment record into RUG-III 34-group classes and reports the two classes with the
 * highest CMI. Execute clears the previous results and then runs the A01–A11 scoring steps. These
 * read field values through cCommonMethods.GetFieldValidValue and store an ADL sum, a CPS score
 * and several item counts in private properties. Later steps read what earlier steps stored, so
 * the call order is fixed. RUG_III_TRIGGERS turns the scores into six category flags. Each raised
 * category, plus the reduced-physical category on every run, gets a group from cSetRUGS34.Execute,
 * and RUG_III_34_GROUP_PROGRAM ranks the collected groups by CMI into the RUG_*_1 and RUG_*_2
 * outputs.
 */
namespace LORLANIX.ModuleManagement
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One instance holds the state of one grouping run, and each Execute call overwrites it, so
    /// callers read the public results before calling Execute again.
    /// </summary>
    public class cCalcGrouperRUGS34
    {
        /// <summary>
        /// The constructor is internal, so instances are created inside this assembly. Clear runs
        /// here so the public string outputs hold empty strings rather than null, and the IDs hold
        /// 0, before the first Execute.
        /// </summary>
        internal cCalcGrouperRUGS34(IModule module)
        {
            Module = module;

            Clear();
        }

        /// <summary>
        /// Source of every field value the scoring steps read. It also supplies ModuleElement: its
        /// ModuleID chooses the parenteral field in A09, and its RecordElement.FiscalYear is passed
        /// with each group number to cSetRUGS34.Execute.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Groups found in the current run, in the order Execute adds them.
        /// RUG_III_34_GROUP_PROGRAM ranks this list, and when two CMI values tie, this order
        /// decides which group wins.
        /// </summary>
        private List<cRUG_Values> RUGS { get; set; }

        /// <summary>
        /// Per-category group identifiers kept as text, written by Execute from RUG_ID.ToString()
        /// and reset to empty by Clear.
        /// </summary>
        private string mRUG_ID_Rehab { get; set; }
        private string mRUG_ID_Extensive { get; set; }        
        private string mRUG_ID_SpecialCare { get; set; }
        private string mRUG_ID_Complex { get; set; }
        private string mRUG_ID_Impaired { get; set; }
        private string mRUG_ID_Behaviour { get; set; }
        private string mRUG_ID_Physical { get; set; }

        /// <summary>
        /// Per-category labels. Execute also copies each label into the Desc of the matching group
        /// object, which is where RUG_Desc1 and RUG_Desc2 come from.
        /// </summary>
        private string mRUG_Desc_Rehab { get; set; }
        private string mRUG_Desc_Extensive { get; set; }        
        private string mRUG_Desc_SpecialCare { get; set; }
        private string mRUG_Desc_Complex { get; set; }
        private string mRUG_Desc_Impaired { get; set; }
        private string mRUG_Desc_Behaviour { get; set; }
        private string mRUG_Desc_Physical { get; set; }

        /// <summary>
        /// Per-item ADL scores from A01. Bed, transfer and toilet each score 1, 3, 4 or 5, and
        /// eating scores 1, 2 or 3, so their sum RUG_III_ADL lies between 4 and 18.
        /// </summary>
        private int TEMP_BED { get; set; } 
        private int TEMP_TRANSFER { get; set; }
        private int TEMP_TOILET { get; set; }
        private int TEMP_EATING { get; set; }

        /// <summary>
        /// N_INTAKE is a 0/1 flag. The other N_ properties are counts or sums built by the A steps
        /// and read by later steps, the triggers and the category methods. Each run reassigns all
        /// of them before they are read.
        /// </summary>
        private int N_INTAKE { get; set; }
        private int N_THERAPY_MINUTES { get; set; }
        private int N_THERAPY_DAYS { get; set; }
        private int N_THERAPY_TY3 { get; set; }
        private int N_THERAPY_TY5 { get; set; }
        private int N_NRSUM6 { get; set; }
        private int N_COMA { get; set; }
        private int N_ULCER { get; set; }
        private int N_SKIN_CARE_ITEMS { get; set; }
        private int N_DEPRESSION_ITEMS { get; set; }
        private int N_SPECIAL_CARE_ITEMS { get; set; }
        private int N_CLIN_COMPLEX_ITEMS { get; set; }
        private int N_EXTENSIVE_CARE_ITEMS { get; set; }

        /// <summary>
        /// Category flags. RUG_III_TRIGGERS sets each to 0 or 1 on every run, and Execute builds a
        /// category's group only when its flag is 1.
        /// </summary>
        private int TRIGGER_BEHAVIOUR_PROBLEMS { get; set; }
        private int TRIGGER_CLINICALLY_COMPLEX { get; set; }
        private int TRIGGER_EXTENSIVE_CARE { get; set; }
        private int TRIGGER_IMPAIRED_COGNITION { get; set; }
        private int TRIGGER_SPECIAL_CARE { get; set; }
        private int TRIGGER_SPECIAL_REHAB { get; set; }

        /// <summary>
        /// Highest-CMI group of the run. RUG_ID_1 stays 0 and the strings stay empty when no group
        /// with a positive RUG_ID and a CMI above zero was found.
        /// </summary>
        public long RUG_ID_1 { get; set; }
        public string RUG_1 { get; set; }
        public string CMI_1 { get; set; }
        public string RUG_Desc1 { get; set; }
        
        /// <summary>
        /// Runner-up group by CMI, which stays as Clear left it when no second group passes the
        /// ranking tests.
        /// </summary>
        public long RUG_ID_2 { get; set; }
        public string RUG_2 { get; set; }
        public string CMI_2 { get; set; }
        public string RUG_Desc2 { get; set; }

        /// <summary>
        /// ADL sum from A01, in the range 4 to 18. Clear does not reset it, but A01 overwrites it
        /// on every Execute before any other step reads it.
        /// </summary>
        public int RUG_III_ADL { get; set; }
        /// <summary>
        /// Cognitive score from 0 to 6, set by A08 on every path through that method.
        /// </summary>
        public int RUG_III_CPS { get; set; }

        /// <summary>
        /// RUG code per category. It stays empty unless that category's trigger was 1 and its
        /// lookup returned a group; Physical has no trigger and is looked up on every run.
        /// </summary>
        public string RUG_Rehab { get; set; }
        public string RUG_Extensive { get; set; }        
        public string RUG_SpecialCare { get; set; }
        public string RUG_Complex { get; set; }
        public string RUG_Impaired { get; set; }
        public string RUG_Behaviour { get; set; }
        public string RUG_Physical { get; set; }

        /// <summary>
        /// CMI text per category, filled under the same conditions as the RUG_ codes above.
        /// RUG_III_34_GROUP_PROGRAM compares these values as parsed numbers.
        /// </summary>
        public string CMI_Rehab { get; set; }
        public string CMI_Extensive { get; set; }        
        public string CMI_SpecialCare { get; set; }
        public string CMI_Complex { get; set; }
        public string CMI_Impaired { get; set; }
        public string CMI_Behaviour { get; set; }
        public string CMI_Physical { get; set; }

        /// <summary>
        /// Runs one full grouping pass, with all field reads going through the Module property. The
        /// A steps must stay in this order: A08 reads N_COMA from A04; A09 reads RUG_III_ADL and
        /// N_INTAKE from A01, N_ULCER from A05 and N_SKIN_CARE_ITEMS from A06; A10 reads N_COMA,
        /// N_INTAKE and RUG_III_ADL; A11 reads the results of A08, A09 and A10; and
        /// RUG_III_TRIGGERS needs all of them.
        /// </summary>
        public void Execute(IModule module)
        {
            // Starts with a fresh RUGS list and empty outputs, so a category that does not fire
            // this time keeps nothing from an earlier run.
            Clear();

            A01_RUG_III_ADL();
            A02_P_O_S_THERAPIES();
            A03_N_NRSUM6();
            A04_N_COMA();
            A05_N_ULCER();
            A06_N_SKIN_CARE_ITEMS();
            A07_N_DEPRESSION_ITEMS();
            A08_RUG_III_CPS();
            A09_N_SPECIAL_CARE_ITEMS();
            A10_N_CLIN_COMPLEX_ITEMS();
            A11_N_EXTENSIVE_CARE_ITEMS();

            RUG_III_TRIGGERS();

            // Reused for each category. A null from a category method leaves that category's
            // outputs empty and adds nothing to RUGS.
            cRUG_Values aRUG_34 = null;
            // Categories are added in a fixed order, extensive care first and physical function
            // last. The ranking step keeps the earlier group when CMI values tie, so this order
            // decides ties.
            if (TRIGGER_EXTENSIVE_CARE == 1)
            {
                aRUG_34 = CAT1_34GRP_EXTENSIVE_CARE();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_Extensive = aRUG_34.RUG_ID.ToString();
                    RUG_Extensive = aRUG_34.RUG;
                    CMI_Extensive = aRUG_34.CMI;
                    mRUG_Desc_Extensive = "Extensive Care";
                    // Desc is set on the returned object itself, so the ranking step can copy it
                    // into RUG_Desc1 or RUG_Desc2 together with the ID, code and CMI.
                    aRUG_34.Desc = mRUG_Desc_Extensive;
                }
            }
            if (TRIGGER_SPECIAL_REHAB == 1)
            {
                aRUG_34 = CAT2_34GRP_SPECIAL_REHAB();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_Rehab = aRUG_34.RUG_ID.ToString();
                    RUG_Rehab = aRUG_34.RUG;
                    CMI_Rehab = aRUG_34.CMI;
                    mRUG_Desc_Rehab = "Rehabilitation";
                    aRUG_34.Desc = mRUG_Desc_Rehab;
                }
            }
            if (TRIGGER_SPECIAL_CARE == 1)
            {
                aRUG_34 = CAT3_34GRP_SPECIAL_CARE();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_SpecialCare = aRUG_34.RUG_ID.ToString();
                    RUG_SpecialCare = aRUG_34.RUG;
                    CMI_SpecialCare = aRUG_34.CMI;
                    mRUG_Desc_SpecialCare = "Special Care";
                    aRUG_34.Desc = mRUG_Desc_SpecialCare;
                }
            }
            if (TRIGGER_CLINICALLY_COMPLEX == 1)
            {
                aRUG_34 = CAT4_34GRP_CLINICALLY_COMPLEX();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_Complex = aRUG_34.RUG_ID.ToString();
                    RUG_Complex = aRUG_34.RUG;
                    CMI_Complex = aRUG_34.CMI;
                    mRUG_Desc_Complex = "Complex Care";
                    aRUG_34.Desc = mRUG_Desc_Complex;
                }
            }
            if (TRIGGER_IMPAIRED_COGNITION == 1)
            {
                aRUG_34 = CAT5_34GRP_IMPAIRED_COGNITION();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_Impaired = aRUG_34.RUG_ID.ToString();
                    RUG_Impaired = aRUG_34.RUG;
                    CMI_Impaired = aRUG_34.CMI;
                    mRUG_Desc_Impaired = "Impaired Cognition";
                    aRUG_34.Desc = mRUG_Desc_Impaired;
                }
            }
            if (TRIGGER_BEHAVIOUR_PROBLEMS == 1)
            {
                aRUG_34 = CAT6_34GRP_BEHAVIOUR_PROBLEMS();
                if (aRUG_34 != null)
                {
                    RUGS.Add(aRUG_34);
                    mRUG_ID_Behaviour = aRUG_34.RUG_ID.ToString();
                    RUG_Behaviour = aRUG_34.RUG;
                    CMI_Behaviour = aRUG_34.CMI;
                    mRUG_Desc_Behaviour = "Behaviour Problems";
                    aRUG_34.Desc = mRUG_Desc_Behaviour;
                }
            }
            // Reduced physical function has no trigger and is looked up on every run, so RUGS
            // holds at least this group whenever cSetRUGS34.Execute returns a non-null value for
            // it.
            aRUG_34 = CAT7_34GRP_REDUCED_PHYSICAL();
            if (aRUG_34 != null)
            {
                RUGS.Add(aRUG_34);
                mRUG_ID_Physical = aRUG_34.RUG_ID.ToString();
                RUG_Physical = aRUG_34.RUG;
                CMI_Physical = aRUG_34.CMI;
                mRUG_Desc_Physical = "Physical Function";
                aRUG_34.Desc = mRUG_Desc_Physical;
            }
            
            // Ranking runs last because it reads the finished RUGS list, including the Desc values
            // set above.
            RUG_III_34_GROUP_PROGRAM();
        }

        /// <summary>
        /// Resets the list, every public and per-category output string, and the two IDs. The
        /// scoring properties and trigger flags are not touched here, because each run reassigns
        /// them before they are read.
        /// </summary>
        private void Clear()
        {
            RUGS = new();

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

            mRUG_Desc_Rehab = "";
            mRUG_Desc_Extensive = "";           
            mRUG_Desc_SpecialCare = "";
            mRUG_Desc_Complex = "";
            mRUG_Desc_Impaired = "";
            mRUG_Desc_Behaviour = "";
            mRUG_Desc_Physical = "";
        }

        private void A01_RUG_III_ADL()
        {
            // Values are compared as exact strings, so any value outside the listed digits falls
            // into the last branch of each chain below.
            string ADL_BED = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string ADL_BED_IN_SAT_HIGHER = cCommonMethods.GetFieldValidValue(Module, "FK201104", 1);
            string ADL_EATING = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string TOTAL_DEPENDENCE_EATING = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            string INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);
            string ORAL_FLUID_INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201552", 1);
            string ORAL_FOOD_INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201553", 1);

            // BED MOBILITY
            if (ADL_BED == "0" || ADL_BED == "1")
            {
                TEMP_BED = 1;
            }
            else if (ADL_BED == "2")
            {
                TEMP_BED = 3;
            }
            else if (ADL_BED_IN_SAT_HIGHER == "0" || ADL_BED_IN_SAT_HIGHER == "1" || ADL_BED_IN_SAT_HIGHER == "2")
            {
                TEMP_BED = 4;
            }
            else
            {
                // Any other value, including an empty or unexpected one, falls through to the
                // highest score, 5. The transfer and toilet chains below use the same conditions
                // and scores.
                TEMP_BED = 5;
            }

            // TRANSFER
            if (ADL_BED == "0" || ADL_BED == "1")
            {
                TEMP_TRANSFER = 1;
            }
            else if (ADL_BED == "2")
            {
                TEMP_TRANSFER = 3;
            }
            else if (ADL_BED_IN_SAT_HIGHER == "0" || ADL_BED_IN_SAT_HIGHER == "1" || ADL_BED_IN_SAT_HIGHER == "2")
            {
                TEMP_TRANSFER = 4;
            }
            else
            {
                TEMP_TRANSFER = 5;
            }

            // TOILET USE
            if (ADL_BED == "0" || ADL_BED == "1")
            {
                TEMP_TOILET = 1;
            }
            else if (ADL_BED == "2")
            {
                TEMP_TOILET = 3;
            }
            else if (ADL_BED_IN_SAT_HIGHER == "0" || ADL_BED_IN_SAT_HIGHER == "1" || ADL_BED_IN_SAT_HIGHER == "2")
            {
                TEMP_TOILET = 4;
            }
            else
            {
                TEMP_TOILET = 5;
            }

            // INTAKE
            if (ORAL_FLUID_INTAKE == "3" || ORAL_FLUID_INTAKE == "4")
            {
                // Fluid intake "3" or "4" alone sets the flag. "2" sets it only together with food
                // intake "2" to "5", and every other combination leaves 0. A09 and A10 also read
                // this flag.
                N_INTAKE = 1;
            }
            else
            {
                if (ORAL_FLUID_INTAKE == "2")
                {
                    if (ORAL_FOOD_INTAKE == "2" || ORAL_FOOD_INTAKE == "3" || ORAL_FOOD_INTAKE == "4" || ORAL_FOOD_INTAKE == "5")
                    {
                        N_INTAKE = 1;
                    }
                    else
                    {
                        N_INTAKE = 0;
                    }
                }
                else
                {
                    N_INTAKE = 0;
                }
            }

            // EATING
            if (TOTAL_DEPENDENCE_EATING == "1")
            {
                // The eating checks run in order. Total dependence comes first, then the INTAKE
                // field together with N_INTAKE, then ADL_EATING "3", "4" or "8", and each of these
                // gives 3. ADL_EATING "2" gives 2 and anything else gives 1. N_INTAKE must already
                // be set above before this chain runs.
                TEMP_EATING = 3;
            }
            else if (INTAKE == "1" && N_INTAKE == 1)
            {
                TEMP_EATING = 3;
            }
            else if (ADL_EATING == "3" || ADL_EATING == "4" || ADL_EATING == "8")
            {
                TEMP_EATING = 3;
            }
            else if (ADL_EATING == "2")
            {
                TEMP_EATING = 2;
            }
            else
            {
                TEMP_EATING = 1;
            }

            // sum up
            RUG_III_ADL = TEMP_BED + TEMP_TRANSFER + TEMP_TOILET + TEMP_EATING;
        }

        /// <summary>
        /// Sums days and minutes over the speech, occupational and physical therapy fields. It also
        /// counts the disciplines with 3 to 7 days (N_THERAPY_TY3) and with 5 to 7 days
        /// (N_THERAPY_TY5). Example: days 5, 0, 2 with minutes 100, 0, 60 give N_THERAPY_DAYS 7,
        /// N_THERAPY_MINUTES 160, TY3 1 and TY5 1.
        /// </summary>
        private void A02_P_O_S_THERAPIES()
        {
            string SPEECH_TIME = cCommonMethods.GetFieldValidValue(Module, "FK202033", 1);
            string OCCUP_TIME = cCommonMethods.GetFieldValidValue(Module, "FK202035", 1);
            string PHYSI_TIME = cCommonMethods.GetFieldValidValue(Module, "FK202037", 1);
            string SPEECH_MINUTES = cCommonMethods.GetFieldValidValue(Module, "FK202034", 1);
            string OCCUP_MINUTES = cCommonMethods.GetFieldValidValue(Module, "FK202036", 1);
            string PHYSI_MINUTES = cCommonMethods.GetFieldValidValue(Module, "FK202038", 1);

            int pSPEECH_TIME = cCommonMethods.ParseInteger(SPEECH_TIME);
            int pOCCUP_TIME = cCommonMethods.ParseInteger(OCCUP_TIME);
            int pPHYSI_TIME = cCommonMethods.ParseInteger(PHYSI_TIME);

            int pSPEECH_MINUTS = cCommonMethods.ParseInteger(SPEECH_MINUTES);
            int pOCCUP_MINUTES = cCommonMethods.ParseInteger(OCCUP_MINUTES);
            int pPHYSI_MINUTES = cCommonMethods.ParseInteger(PHYSI_MINUTES);

            // Totals are plain sums across disciplines, so N_THERAPY_DAYS can exceed 7. The rehab
            // trigger compares these totals, not the per-discipline values.
            N_THERAPY_MINUTES = pSPEECH_MINUTS + pOCCUP_MINUTES + pPHYSI_MINUTES;
            N_THERAPY_DAYS = pSPEECH_TIME + pOCCUP_TIME + pPHYSI_TIME;


            // Each counter is set to zero before counting, because the property keeps its value
            // from the previous Execute call.
            N_THERAPY_TY3 = 0;
            if (3 <= pSPEECH_TIME && pSPEECH_TIME <= 7)
                N_THERAPY_TY3 += 1;

            if (3 <= pOCCUP_TIME && pOCCUP_TIME <= 7)
                N_THERAPY_TY3 += 1;

            if (3 <= pPHYSI_TIME && pPHYSI_TIME <= 7)
                N_THERAPY_TY3 += 1;

            N_THERAPY_TY5 = 0;
            if (5 <= pSPEECH_TIME && pSPEECH_TIME <= 7)
                N_THERAPY_TY5 += 1;

            if (5 <= pOCCUP_TIME && pOCCUP_TIME <= 7)
                N_THERAPY_TY5 += 1;

            if (5 <= pPHYSI_TIME && pPHYSI_TIME <= 7)
                N_THERAPY_TY5 += 1;
        }

        /// <summary>
        /// Counts how many of nine item groups are present, so N_NRSUM6 runs from 0 to 9. Most
        /// items count when the field is "6" or "7"; the two cancer fields count when either is
        /// "1". Fields paired in one test add at most 1, so A and B both "6" add 1, not 2.
        /// </summary>
        private void A03_N_NRSUM6()
        {
            //  1. Vomiting (joint admissions)  
            string A = cCommonMethods.GetFieldValidValue(Module, "FK202062", 1);
            string B = cCommonMethods.GetFieldValidValue(Module, "FK202063", 1);
            //  2. Nausea 
            string C = cCommonMethods.GetFieldValidValue(Module, "FK202064", 1);
            //  3. Dysphagia (joint admissions)
            string D = cCommonMethods.GetFieldValidValue(Module, "FK202065", 1);
            string E = cCommonMethods.GetFieldValidValue(Module, "FK202066", 1);
            //  4. Speech problems 
            string F = cCommonMethods.GetFieldValidValue(Module, "FK202067", 1);
            //  5. Urinary loss of control (jt)
            string G = cCommonMethods.GetFieldValidValue(Module, "FK202068", 1);
            string H = cCommonMethods.GetFieldValidValue(Module, "FK202069", 1);
            //  6. Catheter-related problems 
            string I = cCommonMethods.GetFieldValidValue(Module, "FK202070", 1);
            //  7. Bowel loss of control 
            string J = cCommonMethods.GetFieldValidValue(Module, "FK202071", 1);
            //  8 Cancer
            string K = cCommonMethods.GetFieldValidValue(Module, "FK201223", 1);
            string L = cCommonMethods.GetFieldValidValue(Module, "FK201224", 1);

            // CAT5, CAT6 and CAT7 use a total of 2 or more to pick the lower group number of each
            // pair, and the rehab trigger uses the same threshold.
            N_NRSUM6 = 0;

            // Vomiting and Nausea
            if (A == "6" || A == "7" || B == "6" || B == "7")
                N_NRSUM6 += 1;

            if (C == "6" || C == "7")
                N_NRSUM6 += 1;
            
            // Swallowing
            if (D == "6" || D == "7" || F == "6" || F == "7")
                N_NRSUM6 += 1;

            // Speech
            if (E == "6" || E == "7")
                N_NRSUM6 += 1;

            // Urnirary
            if (G == "6" || G == "7")
                N_NRSUM6 += 1;

            // G and H are tested separately, so each adds its own point, unlike the paired tests
            // above.
            if (H == "6" || H == "7")
                N_NRSUM6 += 1;

            // Catheter
            if (I == "6" || I == "7")
                N_NRSUM6 += 1;

            // Bowel
            if (J == "6" || J == "7")
                N_NRSUM6 += 1;

            // Cancer
            if (K == "1" || L == "1")
                N_NRSUM6 += 1;
        }

        /// <summary>
        /// Sets N_COMA to 1 only when every condition holds at once. UNIQUE must be "1";
        /// CARDIORESPIRATORY_OK, INFECTION_CONTROLLED and MYOCARDIAL_INFARCTION must be "0"; and
        /// bed, transfer, eating and toileting must each be "4" or "8". Any single other value
        /// leaves 0. A08 and A10 read this flag, so it runs before them.
        /// </summary>
        private void A04_N_COMA()
        {
            string UNIQUE = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1);
            string CARDIORESPIRATORY_OK = cCommonMethods.GetFieldValidValue(Module, "FK201804", 1);
            string INFECTION_CONTROLLED = cCommonMethods.GetFieldValidValue(Module, "FK201805", 1);
            string MYOCARDIAL_INFARCTION = cCommonMethods.GetFieldValidValue(Module, "FK201806", 1);
            string ADL_BED = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string ADL_TRANSFER = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            string ADL_EATING = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string ADL_TOILETING = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            
            // Reset first so a record that fails the test never keeps a 1 from an earlier run.
            N_COMA = 0;
            if (UNIQUE == "1" && CARDIORESPIRATORY_OK == "0" && INFECTION_CONTROLLED == "0" && MYOCARDIAL_INFARCTION == "0" &&
                (ADL_BED == "4" || ADL_BED == "8") && (ADL_TRANSFER == "4" || ADL_TRANSFER == "8") &&
                (ADL_EATING == "4" || ADL_EATING == "8") && (ADL_TOILETING == "4" || ADL_TOILETING == "8"))
            {
                N_COMA = 1;
            }
        }

        /// <summary>
        /// N_ULCER is the total of four ulcer counts, each converted with
        /// cCommonMethods.ParseInteger. A09 tests it for 2 or more; for example, one stage-2 and
        /// one stage-3 ulcer give 2.
        /// </summary>
        private void A05_N_ULCER()
        {
            string STAGE_2_ULCERS = cCommonMethods.GetFieldValidValue(Module, "FK201703", 1);
            string STAGE_3_ULCERS = cCommonMethods.GetFieldValidValue(Module, "FK201704", 1);
            string STAGE_4_ULCERS = cCommonMethods.GetFieldValidValue(Module, "FK201705", 1);
            string UNSTAGEABLE_ULCERS = cCommonMethods.GetFieldValidValue(Module, "FK201706", 1);

            int pSTAGE_2_ULCERS = cCommonMethods.ParseInteger(STAGE_2_ULCERS);
            int pSTAGE_3_ULCERS = cCommonMethods.ParseInteger(STAGE_3_ULCERS);
            int pSTAGE_4_ULCERS = cCommonMethods.ParseInteger(STAGE_4_ULCERS);
            int pUNSTAGEABLE_ULCERS = cCommonMethods.ParseInteger(UNSTAGEABLE_ULCERS);

            N_ULCER = pSTAGE_2_ULCERS + pSTAGE_3_ULCERS + pSTAGE_4_ULCERS + pUNSTAGEABLE_ULCERS;
        }

        /// <summary>
        /// Counts six skin conditions, giving 0 to 6; the fragile and impaired fields share one
        /// point. A09 needs 2 or more of these alongside the ulcer or wound condition before it
        /// adds a special care item.
        /// </summary>
        private void A06_N_SKIN_CARE_ITEMS()
        {
            string IS_SKIN_FRAGILE = cCommonMethods.GetFieldValidValue(Module, "FK201753", 1);
            string IS_SKIN_IMPAIRED = cCommonMethods.GetFieldValidValue(Module, "FK201754", 1);
            string CURRENTLY_PRESENT_SKIN_LESION = cCommonMethods.GetFieldValidValue(Module, "FK201755", 1);
            string DEKUBITUS_PREVENTION = cCommonMethods.GetFieldValidValue(Module, "FK201756", 1);
            string EARLIER_HISTORY_OF_ULCER = cCommonMethods.GetFieldValidValue(Module, "FK201757", 1);
            string OEDEMA_OR_INADEQUATE_PERIPHERAL_CIRCULATION = cCommonMethods.GetFieldValidValue(Module, "FK201759", 1);
            string MOISTURE_URINARY = cCommonMethods.GetFieldValidValue(Module, "FK201760", 1);
            
            N_SKIN_CARE_ITEMS = 0;

            if (IS_SKIN_FRAGILE == "1" || IS_SKIN_IMPAIRED == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (CURRENTLY_PRESENT_SKIN_LESION == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (DEKUBITUS_PREVENTION == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (EARLIER_HISTORY_OF_ULCER == "1")
                N_SKIN_CARE_ITEMS += 1;
            
            if (OEDEMA_OR_INADEQUATE_PERIPHERAL_CIRCULATION == "1")
                N_SKIN_CARE_ITEMS += 1;

            if (MOISTURE_URINARY == "1")
                N_SKIN_CARE_ITEMS += 1;
        }

        /// <summary>
        /// Counts how many of 16 mood items are "1" or "2", giving 0 to 16. CAT4 uses the odd group
        /// numbers 11, 13 and 15 when this count is 3 or more.
        /// </summary>
        private void A07_N_DEPRESSION_ITEMS()
        {
            string SAD = cCommonMethods.GetFieldValidValue(Module, "FK200903", 1);
            string ANXIOUS = cCommonMethods.GetFieldValidValue(Module, "FK200904", 1);
            string HELPLESS = cCommonMethods.GetFieldValidValue(Module, "FK200905", 1);
            string FEARFUL = cCommonMethods.GetFieldValidValue(Module, "FK200906", 1);
            string ANGRY = cCommonMethods.GetFieldValidValue(Module, "FK200907", 1);
            string GUILTY = cCommonMethods.GetFieldValidValue(Module, "FK200908", 1);
            string SUICIDAL_THOUGHTS = cCommonMethods.GetFieldValidValue(Module, "FK200909", 1);
            string REJECTED_CARE = cCommonMethods.GetFieldValidValue(Module, "FK200910", 1);
            string MORE_THAN_ONE_A_DAY = cCommonMethods.GetFieldValidValue(Module, "FK200911", 1);
            string WHENEVER_I_WANT = cCommonMethods.GetFieldValidValue(Module, "FK200912", 1);
            string MORE_THE_I_NEED_IT = cCommonMethods.GetFieldValidValue(Module, "FK200913", 1);
            string CONTROL_WHEN_I_WANT = cCommonMethods.GetFieldValidValue(Module, "FK200914", 1);
            string TIRED = cCommonMethods.GetFieldValidValue(Module, "FK200915", 1);
            string TEARFUL = cCommonMethods.GetFieldValidValue(Module, "FK200916", 1);
            string HAS_NO_CONFIDENCE_IN_SELF = cCommonMethods.GetFieldValidValue(Module, "FK200917", 1);
            string NO_INTEREST_IN_ANYTHING = cCommonMethods.GetFieldValidValue(Module, "FK200918", 1);

            N_DEPRESSION_ITEMS = 0;

            if (SAD == "1" || SAD == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (ANXIOUS == "1" || ANXIOUS == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (HELPLESS == "1" || HELPLESS == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (FEARFUL == "1" || FEARFUL == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (ANGRY == "1" || ANGRY == "2")
                N_DEPRESSION_ITEMS += 1;
            
            if (GUILTY == "1" || GUILTY == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (SUICIDAL_THOUGHTS == "1" || SUICIDAL_THOUGHTS == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (REJECTED_CARE == "1" || REJECTED_CARE == "2")
                N_DEPRESSION_ITEMS += 1;
            
            if (MORE_THAN_ONE_A_DAY == "1" || MORE_THAN_ONE_A_DAY == "2")
                N_DEPRESSION_ITEMS += 1;
            
            if (WHENEVER_I_WANT == "1" || WHENEVER_I_WANT == "2")
                N_DEPRESSION_ITEMS += 1;
            
            if (MORE_THE_I_NEED_IT == "1" || MORE_THE_I_NEED_IT == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (CONTROL_WHEN_I_WANT == "1" || CONTROL_WHEN_I_WANT == "2")
                N_DEPRESSION_ITEMS += 1;
           
            if (TIRED == "1" || TIRED == "2")
                N_DEPRESSION_ITEMS += 1;

            if (TEARFUL == "1" || TEARFUL == "2")
                N_DEPRESSION_ITEMS += 1;

            if (HAS_NO_CONFIDENCE_IN_SELF == "1" || HAS_NO_CONFIDENCE_IN_SELF == "2")
                N_DEPRESSION_ITEMS += 1;

            if (NO_INTEREST_IN_ANYTHING == "1" || NO_INTEREST_IN_ANYTHING == "2")
                N_DEPRESSION_ITEMS += 1;
        }

        /// <summary>
        /// Derives RUG_III_CPS from Q1–Q3, ADL_EATING and N_COMA. Two helper scores are built
        /// first, then a chain of early returns picks the result, so the first matching rule wins:
        /// coma, then Q2 "3", then the combination of orientation and decision scores.
        /// </summary>
        private void A08_RUG_III_CPS()  // CAT8-COG-PERFORMANCE ALTERATIONS
        {
            //  TEMPORAL ORIENTATION SCALE 
            //  0=Consistently oriented 1=Use one day orientation 2=Use several day orientation 3=Use more than several day orientation 

            int TEMPORAL_ORIENTATION = 0;
            //  COGNITIVE SKILLS FOR DAILY DECISIONS SCORE 
            //  0=Independent decisions 1=Modified independence 2=Modified dependence 3=Severely impaired decisions 

            int SKILLS_DAILY_DECISION = 0;

            //  5AA - questions 1,2 & 3

            string Q1 = cCommonMethods.GetFieldValidValue(Module, "FK200603", 1);
            string Q2 = cCommonMethods.GetFieldValidValue(Module, "FK200612", 1);
            string Q3 = cCommonMethods.GetFieldValidValue(Module, "FK200732", 1);
            string ADL_EATING = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);

            if ((Q1 == "0" || Q1 == "1") &&
                (Q2 == "0" || Q2 == "1" || Q2 == "2" || Q2 == "3") &&
                (Q3 == "0" || Q3 == "1" || Q3 == "2" || Q3 == "3"))
            {
                // Orientation is scored only when all three answers are in range. It adds one each
                // for Q1 "1", Q2 "1" or "2", and Q3 "1" to "3", giving 0 to 3; -1 marks an
                // out-of-range answer.
                TEMPORAL_ORIENTATION = 0;
                if (Q1 == "1")
                    TEMPORAL_ORIENTATION += 1;

                if (Q2 == "1" || Q2 == "2")
                    TEMPORAL_ORIENTATION += 1;

                if (Q3 == "1" || Q3 == "2" || Q3 == "3")
                    TEMPORAL_ORIENTATION += 1;
            }
            else 
                TEMPORAL_ORIENTATION = -1;

            //  5AB - questions 2 and 3

            if ((Q2 == "0" || Q2 == "1" || Q2 == "2" || Q2 == "3") &&
                (Q3 == "0" || Q3 == "1" || Q3 == "2" || Q3 == "3"))
            {
                // Decision skill adds one for Q2 "2" and one for Q3 "2" or "3", giving 0 to 2, or
                // -1 when Q2 or Q3 is out of range.
                SKILLS_DAILY_DECISION = 0;
                if (Q2 == "2")
                    SKILLS_DAILY_DECISION += 1;

                if (Q3 == "2" || Q3 == "3")
                    SKILLS_DAILY_DECISION += 1;
            }
            else 
                SKILLS_DAILY_DECISION = -1;

            // Coma
            if (N_COMA == 1 && (Q2 == "3" || Q2.Trim() == ""))
            {
                // With N_COMA set, a Q2 of "3" or blank gives the top score 6 before any other
                // rule is checked.
                RUG_III_CPS = 6;
                return;
            }

            // Q2 "3" always returns inside this block, so the rules below never see that value.
            if (Q2 == "3")
            {
                //  ADL EATING =4 (dependent) or EATING = 8 (not applicable) -> CPS = 6 
                if (ADL_EATING == "4" || ADL_EATING == "8")
                {
                    RUG_III_CPS = 6;
                    return;
                }                    
                else
                {
                    RUG_III_CPS = 5;
                    return;
                }                    
            }            

            // Example: Q1 "1", Q2 "2", Q3 "2" give orientation 3 and decision 2, so CPS is 4. With
            // Q3 "1" instead, orientation stays 3 and decision drops to 1, so CPS is 3.
            if (TEMPORAL_ORIENTATION == 2 || TEMPORAL_ORIENTATION == 3)
            {
                if (SKILLS_DAILY_DECISION == 2)
                {
                    RUG_III_CPS = 4;
                    return;
                }

                if (SKILLS_DAILY_DECISION == 1)
                {
                    RUG_III_CPS = 3;
                    return;
                }

                RUG_III_CPS = 2;
                return;
            }
            
            if (TEMPORAL_ORIENTATION == 1)
            {
                RUG_III_CPS = 1;
                return;
            }

            // Orientation 0 or -1 ends here with 0, so out-of-range answers score 0 unless the
            // coma or Q2 rules above matched.
            RUG_III_CPS = 0;
            return;
        }

        /// <summary>
        /// Counts special care items from wound, breathing, mobility, nutrition and vision fields
        /// plus earlier results: N_ULCER, N_SKIN_CARE_ITEMS, N_INTAKE and RUG_III_ADL. Several
        /// items count only when RUG_III_ADL is 10 to 18. The total feeds A11 and the special care
        /// and clinically complex triggers.
        /// </summary>
        private void A09_N_SPECIAL_CARE_ITEMS()
        {
            // OTHER WOUND
            string OTHER_WOUND = cCommonMethods.GetFieldValidValue(Module, "FK201712", 1);      // OTHER WOUND
            
            string TRACHEOSTOMY = cCommonMethods.GetFieldValidValue(Module, "FK201739", 1);     // TRACHEOSTOMY
            string RESPIRATOR = cCommonMethods.GetFieldValidValue(Module, "FK201735", 1);       // RESPIRATOR / BREATHING MACHINE
            
            string THORACIC_DRAIN = cCommonMethods.GetFieldValidValue(Module, "FK201758", 1);           // THORACIC DRAIN
            string OEDEMA_INADEQUATE_PERIPH = cCommonMethods.GetFieldValidValue(Module, "FK201759", 1);  // OEDEMA / INADEQUATE PERIPH
            string MOISTURE_URINARY = cCommonMethods.GetFieldValidValue(Module, "FK201760", 1);         // MOISTURE URINARY INCONTINENCE

            string POSITION_CHANGES = cCommonMethods.GetFieldValidValue(Module, "FK201321", 1);         // POSITION CHANGES
            string RANGE_OF_MOTION = cCommonMethods.GetFieldValidValue(Module, "FK201322", 1);          // TRANSFER (MOVEMENT)
            string IS_MOBILIZED = cCommonMethods.GetFieldValidValue(Module, "FK201327", 1);             // IS MOBILIZED
            string WALKING_TRAINING = cCommonMethods.GetFieldValidValue(Module, "FK201330", 1);         // WALKING TRAINING

            string USE_OF_ORTHOSIS_PROSTHESIS = cCommonMethods.GetFieldValidValue(Module, "FK201368", 1);       // ORTHOTIC / PROSTHETTIC
            string PLEGIA_PARESIS_LIMB_MOVEMENTS = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);    // PLEGIA/PARESIS OF LIMB(S)

            string SCISSORS_GAIT = cCommonMethods.GetFieldValidValue(Module, "FK201411", 1);    // SCISSOR GAIT
            string AMPUTATION = cCommonMethods.GetFieldValidValue(Module, "FK201418", 1);       // AMPUTATION
            string ORAL_FOOD_INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK202011", 1); // ORAL FOOD and FLUID INTAKE
            string VISUAL = cCommonMethods.GetFieldValidValue(Module, "FK202039", 1);           // Vision
            string INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);           // INTAKE

            // Parenteral
            string PARENTERAL = "";
            // The module ID decides which field supplies PARENTERAL. For any other module ID it
            // stays empty, so the PARENTERAL check below does not match.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || 
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || 
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03) 
                PARENTERAL = cCommonMethods.GetFieldValidValue(Module, "FK201514", 1); // PARENTERAL NUTRITION (items 52-53, checkboxes)
            else if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
                PARENTERAL = cCommonMethods.GetFieldValidValue(Module, "FK201515", 1); // PARENTERAL HYDRATION 

            // Each test below adds at most one point, so the total is the number of tests that
            // match.
            N_SPECIAL_CARE_ITEMS = 0;

            // Needs both parts: two or more ulcers, or OTHER_WOUND "3" or "4", and also at least
            // two skin care items. Either part alone adds nothing.
            if (N_ULCER >= 2 || (OTHER_WOUND == "3" || OTHER_WOUND == "4"))
            {
                if (N_SKIN_CARE_ITEMS >= 2)
                    N_SPECIAL_CARE_ITEMS += 1;
            }
            
            // The INTAKE field together with N_INTAKE from A01 is the same pair used in A01's
            // eating rule and in A10.
            if (INTAKE == "1" && N_INTAKE == 1 && POSITION_CHANGES == "1")
                N_SPECIAL_CARE_ITEMS += 1;
            
            if (TRACHEOSTOMY == "1" || RESPIRATOR == "1")
            {
                // Thoracic drainage, oedema or moisture present
                if (THORACIC_DRAIN == "1" || OEDEMA_INADEQUATE_PERIPH == "1" || MOISTURE_URINARY == "1")
                    N_SPECIAL_CARE_ITEMS += 1;
            }

            if (VISUAL == "7")
                N_SPECIAL_CARE_ITEMS += 1;

            // RUG_III_ADL ranges from 4 to 18, so this range test excludes only sums 4 to 9. The
            // mobilized and walking-training items below use the same gate.
            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18 && RANGE_OF_MOTION == "1")
                N_SPECIAL_CARE_ITEMS += 1;

            // && binds tighter than ||, so this adds one point in three cases. The first is
            // SCISSORS_GAIT "1" with AMPUTATION or PARENTERAL "1". The second is INTAKE "1" with
            // N_INTAKE 1. The third is the orthosis/prosthesis or plegia/paresis field at "1".
            // Several matches still add only one point.
            if (SCISSORS_GAIT == "1" && (AMPUTATION == "1" || PARENTERAL == "1") ||
                (INTAKE == "1" && N_INTAKE == 1 || (USE_OF_ORTHOSIS_PROSTHESIS == "1" || PLEGIA_PARESIS_LIMB_MOVEMENTS == "1")))
            {
                N_SPECIAL_CARE_ITEMS += 1;
            }

            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18 && IS_MOBILIZED == "1")
                N_SPECIAL_CARE_ITEMS += 1;
            
            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18 && WALKING_TRAINING == "1")
                N_SPECIAL_CARE_ITEMS += 1;
            
            if (ORAL_FOOD_INTAKE == "1")
                N_SPECIAL_CARE_ITEMS += 1;
        }

        /// <summary>
        /// Counts clinically complex items, each test adding at most one. The tests include the
        /// N_COMA and N_INTAKE results and a feeding item gated on RUG_III_ADL 10 to 18. A11 and
        /// the clinically complex trigger read the total.
        /// </summary>
        private void A10_N_CLIN_COMPLEX_ITEMS()
        {
            string INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201534", 1);

            // Dialysis 
            string DIALISYS = cCommonMethods.GetFieldValidValue(Module, "FK201370", 1);

            string IV_MEDICATION = cCommonMethods.GetFieldValidValue(Module, "FK201734", 1);   // IV MEDICATION IN LAST 14 DAYS
            
            string RESPIRATOR_TABLE9 = cCommonMethods.GetFieldValidValue(Module, "FK201774", 1);    // RESPIRATOR
            string ASSISTED_BREATHING_TABLE9 = cCommonMethods.GetFieldValidValue(Module, "FK201775", 1); // ASSISTED BREATHING
            
            string DAILY_SUCKING_TABLE9 = cCommonMethods.GetFieldValidValue(Module, "FK201778", 1);     // DAILY SUCKING 

            string PLEGIA_PARESIS_LIMB_MOVEMENTS = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);
            string INTERMITTENT_FEEDING = cCommonMethods.GetFieldValidValue(Module, "FK201325", 1);             // INTERMITTENT FEEDING
            string PARENTERAL = cCommonMethods.GetFieldValidValue(Module, "FK201413", 1);                       // PARENTERAL HYDRATION
            string CHANGES_IN_ORAL_INTAKE = cCommonMethods.GetFieldValidValue(Module, "FK201368", 1);           // CHANGES IN ORAL INTAKE
            string CHANGES_IN_DEGREE_OF_ASSIST = cCommonMethods.GetFieldValidValue(Module, "FK201475", 1);      // CHANGES IN DEGREE OF ASSIST
            string COGNITIVE_MENTAL_DECLINE = cCommonMethods.GetFieldValidValue(Module, "FK202004", 1);         // COGNITIVE / MENTAL DECLINE
            string DEPRESSION = cCommonMethods.GetFieldValidValue(Module, "FK202005", 1);                       // DEPRESSION
            string DIARRHEA = cCommonMethods.GetFieldValidValue(Module, "FK202014", 1);                         // DIARRHEA
            string URINARY_INFECTION = cCommonMethods.GetFieldValidValue(Module, "FK202010", 1);                // URINARY INFECTION

            string WEIGHT_LOSS = cCommonMethods.GetFieldValidValue(Module, "FK201303", 1);                          // WEIGHT LOSS
            string KIND_OF_NUTRITION = cCommonMethods.GetFieldValidValue(Module, "FK201904", 1);                    // KIND OF NUTRITION
            string WEIGHT_KILOGRAM_INT = cCommonMethods.GetFieldValidValue(Module, "FK202095", 1);                  // WEIGHT KILOGRAM
            string WEIGHT_KILOGRAM_DECIMAL = cCommonMethods.GetFieldValidValue(Module, "FK202094", 1);              // WEIGHT KILOGRAM
            
            // The two weight parts are converted with cCommonMethods.ParseInteger for the range
            // tests below.
            int pWEIGHT_KILOGRAM_INT = cCommonMethods.ParseInteger(WEIGHT_KILOGRAM_INT);
            int pWEIGHT_KILOGRAM_DECIMAL = cCommonMethods.ParseInteger(WEIGHT_KILOGRAM_DECIMAL);

            N_CLIN_COMPLEX_ITEMS = 0;
            
            if (INTAKE == "1" && N_INTAKE == 1) N_CLIN_COMPLEX_ITEMS += 1;
            if (N_COMA == 1) N_CLIN_COMPLEX_ITEMS += 1;
            if (DIALISYS == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (IV_MEDICATION == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (PLEGIA_PARESIS_LIMB_MOVEMENTS == "1") N_CLIN_COMPLEX_ITEMS += 1;

            if (RUG_III_ADL >= 10 && RUG_III_ADL <= 18 && INTERMITTENT_FEEDING == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (PARENTERAL == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (CHANGES_IN_ORAL_INTAKE == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (CHANGES_IN_DEGREE_OF_ASSIST == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (COGNITIVE_MENTAL_DECLINE == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (DEPRESSION == "1") N_CLIN_COMPLEX_ITEMS += 1;
            
            // The two weight tests overlap. Values 5 and 3 satisfy both and add 2, while 3 and 1
            // satisfy neither and add nothing.
            if (4 <= pWEIGHT_KILOGRAM_INT && pWEIGHT_KILOGRAM_INT <= 14 &&
                1 <= pWEIGHT_KILOGRAM_DECIMAL && pWEIGHT_KILOGRAM_DECIMAL <= 14) N_CLIN_COMPLEX_ITEMS += 1;

            if (2 <= pWEIGHT_KILOGRAM_INT && pWEIGHT_KILOGRAM_INT <= 14 &&
                2 <= pWEIGHT_KILOGRAM_DECIMAL && pWEIGHT_KILOGRAM_DECIMAL <= 14) N_CLIN_COMPLEX_ITEMS += 1;

            // Weight loss counts only with KIND_OF_NUTRITION "7" and the integer weight part in 2
            // to 14.
            if (WEIGHT_LOSS == "1" && KIND_OF_NUTRITION == "7" && 
                2 <= pWEIGHT_KILOGRAM_INT && pWEIGHT_KILOGRAM_INT <= 14) N_CLIN_COMPLEX_ITEMS += 1;
            
            if (DIARRHEA == "1") N_CLIN_COMPLEX_ITEMS += 1;
            if (URINARY_INFECTION == "1") N_CLIN_COMPLEX_ITEMS += 1;
            
            // DAILY_SUCKING_TABLE9 counts only when the respirator or the assisted-breathing field
            // is also "1".
            if (RESPIRATOR_TABLE9 == "1" || ASSISTED_BREATHING_TABLE9 == "1")
            {
                if (DAILY_SUCKING_TABLE9 == "1")
                    N_CLIN_COMPLEX_ITEMS += 1;
            }
        }

        /// <summary>
        /// Counts five conditions, giving 0 to 5: any special care item, any clinically complex
        /// item, CPS 3 to 6, and the SUCTION and INTRAVENOUS_OR_INFUSION_THERAPY fields. CAT1 maps
        /// 4–5 to group 1, 2–3 to group 2 and anything lower to group 3. A08, A09 and A10 must run
        /// first.
        /// </summary>
        private void A11_N_EXTENSIVE_CARE_ITEMS()
        {
            string SUCTION = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);            
            string INTRAVENOUS_OR_INFUSION_THERAPY = cCommonMethods.GetFieldValidValue(Module, "FK202006", 1);
            
            N_EXTENSIVE_CARE_ITEMS = 0;
            
            if (N_SPECIAL_CARE_ITEMS >= 1)
                N_EXTENSIVE_CARE_ITEMS += 1;
            
            if (N_CLIN_COMPLEX_ITEMS >= 1)
                N_EXTENSIVE_CARE_ITEMS += 1;
            
            if (3 <=RUG_III_CPS && RUG_III_CPS <= 6)
                N_EXTENSIVE_CARE_ITEMS += 1;
            
            if (SUCTION == "1")
                N_EXTENSIVE_CARE_ITEMS += 1;
            
            if (INTRAVENOUS_OR_INFUSION_THERAPY == "1")
                N_EXTENSIVE_CARE_ITEMS += 1;
        }

        /// <summary>
        /// Sets each of the six category flags to 0 or 1 from the earlier scores and from fields
        /// read here. The flags are independent, so several categories can fire in one run, and all
        /// of them reach the ranking step. Impaired cognition reads no fields: it needs RUG_III_ADL
        /// 4 to 10 and RUG_III_CPS 3 to 6.
        /// </summary>
        private void RUG_III_TRIGGERS()
        {
            string SUCTION = cCommonMethods.GetFieldValidValue(Module, "FK201533", 1);
            string INTRAVENOUS_OR_INFUSION_THERAPY = cCommonMethods.GetFieldValidValue(Module, "FK202006", 1);
            // The two probe/catheter fields, OSTEOPOROSIS, SUCTION and the infusion field form one
            // five-field test. Any of them at "1" sets special care and clinically complex
            // directly, while extensive care also needs RUG_III_ADL 7 to 18. Without these fields,
            // special care needs ADL 7 to 18 with a special care item, and clinically complex
            // needs a special care or clinically complex item.
            string PROBES_AND_CATHETERS_ALLOWED_RETR = cCommonMethods.GetFieldValidValue(Module, "FK202012", 1);
            string PROBE_AND_CATHETERS_FORCE_RETR = cCommonMethods.GetFieldValidValue(Module, "FK202013", 1);
            string OSTEOPOROSIS = cCommonMethods.GetFieldValidValue(Module, "FK202015", 1);
            // The five disease fields count for the behaviour trigger at "2" or "3", and
            // PARAETERLIA and SCISSOR_GAIT count at "1". All of them count only with RUG_III_ADL 4
            // to 10.
            string INFECTIOUS_DISEASE = cCommonMethods.GetFieldValidValue(Module, "FK200932", 1);
            string MYOCARDIAL_INFARCTION = cCommonMethods.GetFieldValidValue(Module, "FK200934", 1);
            string PULMONARY_INFARCTION = cCommonMethods.GetFieldValidValue(Module, "FK200936", 1);
            string CONGRESTIVE_HEART_FAILURE = cCommonMethods.GetFieldValidValue(Module, "FK200938", 1);
            string R_INFARCTION = cCommonMethods.GetFieldValidValue(Module, "FK200940", 1);
            string PARAETERLIA = cCommonMethods.GetFieldValidValue(Module, "FK201408", 1);
            // Rehab fires on 5 or more therapy days with 150 or more minutes. It also fires on 3
            // or more days with 45 or more minutes and N_NRSUM6 of 2 or more. For example, 4 days,
            // 60 minutes and two NRSUM items meet the second rule.
            string SCISSOR_GAIT = cCommonMethods.GetFieldValidValue(Module, "FK201412", 1);

            // REHAB
            if (N_THERAPY_DAYS >= 5 && N_THERAPY_MINUTES >= 150)
                TRIGGER_SPECIAL_REHAB = 1;
            else if (N_THERAPY_DAYS >= 3 && N_THERAPY_MINUTES >= 45 && N_NRSUM6 >= 2)
                TRIGGER_SPECIAL_REHAB = 1;
            else
                TRIGGER_SPECIAL_REHAB = 0;

            // EXTENSIVE
            if (7 <= RUG_III_ADL && RUG_III_ADL <= 18
                &&
                (SUCTION == "1"
                 || INTRAVENOUS_OR_INFUSION_THERAPY == "1"
                 || PROBES_AND_CATHETERS_ALLOWED_RETR == "1"
                 || PROBE_AND_CATHETERS_FORCE_RETR == "1"
                 || OSTEOPOROSIS == "1"))
                TRIGGER_EXTENSIVE_CARE = 1;
            else
                TRIGGER_EXTENSIVE_CARE = 0;
            
            // SPECIAL CARE
            if (SUCTION == "1"
                 || INTRAVENOUS_OR_INFUSION_THERAPY == "1"
                 || PROBES_AND_CATHETERS_ALLOWED_RETR == "1"
                 || PROBE_AND_CATHETERS_FORCE_RETR == "1"
                 || OSTEOPOROSIS == "1")
                TRIGGER_SPECIAL_CARE = 1;
            else if (7 <= RUG_III_ADL && RUG_III_ADL <= 18 && N_SPECIAL_CARE_ITEMS >= 1) 
                TRIGGER_SPECIAL_CARE = 1;
            else
                TRIGGER_SPECIAL_CARE = 0;

            // CLINICALLY COMPLEX
            if (SUCTION == "1"
                 || INTRAVENOUS_OR_INFUSION_THERAPY == "1"
                 || PROBES_AND_CATHETERS_ALLOWED_RETR == "1"
                 || PROBE_AND_CATHETERS_FORCE_RETR == "1"
                 || OSTEOPOROSIS == "1")
                TRIGGER_CLINICALLY_COMPLEX = 1;
            else if (N_SPECIAL_CARE_ITEMS >= 1)
                TRIGGER_CLINICALLY_COMPLEX = 1;
            else if (N_CLIN_COMPLEX_ITEMS >= 1)
                TRIGGER_CLINICALLY_COMPLEX = 1;
            else
                TRIGGER_CLINICALLY_COMPLEX = 0;

            // IMPAIRED COGNITION
            if (4 <= RUG_III_ADL && RUG_III_ADL <= 10 && 3 <= RUG_III_CPS && RUG_III_CPS <= 6)
                TRIGGER_IMPAIRED_COGNITION = 1;
            else
                TRIGGER_IMPAIRED_COGNITION = 0;

            // BEHAVIOURAL PROBLEMS
            if (4 <= RUG_III_ADL && RUG_III_ADL <= 10
                && (INFECTIOUS_DISEASE == "2" || INFECTIOUS_DISEASE == "3"
                    || MYOCARDIAL_INFARCTION == "2" || MYOCARDIAL_INFARCTION == "3"
                    || PULMONARY_INFARCTION == "2" || PULMONARY_INFARCTION == "3"
                    || CONGRESTIVE_HEART_FAILURE == "2" || CONGRESTIVE_HEART_FAILURE == "3"
                    || R_INFARCTION == "2" || R_INFARCTION == "3"
                    || PARAETERLIA == "1" || SCISSOR_GAIT == "1"))
                TRIGGER_BEHAVIOUR_PROBLEMS = 1;
            else
                TRIGGER_BEHAVIOUR_PROBLEMS = 0;
        }

        /// <summary>
        /// N_EXTENSIVE_CARE_ITEMS runs from 0 to 5, so the final branch covers 0 and 1. The object
        /// comes from cSetRUGS34.Execute with the record's fiscal year, and Execute in this class
        /// checks it for null.
        /// </summary>
        private cRUG_Values CAT1_34GRP_EXTENSIVE_CARE()
        {
            // EXTENSIVE SERVICES
            if (4 <= N_EXTENSIVE_CARE_ITEMS && N_EXTENSIVE_CARE_ITEMS <= 5)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 1);
            else if (2 <= N_EXTENSIVE_CARE_ITEMS && N_EXTENSIVE_CARE_ITEMS <= 3)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 2);
            else
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 3);
        }

        /// <summary>
        /// Bands RUG_III_ADL into groups 4 to 7: 17–18 gives 4, 14–16 gives 5, 10–13 gives 6, and
        /// anything lower gives 7. Example: ADL 11 gives group 6.
        /// </summary>
        private cRUG_Values CAT2_34GRP_SPECIAL_REHAB()
        {
            // SPECIALIZED REHABILITATION
            if (17 <= RUG_III_ADL && RUG_III_ADL <= 18)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 4);
            else if (14 <= RUG_III_ADL && RUG_III_ADL <= 16)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 5);
            else if (10 <= RUG_III_ADL && RUG_III_ADL <= 13)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 6);
            else  // 4 <= ADL <=9
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 7);          
        }

        /// <summary>
        /// 17–18 gives group 8, 15–16 gives group 9, and any lower sum gives group 10; for example,
        /// ADL 12 gives group 10.
        /// </summary>
        private cRUG_Values CAT3_34GRP_SPECIAL_CARE()
        {
            // SPECIAL CARE
            if (17 <= RUG_III_ADL && RUG_III_ADL <= 18)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 8);
            else if (15 <= RUG_III_ADL && RUG_III_ADL <= 16)
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 9);
            else            
                return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 10);
        }

        /// <summary>
        /// Picks an ADL band (17–18, 12–16, or lower) and within it splits on N_DEPRESSION_ITEMS of
        /// 3 or more, giving groups 11 to 16. Example: ADL 14 with 4 mood items gives 13; with 2
        /// mood items it gives 14.
        /// </summary>
        private cRUG_Values CAT4_34GRP_CLINICALLY_COMPLEX()
        {
            // CLINICALLY COMPLEX
            if (17 <= RUG_III_ADL && RUG_III_ADL <= 18)
            {
                // The upper bound 16 equals the largest count A07 can produce, so this test passes
                // for any count of 3 or more.
                if (3 <= N_DEPRESSION_ITEMS && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 11);

                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 12);
            }
            else if (12 <= RUG_III_ADL && RUG_III_ADL <= 16)
            {
                if (3 <= N_DEPRESSION_ITEMS && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 13);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 14);
            }
            else
            {
                if (3 <= N_DEPRESSION_ITEMS && N_DEPRESSION_ITEMS <= 16)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 15);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 16);
            }
        }

        /// <summary>
        /// ADL 6 to 10 gives groups 17 or 18, and other sums give 19 or 20; within each pair, the
        /// lower number is used when N_NRSUM6 is 2 or more. The trigger already requires ADL 4 to
        /// 10, so when called from Execute the else branch covers sums 4 and 5.
        /// </summary>
        private cRUG_Values CAT5_34GRP_IMPAIRED_COGNITION()
        {
            // IMPAIRED COGNITION            
            if (6 <= RUG_III_ADL && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 17);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 18);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 19);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 20);
            }
        }

        /// <summary>
        /// Same banding as CAT5 with groups 21 to 24. The behaviour trigger also limits ADL to 4 to
        /// 10, so sums 4 and 5 reach the else branch. Example: ADL 8 with N_NRSUM6 of 1 gives group
        /// 22.
        /// </summary>
        private cRUG_Values CAT6_34GRP_BEHAVIOUR_PROBLEMS()
        {
            // BEHAVIOURAL PROBLEMS            
            if (6 <= RUG_III_ADL && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 21);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 22);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 23);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 24);
            }
        }

        /// <summary>
        /// Five ADL bands (16–18, 11–15, 9–10, 6–8, and lower) each give a pair of groups from 25
        /// to 34, using the lower number when N_NRSUM6 is 2 or more. Example: ADL 11 with N_NRSUM6
        /// of 3 gives group 27; with 0 it gives 28.
        /// </summary>
        private cRUG_Values CAT7_34GRP_REDUCED_PHYSICAL()
        {
            // REDUCED PHYSICAL FUNCTION
            
            if (16 <= RUG_III_ADL && RUG_III_ADL <= 18)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 25);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 26);
            }
            else if (11 <= RUG_III_ADL && RUG_III_ADL <= 15)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 27);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 28);
            }
            else if (9 <= RUG_III_ADL && RUG_III_ADL <= 10)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 29);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 30);
            }
            else if (6 <= RUG_III_ADL && RUG_III_ADL <= 8)
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 31);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 32);
            }
            else
            {
                if (N_NRSUM6 >= 2)
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 33);
                else
                    return cSetRUGS34.Execute(Module.ModuleElement.RecordElement.FiscalYear, 34);
            }
        }

        /// <summary>
        /// Scans RUGS once and keeps the two groups with the highest CMI, comparing the CMI text
        /// through cCommonMethods.ParseDouble. Comparisons are strict, so on a tie the group
        /// Execute added first keeps its place. The results go into the RUG_*_1 and RUG_*_2
        /// outputs.
        /// </summary>
        private void RUG_III_34_GROUP_PROGRAM()
        {
            cRUG_Values aRUG_First = null;
            cRUG_Values aRUG_Second = null;
            
            // Both thresholds start at "0", so a group is kept only when its parsed CMI is above
            // the parsed "0".
            string First_CMI = "0", Second_CMI = "0";
            foreach (cRUG_Values aRUG in RUGS)
            {
                // Entries with RUG_ID 0 or below are skipped, even though Execute added them to
                // RUGS.
                if (aRUG.RUG_ID > 0)
                {
                    // A new highest CMI pushes the previous first into second place and drops the
                    // old second. Example: CMIs 1.2, 0.9 and 1.5 in that order end with first 1.5
                    // and second 1.2, and 0.9 is dropped.
                    if (cCommonMethods.IsDecimal(First_CMI) && cCommonMethods.ParseDouble(aRUG.CMI) > cCommonMethods.ParseDouble(First_CMI))
                    {
                        aRUG_Second = aRUG_First;
                        Second_CMI = First_CMI;

                        aRUG_First = aRUG;
                        First_CMI = aRUG.CMI;
                    }
                    else if (cCommonMethods.IsDecimal(Second_CMI) && cCommonMethods.ParseDouble(aRUG.CMI) > cCommonMethods.ParseDouble(Second_CMI))
                    {
                        // Reached when the CMI is not above the first but beats the second, which
                        // includes a CMI equal to the first.
                        aRUG_Second = aRUG;
                        Second_CMI = aRUG.CMI;
                    }
                }
            }

            // When no group qualified, the outputs stay as Clear left them: IDs 0 and strings
            // empty.
            if (aRUG_First != null)
            {
                RUG_ID_1 = aRUG_First.RUG_ID;
                RUG_1 = aRUG_First.RUG;
                CMI_1 = aRUG_First.CMI;
                RUG_Desc1 = aRUG_First.Desc;
            }

            // A single qualifying group fills only the first slot, leaving the second cleared.
            if (aRUG_Second != null)
            {
                RUG_ID_2 = aRUG_Second.RUG_ID;
                RUG_2 = aRUG_Second.RUG;
                CMI_2 = aRUG_Second.CMI;
                RUG_Desc2 = aRUG_Second.Desc;
            }
        }
    }
}
