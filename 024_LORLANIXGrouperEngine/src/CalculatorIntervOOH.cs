/*
 * Works out the out-of-hospital intervention result for one case and publishes a return code, a
 * count, three category flags and the category into the GlobalDataHolding. The constructor runs a
 * chain of IOH steps. Defaults are set first, and institution type "A" gets count "8". Otherwise
 * the intervention codes are scanned in order. The first code flagged "Y" whose lookup with the
 * CMG finds a row decides the outcome by its category and ends the scan. IOH000 copies the results
 * to the holder.
 */
using System;
using System.Data;

using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    class CalculatorIntervOOH
    {
        MainDataAccess oohDataAccess;
        GlobalDataHolding oohDataHolding;

        string[] intervCodes;
        string[] intervOOH;
        string oohCategory;
        string institution_Type;
        string cmg_Code;
        string GrouperYear;
        string class_Code = "0";

        bool exitLoopInd = false;
        bool exitIterationInd = false;

        /// <summary>
        /// Both start empty, but IOH001 sets them to "00" and "0" before any branch, so the
        /// published values are never empty.
        /// </summary>
        string oohReturnCode = "";
        string oohCount = "";
        /// <summary>
        /// These stay "N" unless IOH007 to IOH009 set exactly one of them to "Y".
        /// </summary>
        string oohCardiacCathFlag = "N";
        string oohPacemakerImplantFlag = "N";
        string oohPTCAFlag = "N";

        public CalculatorIntervOOH(MainDataAccess da1, GlobalDataHolding dh1)
        {
            oohDataHolding = dh1;
            oohDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            exitLoopInd = false;
            oohCategory = "";
            SetCalculatorValues();
            IOH001();
        }

        private void SetCalculatorValues()
        {
            institution_Type = oohDataHolding.InstType;
            // A null institution type becomes "", so ToUpper in IOH002 never meets null.
            if (string.IsNullOrEmpty(institution_Type))
            {
                institution_Type = "";
            }
            intervCodes = oohDataHolding.GetinterventionCodes;
            intervOOH = oohDataHolding.GetIntervOOHCodes;
            cmg_Code = oohDataHolding.CMGValue;
            GrouperYear = oohDataHolding.GrouperYear;
        }

        private void CalculationError(string CalcError)
        {
            // Each call overwrites the holder's error value, so only the last code set survives.
            oohDataHolding.CalculationError = CalcError;
        }

        private void IOH000()
        {
            oohDataHolding.OOHReturnCode = oohReturnCode;
            oohDataHolding.OOHCount = oohCount;
            oohDataHolding.OOHCardiacCathFlag = oohCardiacCathFlag;
            oohDataHolding.OOHPacemakerImplantFlag = oohPacemakerImplantFlag;
            oohDataHolding.OOHPTCAFlag = oohPTCAFlag;
            oohDataHolding.OOHCategory = oohCategory;
        }

        private void IOH600()
        {
            exitLoopInd = true;
        }

        private void IOH300()
        {
            exitIterationInd = true;
        }

        private void IOH001()
        {
            oohReturnCode = "00";
            oohCount = "0";
            IOH002();
        }

        private void IOH002()
        {
            // Case-insensitive, so "a" also gives count "8" with return code "00", and no codes
            // are scanned.
            if (institution_Type.ToUpper() == "A")
            {
                oohCount = "8";
                IOH000();
            }
            else
            {
                IOH003();
            }
        }

        private void IOH003()
        {
            //Increment through the intervention episodes.
            if (intervCodes.Length != 0)
            {
                IOH004();
            }
            else
            {
                IOH000();
            }
        }

        private void IOH004()
        {
            // Stops at the first blank code, so codes after a gap are never checked.
            for (int i = intervCodes.GetLowerBound(0); i <= intervCodes.GetUpperBound(0); i++)
            {
                // Index 20 is also a hard stop, so at most codes 0 to 19 are examined; intervOOH
                // must be at least as long as the codes examined.
                if (String.IsNullOrEmpty(intervCodes[i]) || (i == 20))
                {
                    break;
                }
                IOH005(i);
                if (exitLoopInd)
                {
                    break;
                }

            }
            IOH000();
        }

        private void IOH005(int i)
        {
            if (string.IsNullOrEmpty(intervOOH[i]))
            {
                // A missing OOH flag skips this code.
                IOH300();
            }
            else
            {
                if (intervOOH[i].ToUpper() == "Y")
                {
                    IOH006(i);
                }
                else
                {
                    // Any value other than "Y", "N" or blank records error V034, but the code is
                    // still skipped and the scan goes on.
                    if (intervOOH[i].ToUpper() != "N" && intervOOH[i].ToUpper().Trim() != "")
                    {
                        CalculationError("V034");
                    }
                    IOH300();
                }
            }          
        }

        private void IOH006(int i)
        {
            // The lookup passes the CMG value and a fixed 0 with the code; a code with no row
            // leaves the scan running.
            DataView tGrouperOOHNEWOHIP = oohDataAccess.SearchInterventionOOH(GrouperYear, cmg_Code, 0, intervCodes[i]);
            if (tGrouperOOHNEWOHIP.Count != 0)
            {
                // Only the first returned row's category is used.
                oohCategory = tGrouperOOHNEWOHIP[0]["INTERV_OOH_CATEGORY_CODE"].ToString().ToUpper();
                oohCount = "1";
                IOH007();
            }
            else
            {
                IOH300();
            }
        }

        private void IOH007()
        {
            if (oohCategory.ToUpper() == "A")
            {
                oohCardiacCathFlag = "Y";
                IOH600();
            }
            else
            {
                IOH008();
            }
        }

        private void IOH008()
        {
            if (oohCategory.ToUpper() == "B")
            {
                oohPacemakerImplantFlag = "Y";
                IOH600();
            }
            else
            {
                IOH009();
            }
        }

        private void IOH009()
        {
            if (oohCategory.ToUpper() == "C")
            {
                oohPTCAFlag = "Y";
            }
            else
            {
                // Example: a first matching row with category "D" publishes count "0", return code
                // "50", all flags "N" and category "D".
                oohCount = "0";
                oohReturnCode = "50";
            }
            // Each category reaching here stops the scan, so no later codes are looked up.
            IOH600();
        }
    }
}
