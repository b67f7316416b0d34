/*
 * Computes an ambulatory case grouping for the one record held in GlobalDataHolding: the CACS and
 * MAC codes, age category, anaesthetic code, intervention technique categories and a weight (RIW),
 * each found by table lookups through MainDataAccess. The constructor does all the work: it
 * normalises the record's code arrays and runs UC10 (eligibility, branch, splits and the final
 * code lookup), then UC56, UC59, UC58 and UC60, each only while IsExit is false. It then always
 * writes the results back to the holder. The steps pass their results through the private fields,
 * so their order matters: for example, UC60 reads the CACS code, age category, anaesthetic code
 * and category counts that the earlier steps leave behind.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Holds one calculation's working state. Each instance is used once, by its own constructor,
    /// and every result is written to the GlobalDataHolding it was given.
    /// </summary>
    class CalculatorDADCACS
    {
        private DataAccess.MainDataAccess grouperDataAccess;
        private Interface.GlobalDataHolding grouperDataHolding;
        /// <summary>
        /// Diagnosis codes; only the first entry, diagCodes[0], is read, by UC14 and UC50.
        /// </summary>
        private string[] diagCodes;
        /// <summary>
        /// intervCodes and the five arrays below it are parallel: entry i of each describes the
        /// same intervention.
        /// </summary>
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervAnest;
        private string[] intervOOH;
        /// <summary>
        /// The low_ fields track the intervention with the smallest numeric branch rank found by
        /// UC55; "999" in low_rank means no intervention matched.
        /// </summary>
        private string low_rank;
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;
        /// <summary>
        /// Starts null and is set to "Z999" by UC9 or to a table value by UC54; it stays null when
        /// UC10 exits before UC9, and SaveCACSValues then leaves ACWValue blank.
        /// </summary>
        private string CACS_CODE;
        /// <summary>
        /// Numeric text read with int.Parse: "7" diagnosis logic, "5" intervention logic, "2"
        /// cancelled; values of 4 or more take the branch and split path in UC10.
        /// </summary>
        private string LOGIC_TYPE_CODE;
        private string CACS_PARTITION_CODE;
        /// <summary>
        /// Return codes are two-digit strings; "00" means no problem, and later steps overwrite
        /// earlier values.
        /// </summary>
        private string CACS_RETURN_CODE;
        private string MAC_CODE;
        private string BRANCH_CODE;
        private string BRANCH_RANK;
        /// <summary>
        /// Counts of non-blank entries, set by UC9 and used to skip the technique and anaesthetic
        /// steps.
        /// </summary>
        private int number_of_intervention;
        private int number_of_anaesthetic;
        /// <summary>
        /// Each split holds "000" unless UC26 finds a qualifying intervention, and then holds its
        /// own split code; all four are keys for UC54.
        /// </summary>
        private string split1;
        private string split2;
        private string split3;
        private string split4;
        /// <summary>
        /// Taken from the branch logic row by UC27; zero means UC21 checks no splits.
        /// </summary>
        private int NUMBER_OF_SPLITS;
        private string CACS_INTERV_CODE;
        private string CACS_STATUS_ATTRIBUTE_CODE;
        private string CACS_LOCATION_ATTRIBUTE_CODE;
        private string CACS_EXTENT_ATTRIBUTE_CODE;
        private string CLASSIFICATION_CODE;
        private string CACS_AGE_CATEGORY_RETURN_CODE;
        private string CACS_AGE_CATEGORY_CODE;
        private string CACS_INV_TECH_TECH_RETURN_CODE;
        private int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Distinct technique category codes in the order UC59 first sees them, packed from index
        /// 0; entry j of inv_tech_category_count is the count for entry j of this array.
        /// </summary>
        private string[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;

        private string CACS_ANAESTHETIC_RETURN_CODE;
        private string CACS_ANAESTHETIC_CODE;
        private string CACS_RIW_RETURN_CODE;
        private decimal CACS_RIW;

        /// <summary>
        /// Copies of the logic type and branch that UC54 makes only when a final CACS row is found.
        /// </summary>
        private string CACS_LOGIC_TYPE_CODE = "";
        private string CACS_BRANCH_CODE = "";
        private string CACS_SPLIT1_CODE = "";
        private string CACS_SPLIT2_CODE = "";
        private string CACS_SPLIT3_CODE = "";
        private string CACS_SPLIT4_CODE = "";
        /// <summary>
        /// The unadjusted weight from UC60; it stays 0 when no base row exists and is saved as text
        /// without rounding.
        /// </summary>
        private decimal CACS_Base_RIW = 0;
        private int BLOCK_NUM;
        /// <summary>
        /// Variable1 to Variable3 come from interaction block BLOCK_NUM and decide whether UC64
        /// adds pair factors.
        /// </summary>
        private string Variable1;
        private string Variable2;
        private string Variable3;

        /// <summary>
        /// Set by UC10 or UC50 to stop every later calculation step; SaveCACSValues still runs.
        /// </summary>
        private bool IsExit = false;

        /// <summary>
        /// Runs the whole calculation, so the holder already has the results when the constructor
        /// returns.
        /// </summary>
        public CalculatorDADCACS(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes = grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;

            // set all "null" values to blank strings
            for (int i = 0; i < diagCodes.Length; i++)
            {
                if (diagCodes[i] == null) diagCodes[i] = "";
            }
            // This loop is bounded by intervCodes.Length for all six arrays, so each parallel
            // array must be at least that long. Later steps call Trim and ToUpper on these entries
            // with no null checks and rely on the blanks set here.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i] == null) intervCodes[i] = "";
                if (intervExtent[i] == null) intervExtent[i] = "";
                if (intervLocation[i] == null) intervLocation[i] = "";
                if (intervStatus[i] == null) intervStatus[i] = "";
                if (intervAnest[i] == null) intervAnest[i] = "";
                if (intervOOH[i] == null) intervOOH[i] = "";
            }

            // Allocated here so that SaveCACSValues has arrays to save even when an early exit
            // keeps UC59 from running; UC59 allocates them again.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            // UC10 runs first because it sets the logic type, the intervention count and the CACS
            // code that the later steps read.
            UC10();
            if (!IsExit) UC56();
            if (!IsExit) UC59();
            if (!IsExit) UC58();
            if (!IsExit) UC60();
            SaveCACSValues();
        }

        /// <summary>
        /// Copies the results to the holder inside a catch-all, so if one assignment throws, the
        /// assignments after it are skipped.
        /// </summary>
        private void SaveCACSValues()
        {
            try
            {
                if (string.IsNullOrEmpty(CACS_CODE))
                {
                    grouperDataHolding.ACWValue = "";
                }
                else
                {
                    // A negative weight is clamped to 0 before formatting. Example: 1.2346 becomes
                    // "1.2346" and is padded to "0001.2346", and 0 becomes "0000.0000".
                    if (CACS_RIW < 0)
                        CACS_RIW = 0;
                    grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0');
                }
                grouperDataHolding.CACSValue = CACS_CODE;
                grouperDataHolding.CACSDescription = GetCACSDescription();
            
                grouperDataHolding.MACValue = MAC_CODE;

                grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;

                grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();

                DoInterventionToCode();

                grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

                grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

                // Sorts the category codes together with their counts, then assigns both arrays to
                // the holder again so it gets the sorted order.
                Sort_CACS_INV_TECH_CATEGORY();

                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

                grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// An exchange sort over the first ten positions. Code and count are swapped together, so
        /// each pair stays matched.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            string sSave;
            int nSave;
            try
            {
                int i, j;

                // A blank entry at i is skipped, and the inner loop stops at the first blank j,
                // because UC59 packs the categories at the front. Example: "30","10","20" becomes
                // "10","30","20" on pass i=0, then "10","20","30" on pass i=1.
                for (i = 0; i < 10; i++)
                { 
                    if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                    {
                        continue;
                    }
                    else if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0)
                    {
                        continue;
                    }

                    for (j = i + 1; j < 10; j++)
                    {
                        if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        {
                            break;
                        }
                        else if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0)
                        {
                            break;
                        }
                        // Uses string.CompareTo, a culture-aware text comparison, so codes sort as
                        // text and not as numbers.
                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            sSave = CACS_INV_TECH_CATEGORY_CODE[i];
                            nSave = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = sSave;
                            inv_tech_category_count[j] = nSave;
                        }
                    }
                }
            }
            catch
            {
                nSave = 0;
            }
        }

        /// <summary>
        /// Publishes the intervention that decided the grouping, both in the intervention-10 form
        /// and in its own form.
        /// </summary>
        private void DoInterventionToCode()
        {
            // CIHI version of code
            if (CACS_INTERV_CODE != null)
            {
                if (!grouperDataHolding.Is30)
                {
                    // Takes the "Code" column of the first matching row; when no row matches, the
                    // value is "0".
                    DataView DView2 = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (DView2.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = DView2[0]["Code"].ToString();
                    }
                    else
                    {
                        grouperDataHolding.CACSInterventionUsed = "0";
                    }
                }
                else
                {
                    // no conversion for CCI codes if inst type 30 processing
                    grouperDataHolding.CACSInterventionUsed = "0";
                }
                // when inst type 30 processing, this set to the CCI intervention code
                grouperDataHolding.CACSInterventionUsed_CIHI = CACS_INTERV_CODE;
            }
            else
            {
                grouperDataHolding.CACSInterventionUsed = "0";
                grouperDataHolding.CACSInterventionUsed_CIHI = "";
            }
        }

        /// <summary>
        /// Returns the long description from the first matching row for the grouper year and CACS
        /// code, or "" when nothing matches.
        /// </summary>
        private string GetCACSDescription()
        {
            string sValue = "";
            DataView cacs_desc = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);
            if (cacs_desc.Count > 0)
            {
                sValue = cacs_desc[0]["cacs_long_e_desc"].ToString();
            }
            return sValue;
        }

        /// <summary>
        /// Sets the logic type, partition, branch and splits, then looks up the final CACS and MAC
        /// codes. Only institution types "A" and "1" are grouped; any other type sets IsExit, so no
        /// later step runs and the CACS fields stay null.
        /// </summary>
        private void UC10()
        {
            CACS_RETURN_CODE = "00";
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
                return;
            }
            else
            {
                // Type "1" records must pass the UC50 screens first; type "A" records skip them.
                if (grouperDataHolding.InstType == "1")
                {
                    UC50();
                }

                if (IsExit) return;

                // UC9 sets the defaults and counts, and UC11 can mark the record as cancelled
                // before the logic type is tested.
                UC9();

                UC11();

                // Cancelled records have logic type "2", so they skip branch assignment and splits
                // and go straight to UC54 with branch "001".
                if (int.Parse(LOGIC_TYPE_CODE) >= 4)
                {
                    if (number_of_intervention > 0)
                    {
                        UC55();
                        // UC55 leaves low_rank at "999" when no eligible intervention matched, and
                        // the record then falls back to diagnosis logic in UC14.
                        if (low_rank == "999")
                        {
                            UC14();
                        }
                        else
                        {
                            CACS_PARTITION_CODE = "I";
                            CACS_INTERV_CODE = low_intervention;
                            // The branch comes from low_branch, not from BRANCH_CODE, because UC55
                            // leaves BRANCH_CODE at the last intervention that matched, which need
                            // not be the lowest-ranked one.
                            BRANCH_CODE = low_branch;
                            BRANCH_RANK = low_rank;
                            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                        }
                    }
                    else
                    {
                        UC14();
                    }
                    UC21();
                }
                UC54();
            }
        }

        /// <summary>
        /// Resets every default before assignment: diagnosis partition "D", logic type "7", code
        /// "Z999", MAC "ZZ", branch "999", and all splits "000". A blank or whitespace-only code is
        /// not counted.
        /// </summary>
        private void UC9()
        {
            int i;

            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";

            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";
            CACS_PARTITION_CODE = "D";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";

            i = 0;
            //count the number of non-empty intervention codes
            for (int ii = 0; ii < intervCodes.Length; ii++)
            {
                if (!string.IsNullOrEmpty(intervCodes[ii]))
                {
                    if (intervCodes[ii].Trim() != "") i++;
                }
            }
            number_of_intervention = i;
            i = 0;
            //count the number of non-empty anaesthetic codes
            for (int ii = 0; ii < intervAnest.Length; ii++)
            {
                if (!string.IsNullOrEmpty(intervAnest[ii]))
                {
                    if (intervAnest[ii].Trim() != "") i++;
                }
            }
            number_of_anaesthetic = i;

            split1 = "000";
            split2 = "000";
            split3 = "000";
            split4 = "000";

            CACS_INTERV_CODE = "";
            CACS_STATUS_ATTRIBUTE_CODE = "";
            CACS_LOCATION_ATTRIBUTE_CODE = "";
            CACS_EXTENT_ATTRIBUTE_CODE = "";
            CLASSIFICATION_CODE = "0";
        }

        /// <summary>
        /// Compares case-insensitively, so "cancelled" in the first intervention slot also marks
        /// the record as cancelled.
        /// </summary>
        private void UC11()
        {
            if (intervCodes[0].ToUpper() == "CANCELLED")
            {
                LOGIC_TYPE_CODE = "2";
                BRANCH_CODE = "001";
            }
        }

        /// <summary>
        /// Assigns a branch from the first diagnosis. It tries the lookup with a blank gender first
        /// and uses the record's gender only when that finds nothing.
        /// </summary>
        private void UC14()
        {
            LOGIC_TYPE_CODE = "7";
            DataView DView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE,
                diagCodes[0], "");

            if (DView.Count == 0)
            {
                DView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE,
                    diagCodes[0], grouperDataHolding.Gender);
            }

            // When neither lookup matches, the return code becomes "55" and the branch stays
            // "999", which UC27 and UC54 then use as keys.
            if (DView.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = DView[0]["branch_code"].ToString();
            }

            CACS_PARTITION_CODE = "D";

        }
        /// <summary>
        /// Loads the branch's split list through UC27, then checks each split in order through
        /// UC26.
        /// </summary>
        private void UC21()
        {
            string wkSplitCode;
            string wkSplitType;

            UC27();
            if (NUMBER_OF_SPLITS > 0)
            {
                for (int s = 0; s < NUMBER_OF_SPLITS; s++)
                {
                    // Only four split codes exist; a fifth or later split is looked up with an
                    // empty code.
                    switch (s)
                    {
                        case 0:
                            wkSplitCode = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            wkSplitCode = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            wkSplitCode = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            wkSplitCode = CACS_SPLIT4_CODE;
                            break;
                        default:
                            wkSplitCode = "";
                            break;
                    }
                    DataView DView = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, wkSplitCode);

                    if (DView.Count > 0)
                    {
                        wkSplitType = DView[0]["cacs_split_type_code"].ToString();
                        UC26(wkSplitCode, wkSplitType, s);
                    }
                    else
                    {
                        // A split with no definition stops the loop, so it and every later split
                        // stay "000".
                        CACS_RETURN_CODE = "61";
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Sets the split for SplitNumber to SplitCode when an eligible intervention is listed for
        /// it. Only type "I" splits are tested; any other type leaves the split at "000".
        /// </summary>
        private void UC26(string SplitCode, string SplitType, int SplitNumber)
        {
            int i;
            DataView DView;

            if (SplitType == "I")
            {
                for (i = 0; i < intervCodes.Length; i++)
                {
                    // Blank interventions, interventions with status "A" and interventions whose
                    // intervOOH entry is "Y" are not eligible.
                    if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                    {
                        continue;
                    }
                    DView = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[i], "", "", "");
                    if (DView.Count > 0)
                    {
                        switch (SplitNumber)
                        {
                            case 0:
                                split1 = SplitCode;
                                break;
                            case 1:
                                split2 = SplitCode;
                                break;
                            case 2:
                                split3 = SplitCode;
                                break;
                            case 3:
                                split4 = SplitCode;
                                break;
                        }
                        // The search stops at the first eligible intervention that matches
                        // this split.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the branch logic row for the current logic type, partition and branch. When no row
        /// is found, the code and MAC are reset to "Z999" and "ZZ" with zero splits, though UC54
        /// can still replace them.
        /// </summary>
        private void UC27()
        {
            DataView DView = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);
            if (DView.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(DView[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = DView[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = DView[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = DView[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = DView[0]["cacs_split4_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "60";
                MAC_CODE = "ZZ";
                CACS_CODE = "Z999";
                NUMBER_OF_SPLITS = 0;
            }
        }

        /// <summary>
        /// Screens an institution type "1" record; the first rule that fails sets IsExit and
        /// returns. Each numeric test is wrapped in a try, so a null or non-numeric value skips
        /// that test instead of excluding the record.
        /// </summary>
        private void UC50()
        {
            if (grouperDataHolding.EntryCode == "S")
            {
                IsExit = true;
                return;
            }
            else if (grouperDataHolding.EntryCode == "N")
            {
                IsExit = true;
                return;
            }
            try
            {
                // Example: a length of stay of "4" excludes the record, and "3" passes.
                if (int.Parse(grouperDataHolding.LengthOfStay) > 3) 
                {
                    IsExit = true;
                    return;
                }
            }
            catch { }
            // Only the whole levels 2, 3 and 4 match; a blank or null level does not.
            if ("|2|3|4|".Contains("|" + grouperDataHolding.Comorbidity_Level + "|"))
            {
                IsExit = true;
                return;
            }
            try
            {
                // Excludes codes starting with "O" whose sixth character is "1" or "2", and codes
                // starting with "Z37". A code too short for the substrings throws, and the catch
                // lets it pass.
                if ((diagCodes[0].Substring(0, 1).ToUpper() == "O"
                     && (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2"))
                     || diagCodes[0].Substring(0, 3).ToUpper() == "Z37")
                {
                    IsExit = true;
                    return;
                }
            }
            catch { }
            try
            {
                if (int.Parse(grouperDataHolding.CMGValue) > 989) 
                {
                    IsExit = true;
                    return;
                }
            }
            catch { }
            try
            {
                // Excludes the record when its length of stay is greater than AcuteLOS.
                if (int.Parse(grouperDataHolding.LengthOfStay) - int.Parse(grouperDataHolding.AcuteLOS) > 0)
                {
                    IsExit = true;
                    return;
                }
            }
            catch { }
            try
            {
                if (int.Parse(grouperDataHolding.DischargeDisp) > 5) 
                {
                    IsExit = true;
                    return;
                }
            }
            catch { }
            // Passing every screen sets return code "54"; only a failure sets IsExit.
            if (grouperDataHolding.TransferFrom == "1")
            {
                IsExit = true;
                return;
            }
            else if (grouperDataHolding.TransferTo == "1")
            {
                IsExit = true;
                return;
            }
            else if (intervCodes[0].Trim() == "")
            {
                IsExit = true;
                return;
            }
            else if (intervOOH[0].Trim() == "Y")
            {
                IsExit = true;
                return;
            }
            else
                CACS_RETURN_CODE = "54";
        }

        /// <summary>
        /// Looks up the final code with all eight keys. When no row matches, return code "59" is
        /// set and the code and MAC keep their defaults, "Z999" and "ZZ".
        /// </summary>
        private void UC54()
        {
            DataView DView = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE,
                BRANCH_CODE, split1, split2, split3, split4);

            if (DView.Count > 0)
            {
                MAC_CODE = DView[0]["mac_code"].ToString();
                CACS_CODE = DView[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        /// <summary>
        /// Looks up each eligible intervention with logic type "5" and keeps the one with the
        /// smallest numeric branch rank. Example: ranks "3" and then "1" give 3 &lt; 999 and then 1
        /// &lt; 3, so the second intervention wins; on equal ranks the earlier one stays.
        /// </summary>
        private void UC55()
        {
            int i;
            string wkLocationCode = "";
            DataView DView;

            LOGIC_TYPE_CODE = "5";

            for (i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }
                // Tries the lookup without a location first; the intervention's location is added
                // only as a second attempt, and it is kept in wkLocationCode only when that second
                // attempt matches.
                DView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                if (DView.Count > 0)
                {
                    BRANCH_CODE = DView[0]["branch_code"].ToString();
                    BRANCH_RANK = DView[0]["branch_rank"].ToString();
                    wkLocationCode = "";
                }
                else
                {
                    DView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i]
                        , "", intervLocation[i], "");
                    if (DView.Count > 0)
                    {
                        BRANCH_CODE = DView[0]["branch_code"].ToString();
                        BRANCH_RANK = DView[0]["branch_rank"].ToString();
                        wkLocationCode = intervLocation[i];
                    }
                }
                // When neither lookup matches, BRANCH_RANK keeps its last value, which cannot be
                // lower than low_rank, so the selection does not change. A null or non-numeric
                // rank lands in the catch.
                try
                {
                    if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                    {
                        low_rank = BRANCH_RANK;
                        low_branch = BRANCH_CODE;
                        low_intervention = intervCodes[i];
                        low_status = "";
                        low_location = wkLocationCode;
                        low_extent = "";
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Assigns the age category. Entry codes "N" and "S" get "G" with no lookup; for type "1"
        /// records UC50 has already exited on these codes, so only type "A" records reach that
        /// case.
        /// </summary>
        private void UC56()
        {
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            if (grouperDataHolding.EntryCode.ToUpper() == "N" || grouperDataHolding.EntryCode.ToUpper() == "S")
            {
                CACS_AGE_CATEGORY_CODE = "G";
            }
            else
            {
                // An age code of "U" gives category "R" and return code "34", with no years
                // derived.
                if (grouperDataHolding.AgeCode == "U")
                {
                    CACS_AGE_CATEGORY_RETURN_CODE = "34";
                    CACS_AGE_CATEGORY_CODE = "R";
                    return;
                }

                // Turns the age into whole years and writes it back to AgeInYears. Days give 0;
                // months give 1 when AgeUnits is 12 or more (so 30 months also gives 1) and 0
                // otherwise; any other age code uses AgeUnits as years.
                if (grouperDataHolding.AgeCode == "D")
                {
                    grouperDataHolding.AgeInYears = "0";
                }
                else if (grouperDataHolding.AgeCode == "M")
                {
                    if (grouperDataHolding.AgeUnits > 11)
                    {
                        grouperDataHolding.AgeInYears = "1";
                    }
                    else
                    {
                        grouperDataHolding.AgeInYears = "0";
                    }
                }
                else
                {
                    grouperDataHolding.AgeInYears = grouperDataHolding.AgeUnits.ToString();
                }

                DataView DView = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
                if (DView.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = DView[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    // An age with no category row gets category "9" and return code "33".
                    CACS_AGE_CATEGORY_CODE = "9";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }

        /// <summary>
        /// Counts eligible interventions by technique category. The arrays are rebuilt here, and
        /// they stay blank with a total of zero for cancelled records (logic type 2 or less) or
        /// when there are no interventions.
        /// </summary>
        private void UC59()
        {
            string MITCategory;
            int iCategory;

            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;
            if (int.Parse(LOGIC_TYPE_CODE) <= 2 || number_of_intervention == 0)
            {
                return;
            }
            else
            {
                // iCategory is one more than the number of categories stored so far, so slot
                // iCategory - 1 is the next free slot.
                iCategory = 1;
                for (int iClear = 0; iClear < intervCodes.Length; iClear++)
                {
                    inv_tech_category_count[iClear] = 0;
                    CACS_INV_TECH_CATEGORY_CODE[iClear] = "";
                }

                for (int i = 0; i < intervCodes.Length; i++)
                {
                    // Unlike UC55 and UC26, status "A" interventions are counted here; only blank
                    // entries and those with intervOOH "Y" are skipped.
                    if (intervCodes[i].Trim() == "" || intervOOH[i].ToUpper() == "Y")
                    {
                        continue;
                    }
                    DataView DView = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear, intervCodes[i], "", "", "");
                    if (DView.Count > 0)
                    {
                        MITCategory = DView[0]["cacs_inv_tech_category_code"].ToString();
                        // Searches the stored slots for the category and adds one when found; on
                        // reaching the free slot, it stores the category with a count of 1.
                        // Example: categories A, B, A give A:2 and B:1, and a total of 2.
                        for (int j = 0; j < iCategory; j++)
                        {
                            if (CACS_INV_TECH_CATEGORY_CODE[j] == MITCategory)
                            {
                                inv_tech_category_count[j]++;
                                break;
                            }
                            else
                            {
                                if (iCategory == j + 1)
                                {
                                    CACS_INV_TECH_CATEGORY_CODE[iCategory - 1] = MITCategory;
                                    inv_tech_category_count[j] = 1;
                                    iCategory++;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (iCategory > 0) CACS_INV_TECH_TOTAL_CNT = iCategory - 1;
            }
        }

        /// <summary>
        /// Takes the smallest numeric anaesthetic code found among the listed anaesthetics, with 8
        /// as the ceiling. Example: codes "3" and "5" give "3".
        /// </summary>
        private void UC58()
        {
            int minCACSCode = 8;
            int intvalue;

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            // Cancelled records and records with no anaesthetic entries get "8" with no lookups.
            if (number_of_anaesthetic > 0 && int.Parse(LOGIC_TYPE_CODE) > 2)
            {
                for (int i = 0; i < intervAnest.Length; i++)
                {
                    if (intervAnest[i].Trim() == "")
                    {
                        continue;
                    }
                    DataView DView = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[i]);
                    if (DView.Count > 0)
                    {
                        CACS_ANAESTHETIC_CODE = DView[0]["cacs_anaesthetic_code"].ToString();
                        intvalue = int.Parse(CACS_ANAESTHETIC_CODE);
                        if (intvalue < minCACSCode)
                            minCACSCode = intvalue;
                    }
                    else
                    {
                        // One unmatched anaesthetic gives return code "87" and ends the search,
                        // and the minimum found so far is not used.
                        CACS_ANAESTHETIC_RETURN_CODE = "87";
                        CACS_ANAESTHETIC_CODE = "8";
                        // After this break the code stays "8".
                        break;
                    }
                }
                if (CACS_ANAESTHETIC_RETURN_CODE == "00")
                    CACS_ANAESTHETIC_CODE = minCACSCode.ToString();
            }
            else
            {
                CACS_ANAESTHETIC_CODE = "8";
            }
        }

        /// <summary>
        /// Looks up the base weight from the CACS code, age category and anaesthetic code. With
        /// technique categories present, it adds per-category factors (UC61) and pair interaction
        /// factors (UC62). The result is rounded through grouperDataAccess.ROUND to 4 places.
        /// </summary>
        private void UC60()
        {
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;
            DataView DView = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (DView.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(DView[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC61();
                    UC62();
                    CACS_RIW = grouperDataAccess.ROUND(CACS_RIW, 4);
                }
                else
                {
                    CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                }
            }
            else
            {
                // With no base row, the weight is 0 and the return code is "88"; SaveCACSValues
                // then writes "0000.0000" when a CACS code exists.
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0;
            }
        }

        /// <summary>
        /// Interaction factors need at least two distinct categories, and they are always read from
        /// block 1.
        /// </summary>
        private void UC62()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC63();
                UC64();
            }
        }

        /// <summary>
        /// Adds an interaction factor for each unordered pair of categories, but only when block
        /// variables 1 and 2 both name the category field, compared case-insensitively. Variable1
        /// stays null when UC63 found no block, and then nothing is added.
        /// </summary>
        private void UC64()
        {
            if (Variable1 != null && Variable2 != null
                && Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        string categoryCode1 = CACS_INV_TECH_CATEGORY_CODE[i];
                        string categoryCode2 = CACS_INV_TECH_CATEGORY_CODE[j];
                        // Puts the numerically smaller code first so each pair has one key.
                        // Example: "12" and "05" are looked up as "05","12". The codes must parse
                        // as integers.
                        if (int.Parse(categoryCode1) > int.Parse(categoryCode2))
                        {
                            categoryCode1 = CACS_INV_TECH_CATEGORY_CODE[j];
                            categoryCode2 = CACS_INV_TECH_CATEGORY_CODE[i];
                        }
                        DataView DView = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), CACS_CODE,
                            categoryCode1, categoryCode2, "ZZ");
                        if (DView.Count > 0)
                        {
                            CACS_RIW = CACS_RIW + decimal.Parse(DView[0]["cacs_interaction_riw_factor"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the variable names of the interaction block. A missing block sets return code "86"
        /// and sets CACS_RIW to zero, discarding the base weight and the UC61 additions.
        /// </summary>
        private void UC63()
        {
            DataView DView = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (DView.Count > 0)
            {
                Variable1 = DView[0]["variable1"].ToString();
                Variable2 = DView[0]["variable2"].ToString();
                Variable3 = DView[0]["variable3"].ToString();
            }
            else
            {
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
            }
        }

        /// <summary>
        /// Adds one factor for each stored category, keyed by CACS code, age category, category and
        /// count; a category with no row adds nothing.
        /// </summary>
        private void UC61()
        {
            decimal wkRIW;
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                // Counts above 2 are capped at 2 in the array itself, so the saved counts also
                // show the cap. Example: base 0.5 with a count of 3 looks up count "2", and a
                // factor of 0.1 gives 0.6.
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
                DataView DView = grouperDataAccess.CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE,
                    CACS_INV_TECH_CATEGORY_CODE[i], inv_tech_category_count[i].ToString());
                if (DView.Count > 0)
                {
                    wkRIW = decimal.Parse(DView[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW = CACS_RIW + wkRIW;
                }
            }
        }
    }
}
