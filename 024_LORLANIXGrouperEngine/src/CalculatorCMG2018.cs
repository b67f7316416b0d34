/*
 * Assigns a case-mix group (CMG) and related results (MCC, partition and subpartition codes,
 * return code, medical CMG, chosen intervention) to one abstract held in a GlobalDataHolding,
 * using lookup tables read through MainDataAccess for the holding's GrouperYear. The constructor
 * runs the whole grouping and then writes the results back. The private steps share their working
 * state through instance fields. Any step can raise exitIterationInd, and the driver then skips
 * every later step. The order is: normalise input, screen diagnosis and discharge, newborn setup,
 * MCC assignment, logic type, choice of the lowest-ranked partitioning intervention, split
 * evaluation, CMG lookup, and finally a medical CMG derived through the diagnosis partition.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Single-use: all the work happens in the constructor, so its fields are scratch storage that
    /// is valid only for the one abstract given to it.
    /// </summary>
    internal class CalculatorCMG2018
    {
        MainDataAccess cmgDataAccess;
        GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Input arrays taken from the holding object. The intervention arrays are read as
        /// parallel, so index i of each describes the same intervention slot. The normalising and
        /// blanking steps write into these arrays directly.
        /// </summary>
        string[] diagCodes;
        string[] diagTypes;
        string[] intervCodes;
        string[] intervExtent;
        string[] intervStatus;
        string[] intervLocation;
        string[] intervEpisode;
        string[] intervAnaestTech;
        /// <summary>
        /// Class code passed unchanged to every lookup that takes one.
        /// </summary>
        string class_Code = "0";
        /// <summary>
        /// Split codes read from the branch-logic row. Only the first number_Of_Splits entries are
        /// examined, and a value of "000" or "0" means that slot has no split.
        /// </summary>
        string[] cmg_Split_Code = new string[7];

        /// <summary>
        /// Zero-based slot index of the chosen intervention, kept as a string. FinalizeRoutine
        /// parses it back to an index to read that slot's attributes.
        /// </summary>
        string cmg_InterventionSeqUsed;

        string diag_MostResp;
        /// <summary>
        /// Best partitioning intervention found so far. A rank of "99" means none was recorded. A
        /// lower rank is better, and the driver copies these values into the CMG_* fields only when
        /// low_rank is below 99.
        /// </summary>
        string low_rank;
        string low_branch;
        string low_intervention;
        string low_status;
        string low_extent;
        string low_location;
        string low_episode;

        string CMG_CODE;
        string MCC_PARTITION_CODE;
        string MCC_SUBPARTITION_CODE;
        string CMG_RETURN_CODE;
        string MCC_CODE;
        string CMG_BRANCH_CODE;
        string CMG_BRANCH_RANK;
        string CMG_SPLIT_TYPE_CODE;
        string CMG_INTERV_CODE;
        string CMG_STATUS_ATTRIBUTE_CODE;
        string CMG_LOCATION_ATTRIBUTE_CODE;
        string CMG_EXTENT_ATTRIBUTE_CODE;
        string CMG_EPISODE_ID;
        string cmg_status;
        string cmg_location;

        /// <summary>
        /// Split results fed to the CMG logic lookup. Every entry is reset to "000" so that splits
        /// with no match still form a complete key.
        /// </summary>
        string[] cmg_split = new string[7];
        /// <summary>
        /// One flag per intervention slot, set to "Y" when that slot's code is found in the
        /// partitioning-intervention table.
        /// </summary>
        string[] interv_partition_CCI_code_flag = new string[20];
        int number_of_intervention;
        int number_of_anaesthetic;
        int number_of_diagnosis;
        /// <summary>
        /// Starts as "". It becomes "N" on the newborn path and is then replaced by the newborn
        /// branch row's flag. An empty value sends the abstract through diagnosis-based MCC
        /// assignment. A value of "Y" lets the intervention scan run whatever the logic type.
        /// </summary>
        string NEWBORN_INTERV_FLAG;
        string grouper_age_code;
        int grouper_age_num;
        string CMG_SPLIT_DIAG_CODE;
        string CMG_SPLIT_INTERV_CODE;
        string CMG_SPLIT_INTERV_STATUS_CODE;
        string CMG_SPLIT_INTERV_LOCATION_CODE;
        string CMG_SPLIT_INTERV_EXTENT_CODE;

        bool exitLoopInd = false;
        int interv_Used;
        int number_Of_Splits;
        /// <summary>
        /// Set by CMG_Exit. Once it is true, the driver runs no further grouping step, but
        /// FinalizeRoutine still publishes whatever values the fields hold at that moment.
        /// </summary>
        bool exitIterationInd = false;

        // New Variables for grouper
        string CMG_DIAG_CODE = "";
        string exception_branch_code = "";
        string DIAG_CODE;
        string CMG_DIAG_TYPE_CODE;
        string CMG_LOGIC_TYPE = "";
        string MEDICAL_CMG_CODE = "";
        string CMG_DIAG_BRANCH_CODE = "";
        string DISCHARGE_DISP_CODE = "";

        /// <summary>
        /// Grouping must finish before FinalizeRoutine copies the fields out. After an early exit
        /// the published values are the defaults from initialisation, plus whatever return code the
        /// failing check set.
        /// </summary>
        public CalculatorCMG2018(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            UC62212();
            FinalizeRoutine();
        }

        /// <summary>
        /// Copies every result field into the holding object, and derives the intervention
        /// attribute codes from the chosen slot.
        /// </summary>
        private void FinalizeRoutine()
        {
            // A value of -1 means no intervention slot was chosen. In that case the attribute
            // codes come from the lookup-derived CMG_* fields instead of the input arrays.
            int id_int = -1;
            cmgDataHolding.CMGValue = CMG_CODE;
            cmgDataHolding.MedicalCMG = MEDICAL_CMG_CODE;
            cmgDataHolding.MCCValue = MCC_CODE;
            cmgDataHolding.MCCPartitionCode = MCC_PARTITION_CODE;
            cmgDataHolding.MCCSubpartition = MCC_SUBPARTITION_CODE;
            // The episode id is padded to two characters, so "3" becomes "03" and an empty id
            // becomes "00".
            cmgDataHolding.IntervEpisodeSeqUsed = CMG_EPISODE_ID.PadLeft(2, '0');
            cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
            cmgDataHolding.InterventionUsed = CMG_INTERV_CODE;
            cmgDataHolding.InterventionUsed_CIHI = CMG_INTERV_CODE;
            // The slot index is parsed only when both the index and the intervention code are
            // present. If the text does not parse, slot 0 is used.
            if (!String.IsNullOrEmpty(cmg_InterventionSeqUsed))
            {
                if (cmg_InterventionSeqUsed.Length > 0 && CMG_INTERV_CODE.Length > 0)
                {
                    try
                    {
                        id_int = int.Parse(cmg_InterventionSeqUsed);
                    }
                    catch
                    {
                        id_int = 0;
                    }
                }
            }
            // When a slot is known, the published attributes are the raw input values for that
            // slot. For example, an index of "4" publishes intervStatus[4], intervLocation[4] and
            // intervExtent[4].
            if (id_int >= 0)
            {
                cmgDataHolding.InterventionAttributeStatus = intervStatus[id_int];
                cmgDataHolding.InterventionAttributeLocation = intervLocation[id_int];
                cmgDataHolding.InterventionAttributeExtent = intervExtent[id_int];
            }
            else
            {
                cmgDataHolding.InterventionAttributeStatus = CMG_STATUS_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeLocation = CMG_LOCATION_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeExtent = CMG_EXTENT_ATTRIBUTE_CODE;
            }
            // Both descriptions use the same lookup. A code with no matching row (such as the
            // default "999") gives an empty description.
            cmgDataHolding.CMGDescription = GetCMGDescription(CMG_CODE);
            cmgDataHolding.CMGMedicalDescription = GetCMGDescription(MEDICAL_CMG_CODE);
            cmgDataHolding.CMGReturnCode = CMG_RETURN_CODE;

            // Writes the 20 intervention codes back into positions 1 to 20, taken from array
            // indexes 0 to 19. This includes any codes blanked during the intervention scan, and
            // it needs intervCodes to hold at least 20 entries.
            for (int i = 1; i < 21; i++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[i - 1], i);
            }
            cmgDataHolding.DiagnosisCode = CMG_DIAG_CODE;
        }

        /// <summary>
        /// Returns the cmg_long_E_desc column of the first row for this year and code, or "" when
        /// no row matches.
        /// </summary>
        private string GetCMGDescription(string cmg)
        {
            string description = "";
            DataView dv = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, cmg);
            if (dv.Count != 0) {
                description = dv[0]["cmg_long_E_desc"].ToString();
            }
            return description;
        }

        /// <summary>
        /// Runs the steps in a fixed order, because each step reads fields that earlier steps set.
        /// Every step after the checks runs only while exitIterationInd is still false.
        /// </summary>
        private void UC62212()
        {
            UC62213(); // ReadParameters & Init
            UC62214(); // Diagnosis and discharge checks

            if (!exitIterationInd) UC62215();

            if (!exitIterationInd)
            {
                // Diagnosis-based MCC assignment runs when the flag is empty. That covers the
                // non-newborn case, and also a newborn branch row whose flag column is empty, in
                // which case this assignment replaces MCC 14.
                if (NEWBORN_INTERV_FLAG == "")
                {
                    // A most responsible diagnosis of "B24" (after trimming) takes the exception
                    // path under MCC 16, which works from the second diagnosis. Every other
                    // diagnosis goes through the MCC assignment table.
                    if (diag_MostResp.Trim() == "B24")
                    {
                        MCC_CODE = "16";
                        MCC_SUBPARTITION_CODE = "1";
                        UC62218();
                    }
                    else
                    {
                        UC62219();
                    }
                    // The logic type read here replaces the "2" that the exception path set,
                    // whenever the MCC has a logic row.
                    if (!exitIterationInd) UC62220();
                }
            }

            if (!exitIterationInd)
            {
                if ((NEWBORN_INTERV_FLAG == "") || (NEWBORN_INTERV_FLAG == "Y"))
                {
                    // The length check is needed because IndexOf on an empty string returns 0, so
                    // without it an empty logic type would pass. With it, single logic types "1",
                    // "3" and "4" enable the intervention scan.
                    if (("134".IndexOf(CMG_LOGIC_TYPE) >= 0 && CMG_LOGIC_TYPE.Length > 0) || (NEWBORN_INTERV_FLAG == "Y"))
                    {
                        if (number_of_intervention > 0)
                        {
                            UC62221();
                        }
                    }
                }
                // A rank below 99 means a partitioning intervention was recorded, either from a
                // table rank or from the fallback rank of 90. Only then does the intervention
                // partition replace the diagnosis result.
                if (int.Parse(low_rank) < 99)
                {
                    UC62222();
                }

                // The splits are evaluated before the CMG lookup, because that lookup is keyed on
                // the seven split values.
                UC62223();
                if (!exitIterationInd) UC62232();
                if (!exitIterationInd) UC62233(); // MoveResults
            }
        }

        /// <summary>
        /// Loads the input arrays and resets every result field to its "not grouped" default. It
        /// must run first, because later steps assume that no array element is null.
        /// </summary>
        private void UC62213()
        { // ReadParameters & Init
            diagCodes = cmgDataHolding.GetDiagnosisCodes;
            diagTypes = cmgDataHolding.GetDiagnosisTypes;
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervExtent = cmgDataHolding.GetIntervExtCodes;
            intervLocation = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            intervEpisode = cmgDataHolding.GetInterventionEpisode;
            intervAnaestTech = cmgDataHolding.GetIntervAnestCodes;

            low_rank = "99";
            low_branch = "99";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";
            low_episode = "";
            CMG_CODE = "999";
            MCC_PARTITION_CODE = "D";
            MCC_SUBPARTITION_CODE = "1";
            CMG_RETURN_CODE = "00";
            MCC_CODE = "99";
            CMG_BRANCH_CODE = "99";
            CMG_BRANCH_RANK = "99";
            for (int i = 0; i < 7; i++)
            {
                cmg_split[i] = "000";
            }
            CMG_INTERV_CODE = "";
            CMG_STATUS_ATTRIBUTE_CODE = "";
            CMG_LOCATION_ATTRIBUTE_CODE = "";
            CMG_EXTENT_ATTRIBUTE_CODE = "";
            CMG_EPISODE_ID = "";
            // "ZZZZZZZ" is the sentinel used throughout the class for "no diagnosis".
            CMG_DIAG_CODE = "ZZZZZZZ";
            CMG_DIAG_TYPE_CODE = "";
            cmg_status = "";
            cmg_location = "";
            for (int i = 0; i < 20; i++)
            {
                interv_partition_CCI_code_flag[i] = "";
            }

            // Counts the non-blank intervention codes and replaces nulls with "", so that later
            // calls to .Length and .Trim cannot throw. The loop runs to the bound of intervCodes
            // and indexes status, location and extent with the same i, so those arrays must be at
            // least as long.
            int counter = 0;
            for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(intervCodes[i]))
                {
                    intervCodes[i] = "";
                }
                else
                {
                    if (intervCodes[i].Trim().Length > 0)
                    {
                        counter++;
                    }
                }
                if (String.IsNullOrEmpty(intervStatus[i]))
                {
                    intervStatus[i] = "";
                }
                if (String.IsNullOrEmpty(intervLocation[i]))
                {
                    intervLocation[i] = "";
                }
                if (String.IsNullOrEmpty(intervExtent[i]))
                {
                    intervExtent[i] = "";
                }
            }
            number_of_intervention = counter;


            counter = 0;
            // The count of anaesthetic entries is computed the same way: nulls become "" and only
            // non-blank entries are counted.
            for (int i = 0; i <= intervAnaestTech.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(intervAnaestTech[i]))
                {
                    intervAnaestTech[i] = "";
                }
                else
                    if (intervAnaestTech[i].Trim().Length > 0)
                {
                    counter++;
                }

            }
            number_of_anaesthetic = counter;

            counter = 0;
            // A diagnosis that exactly equals an earlier slot is blanked, so only its first
            // occurrence is kept and counted. For example, {"A", "B", "A"} becomes {"A", "B", ""}
            // with a count of 2.
            for (int i = 0; i <= diagCodes.GetUpperBound(0); i++)
            {
                if (String.IsNullOrEmpty(diagCodes[i]))
                {
                    diagCodes[i] = "";
                }
                else
                {
                    if (diagCodes[i].Trim().Length > 0)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            if (diagCodes[i] == diagCodes[j])
                            {
                                diagCodes[i] = "";
                                break;
                            }
                        }
                        if (diagCodes[i].Trim().Length > 0) counter++;
                    }
                    
                }
            }
            number_of_diagnosis = counter;
            
            NEWBORN_INTERV_FLAG = "";
            grouper_age_code = cmgDataHolding.AgeCode;
            grouper_age_num = cmgDataHolding.AgeUnits;

            CMG_SPLIT_DIAG_CODE = "";
            CMG_SPLIT_INTERV_CODE = "";
            CMG_SPLIT_INTERV_STATUS_CODE = "";
            CMG_SPLIT_INTERV_LOCATION_CODE = "";
            CMG_SPLIT_INTERV_EXTENT_CODE = "";

            // The most responsible diagnosis is slot 0, or the sentinel when slot 0 is empty. The
            // screening step then rejects the sentinel with return code "01".
            if (string.IsNullOrEmpty(diagCodes[0])) diag_MostResp = "ZZZZZZZ"; else diag_MostResp = diagCodes[0];
            MEDICAL_CMG_CODE = "999";
            CMG_DIAG_BRANCH_CODE = "99";
            DISCHARGE_DISP_CODE = "99";
        }

        // Utility to make exiting inner if statements easier
        private void CMG_Exit()
        {
            // Adding this in to make a loop effectively
            exitIterationInd = true;
        }

        /// <summary>
        /// Only the first matching check applies. Its order is: no diagnosis, then entry code "S",
        /// then discharge disposition "08", then age code "U" with an entry code other than "N".
        /// Each check sets its return code and stops grouping. The entry-code and disposition
        /// checks also fix the CMG and medical CMG.
        /// </summary>
        private void UC62214()
        { // Diagnosis and discharge checks
            CMG_DIAG_CODE = "ZZZZZZZ";
            if (diag_MostResp == "ZZZZZZZ")
            {
                CMG_RETURN_CODE = "01";
                CMG_Exit();
            }
            else if (cmgDataHolding.EntryCode == "S")
            {
                CMG_RETURN_CODE = "07";
                CMG_CODE = "992";
                MEDICAL_CMG_CODE = "992";
                CMG_Exit();
            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {
                CMG_RETURN_CODE = "06";
                CMG_CODE = "991";
                MEDICAL_CMG_CODE = "991";
                CMG_Exit();
            }
            else if ((grouper_age_code == "U") && (cmgDataHolding.EntryCode != "N"))
            {
                CMG_RETURN_CODE = "02";
                CMG_Exit();
            }
        }

        private void UC62215()
        { // Setup for MCC and Newborn
            // The newborn path is taken for entry code "N", or for age code "D" with age units
            // from 0 to 28 inclusive. It fixes MCC 14, subpartition 1.
            if (cmgDataHolding.EntryCode == "N" || ((grouper_age_code == "D") && (grouper_age_num >= 0) && (grouper_age_num < 29)))
            {
                MCC_CODE = "14";
                MCC_SUBPARTITION_CODE = "1";
                NEWBORN_INTERV_FLAG = "N";
                UC62216(); // MCC14Init
                if (!exitIterationInd)
                {
                    UC62217(); // MCC14Branch
                }
            }
        }

        /// <summary>
        /// Finds the exception branch for MCC 14 from the chosen diagnosis. That branch is later
        /// one of the keys for the newborn branch lookup.
        /// </summary>
        private void UC62216()
        { // MCC14Init
            DIAG_CODE = diagCodes[0];
            CMG_DIAG_TYPE_CODE = "M";
            // A type "6" second diagnosis with a real code replaces slot 0. If that second slot is
            // blank or the sentinel, return code "09" is recorded but grouping continues with slot
            // 0.
            if (diagTypes[1] == "6")
            {
                if (diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == "")
                {
                    CMG_RETURN_CODE = "09";
                }
                else
                {
                    DIAG_CODE = diagCodes[1];
                    CMG_DIAG_TYPE_CODE = "6";
                }
            }

            DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
            // If no row is found, the return code depends on which diagnosis was looked up: "14"
            // for the type-6 diagnosis, or "13" for slot 0, which also resets the MCC to 99.
            if (dv.Count != 0)
            {
                CMG_DIAG_CODE = DIAG_CODE;
                exception_branch_code = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
            }
            else
            {
                CMG_DIAG_CODE = "ZZZZZZZ";
                if (CMG_DIAG_TYPE_CODE == "6")
                {
                    CMG_RETURN_CODE = "14";
                }
                else
                {
                    MCC_CODE = "99";
                    CMG_DIAG_TYPE_CODE = "";
                    CMG_RETURN_CODE = "13";
                }
                CMG_Exit();
            }
        }

        /// <summary>
        /// Chooses the weight category and then the newborn branch. A weight that is not numeric
        /// still continues with category "0" and return code "03". A weight that is numeric but has
        /// no category row stops grouping with "16".
        /// </summary>
        private void UC62217()
        { // MCC14Branch
            string CMG_WEIGHT_CATEGORY_CODE = "";

            // Select category based on weight, or use "0"
            if (IsNumeric(cmgDataHolding.Weight))
            {
                DataView dv1 = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);
                if (dv1.Count != 0)
                {
                    CMG_WEIGHT_CATEGORY_CODE = dv1[0]["CMG_Weight_Category_Code"].ToString();
                    // Category "0" from the table records return code "04" but does not stop
                    // grouping.
                    if (CMG_WEIGHT_CATEGORY_CODE == "0")
                    {
                        CMG_RETURN_CODE = "04";
                    }
                }
                else
                {
                    CMG_RETURN_CODE = "16";
                    CMG_Exit();
                }
            }
            else
            {
                CMG_WEIGHT_CATEGORY_CODE = "0";
                NEWBORN_INTERV_FLAG = "N";
                CMG_RETURN_CODE = "03";
            }


            if (!exitIterationInd)
            { // now select the new branch (or exit if unsuccessful)
                // The branch lookup is keyed by MCC, subpartition, weight category and the
                // exception branch found in MCC14Init. If the row gives branch "99", grouping
                // stops without changing the return code.
                DataView dv2 = cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, CMG_WEIGHT_CATEGORY_CODE, exception_branch_code);
                if (dv2.Count != 0)
                {
                    CMG_BRANCH_CODE = dv2[0]["BRANCH_CODE"].ToString();
                    CMG_DIAG_BRANCH_CODE = dv2[0]["BRANCH_CODE"].ToString();
                    NEWBORN_INTERV_FLAG = dv2[0]["NEWBORN_INTERV_FLAG"].ToString();
                    if (CMG_BRANCH_CODE == "99")
                    {
                        CMG_Exit();
                    }
                }
                else
                {
                    CMG_RETURN_CODE = "17";
                    CMG_Exit();
                }
            }
        }

        /// <summary>
        /// Exception path for MCC 16. It requires a usable second diagnosis, looks up its exception
        /// branch, and uses that as both the CMG branch and the diagnosis branch.
        /// </summary>
        private void UC62218()
        {
            MCC_CODE = "16";
            MCC_SUBPARTITION_CODE = "1";
            CMG_LOGIC_TYPE = "2";
            CMG_DIAG_TYPE_CODE = "H";
            // The null test must come before IndexOf, which throws on null. The Trim test rules
            // out an empty type, which IndexOf would otherwise accept at position 0. A type
            // outside "126WXY", or a blank or sentinel code, gives return code "10".
            if (!((diagTypes[1] != null) && ("126WXY".IndexOf(diagTypes[1]) >= 0) && (diagTypes[1].Trim() != "") && (diagCodes[1].Trim() != "")) || diagCodes[1] == "ZZZZZZZ")
            {
                CMG_RETURN_CODE = "10";
                CMG_Exit();
            }
            else
            {
                DIAG_CODE = diagCodes[1];
                DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
                if (dv.Count != 0)
                {
                    CMG_DIAG_CODE = DIAG_CODE;
                    CMG_DIAG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
                    CMG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
                }
                else
                {
                    // No exception row for the second diagnosis means return code "15", and
                    // grouping stops.
                    CMG_DIAG_CODE = "ZZZZZZZ";
                    CMG_RETURN_CODE = "15";
                    CMG_Exit();
                }
            }
        }

        /// <summary>
        /// Picks the diagnosis in the same way as MCC14Init, but a blank type-6 second slot records
        /// "08" instead. It then assigns MCC, subpartition and branch from the MCC assignment
        /// table.
        /// </summary>
        private void UC62219()
        {
            DIAG_CODE = diagCodes[0];
            CMG_DIAG_TYPE_CODE = "M";
            if (diagTypes[1] == "6")
            {
                if (diagCodes[1] == "ZZZZZZZ" || diagCodes[1].Trim() == "")
                {
                    CMG_RETURN_CODE = "08";
                }
                else
                {
                    DIAG_CODE = diagCodes[1];
                    CMG_DIAG_TYPE_CODE = "6";
                }
            }

            // The lookup is tried first without a gender and then with the abstract's gender. A
            // row that does not depend on gender therefore takes precedence.
            DataView dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, "");
            if(dv.Count == 0) {
                dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, cmgDataHolding.Gender);
            }
            if (dv.Count != 0)
            {
                CMG_DIAG_CODE = DIAG_CODE;
                MCC_CODE = dv[0]["MCC_CODE"].ToString();
                MCC_SUBPARTITION_CODE = dv[0]["MCC_SUBPARTITION_CODE"].ToString();
                CMG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();
                CMG_DIAG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();
            }
            else
            {
                // "12" means the type-6 diagnosis had no MCC row, and "11" means the slot 0
                // diagnosis had none.
                if (CMG_DIAG_TYPE_CODE == "6")
                {
                    CMG_RETURN_CODE = "12";
                }
                else
                {
                    CMG_RETURN_CODE = "11";
                }
                CMG_Exit();
            }
        }

        /// <summary>
        /// Reads the logic type for the assigned MCC. A missing row resets the MCC to 99, records
        /// "18", and stops grouping.
        /// </summary>
        private void UC62220()
        {
            DataView dv = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, MCC_CODE);
            if (dv.Count != 0)
            {
                CMG_LOGIC_TYPE = dv[0]["LOGIC_TYPE_CODE"].ToString();
            }
            else
            {
                MCC_CODE = "99";
                CMG_RETURN_CODE = "18";
                CMG_Exit();
            }
        }

        /// <summary>
        /// Scans all 20 intervention slots in index order. Each non-blank slot is checked as a
        /// possible partitioning intervention.
        /// </summary>
        private void UC62221()
        {
            int i;
            int n_intervs;

            for (i = 0; i < 20; i++)
            {
                // Codes with status "A", and the all-Z code, are blanked in place. They are
                // therefore excluded here, and FinalizeRoutine later writes them back as empty.
                if (intervStatus[i] == "A" || intervCodes[i] == "ZZZZZZZZZZ")
                {
                    intervCodes[i] = "";
                }
            }
            n_intervs = 0;
            for (i = 0; i < 20; i++)
            {
                if (intervCodes[i].Length >= 1) n_intervs++;
            }
            if (n_intervs > 0)
            {
                for (i = 0; i < 20; i++)
                {
                    if (intervCodes[i] != null && intervCodes[i].Length > 0)
                    {
                        interv_Used = i;
                        UC62221_1();
                    }
                }
            }

        }

        /// <summary>
        /// Checks one slot, the one in interv_Used. If it is a partitioning intervention, the slot
        /// is flagged, and if its branch rank beats the best rank so far, the slot is recorded as
        /// the best.
        /// </summary>
        private void UC62221_1()
        {
            DataView dv = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");

            if (dv.Count == 0)
            {
                // Do Nothing
            }
            else
            {
                // this intervention is a partitioning intervention
                interv_partition_CCI_code_flag[interv_Used] = "Y";
                cmgDataHolding.SetCCI_Coded_Flag("Y", interv_Used + 1);

                // For logic type "1", while low_branch is still above 90 (for example, its initial
                // 99), the first partitioning intervention seeds a fallback of branch 90, rank 90,
                // even if it has no MCC-specific row.
                if ((System.Convert.ToInt32(low_branch) > 90) && CMG_LOGIC_TYPE == "1")
                {
                    UC276091();
                }
                dv.Dispose();
                dv = null;

                // The MCC-specific row is looked up first without attributes and then with this
                // slot's status and location. A row that matches on the code alone is preferred.
                dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", "", "");
                if (dv.Count == 0)
                {
                    dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
                }

                if (dv.Count != 0)
                {
                    // These fields are overwritten by every hit, even one that does not improve
                    // the rank. MCCInterventionPart later restores them from the low_* values.
                    CMG_STATUS_ATTRIBUTE_CODE = dv[0]["status_attribute_code"].ToString();
                    CMG_LOCATION_ATTRIBUTE_CODE = dv[0]["location_attribute_code"].ToString();
                    CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                    CMG_BRANCH_RANK = dv[0]["BRANCH_RANK"].ToString();

                    // Only a strictly lower rank replaces the best, so on a tie the earlier slot
                    // is kept. For example, rank 5 at slot 2 and rank 5 at slot 7 keep slot 2.
                    if (int.Parse(CMG_BRANCH_RANK) < int.Parse(low_rank))
                    {
                        UC276104();
                    }
                }
            }
            if (dv != null)
            {
                dv.Dispose();
                dv = null;
            }
        }

        /// <summary>
        /// The fallback choice sets the intervention partition directly and clears the attribute
        /// codes. Its low values of "90" let a real table rank below 90 replace it later.
        /// </summary>
        private void UC276091()
        { // MCCInterventionSetupLine1
            low_branch = "90";
            low_rank = ("90");
            CMG_BRANCH_CODE = "90";
            MCC_PARTITION_CODE = "I";
            CMG_STATUS_ATTRIBUTE_CODE = "";
            CMG_LOCATION_ATTRIBUTE_CODE = "";
            low_intervention = intervCodes[interv_Used];
            low_location = "";
            low_status = "";
            low_episode = "";
            low_episode = intervEpisode[interv_Used];
            cmg_InterventionSeqUsed = interv_Used.ToString();
        }

        /// <summary>
        /// Records the current slot and its table branch, rank and attributes as the new best
        /// candidate.
        /// </summary>
        private void UC276104()
        { // MCCInterventionSetupLine2
            low_rank = CMG_BRANCH_RANK;
            low_branch = CMG_BRANCH_CODE;
            low_intervention = intervCodes[interv_Used];
            low_status = CMG_STATUS_ATTRIBUTE_CODE;
            low_location = CMG_LOCATION_ATTRIBUTE_CODE;
            low_episode = intervEpisode[interv_Used];
            cmg_InterventionSeqUsed = interv_Used.ToString();
        }

        /// <summary>
        /// Moves the best candidate into the CMG result fields, which makes the intervention
        /// partition the one used for the CMG lookup.
        /// </summary>
        private void UC62222()
        { // MCCInterventionPart
            MCC_PARTITION_CODE = "I";
            CMG_INTERV_CODE = low_intervention;
            CMG_BRANCH_CODE = low_branch;
            CMG_BRANCH_RANK = low_rank;
            CMG_LOCATION_ATTRIBUTE_CODE = low_location;
            CMG_STATUS_ATTRIBUTE_CODE = low_status;
            CMG_EPISODE_ID = low_episode;
        }

        /// <summary>
        /// Evaluates each split code of the current branch, filling cmg_split by split type. Some
        /// failures return early without raising the exit flag: return code "19" (no branch logic,
        /// handled in the query step) and "23" (unknown split code). In those cases the CMG lookup
        /// still runs with the default "000" splits.
        /// </summary>
        private void UC62223()
        {
            UC62224();
            if (number_Of_Splits == 0)
            {
                return;
            }

            for (int m = 0; m < number_Of_Splits; m++)
            {
                // Split slots holding "000" or "0" keep their default "000" value.
                if (cmg_Split_Code[m] != "000" && cmg_Split_Code[m] != "0")
                {
                    DataView dv = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code[m]);
                    if (dv.Count != 0) {
                        CMG_SPLIT_TYPE_CODE = dv[0]["CMG_SPLIT_TYPE_CODE"].ToString();
                        if ((CMG_SPLIT_TYPE_CODE == "I") || (CMG_SPLIT_TYPE_CODE == "J"))
                        {
                            UC62225(m);
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "B")
                        {
                            UC62226(m);
                        }
                        else if ((CMG_SPLIT_TYPE_CODE == "D") || (CMG_SPLIT_TYPE_CODE == "U") || (CMG_SPLIT_TYPE_CODE == "S"))
                        {
                            UC62227(m);
                            if (exitIterationInd)
                            {
                                return;
                            }
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "E")
                        {
                            UC62230(m);
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "G")
                        {
                            UC62231(m);
                        }
                        else
                        {
                            // An unrecognised split type sets return code "22", resets the MCC to
                            // 99, and stops grouping.
                            CMG_RETURN_CODE = "22";
                            MCC_CODE = "99";
                            CMG_Exit();
                            return;
                        }

                    }
                    else
                    {
                        CMG_RETURN_CODE = "23";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the branch logic row for the current MCC, partition, subpartition and branch. If
        /// no row is found, the split count is set to zero, so the earlier split codes are never
        /// read.
        /// </summary>
        private void UC62224()
        { // CMGSplitTypeQuery
            DataView dv = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_PARTITION_CODE, MCC_SUBPARTITION_CODE, CMG_BRANCH_CODE);
            if (dv.Count != 0) {
                number_Of_Splits = System.Convert.ToInt32(dv[0]["NUMBER_OF_SPLITS"].ToString());
                cmg_Split_Code[0] = dv[0]["CMG_SPLIT1_CODE"].ToString();
                cmg_Split_Code[1] = dv[0]["CMG_SPLIT2_CODE"].ToString();
                cmg_Split_Code[2] = dv[0]["CMG_SPLIT3_CODE"].ToString();
                cmg_Split_Code[3] = dv[0]["CMG_SPLIT4_CODE"].ToString();
                cmg_Split_Code[4] = dv[0]["CMG_SPLIT5_CODE"].ToString();
                cmg_Split_Code[5] = dv[0]["CMG_SPLIT6_CODE"].ToString();
                cmg_Split_Code[6] = dv[0]["CMG_SPLIT7_CODE"].ToString();
            }
            else
            {
                number_Of_Splits = 0;
                CMG_RETURN_CODE = "19";
            }
        }

        /// <summary>
        /// The first eligible slot (non-blank and status not "A") with a matching row decides the
        /// split. Type "I" matches on the code alone, while type "J" also requires status and
        /// location.
        /// </summary>
        private void UC62225(int split) // SplitType<I and J>InterventionChk
        {
            DataView dv;
            for (int i = 0; i < 20; i++)
            {
                if ((intervCodes[i] != null && intervCodes[i].Length > 0) && intervStatus[i] != "A")
                {
                    interv_Used = i;
                    if (CMG_SPLIT_TYPE_CODE == "I")
                    {
                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used],
                            "", "", "");
                    }
                    else
                    {
                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used],
                            intervStatus[interv_Used], intervLocation[interv_Used], "");
                    }
                    if (dv.Count != 0) {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                        // The split intervention details are kept only from the first split that
                        // matched an intervention, so later splits do not replace them.
                        if (CMG_SPLIT_INTERV_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_INTERV_CODE = dv[0]["interv_code"].ToString();
                            CMG_SPLIT_INTERV_STATUS_CODE = dv[0]["status_attribute_code"].ToString();
                            CMG_SPLIT_INTERV_LOCATION_CODE = dv[0]["location_attribute_code"].ToString();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first slot whose anaesthetic technique, with that same slot's status not "A",
        /// has a split row for this split code.
        /// </summary>
        private void UC62226(int split) // SplitTypeBAnaesChk
        {
            DataView dv;
            for (int i = 0; i < 20; i++)
            {
                if ((intervAnaestTech[i] != null && intervAnaestTech[i].Length > 0) &&
                    intervStatus[i] != "A")
                {
                    interv_Used = i;
                    dv = cmgDataAccess.SearchCMGSplitAnaestheticTech(cmgDataHolding.GrouperYear, cmg_Split_Code[split], intervAnaestTech[interv_Used]);
                    if (dv.Count != 0) {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Type "U" tests only the diagnosis used for MCC assignment. Type "D" scans the diagnosis
        /// list. Type "S" scans the secondary diagnoses, and only when more than one distinct
        /// diagnosis exists.
        /// </summary>
        private void UC62227(int split) // SplitTypeDorUorSDiagChk
        {
            if (CMG_SPLIT_TYPE_CODE == "U")
            {
                DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], CMG_DIAG_CODE);
                if (dv.Count != 0) {
                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                    if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                    {
                        CMG_SPLIT_DIAG_CODE = CMG_DIAG_CODE;
                    }
                }
            }
            else if (CMG_SPLIT_TYPE_CODE == "D")
            {
                UC62228(split);
            }
            else if (CMG_SPLIT_TYPE_CODE == "S")
            {
                if (number_of_diagnosis > 1) UC62229(split);
            }
            else
            {
                MCC_CODE = "99";
                CMG_RETURN_CODE = "22";
                CMG_Exit();
            }
        }

        /// <summary>
        /// Scans 25 diagnosis slots, so diagCodes and diagTypes must each hold at least 25 entries.
        /// Slots that repeat slot 0 are skipped, and the first match decides the split.
        /// </summary>
        private void UC62228(int split)
        {
            for (int i = 0; i < 25; i++)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 &&
                    diagTypes[i] != null && "MWXY612".Contains(diagTypes[i].ToString()))
                {
                    if (!(i > 0 && diagCodes[i] == diagCodes[0]))
                    {
                        DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);
                        if (dv.Count != 0) {
                            cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                            if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                            {
                                CMG_SPLIT_DIAG_CODE = diagCodes[i];
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at slot 1, so the most responsible diagnosis never decides this split. Only types
        /// in "12WXY" are considered.
        /// </summary>
        private void UC62229(int split)
        {
            for (int i = 1; i < 25; i++)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 &&
                    diagTypes[i] != null && "12WXY".Contains(diagTypes[i].ToString()))
                {
                    DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);
                    if (dv.Count != 0) {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                        if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_DIAG_CODE = diagCodes[i];
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The split value depends only on the abstract's entry code, and stays "000" when no row
        /// matches.
        /// </summary>
        private void UC62230(int split) // SplitTypeEEntryChk
        {
            DataView dv = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], cmgDataHolding.EntryCode);
            if (dv.Count != 0) {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
        }

        /// <summary>
        /// The split value depends only on the gestational age, and stays "000" when no row
        /// matches.
        /// </summary>
        private void UC62231(int split) // SplitTypeGGestationChk
        {
            DataView dv = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code[split], cmgDataHolding.GestationalAge);
            if (dv.Count != 0) {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
        }

        /// <summary>
        /// Flags certain newborn weight and gestation combinations, then looks up the final CMG
        /// from MCC, subpartition, partition, branch and the seven split values.
        /// </summary>
        private void UC62232()
        { // Grm_Branch
            int gest_age = 0;
            // A gestational age that is not numeric counts as 0, which fails both the
            // gestation-range tests below.
            if (IsNumeric(cmgDataHolding.GestationalAge)) gest_age = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());

            // Same newborn test as the MCC setup, but without the lower bound on age units. Return
            // code "05" is informational and does not stop grouping.
            if (cmgDataHolding.EntryCode == "N" || (grouper_age_code == "D" && grouper_age_num < 29))
            {
                if (IsNumeric(cmgDataHolding.Weight))
                {
                    // Convert.ToInt16 throws when the weight is over 32767;
                    // weights from 2 to 749 g with gestation 33 to 45, or 750 to 999 g with
                    // gestation 36 to 45, are flagged "05".
                    if (Convert.ToInt16(cmgDataHolding.Weight) > 1 && Convert.ToInt16(cmgDataHolding.Weight) < 750 && gest_age > 32 && gest_age < 46)
                    {
                        CMG_RETURN_CODE = "05";
                    }
                    else if (Convert.ToInt16(cmgDataHolding.Weight) > 749 && Convert.ToInt16(cmgDataHolding.Weight) < 1000 && gest_age > 35 && gest_age < 46)
                    {
                        CMG_RETURN_CODE = "05";
                    }
                }
            }

            DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE,
                cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);

            // If no logic row is found, the MCC is reset to 99, the CMG to "999", and the return
            // code to "21".
            if (dv.Count != 0)
            {
                CMG_CODE = dv[0]["CMG_CODE"].ToString();
            }
            else
            { // CheckSelectError
                MCC_CODE = "99";
                CMG_CODE = "999";
                CMG_RETURN_CODE = "21";
            }
        }

        /// <summary>
        /// Derives the medical CMG. When the diagnosis partition was used, the medical CMG equals
        /// the CMG. When the intervention partition was used, the split logic is run again on the
        /// diagnosis branch.
        /// </summary>
        private void UC62233()
        {

            if (MCC_PARTITION_CODE != "I")
            {
                MEDICAL_CMG_CODE = CMG_CODE;
            }
            else
            { // MoveResultsError
                // The intervention-path values are saved so that they can be restored once the
                // medical CMG is found. This keeps the published CMG context on the intervention
                // partition.
                string _MCC_PARTITION_CODE = MCC_PARTITION_CODE;
                string _CMG_BRANCH_CODE = CMG_BRANCH_CODE;
                string _CMG_BRANCH_RANK = CMG_BRANCH_RANK;
                string _CMG_SPLIT_DIAG_CODE = CMG_SPLIT_DIAG_CODE;
                string _CMG_SPLIT_INTERV_CODE = CMG_SPLIT_INTERV_CODE;
                CMG_BRANCH_CODE = CMG_DIAG_BRANCH_CODE;
                MCC_PARTITION_CODE = "D";

                for (int i = 0; i < 7; i++)
                {
                    cmg_split[i] = "000";
                }
                CMG_SPLIT_DIAG_CODE = "";
                CMG_SPLIT_INTERV_CODE = "";

                // This second run reuses the shared split fields and can overwrite the return
                // code, for example with "19" or "23".
                UC62223(); // CMG_Grouper_branch_logic Selection Engine.

                DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE,
                    cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);
                if (dv.Count != 0)
                {
                    MEDICAL_CMG_CODE = dv[0]["CMG_CODE"].ToString();
                    MCC_PARTITION_CODE = _MCC_PARTITION_CODE;
                    CMG_BRANCH_CODE = _CMG_BRANCH_CODE;
                    CMG_BRANCH_RANK = _CMG_BRANCH_RANK;
                    CMG_SPLIT_DIAG_CODE = _CMG_SPLIT_DIAG_CODE;
                    CMG_SPLIT_INTERV_CODE = _CMG_SPLIT_INTERV_CODE;
                }
                else
                {
                    // If the lookup fails, the saved values are not restored. The diagnosis branch
                    // and partition "D" then remain in the fields that FinalizeRoutine publishes.
                    MCC_CODE = "99";
                    CMG_RETURN_CODE = "24";
                }
            }
        }

        /// <summary>
        /// Returns true only when the text parses as a 32-bit integer. For example, "3200" gives
        /// true, while "3.2", "" and null give false.
        /// </summary>
        private bool IsNumeric(string s)
        {
            try
            {
                int number = Int32.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
