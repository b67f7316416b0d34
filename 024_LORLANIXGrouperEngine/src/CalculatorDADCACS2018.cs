/*
 * Assigns a CACS cell, its MAC, age and anaesthetic categories, intervention-technique counts and
 * a weight (RIW) to one record held in a GlobalDataHolding, using table lookups through
 * MainDataAccess, and writes the results back into that same holding object. The constructor does
 * all the work in order: it normalizes the input arrays, chooses a branch from the lowest-ranked
 * intervention or else the main diagnosis, resolves up to four splits, looks up the cell, and then
 * derives the categories and the weight. Every step shares state through private fields. Once
 * IsExit is set, the remaining top-level steps are skipped, and for InstType "1" the save blanks
 * the outputs.
 */
using System;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Single-use: the constructor runs the whole calculation once and the class has no public
    /// member, so results reach callers only through the GlobalDataHolding passed in.
    /// </summary>
    class CalculatorDADCACS2018
    {
        /// <summary>
        /// Set by a screening rule, the inpatient exclusion, a missing base weight or a missing
        /// interaction block. Once it is true, CACS2018 runs no further UC step, and SaveCACSValues
        /// blanks the outputs when InstType is "1".
        /// </summary>
        private bool IsExit = false;
        private MainDataAccess grouperDataAccess;
        private GlobalDataHolding grouperDataHolding;
        /// <summary>
        /// Filled in InitilizeCalculation. The six interv* arrays are read at the same index, so
        /// entry i of each describes intervention i.
        /// </summary>
        private string[] diagCodes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervAnest;
        private string[] intervOOH;
        /// <summary>
        /// Best intervention-derived branch found so far. low_rank starts as "999" and changes only
        /// on a strictly lower rank, so "999" after the scan means no intervention matched.
        /// </summary>
        private string low_rank;
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;
        /// <summary>
        /// Starts as "Z999", meaning no cell. UC62290 and UC62291 test for that value and skip
        /// their work when it is present.
        /// </summary>
        private string CACS_CODE;

        /// <summary>
        /// Record the logic type and branch only when the final logic lookup finds a cell. The four
        /// split codes come from the branch-logic row.
        /// </summary>
        private string CACS_LOGIC_TYPE_CODE = "";
        private string CACS_BRANCH_CODE = "";
        private string CACS_SPLIT1_CODE = "";
        private string CACS_SPLIT2_CODE = "";
        private string CACS_SPLIT3_CODE = "";
        private string CACS_SPLIT4_CODE = "";

        /// <summary>
        /// LOGIC_TYPE_CODE is "5" when an intervention chose the branch and "7" when the diagnosis
        /// did. CACS_PARTITION_CODE is "I" or "D" to match. CACS_RETURN_CODE holds the last status
        /// code set.
        /// </summary>
        private string LOGIC_TYPE_CODE;
        private string CACS_PARTITION_CODE;
        private string CACS_RETURN_CODE;
        private string MAC_CODE;
        private string BRANCH_CODE;
        private string BRANCH_RANK;
        private int number_of_intervention;
        private int number_of_anaesthetic;
        /// <summary>
        /// Split values passed to the final logic lookup. Each one stays "000" unless its split
        /// matches the record.
        /// </summary>
        private string split1;
        private string split2;
        private string split3;
        private string split4;
        /// <summary>
        /// Split count read from the branch-logic row, or 0 when that row is missing. Only the
        /// first four splits have codes.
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
        /// <summary>
        /// Number of distinct technique categories collected. Slots 0 up to this count minus one of
        /// the two arrays below hold them.
        /// </summary>
        private int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Parallel arrays sized to the intervention count. Each slot holds a category code and how
        /// many interventions fell into that category.
        /// </summary>
        private string[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;
        private string CACS_ANAESTHETIC_RETURN_CODE;
        private string CACS_ANAESTHETIC_CODE;
        private string CACS_ANAESTHETIC_TECH_CODE;
        private string CACS_RIW_RETURN_CODE;
        /// <summary>
        /// Final weight. CACS_Base_RIW keeps the looked-up base so the adjusted weight can be
        /// floored at it, and it stays 0 when no base row is found.
        /// </summary>
        private decimal CACS_RIW;
        private decimal CACS_Base_RIW = 0M;
        /// <summary>
        /// Interaction block number; only block 1 is ever set.
        /// </summary>
        private int BLOCK_NUM;
        private string VISIT_DISP_CODE;
        private string MODE_OF_VISIT;
        /// <summary>
        /// Names read from the interaction block row. Only Variable1 and Variable2 are tested, in
        /// UC62296.
        /// </summary>
        private string Variable1;
        private string Variable2;
        private string Variable3;
        private int filtered_inpatient_cnt;

        /// <summary>
        /// Order matters: InitilizeCalculation replaces the nulls that later Trim and ToUpper calls
        /// would fail on, and SaveCACSValues reads the fields that CACS2018 fills.
        /// </summary>
        public CalculatorDADCACS2018(MainDataAccess da1, GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            
            InitilizeCalculation();
            CACS2018();
            SaveCACSValues();
        }

        /// <summary>
        /// Pulls the record's code arrays into fields and turns null entries into "", so that every
        /// slot can be trimmed and compared in later steps.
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

            // Need to ensure none of the strings are null so that the length is not considered 0
            for (int d = 0; d < diagCodes.Length; d++)
            {
                if (diagCodes[d] == null) diagCodes[d] = "";
            }
            // The attribute arrays are indexed within intervCodes' bounds, so each one must be at
            // least as long as intervCodes.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i] == null) intervCodes[i] = "";
                if (intervExtent[i] == null) intervExtent[i] = "";
                if (intervLocation[i] == null) intervLocation[i] = "";
                if (intervStatus[i] == null) intervStatus[i] = "";
                if (intervAnest[i] == null) intervAnest[i] = "";
                if (intervOOH[i] == null) intervOOH[i] = "";
            }

            // Sized to the intervention count because there can be no more distinct categories
            // than interventions. UC62290 allocates these arrays again before filling them.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
        }

        

        private void CACS2018()
        {
            filtered_inpatient_cnt = 0;

            // After the branch step, each UC step runs only while IsExit is still false.
            Initilize_GetBranch();

            if (IsExit == false) UC62289();
            if (IsExit == false) UC62290();
            if (IsExit == false) UC62291();
            if (IsExit == false) UC62292();
        }

        private void SaveCACSValues()
        {
            // Any exception is swallowed, and the holding fields assigned before it keep their new
            // values, so the caller sees no error.
            try
            {
                // Outputs are written unless the record is InstType "1" and was stopped. An "A"
                // record stopped by a missing base weight is still written, with an RIW of 0.
                if (IsExit == false || grouperDataHolding.InstType != "1")
                {
                    // An empty cell code gives an empty weight string rather than a zero.
                    if (string.IsNullOrEmpty(CACS_CODE))
                    {
                        grouperDataHolding.ACWValue = "";
                    }
                    else
                    {
                        // Worked example: a weight of 1.2345 formats as "1.2345" and is padded to
                        // "0001.2345". A negative weight is first raised to zero, which gives
                        // "0000.0000".
                        if (CACS_RIW < 0)
                        {
                            CACS_RIW = 0.0000M;
                        }

                        grouperDataHolding.ACWValue =  CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();

                    }

                    grouperDataHolding.CACSValue = CACS_CODE;
                    grouperDataHolding.CACSDescription = GetCACSDescription();
                    grouperDataHolding.MACValue = MAC_CODE;
                    grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                    grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
                    grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                    grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();
                    // DoInterventionToCode writes both intervention-used fields itself.
                    DoInterventionToCode();
                    grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count ;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                    grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
                }
                else
                {
                    grouperDataHolding.ACWValue = "";
                    grouperDataHolding.CACSValue = "";
                    grouperDataHolding.CACSDescription = "";
                    grouperDataHolding.MACValue = "";
                    grouperDataHolding.CACSAgeCategory = "";
                    grouperDataHolding.CACSAnaesthetic = "";
                    grouperDataHolding.CACSPartitionCode = "";
                    grouperDataHolding.CACSMIT_Total_Count = "";
                    grouperDataHolding.CACSInterventionUsed = "0";
                    grouperDataHolding.CACSInterventionUsed_CIHI = "";
                    grouperDataHolding.CACSIntervAttributeStatus = "";
                    grouperDataHolding.CACSIntervAttributeLocation = "";
                    grouperDataHolding.CACSIntervAttributeExtent = "";
                    // The category arrays are blanked in place before they are handed over, so the
                    // holding object receives empty codes and zero counts of the same length.
                    for (int i = 0; i < CACS_INV_TECH_CATEGORY_CODE.Length; i++) CACS_INV_TECH_CATEGORY_CODE[i] = "";
                    for (int i = 0; i < inv_tech_category_count.Length; i++) inv_tech_category_count[i] = 0;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                    grouperDataHolding.CACSBaseRIW = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exchange sort of the first ten category slots into ascending String.CompareTo order,
        /// moving each count with its code. The inner scan stops at the first blank slot, so only
        /// the filled prefix is ordered. Example: codes "3","1","2" with counts 1,2,1 become
        /// "1","2","3" with counts 2,1,1.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            string hold_category;
            int hold_cnt;

            // Any exception ends the sort and leaves the slots in their partly sorted order.
            try
            {
                for (int I1 = 0; I1 < 10; I1++)
                {
                    if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[I1]))
                    {
                    }
                    else
                    {
                        if (CACS_INV_TECH_CATEGORY_CODE[I1].Trim().Length == 0)
                        {
                            continue;
                        }
                        for (int I2 = I1 + 1; I2 < 10; I2++)
                        {
                            if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[I1]))
                            {
                                break;
                            }
                            if (CACS_INV_TECH_CATEGORY_CODE[I2].Trim().Length == 0)
                            {
                                break;
                            }
                            if (CACS_INV_TECH_CATEGORY_CODE[I1].CompareTo(CACS_INV_TECH_CATEGORY_CODE[I2]) > 0)
                            {
                                hold_category = CACS_INV_TECH_CATEGORY_CODE[I1];
                                hold_cnt = (int)inv_tech_category_count[I1];
                                CACS_INV_TECH_CATEGORY_CODE[I1] = CACS_INV_TECH_CATEGORY_CODE[I2];
                                inv_tech_category_count[I1] = inv_tech_category_count[I2];
                                CACS_INV_TECH_CATEGORY_CODE[I2] = hold_category;
                                inv_tech_category_count[I2] = hold_cnt;
                            }
                        }
                    }
                }
            }
            catch
            {
                hold_cnt = 0;
            }
        }

        /// <summary>
        /// Reports which intervention chose the branch. A non-empty code goes to the _CIHI field as
        /// is. CACSInterventionUsed gets the "Code" column of the first FindIntervention10 row when
        /// Is30 is false. It gets "0" when Is30 is true, when no row matches, or when no
        /// intervention chose the branch.
        /// </summary>
        private void DoInterventionToCode()
        {
            if (!string.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                if (!grouperDataHolding.Is30)
                {
                    DataView invCode10 = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (invCode10.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = invCode10[0]["Code"].ToString();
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
        /// Returns the cacs_long_e_desc column of the first row for the grouper year and cell code,
        /// or "" when no row matches.
        /// </summary>
        private string GetCACSDescription()
        {
            String CACSDesc = "";
            DataView cacsDataView = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);
            if (cacsDataView.Count > 0)
            {
                CACSDesc = cacsDataView[0]["cacs_long_e_desc"].ToString();
            }
            return CACSDesc;
        }

        /// <summary>
        /// Only InstType "A" and "1" are grouped. The type-specific step runs before
        /// PreInitializeValues, which is why that method keeps a "54" set by the ambulatory
        /// screening while it resets everything else.
        /// </summary>
        private void Initilize_GetBranch()
        {
            CACS_RETURN_CODE = "00";
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
                return;
            }

            if (grouperDataHolding.InstType == "A")
            {
                DAD_GetBranch_2018_2019();
            }
            else if (grouperDataHolding.InstType == "1")
            {
                Ambulatory_DAD_GetBranch_2018_2019();
                // On this path the raw discharge disposition becomes the visit disposition used by
                // "V" splits, with none of the mapping that DAD_GetBranch_2018_2019 applies.
                VISIT_DISP_CODE = grouperDataHolding.DischargeDisp;
            }

            // A record stopped by the screening never gets branch fields. Every UC step is then
            // skipped, and the save blanks its outputs because its InstType is "1".
            if (IsExit) return;

            PreInitializeValues();
            // With interventions present, the intervention branch is tried first. If low_rank is
            // still "999", none matched the assignment table, and the main diagnosis decides the
            // branch instead.
            if (number_of_intervention > 0)
            {
                DAD_OTHER_GetBranch_2018_2019();
                if (low_rank == "999")
                {
                    Other_DIAG_GetBranch_2018_2019();
                }
                else
                {
                    Set_Other_DIAG_GetBranch_2018_2019();
                }
            }
            else
            {
                Other_DIAG_GetBranch_2018_2019();
            }
            // Branch logic supplies the split codes, the split step fills split1 to split4, and
            // the logic lookup turns the branch and splits into a cell. Each step depends on the
            // fields the one before it set.
            PreDAD_LOGIC_GetBranch_01();
            PreDAD_LOGIC_GetBranch_2018_2019();
            PostAmbulatory_DAD_LOGIC_GetBranch();
            Inpatient_CACS_Exclusion();
        }

        /// <summary>
        /// Resets the branch state to its no-result defaults and counts the non-blank intervention
        /// and anaesthetic entries. Example: interventions "X", " ", "" count as one.
        /// </summary>
        private void PreInitializeValues()
        {

            int cnt = 0;
            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";
            CACS_CODE = "Z999";
            // "7" and partition "D" are the diagnosis-path defaults; the intervention path
            // overwrites both.
            LOGIC_TYPE_CODE = "7";

            CACS_PARTITION_CODE = "D";
            if (CACS_RETURN_CODE != "54")
                CACS_RETURN_CODE = "00";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";
            CACS_BRANCH_CODE = "999";

            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "") cnt = cnt + 1;
                }
            }
            number_of_intervention = cnt;

            cnt = 0;
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "") cnt = cnt + 1;
                }
            }
            number_of_anaesthetic = cnt;
            
            split1 = "000";
            split2 = "000";
            split3 = "000";
            split4 = "000";
            CACS_INTERV_CODE = "";
            CACS_STATUS_ATTRIBUTE_CODE = "";
            CACS_LOCATION_ATTRIBUTE_CODE = "";
            CACS_EXTENT_ATTRIBUTE_CODE = "";
            CLASSIFICATION_CODE = "0";
            // Always "1", so every "M" split is tested against this value.
            MODE_OF_VISIT = "1";
        }

        /// <summary>
        /// Screens an InstType "1" record. Any matching rule sets IsExit and returns, and a record
        /// that passes every rule gets return code "54". A rule whose int.Parse fails is skipped by
        /// its empty catch; it does not stop the record.
        /// </summary>
        private void Ambulatory_DAD_GetBranch_2018_2019()
        {
            if (grouperDataHolding.EntryCode == "S")
            {
                IsExit = true;
                return;
            }

            if (grouperDataHolding.EntryCode == "N")
            {
                IsExit = true;
                return;
            }

            if (grouperDataHolding.AgeCode == "D")
            {
                IsExit = true;
                return;
            }
            try
            {
                // Allows a length of stay from 0 to 3 only.
                if (int.Parse(grouperDataHolding.LengthOfStay) > 3 || int.Parse(grouperDataHolding.LengthOfStay) < 0)
                { 
                    IsExit = true;
                    return;
                }
            }
            catch
            { }

            // This is a substring test, so a comorbidity level of "2", "3" or "4" occurs inside
            // "|2|3|4|" and stops the record.
            if ("|2|3|4|".Contains(grouperDataHolding.Comorbidity_Level))
            {
                IsExit = true;
                return;
            }
            try
            {
                // The record is stopped when the main diagnosis starts with "O" in any case and
                // its sixth character is "1" or "2", or when its first three characters are "Z37".
                // A code too short for a Substring call throws, and the check is skipped.
                if (   (diagCodes[0].Substring(0, 1).ToUpper()=="O" &&
                              (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2")) ||
                              (diagCodes[0].Substring(0, 3).ToUpper()=="Z37" ))
                {
                    IsExit = true;
                    return;
                }
            }
	        catch
	        {}
            try
            {
                if (int.Parse(grouperDataHolding.CMGValue) > 989)
                {
                    IsExit = true;
                    return;
                }
            }
	        catch
	        {}

            try
            {
                // Stops the record when the length of stay exceeds the acute length of stay; for
                // example, 3 and 2 give 1, which is above 0.
                if (int.Parse(grouperDataHolding.LengthOfStay) - int.Parse(grouperDataHolding.AcuteLOS) > 0)
                {
                    IsExit = true;
                    return;
                }
            }
            catch
            {}

            try
            {
                // Stops the record for any numeric disposition of 60 or more. The next check then
                // stops "10".
                if (!(int.Parse(grouperDataHolding.DischargeDisp) < 60))
                {
                    IsExit = true;
                    return;
                }
            }
            catch
            {}
            
            if (grouperDataHolding.DischargeDisp == "10") 
            {
                IsExit = true;
                return;
            }

            if (grouperDataHolding.TransferFrom == "1")
            {
                IsExit = true;
                return;
            }

	        // The first intervention must be non-blank, and its OOH flag must not be "Y".
	        if (intervCodes[0].Trim() =="")
            {
                IsExit = true;
                return;
	        }

            if (intervOOH[0].Trim() == "Y")
            {
                IsExit = true;
                return;
            }

            CACS_RETURN_CODE = "54";
        }

        /// <summary>
        /// Maps the discharge disposition for InstType "A": "10" becomes "07", "72" is kept, and
        /// any other value becomes "17". The result only feeds "V" split lookups.
        /// </summary>
        private void DAD_GetBranch_2018_2019()
        {
            VISIT_DISP_CODE = "17";
            
            if (grouperDataHolding.DischargeDisp == "10")
            {
                VISIT_DISP_CODE = "07";
            }
            else if (grouperDataHolding.DischargeDisp == "72")
            {
                VISIT_DISP_CODE = "72";
            }
        }

        /// <summary>
        /// Scans the interventions that are non-blank, not status "A" and not OOH "Y". Each one is
        /// looked up in the assignment table first without and then with its location attribute,
        /// and the match goes to the rank comparison.
        /// </summary>
        private void DAD_OTHER_GetBranch_2018_2019()
        {
            string LOCATION_ATTRIBUTE_CODE="";
            LOGIC_TYPE_CODE = "5";

            for (int i = 0; i < intervCodes.Length; i++)
            {
                if ((intervCodes[i].Trim() == "") ||
                    (intervStatus[i].ToUpper() == "A") ||
                    intervOOH[i].ToUpper() == "Y")
                    continue;
               
                DataView Interventions = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
                                                                            LOGIC_TYPE_CODE,
                                                                            intervCodes[i], "", "", "");
                // A match without a location wins. The location is kept only when the second
                // lookup is the one that matched.
                if (Interventions.Count > 0)
                {
                    BRANCH_CODE = Interventions[0]["branch_code"].ToString();
                    BRANCH_RANK = Interventions[0]["branch_rank"].ToString();
                    LOCATION_ATTRIBUTE_CODE = "";
                }
                else
                {
                    Interventions = null;
                    Interventions = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
                                                                            LOGIC_TYPE_CODE,
                                                                            intervCodes[i], "",
                                                                            intervLocation[i],"");
                    if (Interventions.Count > 0)
                    {
                        BRANCH_CODE = Interventions[0]["branch_code"].ToString();
                        BRANCH_RANK = Interventions[0]["branch_rank"].ToString();
                        LOCATION_ATTRIBUTE_CODE = intervLocation[i];
                        
                    }
                   
                }

                // When neither lookup matched, BRANCH_RANK keeps an earlier rank, which cannot be
                // strictly below low_rank once compared, or it is still unset and fails to parse.
                // Either way this intervention is not chosen.
                Other_DIAG_GetBranch_2018_2019_Variable(i, LOCATION_ATTRIBUTE_CODE);

                Interventions.Dispose();
                Interventions = null;
            }
        }

        /// <summary>
        /// Keeps the intervention with the strictly lowest numeric rank, so on a tie the earlier
        /// one stays. Example: ranks "040", "015", "015" leave low_rank at "015" from the second
        /// intervention. A rank that fails to parse is ignored by the catch.
        /// </summary>
        private void Other_DIAG_GetBranch_2018_2019_Variable(int i, string LOCATION_ATTRIBUTE_CODE)
        {
            try
            {
                if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                {
                    low_rank = BRANCH_RANK;
                    low_branch = BRANCH_CODE;
                    low_intervention = intervCodes[i];
                    low_status = "";
                    low_location = LOCATION_ATTRIBUTE_CODE;
                    low_extent = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the branch from the main diagnosis, first with a blank gender and then with the
        /// record's gender. If neither lookup finds a row, return code "55" and branch "999" are
        /// set.
        /// </summary>
        private void Other_DIAG_GetBranch_2018_2019()
        {
            LOGIC_TYPE_CODE = "7";

            var ambulatory_diag_assign = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
                                                                        LOGIC_TYPE_CODE,
                                                                        CACS_PARTITION_CODE,
                                                                        diagCodes[0], "");

            if (ambulatory_diag_assign.Count == 0)
            {
                ambulatory_diag_assign = null;
                ambulatory_diag_assign = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
                                                                            LOGIC_TYPE_CODE,
                                                                            CACS_PARTITION_CODE,
                                                                            diagCodes[0],
                                                                            grouperDataHolding.Gender);
            }

            if (ambulatory_diag_assign.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = ambulatory_diag_assign[0]["branch_code"].ToString();
            }

            ambulatory_diag_assign = null;
            // The partition goes back to "D" for the branch-logic lookup, and LOGIC_TYPE_CODE is
            // "7" even if an intervention scan had set "5".
            CACS_PARTITION_CODE = "D";
            return;
        }

        /// <summary>
        /// Adopts the winning intervention: the partition becomes "I", and its code, branch, rank
        /// and location become the working values. LOGIC_TYPE_CODE keeps the "5" from the scan.
        /// </summary>
        private void Set_Other_DIAG_GetBranch_2018_2019()
        {
            CACS_PARTITION_CODE = "I";
            CACS_INTERV_CODE = low_intervention;
            BRANCH_CODE = low_branch;
            BRANCH_RANK = low_rank;
            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
        }

        /// <summary>
        /// Reads the split count and up to four split codes for the logic type, partition and
        /// branch. With no row, return code "60", the no-cell defaults and zero splits make the
        /// split step do nothing.
        /// </summary>
        private void PreDAD_LOGIC_GetBranch_01()
        {
            DataView pre_dad_logic_2018_2019_branch = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear,
                                                                                          LOGIC_TYPE_CODE,
                                                                                          CACS_PARTITION_CODE,
                                                                                          BRANCH_CODE);

            if (pre_dad_logic_2018_2019_branch.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(pre_dad_logic_2018_2019_branch[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = pre_dad_logic_2018_2019_branch[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = pre_dad_logic_2018_2019_branch[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = pre_dad_logic_2018_2019_branch[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = pre_dad_logic_2018_2019_branch[0]["cacs_split4_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "60";
                MAC_CODE = "ZZ";
                CACS_CODE="Z999";
                NUMBER_OF_SPLITS = 0;
            }
        }

        /// <summary>
        /// Tests one split against the record. On a match, it writes the split code into the slot
        /// given by SplitNumber (0 to 3). A slot that does not match keeps "000", and numbers above
        /// 3 change nothing.
        /// </summary>
        private void PreDAD_LOGIC_GetBranch_2018_2019_Generic(string SplitCode, string SplitType, int SplitNumber)
        {
	        
	        // An "I" split matches when any intervention that passes the same filters as the
	        // branch scan is listed for it. The loop stops at the first match.
	        if (SplitType == "I")
	        {
                for (int i = 0; i < intervCodes.Length; i++)
		        {
                    if ((intervCodes[i].Trim() == "") ||
                        (intervStatus[i].ToUpper() == "A") ||
                        intervOOH[i].ToUpper() == "Y")
                        continue;

                    DataView Preintervention = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear,
                                                                                        SplitCode,
                                                                                        intervCodes[i], "", "", "");
                    if (Preintervention.Count > 0)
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
			                default:
                                break;
			            }
                        break;
                    }

                    Preintervention = null;
		        }
	        }

	        // A "V" split compares VISIT_DISP_CODE, which is set by the type-specific branch step.
	        if (SplitType == "V")
	        {
    	        
                    DataView Previsit_dep = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear,
                                                                                SplitCode,
                                                                                VISIT_DISP_CODE);

                    if (Previsit_dep.Count > 0)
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
                            default:
                                break;
                        }
                    }
	        }

	        // An "M" split compares MODE_OF_VISIT, which PreInitializeValues fixes at "1".
	        if (SplitType == "M")
	        {
                   DataView premode_of_visit = grouperDataAccess.CACS_SPLIT_MODE_OF_VISIT(grouperDataHolding.GrouperYear,
                                                                                        SplitCode,
                                                                                        MODE_OF_VISIT);
                    if (premode_of_visit.Count > 0)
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
                            default:
                                break;
                        }
                    }
	        }

        }

        /// <summary>
        /// Walks the split codes in order, reads each split's type and passes "V", "I" or "M" to
        /// the generic test. A missing split row or any other type sets return code "61" and stops,
        /// so later slots stay "000". Example: a matching "V" first split and an "I" second split
        /// matched by no intervention give split1 = that code and split2 = "000".
        /// </summary>
        private void PreDAD_LOGIC_GetBranch_2018_2019()
        {
            int i = 0;
            if (NUMBER_OF_SPLITS > 0)
            {
                for (; i <NUMBER_OF_SPLITS; i++)
                {
                    string SplitCode;
                    switch(i)
                    {
                        case 0:
                            SplitCode = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            SplitCode = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            SplitCode = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                             SplitCode = CACS_SPLIT4_CODE;
                            break;
                        // Only four split codes exist; a fifth split would look up an empty code.
                        default:
                             SplitCode = "";
                            break;
                    }

                    DataView pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear,
                                                                                        SplitCode);
                    if (pre_dad_logic_2018_2019.Count > 0)
                    {
                        var cacs_split_type_code = pre_dad_logic_2018_2019[0]["cacs_split_type_code"].ToString();
                        if (cacs_split_type_code == "V")
                        {
                            PreDAD_LOGIC_GetBranch_2018_2019_Generic(SplitCode, cacs_split_type_code, i);
                        }
                        else
                        {
                            if (cacs_split_type_code == "I")
                            {
                                PreDAD_LOGIC_GetBranch_2018_2019_Generic(SplitCode, cacs_split_type_code, i);
                            }
                            else
                            {
                                if (cacs_split_type_code == "M")
                                {
                                    PreDAD_LOGIC_GetBranch_2018_2019_Generic(SplitCode, cacs_split_type_code, i);
                                }
                                else
                                {
                                    CACS_RETURN_CODE = "61";
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        CACS_RETURN_CODE = "61";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Final cell lookup by logic type, partition, branch and the four split values. On a miss,
        /// return code "59" is set and CACS_CODE keeps "Z999".
        /// </summary>
        private void PostAmbulatory_DAD_LOGIC_GetBranch()
        {

            DataView postdad = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear,
                                            LOGIC_TYPE_CODE,
                                            CACS_PARTITION_CODE,
                                            BRANCH_CODE,
                                            split1,
                                            split2,
                                            split3,
                                            split4);
            if (postdad.Count > 0)
            {
                MAC_CODE = postdad[0]["mac_code"].ToString();
                CACS_CODE = postdad[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        /// <summary>
        /// For InstType "1" only: a cell listed in the inpatient exclusion table sets IsExit, so no
        /// UC step runs and SaveCACSValues blanks every output.
        /// </summary>
        private void Inpatient_CACS_Exclusion()
        {
            if (grouperDataHolding.InstType != "1") return;

            using (DataView inpatient_exclusion = grouperDataAccess.CACS_INPATIENT_CACS_EXCLUSION(grouperDataHolding.GrouperYear,
                                                                                                 CACS_CODE))
            {
                if (inpatient_exclusion != null && inpatient_exclusion.Count > 0) IsExit = true;
            }
        }

        private void UC62289()
        {
            // Stays "00" unless the age is unknown ("34") or has no category row ("33").
            CACS_AGE_CATEGORY_RETURN_CODE = "00";

            // Entry codes "N" or "S" in any case, or an age under 31 days, get category "G"
            // without a lookup.
            if ((grouperDataHolding.EntryCode.ToUpper() == "N" || grouperDataHolding.EntryCode.ToUpper() == "S") ||
                (grouperDataHolding.AgeCode == "D" && grouperDataHolding.AgeUnits < 31))
            {
                CACS_AGE_CATEGORY_CODE = "G";
                return;
            }
            else if (grouperDataHolding.AgeCode == "U")
            {
                CACS_AGE_CATEGORY_RETURN_CODE = "34";
                CACS_AGE_CATEGORY_CODE = "R";
                return;
            }

            // Converts the age to whole years and stores it back in the holding object. Days give
            // 0; months give 1 when above 11 and 0 otherwise, so 30 months also gives "1"; any
            // other unit uses AgeUnits as is.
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

            DataView pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
            if (pre_dad_logic_2018_2019.Count > 0)
            {
                CACS_AGE_CATEGORY_CODE = pre_dad_logic_2018_2019[0]["cacs_age_category_code"].ToString();
            }
            else
            {
                CACS_AGE_CATEGORY_CODE = "R";
                CACS_AGE_CATEGORY_RETURN_CODE = "33";
            }

        }

        /// <summary>
        /// Counts intervention-technique categories. Each non-blank, non-OOH intervention is looked
        /// up, and its category is either counted again or added as a new distinct slot. Unlike the
        /// branch scan, status "A" interventions are included here.
        /// </summary>
        private void UC62290()
        {
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];


            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;

            // Runs only with interventions and a real cell. Otherwise the total stays 0, and
            // UC62292 uses the base weight alone.
            if ( (int.Parse(LOGIC_TYPE_CODE) > 2)  &&  (number_of_intervention != 0) && (CACS_CODE != "Z999"))
            {
                // category_cnt is one more than the number of distinct categories, so slot
                // category_cnt - 1 is the next free one.
                int category_cnt = 1;
                DataView pre_dad_logic_2018_2019;
                string category;

                for (int i = 0; i < intervCodes.Length; i++)
                {
                    inv_tech_category_count[i] = 0;
                    CACS_INV_TECH_CATEGORY_CODE[i] = "";
                }

                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if ((intervCodes[i].Trim() == "") ||
                        intervOOH[i].ToUpper() == "Y") 
                        continue;

                    pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear,
                                                                                            intervCodes[i], "", "", "");

                    if (pre_dad_logic_2018_2019.Count > 0)
                    {
                        category = pre_dad_logic_2018_2019[0]["cacs_inv_tech_category_code"].ToString();

                        // Trace: categories "3", "3", "1" give slot 0 = "3" with count 2 and slot
                        // 1 = "1" with count 1, ending with category_cnt 3 and a total of 2. The
                        // sort then puts "1" first. Interventions with no category row are not
                        // counted.
                        for (int i2 = 0; i2 < category_cnt; i2++)
                        {
                            if (CACS_INV_TECH_CATEGORY_CODE[i2] == category)
                            {
                                inv_tech_category_count[i2] = inv_tech_category_count[i2] + 1;
                                break;
                            }
                            else 
                            {
                                if (category_cnt == (i2 + 1))
                                {
                                    CACS_INV_TECH_CATEGORY_CODE[category_cnt - 1] = category;
                                    inv_tech_category_count[i2] = 1;
                                    category_cnt = category_cnt + 1;
                                    break;
                                }
                            }
                        } //END FOR  
                    } // END IF
                } // END FOR

                // category_cnt starts at 1 and only grows, so this always holds, and the total is
                // the distinct count.
                if (category_cnt > 0)
                {
                    CACS_INV_TECH_TOTAL_CNT = category_cnt - 1;
                    Sort_CACS_INV_TECH_CATEGORY();
                }

            }
        }

        /// <summary>
        /// Picks the lowest-numbered anaesthetic category over all entries that are neither blank
        /// nor "Z", and records the raw entry that produced it as the tech code. Runs only with
        /// anaesthetic entries and a real cell; otherwise both codes stay "8".
        /// </summary>
        private void UC62291()
        {
            int alphaRank = 9;
            string anaestheticUsed = "8";

            DataView pre_dad_logic_2018_2019;

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8";
            CACS_ANAESTHETIC_TECH_CODE = "8";

            if (number_of_anaesthetic > 0 && int.Parse(LOGIC_TYPE_CODE) > 2 && CACS_CODE != "Z999")
            {

                for (int i2 = 0; i2 < intervAnest.Length; i2++)
                {

                    if ((intervAnest[i2].Trim() == "") || (intervAnest[i2].Trim() == "Z")) continue;

                    pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear,
                                                                                        intervAnest[i2]);
                    if (pre_dad_logic_2018_2019.Count > 0)
                    {
                        CACS_ANAESTHETIC_CODE = pre_dad_logic_2018_2019[0]["cacs_anaesthetic_code"].ToString();
                        // Example: entries that map to "5" and then "3" give alphaRank 3, with the
                        // second entry as the tech code. On a tie, the earlier entry stays.
                        if (int.Parse(CACS_ANAESTHETIC_CODE) < alphaRank)
                        {
                            alphaRank = int.Parse(CACS_ANAESTHETIC_CODE);
                            anaestheticUsed = intervAnest[i2];
                        }
                    }
                    else
                    {
                        // An unmapped code stops the scan with "87", and the code stays "8".
                        CACS_ANAESTHETIC_RETURN_CODE = "87";
                        CACS_ANAESTHETIC_CODE = "8";
                        break;
                    }
                }
                // Overwrites the per-entry lookup result with the lowest rank found. When every
                // entry was skipped, or a code was unmapped, the default "8" stays.
                if (alphaRank < 9 && CACS_ANAESTHETIC_RETURN_CODE == "00")
                    CACS_ANAESTHETIC_CODE = alphaRank.ToString();
                // After an unmapped entry, the tech code still holds whichever entry set alphaRank
                // before the break, while the category is "8".
                CACS_ANAESTHETIC_TECH_CODE = anaestheticUsed.ToString();
            }
        }

        /// <summary>
        /// Looks up the base weight for the cell, age category and anaesthetic category. When there
        /// is at least one technique category, it then adds the technique and interaction
        /// adjustments.
        /// </summary>
        private void UC62292()
        {
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0.0000M;

            DataView pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear,
                                                CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);

            if (pre_dad_logic_2018_2019.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(pre_dad_logic_2018_2019[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC62293();
                    UC62294();
                    // The adjusted weight is never left below the base: a base of 1.2000 with
                    // factors summing to -0.3000 ends at 1.2000, not 0.9000. The result then goes
                    // to the data-access ROUND with 4 places.
                    if ( CACS_RIW < CACS_Base_RIW) CACS_RIW = CACS_Base_RIW;
                    CACS_RIW = grouperDataAccess.ROUND(CACS_RIW, 4);
                }
                else
                {
                    CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                }
            }
            else
            {
                // With no base row, the return code is "88", the weight is 0 and IsExit is set.
                // CACS_Base_RIW keeps its starting value of 0.
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0.0000M;
                IsExit = true;
            }
        }

        //--------------------------------------------------------------------
        private void UC62293()
        {
            // Adds one factor per distinct category, keyed by cell, category and count. The count
            // is capped at 2 in the array itself, so the saved count is capped too. Example:
            // counts 3 and 1 look up counts 2 and 1, and factors 0.1500 and 0.0500 on a base of
            // 1.2000 give 1.4000. A missing row adds nothing.
            DataView pre_dad_logic_2018_2019;
            decimal diff;
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
                pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear,
                                                                                   CACS_CODE,
                                                                                   CACS_INV_TECH_CATEGORY_CODE[i],
                                                                                   inv_tech_category_count[i].ToString());
                if (pre_dad_logic_2018_2019.Count > 0)
                {
                    diff = decimal.Parse(pre_dad_logic_2018_2019[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW = CACS_RIW + diff;
                }
            }
            
        }

        //--------------------------------------------------------------------
        private void UC62294()
        {
            // Interaction adjustments need at least two categories. Only block 1 is used, and its
            // pair step runs only if the block row was found.
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC62295();
                if (IsExit == false) UC62296();
            }
        }

        //--------------------------------------------------------------------
        private void UC62295()
        {

            // Reads the variable names that block 1 applies to.
            DataView pre_dad_logic_2018_2019;
            pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear,
                                                                                BLOCK_NUM.ToString());

            if (pre_dad_logic_2018_2019.Count > 0)
            {
                Variable1 = pre_dad_logic_2018_2019[0]["variable1"].ToString();
                Variable2 = pre_dad_logic_2018_2019[0]["variable2"].ToString();
                Variable3 = pre_dad_logic_2018_2019[0]["variable3"].ToString();
            }
            else
            {
                // The zero set here does not last: back in UC62292, the floor raises the weight to
                // the base again.
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0.0000M;
                // Failing to find the block sets IsExit, and UC62294 then does not run UC62296.
                IsExit = true;
            }
        }

        //--------------------------------------------------------------------
        private void UC62296()
        {
            DataView pre_dad_logic_2018_2019;
            // A block is applied only when its first two variables both name the category code,
            // compared without regard to case. Each unordered pair of collected categories is then
            // looked up once, with "ZZ" as the last key. Example: categories "1", "3", "4" check
            // the pairs 1-3, 1-4 and 3-4.
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        string v1 = CACS_INV_TECH_CATEGORY_CODE[i];
                        string v2 = CACS_INV_TECH_CATEGORY_CODE[j];

                        // Orders each pair numerically, although the earlier sort was by string.
                        // "10" and "9" sit in that order after the sort, and this swap passes "9"
                        // then "10".
                        if (int.Parse(v1) > int.Parse(v2) )
                        {
                            v1 = CACS_INV_TECH_CATEGORY_CODE[j];
                            v2 = CACS_INV_TECH_CATEGORY_CODE[i];
                        }

                        pre_dad_logic_2018_2019 = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear,
                                                                                            BLOCK_NUM.ToString(),
                                                                                            CACS_CODE,
                                                                                            v1,
                                                                                            v2,
                                                                                            "ZZ");
                        if (pre_dad_logic_2018_2019.Count > 0)
                        {
                            CACS_RIW += decimal.Parse(pre_dad_logic_2018_2019[0]["cacs_interaction_riw_factor"].ToString());
                            // Return code "85" marks that at least one interaction factor was
                            // added; a pair with no row adds nothing.
                            CACS_RIW_RETURN_CODE = "85";
                        }

                    }
                }
            }

        }
    }


}
