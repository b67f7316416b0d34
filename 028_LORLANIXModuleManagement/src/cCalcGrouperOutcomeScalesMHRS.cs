/*
 * Reads coded assessment answers from the module's fields through
 * cCommonMethods.GetFieldValidValue and turns them into outcome scale scores. The scores are
 * exposed as strings that stay empty, or as longs that stay -1, whenever an input is missing, not
 * numeric or out of range. Execute runs the calculator for one option from 1 to 12, or all twelve
 * in that order for option 0. The calculators share state through the class's properties: RHO
 * reads ABS, the violence level and sum, and PSS_Long_ESP; SCI reads PSS_Short_ESP and Mania_ESP;
 * SOS reads CPS, PSS_Short_ESP and DSI_ESP, so those producers must run first. Each calculator
 * resets its own outputs before it reads any field, so a failed check never leaves a result from
 * an earlier run in them.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds one module's derived scale values between calls; the constructor is internal, so only
    /// code in the same assembly can create an instance.
    /// </summary>
    public class cCalcGrouperOutcomeScalesMHRS
    {
        /// <summary>
        /// The module stored here is the one every calculator reads its fields from.
        /// </summary>
        internal cCalcGrouperOutcomeScalesMHRS(IModule module)
        {
            Module = module;
            Clear();
        }

        /// <summary>
        /// Source of all field values, set once by the constructor.
        /// </summary>
        private IModule Module { get; set; } = null;

        /// <summary>
        /// Total of four items, each below 4; empty when any item is not numeric or is 4 or more.
        /// </summary>
        public string ABS { get; set; }
        /// <summary>
        /// CPS level "0" to "6", or empty when the gate in CalculateOutcomeScales_CPS fails; SOS
        /// needs it numeric.
        /// </summary>
        public string CPS { get; set; }
        /// <summary>
        /// Total of seven mapped items, "0" to "14", or empty.
        /// </summary>
        public string DRS { get; set; }
        /// <summary>
        /// Sum of four mapped ADL bands, "0" to "16"; it can be empty while ADL_H is set.
        /// </summary>
        public string ADL_S { get; set; }
        /// <summary>
        /// ADL level "0" to "6", chosen by the first matching rule in CalculateOutcomeScales_ADL.
        /// </summary>
        public string ADL_H { get; set; }
        /// <summary>
        /// Raw total of five items, "0" to "15"; its mapped counterpart is DSI_ESP.
        /// </summary>
        public string DSI { get; set; }
        /// <summary>
        /// RHO level "0" to "6", built from ABS, the violence members and PSS_Long_ESP.
        /// </summary>
        public string RHO { get; set; }
        /// <summary>
        /// SCI level "0" to "6", built from PSS_Short_ESP, Mania_ESP and seven items.
        /// </summary>
        public string SCI { get; set; }
        /// <summary>
        /// SOS level "0" to "6", built from CPS, PSS_Short_ESP, DSI_ESP and four items.
        /// </summary>
        public string SOS { get; set; }
        /// <summary>
        /// Raw total of the first four PSS items, "0" to "12".
        /// </summary>
        public string PSS_Short { get; set; }
        /// <summary>
        /// PSS_Short plus four more raw items, "0" to "24"; empty when either group fails its
        /// checks.
        /// </summary>
        public string PSS_Long { get; set; }

        /// <summary>
        /// Pain level 0 to 4, or -1 when the two answers match no rule.
        /// </summary>
        public long Pain_MH { get; set; }
        /// <summary>
        /// Mapped DSI total, 0 to 10, or -1; SOS rejects anything outside 0 to 10.
        /// </summary>
        private long DSI_ESP { get; set; }

        // Violence
        private long CurrentViolence { get; set; }
        /// <summary>
        /// 1 when any violence item is in its history band, 0 when none is, -1 when not computed.
        /// </summary>
        private long HistoryViolence { get; set; }
        /// <summary>
        /// 2 for current violence, 1 for history only, 0 for neither, -1 when not computed; RHO
        /// accepts only 0 to 2.
        /// </summary>
        private long ViolenceLevel { get; set; }
        /// <summary>
        /// Raw total of the first three violence items, 0 to 15, or -1.
        /// </summary>
        private long ViolenceSum { get; set; }

        // Mania
        private long Mania_MH { get; set; }
        /// <summary>
        /// Sum of the six mapped mania items, 0 to 12, or -1; SCI compares it against 7.
        /// </summary>
        private long Mania_ESP { get; set; }

        // PSS
        private long PSS_Short_ESP { get; set; }
        /// <summary>
        /// PSS_Short_ESP plus four more mapped items, 0 to 16, or -1; RHO compares it against 3 and
        /// 5.
        /// </summary>
        private long PSS_Long_ESP { get; set; }

        /// <summary>
        /// Option 0 runs every calculator in this order, which puts each producer ahead of its
        /// consumers: ABS, violence and PSS before RHO; PSS and mania before SCI; CPS, PSS and DSI
        /// before SOS. A single option runs just that calculator, which then reads whatever the
        /// others last left in the shared members. Any value other than 0 to 12 runs nothing.
        /// </summary>
        public void Execute(IModule module, int option)
        {
            // Clear has an empty body; the resetting is done at the start of each calculator
            // instead.
            Clear();

            if (option == 0 || option == 1) CalculateOutcomeScales_ABS();
            if (option == 0 || option == 2) CalculateOutcomeScales_CPS();
            if (option == 0 || option == 3) CalculateOutcomeScales_DRS();
            if (option == 0 || option == 4) CalculateOutcomeScales_ADL();
            if (option == 0 || option == 5) CalculateViolenceSubscale();
            if (option == 0 || option == 6) CalculateManiaScales();
            if (option == 0 || option == 7) CalculateOutcomeScales_PSS();
            if (option == 0 || option == 8) CalculateOutcomeScales_DSI();
            if (option == 0 || option == 9) CalculateOutcomeScales_RHO();
            if (option == 0 || option == 10) CalculateOutcomeScales_SCI();
            if (option == 0 || option == 11) CalculateOutcomeScales_SOS();
            if (option == 0 || option == 12) CalculateOutcomeScales_PainScale();
        }

        private void Clear()
        {
        }

        /// <summary>
        /// Adds four raw items into ABS; RHO later parses this string and rejects a total above 12.
        /// </summary>
        private void CalculateOutcomeScales_ABS()
        {
            ABS = "";

            string ABS_1 = cCommonMethods.GetFieldValidValue(Module, "FK301002", 1);
            string ABS_2 = cCommonMethods.GetFieldValidValue(Module, "FK301003", 1);
            string ABS_3 = cCommonMethods.GetFieldValidValue(Module, "FK301004", 1);
            string ABS_4 = cCommonMethods.GetFieldValidValue(Module, "FK301006", 1);
            // All four items must be numeric before any is parsed; otherwise ABS stays empty.
            if (!cCommonMethods.IsNumber(ABS_1) || !cCommonMethods.IsNumber(ABS_2) || !cCommonMethods.IsNumber(ABS_3) || !cCommonMethods.IsNumber(ABS_4)) return;

            int i_ABS_1 = cCommonMethods.ParseInteger(ABS_1);
            int i_ABS_2 = cCommonMethods.ParseInteger(ABS_2);
            int i_ABS_3 = cCommonMethods.ParseInteger(ABS_3);
            int i_ABS_4 = cCommonMethods.ParseInteger(ABS_4);

            // Any item of 4 or more leaves ABS empty; for example, items 1, 2, 0 and 3 give "6".
            if (i_ABS_1 < 4 && i_ABS_2 < 4 && i_ABS_3 < 4 && i_ABS_4 < 4)
            {
                ABS = (i_ABS_1 + i_ABS_2 + i_ABS_3 + i_ABS_4).ToString();      // Note Score = Total
            }
        }

        /// <summary>
        /// Builds a hallucination count and a delusion count from four items, then picks one CPS
        /// level from 0 to 6 through an ordered chain of rules.
        /// </summary>
        private void CalculateOutcomeScales_CPS()
        {
            CPS = "";

            string CPS_1 = cCommonMethods.GetFieldValidValue(Module, "FK301101", 1);
            string CPS_2 = cCommonMethods.GetFieldValidValue(Module, "FK301103", 1);
            string CPS_3 = cCommonMethods.GetFieldValidValue(Module, "FK301205", 1);
            string CPS_4 = cCommonMethods.GetFieldValidValue(Module, "FK301303", 1);
            if (!cCommonMethods.IsNumber(CPS_1) || !cCommonMethods.IsNumber(CPS_2) || !cCommonMethods.IsNumber(CPS_3) || !cCommonMethods.IsNumber(CPS_4)) return;

            // Stays -1 unless CPS_1 is below 2, CPS_2 below 6 and CPS_4 below 5; within that gate
            // it counts up to three findings, 0 to 3.
            int CPS_SCORE = -1;

            int i_CPS_1 = cCommonMethods.ParseInteger(CPS_1);
            int i_CPS_2 = cCommonMethods.ParseInteger(CPS_2);
            int i_CPS_3 = cCommonMethods.ParseInteger(CPS_3);
            int i_CPS_4 = cCommonMethods.ParseInteger(CPS_4);

            // 1.4: CPS hallucination score calculated:
            if (i_CPS_2 < 6 && i_CPS_4 < 5 && i_CPS_1 < 2)
            {
                CPS_SCORE = 0;
                if (i_CPS_2 > 0 && i_CPS_2 < 4) CPS_SCORE += 1;      // delusions
                if (i_CPS_4 > 0 && i_CPS_4 < 5) CPS_SCORE += 1;      // hallucinations
                if (i_CPS_1 == 1) CPS_SCORE += 1;                    // disorganised speech
            }

            // 1.4: CPS delusion score calculated:
            int CPS_DELUSION_SCORE = -1;
            if (i_CPS_2 < 6 && i_CPS_4 < 5)
            {
                // Counts 0 to 2: one for CPS_2 equal to 3, and one for CPS_4 equal to 3 or 4.
                CPS_DELUSION_SCORE = 0;
                if (i_CPS_2 == 3) CPS_DELUSION_SCORE += 1;      // delusional beliefs = current
                if (i_CPS_4 > 2 && i_CPS_4 < 5) CPS_DELUSION_SCORE += 1;      // command hallucinations, action for other
            }

            // 1.4: CPS score calculated:
            int iCPSScore = -1;     // If a score cannot be calculated, this value will be -1.
            // Every combination that passes this gate reaches one branch, so iCPSScore stays -1
            // only when the gate fails, which includes CPS_3 equal to 7 or any item above its
            // limit.
            if (i_CPS_1 < 2 && i_CPS_2 < 6 && i_CPS_4 < 5 && i_CPS_3 < 9 && i_CPS_3 != 7)
            {
                // Branches are tried in order; for example, CPS_1=1, CPS_2=3, CPS_3=0 and CPS_4=3
                // give a hallucination count of 3 and a delusion count of 2, which yields level 4.
                if (i_CPS_2 == 5) iCPSScore = 6;     // Grandiose Delusions (Unrealistic Conspiracy)
                else if (i_CPS_2 == 4)
                {
                    // With CPS_2 equal to 4, CPS_3 of 6 or 8 gives 6 and anything below 6 gives 5.
                    if (i_CPS_3 == 6 || i_CPS_3 == 8) iCPSScore = 6;      // Self harm
                    else if (i_CPS_3 < 6) iCPSScore = 5;
                }
                else if (i_CPS_2 < 4 && (CPS_SCORE == 2 || CPS_SCORE == 3) && CPS_DELUSION_SCORE == 2) iCPSScore = 4;     // Delusional beliefs
                else if (i_CPS_2 < 4 && (CPS_SCORE == 2 || CPS_SCORE == 3) && CPS_DELUSION_SCORE == 1) iCPSScore = 3;     // Odd beliefs
                else if (i_CPS_2 < 4 && (CPS_SCORE == 2 || CPS_SCORE == 3) && CPS_DELUSION_SCORE == 0) iCPSScore = 2;     // Disorganised speech
                else if (i_CPS_2 < 4 && CPS_SCORE == 1) iCPSScore = 1;     // Suspiciousness
                else if (i_CPS_2 < 4 && CPS_SCORE == 0) iCPSScore = 0;     // No delusions
            }

            // Only a computed level is written, so a failed gate leaves CPS empty and SOS then
            // returns early.
            if (iCPSScore > -1) CPS = iCPSScore.ToString();
        }

        /// <summary>
        /// Maps each of seven items onto 0 to 2 and adds the seven values into DRS.
        /// </summary>
        private void CalculateOutcomeScales_DRS()
        {
            DRS = "";

            string DRS_1 = cCommonMethods.GetFieldValidValue(Module, "FK300701", 1);
            string DRS_2 = cCommonMethods.GetFieldValidValue(Module, "FK300702", 1);
            string DRS_3 = cCommonMethods.GetFieldValidValue(Module, "FK300704", 1);
            string DRS_4 = cCommonMethods.GetFieldValidValue(Module, "FK300715", 1);
            string DRS_5 = cCommonMethods.GetFieldValidValue(Module, "FK300716", 1);
            string DRS_6 = cCommonMethods.GetFieldValidValue(Module, "FK300730", 1);
            string DRS_7 = cCommonMethods.GetFieldValidValue(Module, "FK300729", 1);
            // All seven items must be numeric, or DRS stays empty.
            if (!cCommonMethods.IsNumber(DRS_1) || !cCommonMethods.IsNumber(DRS_2) || !cCommonMethods.IsNumber(DRS_3) || !cCommonMethods.IsNumber(DRS_4) || !cCommonMethods.IsNumber(DRS_5) || !cCommonMethods.IsNumber(DRS_6) || !cCommonMethods.IsNumber(DRS_7)) return;

            // DRS SCORE is the total: DRS1(ESP)+...+DRS7(ESP)

            // DRS1(ESP)
            int DRS1_ESP = -1;
            // Items are compared as strings, so only exactly "0" to "3" map; any other code, such
            // as "8", leaves this value at -1 and DRS empty.
            if (DRS_1 == "0" || DRS_1 == "1") DRS1_ESP = 0;             // None, Unlikely
            else if (DRS_1 == "2") DRS1_ESP = 1;                        // Possible
            else if (DRS_1 == "3") DRS1_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS2(ESP)
            int DRS2_ESP = -1;
            if (DRS_2 == "0" || DRS_2 == "1") DRS2_ESP = 0;             // None, Unlikely
            else if (DRS_2 == "2") DRS2_ESP = 1;                        // Possible
            else if (DRS_2 == "3") DRS2_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS3(ESP)
            int DRS3_ESP = -1;
            if (DRS_3 == "0" || DRS_3 == "1") DRS3_ESP = 0;             // None, Unlikely
            else if (DRS_3 == "2") DRS3_ESP = 1;                        // Possible
            else if (DRS_3 == "3") DRS3_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS4(ESP)
            int DRS4_ESP = -1;
            if (DRS_4 == "0" || DRS_4 == "1") DRS4_ESP = 0;             // None, Unlikely
            else if (DRS_4 == "2") DRS4_ESP = 1;                        // Possible
            else if (DRS_4 == "3") DRS4_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS5(ESP)
            int DRS5_ESP = -1;
            if (DRS_5 == "0" || DRS_5 == "1") DRS5_ESP = 0;             // None, Unlikely
            else if (DRS_5 == "2") DRS5_ESP = 1;                        // Possible
            else if (DRS_5 == "3") DRS5_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS6(ESP)
            int DRS6_ESP = -1;
            // DRS6_ESP is taken from DRS_7 (FK300729) and DRS7_ESP from DRS_6 (FK300730); the sum
            // is the same either way.
            if (DRS_7 == "0" || DRS_7 == "1") DRS6_ESP = 0;             // None, Unlikely
            else if (DRS_7 == "2") DRS6_ESP = 1;                        // Possible
            else if (DRS_7 == "3") DRS6_ESP = 2;                        // Greater than chance (Very Likely)

            // DRS7(ESP)
            int DRS7_ESP = -1;
            if (DRS_6 == "0" || DRS_6 == "1") DRS7_ESP = 0;             // None, Unlikely
            else if (DRS_6 == "2") DRS7_ESP = 1;                        // Possible
            else if (DRS_6 == "3") DRS7_ESP = 2;                        // Greater than chance (Very Likely)

            // Calculate score
            if (DRS1_ESP >= 0 && DRS2_ESP >= 0 && DRS3_ESP >= 0 && DRS4_ESP >= 0 && DRS5_ESP >= 0 && DRS6_ESP >= 0 && DRS7_ESP >= 0)
            {
                // For example, items 0, 1, 2, 3, 3, 2 and 1 map to 0, 0, 1, 2, 2, 1 and 0, giving
                // "6".
                DRS = (DRS1_ESP + DRS2_ESP + DRS3_ESP + DRS4_ESP + DRS5_ESP + DRS6_ESP + DRS7_ESP).ToString();
            }
        }

        /// <summary>
        /// Maps four ADL items onto bands 0 to 4, adds them into ADL_S, and ranks them into ADL_H
        /// through an ordered chain of rules.
        /// </summary>
        private void CalculateOutcomeScales_ADL()
        {
            ADL_S = "";
            ADL_H = "";

            string ADL_1 = cCommonMethods.GetFieldValidValue(Module, "FK301201", 1);
            string ADL_2 = cCommonMethods.GetFieldValidValue(Module, "FK301202", 1);
            string ADL_3 = cCommonMethods.GetFieldValidValue(Module, "FK301203", 1);
            string ADL_4 = cCommonMethods.GetFieldValidValue(Module, "FK301204", 1);
            string ADL_5 = cCommonMethods.GetFieldValidValue(Module, "FK301205", 1);
            // Unlike the other calculators, this one returns only when all five fields are blank,
            // so partly answered items still reach the mapping; unmatched items map to -1.
            if ((ADL_1 + ADL_2 + ADL_3 + ADL_4 + ADL_5).Trim().Length == 0) return;

            int i_ADL_1 = cCommonMethods.ParseInteger(ADL_1);
            int i_ADL_2 = cCommonMethods.ParseInteger(ADL_2);
            int i_ADL_3 = cCommonMethods.ParseInteger(ADL_3);
            int i_ADL_4 = cCommonMethods.ParseInteger(ADL_4);
            int i_ADL_5 = cCommonMethods.ParseInteger(ADL_5);

            // ADL1(ESP)
            int ADL1_ESP = -1;
            // Codes "6" and "8" share the top band 4; any other code leaves ADL1_ESP at -1.
            if (ADL_1 == "0" || ADL_1 == "1") ADL1_ESP = 0;         // Normal Choice Making, No Problems
            else if (ADL_1 == "2") ADL1_ESP = 1;                    // Choice Limited
            else if (ADL_1 == "3") ADL1_ESP = 2;                    // Choice Impaired
            else if (ADL_1 == "4" || ADL_1 == "5") ADL1_ESP = 3;    // Serious Problems
            else if (ADL_1 == "6" || ADL_1 == "8") ADL1_ESP = 4;    // Cannot Be Assessed / Symptoms But Abilty Not Impaired

            // ADL2
            int ADL2_SCORE = -1;
            // ADL_2 is used when it is numeric and below 7; a "8" in ADL_2 falls back to ADL_3.
            // For example, ADL_2="8" and ADL_3="3" give ADL2_SCORE 3, which maps to band 2.
            if (i_ADL_2 < 7 && cCommonMethods.IsNumber(ADL_2)) ADL2_SCORE = i_ADL_2;
            else if (ADL_2 == "8" && cCommonMethods.IsNumber(ADL_3)) ADL2_SCORE = i_ADL_3;

            // ADL2(ESP)
            int ADL2_ESP = -1;
            // Same banding as the other ADL items, applied to the integer chosen above.
            if (ADL2_SCORE == 0 || ADL2_SCORE == 1) ADL2_ESP = 0;   // Totally Independent, No Problem
            else if (ADL2_SCORE == 2) ADL2_ESP = 1;                 // Independent With Aids, Limited And Intensity Do Not Allow Physical Or Mental Self Care
            else if (ADL2_SCORE == 3) ADL2_ESP = 2;                 // Some Help Provided, Help Must Be Contant When Doing Tasks
            else if (ADL2_SCORE == 4 || ADL2_SCORE == 5) ADL2_ESP = 3;      // Assistance Must Constantly Be Available, Fully Depend On Impaired
            else if (ADL2_SCORE == 6 || ADL2_SCORE == 8) ADL2_ESP = 4;      // Cannot Be Assessed / Symptoms But Abilty Not Impaired

            // ADL4(ESP)
            int ADL4_ESP = -1;
            if (ADL_4 == "0" || ADL_4 == "1") ADL4_ESP = 0;          // No Problems, No Symptoms And No Abilities Are Impaired
            else if (ADL_4 == "2") ADL4_ESP = 1;                     // Problems Presnet, Some Inefficiency In Performance And Ability Is Reduced
            else if (ADL_4 == "3") ADL4_ESP = 2;                     // Frequently Watched And The Performance Efficiency Is Ovserved Or Experienced Daily
            else if (ADL_4 == "4" || ADL_4 == "5") ADL4_ESP = 3;     // Serious, Usually Require Corrective Measures Daily
            else if (ADL_4 == "6" || ADL_4 == "8") ADL4_ESP = 4;     // Cannot Be Assessed / Symptoms But Abilty Not Impaired

            // ADL 5(ESP)
            int ADL5_ESP = -1;
            if (ADL_5 == "0" || ADL_5 == "1") ADL5_ESP = 0;          // No Problems, No Symptoms And No Abilities Are Impaired
            else if (ADL_5 == "2") ADL5_ESP = 1;                    // Problems Presnet, Some Inefficiency In Performance And Ability Is Reduced
            else if (ADL_5 == "3") ADL5_ESP = 2;                    // Frequently Watched And The Performance Efficiency Is Ovserved Or Experienced Daily
            else if (ADL_5 == "4" || ADL_5 == "5") ADL5_ESP = 3;    // Serious, Usually Require Corrective Measures Daily
            else if (ADL_5 == "6" || ADL_5 == "8") ADL5_ESP = 4;    // Cannot Be Assessed, Normal Or No Problems

            // ADLSCORE Calculation
            int ADLSCORE = -1;
            // The sum, 0 to 16, is computed only when all four bands are known.
            if ((ADL1_ESP >= 0) && (ADL4_ESP >= 0) && (ADL5_ESP >= 0) && (ADL2_ESP >= 0)) ADLSCORE = ADL1_ESP + ADL4_ESP + ADL5_ESP + ADL2_ESP;

            // ADLH Calculation
            int ADLH = -1;
            // The first matching rule wins, from 6 down to 0, and the higher rules do not need all
            // four bands. For example, ADL2_ESP=4 gives 5 even when ADL1_ESP is -1 and ADL_S stays
            // empty. Bands 1, 2, 0 and 1 (for ADL1, ADL2, ADL4 and ADL5) contain no 3 or 4 but do
            // contain a 2, so they give 2.
            if (ADL1_ESP == 4 && ADL2_ESP == 4 && ADL4_ESP == 4 && ADL5_ESP == 4) ADLH = 6;
            else if (ADL2_ESP == 4 || ADL5_ESP == 4) ADLH = 5;
            else if (ADL2_ESP == 3 || ADL5_ESP == 3) ADLH = 4;
            else if (ADL1_ESP == 3 || ADL1_ESP == 4 || ADL4_ESP == 3 || ADL4_ESP == 4) ADLH = 3;
            else if (((ADL1_ESP == 0 || ADL1_ESP == 1 || ADL1_ESP == 2) && (ADL2_ESP == 0 || ADL2_ESP == 1 || ADL2_ESP == 2) && (ADL4_ESP == 0 || ADL4_ESP == 1 || ADL4_ESP == 2) && (ADL5_ESP == 0 || ADL5_ESP == 1 || ADL5_ESP == 2)) && (ADL1_ESP == 2 || ADL2_ESP == 2 || ADL4_ESP == 2 || ADL5_ESP == 2)) ADLH = 2;
            else if (ADLSCORE > 0 && (ADL1_ESP == 0 || ADL1_ESP == 1) && (ADL4_ESP == 0 || ADL4_ESP == 1) && (ADL2_ESP == 0 || ADL2_ESP == 1) && (ADL5_ESP == 0 || ADL5_ESP == 1)) ADLH = 1;
            else if (ADLSCORE == 0) ADLH = 0;

            // Set output
            if (ADLSCORE >= 0) ADL_S = ADLSCORE.ToString();
            // Each output is written on its own, so ADL_H can be set while ADL_S is empty.
            if (ADLH >= 0) ADL_H = ADLH.ToString();
        }

        /// <summary>
        /// Classifies five violence items into current and history flags, a level from 0 to 2, and
        /// a raw sum of the first three items; RHO reads the level and the sum.
        /// </summary>
        private void CalculateViolenceSubscale()
        {
            // These are reset first, so an early return leaves -1, which RHO's range checks
            // reject.
            CurrentViolence = -1;
            HistoryViolence = -1;
            ViolenceLevel = -1;
            ViolenceSum = -1;

            string Violence_1 = cCommonMethods.GetFieldValidValue(Module, "FK300906", 1);
            string Violence_2 = cCommonMethods.GetFieldValidValue(Module, "FK300907", 1);
            string Violence_3 = cCommonMethods.GetFieldValidValue(Module, "FK300908", 1);
            string Violence_4 = cCommonMethods.GetFieldValidValue(Module, "FK301008", 1);
            string Violence_5 = cCommonMethods.GetFieldValidValue(Module, "FK300611", 1);
            if (!cCommonMethods.IsNumber(Violence_1) || !cCommonMethods.IsNumber(Violence_2) || !cCommonMethods.IsNumber(Violence_3) || !cCommonMethods.IsNumber(Violence_4) || !cCommonMethods.IsNumber(Violence_5)) return;

            int iVio1 = cCommonMethods.ParseInteger(Violence_1);
            int iVio2 = cCommonMethods.ParseInteger(Violence_2);
            int iVio3 = cCommonMethods.ParseInteger(Violence_3);
            int iVio4 = cCommonMethods.ParseInteger(Violence_4);
            int iVio5 = cCommonMethods.ParseInteger(Violence_5);

            // Items 1, 2, 3 and 5 must be below 6 and item 4 below 3. Only items 1 to 3 enter
            // ViolenceSum, so it ranges from 0 to 15.
            if (iVio1 < 6 && iVio2 < 6 && iVio3 < 6 && iVio4 < 3 && iVio5 < 6)
            {
                // Current Violence
                CurrentViolence = 0;
                // Current violence means a 4 or 5 on items 1, 2, 3 or 5, or a 2 on item 4.
                if (iVio1 == 4 || iVio1 == 5 || iVio2 == 4 || iVio2 == 5 || iVio3 == 4 || iVio3 == 5 || iVio4 == 2 || iVio5 == 4 || iVio5 == 5) CurrentViolence = 1;

                // History Of Violence
                HistoryViolence = 0;
                // History means a 1 to 3 on items 1, 2, 3 or 5, or a 1 on item 4; both flags can
                // be set. The level then takes 2 if current, else 1 if history, else 0. For
                // example, items 0, 2, 5, 0 and 0 give current 1, history 1, level 2 and sum 7.
                if ((iVio1 > 0 && iVio1 < 4) || (iVio2 > 0 && iVio2 < 4) || (iVio3 > 0 && iVio3 < 4) || iVio4 == 1 || (iVio5 > 0 && iVio5 < 4)) HistoryViolence = 1;

                // Violence Level
                if (CurrentViolence == 1) ViolenceLevel = 2;
                else if (HistoryViolence == 1) ViolenceLevel = 1;
                else if (HistoryViolence == 0 && CurrentViolence == 0) ViolenceLevel = 0;

                // Violence Score
                ViolenceSum = iVio1 + iVio2 + iVio3;
            }
        }

        /// <summary>
        /// Produces a raw mania total and a mapped total from six items; SCI reads only the mapped
        /// total.
        /// </summary>
        private void CalculateManiaScales()
        {
            Mania_MH = -1;
            Mania_ESP = -1;

            string MANIA_1 = cCommonMethods.GetFieldValidValue(Module, "FK300708", 1);
            string MANIA_2 = cCommonMethods.GetFieldValidValue(Module, "FK300709", 1);
            string MANIA_3 = cCommonMethods.GetFieldValidValue(Module, "FK300710", 1);
            string MANIA_4 = cCommonMethods.GetFieldValidValue(Module, "FK300711", 1);
            string MANIA_5 = cCommonMethods.GetFieldValidValue(Module, "FK300712", 1);
            string MANIA_6 = cCommonMethods.GetFieldValidValue(Module, "FK300713", 1);
            if (!cCommonMethods.IsNumber(MANIA_1) || !cCommonMethods.IsNumber(MANIA_2) || !cCommonMethods.IsNumber(MANIA_3) || !cCommonMethods.IsNumber(MANIA_4) || !cCommonMethods.IsNumber(MANIA_5) || !cCommonMethods.IsNumber(MANIA_6))
                return;

            int iMania1 = cCommonMethods.ParseInteger(MANIA_1);
            int iMania2 = cCommonMethods.ParseInteger(MANIA_2);
            int iMania3 = cCommonMethods.ParseInteger(MANIA_3);
            int iMania4 = cCommonMethods.ParseInteger(MANIA_4);
            int iMania5 = cCommonMethods.ParseInteger(MANIA_5);
            int iMania6 = cCommonMethods.ParseInteger(MANIA_6);

            // Each item must be below 4. For example, items 3, 3, 1, 0, 2 and 0 give Mania_MH 9
            // and Mania_ESP 2+2+1+0+1+0 = 6.
            if (iMania1 < 4 && iMania2 < 4 && iMania3 < 4 && iMania4 < 4 && iMania5 < 4 && iMania6 < 4)
            {
                Mania_MH = iMania1 + iMania2 + iMania3 + iMania4 + iMania5 + iMania6;
                Mania_ESP = GetManiaESP(iMania1) + GetManiaESP(iMania2) + GetManiaESP(iMania3) + GetManiaESP(iMania4) + GetManiaESP(iMania5) + GetManiaESP(iMania6);
            }
        }

        /// <summary>
        /// Maps 3 to 2, and 1 or 2 to 1; every other value, including 0 and negatives, gives 0.
        /// </summary>
        private int GetManiaESP(int value)
        {
            if (value == 3) return 2;
            if (value == 1 || value == 2) return 1;
            return 0;
        }

        /// <summary>
        /// Computes a short PSS from four items and, only when that succeeds, a long PSS that adds
        /// four more items; SCI and SOS read the short mapped total, and RHO reads the long one.
        /// </summary>
        private void CalculateOutcomeScales_PSS()
        {
            PSS_Long = "";
            PSS_Short = "";
            // Both mapped totals start at -1, so a failed check leaves a value the later range
            // checks reject.
            PSS_Short_ESP = -1;
            PSS_Long_ESP = -1;

            string PSS_1 = cCommonMethods.GetFieldValidValue(Module, "FK300721", 1);
            string PSS_2 = cCommonMethods.GetFieldValidValue(Module, "FK300722", 1);
            string PSS_3 = cCommonMethods.GetFieldValidValue(Module, "FK300723", 1);
            string PSS_4 = cCommonMethods.GetFieldValidValue(Module, "FK300724", 1);
            if (!cCommonMethods.IsNumber(PSS_1) || !cCommonMethods.IsNumber(PSS_2) || !cCommonMethods.IsNumber(PSS_3) || !cCommonMethods.IsNumber(PSS_4)) return;

            int i_PSS_1 = cCommonMethods.ParseInteger(PSS_1);
            int i_PSS_2 = cCommonMethods.ParseInteger(PSS_2);
            int i_PSS_3 = cCommonMethods.ParseInteger(PSS_3);
            int i_PSS_4 = cCommonMethods.ParseInteger(PSS_4);

            // For example, items 3, 2, 0 and 1 give PSS_Short "6" and PSS_Short_ESP 2+1+0+1 = 4.
            if (i_PSS_1 < 4 && i_PSS_2 < 4 && i_PSS_3 < 4 && i_PSS_4 < 4)
            {
                PSS_Short = (i_PSS_1 + i_PSS_2 + i_PSS_3 + i_PSS_4).ToString();      // PSS_Short value is total
                PSS_Short_ESP = GetPSS_ESP(i_PSS_1) + GetPSS_ESP(i_PSS_2) + GetPSS_ESP(i_PSS_3) + GetPSS_ESP(i_PSS_4);          // PSS_Short_ESP is Explanastory score

                // Three of these fields (FK300708, FK300709 and FK300712) are also mania items.
                string PSS_5 = cCommonMethods.GetFieldValidValue(Module, "FK300708", 1);
                string PSS_6 = cCommonMethods.GetFieldValidValue(Module, "FK300709", 1);
                string PSS_7 = cCommonMethods.GetFieldValidValue(Module, "FK300712", 1);
                string PSS_8 = cCommonMethods.GetFieldValidValue(Module, "FK300731", 1);
                // Returning here keeps the short results already written, while PSS_Long stays
                // empty and PSS_Long_ESP stays -1.
                if (!cCommonMethods.IsNumber(PSS_5) || !cCommonMethods.IsNumber(PSS_6) || !cCommonMethods.IsNumber(PSS_7) || !cCommonMethods.IsNumber(PSS_8)) return;

                int i_PSS_5 = cCommonMethods.ParseInteger(PSS_5);
                int i_PSS_6 = cCommonMethods.ParseInteger(PSS_6);
                int i_PSS_7 = cCommonMethods.ParseInteger(PSS_7);
                int i_PSS_8 = cCommonMethods.ParseInteger(PSS_8);

                if (i_PSS_5 < 4 && i_PSS_6 < 4 && i_PSS_7 < 4 && i_PSS_8 < 4)
                {
                    // The short total is parsed back from its string. Continuing the example, long
                    // items 1, 0, 3 and 0 give PSS_Long "10" and PSS_Long_ESP 4+1+0+2+0 = 7.
                    PSS_Long = (cCommonMethods.ParseInteger(PSS_Short) + (i_PSS_5 + i_PSS_6 + i_PSS_7 + i_PSS_8)).ToString();      // Total
                    PSS_Long_ESP = PSS_Short_ESP + GetPSS_ESP(i_PSS_5) + GetPSS_ESP(i_PSS_6) + GetPSS_ESP(i_PSS_7) + GetPSS_ESP(i_PSS_8);      // Explanastory
                }
            }
        }

        /// <summary>
        /// Same mapping as GetManiaESP: 3 gives 2, 1 or 2 gives 1, and everything else gives 0.
        /// </summary>
        private int GetPSS_ESP(int value)
        {
            if (value == 3) return 2;
            if (value == 1 || value == 2) return 1;
            return 0;
        }

        private void CalculateOutcomeScales_DSI()
        {
            DSI = "";
            // DSI_ESP is reset at the start, so an early return below leaves it at -1 and DSI
            // as "".
            DSI_ESP = -1;

            // FK300701 and FK300704 are also read as DRS items, but here as integers instead of
            // mapped strings.
            string DSI_1 = cCommonMethods.GetFieldValidValue(Module, "FK300701", 1);
            string DSI_2 = cCommonMethods.GetFieldValidValue(Module, "FK300704", 1);
            string DSI_3 = cCommonMethods.GetFieldValidValue(Module, "FK300705", 1);
            string DSI_4 = cCommonMethods.GetFieldValidValue(Module, "FK300706", 1);
            string DSI_5 = cCommonMethods.GetFieldValidValue(Module, "FK300707", 1);
            if (!cCommonMethods.IsNumber(DSI_1) || !cCommonMethods.IsNumber(DSI_2) || !cCommonMethods.IsNumber(DSI_3) || !cCommonMethods.IsNumber(DSI_4) || !cCommonMethods.IsNumber(DSI_5)) return;

            int iDSI_1 = cCommonMethods.ParseInteger(DSI_1);
            int iDSI_2 = cCommonMethods.ParseInteger(DSI_2);
            int iDSI_3 = cCommonMethods.ParseInteger(DSI_3);
            int iDSI_4 = cCommonMethods.ParseInteger(DSI_4);
            int iDSI_5 = cCommonMethods.ParseInteger(DSI_5);

            // Every item must be below 4; otherwise DSI stays empty and DSI_ESP stays -1.
            if (iDSI_1 < 4 && iDSI_2 < 4 && iDSI_3 < 4 && iDSI_4 < 4 && iDSI_5 < 4)
            {
                int DSI1ESP = 0;
                int DSI2ESP = 0;
                int DSI3ESP = 0;
                int DSI4ESP = 0;
                int DSI5ESP = 0;

                // The raw total ranges from 0 to 15.
                DSI = (iDSI_1 + iDSI_2 + iDSI_3 + iDSI_4 + iDSI_5).ToString();

                // Each item maps 3 to 2 and 1 or 2 to 1; 0 keeps the initial 0.
                if (iDSI_1 == 3) DSI1ESP = 2;
                else if (iDSI_1 == 1 || iDSI_1 == 2) DSI1ESP = 1;

                if (iDSI_2 == 3) DSI2ESP = 2;
                else if (iDSI_2 == 1 || iDSI_2 == 2) DSI2ESP = 1;

                if (iDSI_3 == 3) DSI3ESP = 2;
                else if (iDSI_3 == 1 || iDSI_3 == 2) DSI3ESP = 1;

                if (iDSI_4 == 3) DSI4ESP = 2;
                else if (iDSI_4 == 1 || iDSI_4 == 2) DSI4ESP = 1;

                if (iDSI_5 == 3) DSI5ESP = 2;
                else if (iDSI_5 == 1 || iDSI_5 == 2) DSI5ESP = 1;

                // The mapped total ranges from 0 to 10. For example, items 3, 0, 2, 1 and 3 give
                // DSI "9" and DSI_ESP 2+0+1+1+2 = 6.
                DSI_ESP = DSI1ESP + DSI2ESP + DSI3ESP + DSI4ESP + DSI5ESP;
            }
        }

        /// <summary>
        /// Picks a RHO level from the violence level, the violence sum, ABS, PSS_Long_ESP and three
        /// items, through an ordered chain of rules.
        /// </summary>
        private void CalculateOutcomeScales_RHO()
        {
            RHO = "";

            // FK300723 is also the third short PSS item.
            string RHO_1 = cCommonMethods.GetFieldValidValue(Module, "FK300723", 1);
            string RHO_2 = cCommonMethods.GetFieldValidValue(Module, "FK300734", 1);
            string RHO_3 = cCommonMethods.GetFieldValidValue(Module, "FK300733", 1);

            // ABS is the string left by CalculateOutcomeScales_ABS; an empty ABS stops the
            // calculation here.
            if (!cCommonMethods.IsNumber(RHO_1) || !cCommonMethods.IsNumber(RHO_2) || !cCommonMethods.IsNumber(RHO_3) || !cCommonMethods.IsNumber(ABS))
                return;

            // These checks turn away the -1 that a failed violence or PSS calculation leaves
            // behind.
            if (ViolenceLevel < 0 || ViolenceLevel > 2) return;
            if (ViolenceSum < 0 || ViolenceSum > 15) return;
            if (PSS_Long_ESP < 0 || PSS_Long_ESP > 16) return;

            int iABS = cCommonMethods.ParseInteger(ABS);
            if (iABS > 12) return;

            int iRHO_1 = cCommonMethods.ParseInteger(RHO_1);
            int iRHO_2 = cCommonMethods.ParseInteger(RHO_2);
            int iRHO_3 = cCommonMethods.ParseInteger(RHO_3);
            // Each item must be 3 or less.
            if (iRHO_1 > 3 || iRHO_2 > 3 || iRHO_3 > 3) return;

            int RHOScore = -1;

            // Level 2 splits on ViolenceSum 10, then on RHO_1 or on RHO_2 and RHO_3; an RHO_2 of 3
            // under level 2 with a sum below 10 matches nothing and leaves RHO empty. Level 1
            // splits on PSS_Long_ESP 3. Level 0 splits on ABS 3 and then on PSS_Long_ESP 5. For
            // example, level 0, ABS 2, PSS_Long_ESP 3 and RHO_3 0 give 0.
            if (ViolenceLevel == 2 && ViolenceSum >= 10 && iRHO_1 >= 1)                            RHOScore = 6;
            else if (ViolenceLevel == 2 && ViolenceSum >= 10 && iRHO_1 == 0)                       RHOScore = 5;
            else if (ViolenceLevel == 2 && ViolenceSum >= 0 && ViolenceSum < 10 && iRHO_2 == 2)    RHOScore = 5;
            else if (ViolenceLevel == 2 && ViolenceSum >= 0 && ViolenceSum < 10 && iRHO_2 == 1 && iRHO_3 > 0 && iRHO_3 < 4)     RHOScore = 4;
            else if (ViolenceLevel == 2 && ViolenceSum >= 0 && ViolenceSum < 10 && iRHO_2 == 1 && iRHO_3 == 0)   RHOScore = 2;
            else if (ViolenceLevel == 2 && ViolenceSum >= 0 && ViolenceSum < 10 && iRHO_2 == 0)    RHOScore = 3;
            else if (ViolenceLevel == 1 && PSS_Long_ESP >= 3 )    RHOScore = 4;
            else if (ViolenceLevel == 1 && (PSS_Long_ESP == 0 || PSS_Long_ESP == 1 || PSS_Long_ESP == 2))     RHOScore = 2;
            else if (ViolenceLevel == 0 && iABS >= 3)    RHOScore = 3;
            else if (ViolenceLevel == 0 && (iABS == 0 || iABS == 1 || iABS == 2) && PSS_Long_ESP >= 5)    RHOScore = 1;
            else if (ViolenceLevel == 0 && (iABS == 0 || iABS == 1 || iABS == 2) && PSS_Long_ESP >= 0 && PSS_Long_ESP <= 4 && iRHO_3 > 0)    RHOScore = 1;
            else if (ViolenceLevel == 0 && (iABS == 0 || iABS == 1 || iABS == 2) && PSS_Long_ESP >= 0 && PSS_Long_ESP <= 4 && iRHO_3 == 0)    RHOScore = 0;

            // Only a matched level is written; otherwise RHO stays empty.
            if (RHOScore >= 0) RHO = RHOScore.ToString();
        }

        /// <summary>
        /// Picks an SCI level from seven items, PSS_Short_ESP and Mania_ESP through an ordered
        /// chain of rules.
        /// </summary>
        private void CalculateOutcomeScales_SCI()
        {
            SCI = "";

            // Several of these fields are shared: FK301103 with CPS_2, FK300734 with RHO_2,
            // FK300724 with PSS_4 and FK301303 with CPS_4.
            string SCI_1 = cCommonMethods.GetFieldValidValue(Module, "FK301103", 1);
            string SCI_2 = cCommonMethods.GetFieldValidValue(Module, "FK300734", 1);
            string SCI_3 = cCommonMethods.GetFieldValidValue(Module, "FK300703", 1);
            string SCI_4 = cCommonMethods.GetFieldValidValue(Module, "FK300724", 1);
            string SCI_5 = cCommonMethods.GetFieldValidValue(Module, "FK301303", 1);
            string SCI_6 = cCommonMethods.GetFieldValidValue(Module, "FK300732", 1);
            string SCI_7 = cCommonMethods.GetFieldValidValue(Module, "FK300725", 1);
            if (!cCommonMethods.IsNumber(SCI_1) || !cCommonMethods.IsNumber(SCI_2) || !cCommonMethods.IsNumber(SCI_3) || !cCommonMethods.IsNumber(SCI_4) || !cCommonMethods.IsNumber(SCI_5) || !cCommonMethods.IsNumber(SCI_6) || !cCommonMethods.IsNumber(SCI_7)) return;

            // The -1 left by a failed PSS or mania calculation is rejected here.
            if (PSS_Short_ESP < 0 || PSS_Short_ESP > 8) return;
            if (Mania_ESP < 0 || Mania_ESP > 12) return;

            int iSCI_1 = cCommonMethods.ParseInteger(SCI_1);
            int iSCI_2 = cCommonMethods.ParseInteger(SCI_2);
            int iSCI_3 = cCommonMethods.ParseInteger(SCI_3);
            int iSCI_4 = cCommonMethods.ParseInteger(SCI_4);
            int iSCI_5 = cCommonMethods.ParseInteger(SCI_5);
            int iSCI_6 = cCommonMethods.ParseInteger(SCI_6);
            int iSCI_7 = cCommonMethods.ParseInteger(SCI_7);

            // SCI_1 may reach 5 and SCI_5 may reach 4; the others may reach only 3.
            if (iSCI_1 > 5 || iSCI_2 > 3 || iSCI_3 > 3 || iSCI_4 > 3 || iSCI_5 > 4 || iSCI_6 > 3 || iSCI_7 > 3) return;

            int SCIScore = -1;

            // A positive SCI_1 splits on PSS_Short_ESP 3, then on SCI_2 or SCI_3; with
            // PSS_Short_ESP at 3 or more, an SCI_2 of 3 matches nothing. A zero SCI_1 walks
            // through SCI_2, SCI_4, SCI_5, SCI_6, Mania_ESP 7, SCI_7 and PSS_Short_ESP in turn.
            // For example, 0, 1, -, -, 0, 0 with Mania_ESP 6, SCI_7 0 and PSS_Short_ESP 4 gives 1.
            if (iSCI_1 >= 1 && PSS_Short_ESP >= 3 && iSCI_2 == 2) SCIScore = 6;
            else if (iSCI_1 >= 1 && PSS_Short_ESP >= 3 && (iSCI_2 == 0 || iSCI_2 == 1)) SCIScore = 5;
            else if (iSCI_1 >= 1 && (PSS_Short_ESP == 0 || PSS_Short_ESP == 1 || PSS_Short_ESP == 2) && iSCI_3 >= 1) SCIScore = 4;
            else if (iSCI_1 >= 1 && (PSS_Short_ESP == 0 || PSS_Short_ESP == 1 || PSS_Short_ESP == 2) && iSCI_3 == 0) SCIScore = 2;
            else if (iSCI_1 == 0 && iSCI_2 == 2 && iSCI_4 >= 1) SCIScore = 4;
            else if (iSCI_1 == 0 && iSCI_2 == 2 && iSCI_4 == 0) SCIScore = 2;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 >= 1) SCIScore = 3;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 == 0 && iSCI_6 >= 1) SCIScore = 2;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 == 0 && iSCI_6 == 0 && Mania_ESP >= 7) SCIScore = 2;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 == 0 && iSCI_6 == 0 && Mania_ESP >= 0 && Mania_ESP < 7 && iSCI_7 >= 2) SCIScore = 1;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 == 0 && iSCI_6 == 0 && Mania_ESP >= 0 && Mania_ESP < 7 && (iSCI_7 == 0 || iSCI_7 == 1) && PSS_Short_ESP >= 1) SCIScore = 1;
            else if (iSCI_1 == 0 && (iSCI_2 == 0 || iSCI_2 == 1) && iSCI_5 == 0 && iSCI_6 == 0 && Mania_ESP >= 0 && Mania_ESP < 7 && (iSCI_7 == 0 || iSCI_7 == 1) && PSS_Short_ESP == 0) SCIScore = 0;

            // Only a matched level is written; otherwise SCI stays empty.
            if (SCIScore >= 0) SCI = SCIScore.ToString();
        }

        /// <summary>
        /// Picks an SOS level from four items, CPS, PSS_Short_ESP and DSI_ESP through an ordered
        /// chain of rules.
        /// </summary>
        private void CalculateOutcomeScales_SOS()
        {
            SOS = "";

            string SOS_1 = cCommonMethods.GetFieldValidValue(Module, "FK300902", 1);
            string SOS_2 = cCommonMethods.GetFieldValidValue(Module, "FK300903", 1);
            string SOS_3 = cCommonMethods.GetFieldValidValue(Module, "FK300904", 1);
            string SOS_4 = cCommonMethods.GetFieldValidValue(Module, "FK300905", 1);
            // SOS_4 is not required to be numeric, unlike the other three items and CPS.
            if (!cCommonMethods.IsNumber(SOS_1) || !cCommonMethods.IsNumber(SOS_2) || !cCommonMethods.IsNumber(SOS_3) || !cCommonMethods.IsNumber(CPS)) return;
            if (PSS_Short_ESP < 0 || PSS_Short_ESP > 8) return;
            // The -1 left by a failed PSS or DSI calculation is rejected here.
            if (DSI_ESP < 0 || DSI_ESP > 10) return;

            int iSOS1 = cCommonMethods.ParseInteger(SOS_1);
            int iSOS2 = cCommonMethods.ParseInteger(SOS_2);
            int iSOS3 = cCommonMethods.ParseInteger(SOS_3);
            int iCPS = cCommonMethods.ParseInteger(CPS);
            int iSOS4 = cCommonMethods.ParseInteger(SOS_4);
            // A missing SOS_4 becomes -1, which matches no rule that tests it.
            if (!cCommonMethods.IsNumber(SOS_4)) iSOS4 = -1;

            // SOS_1 must be 0, 1 or 8, SOS_2 at most 5, and SOS_3 at most 1.
            if ((iSOS1 != 0 && iSOS1 != 1 && iSOS1 != 8) || iSOS2 > 5 || iSOS3 > 1) return;

            int iRecentEpisode = -1;
            int iCurrentStatus = -1;
            int iDSIESP = -1;
            int iPSS = -1;

            // SOS_3 is used as is: 1 or 0.
            if (iSOS3 == 1) iCurrentStatus = 1;
            else if (iSOS3 == 0) iCurrentStatus = 0;

            // SOS_1 of 1 gives 1; 0 and 8 both give 0.
            if (iSOS1 == 1) iDSIESP = 1;
            else if (iSOS1 == 0 || iSOS1 == 8) iDSIESP = 0;

            // SOS_2 is grouped: 5 gives 2, 3 or 4 gives 1, and 0 to 2 gives 0.
            if (iSOS2 == 5) iPSS = 2;
            else if (iSOS2 == 3 || iSOS2 == 4) iPSS = 1;
            else if (iSOS2 == 0 || iSOS2 == 1 || iSOS2 == 2) iPSS = 0;

            int iSOSScore = -1;

            // The first match wins, grouped by the SOS_2 group, then by the SOS_1 flag, then by
            // DSI_ESP, PSS_Short_ESP, SOS_3, SOS_4 or CPS. For example, SOS_1=1, SOS_2=5 and
            // DSI_ESP 4 give 5, while SOS_1=0, SOS_2=1, SOS_3=0, PSS_Short_ESP 2 and CPS "1" give
            // 1.
            if (iPSS == 2 && iDSIESP == 1 && DSI_ESP >= 6) iSOSScore = 6;
            else if (iPSS == 2 && iDSIESP == 1 && DSI_ESP >= 0 && DSI_ESP <= 5) iSOSScore = 5;
            else if (iPSS == 2 && iDSIESP == 1 && DSI_ESP >= 6 && iSOS4 == 1) iSOSScore = 5;
            else if (iPSS == 2 && iDSIESP == 0 && DSI_ESP >= 6 && iSOS4 == 0) iSOSScore = 3;
            else if (iPSS == 2 && iDSIESP == 0 && DSI_ESP >= 0 && DSI_ESP <= 5 && iCurrentStatus == 1) iSOSScore = 4;
            else if (iPSS == 2 && iDSIESP == 0 && DSI_ESP >= 0 && DSI_ESP <= 5 && iCurrentStatus == 0) iSOSScore = 2;
            else if (iPSS == 1 && iDSIESP == 1) iSOSScore = 4;
            else if (iPSS == 1 && iDSIESP == 0) iSOSScore = 3;
            else if (iPSS == 0 && iDSIESP == 1 && DSI_ESP >= 4) iSOSScore = 4;
            else if (iPSS == 0 && iDSIESP == 1 && DSI_ESP >= 0 && DSI_ESP <= 3) iSOSScore = 1;
            else if (iPSS == 0 && iDSIESP == 0 && PSS_Short_ESP >= 3 && iCPS >= 3) iSOSScore = 3;
            else if (iPSS == 0 && iDSIESP == 0 && PSS_Short_ESP >= 3 && iCPS >= 0 && iCPS <= 2) iSOSScore = 2;
            else if (iPSS == 0 && iDSIESP == 0 && PSS_Short_ESP >= 0 && PSS_Short_ESP <= 2 && iCurrentStatus == 1) iSOSScore = 2;
            else if (iPSS == 0 && iDSIESP == 0 && PSS_Short_ESP >= 0 && PSS_Short_ESP <= 2 && iCurrentStatus == 0 && iCPS >= 1) iSOSScore = 1;
            else if (iPSS == 0 && iDSIESP == 0 && PSS_Short_ESP >= 0 && PSS_Short_ESP <= 2 && iCurrentStatus == 0 && iCPS == 0) iSOSScore = 0;

            // Only a matched level is written; otherwise SOS stays empty.
            if (iSOSScore >= 0) SOS = iSOSScore.ToString();
        }

        /// <summary>
        /// Maps two pain answers onto Pain_MH without any numeric check.
        /// </summary>
        private void CalculateOutcomeScales_PainScale()
        {
            Pain_MH = -1;

            string Pain_1 = cCommonMethods.GetFieldValidValue(Module, "FK301433", 1);
            string Pain_2 = cCommonMethods.GetFieldValidValue(Module, "FK301434", 1);

            // Answers are compared as exact strings: "0" and "1" stand alone, and "2" needs Pain_2
            // of "1" to "4". Any other pair leaves -1; for example, "2" with "3" gives 3.
            if (Pain_1 == "0") Pain_MH = 0;
            else if (Pain_1 == "1") Pain_MH = 1;
            else if (Pain_1 == "2" && (Pain_2 == "1" || Pain_2 == "2")) Pain_MH = 2;
            else if (Pain_1 == "2" && Pain_2 == "3") Pain_MH = 3;
            else if (Pain_1 == "2" && Pain_2 == "4") Pain_MH = 4;
        }
    }
}
