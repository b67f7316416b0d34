/*
 * Works out a set of scale results from the field values of one module and publishes each as a
 * string property. Each Calculate method reads its fields through
 * cCommonMethods.GetFieldValidValue, usually rejects the run unless every field is numeric, and
 * then sums, counts or walks an ordered list of rules. A result stays empty when an input is
 * missing or no rule matches. Execute clears every result and then runs the calculations in a
 * fixed order. The order matters because the FRS rules read T_BMI, T_AGE and the CPS result, so
 * those must be filled in earlier in the same run.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds the module it reads from and the results of the last Execute. Results are plain
    /// strings: some hold a count or sum such as "14", others a six-digit code picked from a
    /// series, and an empty string means the result could not be computed.
    /// </summary>
    public class cCalcGrouperIRRS_OutcomeScales
    {
        #region Constructors

        /// <summary>
        /// Internal, so instances come from this assembly only. Clear runs here so every public
        /// result starts as an empty string instead of null before the first Execute.
        /// </summary>
        internal cCalcGrouperIRRS_OutcomeScales(IModule module)
        {
            Module = module;
            Clear();
        }


        #endregion


        #region Properties

        /// <summary>
        /// Every field read in every Calculate method goes through this module; it is set once, in
        /// the constructor.
        /// </summary>
        private IModule Module { get; set; }
        /// <summary>
        /// Private intermediate values. T_BMI and T_AGE are read later by Calculate_FRS; 0 and ""
        /// mean the value could not be derived.
        /// </summary>
        private string T_FALLS { get; set; }
        private double T_BMI { get; set; }
        private int T_AGE { get; set; }

        /// <summary>
        /// Sums or codes built from the same group of FK7018xx fields; see the matching Calculate
        /// methods for the mapping.
        /// </summary>
        public string ADL_Long { get; set; }
        public string ADL_Short { get; set; }
        public string ADL_Self { get; set; }

        /// <summary>
        /// Each is rebuilt on every Execute and stays "" when its inputs fail validation or fall
        /// outside every rule.
        /// </summary>
        public string ABS { get; set; }
        public string CHESS { get; set; }
        public string CPS { get; set; }
        public string COMM { get; set; }
        public string DbSI { get; set; }
        public string DRS { get; set; }
        public string FRS { get; set; }
        public string Pain { get; set; }
        public string PURS { get; set; }
        public string RISE { get; set; }

        #endregion


        #region Interface

        /// <summary>
        /// Reads all values through the Module property set in the constructor. After it returns,
        /// every public property holds either a result or "".
        /// </summary>
        public void Execute(IModule module)
        {
            Clear();

            // The three intermediate values go first because Calculate_FRS compares T_BMI and
            // T_AGE against fixed thresholds.
            Calculate_T_FALLS();
            Calculate_T_BMI();
            Calculate_T_AGE();

            Calculate_ADL_Long();
            Calculate_ADL_Short();
            Calculate_ADL_Self();

            // Calculate_CPS must stay ahead of Calculate_FRS: FRS turns the stored CPS code back
            // into a level through GetCPS. If the order were swapped, GetCPS would see "" and
            // return -1, and the CPS-dependent FRS rules would never match.
            Calculate_ABS();
            Calculate_CHESS();
            Calculate_CPS();
            Calculate_COMM();
            Calculate_DbSI();
            Calculate_DRS();
            Calculate_FRS();
            Calculate_Pain();
            Calculate_PURS();
            Calculate_RISE();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Called before each run so that a calculation which returns early cannot leave a value
        /// from an earlier run behind. Each Calculate method also blanks its own property first, so
        /// it can be called on its own.
        /// </summary>
        private void Clear()
        {
            T_FALLS = "";
            T_BMI = 0;
            T_AGE = 0;

            ADL_Long = "";
            ADL_Short = "";
            ADL_Self = "";

            ABS = "";
            CHESS = "";
            CPS = "";
            COMM = "";
            DbSI = "";
            DRS = "";
            FRS = "";
            Pain = "";
            PURS = "";
            RISE = "";
        }

        /// <summary>
        /// Maps two fields to a level from "0" to "3". The first field decides unless it is 0, and
        /// only then is the second consulted.
        /// </summary>
        private void Calculate_T_FALLS()
        {
            T_FALLS = "";

            string FK702302 = cCommonMethods.GetFieldValidValue(Module, "FK702302", 1);
            string FK702303 = cCommonMethods.GetFieldValidValue(Module, "FK702303", 1);


            // Both fields must be numeric even on the paths that never look at FK702303.
            if (!cCommonMethods.IsNumber(FK702302) || !cCommonMethods.IsNumber(FK702303))
                return;


            int FK702302_value = cCommonMethods.ParseInteger(FK702302);
            int FK702303_value = cCommonMethods.ParseInteger(FK702303);

            // Traced cases: 0 and 0 give "0"; 0 and 2 give "1"; 1 with anything gives "2"; 2 with
            // anything gives "3". Other pairs, such as 0 and 3, or 4 and 0, leave T_FALLS as "".
            if (FK702302_value == 0)
            {
                if (FK702303_value == 0)
                {
                    T_FALLS = "0";
                    return;
                }

                if (FK702303_value == 1 || FK702303_value == 2)
                {
                    T_FALLS = "1";
                    return;
                }
            }
            else
            {
                if (FK702302_value == 1)
                {
                    T_FALLS = "2";
                    return;
                }

                if (FK702302_value == 2)
                {
                    T_FALLS = "3";
                    return;
                }
            }
        }

        /// <summary>
        /// Computes weight divided by the square of height, with height scaled by 0.01, so a height
        /// in hundredths gives metres. Only results from 5 to 70 inclusive are kept; anything else
        /// leaves T_BMI at 0.
        /// </summary>
        private void Calculate_T_BMI()
        {
            T_BMI = 0;

            string FK702502 = cCommonMethods.GetFieldValidValue(Module, "FK702502", 1);
            string FK702503 = cCommonMethods.GetFieldValidValue(Module, "FK702503", 1);

            // Either value failing the decimal check leaves T_BMI at 0. Calculate_FRS then treats
            // this record as below 18.
            if (!cCommonMethods.IsDecimal(FK702502) || !cCommonMethods.IsDecimal(FK702503))
                return;

            double height = cCommonMethods.ParseDouble(FK702502);
            double weight = cCommonMethods.ParseDouble(FK702503);


            // Example: height 170 and weight 68 give 68 / (1.7 * 1.7) = 68 / 2.89, about 23.53. A
            // height of 0 divides by zero in double arithmetic and yields infinity or NaN; both
            // fail the range test below.
            double bmi = weight / Math.Pow(height * 0.01, 2);

            // The inclusive bounds mean exactly 5 and exactly 70 are kept, while 4.99 or 70.01
            // fall back to 0.
            if (bmi >= 5 && bmi <= 70)
                T_BMI = bmi;
        }

        /// <summary>
        /// Age in completed years from the day difference divided by 365.25, truncated, so 84.6
        /// stays 84 and does not cross the FRS threshold of 85. The sign depends on the argument
        /// order in DateDiffDays.
        /// </summary>
        private void Calculate_T_AGE()
        {
            T_AGE = 0;

            string FK700252 = cCommonMethods.GetFieldValidValue(Module, "FK700252", 1);
            string FK700113 = cCommonMethods.GetFieldValidValue(Module, "FK700113", 1);


            // If either field is not a date, T_AGE stays 0. Calculate_FRS then places the record
            // in its under-85 rules.
            if (!cCommonMethods.IsDate(FK700252) || !cCommonMethods.IsDate(FK700113))
                return;


            // Example: a difference of 10000 days gives 10000 / 365.25 = 27.38, which is stored as
            // 27.
            double GetAge = cCommonMethods.DateDiffDays(FK700252, FK700113) / 365.25;

            T_AGE = (int)Math.Truncate(GetAge);
        }

        /// <summary>
        /// Sums seven fields after mapping each through GetADL, so the result runs from "0" to
        /// "28". All seven must be numeric; otherwise ADL_Long stays "".
        /// </summary>
        private void Calculate_ADL_Long()
        {
            ADL_Long = "";

            string FK701803 = cCommonMethods.GetFieldValidValue(Module, "FK701803", 1);
            string FK701804 = cCommonMethods.GetFieldValidValue(Module, "FK701804", 1);
            string FK701805 = cCommonMethods.GetFieldValidValue(Module, "FK701805", 1);
            string FK701807 = cCommonMethods.GetFieldValidValue(Module, "FK701807", 1);
            string FK701809 = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);
            string FK701810 = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            string FK701811 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);


            // A single non-numeric field blanks the whole sum; no partial sum is produced.
            if (!cCommonMethods.IsNumber(FK701803) || !cCommonMethods.IsNumber(FK701804) || !cCommonMethods.IsNumber(FK701805) ||
                !cCommonMethods.IsNumber(FK701807) || !cCommonMethods.IsNumber(FK701809) || !cCommonMethods.IsNumber(FK701810) ||
                !cCommonMethods.IsNumber(FK701811))
                return;


            int FK701803_value = cCommonMethods.ParseInteger(FK701803);
            int FK701804_value = cCommonMethods.ParseInteger(FK701804);
            int FK701805_value = cCommonMethods.ParseInteger(FK701805);
            int FK701807_value = cCommonMethods.ParseInteger(FK701807);
            int FK701809_value = cCommonMethods.ParseInteger(FK701809);
            int FK701810_value = cCommonMethods.ParseInteger(FK701810);
            int FK701811_value = cCommonMethods.ParseInteger(FK701811);


            // Example: raw values 0, 2, 3, 4, 6, 8, 1 map to 0, 1, 2, 3, 4, 4, 0, for a total of
            // "14". Raw values GetADL does not list, such as 1 or 7, add nothing.
            int sumADL = (GetADL(FK701803_value) + GetADL(FK701804_value) + GetADL(FK701805_value) +
                GetADL(FK701807_value) + GetADL(FK701809_value) + GetADL(FK701810_value) +
                GetADL(FK701811_value));

            ADL_Long = sumADL.ToString();
        }

        /// <summary>
        /// Same method as Calculate_ADL_Long, but over four of its fields (FK701803, FK701807,
        /// FK701809, FK701811), so the result runs from "0" to "16".
        /// </summary>
        private void Calculate_ADL_Short()
        {
            ADL_Short = "";

            string FK701803 = cCommonMethods.GetFieldValidValue(Module, "FK701803", 1);
            string FK701807 = cCommonMethods.GetFieldValidValue(Module, "FK701807", 1);
            string FK701809 = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);
            string FK701811 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);


            if (!cCommonMethods.IsNumber(FK701803) || !cCommonMethods.IsNumber(FK701807) || !cCommonMethods.IsNumber(FK701809) ||
                !cCommonMethods.IsNumber(FK701811))
                return;


            int FK701803_value = cCommonMethods.ParseInteger(FK701803);
            int FK701807_value = cCommonMethods.ParseInteger(FK701807);
            int FK701809_value = cCommonMethods.ParseInteger(FK701809);
            int FK701811_value = cCommonMethods.ParseInteger(FK701811);


            // Example: raw 3, 4, 6, 2 map to 2, 3, 4, 1, giving "10".
            int sumADL = (GetADL(FK701803_value) + GetADL(FK701807_value) + GetADL(FK701809_value) + GetADL(FK701811_value));
            ADL_Short = sumADL.ToString();
        }

        /// <summary>
        /// Picks one code from 337150 to 337156 by testing rules from highest to lowest; the first
        /// match wins. The rules compare the raw field strings, not parsed numbers, except for the
        /// "greater than 3" test.
        /// </summary>
        private void Calculate_ADL_Self()
        {
            ADL_Self = "";

            string FK701803 = cCommonMethods.GetFieldValidValue(Module, "FK701803", 1);
            string FK701807 = cCommonMethods.GetFieldValidValue(Module, "FK701807", 1);
            string FK701809 = cCommonMethods.GetFieldValidValue(Module, "FK701809", 1);
            string FK701811 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);


            if (!cCommonMethods.IsNumber(FK701803) || !cCommonMethods.IsNumber(FK701807) || !cCommonMethods.IsNumber(FK701809) ||
                !cCommonMethods.IsNumber(FK701811))
                return;


            // Highest code: all four fields are "6" or "8".
            if (FK701803 == "6" || FK701803 == "8")
            {
                if (FK701807 == "6" || FK701807 == "8")
                {
                    if (FK701809 == "6" || FK701809 == "8")
                    {
                        if (FK701811 == "6" || FK701811 == "8")
                        {
                            ADL_Self = "337156";
                            return;
                        }
                    }
                }
            }

            // Otherwise, either FK701807 or FK701811 alone being "6" or "8" is enough. This must
            // come after the all-four test so that case keeps the higher code.
            if (FK701807 == "6" || FK701807 == "8" || FK701811 == "6" || FK701811 == "8")
            {
                ADL_Self = "337155";
                return;
            }

            if (FK701807 == "4" || FK701807 == "5" || FK701811 == "4" || FK701811 == "5")
            {
                ADL_Self = "337154";
                return;
            }

            // Only FK701803 and FK701809 are parsed here, and any value above 3 counts, including
            // 6, 8 or 7. Example: 1803="6", 1807="2", 1809="0", 1811="1" misses the three rules
            // above and lands here with "337153".
            if (cCommonMethods.ParseInteger(FK701803) > 3 || cCommonMethods.ParseInteger(FK701809) > 3)
            {
                ADL_Self = "337153";
                return;
            }

            // Reached only when no field is above 3 in the tests above, so a single "3" anywhere
            // decides the code.
            if (FK701803 == "3" || FK701807 == "3" || FK701809 == "3" || FK701811 == "3")
            {
                ADL_Self = "337152";
                return;
            }

            if (FK701803 == "2" || FK701807 == "2" || FK701809 == "2" || FK701811 == "2")
            {
                ADL_Self = "337151";
                return;
            }

            // Lowest code needs every field to be "0" or "1". A value these rules never list, such
            // as FK701807="7" with the rest "0", matches nothing and leaves ADL_Self as "".
            if (FK701803 == "0" || FK701803 == "1")
            {
                if (FK701807 == "0" || FK701807 == "1")
                {
                    if (FK701809 == "0" || FK701809 == "1")
                    {
                        if (FK701811 == "0" || FK701811 == "1")
                        {
                            ADL_Self = "337150";
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If FK700902 is "5", ABS stays "" and the other four fields are not read. Otherwise the
        /// four raw values are added directly, without the GetADL mapping.
        /// </summary>
        private void Calculate_ABS()
        {
            ABS = "";

            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);

            // The comparison is on the string, so this check runs before any numeric validation of
            // FK700902.
            if (FK700902 != "5")
            {
                string FK701403 = cCommonMethods.GetFieldValidValue(Module, "FK701403", 1);
                string FK701404 = cCommonMethods.GetFieldValidValue(Module, "FK701404", 1);
                string FK701405 = cCommonMethods.GetFieldValidValue(Module, "FK701405", 1);
                string FK701407 = cCommonMethods.GetFieldValidValue(Module, "FK701407", 1);


                if (!cCommonMethods.IsNumber(FK701403) || !cCommonMethods.IsNumber(FK701404) || !cCommonMethods.IsNumber(FK701405) ||
                    !cCommonMethods.IsNumber(FK701407))
                    return;


                int FK701403_value = cCommonMethods.ParseInteger(FK701403);
                int FK701404_value = cCommonMethods.ParseInteger(FK701404);
                int FK701405_value = cCommonMethods.ParseInteger(FK701405);
                int FK701407_value = cCommonMethods.ParseInteger(FK701407);

                // Example: 1, 0, 2, 3 give "6". Any numeric value is summed as it is, so the range
                // depends only on what the fields hold.
                int sumABS = FK701403_value + FK701404_value + FK701405_value + FK701407_value;

                ABS = sumABS.ToString();
            }
        }

        /// <summary>
        /// Builds a score X from three single-field tests plus a capped count of six further
        /// conditions, then maps X from 0 to 5 onto codes 337160 to 337165. All twelve fields must
        /// be numeric.
        /// </summary>
        private void Calculate_CHESS()
        {
            CHESS = "";

            string FK701053 = cCommonMethods.GetFieldValidValue(Module, "FK701053", 1);
            string FK702002 = cCommonMethods.GetFieldValidValue(Module, "FK702002", 1);
            string FK702355 = cCommonMethods.GetFieldValidValue(Module, "FK702355", 1);
            string FK702376 = cCommonMethods.GetFieldValidValue(Module, "FK702376", 1);
            string FK702402 = cCommonMethods.GetFieldValidValue(Module, "FK702402", 1);
            string FK702424 = cCommonMethods.GetFieldValidValue(Module, "FK702424", 1);
            string FK702512 = cCommonMethods.GetFieldValidValue(Module, "FK702512", 1);
            string FK702514 = cCommonMethods.GetFieldValidValue(Module, "FK702514", 1);
            string FK702513 = cCommonMethods.GetFieldValidValue(Module, "FK702513", 1);
            string FK702517 = cCommonMethods.GetFieldValidValue(Module, "FK702517", 1);
            string FK702516 = cCommonMethods.GetFieldValidValue(Module, "FK702516", 1);
            string FK702515 = cCommonMethods.GetFieldValidValue(Module, "FK702515", 1);


            // Validation covers every field even though several are only compared against 1.
            if (!cCommonMethods.IsNumber(FK701053) || !cCommonMethods.IsNumber(FK702002) || !cCommonMethods.IsNumber(FK702355) ||
                !cCommonMethods.IsNumber(FK702376) || !cCommonMethods.IsNumber(FK702402) || !cCommonMethods.IsNumber(FK702424) ||
                !cCommonMethods.IsNumber(FK702512) || !cCommonMethods.IsNumber(FK702514) || !cCommonMethods.IsNumber(FK702513) ||
                !cCommonMethods.IsNumber(FK702517) || !cCommonMethods.IsNumber(FK702516) || !cCommonMethods.IsNumber(FK702515))
                return;


            int FK701053_value = cCommonMethods.ParseInteger(FK701053);
            int FK702002_value = cCommonMethods.ParseInteger(FK702002);
            int FK702355_value = cCommonMethods.ParseInteger(FK702355);
            int FK702376_value = cCommonMethods.ParseInteger(FK702376);
            int FK702402_value = cCommonMethods.ParseInteger(FK702402);
            int FK702424_value = cCommonMethods.ParseInteger(FK702424);
            int FK702512_value = cCommonMethods.ParseInteger(FK702512);
            int FK702514_value = cCommonMethods.ParseInteger(FK702514);
            int FK702513_value = cCommonMethods.ParseInteger(FK702513);
            int FK702517_value = cCommonMethods.ParseInteger(FK702517);
            int FK702516_value = cCommonMethods.ParseInteger(FK702516);
            int FK702515_value = cCommonMethods.ParseInteger(FK702515);

            int M0 = 0;

            // M0 and M1 each fold several fields into one condition, so three hits among FK702513,
            // FK702514 and FK702515 still add only 1 to sumM.
            if (FK702514_value == 1 || FK702513_value == 1 || FK702515_value == 1)
                M0 = 1;

            int M1 = 0;

            if (FK702516_value == 1 || FK702517_value == 1)
                M1 = 1;


            // sumM counts up to six conditions: two fields at 3 or 4, FK702402 from 1 to 3,
            // FK702512 at 1, and the two folded flags.
            int sumM = 0;

            if (FK702355_value == 3 || FK702355_value == 4)
                sumM++;

            if (FK702376_value == 3 || FK702376_value == 4)
                sumM++;

            if (FK702402_value == 1 || FK702402_value == 2 || FK702402_value == 3)
                sumM++;

            if (FK702512_value == 1)
                sumM++;

            if (M0 == 1)
                sumM++;

            if (M1 == 1)
                sumM++;


            // X starts as the number of these three tests that hold, so it runs from 0 to 3 before
            // sumM is added.
            int X = 0;

            if (FK701053_value == 2)
                X++;

            if (FK702002_value == 2)
                X++;

            if (FK702424_value == 1)
                X++;

            // sumM adds itself when 0 or 1, and is capped at 2 above that, so X never exceeds 5.
            // Example: FK701053=2, FK702002=0, FK702424=1, sumM=3 gives X = 2 + 2 = 4, which maps
            // to "337164".
            if (sumM == 0 || sumM == 1)
                X = X + sumM;
            else if (sumM >= 2)
                X = X + 2;


            switch (X)
            {
                case 0: CHESS = "337160"; break;
                case 1: CHESS = "337161"; break;
                case 2: CHESS = "337162"; break;
                case 3: CHESS = "337163"; break;
                case 4: CHESS = "337164"; break;
                case 5: CHESS = "337165"; break;
                default: return;
            }
        }

        /// <summary>
        /// Chooses a code from 337170 to 337176. There is no numeric validation; every test
        /// compares raw strings, so any value not listed leaves CPS as "". The result is also read
        /// back by GetCPS during Calculate_FRS.
        /// </summary>
        private void Calculate_CPS()
        {
            CPS = "";


            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK700952 = cCommonMethods.GetFieldValidValue(Module, "FK700952", 1);
            string FK701102 = cCommonMethods.GetFieldValidValue(Module, "FK701102", 1);
            string FK701811 = cCommonMethods.GetFieldValidValue(Module, "FK701811", 1);


            // M counts three conditions, from 0 to 3. N counts the more severe values of FK700902
            // and FK701102, from 0 to 2. Both are computed before the branches even if the early
            // codes below return without using them.
            int M = 0;

            if (FK700902 == "1" || FK700902 == "2" || FK700902 == "3")
                M++;

            if (FK701102 == "1" || FK701102 == "2" || FK701102 == "3" || FK701102 == "4")
                M++;

            if (FK700952 == "1")
                M++;

            int N = 0;

            if (FK700902 == "3")
                N++;

            if (FK701102 == "3" || FK701102 == "4")
                N++;

            


            // FK700902 of "5" takes the top code regardless of every other field.
            if (FK700902 == "5")
            {
                CPS = "337176";
                return;
            }

            // With "4", only FK701811 decides: "6" or "8" give 337176, "0" to "5" give 337175. Any
            // other FK701811 falls through to the next block, which does not accept "4", so CPS
            // stays "".
            if (FK700902 == "4")
            {
                if (FK701811 == "6" || FK701811 == "8")
                {
                    CPS = "337176";
                    return;
                }

                if (FK701811 == "0" || FK701811 == "1" || FK701811 == "2" || FK701811 == "3" || FK701811 == "4" || FK701811 == "5")
                {
                    CPS = "337175";
                    return;
                }
            }

            // Example: FK700902="3", FK701102="4", FK700952="0" gives M=2 and N=2, so "337174".
            // With FK700902="1", FK701102="3", FK700952="1": M=3, N=1, so "337173".
            if (FK700902 == "0" || FK700902 == "1" || FK700902 == "2" || FK700902 == "3")
            {
                // N can be 1 while M is 1, for example with FK700902="3" and the others unmatched.
                // That case skips this block and takes the M == 1 code, so N matters only when M
                // is 2 or 3.
                if (M == 2 || M == 3)
                {
                    if (N == 2)
                    {
                        CPS = "337174";
                        return;
                    }

                    if (N == 1)
                    {
                        CPS = "337173";
                        return;
                    }

                    if (N == 0)
                    {
                        CPS = "337172";
                        return;
                    }
                }

                if (M == 1)
                {
                    CPS = "337171";
                    return;
                }

                if (M == 0)
                {
                    CPS = "337170";
                    return;
                }

            }
        }

        /// <summary>
        /// Adds the two numeric fields and maps sums 0 to 8 onto codes 337180 to 337188. A sum
        /// outside that range, or a non-numeric field, leaves COMM as "".
        /// </summary>
        private void Calculate_COMM()
        {
            COMM = "";

            string FK701102 = cCommonMethods.GetFieldValidValue(Module, "FK701102", 1);
            string FK701103 = cCommonMethods.GetFieldValidValue(Module, "FK701103", 1);


            if (!cCommonMethods.IsNumber(FK701102) || !cCommonMethods.IsNumber(FK701103))
                return;


            int FK701102_value = cCommonMethods.ParseInteger(FK701102);
            int FK701103_value = cCommonMethods.ParseInteger(FK701103);

            // Example: 3 and 2 sum to 5, which selects "337185".
            int sumCOMM = FK701102_value + FK701103_value;


            switch (sumCOMM)
            {
                case 0: COMM = "337180"; break;
                case 1: COMM = "337181"; break;
                case 2: COMM = "337182"; break;
                case 3: COMM = "337183"; break;
                case 4: COMM = "337184"; break;
                case 5: COMM = "337185"; break;
                case 6: COMM = "337186"; break;
                case 7: COMM = "337187"; break;
                case 8: COMM = "337188"; break;
            }
        }

        /// <summary>
        /// Grades a pair of fields, each expected from 0 to 4, onto a level from 0 to 5 and then a
        /// code from 337190 to 337195. Level 1 means one field at 1 or 2 and the other 0; level 2
        /// means 3 or 4 against 0; level 3 means both at 1 or 2; level 4 means one low and one
        /// high; level 5 means both at 3 or 4.
        /// </summary>
        private void Calculate_DbSI()
        {
            DbSI = "";

            string FK701152 = cCommonMethods.GetFieldValidValue(Module, "FK701152", 1);
            string FK701202 = cCommonMethods.GetFieldValidValue(Module, "FK701202", 1);


            if (!cCommonMethods.IsNumber(FK701152) || !cCommonMethods.IsNumber(FK701202))
                return;


            int FK701152_value = cCommonMethods.ParseInteger(FK701152);
            int FK701202_value = cCommonMethods.ParseInteger(FK701202);

            int sumDbSI = 0;

            // Both zero gives level 0 directly. A pair that no rule below covers, such as 5 and 0,
            // also leaves sumDbSI at 0, so it is mapped the same way as the both-zero case.
            if (FK701152_value == 0 && FK701202_value == 0)
            {
                sumDbSI = 0;
            }
            else
            {
                if (FK701152_value == 0)
                {
                    // Each matching rule sets the level and jumps straight to the switch, skipping
                    // the remaining checks. The rules do not overlap, so the order among them does
                    // not change the result.
                    if (FK701202_value == 1 || FK701202_value == 2)
                    { sumDbSI = 1; goto returnDbSI; }
                }

                if (FK701152_value == 1 || FK701152_value == 2)
                {
                    if (FK701202_value == 0)
                    { sumDbSI = 1; goto returnDbSI; }
                }

                if (FK701152_value == 0)
                {
                    if (FK701202_value == 3 || FK701202_value == 4)
                    { sumDbSI = 2; goto returnDbSI; }
                }

                if (FK701152_value == 3 || FK701152_value == 4)
                {
                    if (FK701202_value == 0)
                    { sumDbSI = 2; goto returnDbSI; }
                }
                
                if (FK701152_value == 1 || FK701152_value == 2)
                {
                    if (FK701202_value == 1 || FK701202_value == 2)
                    { sumDbSI = 3; goto returnDbSI; }
                }

                if (FK701152_value == 1 || FK701152_value == 2)
                {
                    if (FK701202_value == 3 || FK701202_value == 4)
                    { sumDbSI = 4; goto returnDbSI; }
                }

                if (FK701152_value == 3 || FK701152_value == 4)
                {
                    if (FK701202_value == 1 || FK701202_value == 2)
                    { sumDbSI = 4; goto returnDbSI; }
                }

                if (FK701152_value == 3 || FK701152_value == 4)
                {
                    if (FK701202_value == 3 || FK701202_value == 4)
                    { sumDbSI = 5; goto returnDbSI; }
                }
            }

// Reached either by a goto or by falling out of the if/else. Example: FK701152=2 and FK701202=3
// match the "one low, one high" rule, giving level 4 and "337194".
returnDbSI:
            switch (sumDbSI)
            {
                case 0: DbSI = "337190"; break;
                case 1: DbSI = "337191"; break;
                case 2: DbSI = "337192"; break;
                case 3: DbSI = "337193"; break;
                case 4: DbSI = "337194"; break;
                case 5: DbSI = "337195"; break;
                default: return;
            }
        }

        /// <summary>
        /// Scores seven fields at 1 point for values 1 or 2 and 2 points for 3, giving a total from
        /// 0 to 14 stored as a plain number string. All eight fields, FK700902 included, must be
        /// numeric first.
        /// </summary>
        private void Calculate_DRS()
        {
            DRS = "";

            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701302 = cCommonMethods.GetFieldValidValue(Module, "FK701302", 1);
            string FK701303 = cCommonMethods.GetFieldValidValue(Module, "FK701303", 1);
            string FK701304 = cCommonMethods.GetFieldValidValue(Module, "FK701304", 1);
            string FK701305 = cCommonMethods.GetFieldValidValue(Module, "FK701305", 1);
            string FK701306 = cCommonMethods.GetFieldValidValue(Module, "FK701306", 1);
            string FK701307 = cCommonMethods.GetFieldValidValue(Module, "FK701307", 1);
            string FK701308 = cCommonMethods.GetFieldValidValue(Module, "FK701308", 1);


            if (!cCommonMethods.IsNumber(FK700902) || !cCommonMethods.IsNumber(FK701302) || !cCommonMethods.IsNumber(FK701303) ||
                !cCommonMethods.IsNumber(FK701304) || !cCommonMethods.IsNumber(FK701305) || !cCommonMethods.IsNumber(FK701306) ||
                !cCommonMethods.IsNumber(FK701307) || !cCommonMethods.IsNumber(FK701308))
                return;


            int FK701302_value = cCommonMethods.ParseInteger(FK701302);
            int FK701303_value = cCommonMethods.ParseInteger(FK701303);
            int FK701304_value = cCommonMethods.ParseInteger(FK701304);
            int FK701305_value = cCommonMethods.ParseInteger(FK701305);
            int FK701306_value = cCommonMethods.ParseInteger(FK701306);
            int FK701307_value = cCommonMethods.ParseInteger(FK701307);
            int FK701308_value = cCommonMethods.ParseInteger(FK701308);

            int sumDRS = 0;

            if (FK700902 != "5")
                sumDRS = 0;

            // Values other than 1, 2 or 3, such as 0 or 4, add nothing. The same pattern repeats
            // for each of the seven fields.
            if (FK701302_value == 1 || FK701302_value == 2)
                sumDRS++;
            else if (FK701302_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701303_value == 1 || FK701303_value == 2)
                sumDRS++;
            else if (FK701303_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701304_value == 1 || FK701304_value == 2)
                sumDRS++;
            else if (FK701304_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701305_value == 1 || FK701305_value == 2)
                sumDRS++;
            else if (FK701305_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701306_value == 1 || FK701306_value == 2)
                sumDRS++;
            else if (FK701306_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701307_value == 1 || FK701307_value == 2)
                sumDRS++;
            else if (FK701307_value == 3)
                sumDRS = sumDRS + 2;

            if (FK701308_value == 1 || FK701308_value == 2)
                sumDRS++;
            else if (FK701308_value == 3)
                sumDRS = sumDRS + 2;


            // Example: values 0, 1, 2, 3, 3, 0, 1 give 0+1+1+2+2+0+1 = "7".
            DRS = sumDRS.ToString();
        }

        /// <summary>
        /// Chooses a level from "1" to "8" by walking rules in order; the first match returns. The
        /// rules split first on FK701806: "0"/"1", "2" to "5", then "6"/"8". They also depend on
        /// T_BMI, T_AGE and the CPS level, which Execute fills in beforehand. An FK701806 value
        /// outside those groups leaves FRS as "".
        /// </summary>
        private void Calculate_FRS()
        {
            FRS = "";

            string FK701402 = cCommonMethods.GetFieldValidValue(Module, "FK701402", 1);
            string FK701806 = cCommonMethods.GetFieldValidValue(Module, "FK701806", 1);
            string FK701808 = cCommonMethods.GetFieldValidValue(Module, "FK701808", 1);

            string FK702302 = cCommonMethods.GetFieldValidValue(Module, "FK702302", 1);
            string FK702303 = cCommonMethods.GetFieldValidValue(Module, "FK702303", 1);
            string FK702304 = cCommonMethods.GetFieldValidValue(Module, "FK702304", 1);

            string FK702102 = cCommonMethods.GetFieldValidValue(Module, "FK702102", 1);
            string FK702103 = cCommonMethods.GetFieldValidValue(Module, "FK702103", 1);


            // Eight fields must be numeric. T_BMI, T_AGE and CPS are not checked here, so a T_BMI
            // of 0 from a failed calculation counts as below 18.
            if (!cCommonMethods.IsNumber(FK701402) || !cCommonMethods.IsNumber(FK701806) || !cCommonMethods.IsNumber(FK701808) ||
                !cCommonMethods.IsNumber(FK702302) || !cCommonMethods.IsNumber(FK702303) || !cCommonMethods.IsNumber(FK702304) ||
                !cCommonMethods.IsNumber(FK702102) || !cCommonMethods.IsNumber(FK702103))
                return;


            // Converts the CPS code from earlier in Execute into a level from 0 to 6, or -1 if CPS
            // is "".
            int CPS_value = GetCPS();

            // Set when either of two fields is "1", "2" or "3".
            int Family_Sickness = 0;

            if (FK702102 == "1" || FK702102 == "2" || FK702102 == "3" || FK702103 == "1" || FK702103 == "2" || FK702103 == "3")
                Family_Sickness = 1;


            // Set when any of three fields is "1" or "2".
            int Sickness = 0;

            if (FK702302 == "1" || FK702302 == "2" || FK702303 == "1" || FK702303 == "2" || FK702304 == "1" || FK702304 == "2")
                Sickness = 1;

            // In the "0"/"1" group, the BMI bands are below 18, 18 up to but not including 30, and
            // 30 or more.
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI < 18 && Sickness == 0)
                {
                    FRS = "7";
                    return;
                }
            }
            
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI < 18 && Sickness == 1)
                {
                    FRS = "8";
                    return;
                }
            }
            
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 18 && T_BMI < 30)
                {
                    if (FK701402 == "0" || FK701402 == "1")
                    {
                        if (Sickness == 0 && Family_Sickness == 0)
                        {
                            FRS = "3";
                            return;
                        }
                    }
                }
            }
            
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 18 && T_BMI < 30)
                {
                    if (FK701402 == "0" || FK701402 == "1")
                    {
                        if (Sickness == 0 && Family_Sickness == 1)
                        {
                            FRS = "5";
                            return;
                        }
                    }
                }
            }

            // With sickness present, the CPS level decides between "4" (level 0) and "5" (levels 1
            // to 6). If CPS was "", the level is -1, neither rule matches, and this record ends
            // with FRS "".
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 18 && T_BMI < 30)
                {
                    if (FK701402 == "0" || FK701402 == "1")
                    {
                        if (Sickness == 1 && CPS_value == 0)
                        {
                            FRS = "4";
                            return;
                        }
                    }
                }
            }

            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 18 && T_BMI < 30)
                {
                    if (FK701402 == "0" || FK701402 == "1")
                    {
                        if (Sickness == 1)
                        {
                            if (CPS_value == 1 || CPS_value == 2 || CPS_value == 3 || CPS_value == 4 || CPS_value == 5 || CPS_value == 6)
                            {
                                FRS = "5";
                                return;
                            }
                        }
                    }
                }
            }
            
            // FK701402 of "2" or "3" gives "5" whatever the sickness flags. Example: FK701806="1",
            // T_BMI=22, FK701402="0", Sickness=0, Family_Sickness=1 earlier gives "5" as well.
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 18 && T_BMI < 30)
                {
                    if (FK701402 == "2" || FK701402 == "3")
                    {
                        FRS = "5";
                        return;
                    }
                }
            }
            
            if (FK701806 == "0" || FK701806 == "1")
            {
                if (T_BMI >= 30)
                {
                    FRS = "3";
                    return;
                }
            }

            // In the "2" to "5" group, age splits the middle BMI band at 85, using the truncated
            // whole years from Calculate_T_AGE.
            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI < 18)
                {
                    FRS = "7";
                    return;
                }
            }

            // Under 85, FK701402 decides: "0" to "2" give "4" and "3" gives "6". Any other value
            // matches neither rule, and FRS stays "" unless a later rule applies.
            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI >= 18 && T_BMI < 30 && T_AGE < 85)
                {
                    if (FK701402 == "0" || FK701402 == "1" || FK701402 == "2")
                    {
                        FRS = "4";
                        return;
                    }
                }
            }

            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI >= 18 && T_BMI < 30 && T_AGE < 85 && FK701402 == "3")
                {
                    FRS = "6";
                    return;
                }
            }

            // 85 or over, CPS levels 0 to 2 give "5" and 3 to 6 give "7". Example: FK701806="3",
            // T_BMI=24, T_AGE=88, CPS "337173" (level 3) gives "7".
            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI >= 18 && T_BMI < 30 && T_AGE >= 85)
                {
                    if (CPS_value == 0 || CPS_value == 1 || CPS_value == 2)
                    {
                        FRS = "5";
                        return;
                    }
                }
            }

            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI >= 18 && T_BMI < 30 && T_AGE >= 85)
                {
                    if (CPS_value == 3 || CPS_value == 4 || CPS_value == 5 || CPS_value == 6)
                    {
                        FRS = "7";
                        return;
                    }
                }
            }
            
            if (FK701806 == "2" || FK701806 == "3" || FK701806 == "4" || FK701806 == "5")
            {
                if (T_BMI >= 30)
                {
                    FRS = "3";
                    return;
                }
            }

            // The "6"/"8" group ignores BMI and age. Without sickness, FK701808 chooses "2" for
            // "0" to "5" and "1" for "6" or "8"; with sickness the result is "4".
            if (FK701806 == "6" || FK701806 == "8")
            {
                if (Sickness == 0)
                {
                    if (FK701808 == "0" || FK701808 == "1" || FK701808 == "2" || FK701808 == "3" || FK701808 == "4" || FK701808 == "5")
                    {
                        FRS = "2";
                        return;
                    }
                }
            }

            if (FK701806 == "6" || FK701806 == "8")
            {
                if (Sickness == 0)
                {
                    if (FK701808 == "6" || FK701808 == "8")
                    {
                        FRS = "1";
                        return;
                    }
                }
            }

            if (FK701806 == "6" || FK701806 == "8")
            {
                if (Sickness == 1)
                    FRS = "4";
            }
        }

        /// <summary>
        /// Picks a code from 337200 to 337204 from the raw strings of two fields, without numeric
        /// validation. FK702413 is consulted only when FK702412 is "3".
        /// </summary>
        private void Calculate_Pain()
        {
            Pain = "";

            string FK702412 = cCommonMethods.GetFieldValidValue(Module, "FK702412", 1);
            string FK702413 = cCommonMethods.GetFieldValidValue(Module, "FK702413", 1);


            // The checks on FK702412 do not overlap, so their order does not affect the result.
            if (FK702412 == "0")
            {
                Pain = "337200";
                return;
            }

            if (FK702412 == "1" || FK702412 == "2")
            {
                Pain = "337201";
                return;
            }

            // FK702412 of "3" with FK702413 outside "1" to "4", such as "0", matches nothing and
            // leaves Pain as "". Any FK702412 other than "0" to "3" does the same.
            if (FK702412 == "3")
            {
                if (FK702413 == "1" || FK702413 == "2")
                {
                    Pain = "337202";
                    return;
                }

                if (FK702413 == "3")
                {
                    Pain = "337203";
                    return;
                }

                if (FK702413 == "4")
                {
                    Pain = "337204";
                    return;
                }
            }
        }

        /// <summary>
        /// Counts seven conditions into a score from 0 to 8 and maps it onto codes 337210 to
        /// 337218. All seven fields must be numeric, although the tests themselves compare raw
        /// strings.
        /// </summary>
        private void Calculate_PURS()
        {
            PURS = "";

            string FK702054 = cCommonMethods.GetFieldValidValue(Module, "FK702054", 1);
            string FK701806 = cCommonMethods.GetFieldValidValue(Module, "FK701806", 1);
            string FK701810 = cCommonMethods.GetFieldValidValue(Module, "FK701810", 1);
            string FK702512 = cCommonMethods.GetFieldValidValue(Module, "FK702512", 1);
            string FK702603 = cCommonMethods.GetFieldValidValue(Module, "FK702603", 1);
            string FK702412 = cCommonMethods.GetFieldValidValue(Module, "FK702412", 1);
            string FK702402 = cCommonMethods.GetFieldValidValue(Module, "FK702402", 1);


            // A non-numeric field leaves PURS as "" even if the others would score.
            if (!cCommonMethods.IsNumber(FK702054) || !cCommonMethods.IsNumber(FK701806) || !cCommonMethods.IsNumber(FK701810) ||
                !cCommonMethods.IsNumber(FK702512) || !cCommonMethods.IsNumber(FK702603) || !cCommonMethods.IsNumber(FK702412) ||
                !cCommonMethods.IsNumber(FK702402))
                return;


            int sumPURS = 0;

            if (FK701806 == "4" || FK701806 == "5" || FK701806 == "6" || FK701806 == "8")
                sumPURS++;

            if (FK701810 == "4" || FK701810 == "5" || FK701810 == "6" || FK701810 == "8")
                sumPURS++;

            if (FK702054 == "3" || FK702054 == "4" || FK702054 == "5" || FK702054 == "8")
                sumPURS++;

            if (FK702402 == "2" || FK702402 == "3")
                sumPURS++;

            if (FK702412 == "3")
                sumPURS++;

            if (FK702512 == "1")
                sumPURS++;

            // This single condition is worth 2 points, so six 1-point conditions plus this one
            // give the maximum of 8.
            if (FK702603 == "1")
                sumPURS = sumPURS + 2;


            // Example: FK701806="5", FK701810="2", FK702054="3", FK702402="0", FK702412="3",
            // FK702512="0", FK702603="1" gives 1+0+1+0+1+0+2 = 5, which selects "337215".
            switch (sumPURS)
            {
                case 0: PURS = "337210"; break;
                case 1: PURS = "337211"; break;
                case 2: PURS = "337212"; break;
                case 3: PURS = "337213"; break;
                case 4: PURS = "337214"; break;
                case 5: PURS = "337215"; break;
                case 6: PURS = "337216"; break;
                case 7: PURS = "337217"; break;
                case 8: PURS = "337218"; break;
                default: return;
            }
        }

        /// <summary>
        /// Counts how many of six fields are "2" or "3" and stores the count, from 0 to 6, as a
        /// plain number string. When FK700902 is "5", RISE stays "".
        /// </summary>
        private void Calculate_RISE()
        {
            RISE = "";

            string FK700902 = cCommonMethods.GetFieldValidValue(Module, "FK700902", 1);
            string FK701552 = cCommonMethods.GetFieldValidValue(Module, "FK701552", 1);
            string FK701553 = cCommonMethods.GetFieldValidValue(Module, "FK701553", 1);
            string FK701554 = cCommonMethods.GetFieldValidValue(Module, "FK701554", 1);
            string FK701555 = cCommonMethods.GetFieldValidValue(Module, "FK701555", 1);
            string FK701556 = cCommonMethods.GetFieldValidValue(Module, "FK701556", 1);
            string FK701557 = cCommonMethods.GetFieldValidValue(Module, "FK701557", 1);


            // All seven fields must be numeric before the "5" check, so a non-numeric field blanks
            // RISE even in that case.
            if (!cCommonMethods.IsNumber(FK700902) || !cCommonMethods.IsNumber(FK701552) || !cCommonMethods.IsNumber(FK701553) ||
                !cCommonMethods.IsNumber(FK701554) || !cCommonMethods.IsNumber(FK701555) || !cCommonMethods.IsNumber(FK701556) ||
                !cCommonMethods.IsNumber(FK701557))
                return;

            
            // Example: six fields 2, 3, 0, 1, 2, 0 give "3".
            if (FK700902 != "5")
            {
                int sumRISE = 0;

                if (FK701552 == "2" || FK701552 == "3")
                    sumRISE++;

                if (FK701553 == "2" || FK701553 == "3")
                    sumRISE++;

                if (FK701554 == "2" || FK701554 == "3")
                    sumRISE++;

                if (FK701555 == "2" || FK701555 == "3")
                    sumRISE++;

                if (FK701556 == "2" || FK701556 == "3")
                    sumRISE++;

                if (FK701557 == "2" || FK701557 == "3")
                    sumRISE++;


                RISE = sumRISE.ToString();
            }
        }

        /// <summary>
        /// Turns a raw field value into points: 2 gives 1, 3 gives 2, 4 or 5 give 3, 6 or 8 give 4,
        /// and every other value, including 0, 1, 7 and negatives, gives 0. Used by both ADL sums.
        /// </summary>
        private int GetADL(int value)
        {
            switch (value)
            {
                case 2: return 1; 
                case 3: return 2;
                case 4:
                case 5: return 3;
                case 6:
                case 8: return 4;
                default: return 0;
            }
        }

        /// <summary>
        /// Maps the CPS property from codes 337170 to 337176 back to levels 0 to 6. It relies on
        /// Calculate_CPS having already run in the same Execute.
        /// </summary>
        private int GetCPS()
        {
            if (CPS == "337176")
                return 6;

            if (CPS == "337175")
                return 5;

            if (CPS == "337174")
                return 4;

            if (CPS == "337173")
                return 3;

            if (CPS == "337172")
                return 2;

            if (CPS == "337171")
                return 1;

            if (CPS == "337170")
                return 0;
            
            // Returned when CPS is "" or holds no listed code. -1 is outside every CPS range
            // tested in Calculate_FRS, so those rules are skipped.
            return -1;
        }

        #endregion
    }
}
