/*
 * Computes an ambulatory grouping result for one record held in a GlobalDataHolding, looking up
 * each step in tables reached through MainDataAccess, and writes the results back to that same
 * holding object. The constructor does all the work: it reads and null-normalises the input code
 * arrays, runs the UC73 chain, then publishes through SaveCACSValues. UC73 runs UC75 (eligibility,
 * branch and split selection, final code lookup), then age category, intervention-technique
 * categories, anaesthetic and weight, and skips the remaining steps once IsExit is set. The steps
 * pass data only through instance fields, so each one depends on fields set by earlier ones; for
 * example, UC68 needs CACS_CODE, the age category and the anaesthetic code. A lookup that finds no
 * row usually records a two-character return code and keeps a default value instead of throwing.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using System.Windows.Forms;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// All intermediate results live in instance fields and the whole calculation runs inside the
    /// constructor, so each instance serves exactly one record.
    /// </summary>
    class CalculatorDADCACS2013
    {
        private MainDataAccess grouperDataAccess;
        private GlobalDataHolding grouperDataHolding;
        /// <summary>
        /// Only index 0 is read, by the eligibility check in UC77 and the diagnosis branch lookup
        /// in UC79.
        /// </summary>
        private string[] diagCodes;
        /// <summary>
        /// The arrays from here through intervOOH are parallel: index i in each one describes the
        /// same intervention, and loops bounded by intervCodes.Length index all of them.
        /// </summary>
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervAnest;
        private string[] intervOOH;
        /// <summary>
        /// These fields hold the best intervention found by UC78, meaning the one with the lowest
        /// numeric branch rank. low_rank stays "999" when nothing ranked lower, and UC75 reads that
        /// as no intervention branch.
        /// </summary>
        string low_rank;
        string low_branch;
        string low_intervention;
        string low_status;
        string low_extent;
        string low_location;
        /// <summary>
        /// UC76 sets this to "Z999", and UC66 and UC67 skip their work while it still has that
        /// value. It stays null when UC75 exits before UC76 runs, and SaveCACSValues then writes an
        /// empty weight.
        /// </summary>
        string CACS_CODE;
        /// <summary>
        /// This holds a number as text and is read with int.Parse. UC76 and UC79 set it to "7", and
        /// UC78 sets it to "5".
        /// </summary>
        string LOGIC_TYPE_CODE;
        string CACS_PARTITION_CODE;
        string CACS_RETURN_CODE;
        string MAC_CODE;
        string BRANCH_CODE;
        string BRANCH_RANK;
        int number_of_intervention;
        int number_of_anaesthetic;
        /// <summary>
        /// Each split defaults to "000" and is replaced by its split code only when UC82 or UC74
        /// finds a match. All four are passed to the final lookup in UC83.
        /// </summary>
        string split1;
        string split2;
        string split3;
        string split4;
        /// <summary>
        /// The count of split codes configured for the current branch, loaded by UC81. Slots 0 to 3
        /// map to CACS_SPLIT1_CODE through CACS_SPLIT4_CODE.
        /// </summary>
        int NUMBER_OF_SPLITS;
        string CACS_INTERV_CODE;
        string CACS_STATUS_ATTRIBUTE_CODE;
        string CACS_LOCATION_ATTRIBUTE_CODE;
        string CACS_EXTENT_ATTRIBUTE_CODE;
        string CLASSIFICATION_CODE;
        string CACS_AGE_CATEGORY_RETURN_CODE;
        string CACS_AGE_CATEGORY_CODE;
        string CACS_INV_TECH_TECH_RETURN_CODE;
        /// <summary>
        /// The number of distinct technique categories that UC66 stored in the first slots of
        /// CACS_INV_TECH_CATEGORY_CODE.
        /// </summary>
        int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// This array and inv_tech_category_count are parallel: slot n holds a category code and
        /// how many interventions fell into it.
        /// </summary>
        string[] CACS_INV_TECH_CATEGORY_CODE;
        int[] inv_tech_category_count;
        string CACS_ANAESTHETIC_RETURN_CODE;
        string CACS_ANAESTHETIC_CODE;
        string CACS_ANAESTHETIC_TECH_CODE;
        string CACS_RIW_RETURN_CODE;
        /// <summary>
        /// The running weight. It starts from the base weight and is adjusted by UC69 and UC72.
        /// </summary>
        decimal CACS_RIW;
        int BLOCK_NUM;
        string VISIT_DISPOSITION;
        /// <summary>
        /// The variable names read from the interaction block by UC71. UC72 only adds interaction
        /// factors when Variable1 and Variable2 both name the category code field.
        /// </summary>
        string Variable1;
        string Variable2;
        string Variable3;
        string CACS_LOGIC_TYPE_CODE = "";
        string CACS_BRANCH_CODE = "";
        string CACS_SPLIT1_CODE = "";
        string CACS_SPLIT2_CODE = "";
        string CACS_SPLIT3_CODE = "";
        string CACS_SPLIT4_CODE = "";
        decimal CACS_Base_RIW = 0.00m;
        /// <summary>
        /// Any step can set this flag to skip the steps after it. Nothing resets it, so one exit
        /// lasts for the rest of the instance.
        /// </summary>
        Boolean IsExit = false;

        /// <summary>
        /// Runs the full calculation synchronously. Callers see the results only through dh1 after
        /// construction returns.
        /// </summary>
        public CalculatorDADCACS2013(MainDataAccess da1, GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            // The order of these three calls matters. UC73 reads the arrays prepared here, and
            // SaveCACSValues publishes the fields that UC73 fills.
            this.InitilizeCalculation();
            this.UC73();
            this.SaveCACSValues();
        }
        /// <summary>
        /// Replaces null entries with "" so that the later Trim and ToUpper calls on entries cannot
        /// throw.
        /// </summary>
        private void InitilizeCalculation()
        {
            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes = grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;
            for (int i1 = 0; i1 < diagCodes.Length; i1++)
            {
                if (diagCodes[i1] == null) diagCodes[i1] = "";
            }
            // The bound is intervCodes.Length for all six arrays, so each parallel array must be
            // at least that long.
            for (int i1 = 0; i1 < intervCodes.Length; i1++)
            {
                if (intervCodes[i1] == null) intervCodes[i1] = "";
                if (intervExtent[i1] == null) intervExtent[i1] = "";
                if (intervLocation[i1] == null) intervLocation[i1] = "";
                if (intervStatus[i1] == null) intervStatus[i1] = "";
                if (intervAnest[i1] == null) intervAnest[i1] = "";
                if (intervOOH[i1] == null) intervOOH[i1] = "";
            }
            // The arrays are sized to the number of intervention slots. UC66 allocates them again
            // whenever it runs.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

        }

        /// <summary>
        /// Runs the computation steps in order. Each step after UC75 runs only while IsExit is
        /// false, so an exit in UC75 leaves age, technique, anaesthetic and weight unset.
        /// </summary>
        private void UC73()
        {
            UC75();
            if (!IsExit) UC65();
            if (!IsExit) UC66();
            if (!IsExit) UC67();
            if (!IsExit) UC68();
        }

        /// <summary>
        /// Copies the computed fields into the holding object. An empty catch wraps the whole body,
        /// so an exception partway through keeps the assignments already made and leaves the later
        /// ones unset.
        /// </summary>
        private void SaveCACSValues()
        {
            try
            {
                if (String.IsNullOrEmpty(CACS_CODE))
                {
                    grouperDataHolding.ACWValue = "";
                }
                else
                {
                    // Negative weights are clamped to zero, then formatted with four decimals and
                    // padded on the left with zeros to nine characters; for example, 1.2345
                    // becomes "0001.2345".
                    if (CACS_RIW < 0.00m) { CACS_RIW = 0.00m; }
                    grouperDataHolding.ACWValue = (CACS_RIW.ToString("0.0000")).PadLeft(9, '0').ToString();
                }

                grouperDataHolding.CACSValue = CACS_CODE;
                grouperDataHolding.CACSDescription = GetCACSDescription();
                grouperDataHolding.MACValue = MAC_CODE;
                grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
                grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();

                // The intervention code is mapped only for InstType "A". For other types,
                // CACSInterventionUsed is left as it was.
                if (grouperDataHolding.InstType == "A")
                {
                    DoInterventionToCode();
                } 

                grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                // The base weight is stored unrounded, while ACWValue above uses the rounded,
                // padded final weight.
                grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();

            }
            catch { }
        }
        /// <summary>
        /// Exchange sort that orders categories ascending by string CompareTo and swaps each count
        /// along with its code so the pairs stay aligned. Only the first ten slots are scanned, and
        /// the inner scan stops at the first blank slot. For example, ["3","1","2"] becomes
        /// ["1","3","2"] after I=0 and ["1","2","3"] after I=1. Any exception ends the sort with
        /// the arrays as they stand.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            string sor001;
            int mac001;
            try
            {
                for (int I = 0; I < 10; I++)
                {
                    if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[I]))
                    {
                        continue;
                    }
                    else if (CACS_INV_TECH_CATEGORY_CODE[I].Trim().Length == 0)
                    {
                        continue;
                    }
                    else
                    {
                        for (int J = I + 1; J < 10; J++)
                        {
                            if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[I]))
                            {
                                break;
                            }
                            else if (CACS_INV_TECH_CATEGORY_CODE[J].Trim().Length == 0)
                            {
                                break;
                            }
                            else if (CACS_INV_TECH_CATEGORY_CODE[I].CompareTo(CACS_INV_TECH_CATEGORY_CODE[J]) > 0)
                            {
                                // The code and its count are swapped together; swapping only the
                                // code would attach each count to the wrong category.
                                sor001 = CACS_INV_TECH_CATEGORY_CODE[I];
                                mac001 = inv_tech_category_count[I];
                                CACS_INV_TECH_CATEGORY_CODE[I] = CACS_INV_TECH_CATEGORY_CODE[J];
                                inv_tech_category_count[I] = inv_tech_category_count[J];
                                CACS_INV_TECH_CATEGORY_CODE[J] = sor001;
                                inv_tech_category_count[J] = mac001;
                            }
                        }
                    }
                }
            }
            catch
            {
                mac001 = 0;
            }
        }
        /// <summary>
        /// Publishes the chosen intervention twice: as given in CACSInterventionUsed_CIHI, and as
        /// the "Code" column of the first FindIntervention10 row in CACSInterventionUsed.
        /// CACSInterventionUsed becomes "0" when Is30 is set, when no row matches, or when no
        /// intervention was chosen.
        /// </summary>
        private void DoInterventionToCode()
        {
            if (!String.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                //Exclude when 30 
                if (!grouperDataHolding.Is30)
                {
                    DataView tempView = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);

                    if (tempView.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = tempView[0]["Code"].ToString();
                    }
                    else
                    {
                        grouperDataHolding.CACSInterventionUsed = "0";
                    }
                }
                else
                {
                    grouperDataHolding.CACSInterventionUsed = "0";
                } 

                grouperDataHolding.CACSInterventionUsed_CIHI = CACS_INTERV_CODE;
            }
            else
            {
                grouperDataHolding.CACSInterventionUsed = "0";
                grouperDataHolding.CACSInterventionUsed_CIHI = "";
            }
        }
        /// <summary>
        /// Returns cacs_long_e_desc from the first row found for the grouper year and CACS_CODE, or
        /// "" when no row exists.
        /// </summary>
        private string GetCACSDescription()
        {
            string desc = "";

            DataView tempView = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);

            if (tempView.Count > 0)
            {
                desc = tempView[0]["cacs_long_e_desc"].ToString();
            }
            return desc;
        }
        /// <summary>
        /// Gates the record by InstType, sets the visit disposition and resets defaults through
        /// UC76. For logic types of 4 and above it then picks a branch from the interventions
        /// (UC78) or from the first diagnosis (UC79) and applies the splits (UC80). UC83 then looks
        /// up the final MAC and CACS code.
        /// </summary>
        private void UC75()
        {


            // Only InstType "A" and "1" are grouped. Any other type exits before the defaults are
            // set, so CACS_CODE stays null.
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
                return;
            }
            // This is set before UC77 so that the "54" UC77 may assign survives UC76, which resets
            // the return code only when it isn't "54".
            CACS_RETURN_CODE = "00";
            if (grouperDataHolding.InstType == "1")
            {
                UC77();
            }
            else
            {
                // For InstType "A", discharge disposition "01" becomes visit disposition "06", and
                // any other value becomes "01". UC74 matches splits against this value.
                if (grouperDataHolding.DischargeDisp == "01")
                {
                    VISIT_DISPOSITION = "06";
                }
                else
                {
                    VISIT_DISPOSITION = "01";
                }
            }
            if (IsExit)
            {
                return;
            }
            else
            {
                UC76();
                if (int.Parse(LOGIC_TYPE_CODE) < 4)
                {
                }
                else
                {
                    if (this.number_of_intervention > 0)
                    {
                        this.UC78();
                        // A low_rank still at "999" means no eligible intervention produced a
                        // lower rank, so the branch comes from the diagnosis instead.
                        if (low_rank == "999")
                        {
                            this.UC79();
                        }
                        else
                        {
                            // When an intervention branch wins, the partition is "I". It keeps
                            // that value through the UC80 and UC83 lookups, because only UC79
                            // resets it to "D".
                            CACS_PARTITION_CODE = "I";
                            CACS_INTERV_CODE = low_intervention;
                            BRANCH_CODE = low_branch;
                            BRANCH_RANK = low_rank;
                            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                        }
                    }
                    else
                    {
                        this.UC79();
                    }
                    this.UC80();
                }
            }
            // This runs only when the record was not exited, so every graded record gets a final
            // table lookup even if no splits matched.
            UC83();
        }
        /// <summary>
        /// Resets the result fields to their defaults and counts the interventions and anaesthetic
        /// entries that are neither empty nor whitespace. For example, intervCodes ["1AB", "", " "]
        /// gives number_of_intervention 1.
        /// </summary>
        private void UC76()
        {
            int counter=0;
            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";
            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";
            CACS_PARTITION_CODE = "D";
            // A "54" from UC77 is kept. Any other return code is reset.
            if (CACS_RETURN_CODE != "54")
                CACS_RETURN_CODE = "00";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";

            for (int I = 0; I < intervCodes.Length; I++)
            {
                if (!String.IsNullOrEmpty(intervCodes[I]))
                {
                    if (intervCodes[I].Trim() != "")
                        counter++;
                }
            }
            number_of_intervention = counter;

            counter = 0;
            for (int I = 0; I < intervAnest.Length; I++)
            {
                if (!String.IsNullOrEmpty(intervAnest[I]))
                {
                    if (intervAnest[I].Trim() != "")
                        counter++;
                }
            }

            number_of_anaesthetic = counter;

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
        /// Assigns a branch from the first diagnosis. It tries the lookup with an empty gender
        /// first and falls back to the record's gender. If neither finds a row, it sets return code
        /// "55" and the null branch "999". The partition at this point is "D", because UC76 set it
        /// and only the intervention path changes it.
        /// </summary>
        private void UC79()
        {
            LOGIC_TYPE_CODE = "7";

            // first try getting the value without gender
            DataView tempView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

            // Get diagnosis and gender-specific assignment to branch code
            if (tempView.Count == 0)
            {
                tempView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
            }
            // diag code and gender combination not found, invalid gender
            // assign to null branch
            if (tempView.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = tempView[0]["branch_code"].ToString();
            }

            CACS_PARTITION_CODE = "D";
        }
        /// <summary>
        /// Loads the current branch's split definitions through UC81. For each split it reads the
        /// split type and tests the record: interventions for "I" (UC82), visit disposition for "V"
        /// (UC74). A missing split row or an unknown type sets "61" and skips the remaining splits,
        /// while splits already matched keep their codes and unmatched ones stay "000".
        /// </summary>
        void UC80()
        {
            string split001;
            string cls001;
            this.UC81();
            if (NUMBER_OF_SPLITS > 0)
            {
                for (int K = 0; K < NUMBER_OF_SPLITS; K++)
                {
                    // K chooses which configured split code is tested. For example, K=2 tests
                    // CACS_SPLIT3_CODE, and a match is stored in split3.
                    switch (K)
                    {
                        case 0:
                            split001 = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            split001 = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            split001 = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            split001 = CACS_SPLIT4_CODE;
                            break;
                        default:
                            // should not happen
                            split001 = "";
                            break;
                    }

                    // find split type (I=intervention, V=visit)
                    DataView tempView = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, split001);

                    if (tempView.Count > 0)
                    {
                        cls001 = tempView[0]["cacs_split_type_code"].ToString();
                        if (cls001 == "I")
                        {
                            UC82(split001, cls001, K);
                        }
                        else if (cls001 == "V")
                        {
                            UC74(split001, cls001, K);
                        }
                        else
                        {
                            // should not happen
                            CACS_RETURN_CODE = "61";
                            return;
                        }
                    }
                    else
                    {
                        // should not happen
                        CACS_RETURN_CODE = "61";
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The search stops at the first eligible intervention that matches the split. An
        /// intervention is eligible when it is not blank, its status is not "A" and its OOH flag
        /// is not "Y".
        /// </summary>
        private void UC82(string SplitCode, string SplitType, int SplitNumber)
        {
            if (SplitType == "I")
            {
                for (int I = 0; I < intervCodes.Length; I++)
                {
                    if (intervCodes[I].Trim() == "" || intervStatus[I].ToUpper() == "A" || intervOOH[I].ToUpper() == "Y")
                    {
                    }
                    else
                    {
                        // Only the intervention code is matched; the three attribute arguments are
                        // passed empty.
                        DataView tempView = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[I], "", "", "");

                        // match found
                        if (tempView.Count > 0)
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
                            // This break leaves the for loop, because the break statements inside
                            // the switch only end the switch. The first matching intervention
                            // therefore settles the split.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores SplitCode in the slot chosen by SplitNumber when the split has a row for
        /// VISIT_DISPOSITION. Without a match, the slot stays "000".
        /// </summary>
        private void UC74(string SplitCode, string SplitType, int SplitNumber)
        {
            DataView tempView = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear, SplitCode, VISIT_DISPOSITION);

            // match found
            if (tempView.Count > 0)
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
            }
        }
        /// <summary>
        /// Reads the split configuration from the first branch-logic row for the current logic
        /// type, partition and branch. With no row it sets "60", restores MAC "ZZ" and code "Z999",
        /// and sets NUMBER_OF_SPLITS to 0, so UC80 tests no splits. A non-numeric number_of_splits
        /// throws out of the constructor, because nothing on that call path catches it.
        /// </summary>
        private void UC81()
        {
            // find logic parameters for processing input record
            DataView tempView = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);

            if (tempView.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(tempView[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = tempView[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = tempView[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = tempView[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = tempView[0]["cacs_split4_code"].ToString();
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
        /// Eligibility checks for InstType "1". Each failing check sets IsExit, and most also
        /// return at once. A check whose int.Parse or Substring throws is caught and treated as
        /// passed. Only a record that passes every check gets return code "54" and visit
        /// disposition "01".
        /// </summary>
        private void UC77()
        {
            if (grouperDataHolding.EntryCode == "S")
            {
                IsExit = true;
            }
            else if (grouperDataHolding.EntryCode == "N")
            {
                IsExit = true;
            }
            else
            {
                try
                {
                    // For example, LengthOfStay "5" exits, while "3" or an unparsable value
                    // continues.
                    if (int.Parse(grouperDataHolding.LengthOfStay) > 3)
                    {
                        IsExit = true;
                        return;
                    }
                }
                catch { }

                // The pipe delimiters force a whole-value match: "2" matches, but "23" does not,
                // because "|23|" is not in the list.
                if ("|2|3|4|".Contains("|" + grouperDataHolding.Comorbidity_Level + "|"))
                {
                    IsExit = true;
                    return;
                }

                try
                {
                    // Exits for a diagnosis starting with "O" whose sixth character is "1" or "2",
                    // and for any diagnosis starting with "Z37". A code too short for these
                    // substrings throws and is treated as passing.
                    if ((diagCodes[0].Substring(0, 1).ToUpper() == "O" && (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2"))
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
                    // For example, LengthOfStay "3" and AcuteLOS "2" give 1, which exits.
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

                if (grouperDataHolding.TransferFrom == "1")
                {
                    IsExit = true;
                }
                else if (grouperDataHolding.TransferTo == "1")
                {
                    IsExit = true;
                }
                else if (intervCodes[0].Trim() == "")
                {
                    IsExit = true;
                }
                else if (intervOOH[0].Trim() == "Y")
                {
                    IsExit = true;
                }
                else
                {
                    CACS_RETURN_CODE = "54";
                    VISIT_DISPOSITION = "01";
                }
            }
        }
        /// <summary>
        /// Final lookup keyed by logic type, partition, branch and all four split values. If no row
        /// matches, it sets "59" and keeps the MAC and CACS code already set by UC76 or UC81.
        /// </summary>
        private void UC83()
        {
            DataView tempView = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE
                                                                , split1, split2, split3,split4);
            // put into record fields.
            if (tempView.Count > 0)
            {
                MAC_CODE = tempView[0]["mac_code"].ToString();
                CACS_CODE = tempView[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }
        /// <summary>
        /// For each eligible intervention, tries the branch assignment first without attributes and
        /// then with the intervention's location, and keeps the match with the lowest numeric
        /// branch rank. An intervention is eligible when it is not blank, its status is not "A" and
        /// its OOH flag is not "Y".
        /// </summary>
        private void UC78()
        {
            //cacs-lapro-branch-search. this paragraph searches the cacs branch table for the intervention
            //                          number in the input record. if the intervention number is found, 
            //                           the branch code is retrieved.      
            DataView tempView;

            LOGIC_TYPE_CODE = "5";
            // Records which location produced the match, or "" for an attribute-free match, so the
            // winning location can be saved with the winning intervention.
            string a = "";
            for (int I = 0; I < intervCodes.Length; I++)
            {
                if (intervCodes[I].Trim() == "" || intervStatus[I].ToUpper() == "A" || intervOOH[I].ToUpper() == "Y")
                {
                }
                else
                {
                    // rule 1 try to find a match without attributes
                    tempView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE,
                                            intervCodes[I], "", "", "");
                    if (tempView.Count > 0)
                    {
                        BRANCH_CODE = tempView[0]["branch_code"].ToString();
                        BRANCH_RANK = tempView[0]["branch_rank"].ToString();
                        a = "";
                    }
                    else
                    {
                        //rule 2 try to find a match with the existence location
                        tempView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE,
                                                intervCodes[I], "", intervLocation[I], "");
                        if (tempView.Count > 0)
                        {
                            BRANCH_CODE = tempView[0]["branch_code"].ToString();
                            BRANCH_RANK = tempView[0]["branch_rank"].ToString();
                            a = intervLocation[I];
                        }
                    }
                    try
                    {
                        // The strict less-than keeps the earlier intervention on ties. For
                        // example, ranks "3" and then "1" move low_rank from 999 to 3 to 1. A rank
                        // that int.Parse rejects is skipped by the empty catch.
                        if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                        {
                            low_rank = BRANCH_RANK;
                            low_branch = BRANCH_CODE;
                            low_intervention = intervCodes[I];
                            low_status = "";     // allways "" because we dont need the attributes status in this case
                            low_location = a;
                            low_extent = "";    // allways "" because we dont need the attributes extent in this case
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Sets the age category. Entry code "N" or "S", or an age under 31 days, gives "G". An
        /// unknown age gives "R" with return code "34". Other ages are converted to whole years,
        /// written back to AgeInYears and looked up; a missing row gives "R" with "33".
        /// </summary>
        private void UC65()
        {
            CACS_AGE_CATEGORY_RETURN_CODE = "00"; 
            if ((grouperDataHolding.EntryCode.ToUpper() == "N") || (grouperDataHolding.EntryCode.ToUpper() == "S") || (grouperDataHolding.AgeCode == "D" && grouperDataHolding.AgeUnits < 31))
            {
                CACS_AGE_CATEGORY_CODE = "G";

            }
            else
            {
                // set unknown age
                if (grouperDataHolding.AgeCode == "U")
                {
                    CACS_AGE_CATEGORY_RETURN_CODE = "34";
                    CACS_AGE_CATEGORY_CODE = "R";
                }
                else
                {
                    // age is month or day rounded to 0 year
                    if (grouperDataHolding.AgeCode == "D")
                    {
                        grouperDataHolding.AgeInYears = "0";
                    }
                    // age in months, set to 0 year if
                    // <= 11 months
                    // else set years to 1
                    else if (grouperDataHolding.AgeCode == "M")
                    {
                        // Ages in months round to 0 or 1 year. For example, 14 months becomes "1"
                        // and 11 months becomes "0".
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

                    // get age category
                    DataView tempView = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);

                    if (tempView.Count>0)
                    {
                        CACS_AGE_CATEGORY_CODE = tempView[0]["cacs_age_category_code"].ToString();
                    }
                    else
                    {
                        CACS_AGE_CATEGORY_CODE = "R";
                        CACS_AGE_CATEGORY_RETURN_CODE = "33";
                    }
                }
            }
        }
        /// <summary>
        /// Groups the interventions into technique categories and counts them. It runs only when
        /// the logic type is above 2, at least one intervention exists and a real CACS code was
        /// found. Blank interventions and those flagged "Y" in intervOOH are skipped; status is not
        /// checked here.
        /// </summary>
        private void UC66()
        {
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;
            // just ambulatory intevention
            if (int.Parse(LOGIC_TYPE_CODE) > 2 && this.number_of_intervention != 0  && CACS_CODE != "Z999")
            {
                DataView tempView;
                string inv_tech_category_code001;
                // K is one more than the number of distinct categories stored so far. The scan
                // checks slots 0 to K-1 and appends the code at the first free slot.
                int K = 1;
                for (int i1 = 0; i1 < intervCodes.Length; i1++)
                {
                    inv_tech_category_count[i1] = 0;
                    CACS_INV_TECH_CATEGORY_CODE[i1] = "";
                } 
                
                // verifi all the visit
                for (int I = 0; I < intervCodes.Length; I++)
                {
                    if (intervCodes[I].Trim() == "" || intervOOH[I].ToUpper() == "Y")
                    {
                        continue;
                    }
                    else{
                       
                        tempView = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear,
                        intervCodes[I], "", "", "");

                        if (tempView.Count > 0)
                        {
                            inv_tech_category_code001 = tempView[0]["cacs_inv_tech_category_code"].ToString();

                            // Trace: the categories "4", "4", "2" fill slot 0 with "4" and count
                            // 1, raise that count to 2, then put "2" in slot 1 with count 1. K
                            // ends at 3.
                            for (int n = 0; n < K; n++)
                            {
                                if (CACS_INV_TECH_CATEGORY_CODE[n] == inv_tech_category_code001)
                                {
                                    inv_tech_category_count[n]++;
                                    break;
                                }
                                else
                                {
                                    if (K == n + 1)
                                    {
                                        CACS_INV_TECH_CATEGORY_CODE[K - 1] = inv_tech_category_code001;
                                        inv_tech_category_count[n] = 1;
                                        K++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // K starts at 1, so the total is K-1; the trace above gives 2. Sorting then gives
                // ["2","4"] with the counts [1,2].
                if (K > 0)
                {
                    CACS_INV_TECH_TOTAL_CNT = K - 1;
                    Sort_CACS_INV_TECH_CATEGORY();
                }
            }
        }
        /// <summary>
        /// Picks the lowest numeric anaesthetic code among the entries that are not blank and not
        /// "Z". The tech code records the input entry that produced that code. Both codes default
        /// to "8" and keep that value when the step does not apply.
        /// </summary>
        private void UC67()
        {
            DataView tempView;
            int cacs_anaesthetic_code_min = 9;
            string code_min001 = "8";

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8";
            CACS_ANAESTHETIC_TECH_CODE = "8";

            //Just in case ambulatory
            if (number_of_anaesthetic > 0 && int.Parse(LOGIC_TYPE_CODE) > 2 && CACS_CODE != "Z999")
            {
                for (int I = 0; I < intervAnest.Length; I++)
                {
                    if (intervAnest[I].Trim() != "" && intervAnest[I].Trim() != "Z")
                    {
                        tempView = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[I]);

                        if (tempView.Count > 0)
                        {
                            CACS_ANAESTHETIC_CODE = tempView[0]["cacs_anaesthetic_code"].ToString();

                            // For example, entries that map to 5 and then to 3 leave the minimum
                            // at 3, and the tech code is the second entry.
                            if (int.Parse(CACS_ANAESTHETIC_CODE) < cacs_anaesthetic_code_min)
                            {
                                cacs_anaesthetic_code_min = int.Parse(CACS_ANAESTHETIC_CODE);
                                code_min001 = intervAnest[I];
                            }
                        }
                        else
                        {
                            // An anaesthetic code with no table row sets return code "87" and
                            // stops the scan; the code then stays "8".
                            CACS_ANAESTHETIC_RETURN_CODE = "87";
                            CACS_ANAESTHETIC_CODE = "8";
                            break;
                        }
                    }
                }
                // The minimum is applied only when no entry failed its lookup. If the scan stopped
                // with "87", the tech code still holds the entry that gave the lowest code before
                // the stop, or "8" if none did.
                if (cacs_anaesthetic_code_min < 9 && CACS_ANAESTHETIC_RETURN_CODE == "00")
                    CACS_ANAESTHETIC_CODE = cacs_anaesthetic_code_min.ToString();
                CACS_ANAESTHETIC_TECH_CODE =code_min001.ToString();
            }
        }
        /// <summary>
        /// Looks up the base weight by CACS code, age category and anaesthetic code. If any
        /// technique categories exist, it adds the per-category factors (UC69) and the pair
        /// interaction factors (UC70). With no row, it sets "88", zeroes the weight and sets
        /// IsExit.
        /// </summary>
        private void UC68()
        {
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0.00m;
            DataView tempView = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (tempView.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(tempView[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;
                if (CACS_INV_TECH_TOTAL_CNT >0)
                {
                    UC69();
                    UC70();
                    // The result never drops below the base weight. For example, base 0.5 plus
                    // factors totalling -0.2 gives 0.3, which is raised back to 0.5. This also
                    // restores the base after UC71 zeroes the weight for a missing block.
                    if (CACS_RIW < CACS_Base_RIW) CACS_RIW = CACS_Base_RIW;
                    CACS_RIW = grouperDataAccess.ROUND(CACS_RIW,4);
                }
                else
                {
                    CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                }
            }
            else
            {
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0.00m;
                IsExit = true;
            }
        }
        /// <summary>
        /// Interaction factors need at least two categories and use block 1 only.
        /// </summary>
        private void UC70()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC71();
                if (!IsExit) UC72();
            }
        }
        /// <summary>
        /// Looks up an interaction factor for every pair of stored categories, i before j, with the
        /// numerically smaller code passed first. Each factor found is added to the weight and sets
        /// "85". For example, the categories "2", "4", "7" give the pairs (2,4), (2,7) and (4,7).
        /// </summary>
        private void UC72()
        {
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" )
            {
                DataView tempView;
                string category001;
                string category002;
                for (int i1 = 0; i1 < CACS_INV_TECH_TOTAL_CNT;i1++)
                {
                    for (int j1 = i1 + 1; j1 < CACS_INV_TECH_TOTAL_CNT; j1++)
                    {
                        category001 = CACS_INV_TECH_CATEGORY_CODE[i1];
                        category002 = CACS_INV_TECH_CATEGORY_CODE[j1];
                        // int.Parse is applied to the category codes, so a non-numeric code throws
                        // out of the constructor.
                        if (int.Parse(category001) > int.Parse(category002))
                        {
                            category001 = CACS_INV_TECH_CATEGORY_CODE[j1];
                            category002 = CACS_INV_TECH_CATEGORY_CODE[i1];
                        }
                        tempView = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), CACS_CODE, category001, category002, "ZZ");
                        if (tempView.Count > 0)
                        {
                            CACS_RIW += decimal.Parse(tempView[0]["cacs_interaction_riw_factor"].ToString());
                            CACS_RIW_RETURN_CODE = "85";
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Reads the variable names for the current block. If the block is missing, it sets "86",
        /// zeroes the weight and sets IsExit, which skips UC72.
        /// </summary>
        private void UC71()
        {
            DataView tempView = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (tempView.Count > 0)
            {
               Variable1 = tempView[0]["variable1"].ToString();
               Variable2 = tempView[0]["variable2"].ToString();
               Variable3 = tempView[0]["variable3"].ToString();
            }
            else
            {
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0.00m;
                IsExit = true;
            }
        }
        /// <summary>
        /// Adds one factor per stored category, looked up by CACS code, category and its count with
        /// the count capped at 2. For example, a category counted 3 times is looked up as "2". The
        /// cap is written into inv_tech_category_count itself, so SaveCACSValues publishes the
        /// capped counts.
        /// </summary>
        private void UC69()
        {
            DataView tempView;
            decimal CACS_REF_RIW;
            for (int L = 0; L < CACS_INV_TECH_TOTAL_CNT; L++)
            {
                if (inv_tech_category_count[L] > 2)
                {
                    inv_tech_category_count[L] = 2; 
                }
                tempView = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear, CACS_CODE,
                   CACS_INV_TECH_CATEGORY_CODE[L], inv_tech_category_count[L].ToString()); 
                
                if (tempView.Count > 0)
                {
                    CACS_REF_RIW = decimal.Parse(tempView[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += CACS_REF_RIW; 
                }
            }
        }
    }
}
