/*
 * Finds the out-of-hospital intervention outcome for one case and writes a return code, a count,
 * three category flags and the category into the GlobalDataHolding. While loading, it spreads a
 * "Y" OOH flag onto later entries of the same episode. It then blanks codes whose status attribute
 * is "A" and scans the remaining non-empty codes in order. The first "Y"-flagged code whose lookup
 * with the CMG returns a row sets the category, which picks one flag or return code "50" and ends
 * the scan. IOH000 copies the results to the holder.
 */
using System;
using System.Data;

using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;


namespace LORLANIX.GrouperEngine
{
    class CalculatorIntervOOH2008
    {
        MainDataAccess oohDataAccess;
        GlobalDataHolding oohDataHolding;

        string[] intervAttribute;
        string[] intervCodes;
        string[] intervOOH;
        string[] intervEpisode;
        string oohCategory;
        string institution_Type;
        string cmg_Code;
        string GrouperYear;
        string class_Code = "0";

        bool exitLoopInd = false;
        bool exitIterationInd = false;

        string oohReturnCode = "";
        string oohCount = "";
        string oohCardiacCathFlag = "N";
        string oohPacemakerImplantFlag = "N";
        string oohPTCAFlag = "N";

        public CalculatorIntervOOH2008(MainDataAccess da1, GlobalDataHolding dh1)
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
            if (string.IsNullOrEmpty(institution_Type))
            {
                institution_Type = "";
            }
            intervAttribute = oohDataHolding.GetIntervStatusCodes;
            intervCodes = oohDataHolding.GetinterventionCodes;
            intervOOH = oohDataHolding.GetIntervOOHCodes;
            intervEpisode = oohDataHolding.GetInterventionEpisode;
            cmg_Code = oohDataHolding.CMGValue;
            GrouperYear = oohDataHolding.GrouperYear;

            // Because this starts as "0", an entry whose episode id is "0" and that has a code is
            // flagged "Y" even with no earlier "Y" entry.
            string beginDateOfCalculation = "0";//So if attribute like blocks for some reason not in first block it is still processed
            // Only the first 20 entries are walked, so intervOOH, intervEpisode and intervCodes
            // need at least 20 elements each.
            for (int j =0;j<20;j++)
            {
                if (string.IsNullOrEmpty(intervOOH[j]))
                {
                    intervOOH[j] = "";
                }
                // Example: episodes {1,1,1,2}, flags {"","Y","N",""} and all codes set. Entry 1 is
                // "Y". Entry 2 is in episode 1, so it is turned from "N" to "Y". Entry 3 is in
                // episode 2 and stays "". Entry 0 comes before the "Y" and is untouched.
                if (intervOOH[j].ToUpper() == "Y")
                {
                    // The remembered episode is replaced at every "Y" entry, so later entries are
                    // compared with the most recent one.
                    beginDateOfCalculation = intervEpisode[j];
                }
                else if (beginDateOfCalculation == intervEpisode[j] && !string.IsNullOrEmpty(intervCodes[j]))
                {                    
                   intervOOH[j] = "Y";//now ooh codes after start of attribute block are flagged
                }
            }
        }

        private void CalculationError(string CalcError)
        {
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
                IOH003A();                
            }
            else
            {
                IOH000();
            }
        }

        private void IOH003A()
        {
            for (int i = intervCodes.GetLowerBound(0); i <= intervCodes.GetUpperBound(0); i++)
            {
                // Codes with status attribute "A" (case-sensitive) are blanked so that IOH004
                // passes over them; intervAttribute must be at least as long as intervCodes.
                if (intervAttribute[i] == "A")
                {
                    intervCodes[i] = "";
                }
            }
            IOH004();
        }

        private void IOH004()
        {
            
            for (int i = intervCodes.GetLowerBound(0); i <= intervCodes.GetUpperBound(0); i++)
            {
                // Index 20 is a hard stop, so at most codes 0 to 19 are examined.
                if (i == 20)
                {
                    break;
                }
                // An empty code is skipped rather than ending the list, so codes after a gap or
                // after an "A"-blanked entry are still checked.
                if (!String.IsNullOrEmpty(intervCodes[i]))
                {
                    IOH005(i);
                    if (exitLoopInd)
                    {
                        break;
                    }

                }
            }
            IOH000();
        }

        private void IOH005(int i)
        {
            if (string.IsNullOrEmpty(intervOOH[i]))
            {
                // A missing OOH flag skips this code; after loading, the first 20 flags are ""
                // rather than null.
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
                    // Any value other than "Y", "N" or blank records error V034 in the holder, but
                    // the code is still skipped and the scan continues.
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
                // The lookup uses the grouper year, the CMG value and a fixed 0 with the code; if
                // no row comes back, the scan moves to the next code.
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
                oohCount = "0";
                // Example: a matching row with category "D" publishes count "0", return code "50",
                // all flags "N" and category "D".
                oohReturnCode = "50";
            }
            // Each category reaching here ends the scan, so no later codes are looked up.
            IOH600();
        }
    }
}
