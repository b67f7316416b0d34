/*
 * Assigns a patient to an age category. The constructor reads the methodology year, MCC, entry
 * code, age code and age units from the shared holding object and runs a chain of Age00x steps.
 * Each step either settles the result or passes to the next. The category and a two-digit return
 * code are written back to that object. Entry codes N and S give category A at once, a missing or
 * too-large age gives R, and every other age is normalised and looked up by year and MCC.
 */
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine {
    internal class CalculatorAge {
        private MainDataAccess cmgDataAccess;
        private GlobalDataHolding cmgDataHolding;

        private string age_Category_Code;
        private string cmg_Age_Category_Return_Code;
        private string methodology_Year;
        private string mcc_Code;
        private string entry_Code;
        private string age_Code;
        private int age_Units;

        /// <summary>
        /// Construction runs the whole calculation, so the results are in the holding object as
        /// soon as the constructor returns.
        /// </summary>
        public CalculatorAge(MainDataAccess da1, GlobalDataHolding dh1) {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;

            InitilizeCalculation();
        }

        //CalculationMethods
        private void InitilizeCalculation() {
            methodology_Year = cmgDataHolding.GrouperYear ?? "";
            mcc_Code = cmgDataHolding.MCCValue ?? "";
            entry_Code = cmgDataHolding.EntryCode ?? "";
            age_Code = cmgDataHolding.AgeCode ?? "";
            age_Units = cmgDataHolding.AgeUnits;
            Age001();
        }

        private void Age000() {
            cmgDataHolding.AgeCategoryCode = age_Category_Code;
            // Padding turns the success code "0" into "00"; "90" and "91" are already two digits
            // and stay as they are.
            cmgDataHolding.CMGAgeCategoryReturnCode = cmg_Age_Category_Return_Code.ToString().PadLeft(2, '0');
        }

        private void TestingAge() {
            CalculationError("AgeTesting");
        }

        private void Age001() {
            if (entry_Code == "N" || entry_Code == "S") {
                age_Category_Code = "A";
                cmg_Age_Category_Return_Code = "0";
                Age000();
            } else Age002();
        }

        private void Age002() {
            // An age of 131 units or more, in any unit, is handled the same way as a missing age
            // code.
            if (age_Code.Length == 0 || age_Units >= 131) {
                age_Category_Code = "R";
                cmg_Age_Category_Return_Code = "91";
                Age000();
            } else Age003();
        }

        private void Age003() {
            if (age_Code == "D") {
                Age006();
            } else Age004();
        }

        private void Age004() {
            // Months become years: under 12 months looks up age 0 in years, and 12 months or more
            // becomes exactly 1 year rather than the months divided by 12.
            if (age_Code == "M" && age_Units < 12) {
                age_Code = "Y";
                age_Units = 0;
                Age006();
            } else if (age_Code == "M") {
                age_Code = "Y";
                age_Units = 1;
            }
            Age005();
        }

        private void Age005() {
            if (age_Code == "E") age_Code = "Y";
            Age006();
        }

        private void Age006() {
            System.Data.DataView dv = cmgDataAccess.CMG_Age_Category_Assign(methodology_Year, mcc_Code, age_Code, age_Units);
            if (dv.Count != 0) {
                age_Category_Code = dv[0]["CMG_AGE_CATEGORY_CODE"].ToString();
                cmg_Age_Category_Return_Code = "0";
                Age000();
            } else {
                // When no row matches the year, MCC and age, the result is category 9 with return
                // code 90.
                age_Category_Code = "9";
                cmg_Age_Category_Return_Code = "90";
                Age000();
            }
        }

        private void CalculationError(string CalcError) {
            cmgDataHolding.CalculationError = CalcError;
        }
    }
}
