/*
 * Computes an ambulatory CACS assignment and its weight for one record held in a
 * GlobalDataHolding, and writes the results back into that holder. The constructor does all the
 * work: it reads the diagnosis and intervention arrays, runs the staged pipeline under UC62278,
 * then publishes through SaveCACSValues. Stages pass values through shared private fields rather
 * than parameters. UC276026 screens the record, picks a branch from the lowest-ranked intervention
 * or the first diagnosis, resolves splits and looks up the CACS and MAC codes. Later stages add
 * the age category, technique categories, anaesthetic code and weight. A shared IsExit flag stops
 * later stages once it is set, and most lookups read the first row of a DataView returned by
 * MainDataAccess.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Used once per record: all work happens in the constructor, and there are no public members,
    /// so results are read from the GlobalDataHolding passed in.
    /// </summary>
    internal class CalculatorDADCACS2022
    {
        /// <summary>
        /// Source of every DataView lookup and of the ROUND used on the final weight.
        /// </summary>
        private LORLANIX.GrouperEngine.DataAccess.MainDataAccess grouperDataAccess;
        /// <summary>
        /// Both input and output: the record's codes are read from it and every result, including
        /// AgeInYears computed during age categorization, is written back to it.
        /// </summary>
        private LORLANIX.GrouperEngine.Interface.GlobalDataHolding grouperDataHolding;

        //Interv and Diag
        private string[] diagCodes;
        /// <summary>
        /// The intervention arrays are parallel: index i of each one describes the same
        /// intervention, and InitilizeCalculation walks them all using intervCodes.Length.
        /// </summary>
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervAnest;
        private string[] intervOOH;

        /// <summary>
        /// Best intervention candidate found by UC62282. A low_rank of "999" means no intervention
        /// matched, which sends UC276026 to the diagnosis path.
        /// </summary>
        private string low_rank;
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;

        private string CACS_CODE;                       // Current CACS Number
        private string LOGIC_TYPE_CODE;                 // logic type code used to assign the intervention branch
        /// <summary>
        /// Set to "D" by UC62280 and UC62283, and switched to "I" by UC276047 when an intervention
        /// supplies the branch.
        /// </summary>
        private string CACS_PARTITION_CODE;
        private string CACS_RETURN_CODE;                //return code
        private string MAC_CODE;                        //mac code
        /// <summary>
        /// Branch chosen by the intervention or diagnosis lookup. Together with LOGIC_TYPE_CODE and
        /// CACS_PARTITION_CODE it keys the branch logic and CACS logic lookups.
        /// </summary>
        private string BRANCH_CODE;
        private string BRANCH_RANK;
        /// <summary>
        /// Non-blank entries counted by UC62280. A count of zero sends assignment to the diagnosis
        /// path and skips UC62290 or UC62291.
        /// </summary>
        private int number_of_intervention;
        private int number_of_anaesthetic;

        /// <summary>
        /// Copies of the logic type and branch, made only when UC62288 finds a CACS row.
        /// </summary>
        private string CACS_LOGIC_TYPE_CODE = "";
        private string CACS_BRANCH_CODE = "";
        /// <summary>
        /// Split values passed to the CACS logic lookup. Each one stays "000" unless its split was
        /// met in UC62286 or UC62287.
        /// </summary>
        private string split1;
        private string split2;
        private string split3;
        private string split4;
        /// <summary>
        /// Set by UC62285 from the branch logic row, or 0 when no row exists.
        /// </summary>
        private int NUMBER_OF_SPLITS;
        private string CACS_INTERV_CODE;
        private string CACS_STATUS_ATTRIBUTE_CODE;
        private string CACS_LOCATION_ATTRIBUTE_CODE;
        private string CACS_EXTENT_ATTRIBUTE_CODE;
        private string CLASSIFICATION_CODE;

        /// <summary>
        /// Up to four split codes read from the branch logic row; UC62284 walks them in order.
        /// </summary>
        private string CACS_SPLIT1_CODE = "";
        private string CACS_SPLIT2_CODE = "";
        private string CACS_SPLIT3_CODE = "";
        private string CACS_SPLIT4_CODE = "";

        private string CACS_AGE_CATEGORY_RETURN_CODE;
        private string CACS_AGE_CATEGORY_CODE;
        private string CACS_INV_TECH_TECH_RETURN_CODE;
        /// <summary>
        /// Number of distinct technique categories held at the front of the two parallel arrays
        /// below, which pair each category code with its intervention count.
        /// </summary>
        private int CACS_INV_TECH_TOTAL_CNT;
        private string[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;

        private string CACS_ANAESTHETIC_RETURN_CODE;
        private string CACS_ANAESTHETIC_CODE;
        private string CACS_ANAESTHETIC_TECH_CODE;

        private string CACS_RIW_RETURN_CODE;
        private decimal CACS_RIW;
        /// <summary>
        /// Starts at 0 and is set only when a base weight row is found; it is published as
        /// CACSBaseRIW.
        /// </summary>
        private decimal CACS_Base_RIW = 0;
        /// <summary>
        /// Interaction block number; UC62294 only ever uses block 1.
        /// </summary>
        private int BLOCK_NUM;
        /// <summary>
        /// Disposition tested by "V" splits. It comes from the ambulatory mapping in UC282868, or
        /// directly from DischargeDisp for inpatients.
        /// </summary>
        private string VISIT_DISP_CODE;

        /// <summary>
        /// Variable names read from the interaction block; UC62296 tests the first two.
        /// </summary>
        private string Variable1;
        private string Variable2;
        private string Variable3;
        //Interv and Diag

        private bool IsExit = false;


        /// <summary>
        /// The three calls must run in this order. InitilizeCalculation fills the arrays every
        /// stage reads, and SaveCACSValues publishes whatever state the stages left, including the
        /// state after an early exit.
        /// </summary>
        public CalculatorDADCACS2022(
            LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1,
            LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;

            InitilizeCalculation();
            UC62278();
            SaveCACSValues();
        }

        /// <summary>
        /// Replaces null entries with empty strings so later Trim and ToUpper calls work on every
        /// slot. The intervention loop indexes the extent, location, status, anaesthetic and OOH
        /// arrays by intervCodes.Length, so each of those arrays must be at least that long.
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

            for (int i = 0; i < diagCodes.Length; i++)
            {
                if (diagCodes[i] == null)
                    diagCodes[i] = "";
            }
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i] == null)
                    intervCodes[i] = "";
                if (intervExtent[i] == null)
                    intervExtent[i] = "";
                if (intervLocation[i] == null)
                    intervLocation[i] = "";
                if (intervStatus[i] == null)
                    intervStatus[i] = "";
                if (intervAnest[i] == null)
                    intervAnest[i] = "";
                if (intervOOH[i] == null)
                    intervOOH[i] = "";
            }
            // Sized to the intervention count because each intervention adds at most one new
            // category. UC62290 reallocates these arrays when it runs.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
        }

        /// <summary>
        /// Each later stage runs only while IsExit is still false. A record screened out or
        /// excluded in UC276026 gets no age category, technique categories, anaesthetic code or
        /// weight. An IsExit set inside UC62292 only affects SaveCACSValues.
        /// </summary>
        private void UC62278()
        {
            UC276026();
            if (!IsExit)
                UC62289();
            if (!IsExit)
                UC62290();
            if (!IsExit)
                UC62291();
            if (!IsExit)
                UC62292();
        }


        /// <summary>
        /// Only an inpatient record (InstType "1") with IsExit set is blanked. For every other
        /// type, the computed values are published even after an early exit. The body sits inside a
        /// catch-all, so an exception from a lookup stops publishing at that point without raising
        /// an error.
        /// </summary>
        private void SaveCACSValues()
        {
            try
            {
                // For an InstType other than "A" or "1", UC276026 exits before any defaults are
                // set. This branch then publishes an empty ACW and the CACS_CODE that was never
                // set.
                if (!IsExit || grouperDataHolding.InstType != "1")
                {
                    if (String.IsNullOrEmpty(CACS_CODE))
                    {
                        grouperDataHolding.ACWValue = "";
                    }
                    else
                    {
                        // A negative weight is published as zero.
                        if (CACS_RIW < 0)
                        {
                            CACS_RIW = 0;
                        }
                        // Formats the weight to four decimals, then left-pads it to nine
                        // characters. For example, 1.2345 becomes "1.2345" and then "0001.2345",
                        // and zero becomes "0000.0000".
                        grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
                    }
                    grouperDataHolding.CACSValue = CACS_CODE;
                    grouperDataHolding.CACSDescription = GetCACSDescription();
                    grouperDataHolding.MACValue = MAC_CODE;
                    grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                    grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
                    grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                    // Published as the number of distinct technique categories, not the number of
                    // interventions.
                    grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();

                    //Added for new intervention and CIHI new value assignment.
                    DoInterventionToCode();
                    //Added for new intervention and CIHI new value assignment.

                    grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                    grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
                }
                else // Return blank values for CACS_CODE, ACW, MAC and MIT Element
                {
                    grouperDataHolding.ACWValue = "";
                    grouperDataHolding.CACSValue = "";
                    grouperDataHolding.CACSDescription = "";
                    grouperDataHolding.MACValue = "";
                    grouperDataHolding.CACSAgeCategory = "";
                    grouperDataHolding.CACSAnaesthetic = "";
                    grouperDataHolding.CACSPartitionCode = "";
                    grouperDataHolding.CACSMIT_Total_Count = "";
                    // "0" matches what DoInterventionToCode publishes when no intervention
                    // supplied the branch.
                    grouperDataHolding.CACSInterventionUsed = "0";
                    grouperDataHolding.CACSInterventionUsed_CIHI = "";
                    grouperDataHolding.CACSIntervAttributeStatus = "";
                    grouperDataHolding.CACSIntervAttributeLocation = "";
                    grouperDataHolding.CACSIntervAttributeExtent = "";
                    // The arrays are cleared in place before being handed to the holder, so the
                    // holder receives the same array objects with empty contents.
                    for (int i = 0; i < CACS_INV_TECH_CATEGORY_CODE.Length; i++)
                        CACS_INV_TECH_CATEGORY_CODE[i] = "";
                    for (int i = 0; i < inv_tech_category_count.Length; i++)
                        inv_tech_category_count[i] = 0;
                    grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                    grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
                    grouperDataHolding.CACSBaseRIW = "";
                }
                // Published in both branches, so a blanked inpatient record still reports the
                // return code reached before the exit.
                grouperDataHolding.CACSRetrunCode = CACS_RETURN_CODE;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sorts the category codes ascending by string comparison and moves each count with its
        /// code so the pairs stay aligned. Each slot is compared with the later slots up to the
        /// first blank one, swapping when the later code is smaller. For codes 3, 1, 2, the first
        /// pass gives 1, 3, 2 and the second gives 1, 2, 3. Only the first ten slots are examined,
        /// and any exception ends the sort with the order reached so far.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            try
            {
                string a = "";
                int b = 0;
                // Filled slots are expected at the front, as UC62290 fills them in order, so the
                // inner loop stops at the first blank slot.
                for (int i = 0; i < 10; i++)
                {
                    if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        continue;
                    if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0)
                        continue;
                    for(int j = i+1;j<10;j++)
                    {
                        if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                            break;
                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0)
                            break;
                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            a = CACS_INV_TECH_CATEGORY_CODE[i];
                            b = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = a;
                            inv_tech_category_count[j] = b;
                        }
                    }
                }
            }
            catch
            {
                //do nothing
            }

        }

        /// <summary>
        /// Publishes the intervention that supplied the branch in two forms.
        /// CACSInterventionUsed_CIHI gets the code as it is. CACSInterventionUsed gets the
        /// FindIntervention10 Code when Is30 is false and a row exists, and "0" otherwise.
        /// CACS_INTERV_CODE is only set on the intervention partition path.
        /// </summary>
        private void DoInterventionToCode()
        {
            if (!String.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                if (grouperDataHolding.Is30 == false)
                {
                    DataView dvIntervention10 = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);

                    if (dvIntervention10.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = dvIntervention10[0]["Code"].ToString();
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
        /// Returns the cacs_long_e_desc column of the first row found for the grouper year and CACS
        /// code, or an empty string when no row matches.
        /// </summary>
        private string GetCACSDescription()
        {
            string s = "";

            DataView dvCACSDescription = grouperDataAccess.CACS_GetDescripiton(
                grouperDataHolding.GrouperYear,
                CACS_CODE
                );

            if (dvCACSDescription.Count > 0)
            {
                s = dvCACSDescription[0]["cacs_long_e_desc"].ToString();
            }

            return s;
        }

        /// <summary>
        /// Screens the record and assigns the branch, CACS and MAC codes. Only InstType "A" or "1"
        /// is processed. For "1", the inpatient screen may set IsExit, and then the reset and every
        /// later step are skipped. A record with interventions tries the intervention branch first.
        /// It falls back to the first diagnosis when no intervention matched, which shows as
        /// low_rank still "999".
        /// </summary>
        private void UC276026()
        {
            CACS_RETURN_CODE = "00";
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
            }
            else
            {
                if (grouperDataHolding.InstType == "A")
                {
                    UC282868();
                }
                else if (grouperDataHolding.InstType == "1")
                {
                    UC62281();
                    // Inpatients use their discharge disposition unchanged for visit disposition
                    // splits.
                    VISIT_DISP_CODE = grouperDataHolding.DischargeDisp;
                }
                if (IsExit)
                    return;
                UC62280();
                if (number_of_intervention > 0)
                {
                    UC62282();
                    if (low_rank == "999")
                    {
                        UC62283();
                    }
                    else
                    {
                        UC276047();
                    }
                }
                else
                {
                    UC62283();
                }
                // Splits, the CACS lookup and the exclusion check run on both paths, using
                // whatever branch, partition and logic type that path left.
                UC62284();
                UC62288();
                UC275877();
            }
        }

        /// <summary>
        /// Maps the ambulatory discharge disposition: "10" gives "07", "72" stays "72", and every
        /// other value, including empty, gives "17".
        /// </summary>
        private void UC282868()
        {
            VISIT_DISP_CODE = "17";
            if (grouperDataHolding.DischargeDisp == "10")
                VISIT_DISP_CODE = "07";
            else if (grouperDataHolding.DischargeDisp == "72")
                VISIT_DISP_CODE = "72";
        }

        /// <summary>
        /// Switches to the intervention partition using the lowest-ranked intervention from
        /// UC62282; LOGIC_TYPE_CODE stays "5" from that scan. The status and extent attribute codes
        /// are not taken over and keep the empty values set in UC62280.
        /// </summary>
        private void UC276047()
        {
            CACS_PARTITION_CODE = "I";
            CACS_INTERV_CODE = low_intervention;
            BRANCH_CODE = low_branch;
            BRANCH_RANK = low_rank;
            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
        }

        /// <summary>
        /// Resets every assignment field to its no-result default: CACS "Z999", MAC "ZZ", branch
        /// and ranks "999", and splits "000". It also counts non-blank intervention and anaesthetic
        /// entries. A record that matches nothing downstream therefore ends with these defaults.
        /// </summary>
        private void UC62280()
        {
            int CountInterventionOrAnaesthetic = 0;

            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";
            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";          // for ambulatory logic type code is set to a default value of 7
            CACS_PARTITION_CODE = "D";
            // A "54" set by the inpatient screen in UC62281 survives this reset, so it becomes the
            // return code of an inpatient record that passed the screen.
            if (CACS_RETURN_CODE != "54")
                CACS_RETURN_CODE = "00";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";
            BRANCH_RANK = "999";
            CACS_BRANCH_CODE = "999";

            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "")
                        CountInterventionOrAnaesthetic = CountInterventionOrAnaesthetic + 1;
                }
            }
            number_of_intervention = CountInterventionOrAnaesthetic;
            CountInterventionOrAnaesthetic = 0;

            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "")
                        CountInterventionOrAnaesthetic = CountInterventionOrAnaesthetic + 1;
                }
            }
            number_of_anaesthetic = CountInterventionOrAnaesthetic;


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
        /// Inpatient screen: any of the listed conditions sets IsExit, and a record that passes
        /// every test gets return code "54". Each numeric test sits in its own catch, so a value
        /// that fails int.Parse skips that test instead of causing an exit.
        /// </summary>
        private void UC62281()
        {
            if (grouperDataHolding.EntryCode == "S")
                IsExit = true;
            else if (grouperDataHolding.EntryCode == "N")
                IsExit = true;
            else if (grouperDataHolding.AgeCode == "D")
                IsExit = true;
            else
            {
                try
                {
                    // Stays longer than 3 or below 0 exit. For example, LengthOfStay "4" exits and
                    // "3" continues.
                    if ((int.Parse(grouperDataHolding.LengthOfStay) > 3) || (int.Parse(grouperDataHolding.LengthOfStay) < 0))
                    {
                        IsExit = true;
                        return;
                    }
                }
                catch
                {
                }

                // This is a substring test on the delimited list. "2", "3" and "4" match, and so
                // does an empty level, because every string contains the empty string.
                if ("|2|3|4|".Contains(grouperDataHolding.Comorbidity_Level))
                {
                    IsExit = true;
                }
                else
                {
                    try
                    {
                        // && binds tighter than ||, so this reads as: (starts with O and the sixth
                        // character is 1 or 2) or (starts with Z37). A code too short for the
                        // Substring calls throws, and the catch treats it as not matching.
                        if (diagCodes[0].Substring(0, 1).ToUpper() == "O" &&
                            (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2") ||
                            diagCodes[0].Substring(0, 3).ToUpper() == "Z37")
                        {
                            IsExit = true;
                            return;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (int.Parse(grouperDataHolding.CMGValue) > 989)
                        {
                            IsExit = true;
                            return;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Exits when the total stay exceeds AcuteLOS, for example LengthOfStay 3
                        // with AcuteLOS 2.
                        if ((int.Parse(grouperDataHolding.LengthOfStay) - int.Parse(grouperDataHolding.AcuteLOS)) > 0)
                        {
                            IsExit = true;
                            return;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if ((int.Parse(grouperDataHolding.DischargeDisp) >= 60))
                        {
                            IsExit = true;
                            return;
                        }
                    }
                    catch
                    {
                    }

                    // Only the first intervention entry is checked for blankness and the OOH flag.
                    if (grouperDataHolding.DischargeDisp == "10")
                    {
                        IsExit = true;
                    }
                    else if (grouperDataHolding.TransferFrom == "1")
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
                        CACS_RETURN_CODE = "54";
                }
            }
        }

        /// <summary>
        /// Scans every usable intervention under logic type "5" and keeps the lowest-ranked branch
        /// in the low_* fields. Blank codes, status "A" and OOH "Y" entries are skipped. Each
        /// intervention is looked up by code alone first, then with its location attribute, and the
        /// location is recorded only when that second lookup matched.
        /// </summary>
        private void UC62282()
        {
            string location_attribute_type_code = "";

            LOGIC_TYPE_CODE = "5";
            for (int interv_count = 0; interv_count < intervCodes.Length; interv_count++)
            {

                if ((intervCodes[interv_count].Trim() == "") || (intervStatus[interv_count].ToUpper() == "A") ||
                    (intervOOH[interv_count].ToUpper() == "Y"))
                { continue; }
                DataView dvAmbulatoryIntervAssign = grouperDataAccess.CACS_Ambulatory_Interv_Assign(
                    grouperDataHolding.GrouperYear,
                    LOGIC_TYPE_CODE,
                    intervCodes[interv_count],
                    "",
                    "",
                    "");
                // An intervention matching neither lookup leaves BRANCH_CODE and BRANCH_RANK at
                // earlier values. By then those values cannot be lower than low_rank, so that
                // intervention never becomes the candidate.
                if (dvAmbulatoryIntervAssign.Count > 0)
                {
                    BRANCH_CODE = dvAmbulatoryIntervAssign[0]["branch_code"].ToString();
                    BRANCH_RANK = dvAmbulatoryIntervAssign[0]["branch_rank"].ToString();
                    location_attribute_type_code = "";
                }
                else
                {
                    dvAmbulatoryIntervAssign = null;
                    dvAmbulatoryIntervAssign = grouperDataAccess.CACS_Ambulatory_Interv_Assign(
                        grouperDataHolding.GrouperYear,
                        LOGIC_TYPE_CODE,
                        intervCodes[interv_count],
                        "",
                        intervLocation[interv_count],
                        "");
                    if (dvAmbulatoryIntervAssign.Count > 0)
                    {
                        BRANCH_CODE = dvAmbulatoryIntervAssign[0]["branch_code"].ToString();
                        BRANCH_RANK = dvAmbulatoryIntervAssign[0]["branch_rank"].ToString();
                        location_attribute_type_code = intervLocation[interv_count];
                    }
                }

                UC276055(interv_count, location_attribute_type_code);

                dvAmbulatoryIntervAssign.Dispose();
                dvAmbulatoryIntervAssign = null;
            }
        }

        /// <summary>
        /// Ranks are compared as integers, and only a strictly lower rank replaces the candidate,
        /// so ties keep the earlier intervention. For example, ranks 12, 5, 5 leave the second
        /// intervention. A rank that fails to parse is ignored.
        /// </summary>
        private void UC276055(int i, string LOCATION_ATTRIBUTE_CODE)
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
        /// Assigns the branch from the first diagnosis under logic type "7", first with an empty
        /// gender value and then with the record's gender. On the fallback from the intervention
        /// path, this also replaces the "5" that UC62282 left. The partition ends as "D" whichever
        /// way the lookup goes.
        /// </summary>
        private void UC62283()
        {
            LOGIC_TYPE_CODE = "7";
            DataView dvAmbulatoryDiagAssign = grouperDataAccess.CACS_Ambulatory_Diag_Assign(
                grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE,
                CACS_PARTITION_CODE,
                diagCodes[0],
                "");

            if (dvAmbulatoryDiagAssign.Count == 0)
            {
                dvAmbulatoryDiagAssign = null;
                dvAmbulatoryDiagAssign = grouperDataAccess.CACS_Ambulatory_Diag_Assign(
                    grouperDataHolding.GrouperYear,
                    LOGIC_TYPE_CODE,
                    CACS_PARTITION_CODE,
                    diagCodes[0],
                    grouperDataHolding.Gender);
            }

            if (dvAmbulatoryDiagAssign.Count == 0)
            {
                // With no diagnosis match, branch "999" goes on to the branch logic lookup in
                // UC62285.
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = dvAmbulatoryDiagAssign[0]["branch_code"].ToString();
            }
            dvAmbulatoryDiagAssign = null;
            CACS_PARTITION_CODE = "D";
        }

        /// <summary>
        /// Resolves up to NUMBER_OF_SPLITS splits in order, and each split's type from the
        /// CACS_Split lookup decides the test. "V" checks the visit disposition and "I" checks the
        /// interventions. A missing split row or any other type sets return code "61" and stops, so
        /// the remaining splits stay "000" for the CACS lookup.
        /// </summary>
        private void UC62284()
        {
            UC62285();
            if (NUMBER_OF_SPLITS > 0)
            {
                string splitCode;
                string splitType;
                DataView dvCACSSplit;

                for (int SplitNumber = 0; SplitNumber < NUMBER_OF_SPLITS; SplitNumber++)
                {
                    switch (SplitNumber)
                    {
                        case 0:
                            splitCode = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            splitCode = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            splitCode = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            splitCode = CACS_SPLIT4_CODE;
                            break;
                        // Split numbers past four have no code field and are looked up with an
                        // empty code.
                        default:
                            splitCode = "";
                            break;
                    }

                    dvCACSSplit = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, splitCode);

                    if (dvCACSSplit.Count > 0)
                    {
                        splitType = dvCACSSplit[0]["cacs_split_type_code"].ToString();

                        if (splitType == "V")
                        {
                            UC62287(splitCode, splitType, SplitNumber);
                        }
                        else if (splitType == "I")
                        {
                            UC62286(splitCode, splitType, SplitNumber);
                        }
                        else
                        {
                            CACS_RETURN_CODE = "61";
                            return;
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
        /// Loads the split count and split codes for the current logic type, partition and branch.
        /// With no row, it sets return code "60", resets the CACS and MAC codes to their defaults,
        /// and sets a count of 0, so UC62284 does no split work.
        /// </summary>
        private void UC62285()
        {
            DataView dvCACSBranchLogic = grouperDataAccess.CACS_Branch_Logic(
                grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE,
                CACS_PARTITION_CODE,
                BRANCH_CODE);

            if (dvCACSBranchLogic.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(dvCACSBranchLogic[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = dvCACSBranchLogic[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = dvCACSBranchLogic[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = dvCACSBranchLogic[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = dvCACSBranchLogic[0]["cacs_split4_code"].ToString();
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
        /// Marks the split as met when any usable intervention appears in the split's intervention
        /// table, using the same skip rules as UC62282. The first hit stores the split code in the
        /// slot for SplitNumber and ends the scan. With no hit, that slot stays "000".
        /// </summary>
        private void UC62286(string SplitCode, string SplitType, int SplitNumber)
        {
            if (SplitType == "I")
            {
                DataView dvCACSSplitIntervention;

                for (int interv_count = 0; interv_count < intervCodes.Length; interv_count++)
                {

                    if ((intervCodes[interv_count].Trim() == "") || (intervStatus[interv_count].ToUpper() == "A") ||
                        (intervOOH[interv_count].ToUpper() == "Y"))
                    { continue; }
                    dvCACSSplitIntervention = grouperDataAccess.CACS_Split_Intervention(
                        grouperDataHolding.GrouperYear,
                        SplitCode,
                        intervCodes[interv_count],
                        "",
                        "",
                        "");
                    if (dvCACSSplitIntervention.Count > 0)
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
                    dvCACSSplitIntervention = null;
                }
            }
        }

        /// <summary>
        /// Marks the split as met when VISIT_DISP_CODE is listed for this split code, storing the
        /// code in the slot for SplitNumber.
        /// </summary>
        private void UC62287(string SplitCode, string SplitType, int SplitNumber)
        {
            DataView dvCACSSplitVisitDisp = grouperDataAccess.CACS_Split_Visit_Disp(
                grouperDataHolding.GrouperYear,
                SplitCode,
                VISIT_DISP_CODE);
            if (dvCACSSplitVisitDisp.Count > 0)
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

        /// <summary>
        /// Looks up the MAC and CACS codes for the logic type, partition, branch and the four split
        /// values. With no row, it sets return code "59", and the CACS and MAC codes keep their
        /// earlier values, by default "Z999" and "ZZ".
        /// </summary>
        private void UC62288()
        {
            DataView dvCACSLogic = grouperDataAccess.CACS_Logic(
                grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE,
                CACS_PARTITION_CODE,
                BRANCH_CODE,
                split1,
                split2,
                split3,
                split4);

            if (dvCACSLogic.Count > 0)
            {
                MAC_CODE = dvCACSLogic[0]["mac_code"].ToString();
                CACS_CODE = dvCACSLogic[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        /// <summary>
        /// For inpatients only, a CACS code found in the exclusion table sets IsExit. The later
        /// stages then do not run, and SaveCACSValues blanks the published values.
        /// </summary>
        private void UC275877()
        {
            if (grouperDataHolding.InstType != "1")
                return;
            using (DataView dvCACSException = grouperDataAccess.CACS_INPATIENT_CACS_EXCLUSION(grouperDataHolding.GrouperYear, CACS_CODE))
            {
                if (dvCACSException != null && dvCACSException.Count > 0)
                    IsExit = true;
            }
        }

        /// <summary>
        /// Assigns the age category: "G" for entry codes N or S or ages under 31 days, "R" with
        /// return code "34" for age code "U", and otherwise a lookup by age in whole years. The age
        /// in years is written back into the holder as a string. Days give 0, months give 1 above
        /// 11 and 0 otherwise, and any other age code uses AgeUnits unchanged. For example, AgeCode
        /// "M" with 14 units gives "1".
        /// </summary>
        private void UC62289()
        {
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            // Entry codes are compared upper-cased here, while the inpatient screen compares them
            // exactly.
            if ((grouperDataHolding.EntryCode.ToUpper() == "N") || (grouperDataHolding.EntryCode.ToUpper() == "S") ||
                (grouperDataHolding.AgeCode == "D" && grouperDataHolding.AgeUnits < 31))
            {
                CACS_AGE_CATEGORY_CODE = "G";
            }
            else if (grouperDataHolding.AgeCode == "U")
            {
                CACS_AGE_CATEGORY_RETURN_CODE = "34";
                CACS_AGE_CATEGORY_CODE = "R";
            }
            else
            {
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

                DataView dvCACSAgeCategory =
                    grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);

                if (dvCACSAgeCategory.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = dvCACSAgeCategory[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "R";       //Reject
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }

        /// <summary>
        /// Groups the usable interventions by technique category and counts each one. It is
        /// skipped, leaving a zero total and empty arrays, when the logic type is 2 or less, there
        /// are no interventions, or the CACS code is still "Z999". Unlike UC62282, status "A"
        /// entries are included; only blank and OOH "Y" entries are skipped.
        /// </summary>
        private void UC62290()
        {

            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;

            if ((Convert.ToInt32(LOGIC_TYPE_CODE) <= 2) || (number_of_intervention == 0) || (CACS_CODE == "Z999"))
                return;

            DataView dvCACSInvTechCatAssign;
            string strCACS_INV_TECH_CATEGORY_CODE;

            // l is one more than the number of distinct categories stored so far, so slot l-1 is
            // always the next empty one.
            int l = 1;

            for (int j = 0; j < intervCodes.Length; j++)
            {
                inv_tech_category_count[j] = 0;
                CACS_INV_TECH_CATEGORY_CODE[j] = "";
            }

            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervOOH[i].ToUpper() == "Y")
                    continue;
                dvCACSInvTechCatAssign = grouperDataAccess.CACS_Inv_Tech_Category_Assign(
                    grouperDataHolding.GrouperYear,
                    intervCodes[i],
                    "",
                    "",
                    "");
                if (dvCACSInvTechCatAssign.Count > 0)
                {
                    strCACS_INV_TECH_CATEGORY_CODE = dvCACSInvTechCatAssign[0]["cacs_inv_tech_category_code"].ToString();
                    // Scans the stored categories. A match adds one to that category's count, and
                    // reaching the empty slot stores the category there with a count of 1. For
                    // categories 3, 3, 5: slot 0 gets 3, then its count becomes 2, then slot 1
                    // gets 5 and l ends at 3.
                    for (int m = 0; m < l; m++)
                    {
                        if (CACS_INV_TECH_CATEGORY_CODE[m] == strCACS_INV_TECH_CATEGORY_CODE)
                        {
                            inv_tech_category_count[m] = inv_tech_category_count[m] + 1;
                            break;
                        }
                        else if (l == m + 1)
                        {
                            CACS_INV_TECH_CATEGORY_CODE[((l - 1))] = strCACS_INV_TECH_CATEGORY_CODE;
                            inv_tech_category_count[m] = 1;
                            l = l + 1;
                            break;
                        }
                    }
                }
            }
            // l starts at 1, so this always runs. The total is the number of distinct categories,
            // 2 in the example above, and sorting puts them in string order for the weight
            // lookups.
            if (l > 0)
            {
                CACS_INV_TECH_TOTAL_CNT = l - 1;
                Sort_CACS_INV_TECH_CATEGORY();
            }
        }

        /// <summary>
        /// Picks the lowest anaesthetic code among the entries, but only when there is at least one
        /// entry, the logic type is above 2, and a CACS code other than "Z999" was assigned. Blank
        /// and "Z" entries are ignored. The technique code becomes the raw entry that gave the
        /// lowest code. For example, entries looking up to codes 6 and then 2 give code "2", with
        /// the second entry as the technique.
        /// </summary>
        private void UC62291()
        {
            DataView dvAnaesthetic;
            int cacs_anaesthetic_no = 9;
            string strAnaestheticTechCode = "8"; //error condition

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8"; //unknown anaesthetic
            CACS_ANAESTHETIC_TECH_CODE = "8"; //unknown anaesthetic technique

            if ((number_of_anaesthetic > 0) && (Convert.ToInt32(LOGIC_TYPE_CODE) > 2) && (CACS_CODE != "Z999"))
            {
                for (int i = 0; i < intervAnest.Length; i++)
                {
                    if (intervAnest[i].Trim() != "" && intervAnest[i].Trim() != "Z")
                    {
                        dvAnaesthetic = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[i]);
                        if (dvAnaesthetic.Count > 0)
                        {
                            CACS_ANAESTHETIC_CODE = dvAnaesthetic[0]["cacs_anaesthetic_code"].ToString();
                            // Only codes below 9 can win. If every lookup returns 9 or more,
                            // CACS_ANAESTHETIC_CODE is left as the last looked-up value and the
                            // technique code stays "8".
                            if (Convert.ToInt32(CACS_ANAESTHETIC_CODE) < cacs_anaesthetic_no)
                            {
                                cacs_anaesthetic_no = Convert.ToInt32(CACS_ANAESTHETIC_CODE);
                                strAnaestheticTechCode = intervAnest[i];
                            }
                        }
                        else
                        {
                            // One unmatched anaesthetic sets return code 87 and stops the scan;
                            // the code then stays "8".
                            CACS_ANAESTHETIC_RETURN_CODE = "87";
                            CACS_ANAESTHETIC_CODE = "8";
                            break;
                        }
                    }
                }
                // If every entry was blank or "Z", the default "8" stays.
                if (cacs_anaesthetic_no < 9 && CACS_ANAESTHETIC_RETURN_CODE == "00")
                    CACS_ANAESTHETIC_CODE = cacs_anaesthetic_no.ToString();
                // After an unmatched entry stops the scan, the technique code is still that of any
                // lower code found before it.
                CACS_ANAESTHETIC_TECH_CODE = strAnaestheticTechCode.ToString();
            }
        }

        /// <summary>
        /// Computes the weight: the base weight for the CACS, age category and anaesthetic code,
        /// plus technique category factors and, with two or more categories, interaction factors.
        /// The result is never below the base and is rounded to four places by
        /// grouperDataAccess.ROUND. A missing base row sets return code "88", a zero weight and
        /// IsExit, which blanks an inpatient record in SaveCACSValues.
        /// </summary>
        private void UC62292()
        {

            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;

            DataView dvCACSBaseRiw = grouperDataAccess.CACS_Base_RIW(
                grouperDataHolding.GrouperYear,
                CACS_CODE,
                CACS_AGE_CATEGORY_CODE,
                CACS_ANAESTHETIC_CODE);

            if (dvCACSBaseRiw.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(dvCACSBaseRiw[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC62293();
                    UC62294();

                    // When the base is positive, this floor also restores the base weight after
                    // UC62295 zeroes CACS_RIW for a missing interaction block.
                    if (CACS_RIW < CACS_Base_RIW)
                        CACS_RIW = CACS_Base_RIW;

                    CACS_RIW = grouperDataAccess.ROUND(CACS_RIW, 4);
                }
                else
                {
                    CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                }
            }
            else
            {
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0;
                IsExit = true;
            }
        }

        /// <summary>
        /// Adds one factor per distinct technique category, looked up by CACS code, category and
        /// count. Counts above 2 are capped at 2 in the array itself, so SaveCACSValues publishes
        /// the capped counts. For example, counts 1 and 3 are looked up as "1" and "2". A category
        /// with no row adds nothing.
        /// </summary>
        private void UC62293()
        {

            DataView dvCACSInvTechRiw;
            decimal CACS_RIW_LOOKUP;
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }

                dvCACSInvTechRiw = grouperDataAccess.CACS_Inv_Tech_RIW_2012(
                    grouperDataHolding.GrouperYear,
                    CACS_CODE,
                    CACS_INV_TECH_CATEGORY_CODE[i],
                    inv_tech_category_count[i].ToString());
                if (dvCACSInvTechRiw.Count > 0)
                {
                    CACS_RIW_LOOKUP = decimal.Parse(dvCACSInvTechRiw[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += CACS_RIW_LOOKUP;
                }
            }
        }

        /// <summary>
        /// Interaction factors apply only with at least two distinct categories, and only block 1
        /// is used.
        /// </summary>
        private void UC62294()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC62295();
                UC62296();
            }
        }

        /// <summary>
        /// Loads the variable names of the interaction block; UC62296 uses them to decide whether
        /// category pairs are priced.
        /// </summary>
        private void UC62295()
        {
            DataView dvCACSInteractionBlock = grouperDataAccess.CACS_Interaction_Block(
                grouperDataHolding.GrouperYear,
                BLOCK_NUM.ToString());
            if (dvCACSInteractionBlock.Count > 0)
            {
                Variable1 = dvCACSInteractionBlock[0]["variable1"].ToString();
                Variable2 = dvCACSInteractionBlock[0]["variable2"].ToString();
                Variable3 = dvCACSInteractionBlock[0]["variable3"].ToString();
            }
            else
            {
                // If the interaction block is missing, the weight is zeroed and the exit flag is
                // set. UC62296 still runs but adds no interaction factors.
                Variable1 = "";
                Variable2 = "";
                Variable3 = "";
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
                IsExit = true;
            }
        }

        /// <summary>
        /// For every unordered pair of distinct categories, adds the interaction factor found for
        /// the CACS code and the pair, with "ZZ" as the last key, and any match sets return code
        /// "85". Category codes must parse as integers here. Each pair is put in numeric order
        /// because the earlier sort was by string: "10" and "2" sort as "10", "2" but are looked up
        /// as ("2", "10").
        /// </summary>
        private void UC62296()
        {
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        string INV_TECH_PAIR_VALUE_1 = CACS_INV_TECH_CATEGORY_CODE[i];
                        string INV_TECH_PAIR_VALUE_2 = CACS_INV_TECH_CATEGORY_CODE[j];

                        if (Int32.Parse(INV_TECH_PAIR_VALUE_1) > Int32.Parse(INV_TECH_PAIR_VALUE_2))
                        {
                            INV_TECH_PAIR_VALUE_1 = CACS_INV_TECH_CATEGORY_CODE[j];
                            INV_TECH_PAIR_VALUE_2 = CACS_INV_TECH_CATEGORY_CODE[i];
                        }

                        DataView dvCACSInteractionRiwAssign = grouperDataAccess.CACS_Interaction_RIW(
                            grouperDataHolding.GrouperYear,
                            BLOCK_NUM.ToString(),
                            CACS_CODE,
                            INV_TECH_PAIR_VALUE_1,
                            INV_TECH_PAIR_VALUE_2,
                            "ZZ");
                        if (dvCACSInteractionRiwAssign.Count > 0)
                        {
                            CACS_RIW += decimal.Parse(dvCACSInteractionRiwAssign[0]["cacs_interaction_riw_factor"].ToString());
                            CACS_RIW_RETURN_CODE = "85";
                        }
                    }
                }
            }
        }
    }
}
