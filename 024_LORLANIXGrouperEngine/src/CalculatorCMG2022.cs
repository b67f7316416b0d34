/*
 * Assigns a case-mix group code, its medical counterpart, category, partition and related
 * aggregates for one case held in a GlobalDataHolding, using table lookups keyed by grouper year
 * through MainDataAccess. The constructor runs the whole job: UC62212 drives the steps in a fixed
 * order and FinalizeRoutine copies the results back into the holding object. The steps share state
 * only through the private fields below, each step reading what earlier ones wrote and overwriting
 * it, so reordering calls changes the result. A step that calls CMG_Exit sets exitIterationInd,
 * UC62212 then skips the remaining steps, and CMG_RETURN_CODE records the outcome reached.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// All work happens in the constructor and no member is public, so an instance serves one case;
    /// exitIterationInd is never cleared, so the steps cannot be rerun on the same object.
    /// </summary>
    internal class CalculatorCMG2022
    {
        /// <summary>
        /// Marker compared against the second diagnosis code; the same literal is written to
        /// CMG_DIAG_CODE and diag_MostResp to mean no diagnosis was taken.
        /// </summary>
        private const string cs_notassigned = "ZZZZZZZ";

        MainDataAccess cmgDataAccess;
        GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Passed as the class argument to every classification lookup and never reassigned in this
        /// class.
        /// </summary>
        private string class_Code = "0";
        /// <summary>
        /// Holds the up to seven split codes read from the branch logic row by UC62224; cmg_split
        /// below holds the value each split resolved to, "000" meaning unresolved, and is passed
        /// position by position to SearchCMGLogic.
        /// </summary>
        private string[] cmg_Split_Code = new string[7];
        private string[] cmg_split = new string[7];
        /// <summary>
        /// One slot per intervention position, set to "Y" when the partition lookup in UC284742
        /// finds that intervention.
        /// </summary>
        private string[] interv_partition_CCI_code_flag = new string[20];
        private string CMG_DIAG_CODE = "";
        //Local Declarations for the Module - CalculateCMG
        private bool exitLoopInd = false;
        /// <summary>
        /// Set by CMG_Exit and never cleared; UC62212 and UC62223 test it to skip the remaining
        /// steps once a terminal outcome is reached.
        /// </summary>
        private bool exitIterationInd = false;
        private string exception_branch_code = "";
        private string CMG_LOGIC_TYPE_CODE = "";
        private string[] diagCodes;
        private string[] diagTypes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervEpisode;
        private string[] intervAnaestTech;
        private string cmg_InterventionSeqUsed;
        private string MEDICAL_CMG_CODE = "";
        //Local variables used in routine
        private string diag_MostResp;
        /// <summary>
        /// Branch from the diagnosis lookup, kept apart from CMG_BRANCH_CODE so UC284911 can
        /// regroup on the diagnosis branch after an intervention branch has replaced it.
        /// </summary>
        private string CMG_DIAG_BRANCH_CODE = "";
        /// <summary>
        /// The low_ fields record the best intervention rule found so far: a lower rank number
        /// wins, and "99" means nothing has been found, which UC62212 tests before applying them.
        /// </summary>
        private string low_rank;
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;
        private string low_episode;
        private string CMG_CODE;
        private string MCC_PARTITION_CODE;
        private string MCC_SUBPARTITION_CODE;
        private string DISCHARGE_DISP_CODE = "";
        private string CMG_RETURN_CODE;
        private string MCC_CODE;
        private string CMG_BRANCH_CODE;
        private string CMG_BRANCH_RANK;
        private string CMG_SPLIT_TYPE_CODE;
        private string CMG_INTERV_CODE;
        private string CMG_STATUS_ATTRIBUTE_CODE;
        private string CMG_LOCATION_ATTRIBUTE_CODE;
        private string CMG_EXTENT_ATTRIBUTE_CODE;
        private string CMG_EPISODE_ID;
        private string cmg_status;
        private string cmg_location;
        private int number_of_intervention;
        private int number_of_anaesthetic;
        private int number_of_diagnosis;
        private string NEWBORN_INTERV_FLAG;
        private string grouper_age_code;
        private int grouper_age_num;
        private string CMG_SPLIT_DIAG_CODE;
        private string CMG_SPLIT_INTERV_CODE;
        private string CMG_SPLIT_INTERV_STATUS_CODE;
        private string CMG_SPLIT_INTERV_LOCATION_CODE;
        private string CMG_SPLIT_INTERV_EXTENT_CODE;
        /// <summary>
        /// Index of the intervention being examined; UC284742, UC284737, UC276091 and UC276104 read
        /// it instead of taking a parameter, so callers must set it first.
        /// </summary>
        private int interv_Used;
        private string HL_CMG_CODE = "";
        private string CMG_CARE_LEVEL_CODE = "";
        private string CMG_PROVIDER_SERV_CODE = "";
        private string CMG_PROVIDER_SERV_GROUP_CODE = "";

        /// <summary>
        /// Count from the branch logic row; the split loop in UC62223 reads this many entries of
        /// cmg_Split_Code.
        /// </summary>
        private int number_Of_Splits;

        //Transplant Declares
        private string CMG_TRANSPLANT_FLAG;
        /// <summary>
        /// CMG_TRANSPLANT_FLAG becomes "Y" when the scan in UC284783 finds a ranked intervention;
        /// the tspl_ fields then hold a snapshot of that result, which UC284977 copies back over
        /// the main fields for the final lookup.
        /// </summary>
        private string tspl_mcc_code;
        private string tspl_partition_code;
        private string tspl_subpartition_code;
        private string tspl_interv_code;
        private string tspl_branch_code;
        private string tspl_branch_rank;
        private string tspl_status_attribute_code;
        private string tspl_location_attribute_code;
        private string tspl_extent_attribute_code;
        private string tspl_episode_id;
        /// <summary>
        /// Subpartition from the diagnosis lookup in UC62219, default "1"; UC284911 switches back
        /// to it when regrouping on the diagnosis alone.
        /// </summary>
        private string diag_mcc_subpartition_code;

        private string DIAG_CODE;
        private string CMG_DIAG_TYPE_CODE;
        private string CMG_DIAG_MCC_CODE;


        /// <summary>
        /// Runs the full grouping at once: UC62212 leaves its results in fields and FinalizeRoutine
        /// must follow to publish them to dh1, which the caller reads afterwards.
        /// </summary>
        public CalculatorCMG2022(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;

            UC62212();

            FinalizeRoutine();
        }
        /// <summary>
        /// Publishes the results to the holding object, including descriptions fetched through
        /// GetCMGDescription and the attributes of the intervention used.
        /// </summary>
        private void FinalizeRoutine()
        {
            // -1 means no intervention index is known, which sends the attribute copy to the CMG_
            // fields below.
            int selectedInterv = -1;

            cmgDataHolding.CMGValue = CMG_CODE;
            cmgDataHolding.MedicalCMG = MEDICAL_CMG_CODE;
            cmgDataHolding.MCCValue = MCC_CODE;
            cmgDataHolding.MCCPartitionCode = MCC_PARTITION_CODE;
            cmgDataHolding.MCCSubpartition = MCC_SUBPARTITION_CODE;
            // Pads the episode to two characters, e.g. "3" becomes "03" and the default "" becomes
            // "00".
            cmgDataHolding.IntervEpisodeSeqUsed = CMG_EPISODE_ID.PadLeft(2, '0');
            cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
            cmgDataHolding.InterventionUsed = CMG_INTERV_CODE;
            cmgDataHolding.InterventionUsed_CIHI = CMG_INTERV_CODE;

            if ((!String.IsNullOrEmpty(cmg_InterventionSeqUsed)))
            {
                // The index is used only together with a non-empty chosen intervention code;
                // cmg_InterventionSeqUsed holds a zero-based position set by UC276091 or UC276104.
                if (cmg_InterventionSeqUsed.Length > 0 && CMG_INTERV_CODE.Length > 0)
                {
                    try
                    {
                        selectedInterv = Int32.Parse(cmg_InterventionSeqUsed);
                    }
                    catch
                    {
                        // An unparsable index falls back to position 0, so the first
                        // intervention's attributes are reported.
                        selectedInterv = 0;
                    }
                }
            }
            // With an index the attributes come straight from the input arrays at that position,
            // e.g. index 2 reports intervStatus[2]; otherwise the values chosen by the rule
            // lookups are used.
            if (selectedInterv >= 0)
            {
                cmgDataHolding.InterventionAttributeStatus = intervStatus[selectedInterv];
                cmgDataHolding.InterventionAttributeLocation = intervLocation[selectedInterv];
                cmgDataHolding.InterventionAttributeExtent = intervExtent[selectedInterv];
            }
            else
            {
                cmgDataHolding.InterventionAttributeStatus = CMG_STATUS_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeLocation = CMG_LOCATION_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeExtent = CMG_EXTENT_ATTRIBUTE_CODE;
            }
            // Both descriptions come from the same lookup, so a default code such as "999" gets
            // whatever description that lookup returns for it, or "".
            cmgDataHolding.CMGDescription = GetCMGDescription(CMG_CODE);
            cmgDataHolding.CMGMedicalDescription = GetCMGDescription(MEDICAL_CMG_CODE);
            cmgDataHolding.CMGReturnCode = CMG_RETURN_CODE;
            // Writes the 20 codes back under 1-based positions; entries blanked by UC62221 (status
            // A or the all-Z code) are written back blank.
            for (int i = 1; i < 21; i++)
                cmgDataHolding.SetInvterventionCode(intervCodes[i - 1], i); //intervCodes was initialized as 20 value array

            cmgDataHolding.DiagnosisCode = CMG_DIAG_CODE;
            cmgDataHolding.HL_CMG = HL_CMG_CODE;
            cmgDataHolding.CMGCareLevel = CMG_CARE_LEVEL_CODE;
            cmgDataHolding.CMGProviderService = CMG_PROVIDER_SERV_CODE;
            cmgDataHolding.CMGProviderServiceGroup = CMG_PROVIDER_SERV_GROUP_CODE;
            cmgDataHolding.CMGTransplantFlag = CMG_TRANSPLANT_FLAG;
        }
        private string GetCMGDescription(string cmg)
        {
            string description = "";

            // Returns the long description from the first row matched for the year and code, or ""
            // when no row matches.
            DataView dv = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, cmg);
            if (dv.Count > 0)
            {
                description = dv[0]["cmg_long_E_desc"].ToString();
            }

            return description;

        }
        /// <summary>
        /// Each later step runs only while exitIterationInd is still false, so the first terminal
        /// outcome fixes CMG_RETURN_CODE and CMG_CODE.
        /// </summary>
        private void UC62212()
        {
            // Loads inputs and sets defaults before anything else, since exit paths publish
            // whatever values are in place at that moment.
            UC62213();
            UC284666();
            // Screens out cases that are not grouped further; the screening may exit.
            UC62214();
            // For newborns the flag becomes "N" or the value from the newborn branch row; other
            // cases keep "".
            if (!exitIterationInd) UC62215();

            // An empty NEWBORN_INTERV_FLAG means the newborn path did not assign the case, so the
            // diagnosis path runs.
            if (!exitIterationInd && (NEWBORN_INTERV_FLAG == ""))
            {
                // The transplant scan resets the main fields when it finishes, so the diagnosis
                // lookups below start from defaults.
                if (number_of_intervention > 0) UC284783();
                // A primary diagnosis of "B24" takes the fixed category "16" through UC62218
                // instead of the diagnosis-to-category lookup.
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
                // Replaces the logic type with the one stored for the category, including the "2"
                // that UC62218 sets.
                if (!exitIterationInd) UC62220();
            }
            if (!exitIterationInd)
            {
                // Intervention ranking runs only without a transplant result, when the newborn
                // flag is "" or "Y", the logic type is 1, 3 or 4, and interventions exist.
                if (CMG_TRANSPLANT_FLAG == "N" && (NEWBORN_INTERV_FLAG == "" || NEWBORN_INTERV_FLAG == "Y"))
                {
                    // IndexOf on an empty string returns 0, hence the length test; e.g. "3" is
                    // found at position 2 and passes, "2" gives -1 and fails.
                    if ("134".IndexOf(CMG_LOGIC_TYPE_CODE) >= 0 && CMG_LOGIC_TYPE_CODE.Length > 0)
                    {
                        if (number_of_intervention > 0)
                        {
                            UC62221();
                        }
                    }
                }

                // Applies the best intervention only when some rule ranked below 99, e.g. a rank
                // of "45" or the default rank "90" from UC276091.
                if (Int32.Parse(low_rank) < 99)
                {
                    UC62222();
                }
                // Splits, then final code, medical code and aggregates, each skipped once an exit
                // occurs.
                UC62223();
                if (!exitIterationInd) UC284760();
                if (!exitIterationInd) UC284911();
                if (!exitIterationInd) UC285087();
            }
        }
        private void UC62213()
        {
            // The loops below normalise these arrays, replacing null with "" so later code can
            // call Length and Trim without null checks.
            diagCodes = cmgDataHolding.GetDiagnosisCodes;

            diagTypes = cmgDataHolding.GetDiagnosisTypes;

            intervCodes = cmgDataHolding.GetinterventionCodes;

            intervExtent = cmgDataHolding.GetIntervExtCodes;

            intervLocation = cmgDataHolding.GetIntervLocCodes;

            intervStatus = cmgDataHolding.GetIntervStatusCodes;

            intervEpisode = cmgDataHolding.GetInterventionEpisode;
            
            intervAnaestTech = cmgDataHolding.GetIntervAnestCodes;

            low_rank = "99";  //Rank in rule table 00=most complicated, 99 = lowest rank, branch for CMG assignment

            low_branch = "99";  //CMG branch code

            low_intervention = "";  //Intervention code 

            low_status = "";  //Intervention status

            low_extent = "";  //Intervention extent

            low_location = "";  //Intervention location

            low_episode = "";  //Intervention episode
            //CMG_CODE is 3 position holder of output GPOU message
            CMG_CODE = "999"; //Gets filled with last CMG logic to correspond with branch

            // Partition starts as "D"; UC62222, UC276091 and the transplant snapshot switch it to
            // "I" when an intervention drives the branch.
            MCC_PARTITION_CODE = "D";

            MCC_SUBPARTITION_CODE = "1";

            CMG_RETURN_CODE = "00"; //Return code - looked up from table taking into account LOS, weight, conflict etc

            MCC_CODE = "99"; //Major Clinical Category

            CMG_BRANCH_CODE = "99";

            CMG_BRANCH_RANK = "99";

            int count;

            // Every split starts unresolved so positions no split fills reach the final lookup as
            // "000".
            for (int i = 0; i < 7; i++)
            {
                cmg_split[i] = "000"; //Cleared variables for splits
            }

            CMG_INTERV_CODE = ""; //Intervention code from MCC logic assignment

            CMG_STATUS_ATTRIBUTE_CODE = ""; //Intervention Status

            CMG_LOCATION_ATTRIBUTE_CODE = ""; //Intervention location

            CMG_EXTENT_ATTRIBUTE_CODE = ""; //Intervention extent

            CMG_EPISODE_ID = ""; //Intervention episode

            CMG_DIAG_CODE = "ZZZZZZZ";

            CMG_DIAG_TYPE_CODE = "";

            cmg_status = "";

            cmg_location = "";

            for (int iii = 0; iii < 20; iii++)
            {
                interv_partition_CCI_code_flag[iii] = "";
            }

            //Compress and count the number of interventions


            count = 0;


            // Counts non-blank intervention codes, e.g. {"X", "  ", null} gives 1; the status,
            // location and extent arrays are read at the same index, so they must be at least as
            // long as intervCodes.
            for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
            {

                if (string.IsNullOrEmpty(intervCodes[i]))

                    intervCodes[i] = "";

                else

                {

                    if (intervCodes[i].Trim().Length > 0)

                    {

                        count++;

                    }

                }


                if (string.IsNullOrEmpty(intervStatus[i]))

                    intervStatus[i] = "";


                if (string.IsNullOrEmpty(intervLocation[i]))

                    intervLocation[i] = "";


                if (string.IsNullOrEmpty(intervExtent[i]))

                    intervExtent[i] = "";

            }

            number_of_intervention = count;
            count = 0;

            //Compress and count the number of Intervention Anaesthetic Techniques
            for (int i = 0; i <= intervAnaestTech.GetUpperBound(0); i++)
            {

                // Same null-to-"" normalisation and count for anaesthetic techniques.
                if (string.IsNullOrEmpty(intervAnaestTech[i]))

                    intervAnaestTech[i] = "";

                else

                {

                    if (intervAnaestTech[i].Trim().Length > 0)

                    {

                        count++;

                    }

                }
            }
            number_of_anaesthetic = count;


            //Compress and count the number of diagnoses 204.2


            count = 0;


            // Blanks any code equal to an earlier one before counting, so number_of_diagnosis
            // counts distinct codes, e.g. {"A1", "B2", "A1"} becomes {"A1", "B2", ""} with a count
            // of 2; matching is exact, so codes differing only in spaces count separately.
            for (int i = 0; i <= diagCodes.GetUpperBound(0); i++)
            {

                if (string.IsNullOrEmpty(diagCodes[i]))

                    diagCodes[i] = "";

                else

                {

                    if (diagCodes[i].Trim().Length > 0)

                    {

                        for (int j = 0; j < i; ++j)
                        {
                            if (diagCodes[i] == diagCodes[j])
                            {
                                diagCodes[i] = "";
                                break;
                            }
                        }
 
                        if (diagCodes[i].Trim().Length > 0)

                        count++;

                    }

                }

            }

            number_of_diagnosis = count;

            // "" means the newborn path has not assigned the case; UC62212 tests this value.
            NEWBORN_INTERV_FLAG = "";

            // Age code and units drive the newborn test in UC62215 and the screening in UC62214.
            grouper_age_code = cmgDataHolding.AgeCode;

            grouper_age_num = cmgDataHolding.AgeUnits;

            CMG_SPLIT_DIAG_CODE = "";

            CMG_SPLIT_INTERV_CODE = "";

            CMG_SPLIT_INTERV_STATUS_CODE = "";

            CMG_SPLIT_INTERV_LOCATION_CODE = "";

            CMG_SPLIT_INTERV_EXTENT_CODE = "";



            // The first entry can never be blanked as a duplicate, so an empty value here means no
            // primary diagnosis, which UC62214 rejects through the marker.
            if (string.IsNullOrEmpty(diagCodes[0]))

                diag_MostResp = "ZZZZZZZ";

            else

                diag_MostResp = diagCodes[0];


            // These defaults are what FinalizeRoutine publishes if grouping stops early and no
            // later lookup replaces them.
            MEDICAL_CMG_CODE = "999";

            CMG_DIAG_BRANCH_CODE = "99";

            DISCHARGE_DISP_CODE = "99";

            HL_CMG_CODE = "Z99"; //related CMG

            CMG_CARE_LEVEL_CODE = "9";

            CMG_PROVIDER_SERV_CODE = "99999";

            CMG_PROVIDER_SERV_GROUP_CODE = "9";

            diag_mcc_subpartition_code = "1";

        }
        //UPDATED 06/08/02 rrevised for iteration approach
        private void UC284666()
        {
            //Whether CMG determined by Transplant.  Valid value Y N
            CMG_TRANSPLANT_FLAG = "N";

            //Transplant MCC
            tspl_mcc_code = "99";

            //Transplant partition
            tspl_partition_code = "D";

            //Transplant subpartition
            tspl_subpartition_code = "1";

            // Transplant snapshot reset to the same defaults UC62213 gives the main fields; it is
            // copied back only when the flag becomes "Y".
            tspl_interv_code = "";

            tspl_branch_code = "99"; //Transplant branch code

            tspl_branch_rank = "99";  //Branch rank

            tspl_status_attribute_code = ""; //Transplant status

            tspl_location_attribute_code = ""; //Transplant location

            tspl_extent_attribute_code = ""; //Transplant extent

            tspl_episode_id = ""; //Transplant episode

        }

        private void CMG_Exit()
        {
            // Only sets the flag and does not return from the caller, so each caller either calls
            // it last or checks exitIterationInd itself.
            exitIterationInd = true;
        }

        //Updated 22/03/2006 Fix for Deal Case 29944
        private void UC62214()
        {
            // Checked in this order: missing primary diagnosis, entry code "S", discharge
            // disposition "08", then age code "U" for entries other than "N"; the first match sets
            // its return code, looks up aggregates for the current CMG_CODE and exits.
            CMG_DIAG_CODE = "ZZZZZZZ";

            if (diag_MostResp == "ZZZZZZZ")
            {
                // With no primary diagnosis CMG_CODE stays "999", so aggregates are sought for
                // that default.
                CMG_RETURN_CODE = "01";
                UC285087();
                CMG_Exit();
            }
            //When a Death case is found there is no need to resource it, but we can still use the CMG grouper to resource Discharges which
            // is also true for under two case etc. (which was being captured below).  Only interested in Deaths
            else if (cmgDataHolding.EntryCode == "S")
            {
                CMG_RETURN_CODE = "07";

                // The fixed code is set before UC285087 so the aggregates are looked up for it
                // rather than for "999".
                CMG_CODE = "992";

                MEDICAL_CMG_CODE = "992";

                UC285087();

                CMG_Exit();

            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {
                CMG_RETURN_CODE = "06";

                CMG_CODE = "991";

                MEDICAL_CMG_CODE = "991";

                UC285087();

                CMG_Exit();

            }
            else if (grouper_age_code == "U" && cmgDataHolding.EntryCode != "N")
            {
                // CMG_CODE keeps "999" here, so aggregates are sought for that default.
                CMG_RETURN_CODE = "02";

                UC285087();

                CMG_Exit();
            }
        }
        private void UC62215()
        {
            // Newborn when the entry code is "N" or the age is counted in days from 0 to 28, e.g.
            // age code "D" with 28 qualifies and 29 does not.
            if (cmgDataHolding.EntryCode == "N" || (grouper_age_code == "D" && grouper_age_num >= 0 && grouper_age_num < 29))
            {
                // Fixed category and logic type for newborns; the "N" flag is replaced from the
                // newborn branch row when UC62217 finds one.
                MCC_CODE = "14"; //Major clinical partition

                CMG_LOGIC_TYPE_CODE = "4"; //logic type

                MCC_SUBPARTITION_CODE = "1";

                NEWBORN_INTERV_FLAG = "N";

                UC62216();
                // The weight step runs only if the diagnosis matched an exception branch.
                if (!exitIterationInd)
                {
                    UC62217();
                }
            }
        }
        private void UC62216()
        {
            // Uses the primary diagnosis unless the second has type "6" and a usable code; a
            // type-6 second diagnosis that is "" or the marker sets return code "09" but grouping
            // continues on the primary. At least two diagnosis entries are required.
            DIAG_CODE = diagCodes[0]; //First diagnosis being examined

            CMG_DIAG_TYPE_CODE = "M";

            if (diagTypes[1] == "6")
            {
                if (diagCodes[1] == cs_notassigned ||diagCodes[1] =="")
                {
                    CMG_RETURN_CODE = "09"; //Second diagnosis is type 6 but is ZZZ...
                }
                else
                {
                    DIAG_CODE = diagCodes[1]; //Type 6 diagnosis being examined

                    CMG_DIAG_TYPE_CODE = "6";
                }
            }

            // Exception branch lookup for category "14"; on a hit exception_branch_code feeds the
            // newborn branch lookup in UC62217.
            DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
            if (dv.Count > 0)
            {
                CMG_DIAG_CODE = DIAG_CODE;

                exception_branch_code = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
            }
            else
            {
                //Neon diags are either type 6 or M (not neccessarily primary):
                CMG_DIAG_CODE = "ZZZZZZZ";

                // A miss is terminal: "14" for a type-6 diagnosis, otherwise "13" with the
                // category reset to "99".
                if (CMG_DIAG_TYPE_CODE == "6")   //Neon specific processing
                {
                    CMG_RETURN_CODE = "14";
                    UC285087();
                }
                else //no match
                {
                    MCC_CODE = "99";

                    CMG_DIAG_TYPE_CODE = "";

                    CMG_RETURN_CODE = "13";

                    UC285087();
                }

                CMG_Exit();
            }
        }
        private void UC62217()
        {
            //if its not a numeric (including negative value for weights less than 1)
            //OR its zero then set new born interv flag to N and set return code to 3.
            //This is the logic in the FOCUS, albeit strange, and does mean that if data
            //entry doesnt enter a weight then all CMG assignment for newborns will not
            //consider weights *************************************************************
            //0 is also considered unspecified.  Treated as same as above.
            string weightCategory = "";

            // IsNumeric accepts positive integers and the literal "0", so "2500" and "0" go to the
            // weight lookup while "", "abc" and "-3" take the else branch.
            if (IsNumeric(cmgDataHolding.Weight))
            {
                DataView dv = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);
                if (dv.Count > 0)
                {
                    // A category of "0" from the table records return code "04" but grouping
                    // continues.
                    weightCategory = dv[0]["CMG_Weight_Category_Code"].ToString();
                    if (weightCategory == "0")
                        CMG_RETURN_CODE = "04";
                }
                else
                {
                    // A numeric weight with no table row is terminal with "16".
                    CMG_RETURN_CODE = "16";
                    UC285087();
                    CMG_Exit();
                }
            }
            else
            {
                // Unusable weight: category "0", return code "03" and flag "N", though the flag is
                // replaced if the branch lookup below finds a row.
                weightCategory = "0";
                NEWBORN_INTERV_FLAG = "N";
                CMG_RETURN_CODE = "03";
            }

            if (!exitIterationInd)
            {
                //Deal 29017 20/06/2005
                DataView dv = cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, weightCategory, exception_branch_code);

                if (dv.Count > 0)
                {
                    CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                    CMG_DIAG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();

                    // The row's flag steers UC62212: "" lets the diagnosis path run, and "" or "Y"
                    // allow intervention ranking.
                    NEWBORN_INTERV_FLAG = dv[0]["NEWBORN_INTERV_FLAG"].ToString();
                    // Branch "99" ends grouping without setting a return code of its own.
                    if (CMG_BRANCH_CODE == "99")
                    {
                        UC285087();
                        CMG_Exit();
                    }
                }
                else
                {
                    // "17" when no newborn branch row matches.
                    CMG_RETURN_CODE = "17";
                    UC285087();
                    CMG_Exit();
                }
            }
        }
        private void UC284783()
        {
            // Category "00" and logic type "0" make UC284742 skip the default-branch step and make
            // UC284737 use only the attribute-free rule lookup.
            MCC_CODE = "00";

            CMG_LOGIC_TYPE_CODE = "0";

            for (int iInterv = 0; iInterv < 20; iInterv++)
            {
                //only process interventions without status A
                if (string.IsNullOrEmpty(intervCodes[iInterv]) || intervStatus[iInterv] == "A" || intervCodes[iInterv] == "ZZZZZZZZZZ")
                {
                    continue;
                }
                else
                {
                    // Must be set before UC284742, which reads the position from this field.
                    interv_Used = iInterv;

                    UC284742(); //assigns low_branch and low_interv and partition 6th Feb 01

                    // CMG_BRANCH_RANK keeps the value from the last successful rule lookup,
                    // starting at "99"; only a strictly lower rank replaces the best, so the
                    // earliest intervention wins ties, e.g. ranks 30 then 30 keep the first.
                    if (Int32.Parse(CMG_BRANCH_RANK) < Int32.Parse(low_rank))
                    {
                        UC276104(); //no change except no count

                        CMG_TRANSPLANT_FLAG = "Y";
                    }
                }
            }

            // The snapshot must be taken before UC284852 wipes the low_ fields.
            if (CMG_TRANSPLANT_FLAG == "Y")
                UC284794();

            // Clears the main and best-so-far fields so the diagnosis path and UC62221 start
            // fresh; the tspl_ snapshot survives.
            UC284852(); //NEW ROUTINE FOR ITERATIONS
        }

        private void UC284794()
        {
            // Transplant grouping uses partition "I" in category "00"; the extent is not copied
            // here and stays "".
            tspl_mcc_code = "00";

            tspl_partition_code = "I";
            tspl_subpartition_code = "1";

            tspl_interv_code = low_intervention;

            tspl_branch_code = low_branch;

            tspl_branch_rank = low_rank;

            tspl_location_attribute_code = low_location;

            tspl_status_attribute_code = low_status;

            tspl_episode_id = low_episode;
        }
        //NEW ROUTINE FOR ITERATION APPROACH
        private void UC284852()
        {
            // Same defaults as UC62213, but splits, diagnosis fields and the return code are left
            // as they are.
            low_rank = "99";

            low_branch = "99";

            low_intervention = "";

            low_status = "";

            low_extent = "";

            low_location = "";

            low_episode = "";

            CMG_CODE = "999"; //Gets filled with last CMG logic to correspond with branch

            MCC_PARTITION_CODE = "D";

            MCC_SUBPARTITION_CODE = "1";

            MCC_CODE = "99";

            CMG_BRANCH_CODE = "99";

            CMG_BRANCH_RANK = "99";

            CMG_INTERV_CODE = "";

            CMG_STATUS_ATTRIBUTE_CODE = "";

            CMG_LOCATION_ATTRIBUTE_CODE = "";

            CMG_EXTENT_ATTRIBUTE_CODE = "";

            CMG_EPISODE_ID = "";

            cmg_status = "";

            cmg_location = "";
        }
        //08 Feb 01 - there is a need to default HL_CMG_CODE where the CMG lookup fails with default of ZZZ and 99

        private void UC285087()
        {
            // Looks up aggregates for the current CMG_CODE, so callers must set CMG_CODE first; a
            // miss in either lookup sets "26", replacing any earlier return code, and leaves
            // defaults such as "Z99" in place.
            using (DataView dv = cmgDataAccess.SearchHLCMGAggregates(cmgDataHolding.GrouperYear, CMG_CODE))
            {
                if (dv.Count > 0)
                {
                    HL_CMG_CODE = dv[0]["hl_cmg_code"].ToString();

                    CMG_CARE_LEVEL_CODE = dv[0]["cmg_care_level_code"].ToString();

                    CMG_PROVIDER_SERV_CODE = dv[0]["cmg_provider_serv_code"].ToString();

                    // The provider service group is looked up from the provider code just read.
                    using (DataView dv1 = cmgDataAccess.SearchCMGPROVIDERSERV(CMG_PROVIDER_SERV_CODE))
                    {
                        if (dv1.Count > 0)
                            CMG_PROVIDER_SERV_GROUP_CODE = dv1[0]["cmg_provider_serv_group_code"].ToString();
                        else
                            CMG_RETURN_CODE = "26";
                    }
                }
                else
                    CMG_RETURN_CODE = "26"; //Only relating to HL_CMG assignment. Caught by validator as well.  This only caught not module success
            }
        }

        private void UC62218() //major clinical partition
        {
            // Sets the same category and subpartition as UC62212 did before calling; logic type
            // "2" is later replaced by UC62220.
            MCC_CODE = "16";

            MCC_SUBPARTITION_CODE = "1";

            CMG_LOGIC_TYPE_CODE = "2";

            CMG_DIAG_TYPE_CODE = "H";

            // Goes on only when the second diagnosis type is one of 1, 2, 6, W, X or Y and both
            // type and code are non-blank and not the marker; e.g. a second type "3" or an empty
            // second code gives return code "10" and exits.
            if (!(diagTypes[1] != null && "126WXY".IndexOf(diagTypes[1]) >= 0 && !(diagTypes[1].Trim() == "") && !(diagCodes[1].Trim() == "")) 
                || diagCodes[1] == cs_notassigned)
            {
                //For cmg version 3.5 if second diag is null assume it's a birth hx 156311
                CMG_RETURN_CODE = "10";

                UC285087();

                CMG_Exit();
            }
            else
            {
                //Birth weight diags are type 6:     
                DIAG_CODE = diagCodes[1];

                // Exception lookup for category "16" sets both branch fields;
                // diag_mcc_subpartition_code keeps "1" on this path.
                DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
                if (dv.Count > 0)
                {
                    //Test lookup_excep_branch_assign SUCCEEDED            
                    CMG_DIAG_CODE = DIAG_CODE;

                    CMG_DIAG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();

                    CMG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
                }
                else
                {
                    //Neon diags are type 6 only for this path:
                    CMG_DIAG_CODE = "ZZZZZZZ";

                    // "15" when no exception row matches.
                    CMG_RETURN_CODE = "15";

                    UC285087();

                    CMG_Exit();
                }
            }
        }
        //DIAGNOSIS LOGIC <<INITIAL MCC PART. & BRANCH>>
        //<<EXCEPTION BRANCH LOGIC>>
        private void UC62219()
        {
            // Same diagnosis choice as UC62216, but the blank test trims and the return code for
            // an unusable type-6 second diagnosis is "08".
            DIAG_CODE = diagCodes[0]; //First diagnosis being examined

            CMG_DIAG_TYPE_CODE = "M";

            if (diagTypes[1] == "6")
            {
                if (diagCodes[1] == cs_notassigned || diagCodes[1].Trim() == "")
                {
                    CMG_RETURN_CODE = "08";
                }
                else
                {
                    DIAG_CODE = diagCodes[1]; //Type 6 diagnosis being examined

                    CMG_DIAG_TYPE_CODE = "6";
                }
            }

            // Gender-neutral rows are tried first; only if none match is the case gender used.
            DataView dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, "");
            if (dv.Count == 0)
            {
                dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, cmgDataHolding.Gender);
            }

            if (dv.Count > 0)
            {
                //Test mcc assign lookup succeeded
            
                CMG_DIAG_CODE = DIAG_CODE;

                // A hit sets category, subpartition and branch; the diagnosis branch and saved
                // subpartition get copies so UC284911 can return to them.
                MCC_CODE = dv[0]["MCC_CODE"].ToString();

                MCC_SUBPARTITION_CODE = dv[0]["MCC_SUBPARTITION_CODE"].ToString();

                CMG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();

                CMG_DIAG_BRANCH_CODE = dv[0]["Branch_Code"].ToString(); //can call this branch_cmg_code

                diag_mcc_subpartition_code = MCC_SUBPARTITION_CODE;
            }
            else
            {
                //no match with gender either
                //Neon diags are either type 6 or M (not neccessarily primary):
                if (CMG_DIAG_TYPE_CODE == "6")
                {
                    // No match: "12" for a type-6 diagnosis, "11" otherwise, then exit.
                    CMG_RETURN_CODE = "12";
                }
                else //no match
                {
                    CMG_RETURN_CODE = "11";
                }

                UC285087();

                CMG_Exit();
            }
        }

        private void UC62220()
        {
            //Test lookup_mccassign SUCCEEDED
            DataView dv = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, MCC_CODE);

            // Logic type for the category; a miss sets "18", category "99" and exits.
            if (dv.Count > 0)
            {
                CMG_LOGIC_TYPE_CODE = dv[0]["LOGIC_TYPE_CODE"].ToString();
            }
            else
            {
                MCC_CODE = "99";

                CMG_RETURN_CODE = "18";

                UC285087();

                CMG_Exit();
            }
        }
        //Calling procedure lookat - rruns a loop for each intervention and processes
        private void UC62221()
        {

            int count;

            //Retrospectively remove interventions with status A
            for (int i = 0; i < 20; i++)
            {

                // Blanks status A entries and all-Z codes in the shared array, so the split
                // lookups and FinalizeRoutine also see them blank.
                if (intervStatus[i] == "A" || intervCodes[i] == "ZZZZZZZZZZ")
                {
                    intervCodes[i] = "";
                }

            }


            count = 0;

            for (int i = 0; i < 20; i++)
            {
                // Relies on UC62213 having replaced nulls with "".
                if (intervCodes[i].Length >= 1) count++;
            }

            if (count > 0)
            {
                for (int i = 0; i < 20; i++)
                {
                    // Each remaining intervention is ranked and the lowest rank wins, e.g. ranks
                    // 40, 20, 20 select the second; for logic type "1" UC284742 may first set the
                    // default rank 90.
                    if (intervCodes[i] != null && intervCodes[i].Length > 0 && intervStatus[i] != "A")
                    {
                        interv_Used = i;

                        UC284742(); //Purpose of this is to find the best rule for all interventions and its associated branch //Lookup CMG_MCCINTERV_PART_ASSIGN

                        if (Int32.Parse(CMG_BRANCH_RANK) < Int32.Parse(low_rank))
                            UC276104();
                    }
                }
            }
        }
        //tableload CMG_MCCINTERV_PART_ASSIGN
        private void UC284742()
        {
            // Partition lookup with empty attributes; only interventions found here go on to the
            // rule lookup in UC284737, and the flag is passed to the holding object under a
            // 1-based position.
            DataView dv = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");
            if (dv.Count > 0)
            {
                interv_partition_CCI_code_flag[interv_Used] = "Y"; 
                cmgDataHolding.SetCCI_Coded_Flag("Y", interv_Used + 1);

                //UC276091 should only be called if the number coerced from the
                //branch meets conditions
                if (Convert.ToInt32(low_branch) > 90  && CMG_LOGIC_TYPE_CODE == "1")   //#6120                   
                {
                    UC276091();
                }

                // The view is disposed here and nulled so the check below does not dispose it
                // twice.
                dv.Dispose(); dv = null;
                UC284737(); //No change
            }
            if ( dv != null)
            { 
                dv.Dispose(); 
                dv = null; 
            }
        }
        private void UC276091()
        {
            //These statements are all common except for INTERV_USED - difference might also be in return code set in nonexceptional
            low_branch = "90";

            low_rank = "90";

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
        private void UC276104()
        {
            //These statements are all common except for INTERV_USED
            low_rank = CMG_BRANCH_RANK;

            low_branch = CMG_BRANCH_CODE;

            low_intervention = intervCodes[interv_Used];

            low_status = CMG_STATUS_ATTRIBUTE_CODE;

            low_location = CMG_LOCATION_ATTRIBUTE_CODE;

            low_episode = intervEpisode[interv_Used];

            cmg_InterventionSeqUsed = interv_Used.ToString();
        }
        private void UC284737()
        {
            //Tableload CMG_MCCINTERV_ASSIGN
            DataView dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", "", "");

            if (dv.Count == 0)
            {
                if (MCC_CODE != "00")
                {
                    dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
                }
            }

            if (dv.Count > 0)
            {
                CMG_STATUS_ATTRIBUTE_CODE = dv[0]["status_attribute_code"].ToString();

                CMG_LOCATION_ATTRIBUTE_CODE = dv[0]["location_attribute_code"].ToString();

                CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();

                CMG_BRANCH_RANK = dv[0]["BRANCH_RANK"].ToString();
            }

            if (dv != null)
            {
                dv.Dispose(); dv = null;
            }
        }
        //At this point I have the medical mcc, it's branch and the best intervention to group with and it's interv code if required!!!
        private void UC62222()
        {
            // Partition "I" makes the split and final lookups use the intervention partition with
            // the best branch.
            MCC_PARTITION_CODE = "I";

            CMG_INTERV_CODE = low_intervention;

            CMG_BRANCH_CODE = low_branch;

            CMG_BRANCH_RANK = low_rank;

            CMG_LOCATION_ATTRIBUTE_CODE = low_location;

            CMG_STATUS_ATTRIBUTE_CODE = low_status;

            CMG_EPISODE_ID = low_episode;
        }
        //I now have the split cases!!!
        private void UC62223()
        {
            // Split codes are read for the current category, partition, subpartition and branch,
            // so UC62222 or UC284911 must set these first.
            UC62224();

            // Zero splits leave cmg_split at "000"; a missing branch row also sets "19" in
            // UC62224.
            if (number_Of_Splits == 0)
            {
                //Loops while number of splits > 0          
            }
            else
            {
                for (int split = 0; split < number_Of_Splits; split++)
                {
                    // "000" and "0" mark empty split positions.
                    if(cmg_Split_Code[split] != "000" && cmg_Split_Code[split] != "0")
                    {
                        //New tables for version 3 required lookuting up the split type and then performing the
                        //specific lookup for each type.  Otherwise a single lookup is required.

                        //tableload pr cmg_split_type using zi|cmg_split_logic<indexSplit>

                        DataView dv = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code[split]);
                        if (dv.Count > 0)
                        {
                            CMG_SPLIT_TYPE_CODE = dv[0]["CMG_SPLIT_TYPE_CODE"].ToString();

                            if (CMG_SPLIT_TYPE_CODE == "I" || CMG_SPLIT_TYPE_CODE == "J")
                            {
                                UC62225(split);
                            }
                            else if (CMG_SPLIT_TYPE_CODE == "B")
                            {
                                UC62226(split);
                            }
                            else if ((CMG_SPLIT_TYPE_CODE == "D") || (CMG_SPLIT_TYPE_CODE == "U") || (CMG_SPLIT_TYPE_CODE == "S"))
                            {
                                UC62227(split);

                                // Among the dispatched handlers only the diagnosis one can exit,
                                // so only it needs the check.
                                if (exitIterationInd)
                                {
                                    return;
                                }
                            }
                            else if (CMG_SPLIT_TYPE_CODE == "E")
                            {
                                UC62230(split);
                            }
                            else if (CMG_SPLIT_TYPE_CODE == "G")
                            {
                                UC62231(split);
                            }
                            else
                            {
                                CMG_RETURN_CODE = "22";

                                MCC_CODE = "99";

                                UC285087();

                                CMG_Exit();

                                return;
                            }
                        }
                        else
                        {
                            // A missing split type sets "23" and stops the loop without CMG_Exit,
                            // so the final lookup still runs with the splits resolved so far.
                            CMG_RETURN_CODE = "23";
                            return;  //tableload pr cmg_split_type using zi|cmg_split_logic<indexSplit> failed
                        }
                    }
                }
            }
        }
        private void UC62224()
        {
            DataView dv = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_PARTITION_CODE, MCC_SUBPARTITION_CODE, CMG_BRANCH_CODE);
            if (dv.Count > 0)
            {
                // NUMBER_OF_SPLITS must not exceed the seven columns read below, since the split
                // loop indexes cmg_Split_Code by it.
                number_Of_Splits = Convert.ToInt32(dv[0]["NUMBER_OF_SPLITS"].ToString());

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
        private void UC62225(int split)
        {
            DataView dv;

            // Takes the first usable intervention with a matching row; type "I" matches on the
            // code alone, type "J" also on status and location.
            for (int i = 0; i < 20; i++)
            {
                if (intervCodes[i] != null && intervCodes[i].Length > 0 && intervStatus[i] != "A")
                {
                    interv_Used = i;

                    if (CMG_SPLIT_TYPE_CODE == "I")
                    {
                        //This table doesnt exist for version 2.xs
                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], "", "", "");
                    }
                    else
                    {
                        //Tableload SplitInt
                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], intervStatus[interv_Used],intervLocation[interv_Used], "");
                    }
                    if (dv.Count > 0)
                    {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                        // Only the first split to match records its intervention, so later splits
                        // keep the first split's code.
                        if (CMG_SPLIT_INTERV_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_INTERV_CODE = dv[0]["interv_code"].ToString();

                            CMG_SPLIT_INTERV_STATUS_CODE = dv[0]["status_attribute_code"].ToString();

                            CMG_SPLIT_INTERV_LOCATION_CODE = dv[0]["location_attribute_code"].ToString();
                        }
                        // No match leaves cmg_split[split] at "000".
                        return;
                    }
                }
            }
        }
        private void UC62226(int split)
        {
            DataView dv;

            for (int i = 0; i < 20; i++)
            {
                // Anaesthetic techniques are read at intervention positions, with the status test
                // applied to the intervention at the same index.
                if (intervAnaestTech[i] != null && intervAnaestTech[i].Length > 0 && intervStatus[i] != "A")
                {
                    interv_Used = i;

                    dv = cmgDataAccess.SearchCMGSplitAnaestheticTech(cmgDataHolding.GrouperYear, cmg_Split_Code[split], intervAnaestTech[interv_Used]);
                    if (dv.Count > 0)
                    {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                        return;
                    }
                }
            }
        }
        private void UC62227(int split)
        {
            if (CMG_SPLIT_TYPE_CODE == "U")
            {
                // Type "U" tests only the diagnosis chosen for the category and records it as the
                // split diagnosis if none is recorded yet.
                DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], CMG_DIAG_CODE);
                if (dv.Count > 0)
                {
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
                // Type "S" needs more than one distinct diagnosis; otherwise the split stays
                // "000".
                if (number_of_diagnosis > 1)
                    UC62229(split);
            }
            else
            {
                MCC_CODE = "99";
                CMG_RETURN_CODE = "22";

                UC285087();

                CMG_Exit();
            }
        }
        private void UC62228(int split)
        {
            //Tableload CMG_SPLIT_DIAGNOSIS 
            for (int i = 0; i < 25; i++)
            {
                // Scans 25 entries, so diagCodes and diagTypes need at least 25; string.Contains
                // also accepts an empty type string and runs such as "XY".
                if (diagCodes[i] != null && diagCodes[i].Length > 0 &&
                    diagTypes[i] != null && "MWXY612".Contains(diagTypes[i].ToString()))
                {
                    //Skip repeats of the primary diagnosis
                    if (i > 0 && diagCodes[i] == diagCodes[0])
                    {
                        continue;
                    }
                    
                    DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);
                    if (dv.Count > 0)
                    {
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
        private void UC62229(int split)
        {
            // Secondary diagnoses only, from position 1, with types accepted by the same Contains
            // test; the first match wins.
            for (int i = 1; i < 25; i++)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 &&
                    diagTypes[i] != null && "12WXY".Contains(diagTypes[i].ToString()))
                {
                    DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);
                    if (dv.Count > 0)
                    {
                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                        if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                            CMG_SPLIT_DIAG_CODE = diagCodes[i];
                        
                        return;
                    }
                }
            }
        }
        private void UC62230(int split)
        {
            //Tableload lk_cmg_entry from split_code "001"
            DataView dv = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], cmgDataHolding.EntryCode);
            // Matches on the case entry code; no row leaves the split at "000".
            if (dv.Count > 0)
            {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
        }
        private void UC62231(int split)
        {
            //Tableload 100137 from split_code (notgestational_age) 
            DataView dv = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code[split], cmgDataHolding.GestationalAge);
            // Matches on the gestational age as given; no row leaves the split at "000".
            if (dv.Count > 0)
            {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
        }
        private void UC284760()
        {

            // Gestational age counts as 0 unless IsNumeric accepts it.
            int iGestAge1 = 0; //5 Dec 2002

            string logicCode = MCC_CODE;

            if (IsNumeric(cmgDataHolding.GestationalAge))

                iGestAge1 = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());


            // Same newborn test as UC62215 but without the lower bound on age units.
            if (cmgDataHolding.EntryCode == "N" || (grouper_age_code == "D" && grouper_age_num < 29))
            {

                int iWeight;
                // Return code "05" marks weight and gestational age pairs: weight 2 to 749 with
                // age 33 to 45, or weight 750 to 999 with age 36 to 45; e.g. 600 and 40 sets it,
                // 800 and 34 does not.
                if (Int32.TryParse(cmgDataHolding.Weight, out iWeight))
                {

                    //Part 1 - weight 749 or less and GA between 32 & 46
                    if (iWeight > 1 && iWeight < 750 && iGestAge1 > 32 && iGestAge1 < 46)

                        CMG_RETURN_CODE = "05";

                    //Part 2 - weight 750 - 999 and GA between 35 & 46
                    else if (iWeight > 749 && iWeight < 1000 && iGestAge1 > 35 && iGestAge1 < 46)

                        CMG_RETURN_CODE = "05";

                }

            }

            else
            {
                // A transplant result replaces partition, branch and intervention fields with the
                // snapshot and the lookup uses category "00", while MCC_CODE keeps the diagnosis
                // category.
                if (CMG_TRANSPLANT_FLAG == "Y" && MCC_CODE != "99")
                {
                    UC284977();

                    logicCode = tspl_mcc_code;
                }
                else
                {
                    // Without a usable transplant result the flag is forced to "N".
                    CMG_TRANSPLANT_FLAG = "N";
                }
            }

            // Final code from category, subpartition, partition, branch and the seven split
            // values; a miss gives "21", code "999" and category "99".
            DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, logicCode, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE,
                cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);

            if (dv.Count > 0)
            {
                CMG_CODE = dv[0]["CMG_CODE"].ToString();
            }
            else
            {
                MCC_CODE = "99";

                CMG_CODE = "999";

                CMG_RETURN_CODE = "21";
            }
        }
        private void UC284977()
        {
            //UPDATED 07.08.02
            MCC_PARTITION_CODE = tspl_partition_code;
            MCC_SUBPARTITION_CODE = tspl_subpartition_code;

            CMG_BRANCH_CODE = tspl_branch_code;

            CMG_INTERV_CODE = tspl_interv_code;

            CMG_BRANCH_RANK = tspl_branch_rank;

            CMG_LOCATION_ATTRIBUTE_CODE = tspl_location_attribute_code;

            CMG_STATUS_ATTRIBUTE_CODE = tspl_status_attribute_code;

            CMG_EPISODE_ID = tspl_episode_id;

            // Transplant grouping ignores splits, so all seven are reset to "000".
            for (int i = 0; i < 7; i++)
                cmg_split[i] = "000";
        }
        private void UC284911()
        {
            // Without an intervention partition the final code already is the medical code.
            if (MCC_PARTITION_CODE != "I")
            {
                MEDICAL_CMG_CODE = CMG_CODE;
            }
            else
            {
                //Same branch test for the diagnosis. Deal #6120
                string partition = MCC_PARTITION_CODE;

                string branch = CMG_BRANCH_CODE;

                string rank = CMG_BRANCH_RANK;

                string codeDiag = CMG_SPLIT_DIAG_CODE;

                string codeInterv = CMG_SPLIT_INTERV_CODE;

                string episode = CMG_EPISODE_ID;

                string subPartList = MCC_SUBPARTITION_CODE;

                CMG_BRANCH_CODE = CMG_DIAG_BRANCH_CODE;

                MCC_SUBPARTITION_CODE = diag_mcc_subpartition_code;

                MCC_PARTITION_CODE = "D";

                for (int i = 0; i < 7; i++)
                {
                    cmg_split[i] = "000";
                }

                CMG_SPLIT_DIAG_CODE = "";

                CMG_SPLIT_INTERV_CODE = "";

                UC62223();
                // Uses MCC_CODE even in the transplant case; a hit restores the saved fields, a
                // miss sets "24" and category "99" and leaves the diagnosis values in place.
                DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE,
                    cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);

                if (dv.Count > 0)
                {
                    MEDICAL_CMG_CODE = dv[0]["CMG_CODE"].ToString();

                    MCC_PARTITION_CODE = partition;

                    CMG_BRANCH_CODE = branch;

                    CMG_BRANCH_RANK = rank;

                    CMG_SPLIT_DIAG_CODE = codeDiag;

                    CMG_SPLIT_INTERV_CODE = codeInterv;

                    CMG_EPISODE_ID = episode;

                    MCC_SUBPARTITION_CODE = subPartList;
                }
                else
                {
                    MCC_CODE = "99";

                    CMG_RETURN_CODE = "24";
                }
            }
        }
        private bool IsNumeric(string value)
        {
            try
            {
                // Returns true for the literal "0" and positive integers within Int32 range, e.g.
                // " 12" is true while "-5", "1.5", "abc" and "0.0" are false.
                if (value == null || value.Trim().Length == 0)
                    return false;

                int number = -1;
                Int32.TryParse(value, out number);
                // TryParse leaves 0 on failure, so any value other than "0" that parses to 0 or
                // below is rejected, e.g. "00" and "-0".
                if (value != "0" && number <= 0)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
