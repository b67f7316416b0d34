/*
 * Computes a set of outcome scale values for one assessment module and keeps each one as a string
 * property. Execute runs one private calculator per scale in a fixed order. Each calculator first
 * sets its property to an empty string, reads what it needs through
 * cCommonMethods.GetFieldValidValue, and leaves the property empty when inputs are missing or
 * match no rule. Some scales are sums of item scores, while others are chosen by an ordered
 * cascade of rules and hold code strings. FRS reads the CPS result, so CPS has to run first, and
 * PURS comes from cCalcGrouperPURS over the same stored module.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;

namespace LORLANIX.ModuleManagement
{
    public class cCalcGrouperOutcomeScales
    {
        //---------------------------------------------------------------------
        internal cCalcGrouperOutcomeScales(IModule module)
        {
            Module = module;
            Clear();
        }

        //---------------------------------------------------------------------
        IModule Module { get; set; }
        /// <summary>
        /// Each scale is kept as a string, and an empty string marks a scale that could not be
        /// derived from the current field values.
        /// </summary>
        public string ADL_Long { get; set; }
        public string ADL_Short { get; set; }
        public string ADL_Self { get; set; }
        public string ABS { get; set; }
        public string CHESS { get; set; }
        public string CPS { get; set; }
        public string DRS { get; set; }
        public string ISE { get; set; }
        public string Pain { get; set; }
        public string PSI { get; set; }
        public string PURS { get; set; }
        public string FRS { get; set; }

        //---------------------------------------------------------------------
        public void Execute(IModule module)
        {
            Clear();
            Calculate_ADL_Long();
            Calculate_ADL_Short();
            Calculate_ADL_Self();
            Calculate_ABS();
            Calculate_CHESS();
            Calculate_CPS();
            Calculate_DRS();
            Calculate_ISE();
            Calculate_Pain();
            Calculate_PSI();
            // FRS must follow CPS because it subtracts a base code from the CPS result and returns
            // early when CPS is empty.
            Calculate_FRS();

            // purs calc
            cCalcGrouperPURS pursData = new cCalcGrouperPURS(Module);
            pursData.Execute();
            PURS = pursData.PURS;
            return;
        }

        //---------------------------------------------------------------------
        private void Clear()
        {

        }

        //---------------------------------------------------------------------
        private void Calculate_ADL_Long()
        {
            // Sums seven item scores, and all seven fields must pass the numeric check or ADL_Long
            // stays empty.
            ADL_Long = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201111", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201115", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string a5 = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            string a6 = cCommonMethods.GetFieldValidValue(Module, "FK201121", 1);
            
            if (!cCommonMethods.IsNumber(a0) || !cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3) || !cCommonMethods.IsNumber(a4) || !cCommonMethods.IsNumber(a5) || !cCommonMethods.IsNumber(a6))
            {
                return;
            }

            int s0 = cCommonMethods.ParseInteger(a0);
            int s1 = cCommonMethods.ParseInteger(a1);
            int s2 = cCommonMethods.ParseInteger(a2);
            int s3 = cCommonMethods.ParseInteger(a3);
            int s4 = cCommonMethods.ParseInteger(a4);
            int s5 = cCommonMethods.ParseInteger(a5);
            int s6 = cCommonMethods.ParseInteger(a6);
            // An item value of "8" is scored as 4, not 8. Example: items 2,3,8,0,1,4,8 give
            // 2+3+4+0+1+4+4 = 18.
            if (a0 == "8")
            {
                s0 = 4;
            }
            if (a1 == "8")
            {
                s1 = 4;
            }
            if (a2 == "8")
            {
                s2 = 4;
            }
            if (a3 == "8")
            {
                s3 = 4;
            }
            if (a4 == "8")
            {
                s4 = 4;
            }
            if (a5 == "8")
            {
                s5 = 4;
            }
            if (a6 == "8")
            {
                s6 = 4;
            }
            ADL_Long = (s0 + s1 + s2 + s3 + s4 + s5 + s6).ToString();
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_ADL_Short()
        {
            // Uses the same scheme as ADL_Long over four of its seven fields, again counting "8"
            // as 4. For example, 8,2,1,4 sums to 4+2+1+4 = 11.
            ADL_Short = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK201111", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201121", 1);

            if (!cCommonMethods.IsNumber(a0) || !cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3))
            {
                return;
            }

            int s0 = cCommonMethods.ParseInteger(a0);
            int s1 = cCommonMethods.ParseInteger(a1);
            int s2 = cCommonMethods.ParseInteger(a2);
            int s3 = cCommonMethods.ParseInteger(a3);
            if (a0 == "8")
            {
                s0 = 4;
            }
            if (a1 == "8")
            {
                s1 = 4;
            }
            if (a2 == "8")
            {
                s2 = 4;
            }
            if (a3 == "8")
            {
                s3 = 4;
            }
            ADL_Short = (s0 + s1 + s2 + s3).ToString();
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_ADL_Self()
        {
            // Classifies the same four fields as ADL_Short into one of seven code strings. The
            // checks run from the most restrictive pattern down, and the first match wins.
            ADL_Self = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK201111", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201119", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201121", 1);

            if (!cCommonMethods.IsNumber(a0) || !cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3))
            {
                return;
            }

            // The highest code needs all four items at "4" or "8".
            if ((a0 == "4" || a0 == "8") && (a1 == "4" || a1 == "8") && (a2 == "4" || a2 == "8") && (a3 == "4" || a3 == "8"))
            {
                ADL_Self = "26977";
                return;
            }
            // Otherwise, either of the first two items at "4" or "8" is enough for the next code,
            // however low the last two are.
            if (a0 == "4" || a0 == "8" || a1 == "4" || a1 == "8")
            {
                ADL_Self = "26976";
                return;
            }
            if (a0 == "3" || a1 == "3")
            {
                ADL_Self = "26975";
                return;
            }
            // The last two items are tested on their own only here, after the first two have been
            // ruled out of 3, 4 and 8. For example, items 2,1,3,0 match here and not at the "2"
            // rule below.
            if (a2 == "3" || a2 == "4" || a2 == "8" || a3 == "3" || a3 == "4" || a3 == "8")
            {
                ADL_Self = "26974";
                return;

            }
            if (a0 == "2" || a1 == "2" || a2 == "2" || a3 == "2")
            {
                ADL_Self = "26973";
                return;
            }
            if (a0 == "1" || a1 == "1" || a2 == "1" || a3 == "1")
            {
                ADL_Self = "26972";
                return;
            }
            // If no item holds one of the listed digits (for example, all four are 5), no rule
            // fires and ADL_Self stays empty.
            if (a0 == "0" || a1 == "0" || a2 == "0" || a3 == "0")
            {
                ADL_Self = "26971";
                return;
            }
        }

        //---------------------------------------------------------------------
        private void Calculate_ABS()
        {
            // Adds four item scores, but only when a0 (field FK200602, also read by CPS, DRS and
            // ISE) is "0". Any other numeric a0 leaves ABS empty.
            ABS = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK200934", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK200936", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK200938", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK200940", 1);

            if (!cCommonMethods.IsNumber(a0) || !cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3) || !cCommonMethods.IsNumber(a4))
            {
                return;
            }

            int s1 = cCommonMethods.ParseInteger(a1);
            int s2 = cCommonMethods.ParseInteger(a2);
            int s3 = cCommonMethods.ParseInteger(a3);
            int s4 = cCommonMethods.ParseInteger(a4);
            if (a0 == "0")
            {
                ABS = (s1 + s2 + s3 + s4).ToString();
            }
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_CHESS()
        {
            CHESS = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200620", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201196", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201406", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201410", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK201415", 1);
            string a5 = cCommonMethods.GetFieldValidValue(Module, "FK201418", 1);
            string a6 = cCommonMethods.GetFieldValidValue(Module, "FK201475", 1);
            string a7 = cCommonMethods.GetFieldValidValue(Module, "FK201525", 1);
            // Which field feeds a8 depends on the module ID. For IDs other than these four, a8 is
            // left empty before the numeric check.
            string a8 = "";
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 || Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                a8 = cCommonMethods.GetFieldValidValue(Module, "FK201514", 1);
            }
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                a8 = cCommonMethods.GetFieldValidValue(Module, "FK201515", 1);
            }
            if (!cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3) || !cCommonMethods.IsNumber(a4) || !cCommonMethods.IsNumber(a5) || !cCommonMethods.IsNumber(a6) || !cCommonMethods.IsNumber(a8) || !cCommonMethods.IsNumber(a7))
            {
                return;
            }
            
            int s8 = cCommonMethods.ParseInteger(a8);

            int s0 = cCommonMethods.ParseInteger(a0);
            int s1 = cCommonMethods.ParseInteger(a1);
            int s2 = cCommonMethods.ParseInteger(a2);
            int s3 = cCommonMethods.ParseInteger(a3);
            int s4 = cCommonMethods.ParseInteger(a4);
            int s5 = cCommonMethods.ParseInteger(a5);
            int s6 = cCommonMethods.ParseInteger(a6);
            int s7 = cCommonMethods.ParseInteger(a7);

            // A value of "9" in a8 adds nothing to the pooled count instead of 9.
            if (a8 == "9") // No Heart Rhythm Disorders
            {
                s8 = 0;
            }
            // Six items are pooled and the pool is capped at 2, so several positive items weigh no
            // more than two. Example: s2=1, s3=1 and s4=1 give 3, which is capped to 2.
            int c = s2 + s3 + s4 + s5 + s7 + s8;
            if (c >= 2)
            {
                c = 2;
            }
            // For a0 and a1, a value of "2" counts as 1. With c=2, s6=1, a0="2" and a1="0", the
            // total is 2+1+1+0 = 4.
            if (a0 == "2")
            {
                s0 = 1;
            }
            if (a1 == "2")
            {
                s1 = 1;
            }
            CHESS = (c + s6 + s0 + s1).ToString();
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_CPS()
        {
            // No numeric check is made here. Values are compared as strings, and inputs that match
            // no rule leave CPS empty.
            CPS = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200612", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK200732", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK200603", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK201117", 1);

            // c counts how many of three items show any of the listed levels, and cb counts only
            // the higher levels of the first two. Example: a0="2", a1="3" and a2="0" give c=2 and
            // cb=2.
            int c = 0;
            if (a0 == "1" || a0 == "2")
            {
                c = c + 1;
            }
            if (a1 == "1" || a1 == "2" || a1 == "3")
            {
                c = c + 1;
            }
            if (a2 == "1")
            {
                c = c + 1;
            }
            int cb = 0;
            if (a0 == "2")
            {
                cb = cb + 1;
            }
            if (a1 == "2" || a1 == "3")
            {
                cb = cb + 1;
            }

            // Rules run in order and the first match wins. a3="1", or a0="3" with a4 at "4" or
            // "8", yields the top code whatever c and cb are.
            if (a3 == "1" || (a0 == "3" && (a4 == "4" || a4 == "8")))
            {
                CPS = "26987";
                return;
            }
            if (a3 == "0" && a0 == "3" && (a4 == "0" || a4 == "1" || a4 == "2" || a4 == "3"))
            {
                CPS = "26986";
                return;
            }
            // The remaining rules need a3="0" and a0 between "0" and "2", and then c and cb select
            // the code. For example, c=2 with cb=2 gives 26985, and c=0 gives 26981. The codes run
            // from 26981 to 26987, which FRS turns into 0 to 6.
            if (a3 == "0" && (a0 == "0" || a0 == "1" || a0 == "2") && (c == 2 || c == 3) && cb == 2)
            {
                CPS = "26985";
                return;
            }
            if (a3 == "0" && (a0 == "0" || a0 == "1" || a0 == "2") && (c == 2 || c == 3) && cb == 1)
            {
                CPS = "26984";
                return;
            }
            if (a3 == "0" && (a0 == "0" || a0 == "1" || a0 == "2") && (c == 2 || c == 3) && cb == 0)
            {
                CPS = "26983";
                return;
            }
            if (a3 == "0" && (a0 == "0" || a0 == "1" || a0 == "2") && c == 1)
            {
                CPS = "26982";
                return;
            }
            if (a3 == "0" && (a0 == "0" || a0 == "1" || a0 == "2") && c == 0)
            {
                CPS = "26981";
                return;
            }
        }

        //---------------------------------------------------------------------
        private void Calculate_DRS()
        {
            // Sums seven item scores only when a0 is "0". Otherwise DRS stays empty, even when
            // every input is numeric.
            DRS = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK200903", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK200906", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK200908", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK200910", 1);
            string a5 = cCommonMethods.GetFieldValidValue(Module, "FK200911", 1);
            string a6 = cCommonMethods.GetFieldValidValue(Module, "FK200914", 1);
            string a7 = cCommonMethods.GetFieldValidValue(Module, "FK200915", 1);
           
            if (!cCommonMethods.IsNumber(a0) || !cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3) || !cCommonMethods.IsNumber(a4) || !cCommonMethods.IsNumber(a5) || !cCommonMethods.IsNumber(a6) || !cCommonMethods.IsNumber(a7))
            {
                return;
            }

            int s1 = cCommonMethods.ParseInteger(a1);
            int s2 = cCommonMethods.ParseInteger(a2);
            int s3 = cCommonMethods.ParseInteger(a3);
            int s4 = cCommonMethods.ParseInteger(a4);
            int s5 = cCommonMethods.ParseInteger(a5);
            int s6 = cCommonMethods.ParseInteger(a6);
            int s7 = cCommonMethods.ParseInteger(a7);

            if (a0 == "0")
            {
                DRS = (s1 + s2 + s3 + s4 + s5 + s6 + s7).ToString();
            }
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_ISE()
        {
            // An a0 of "1" gives a score of "0" without reading the other items. Only "0" leads to
            // the six-item sum, and any other value leaves ISE empty.
            ISE = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200602", 1); // Alert and oriented
            if (a0 == "1") // Score = 0
            {
                ISE = "0";
                return;
            }
            if (a0 == "0")
            {
                string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201004", 1); // Feeding Self
                string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201005", 1); // Oral Hygiene
                string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201006", 1); // Toilet Hygiene
                string a4 = cCommonMethods.GetFieldValidValue(Module, "FK201007", 1); // Clothing Upper
                string a5 = cCommonMethods.GetFieldValidValue(Module, "FK201008", 1); // Clothing Lower
                string a6 = cCommonMethods.GetFieldValidValue(Module, "FK201009", 1); // Bed Mobility

                if (!cCommonMethods.IsNumber(a1) || !cCommonMethods.IsNumber(a2) || !cCommonMethods.IsNumber(a3) || !cCommonMethods.IsNumber(a4) || !cCommonMethods.IsNumber(a5) || !cCommonMethods.IsNumber(a6))
                {
                    return;
                }

                int s1 = cCommonMethods.ParseInteger(a1);
                int s2 = cCommonMethods.ParseInteger(a2);
                int s3 = cCommonMethods.ParseInteger(a3);
                int s4 = cCommonMethods.ParseInteger(a4);
                int s5 = cCommonMethods.ParseInteger(a5);
                int s6 = cCommonMethods.ParseInteger(a6);
                // Example: items 1,2,0,3,1,1 give an ISE of 8.
                ISE = (s1 + s2 + s3 + s4 + s5 + s6).ToString();
            }
            return;
        }

        //---------------------------------------------------------------------
        private void Calculate_Pain()
        {
            // Picks one of four codes from two fields compared as strings. The second field
            // matters only when the first is "2", and a "2" paired with a second value outside 1
            // to 3 leaves Pain empty.
            Pain = "";
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK201432", 1);
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201433", 1);
            if (a0 == "2" && a1 == "3")
            {
                Pain = "26994";
                return;
            }
            if (a0 == "2" && (a1 == "1" || a1 == "2"))
            {
                Pain = "26993";
                return;
            }
            if (a0 == "1")
            {
                Pain = "26992";
                return;
            }
            if (a0 == "0")
            {
                Pain = "26991";
                return;
            }            
        }

        //---------------------------------------------------------------------
        private void Calculate_PSI()
        {
            // Only resets PSI, so PSI is empty after every Execute.
            PSI = "";
        }

        //---------------------------------------------------------------------
        private void Calculate_FRS()
        {
            FRS = "";
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK200208", 1); // ASSESSMENT REFERENCE DATE            
            // Returns with FRS empty unless the assessment date is a valid date and
            // DateDiffCompare against the fixed cut-off date is not positive.
            if (!cCommonMethods.IsDate(a4) || cCommonMethods.DateDiffCompare(a4, "2019/04/01") > 0)
            {
                return;
            }
            string a0 = cCommonMethods.GetFieldValidValue(Module, "FK200121", 1); //BIRTHDATE (2.1B)
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK200932", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201109", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201105", 1);
            string a5 = cCommonMethods.GetFieldValidValue(Module, "FK201463", 1); // Disorganized thinking ISD
            string a6 = cCommonMethods.GetFieldValidValue(Module, "FK201464", 1); // Delusions ISD
            string a7 = cCommonMethods.GetFieldValidValue(Module, "FK201465", 1); // Hallucinations ISD
            string a8 = cCommonMethods.GetFieldValidValue(Module, "FK201466", 1); // Verbally disruptive ISD
            string a9 = cCommonMethods.GetFieldValidValue(Module, "FK201512", 1); // Height
            string a10 = cCommonMethods.GetFieldValidValue(Module, "FK201513", 1); // Weight

            // Weight may be an integer or a decimal. The check also returns when CPS is empty,
            // which is why Calculate_CPS must have run first.
            if (!cCommonMethods.IsDate(a0) ||
                !cCommonMethods.IsNumber(a1)   ||
                !cCommonMethods.IsNumber(a2)   ||
                !cCommonMethods.IsNumber(a2)   ||
                !cCommonMethods.IsNumber(a5)   ||
                !cCommonMethods.IsNumber(a6)   ||
                !cCommonMethods.IsNumber(a7)   ||
                !cCommonMethods.IsNumber(a8)   ||
                !cCommonMethods.IsNumber(a9)   ||
                (!cCommonMethods.IsNumber(a10) && !cCommonMethods.IsDecimal(a10) ||  CPS.Length == 0))
            {
                return;
            }
                        
            // CPS codes 26981 to 26987 map to 0 to 6 here. For example, 26984 becomes 3.
            int cps_value = cCommonMethods.ParseInteger(CPS) - 26981;
            int psychotic_value = 0;
            if (a5 == "1" || a6 == "1")
            {
                psychotic_value = 1;
            }
            int behavspsymp_value = 0;
            if (a7 == "1" || a8 == "1")
            {
                behavspsymp_value = 1;
            }
            // BMI takes height in centimetres: height 170 and weight 65 give 65 / (1.70 * 1.70) ≈
            // 22.5. Height or weight outside the accepted bounds gives -1.0, which compares below
            // 18.0 in the rules that follow.
            double bmi_calc = 0.0;
            double height = cCommonMethods.ParseDouble(a9);
            double weight = cCommonMethods.ParseDouble(a10);
            if (height <= 1.0 || height >= 248.0 || weight <= 0.1 || weight >= 999.9)
            {
                bmi_calc = -1.0;
            }
            else
            {
                bmi_calc = weight / ((height * 0.01) * (height * 0.01));
            }
            DateTime refdate = cCommonMethods.ParseDateTime(a4);
            DateTime bday = cCommonMethods.ParseDateTime(a0);
            // Age is counted in whole years. The year difference drops by one when the reference
            // month and day fall before the birthday, for example a birthday in month 6 and a
            // reference date in month 3.
            int age = refdate.Year - bday.Year;
            if (refdate.Month < bday.Month || (refdate.Month == bday.Month && refdate.Day < bday.Day))
                age--;

            // Rules are ordered and the first match wins. They branch first on a2 ("0", "1" to
            // "3", or "4"/"8"), then on the BMI band (below 18, 18 to 30, 30 and up), then on a1,
            // the two flags, age or cps_value.
            if (a2 == "0" && bmi_calc < 18.0 && psychotic_value == 0)
            {
                FRS = "7";
                return;
            }
            if (a2 == "0" && bmi_calc < 18.0 && psychotic_value == 1)
            {
                FRS = "8";
                return;
            }
            // In the 18 to 30 band with a2 "0" and a1 at 0 or 1, the flags decide. A
            // psychotic_value of 0 gives 3 or 5 depending on behavspsymp_value, and a
            // psychotic_value of 1 gives 4 or 5 depending on cps_value.
            if (a2 == "0" && (18.0 <= bmi_calc && bmi_calc < 30.0) && (a1 == "0" || a1 == "1") && (psychotic_value == 0 && behavspsymp_value == 0))
            {
                FRS = "3";
                return;
            }
            if (a2 == "0" && (18.0 <= bmi_calc && bmi_calc < 30.0) && (a1 == "0" || a1 == "1") && (psychotic_value == 0 && behavspsymp_value == 1))
            {
                FRS = "5";
                return;
            }
            if (a2 == "0" && (18.0 <= bmi_calc && bmi_calc < 30.0) && (a1 == "0" || a1 == "1") && (psychotic_value == 1 && cps_value == 0))
            {
                FRS = "4";
                return;
            }
            if (a2 == "0" && (18.0 <= bmi_calc && bmi_calc < 30.0) && (a1 == "0" || a1 == "1") && (psychotic_value == 1 && (1 <= cps_value && cps_value <= 6)))
            {
                FRS = "5";
                return;
            }
            // An a1 of "2" or "3" gives 5 here, whatever the flags are.
            if (a2 == "0" && (18.0 <= bmi_calc && bmi_calc < 30.0) && (a1 == "2" || a1 == "3"))
            {
                FRS = "5";
                return;
            }
            if (a2 == "0" && (bmi_calc >= 30.0))
            {
                FRS = "3";
                return;
            }
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (bmi_calc < 18.0))
            {
                FRS = "7";
                return;
            }
            // With a2 from 1 to 3 and BMI from 18 to 30, an age below 85 looks at a1, while an age
            // of 85 or more looks at cps_value.
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (18.0 <= bmi_calc && bmi_calc < 30.0) && age < 85 && (a1 == "0" || a1 == "1" || a1 == "2"))
            {
                FRS = "4";
                return;
            }
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (18.0 <= bmi_calc && bmi_calc < 30.0) && age < 85 && a1 == "3")
            {
                FRS = "6";
                return;
            }
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (18.0 <= bmi_calc && bmi_calc < 30.0) && age >= 85 && (cps_value == 0 || cps_value == 1 || cps_value == 2))
            {
                FRS = "5";
                return;
            }
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (18.0 <= bmi_calc && bmi_calc < 30.0) && age >= 85 && ((3 <= cps_value ) && (cps_value <= 6)))
            {
                FRS = "7";
                return;
            }
            if ((a2 == "1" || a2 == "2" || a2 == "3") && (bmi_calc >= 30.0))
            {
                FRS = "3";
                return;
            }
            // For a2 "4" or "8", BMI is ignored and a3 together with the psychotic flag decide.
            // Any case not covered leaves FRS empty.
            if ((a2 == "4" || a2 == "8") && (psychotic_value == 0) && (a3 == "0" || a3 == "1" || a3 == "2" || a3 == "3"))
            {
                FRS = "2";
                return;
            }
            if ((a2 == "4" || a2 == "8") && (psychotic_value == 0) && (a3 == "4" || a3 == "8"))
            {
                FRS = "1";
                return;
            }
            if ((a2 == "4" || a2 == "8") && (psychotic_value == 1))
            {
                FRS = "4";
                return;
            }       

        }

    }
}
