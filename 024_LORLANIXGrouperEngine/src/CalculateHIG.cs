/*
 * Computes a grouping code, HIG_ELOS_DAYS, HIG_WEIGHT, trim days and an atypical code for one
 * record held in a shared GlobalDataHolding, using lookup tables queried through MainDataAccess by
 * grouper year. The constructor does all the work. For province "5" and institution type "1" it
 * cleans the record's arrays, walks up to four split codes from the branch logic table to pick the
 * code, then builds days and weight by adding factor rows for age, maternal age, SCU, home care,
 * OOH, event counts and flagged interventions. After that it adjusts weight for atypical cases.
 * The steps share private fields and must run in the order UC1 and UC34 give; IsExit stops later
 * steps once one has set a terminal code. SaveData formats the results back into the holder for
 * every record.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// An instance is used once. The constructor runs the whole calculation, and results are read
    /// back from the GlobalDataHolding passed in.
    /// </summary>
    class CalculateHIG
    {
        MainDataAccess higDataAccess;
        GlobalDataHolding higDataHolding;

        /// <summary>
        /// Stays empty when the province and institution gate fails, so SaveData writes "" and
        /// skips the description lookup.
        /// </summary>
        private string HIG_CODE = "";
        private int TOTAL_LOS_DAYS = 0;
        private int NUMBER_OF_SPLITS = 0;

        private string[] diagCodes;
        private string[] diagTypes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervOOH;
        private string[] intervEpisode;
        private string[] intervAnaestTech;
        private string[] scuNumber;

        /// <summary>
        /// Records split-stage lookup failures: "91" when no branch logic row exists, "90" when a
        /// split code has no split row, and "92" when no assign row matches.
        /// </summary>
        private string HIG_RETURN_CODE;
        private int number_of_intervention;
        private int number_of_diagnosis;

        /// <summary>
        /// Split codes loaded by UC2 from the branch logic row. "000" marks an unused slot.
        /// </summary>
        private string HIG_SPLIT1_CODE = "000";
        private string HIG_SPLIT2_CODE = "000";
        private string HIG_SPLIT3_CODE = "000";
        private string HIG_SPLIT4_CODE = "000";

        private decimal HIG_LS_TRIM_DAYS = 0;
        private decimal HIG_SS_TRIM_DAYS = 0;
        private decimal HIG_ELOS_DAYS = 0;
        private decimal HIG_WEIGHT = 0;
        private decimal HIG_PERDIEM = 0;

        /// <summary>
        /// Split codes that actually matched the record, set through SetHIG_SplitCode. Slots that
        /// did not match stay "000", and all four are passed to HBAM_HIG_Assign.
        /// </summary>
        string hig_split1; 
        string hig_split2; 
        string hig_split3; 
        string hig_split4;

        private int HIG_SCU_FLAG = 0;
        private int palliative_care_flag = 0;
        private int HIG_HOMECARE_FLAG = 0;
        private int HIG_MATERNAL_AGE_FLAG = 0;
        private int HIG_OOH_FLAG = 0;
        private int HIG_FI_TOTAL_CNT = 0;

        /// <summary>
        /// Set to a two-digit failure code (93 to 98) when a factor or percentile lookup finds no
        /// row.
        /// </summary>
        string HIG_ELOS_WEIGHT_RETURN_CODE = "00";
        string HIG_AGE_CATEGORY_CODE = "";
        string HIG_ATYPICAL_CODE = "";

        /// <summary>
        /// Loaded by UC28 from the base row. The hig_base_* values keep the unadjusted numbers,
        /// while the factor groups below are added by UC21, UC23 and UC22 when their conditions
        /// hold.
        /// </summary>
        decimal hig_ls_addition;
        decimal hig_base_elos;
        decimal hig_base_weight;
        decimal hig_base_perdiem;
        /// <summary>
        /// hig_perdiem and hig_outlier_perdiem collect each step's pd and opd factors. They are
        /// read only by UC30 and UC18 when the final weight is built.
        /// </summary>
        decimal hig_perdiem;
        decimal hig_base_outlier_perdiem;
        decimal hig_outlier_perdiem;
        decimal hig_base_ss_weight;
        decimal hig_base_ss_perdiem;

        decimal hig_maternal_age_elos_factor;
        decimal hig_maternal_age_weight_factor;
        decimal hig_maternal_age_pd_factor;
        decimal hig_maternal_age_opd_factor;

        decimal hig_homecare_elos_factor;
        decimal hig_homecare_weight_factor;
        decimal hig_homecare_pd_factor;
        decimal hig_homecare_opd_factor;

        decimal hig_scu_elos_factor;
        decimal hig_scu_weight_factor;
        decimal hig_scu_pd_factor;
        decimal hig_scu_opd_factor;
        
        /// <summary>
        /// Set by any step that fixes a terminal result. UC34 then skips every later step, though
        /// the rounding and the 500 cap still run.
        /// </summary>
        bool IsExit = false;

        /// <summary>
        /// Filled by UC17 from the percentile row for the current atypical code. UC30 and UC18
        /// choose their band from these values.
        /// </summary>
        decimal HIG_LOS_PERCENTILE_10 = 0;
        decimal HIG_LOS_PERCENTILE_10_PD = 0;
        decimal HIG_LOS_PERCENTILE_25 = 0;
        decimal HIG_LOS_PERCENTILE_25_PD = 0;
        decimal HIG_LOS_PERCENTILE_75 = 0;
        decimal HIG_LOS_PERCENTILE_75_OPD = 0;
        decimal HIG_LOS_PERCENTILE_90 = 0;
        decimal HIG_LOS_PERCENTILE_90_OPD = 0;
        decimal HIG_LOS_PERCENTILE_95 = 0;
        decimal HIG_LOS_PERCENTILE_95_OPD = 0;
        decimal HIG_ATYPICAL_FACTOR = 0;

        /// <summary>
        /// Callers must fill dh1 before constructing, because UC1 runs the full calculation and
        /// SaveData writes into dh1 here.
        /// </summary>
        public CalculateHIG(MainDataAccess da1, GlobalDataHolding dh1)
        {
            higDataAccess = da1;
            higDataHolding = dh1;

            UC1();
        }

        /// <summary>
        /// Only province "5" with institution type "1" is calculated. SaveData runs for every
        /// record and writes the field defaults when the gate fails.
        /// </summary>
        private void UC1()
        {
            if ((higDataHolding.Province == "5") && (higDataHolding.InstType == "1"))
            {
                UC4();
                UC34();                
            }

            SaveData();

        }

        /// <summary>
        /// Negative days and weight are clamped to 0 before formatting. Example: days 7.4 becomes
        /// "7.4" and then "007.4"; weight 1.2345 becomes "0001.2345". PadLeft only adds characters,
        /// so wider values are written in full.
        /// </summary>
        private void SaveData()
        {            

            higDataHolding.HIG_Code = HIG_CODE;
            higDataHolding.HIG_Code_Description = GetHIGDescription();

            if (HIG_ELOS_DAYS < 0)
                HIG_ELOS_DAYS = 0;
            higDataHolding.HIG_ELOS = HIG_ELOS_DAYS.ToString("0.0").PadLeft(5, '0').ToString();

            if (HIG_WEIGHT < 0)                
                HIG_WEIGHT = 0;
            higDataHolding.HIG_Weight = HIG_WEIGHT.ToString("0.0000").PadLeft(9, '0').ToString();

            higDataHolding.HIG_SCU_Flag = HIG_SCU_FLAG.ToString();
            higDataHolding.HIG_Palliative_Care_Flag = palliative_care_flag.ToString();
            higDataHolding.HIG_HomeCare_Flag = HIG_HOMECARE_FLAG.ToString();
            higDataHolding.HIG_Maternal_Age_Flag = HIG_MATERNAL_AGE_FLAG.ToString();
            higDataHolding.HIG_OOH_Flag = HIG_OOH_FLAG.ToString();
            // Pads the flagged-intervention count to two digits, so 3 becomes "03".
            higDataHolding.HIG_FI_Total_Count = HIG_FI_TOTAL_CNT.ToString().PadLeft(2, '0');
            higDataHolding.HIG_Age_Category = HIG_AGE_CATEGORY_CODE.ToString();
            higDataHolding.HIG_Atypical_Code = HIG_ATYPICAL_CODE;
            higDataHolding.HIG_LongStay_Trim_Days = HIG_LS_TRIM_DAYS.ToString("0.0").PadLeft(5, '0').ToString();
            // HIG_SS_TRIM_DAYS holds an integer parsed in UC28, so the default ToString gives, for
            // example, "3", which pads to "03".
            higDataHolding.HIG_ShortStay_Trim_Days = HIG_SS_TRIM_DAYS.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Returns "" when the code is blank or the lookup finds no row. Otherwise it returns the
        /// first row's long description.
        /// </summary>
        private string GetHIGDescription()
        {
            string HIGDescription = "";
            if (HIG_CODE.Trim().Length > 0)
            {
                DataView dv = higDataAccess.HBAM_HIG_Get_Description(higDataHolding.GrouperYear, HIG_CODE);
                if (dv.Count > 0)
                {
                    HIGDescription = dv[0]["hig_long_e_desc"].ToString();
                }
            }
            return HIGDescription;
        }
        /// <summary>
        /// Order matters: UC6 cleans the arrays and sets the length of stay, UC9 decides which
        /// splits match, and UC8 turns the matched splits into the final code.
        /// </summary>
        private void UC4()
        {
            UC6();
            UC9();
            UC8();
        }

        /// <summary>
        /// Takes the holder's array references and replaces null entries with "", so later
        /// comparisons, Trim and ToUpper calls do not hit null. It also counts interventions and
        /// distinct diagnoses and parses the length of stay.
        /// </summary>
        private void UC6()
        {
            int arrayCount;
            int index;
            string PreEpisode;

            diagCodes = higDataHolding.GetDiagnosisCodes;
            diagTypes = higDataHolding.GetDiagnosisTypes;
            intervCodes = higDataHolding.GetinterventionCodes;
            intervExtent = higDataHolding.GetIntervExtCodes;
            intervLocation = higDataHolding.GetIntervLocCodes;
            intervStatus = higDataHolding.GetIntervStatusCodes;
            intervOOH = higDataHolding.GetIntervOOHCodes;
            intervEpisode = higDataHolding.GetInterventionEpisode;
            intervAnaestTech = higDataHolding.GetIntervAnestCodes;
            scuNumber = higDataHolding.GetSCUNumber;

            HIG_CODE = higDataHolding.CMGValue;
            HIG_RETURN_CODE = "00";

            //计算干预数目
            arrayCount = 0;
            // Counts interventions with a non-blank code. The status, location, extent and OOH
            // arrays are indexed with the same i, so each must be at least as long as intervCodes.
            for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(intervCodes[i]))
                    intervCodes[i] = "";
                else { 
                    if (intervCodes[i].Trim().Length > 0)
                        arrayCount++;
                }

                if (String.IsNullOrEmpty(intervStatus[i]))
                    intervStatus[i] = "";
                if (String.IsNullOrEmpty(intervLocation[i]))
                    intervLocation[i] = "";
                if (String.IsNullOrEmpty(intervExtent[i]))
                    intervExtent[i] = "";
                if (String.IsNullOrEmpty(intervOOH[i]))
                    intervOOH[i] = "";                
            }
            number_of_intervention = arrayCount;

            index = 0;
            PreEpisode = "0";
            // Spreads an OOH "Y" through its episode. After an entry marked "Y", later entries in
            // the same episode that have a code are also marked "Y". Example: episodes 1,1,2 with
            // OOH "Y","","" turn index 1 into "Y" and leave index 2. PreEpisode starts at "0", so
            // a coded entry with episode "0" is marked before any "Y" is seen. The loop always
            // covers 20 entries.
            for (int i = 0; i < (int)20; i++)
            {
                if (String.IsNullOrEmpty(intervOOH[i]))
                    intervOOH[i] = "";
                if (intervOOH[i].ToUpper() == "Y")
                    PreEpisode = intervEpisode[i];
                else
                {
                    if ((PreEpisode == intervEpisode[i]) && !String.IsNullOrEmpty(intervCodes[i]))
                        intervOOH[i] = "Y";
                }
            }

            //计算诊断数目
            arrayCount = 0;
            // Blanks any diagnosis that repeats an earlier one, so only the first copy is counted
            // and seen by later steps. Example: A, B, A leaves A, B, "" with a count of 2.
            for (int i = 0; i <= diagCodes.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(diagCodes[i]))
                    diagCodes[i] = "";
                else { 
                    if (diagCodes[i].Trim().Length > 0)
                        for (int j = 0; j < i; j++)
                        {
                            if (diagCodes[i] == diagCodes[j])
                            {
                                diagCodes[i] = "";
                                break;
                            }
                        }
                        if (diagCodes[i].Trim().Length > 0)
                            arrayCount++;
                }
            }
            number_of_diagnosis = arrayCount;

            hig_split1 = "000";
            hig_split2 = "000";
            hig_split3 = "000";
            hig_split4 = "000";

            // int.Parse throws for a null or non-numeric length of stay, so this value must be a
            // whole number.
            TOTAL_LOS_DAYS = int.Parse(higDataHolding.LengthOfStay);
        }
        
        /// <summary>
        /// Checks each configured split in order and sends it to a matcher by type: "I" for
        /// interventions, "U" or "S" for diagnoses, "C" for comorbidity. Any other type matches
        /// nothing. A split with no split row sets "90" and stops the remaining splits, but splits
        /// already matched are kept.
        /// </summary>
        private void UC9()
        {
            DataView tempDV;
            string slipCode = "";
            UC2();
            
            if (NUMBER_OF_SPLITS == 0)
                return;

            for (int i = 1; i <= NUMBER_OF_SPLITS; i++)
            {
                switch (i)
                {
                    case 1:
                        slipCode = HIG_SPLIT1_CODE;
                        break;
                    case 2:
                        slipCode = HIG_SPLIT2_CODE;
                        break;
                    case 3:
                        slipCode = HIG_SPLIT3_CODE;
                        break;
                    case 4:
                        slipCode = HIG_SPLIT4_CODE;
                        break;
                    default:
                        slipCode = "";
                        break;                
                }

                tempDV = higDataAccess.HBAM_HIG_Split(higDataHolding.GrouperYear, slipCode);
                if (tempDV.Count > 0)
                {
                    if (tempDV[0]["hig_split_type_code"].ToString() == "I")
                        UC3(slipCode, i);
                    else
                        if (tempDV[0]["hig_split_type_code"].ToString() == "U" || tempDV[0]["hig_split_type_code"].ToString() == "S")
                            UC5(slipCode, i, tempDV[0]["hig_split_type_code"].ToString());
                    else
                        if (tempDV[0]["hig_split_type_code"].ToString() == "C")
                            UC7(slipCode, i);                
                }
                else
                {
                    HIG_RETURN_CODE = "90";
                    return;                    
                }
            }
        }

        /// <summary>
        /// Counts the leading split codes that are not "000". The first "000" ends the count, so in
        /// 101, 000, 203 only one split is used. When no row exists, the split fields keep their
        /// earlier values and the count stays 0.
        /// </summary>
        private void UC2()
        {
            NUMBER_OF_SPLITS = 0;
            DataView branchLogicSlipDV = higDataAccess.HBAM_HIG_Branch_Logic(higDataHolding.GrouperYear, higDataHolding.CMGValue);

            if (branchLogicSlipDV.Count > 0)
            {
                HIG_SPLIT1_CODE = branchLogicSlipDV[0]["hig_split1_code"].ToString();
                HIG_SPLIT2_CODE = branchLogicSlipDV[0]["hig_split2_code"].ToString();
                HIG_SPLIT3_CODE = branchLogicSlipDV[0]["hig_split3_code"].ToString();
                HIG_SPLIT4_CODE = branchLogicSlipDV[0]["hig_split4_code"].ToString();

                if (HIG_SPLIT1_CODE != "000")
                {
                    NUMBER_OF_SPLITS = NUMBER_OF_SPLITS + 1;
                    if (HIG_SPLIT2_CODE != "000")
                    {
                        NUMBER_OF_SPLITS = NUMBER_OF_SPLITS + 1;
                        if (HIG_SPLIT3_CODE != "000")
                        {
                            NUMBER_OF_SPLITS = NUMBER_OF_SPLITS + 1;
                            if (HIG_SPLIT4_CODE != "000")
                            {
                                NUMBER_OF_SPLITS = NUMBER_OF_SPLITS + 1;
                            }
                        }
                    }
                }
            }
            else { 
                HIG_RETURN_CODE = "91";           
            }
        }

        /// <summary>
        /// Marks the split on the first of the 20 interventions whose status is not "A" and whose
        /// code is listed for this split. Blank codes are skipped.
        /// </summary>
        private void UC3(string SlipCode, int split_count)
        {
            DataView tempDV;
            string IORLocCode;
            string IORStatusCode;
            string IORCode;

            for (int i = 0; i < (int)20; i++)
            {
                IORCode = intervCodes[i];
                IORStatusCode = intervStatus[i];
                IORLocCode = intervLocation[i];

                if (String.IsNullOrEmpty(intervCodes[i]))
                    continue;

                if (IORStatusCode != "A")
                {

                    tempDV = higDataAccess.HBAM_HIG_Split_Intervention(higDataHolding.GrouperYear, "0", SlipCode, IORCode);
                    if (tempDV.Count > 0)
                    {
                        SetHIG_SplitCode(SlipCode, split_count);                        
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Stores the code in the slot for positions 1 to 4. Any other position changes nothing.
        /// </summary>
        private void SetHIG_SplitCode(string SlipCode, int split_count)
        {
            if (split_count == 1)
                hig_split1 = SlipCode;
            else if (split_count == 2)
                hig_split2 = SlipCode;
            else if (split_count == 3)
                hig_split3 = SlipCode;
            else if (split_count == 4)
                hig_split4 = SlipCode;
        }

        /// <summary>
        /// Type "U" checks only the holder's DiagnosisCode. Type "S" scans diagnosis entries 1 to
        /// 24, skipping index 0, and considers only types 1, 2, W, X and Y. The first listed code
        /// marks the split.
        /// </summary>
        private void UC5(string SlipCode, int split_count, string SlitpType)
        {
            DataView tempDV;
            string dmaipDiagCode;
            string dmaipDiagType;

            if (SlitpType == "U")
            {
                dmaipDiagCode = higDataHolding.DiagnosisCode;
                tempDV = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear, "0", SlipCode, dmaipDiagCode);
                if (tempDV.Count > 0)
                {                    
                    SetHIG_SplitCode(SlipCode, split_count);
                }
                return;

            }

            for (int i = 1; i < (int)25; i++)
            {
                dmaipDiagCode = diagCodes[i];
                dmaipDiagType = diagTypes[i];
                if ("12WXY".IndexOf(dmaipDiagType) >= 0)
                {
                    tempDV = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear, "0", SlipCode, dmaipDiagCode);
                    if (tempDV.Count > 0)
                    {                        
                        SetHIG_SplitCode(SlipCode, split_count);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Comorbidity level "0" or "8" marks the split. Any other level leaves it at "000".
        /// </summary>
        private void UC7(string SlipCode, int split_count)
        {
            if ((higDataHolding.Comorbidity_Level == "0") || (higDataHolding.Comorbidity_Level == "8"))
                SetHIG_SplitCode(SlipCode, split_count);
        }

        /// <summary>
        /// Looks up the final code from the CMG and all four split slots. When no row matches, it
        /// sets "92" and keeps the CMG value as the code.
        /// </summary>
        private void UC8()
        {
            DataView tempDV = higDataAccess.HBAM_HIG_Assign(higDataHolding.GrouperYear, higDataHolding.CMGValue, hig_split1, hig_split2, hig_split3, hig_split4);

            if (tempDV.Count > 0)
                HIG_CODE = tempDV[0]["hig_code"].ToString();
            else
            {
                HIG_RETURN_CODE = "92";
                HIG_CODE = higDataHolding.CMGValue;
            }
        }

        /// <summary>
        /// Each adjustment adds onto HIG_ELOS_DAYS before UC38 uses it for the long-stay trim. Days
        /// are rounded to one decimal before UC13, so outlier days use the rounded figure. The SCU
        /// step depends on HIG_SCU_FLAG, which is set inside UC36.
        /// </summary>
        private void UC34()
        {
            UC33();
            UC35();
            if (!IsExit) UC36();
            if (!IsExit) UC37();
            if (!IsExit) UC21();
            if (!IsExit) UC27();
            if (!IsExit && HIG_SCU_FLAG == 1) UC23();
            if (!IsExit) UC22();
            if (!IsExit) UC26();
            if (!IsExit) UC11();
            if (!IsExit) UC10();
            if (!IsExit) UC38();

            HIG_ELOS_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS, 1);

            if (!IsExit) UC13();

            HIG_WEIGHT = higDataAccess.ROUND(HIG_WEIGHT, 4);

            // Caps weight at 500 after rounding to four decimals.
            if (HIG_WEIGHT > 500) {
                HIG_WEIGHT = 500;
            }
        }

        /// <summary>
        /// Resets the outputs, then maps age categories A, B and C to F and G to H before the age
        /// table lookup. The atypical code starts from the holder's IP_RIW_ATypical_Code.
        /// </summary>
        private void UC33()
        {
            HIG_ELOS_DAYS = 0;
            HIG_PERDIEM = 0;
            HIG_WEIGHT = 0;
            HIG_SS_TRIM_DAYS = 0;
            HIG_ELOS_WEIGHT_RETURN_CODE = "00";

            HIG_SCU_FLAG = 0;
            palliative_care_flag = 0;
            HIG_HOMECARE_FLAG = 0;
            HIG_MATERNAL_AGE_FLAG = 0;
            HIG_OOH_FLAG = 0;

            HIG_AGE_CATEGORY_CODE = higDataHolding.AgeCategoryCode;
            HIG_ATYPICAL_CODE = higDataHolding.IP_RIW_ATypical_Code;

            if ((HIG_AGE_CATEGORY_CODE == "A") || (HIG_AGE_CATEGORY_CODE == "B") || (HIG_AGE_CATEGORY_CODE == "C"))
                HIG_AGE_CATEGORY_CODE = "F";
            else if (HIG_AGE_CATEGORY_CODE == "G")
                HIG_AGE_CATEGORY_CODE = "H";
        }

        /// <summary>
        /// Entry code "S" or discharge "08" ends with trim 998 and code "98". A length of stay
        /// outside 0 to 99999 ends with code "97". Days and weight stay 0 because later steps are
        /// skipped.
        /// </summary>
        private void UC35()
        {
            if (higDataHolding.EntryCode == "S")
            {
                HIG_LS_TRIM_DAYS = 998;
                HIG_ATYPICAL_CODE = "98";
                IsExit = true;
            }
            else if (higDataHolding.DischargeDisp == "08")
            {
                HIG_LS_TRIM_DAYS = 998;
                HIG_ATYPICAL_CODE = "98";
                IsExit = true;
            }
            else if (!String.IsNullOrEmpty(higDataHolding.LengthOfStay))
            {
                if ((TOTAL_LOS_DAYS < 0) || (TOTAL_LOS_DAYS > 99999))
                {
                    HIG_LS_TRIM_DAYS = 998;
                    HIG_ATYPICAL_CODE = "97";
                    IsExit = true;
                }
            }
        }
        /// <summary>
        /// Unless the code is "08", sets the SCU and palliative flags. Discharge "07" without
        /// palliative care then remaps 04→00, 07→01, 14→10 and 17→11. The base row is loaded even
        /// for "08" because UC37 needs HIG_PERDIEM. A missing base row ends with "94".
        /// </summary>
        private void UC36()
        {
            HIG_ELOS_WEIGHT_RETURN_CODE = "00";

            if (HIG_ATYPICAL_CODE != "08")
            {
                UC29();
                UC20();

                if ((higDataHolding.DischargeDisp == "07") && (palliative_care_flag == 0))
                    switch (HIG_ATYPICAL_CODE)
                    {
                        case "04":
                            HIG_ATYPICAL_CODE = "00";
                            break;
                        case "07":
                            HIG_ATYPICAL_CODE = "01";
                            break;
                        case "14":
                            HIG_ATYPICAL_CODE = "10";
                            break;
                        case "17":
                            HIG_ATYPICAL_CODE = "11";
                            break;
                    }
            }

            DataView higBaseElosWeightDV = higDataAccess.HBAM_HIG_Base_Elos_Weight(higDataHolding.GrouperYear, HIG_CODE);
            if (higBaseElosWeightDV.Count == 0)
            {
                IsExit = true;
                HIG_ELOS_WEIGHT_RETURN_CODE = "94";
                UC16();
            }
            else
            {
                UC28(higBaseElosWeightDV);

                // Short stay: stay ≤ HIG_SS_TRIM_DAYS, the holder's original code (not the
                // remapped one) is "00", discharge is not "07", no ventilation or vascular flag,
                // and no SCU. Example: trim 2 with stay 2 gives "09".
                if (TOTAL_LOS_DAYS <= HIG_SS_TRIM_DAYS)
                {
                    if (higDataHolding.IP_RIW_ATypical_Code == "00")
                    {
                        if ((higDataHolding.DischargeDisp != "07") && (higDataHolding.FI_MECH_VENTILATION_GE96_FLAG != "1") && (higDataHolding.FI_MECH_VENTILATION_LT96_FLAG != "1") && (higDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG != "1") && (HIG_SCU_FLAG != 1))
                        {
                            HIG_ATYPICAL_CODE = "09";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flag when any SCU number is between 10 and 80 inclusive. int.Parse throws on a
        /// non-numeric entry.
        /// </summary>
        private void UC29()
        {
            for (int i = 0; i < scuNumber.Length; i++)
            {
                if (!String.IsNullOrEmpty(scuNumber[i]))
                {
                    if ((int.Parse(scuNumber[i]) >= 10) && (int.Parse(scuNumber[i]) <= 80))
                    {
                        HIG_SCU_FLAG = 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks at the deduplicated diagnosis codes, so one "Z515" anywhere sets the flag.
        /// </summary>
        private void UC20()
        {
            for (int i = 0; i < diagCodes.Length; i++)
            {
                if (!String.IsNullOrEmpty(diagCodes[i]))
                {
                    if (diagCodes[i] == "Z515")
                        palliative_care_flag = 1;
                }
            }
        }

        /// <summary>
        /// Parses the short-stay trim with int.Parse, so a non-integer there throws. Every other
        /// field goes through ConvertToDecimal and falls back to 0. Days, weight and both per-diem
        /// accumulators start at the base values.
        /// </summary>
        private void UC28(DataView tempDV)
        {
            HIG_SS_TRIM_DAYS = int.Parse(tempDV[0]["hig_ss_trim_days"].ToString());

            hig_ls_addition = ConvertToDecimal(tempDV[0]["hig_ls_addition"].ToString());

            hig_base_elos = ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());
            HIG_ELOS_DAYS = ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());

            hig_base_weight = ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());
            HIG_WEIGHT = ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());

            hig_base_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
            hig_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
            HIG_PERDIEM = hig_perdiem;

            hig_base_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());
            hig_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());

            hig_base_ss_weight = ConvertToDecimal(tempDV[0]["hig_base_ss_weight"].ToString());
            hig_base_ss_perdiem = ConvertToDecimal(tempDV[0]["hig_base_ss_perdiem"].ToString());

            hig_maternal_age_elos_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_elos_factor"].ToString());
            hig_maternal_age_weight_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_weight_factor"].ToString());
            hig_maternal_age_pd_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_pd_factor"].ToString());
            hig_maternal_age_opd_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_opd_factor"].ToString());

            hig_homecare_elos_factor = ConvertToDecimal(tempDV[0]["hig_homecare_elos_factor"].ToString());
            hig_homecare_weight_factor = ConvertToDecimal(tempDV[0]["hig_homecare_weight_factor"].ToString());
            hig_homecare_pd_factor = ConvertToDecimal(tempDV[0]["hig_homecare_pd_factor"].ToString());
            hig_homecare_opd_factor = ConvertToDecimal(tempDV[0]["hig_homecare_opd_factor"].ToString());

            hig_scu_elos_factor = ConvertToDecimal(tempDV[0]["hig_scu_elos_factor"].ToString());
            hig_scu_weight_factor = ConvertToDecimal(tempDV[0]["hig_scu_weight_factor"].ToString());
            hig_scu_pd_factor = ConvertToDecimal(tempDV[0]["hig_scu_pd_factor"].ToString());
            hig_scu_opd_factor = ConvertToDecimal(tempDV[0]["hig_scu_opd_factor"].ToString());

        }

        /// <summary>
        /// Zeroes days, per diem and weight, and sets trim 999 and code "99". Callers set IsExit
        /// themselves.
        /// </summary>
        private void UC16()
        {
            HIG_ELOS_DAYS = 0;
            HIG_PERDIEM = 0;
            HIG_LS_TRIM_DAYS = 999;
            HIG_WEIGHT = 0;
            HIG_ATYPICAL_CODE = "99";
        }

        /// <summary>
        /// For code "08", weight is the base per diem from UC28 (HIG_PERDIEM, not the adjusted
        /// hig_perdiem) times the stay, capped at 4 days. Example: 0.25 per day over a 10-day stay
        /// gives 0.25×4 = 1.0.
        /// </summary>
        private void UC37()
        {
            if (HIG_ATYPICAL_CODE == "08")
            {
                HIG_WEIGHT = HIG_PERDIEM * Math.Min(TOTAL_LOS_DAYS, 4);
                HIG_LS_TRIM_DAYS = 998;

                HIG_ELOS_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS, 1);
                HIG_WEIGHT = higDataAccess.ROUND(HIG_WEIGHT, 4);

                if (HIG_WEIGHT > 500)
                {
                    HIG_WEIGHT = 500;
                }

                IsExit = true;
            }
        }
        /// <summary>
        /// Applies only when MCC is "13", the age code is "Y" and the age in units is at least 40.
        /// </summary>
        private void UC21()
        {
            if ((higDataHolding.MCCValue != "13") || (higDataHolding.AgeCode != "Y") || (higDataHolding.AgeUnits < 40))
                return;

            HIG_MATERNAL_AGE_FLAG = 1;
            HIG_ELOS_DAYS = HIG_ELOS_DAYS + hig_maternal_age_elos_factor;
            HIG_WEIGHT = HIG_WEIGHT + hig_maternal_age_weight_factor;
            hig_perdiem = hig_perdiem + hig_maternal_age_pd_factor;
            hig_outlier_perdiem = hig_outlier_perdiem + hig_maternal_age_opd_factor;

        }

        /// <summary>
        /// An age factor row is required. If none exists, the record ends with "98" and zeroed
        /// values.
        /// </summary>
        private void UC27()
        {
            decimal age_elos_factor;
            decimal age_weight_factor;
            decimal age_pd_factor;
            decimal age_opd_factor;

            DataView tempDV = higDataAccess.HBAM_HIG_Age_Elos_Weight(higDataHolding.GrouperYear, HIG_CODE, HIG_AGE_CATEGORY_CODE);

            if (tempDV.Count == 0)
            {
                HIG_ELOS_WEIGHT_RETURN_CODE = "98";
                IsExit = true;
                UC16();
            }
            else
            {
                age_elos_factor = ConvertToDecimal(tempDV[0]["hig_age_elos_factor"].ToString());
                age_weight_factor = ConvertToDecimal(tempDV[0]["hig_age_weight_factor"].ToString());
                age_pd_factor = ConvertToDecimal(tempDV[0]["hig_age_pd_factor"].ToString());
                age_opd_factor = ConvertToDecimal(tempDV[0]["hig_age_opd_factor"].ToString());

                HIG_ELOS_DAYS = HIG_ELOS_DAYS + age_elos_factor;
                HIG_WEIGHT = HIG_WEIGHT + age_weight_factor;
                hig_perdiem = hig_perdiem + age_pd_factor;
                hig_outlier_perdiem = hig_outlier_perdiem + age_opd_factor;
            }
        }

        /// <summary>
        /// Called only when UC29 set HIG_SCU_FLAG.
        /// </summary>
        private void UC23()
        {
            HIG_ELOS_DAYS = HIG_ELOS_DAYS + hig_scu_elos_factor;
            HIG_WEIGHT = HIG_WEIGHT + hig_scu_weight_factor;
            hig_perdiem = hig_perdiem + hig_scu_pd_factor;
            hig_outlier_perdiem = hig_outlier_perdiem + hig_scu_opd_factor;
        }
        /// <summary>
        /// Both the outer and inner tests must pass. Example: discharge "05" with transfer "8"
        /// qualifies, while discharge "04" with transfer "3" does not.
        /// </summary>
        private void UC22()
        {
            if ((higDataHolding.DischargeDisp == "04") || (higDataHolding.TransferToType == "8"))
            {
                if (((higDataHolding.DischargeDisp == "04") || (higDataHolding.DischargeDisp == "05")) && ((higDataHolding.TransferToType == "8") || (higDataHolding.TransferToType.Trim() == "")))
                {
                    HIG_HOMECARE_FLAG = 1;

                    HIG_ELOS_DAYS = HIG_ELOS_DAYS + hig_homecare_elos_factor;
                    HIG_WEIGHT = HIG_WEIGHT + hig_homecare_weight_factor;
                    hig_perdiem = hig_perdiem + hig_homecare_pd_factor;
                    hig_outlier_perdiem = hig_outlier_perdiem + hig_homecare_opd_factor;
                }
            }
        }

        /// <summary>
        /// With OOHCount "1" the flag is set first. Any coded intervention not marked "Y" that is
        /// listed in the OOH assign table for this code clears the flag and skips the factors. A
        /// missing factor row sets "97" but neither exits nor clears the flag.
        /// </summary>
        private void UC26()
        {
            DataView tempDV;
            decimal ooh_elos_factor;
            decimal ooh_weight_factor;
            decimal ooh_pd_factor;
            decimal ooh_opd_factor;

            if (higDataHolding.OOHCount != "1")
            {
                HIG_OOH_FLAG = 0;
                return;
            }
            HIG_OOH_FLAG = 1;

            for (int i = 0; i <= intervOOH.GetUpperBound(0); i++)
            {
                if ((intervOOH[i] != "Y") && (!String.IsNullOrEmpty(intervCodes[i])))
                {
                    tempDV = higDataAccess.HBAM_HIG_OOH_Assign(higDataHolding.GrouperYear, "0", HIG_CODE, intervCodes[i]);
                    if (tempDV.Count > 0)
                    {
                        HIG_OOH_FLAG = 0;
                        return;
                    }
                }
            }

            tempDV = higDataAccess.HBAM_HIG_OOH_Factor(higDataHolding.GrouperYear, HIG_CODE);
            if (tempDV.Count > 0)
            {
                ooh_elos_factor = ConvertToDecimal(tempDV[0]["hig_ooh_elos_factor"].ToString());
                ooh_weight_factor = ConvertToDecimal(tempDV[0]["hig_ooh_weight_factor"].ToString());
                ooh_pd_factor = ConvertToDecimal(tempDV[0]["hig_ooh_pd_factor"].ToString());
                ooh_opd_factor = ConvertToDecimal(tempDV[0]["hig_ooh_opd_factor"].ToString());

                HIG_ELOS_DAYS = HIG_ELOS_DAYS + ooh_elos_factor;
                HIG_WEIGHT = HIG_WEIGHT + ooh_weight_factor;
                hig_perdiem = hig_perdiem + ooh_pd_factor;
                hig_outlier_perdiem = hig_outlier_perdiem + ooh_opd_factor;
            }
            else
                HIG_ELOS_WEIGHT_RETURN_CODE = "97";
        }
        /// <summary>
        /// Runs only for event count codes "2" and "3". A missing factor row ends with "95" and
        /// zeroed values.
        /// </summary>
        private void UC11()
        {
            if ((higDataHolding.IntervEventCntCode != "2") && (higDataHolding.IntervEventCntCode != "3")) return;

            decimal event_elos_factor;
            decimal event_weight_factor;
            decimal event_pd_factor;
            decimal event_opd_factor;

            DataView tempDV = higDataAccess.HBAM_HIG_Event_ELOS_Weight(higDataHolding.GrouperYear, HIG_CODE, higDataHolding.IntervEventCntCode);
            if (tempDV.Count > 0)
            {
                event_elos_factor = ConvertToDecimal(tempDV[0]["hig_event_elos_factor"].ToString());
                event_weight_factor = ConvertToDecimal(tempDV[0]["hig_event_weight_factor"].ToString());
                event_pd_factor = ConvertToDecimal(tempDV[0]["hig_event_pd_factor"].ToString());
                event_opd_factor = ConvertToDecimal(tempDV[0]["hig_event_opd_factor"].ToString());

                HIG_ELOS_DAYS = HIG_ELOS_DAYS + event_elos_factor;
                HIG_WEIGHT = HIG_WEIGHT + event_weight_factor;
                hig_perdiem = hig_perdiem + event_pd_factor;
                hig_outlier_perdiem = hig_outlier_perdiem + event_opd_factor;

            }
            else
            { 
                HIG_ELOS_WEIGHT_RETURN_CODE  = "95";
                IsExit = true;
                UC16();
            }
        }

        /// <summary>
        /// Skips count codes "0" and "8". Every category other than "O" or "P" is counted and adds
        /// its own row, so a repeated category adds twice. Example: V, O, V gives a count of 2 and
        /// two V rows. A missing row ends with "96" but keeps the count reached so far.
        /// </summary>
        private void UC10()
        {
            decimal fi_elos_factor;
            decimal fi_weight_factor;
            decimal fi_pd_factor;
            decimal fi_opd_factor;
            
            if ((higDataHolding.FlaggedIntervCountCode == "0") || (higDataHolding.FlaggedIntervCountCode == "8"))
                return;

            HIG_FI_TOTAL_CNT = 0;

            for (int i = 0; i <= higDataHolding.FlaggedInterventionCategoryCode.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(higDataHolding.FlaggedInterventionCategoryCode[i]))
                    continue;

                if ((higDataHolding.FlaggedInterventionCategoryCode[i] != "O") && (higDataHolding.FlaggedInterventionCategoryCode[i] != "P"))
                {
                    HIG_FI_TOTAL_CNT = HIG_FI_TOTAL_CNT + 1;

                    DataView tempDV = higDataAccess.HBAM_HIG_FI_ELOS_Weight(higDataHolding.GrouperYear, HIG_CODE, higDataHolding.FlaggedInterventionCategoryCode[i]);
                    if (tempDV.Count > 0)
                    {
                        fi_elos_factor = ConvertToDecimal(tempDV[0]["hig_fi_elos_factor"].ToString());
                        fi_weight_factor = ConvertToDecimal(tempDV[0]["hig_fi_weight_factor"].ToString());
                        fi_pd_factor = ConvertToDecimal(tempDV[0]["hig_fi_pd_factor"].ToString());
                        fi_opd_factor = ConvertToDecimal(tempDV[0]["hig_fi_opd_factor"].ToString());

                        HIG_ELOS_DAYS = HIG_ELOS_DAYS + fi_elos_factor;
                        HIG_WEIGHT = HIG_WEIGHT + fi_weight_factor;
                        hig_perdiem = hig_perdiem + fi_pd_factor;
                        hig_outlier_perdiem = hig_outlier_perdiem + fi_opd_factor;

                    }
                    else { 
                        HIG_ELOS_WEIGHT_RETURN_CODE  = "96";
                        IsExit = true;
                        UC16();
                        return;
                    }   
                }
            }
        }

        /// <summary>
        /// Drops a previous long-stay marker (tens digit), then sets the trim to days plus
        /// hig_ls_addition, rounded to one decimal. A stay at or past the trim adds 10 back.
        /// Example: code "11", days 5.0, addition 10.0 gives trim 15.0; a 20-day stay gives "11", a
        /// 12-day stay gives "01".
        /// </summary>
        private void UC38()
        {
            if (int.Parse(HIG_ATYPICAL_CODE) >= 10)
                HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE) - 10).ToString().PadLeft(2, '0');

            HIG_LS_TRIM_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS + hig_ls_addition, 1);

            if (ConvertToDecimal(higDataHolding.LengthOfStay) >= HIG_LS_TRIM_DAYS)
                HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE) + 10).ToString();            
        }

        /// <summary>
        /// Code "00" keeps the adjusted weight as it is.
        /// </summary>
        private void UC13()
        {
            if (HIG_ATYPICAL_CODE == "00")
                return;

            UC17();
        }

        /// <summary>
        /// Short stay ("09") replaces weight with the base short-stay weight plus the per diem
        /// times the stay, ignoring earlier additions. Example: 0.3 + 0.1×2 = 0.5. Other codes load
        /// percentile values. A code of 10 or more goes to UC18, a code of 7 or less to UC30, and a
        /// missing row ends with "93".
        /// </summary>
        private void UC17()
        {
            if (HIG_ATYPICAL_CODE == "09")            
                HIG_WEIGHT = hig_base_ss_weight + hig_base_ss_perdiem * TOTAL_LOS_DAYS;            
            else
            {
                DataView tempDV = higDataAccess.HBAM_HIG_FI_AtypicalPercentile(higDataHolding.GrouperYear, HIG_CODE, HIG_ATYPICAL_CODE);
                if (tempDV.Count > 0)
                {
                    if (tempDV[0]["hig_los_percentile_10"] != null)
                        HIG_LOS_PERCENTILE_10 = ConvertToDecimal(tempDV[0]["hig_los_percentile_10"].ToString());

                    if (tempDV[0]["hig_los_percentile_10_pd"] != null)
                        HIG_LOS_PERCENTILE_10_PD = ConvertToDecimal(tempDV[0]["hig_los_percentile_10_pd"].ToString());

                    if (tempDV[0]["hig_los_percentile_25"] != null)
                        HIG_LOS_PERCENTILE_25 = ConvertToDecimal(tempDV[0]["hig_los_percentile_25"].ToString());

                    if (tempDV[0]["hig_los_percentile_25_pd"] != null)
                        HIG_LOS_PERCENTILE_25_PD = ConvertToDecimal(tempDV[0]["hig_los_percentile_25_pd"].ToString());

                    if (tempDV[0]["hig_los_percentile_75"] != null)
                        HIG_LOS_PERCENTILE_75 = ConvertToDecimal(tempDV[0]["hig_los_percentile_75"].ToString());

                    if (tempDV[0]["hig_los_percentile_75_opd"] != null)
                        HIG_LOS_PERCENTILE_75_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_75_opd"].ToString());

                    if (tempDV[0]["hig_los_percentile_90"] != null)
                        HIG_LOS_PERCENTILE_90 = ConvertToDecimal(tempDV[0]["hig_los_percentile_90"].ToString());

                    if (tempDV[0]["hig_los_percentile_90_opd"] != null)
                        HIG_LOS_PERCENTILE_90_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_90_opd"].ToString());

                    if (tempDV[0]["hig_los_percentile_95"] != null)
                        HIG_LOS_PERCENTILE_95 = ConvertToDecimal(tempDV[0]["hig_los_percentile_95"].ToString());

                    if (tempDV[0]["hig_los_percentile_95_opd"] != null)
                        HIG_LOS_PERCENTILE_95_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_95_opd"].ToString());

                    if (tempDV[0]["hig_atypical_factor"] != null)
                        HIG_ATYPICAL_FACTOR = ConvertToDecimal(tempDV[0]["hig_atypical_factor"].ToString());

                    if (int.Parse(HIG_ATYPICAL_CODE) >= 10)
                        UC18();
                    else if (int.Parse(HIG_ATYPICAL_CODE) <= 7)
                        UC30();
                }
                else
                {
                    HIG_ELOS_WEIGHT_RETURN_CODE = "93";
                    IsExit = true;
                    UC16();
                }
            }
        }

        /// <summary>
        /// Picks one per-diem addition by band: stay ≤ P10, stay ≤ P25, or longer (the atypical
        /// factor). It then replaces weight with per diem times stay. Example: per diem 0.2, P10 2,
        /// P25 4, P25 add 0.05, stay 3 gives 0.25×3 = 0.75.
        /// </summary>
        private void UC30()
        {
            if (TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_10)
                hig_perdiem = hig_perdiem + HIG_LOS_PERCENTILE_10_PD;
            else if (TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_25)
                hig_perdiem = hig_perdiem + HIG_LOS_PERCENTILE_25_PD;
            else if (TOTAL_LOS_DAYS > HIG_LOS_PERCENTILE_25)
                hig_perdiem = hig_perdiem + HIG_ATYPICAL_FACTOR;

            HIG_WEIGHT = hig_perdiem * TOTAL_LOS_DAYS;
        }

        /// <summary>
        /// Adds one outlier per-diem band, floors the result at 0.05, then adds it for each day
        /// past the rounded days. Example: weight 1.0, rate 0.08, stay 20, days 12.5 gives 1.0 +
        /// 0.08×7.5 = 1.6.
        /// </summary>
        private void UC18()
        {
            if (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_75)
                hig_outlier_perdiem = hig_outlier_perdiem + HIG_ATYPICAL_FACTOR;
            else if ((TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_75) && (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_90))
                hig_outlier_perdiem = hig_outlier_perdiem + HIG_LOS_PERCENTILE_75_OPD;
            else if ((TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_90) && (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_95))
                hig_outlier_perdiem = hig_outlier_perdiem + HIG_LOS_PERCENTILE_90_OPD;
            else if (TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_95)
                hig_outlier_perdiem = hig_outlier_perdiem + HIG_LOS_PERCENTILE_95_OPD;

            if (hig_outlier_perdiem < 0.05M)
                hig_outlier_perdiem = 0.05M;

            HIG_WEIGHT = HIG_WEIGHT + hig_outlier_perdiem * (TOTAL_LOS_DAYS - HIG_ELOS_DAYS);
        }

        /// <summary>
        /// Any parse failure, including null or empty text, yields 0. decimal.Parse reads the text
        /// with the current culture.
        /// </summary>
        private decimal ConvertToDecimal(string data)
        {
            decimal result;
            result = 0;

            try
            {
                result = decimal.Parse(data);
            }
            catch
            {
                result = 0;
            }
            
            return result;
        
        }

    }
}
