namespace LORLANIX.GrouperEngine
{
    using System;
    using System.Data;
    using LORLANIX;
    using GrouperEngine.DataAccess;
    using GrouperEngine.Interface;

    internal class CalculatorFlaggedInterv2015
    {
        MainDataAccess cmgDataAccess;
        GlobalDataHolding cmgDataHolding;

        string classCode;
        string intervCode;
        string intervStat;
        string intervLoc;
        string intervExt;

        string cmgCode;
        string grouperYear;

        string[] intervCodes;
        string[] intervExtents;
        string[] intervLocations;
        string[] intervStatus;
        string FLAGGED_INTERV_STATUS_CODE;
        int flagged_interv_group_1 = 0;
        int flagged_interv_group_2 = 0;
        int flagged_interv_group_3 = 0;
        string FLAGGED_INTERV_RETURN_CODE;

        string TEMP_FLAGGED_INTERV_CATEGORY_CODE;
        string FLAGGED_INTERV_CATEGORY_CODE;
        string[] intervCategoryCode = new string[20];
        int fi_count = 0;
        int interventionCount = 0;
        int FLAGGED_INTERV_TOTAL_CNT = 0;

        int FI_CARDIOVERSION_FLAG = 0;
        int FI_CELL_SAVER_FLAG = 0;
        int FI_CHEMOTHERAPY_FLAG = 0;
        int FI_DIALYSIS_FLAG = 0;
        int FI_FEEDING_TUBE_FLAG = 0;
        int FI_HEART_RESUSCITATION_FLAG = 0;
        int FI_MECH_VENTILATION_GE96_FLAG = 0;
        int FI_MECH_VENTILATION_LT96_FLAG = 0;
        int FI_PARACENTESIS_FLAG = 0;
        int FI_PARENTERAL_NUTRITION_FLAG = 0;
        int FI_PLEUROCENTESIS_FLAG = 0;
        int FI_RADIOTHERAPY_FLAG = 0;
        int FI_TRACHEOSTOMY_FLAG = 0;
        int FI_VASCULAR_ACCESS_DEVICE_FLAG = 0;
        int FI_BIOPSY_FLAG = 0;
        int FI_ENDOSCOPY_FLAG = 0;
        int FI_ECMO_FLAG = 0;

        ///<summary>
        /// CalculatorFlaggedInterv2015 constructor. This is the entry point for Flagged Intervention calculator. This is executed once for
        /// each testing record.
        ///</summary>
        ///<param name="da1">MainDataAccess instance pointing to the data source</param>
        ///<param name="dh1">GlobalDataHolding instance to hold testing records</param>
        public CalculatorFlaggedInterv2015(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;

            // The order matters here. Inputs are loaded first, then UC25 resets and computes
            // everything, then the results are written back. Each record gets its own instance
            // because the state lives in fields.
            InitilizeCalculation();
            UC25();
            FinalizeRoutine();
        }

        ///<summary>
        /// This function is the pre-processing part for the major calculation(method UC25). It copies values from testing record into
        /// private variables used by the calculator. (e.g. it moves from cmgDataHolding into this.intervStat, this.intervCode, etc.).
        ///</summary>
        private void InitilizeCalculation()
        {
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervExtents = cmgDataHolding.GetIntervExtCodes;
            intervLocations = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            // Only non-empty codes are counted. UC25 uses this count to decide whether any
            // category work runs.
            interventionCount = NumberOfInterventions(intervCodes);
            cmgCode = cmgDataHolding.CMGValue;
            grouperYear = cmgDataHolding.GrouperYear;
            // classCode is always "0" in normal runs. Only TestCalculation replaces it from test
            // data.
            classCode = "0";
        }

        ///<summary>
        /// This function is used for unit test environment only. It changes the values in this.variable from result returned from
        /// the testing database. The returned record might be different from what can be searched in de data file in order to force
        /// a specific calculation to be performed.
        ///</summary>
        private void TestCalculation()
        {
            string testQuery = "CMG, GrouperYear, FlaggedIntervCountCode, ClassCode";
            string testFilter;
            testFilter = cmgDataHolding.UID;
            DataView dv = cmgDataAccess.Test_Data(testFilter, testQuery);
            // When the test query finds a row, CMG, grouper year and class code are taken from it.
            // The intervention arrays still come from the record.
            if (dv.Count > 0)
            {
                intervCodes = cmgDataHolding.GetinterventionCodes;
                intervExtents = cmgDataHolding.GetIntervExtCodes;
                intervLocations = cmgDataHolding.GetIntervLocCodes;
                intervStatus = cmgDataHolding.GetIntervStatusCodes;

                interventionCount = NumberOfInterventions(intervCodes);
                cmgCode = dv[0]["CMG"].ToString();
                grouperYear = dv[0]["GrouperYear"].ToString();
                classCode = dv[0]["ClassCode"].ToString();
            }
        }

        ///<summary>
        /// This function returns the number of the interventions submitted in the testing record.
        ///</summary>
        private int NumberOfInterventions(string[] intervCodes)
        {
            int count = 0;
            for (int i = 0; i < intervCodes.GetUpperBound(0); i++)
            {
                if (!String.IsNullOrEmpty(intervCodes[i]))
                {
                    count = count + 1;
                }
            }

            return count;
        }

        ///<summary>
        /// This function is the post-processing part of the calculation. It copies the calculation result stored in private member varialbes 
        /// to the testing record. (e.g. copies from this.variable into cmgDataHolding.variable)
        ///</summary>
        private void FinalizeRoutine()
        {
            // Duplicates are removed before the array is copied into the record. The category
            // array itself is handed to the record, not a copy.
            RemoveDuplicateCode();
            // The count and flags go out as text, with "0" or "1" for each flag.
            cmgDataHolding.FlaggedIntervCountCode = FLAGGED_INTERV_TOTAL_CNT.ToString();
            cmgDataHolding.FlaggedIntervStatusCode = FLAGGED_INTERV_STATUS_CODE;
            cmgDataHolding.FlaggedIntervReturn = FLAGGED_INTERV_RETURN_CODE;
            cmgDataHolding.FlaggedInterventionCategoryCode = intervCategoryCode;

            cmgDataHolding.FI_CARDIOVERSION_FLAG = FI_CARDIOVERSION_FLAG.ToString();
            cmgDataHolding.FI_CELL_SAVER_FLAG = FI_CELL_SAVER_FLAG.ToString();
            cmgDataHolding.FI_CHEMOTHERAPY_FLAG = FI_CHEMOTHERAPY_FLAG.ToString();
            cmgDataHolding.FI_DIALYSIS_FLAG = FI_DIALYSIS_FLAG.ToString();
            cmgDataHolding.FI_FEEDING_TUBE_FLAG = FI_FEEDING_TUBE_FLAG.ToString();
            cmgDataHolding.FI_HEART_RESUSCITATION_FLAG = FI_HEART_RESUSCITATION_FLAG.ToString();
            cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG = FI_MECH_VENTILATION_GE96_FLAG.ToString();
            cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG = FI_MECH_VENTILATION_LT96_FLAG.ToString();
            cmgDataHolding.FI_PARACENTESIS_FLAG = FI_PARACENTESIS_FLAG.ToString();
            cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG = FI_PARENTERAL_NUTRITION_FLAG.ToString();
            cmgDataHolding.FI_PLEUROCENTESIS_FLAG = FI_PLEUROCENTESIS_FLAG.ToString();
            cmgDataHolding.FI_RADIOTHERAPY_FLAG = FI_RADIOTHERAPY_FLAG.ToString();
            cmgDataHolding.FI_TRACHEOSTOMY_FLAG = FI_TRACHEOSTOMY_FLAG.ToString();
            cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG = FI_VASCULAR_ACCESS_DEVICE_FLAG.ToString();
            cmgDataHolding.FI_BIOPSY_FLAG = FI_BIOPSY_FLAG.ToString();
            cmgDataHolding.FI_ENDOSCOPY_FLAG = FI_ENDOSCOPY_FLAG.ToString();
            cmgDataHolding.FI_ECMO_FLAG = FI_ECMO_FLAG.ToString();

            // Slots 1 to 20 are written from indexes 0 to 19, so intervCodes must hold at least 20
            // entries. Entries blanked for status "A" are written back blank.
            for (int i = 1; i < 21; i++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[i - 1], i);
            }
        }

        ///<summary>
        /// This function checks and removes the duplicate entries in intervention array(after the calculation)
        ///</summary>
        private void RemoveDuplicateCode()
        {
            /* First Check through individual entry */
            for (int i = 0; i < 20; i++)
            {
                if (!String.IsNullOrEmpty(intervCategoryCode[i]))
                {
                    for (int j = i + 1; j < 20; j++)
                    {
                        if (!String.IsNullOrEmpty(intervCategoryCode[i]))
                        {
                            if (intervCategoryCode[i] == intervCategoryCode[j])
                            {
                                intervCategoryCode[j] = "";
                                for (int k = j + 1; k < 20; k++)
                                {
                                    /* copy the code over until it's blank */
                                    intervCategoryCode[k - 1] = intervCategoryCode[k];
                                    intervCategoryCode[k] = "";
                                }
                                j = j - 1;
                            }
                        }
                    }
                }
            }
        }

        ///<summary>
        /// This function is invoked if the calculation's precondition is failed. It adds the calculation errors message onto the
        /// cmgDataholding instance, so that the user can be notified (via the application UI) why the calculation failed.
        ///</summary>
        private void CalculationError(String CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        ///<summary>
        /// This is the main calculation.
        ///</summary>
        private void UC25()
        {
            UC27();
            // A CMG above 989 skips all category work. The status is forced to "8", and the count,
            // flags and return code keep the values UC27 reset. ToInt16 throws when the CMG text
            // is not numeric or is outside the Int16 range.
            if (System.Convert.ToInt16(cmgCode) > 989)
            {
                FLAGGED_INTERV_STATUS_CODE = "8";
            }
            else
            {
                if (!(String.IsNullOrEmpty(intervCodes[0]) && intervCodes[0] == "ZZZZZZZZZZ") || interventionCount > 0)
                {
                    for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
                    {
                        // An intervention with status "A" is blanked in intervCodes, not just
                        // skipped. The blanked array is what FinalizeRoutine writes back to the
                        // record.
                        if (intervStatus[i] == "A")
                        {
                            intervCodes[i] = "";
                            //Checking on the state of the last interventions to remove from this calculation if they have been added in the UI.
                        }
                        else
                        {
                            UC25_1(i); // do UC25.1 with each of the intervention codes
                        }
                    }

                    // Holding both ventilation categories keeps only the 96-and-over one. The
                    // under-96 flag can only have been set by adding "H" to intervCategoryCode in
                    // UC25_2, so an "H" entry is sure to exist and removing one entry keeps
                    // fi_count in step with the array.
                    if ((FI_MECH_VENTILATION_GE96_FLAG == 1) && (FI_MECH_VENTILATION_LT96_FLAG == 1))
                    {
                        FI_MECH_VENTILATION_LT96_FLAG = 0;
                        // Group 2 is cleared only when no other group-2 category (N, M, J, E) is
                        // flagged. Dropping "H" must not clear group 2 while another member still
                        // holds it.
                        if ((FI_VASCULAR_ACCESS_DEVICE_FLAG == 0) && (FI_TRACHEOSTOMY_FLAG == 0) && (FI_PARENTERAL_NUTRITION_FLAG == 0) && (FI_FEEDING_TUBE_FLAG == 0)) /* set flag */
                        {
                            flagged_interv_group_2 = 0;
                        }
                        // This removes the single "H" entry and shifts the later entries left by
                        // one, so the filled slots stay contiguous from index 0. Example: with A,
                        // H, G and fi_count 3, the array becomes A, G and fi_count becomes 2.
                        for (int i = 0; i < fi_count; i++)
                        {
                            if (intervCategoryCode[i] == "H")
                            {
                                intervCategoryCode[i] = "";
                                for (int j = (i + 1); j < fi_count; j++) /* clean up the category code array */
                                {
                                    intervCategoryCode[j - 1] = intervCategoryCode[j];
                                    intervCategoryCode[j] = "";
                                }
                                break;
                            }
                        }
                        fi_count = fi_count - 1;
                    }
                    // The count is taken after the ventilation adjustment so that a dropped "H" is
                    // not counted. UC85 may still reset it to 0 when no status row matches.
                    FLAGGED_INTERV_TOTAL_CNT = fi_count;
                    UC85();
                }
            }
        }

        ///<summary>
        /// This function does the initialization for the main calcualtion routine(in UC25)
        ///</summary>
        private void UC27()
        {
            // Every result is reset before the calculation, so the values a record gets do not
            // depend on field initializers alone.
            FLAGGED_INTERV_TOTAL_CNT = 0;
            FLAGGED_INTERV_RETURN_CODE = "00";
            FI_CARDIOVERSION_FLAG = 0;
            FI_CELL_SAVER_FLAG = 0;
            FI_CHEMOTHERAPY_FLAG = 0;
            FI_DIALYSIS_FLAG = 0;
            FI_FEEDING_TUBE_FLAG = 0;
            FI_HEART_RESUSCITATION_FLAG = 0;
            FI_MECH_VENTILATION_GE96_FLAG = 0;
            FI_MECH_VENTILATION_LT96_FLAG = 0;
            FI_PARACENTESIS_FLAG = 0;
            FI_PARENTERAL_NUTRITION_FLAG = 0;
            FI_PLEUROCENTESIS_FLAG = 0;
            FI_RADIOTHERAPY_FLAG = 0;
            FI_TRACHEOSTOMY_FLAG = 0;
            FI_VASCULAR_ACCESS_DEVICE_FLAG = 0;
            FI_BIOPSY_FLAG = 0;
            FI_ENDOSCOPY_FLAG = 0;
            FI_ECMO_FLAG = 0;
            FLAGGED_INTERV_STATUS_CODE = "0";
            flagged_interv_group_1 = 0;
            flagged_interv_group_2 = 0;
            flagged_interv_group_3 = 0;
        }

        ///<summary>
        /// This function is the subpart of UC25. It finds the Flagged Interv Category code and to continue down to UC25_2
        ///</summary>
        private void UC25_1(int i)
        {
            // These four arrays are indexed in parallel, so each must be at least as long as
            // intervCodes.
            intervCode = intervCodes[i];
            intervExt = intervExtents[i];
            intervLoc = intervLocations[i];
            intervStat = intervStatus[i];

            // An empty code or the all-Z code contributes nothing.
            if (String.IsNullOrEmpty(intervCode) || intervCode == "ZZZZZZZZZZ")
            {
            }
            else
            {
                // Interventions already flagged as CCI coded are left out here. This keeps them
                // from being counted twice.
                if (cmgDataHolding.GetCCI_Coded_Flag[i] == "Y")
                {
                    return; /* CCI Coded X Calc calculated this, so lets exit */
                }
                else
                {
                    // The lookup first tries the code with an empty extent. Only when that finds
                    // nothing does it retry with the record's extent. Only the first matching
                    // row's category is used.
                    DataView dv = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode, "", "", "");
                    if (dv.Count <= 0)
                    {
                        dv = cmgDataAccess.SearchFlaggedIntervAssign(grouperYear, classCode, intervCode, "", "", intervExt);
                    }
                    if (dv.Count > 0)
                    {
                        TEMP_FLAGGED_INTERV_CATEGORY_CODE = dv[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
                        UC25_2();
                    }
                }
            }
        }

        ///<summary>
        /// This function is the subpart of UC25_1. It checks the exclusion of categoryCode(computed in UC25_1), and continue to UC26, which finalizes
        /// the intervention related calculation.
        ///</summary>
        private void UC25_2()
        {
            // An excluded category for this CMG is not counted. It sets return code "35", and a
            // later valid intervention does not clear that code.
            DataView dv = cmgDataAccess.SearchFlaggedIntervExclusion(grouperYear, cmgCode, TEMP_FLAGGED_INTERV_CATEGORY_CODE);
            if (dv.Count > 0)
            {
                FLAGGED_INTERV_RETURN_CODE = "35";
            }
            else
            {
                FLAGGED_INTERV_CATEGORY_CODE = TEMP_FLAGGED_INTERV_CATEGORY_CODE;

                bool dup = false;

                // Only the first fi_count slots are searched, so each category is stored and
                // flagged at most once however many interventions map to it. fi_count is also the
                // next free slot. The array holds 20, so more than 20 distinct categories would
                // overflow it.
                for (int i = 0; i < fi_count; i++)
                {
                    if (intervCategoryCode[i] == FLAGGED_INTERV_CATEGORY_CODE)
                    {
                        dup = true;
                        break;
                    }
                }

                if (!dup)
                {
                    // UC26 runs only for a category that is new, so a repeated category never sets
                    // its flag or group twice.
                    intervCategoryCode[fi_count++] = FLAGGED_INTERV_CATEGORY_CODE;

                    UC26();
                }
            }
        }

        ///<summary>
        /// This function is not included in UC25_2. It is redundant code and is not included in calculation. 
        ///</summary>
        private void UC25_3()
        {
            if ((FI_MECH_VENTILATION_GE96_FLAG == 1) && (FI_MECH_VENTILATION_LT96_FLAG == 1))
            {
                FI_MECH_VENTILATION_LT96_FLAG = 0;
                fi_count = fi_count - 1;
                for (int i = 0; i < intervCategoryCode.Length; i++)
                {
                    if (intervCategoryCode[i] == "H")
                    {
                        intervCategoryCode[i] = null;
                    }
                }
                for (int i = 0; i < intervCategoryCode.Length - 1; i++)
                {
                    if (intervCategoryCode[i] == null)
                    {
                        for (int j = i; j < intervCategoryCode.Length - 1; j++)
                        {
                            int k = i;
                            for (; k < intervCategoryCode.Length - 2; k++)
                            {
                                intervCategoryCode[k] = intervCategoryCode[k + 1];
                            }
                            intervCategoryCode[k] = null;
                            if (intervCategoryCode[i] != null) { break; }
                        }
                    }
                }
            }
        }


        ///<summary>
        /// This function finalizes the Flagged Intervention calculation and validates the outcome of FI calculation.
        ///</summary>
        private void UC26()
        {
            switch (FLAGGED_INTERV_CATEGORY_CODE)
            {
                case "A":
                    FI_CARDIOVERSION_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "B":
                    FI_CELL_SAVER_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "C":
                    FI_CHEMOTHERAPY_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "D":
                    FI_DIALYSIS_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "E":
                    FI_FEEDING_TUBE_FLAG = 1;
                    flagged_interv_group_2 = 1;
                    break;
                case "F":
                    FI_HEART_RESUSCITATION_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "G":
                    FI_MECH_VENTILATION_GE96_FLAG = 1;
                    flagged_interv_group_1 = 1;
                    break;
                case "H":
                    FI_MECH_VENTILATION_LT96_FLAG = 1;
                    flagged_interv_group_2 = 1;
                    break;
                case "I":
                    FI_PARACENTESIS_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "J":
                    FI_PARENTERAL_NUTRITION_FLAG = 1;
                    flagged_interv_group_2 = 1;
                    break;
                case "K":
                    FI_PLEUROCENTESIS_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "L":
                    FI_RADIOTHERAPY_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "M":
                    FI_TRACHEOSTOMY_FLAG = 1;
                    flagged_interv_group_2 = 1;
                    break;
                case "N":
                    FI_VASCULAR_ACCESS_DEVICE_FLAG = 1;
                    flagged_interv_group_2 = 1;
                    break;
                case "O":
                    FI_BIOPSY_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "P":
                    FI_ENDOSCOPY_FLAG = 1;
                    flagged_interv_group_3 = 1;
                    break;
                case "Q":
                    FI_ECMO_FLAG = 1;
                    flagged_interv_group_1 = 1;
                    break;
                // An unknown category sets return code "36" and status "8". The entry has already
                // been stored and counted, and UC25 sets the total from fi_count after this, so
                // the zero assigned here does not last.
                default:
                    FLAGGED_INTERV_RETURN_CODE = "36";
                    FLAGGED_INTERV_TOTAL_CNT = 0;
                    FLAGGED_INTERV_STATUS_CODE = "8";
                    break;
            }
        }

        ///<summary>
        /// This function sets Flagged Intervention status code. This completes main calculation routine for Flagged Intervention calculation.
        ///</summary>
        private void UC85()
        {
            // The status code is looked up from the three group indicators, each 0 or 1, for the
            // grouper year. When no row matches, the count is zeroed and return code "37" is set,
            // while the status keeps its earlier value.
            DataView dv = cmgDataAccess.SearchFlaggedInterventionStatus(grouperYear, flagged_interv_group_1, flagged_interv_group_2, flagged_interv_group_3);
            if (dv.Count > 0)
            {
                FLAGGED_INTERV_STATUS_CODE = dv[0]["flagged_interv_status_code"].ToString();
            }
            else
            {
                FLAGGED_INTERV_TOTAL_CNT = 0;
                FLAGGED_INTERV_RETURN_CODE = "37";
            }
        }
    }
}
