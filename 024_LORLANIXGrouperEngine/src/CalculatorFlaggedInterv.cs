/*
 * Sets the flagged-intervention indicators for one record: for each intervention in the shared
 * GlobalDataHolding it looks up a category letter and raises one of fourteen 0/1 flags, then turns
 * the number of raised flags into a count code. The constructor runs everything in order:
 * InitilizeCalculation loads the intervention arrays, CMG and grouper year into fields, FIC001
 * starts the routine chain, and FinalizeRoutine writes the codes, flags, recorded categories and
 * intervention codes back to the holding object. The chain is steered by three booleans rather
 * than by return values. exitIteration skips the rest of the current intervention, exitLoop stops
 * the intervention loop, and exitExceptionRule stops the loop and every step after it.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
    class CalculatorFlaggedInterv
    {
        private DataAccess.MainDataAccess cmgDataAccess;
        private Interface.GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Category letters of interventions that passed the exclusion check, in the order found;
        /// indexCategoryCode is the next free slot, so at most 20 categories can be recorded.
        /// </summary>
        private string[] intervCategoryCode = new string[20];

        /// <summary>
        /// Working values for the intervention being examined in FIC004; classCode stays "0" for
        /// all the lookups.
        /// </summary>
        private string classCode, intervCode, intervStat, intervLoc, intervExt, cmgCode, grouperYear;
        string [] intervCodes, intervExtents, intervLocations, intervStatus;
        int indexCategoryCode = 0;

        /// <summary>
        /// TEMP_ holds the category found by FIC006 or FIC007 until FIC008 confirms it is not
        /// excluded for the CMG; only then is it copied to FLAGGED_INTERV_CATEGORY_CODE, which
        /// FIC009 to FIC022 test.
        /// </summary>
        private string FLAGGED_INTERV_COUNT_CODE, FLAGGED_INTERV_RETURN_CODE,  TEMP_FLAGGED_INTERV_CATEGORY_CODE, FLAGGED_INTERV_CATEGORY_CODE;
        
        /// <summary>
        /// Set by FIC300 to skip the rest of the current intervention; FIC004 clears it at the
        /// start of each pass.
        /// </summary>
        private bool exitIteration = false;
        private bool exitLoop = false;
        /// <summary>
        /// Set by FIC000; it ends the loop and also suppresses the total and count-code steps after
        /// it.
        /// </summary>
        private bool exitExceptionRule = false;
        /// <summary>
        /// Each flag is 0 or 1, and a repeated category sets it to 1 again rather than adding, so
        /// the total counts distinct categories, at most 14.
        /// </summary>
        private int interventionCount = 0, FLAGGED_INTERV_TOTAL_COUNT = 0, CARDIOVERSION_FLAG = 0, CELL_SAVER_FLAG = 0;
        private int CHEMOTHERAPY_FLAG = 0, DIALYSIS_FLAG = 0,FEEDING_TUBE_INTERVETION_FLAG = 0,HEART_RESUSCITATION_FLAG = 0;
        private int MECH_VENTILATION_GE_96_FLAG = 0,MECH_VENTILATION_LT_96_FLAG = 0,PARACENTESIS_FLAG = 0,PARENTERAL_NUTRITION_FLAG = 0;
        private int PLEUROCENTESIS_FLAG = 0,RADIOTHERAPY_FLAG = 0,TRACHEOSTOMY_FLAG = 0,VASCULAR_ACCESS_DEVICE_FLAG = 0;    

        public CalculatorFlaggedInterv(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;            
            // The fields must be loaded before FIC001 reads cmgCode and the arrays;
            // FinalizeRoutine then publishes whatever the chain left, including after early exits.
            InitilizeCalculation();
            FIC001();
            FinalizeRoutine();         
        }

        private void InitilizeCalculation()
        {
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervExtents = cmgDataHolding.GetIntervExtCodes;
            intervLocations = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            // interventionCount is taken before FIC003 blanks any status "A" codes.
            interventionCount = NumberOfInterventions(intervCodes);
            cmgCode = cmgDataHolding.CMGValue;
            grouperYear = cmgDataHolding.GrouperYear;
            classCode = "0";
        }

        /// <summary>
        /// When Test_Data returns a row for the table named by the record's UID, CMG, grouper year
        /// and class code come from that row instead of from the holding object; the arrays are
        /// reloaded as in InitilizeCalculation.
        /// </summary>
        private void TestCalculation()
        {
            string tableName, fieldName;
            tableName = cmgDataHolding.UID;
            fieldName = "CMG, GrouperYear, FlaggedIntervCountCode, ClassCode";
            DataView WorkingDV = cmgDataAccess.Test_Data(tableName, fieldName);          
            if (WorkingDV.Count > 0)
            {
                intervCodes = cmgDataHolding.GetinterventionCodes;
                intervExtents = cmgDataHolding.GetIntervExtCodes;
                intervLocations = cmgDataHolding.GetIntervLocCodes;
                intervStatus = cmgDataHolding.GetIntervStatusCodes;
                interventionCount = NumberOfInterventions(intervCodes);             
                cmgCode = WorkingDV[0]["CMG"].ToString();
                grouperYear = WorkingDV[0]["GrouperYear"].ToString();
                classCode = WorkingDV[0]["ClassCode"].ToString();
            }
        }
        private int NumberOfInterventions(string[] intervCodes)
        {
            int arrayCount = 0;
            // The loop stops below GetUpperBound(0), which is Length - 1, so the last slot is not
            // counted: a 20-slot array is checked at indexes 0 to 18, and an empty array gives 0.
            for (int intIndex = 0; intIndex < intervCodes.GetUpperBound(0); intIndex++)
            {
                if (!string.IsNullOrEmpty(intervCodes[intIndex]))
                {                    
                    arrayCount = arrayCount + 1;                   
                }
            }
            return arrayCount;            
        }       

        private void FinalizeRoutine()
        {
            // The count code ends as "0" to "6" or "8", depending on which routine closed the
            // chain.
            cmgDataHolding.FlaggedIntervCountCode = FLAGGED_INTERV_COUNT_CODE;
            cmgDataHolding.FlaggedIntervReturn = FLAGGED_INTERV_RETURN_CODE;
            cmgDataHolding.FlaggedInterventionCategoryCode = intervCategoryCode;
            

            // Each flag is published as "0" or "1".
            cmgDataHolding.FI_CARDIOVERSION_FLAG = CARDIOVERSION_FLAG.ToString();
            cmgDataHolding.FI_CELL_SAVER_FLAG = CELL_SAVER_FLAG.ToString();
            cmgDataHolding.FI_CHEMOTHERAPY_FLAG = CHEMOTHERAPY_FLAG.ToString();
            cmgDataHolding.FI_DIALYSIS_FLAG = DIALYSIS_FLAG.ToString();
            cmgDataHolding.FI_FEEDING_TUBE_FLAG = FEEDING_TUBE_INTERVETION_FLAG.ToString();
            cmgDataHolding.FI_HEART_RESUSCITATION_FLAG = HEART_RESUSCITATION_FLAG.ToString();
            cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG = MECH_VENTILATION_GE_96_FLAG.ToString();
            cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG = MECH_VENTILATION_LT_96_FLAG.ToString();
            cmgDataHolding.FI_PARACENTESIS_FLAG = PARACENTESIS_FLAG.ToString();
            cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG = PARENTERAL_NUTRITION_FLAG.ToString();
            cmgDataHolding.FI_PLEUROCENTESIS_FLAG = PLEUROCENTESIS_FLAG.ToString();
            cmgDataHolding.FI_RADIOTHERAPY_FLAG = RADIOTHERAPY_FLAG.ToString();
            cmgDataHolding.FI_TRACHEOSTOMY_FLAG = TRACHEOSTOMY_FLAG.ToString();
            cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG = VASCULAR_ACCESS_DEVICE_FLAG.ToString();
            // Writes the codes back to slots 1 to 20, so intervCodes needs at least 20 entries;
            // codes blanked by FIC003 for status "A" are written back as empty strings.
            for (int index = 1; index < 21; index++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[index-1], index);
            }
        }


        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        //000 routine
        private void FIC000()
        {
            exitExceptionRule = true;
        }


        //300 routine
        private void FIC300()
        {
            exitIteration = true;
        }


        //600 routine
        private void FIC600()
        {
            exitLoop = true;
        }
        //001 routine
        private void FIC001()
        {
            // CMG values above 989 get count code "8" with return code "00", and FIC000 ends the
            // chain before any intervention is examined.
            if (Convert.ToInt16(cmgCode) > 989)
            {
                FLAGGED_INTERV_COUNT_CODE = "8";
                FLAGGED_INTERV_TOTAL_COUNT = 0;
                FLAGGED_INTERV_RETURN_CODE = "00";
                FIC000();
            }
            else
            {
                FLAGGED_INTERV_RETURN_CODE = "00";
                FIC002();
            }
        }

        //002 routine
        private void FIC002()
        {
            if ((!string.IsNullOrEmpty(intervCodes[0]) || intervCodes[0] != "ZZZZZZZZZZ") || interventionCount > 0)
            {
                FIC003();
            }
            else
            {
                FLAGGED_INTERV_COUNT_CODE = "0";
                FLAGGED_INTERV_TOTAL_COUNT = 0;
                FIC000();
            }
        }

        //003 routine
        private void FIC003()
        {
            // Blanks each intervention whose status is "A" in place, so the loop below skips it
            // like an empty code; intervStatus must be at least as long as intervCodes.
            for (int intIndex = 0; intIndex <= intervCodes.GetUpperBound(0); intIndex++)
            {
                if(intervStatus[intIndex] == "A")
                {
                    intervCodes[intIndex] = "";
                }     
            }
            FIC004();
        }

        //004 routine
        private void FIC004()
        {
            // Each pass runs the steps for one intervention until one of them raises
            // exitIteration; exitLoop or exitExceptionRule also ends the loop after the current
            // pass.
            for (int intIndex = 0; intIndex <= intervCodes.GetUpperBound(0) && !exitLoop && !exitExceptionRule; intIndex++)
            {
                // Cleared per intervention so that a skip on one intervention does not carry into
                // the next.
                exitIteration = false;
                //Get Current Values From Incoming Interventions Stored In The Global Data Holder
                intervCode = intervCodes[intIndex];
                intervExt = intervExtents[intIndex];
                intervLoc = intervLocations[intIndex];
                intervStat = intervStatus[intIndex];

                //If the current intervention code is empty or ZZZZZZZZZZ the intervention is skipped.
                if (string.IsNullOrEmpty(intervCode) || intervCode == "ZZZZZZZZZZ")
                {
                    FIC300();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    // The code must have a row in the CCI code flag lookup in FIC005; otherwise
                    // the intervention is skipped.
                    FIC005();
                }
                if (!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    // Level 1 matches on the code alone; only if that fails does FIC007 search
                    // with status, location and extent as well, and a miss there skips the
                    // intervention.
                    if(!FIC006())
                    {
                        FIC007();
                    }
                    
                }

                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    // FIC008 drops categories excluded for this CMG and records the rest.
                    FIC008();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    // FIC009 to FIC022 each test one letter from A to N, and the first match
                    // raises exitIteration, so at most one flag is set per intervention; a letter
                    // outside A to N falls through to the else branch of FIC022.
                    FIC009();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC010();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC011();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC012();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC013();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC014();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC015();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC016();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC017();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC018();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC019();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC020();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC021();
                }
                if(!exitIteration && !exitLoop && !exitExceptionRule)
                {
                    FIC022();
                }
            }

            // FIC023 sums the flags and calls FIC024 itself, so a total of 0 raises
            // exitExceptionRule there and the two checks below are skipped; otherwise FIC024 runs
            // again without effect and FIC025 sets the code.
            if(!exitExceptionRule)
            {
                FIC023();
            }
            if(!exitExceptionRule)
            {               
                FIC024();
            }
            if(!exitExceptionRule)
            { 
                FIC025();
            }
        }

        //005 routine
        private void FIC005()
        {
            DataView WorkingDVFIC005 = cmgDataAccess.SearchFlaggedIntervAssignCCICodeFlag(grouperYear, classCode, intervCode);
            if(!(WorkingDVFIC005.Count > 0))
            {
                FIC300();
            }
        }

        private bool FIC006()
        {
            DataView WorkingDVFIC006 = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode, "", "", "");
            if (WorkingDVFIC006.Count > 0)
            {
                // Only the first row's category is used.
                TEMP_FLAGGED_INTERV_CATEGORY_CODE = WorkingDVFIC006[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
                return true;
            }
            else
            {
                return false;
            }
        }

        
        private void FIC007()
        {
            // On a miss, TEMP_FLAGGED_INTERV_CATEGORY_CODE keeps the previous intervention's
            // value, but FIC300 then stops this intervention before FIC008 can use it.
            DataView WorkingDVFIC007 = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode, intervStat, intervLoc, intervExt);
            if (WorkingDVFIC007.Count > 0)
            {
                TEMP_FLAGGED_INTERV_CATEGORY_CODE = WorkingDVFIC007[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
            }
            else
            {
                FIC300();
            }
        }
        
        private void FIC008()
        {
            // An exclusion row for this CMG and category sets return code "35" and skips the
            // intervention; the code stays "35" even if later interventions are flagged, unless
            // FIC022 sets "36".
            DataView WorkingDVFIC008 = cmgDataAccess.SearchFlaggedIntervExclusion(grouperYear, cmgCode, TEMP_FLAGGED_INTERV_CATEGORY_CODE);
            if (WorkingDVFIC008.Count > 0)
            {
                FLAGGED_INTERV_RETURN_CODE = "35";
                FIC300();
            }
            else
            {               
                FLAGGED_INTERV_CATEGORY_CODE = TEMP_FLAGGED_INTERV_CATEGORY_CODE;
                // The category is recorded before its letter is tested, so a letter outside A to N
                // is still stored in intervCategoryCode.
                intervCategoryCode[indexCategoryCode++] = FLAGGED_INTERV_CATEGORY_CODE;                
            }
        }

        //009 routine
        private void FIC009()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "A")
            {
                CARDIOVERSION_FLAG = 1;
                FIC300();
            }
        }

        //010 routine
        private void FIC010()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "B")
            {
                CELL_SAVER_FLAG = 1;
                FIC300();
            }
        }

        //011 routine
        private void FIC011()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "C")
            {
                CHEMOTHERAPY_FLAG = 1;
                FIC300();
            }
        }

        //012 routine
        private void FIC012()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "D")
            {
                DIALYSIS_FLAG = 1;
                FIC300();
            }
        }

        //013 routine
        private void FIC013()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "E")
            {
                FEEDING_TUBE_INTERVETION_FLAG = 1;
                FIC300();
            }
        }

        //014 routine
        private void FIC014()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "F")
            {
                HEART_RESUSCITATION_FLAG = 1;
                FIC300();
            }
        }

        //015 routine
        private void FIC015()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "G")
            {
                MECH_VENTILATION_GE_96_FLAG = 1;
                FIC300();
            }
        }

        //016 routine
        private void FIC016()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "H")
            {
                MECH_VENTILATION_LT_96_FLAG = 1;
                FIC300();
            }
        }

        //017 routine
        private void FIC017()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "I")
            {
                PARACENTESIS_FLAG = 1;
                FIC300();
            }
        }

        //018 routine
        private void FIC018()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "J")
            {
                PARENTERAL_NUTRITION_FLAG = 1;
                FIC300();
            }
        }

        //019 routine
        private void FIC019()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "K")
            {
                PLEUROCENTESIS_FLAG = 1;
                FIC300();
            }
        }

        //020 routine
        private void FIC020()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "L")
            {
                RADIOTHERAPY_FLAG = 1;
                FIC300();
            }
        }

        //021 routine
        private void FIC021()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "M")
            {
                TRACHEOSTOMY_FLAG = 1;
                FIC300();
            }
        }

        //022 routine
        private void FIC022()
        {
            if (FLAGGED_INTERV_CATEGORY_CODE == "N")
            {
                VASCULAR_ACCESS_DEVICE_FLAG = 1;
                FIC300();
            }
            else
            {
                // Reached only by a letter outside A to N: count code "8" and return code "36",
                // and FIC600 with FIC000 stop the loop and skip the totals, so flags already
                // raised are published but not counted.
                FLAGGED_INTERV_COUNT_CODE = "8";
                FLAGGED_INTERV_TOTAL_COUNT = 0;
                FLAGGED_INTERV_RETURN_CODE = "36";
                FIC600();
                FIC000();
            }
        }

        //023 routine
        private void FIC023()
        {
            // For example, categories C, G and C again raise two flags, giving a total of 2.
            FLAGGED_INTERV_TOTAL_COUNT = CARDIOVERSION_FLAG + CELL_SAVER_FLAG + CHEMOTHERAPY_FLAG + DIALYSIS_FLAG + FEEDING_TUBE_INTERVETION_FLAG + HEART_RESUSCITATION_FLAG + MECH_VENTILATION_GE_96_FLAG + MECH_VENTILATION_LT_96_FLAG + PARACENTESIS_FLAG + PARENTERAL_NUTRITION_FLAG + PLEUROCENTESIS_FLAG + RADIOTHERAPY_FLAG
                + TRACHEOSTOMY_FLAG + VASCULAR_ACCESS_DEVICE_FLAG;
            FIC024();
        }

        //024 routine
        private void FIC024()
        {
            // A total of 0, for example when every intervention was skipped, gives count code "0"
            // and ends the chain.
            if (FLAGGED_INTERV_TOTAL_COUNT == 0)
            {
                FLAGGED_INTERV_COUNT_CODE = "0";
                FIC000();
            }
        }

        //025 routine
        private void FIC025()
        {
            // Totals above 6 are capped: 7 flags give "6", while 3 give "3".
            if (FLAGGED_INTERV_TOTAL_COUNT > 6)
            {
                   FLAGGED_INTERV_COUNT_CODE = "6";
            }
            else
            {
                FLAGGED_INTERV_COUNT_CODE = FLAGGED_INTERV_TOTAL_COUNT.ToString();
            }
            FIC000();
        }
    }
}
