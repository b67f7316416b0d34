using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// The calculator for CMG 2012 algorithm. 
    /// For the linear flow of the algorithm, please refer to
    /// process chart documentation: \doc\proccharts\CMG2012־־CMG2010.vsd
    /// </summary>
    class CalculatorCMG2012
    {
        /// <summary>
        /// Reference of the database access class
        /// </summary>
        private MainDataAccess cmgDataAccess;

        /// <summary>
        /// Reference of the global data holding class
        /// </summary>
        private GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// List of diagnosis codes from the chart
        /// </summary>
        private string[] diagCodes;

        /// <summary>
        /// List of diagnosis codes type from the chart
        /// </summary>
        private string[] diagTypes;

        /// <summary>
        /// List of interventions codess from the chart
        /// </summary>
        private string[] intervCodes;

        /// <summary>
        /// List of intervention extents from the chart
        /// </summary>
        private string[] intervExtent;

        /// <summary>
        /// List of intervention statuses from the chart
        /// </summary>
        private string[] intervStatus;

        /// <summary>
        /// List of intervention locations from the chart
        /// </summary>
        private string[] intervLocation;

        /// <summary>
        /// List of intervention episodes from the chart
        /// </summary>
        private string[] intervEpisode;

        /// <summary>
        /// List of intervention anaesthetic techniques from the chart
        /// </summary>
        private string[] intervAnaestTech;
        
        /// <summary>
        /// Sequence number of the intervention used
        /// </summary>
        private string cmg_InterventionSeqUsed;

        /// <summary>
        /// Most responsible value
        /// </summary>
        private string diag_MostResp;

        /// <summary>
        /// Lowest rank value
        /// </summary>
        private string low_rank;

        /// <summary>
        /// Lowest branch value
        /// </summary>
        private string low_branch;

        /// <summary>
        /// Lowest intevention value
        /// </summary>
        private string low_intervention;

        /// <summary>
        /// Lowest status value
        /// </summary>
        private string low_status;

        /// <summary>
        /// Lowest extent type
        /// </summary>
        private string low_extent;

        /// <summary>
        /// Lowest location value
        /// </summary>
        private string low_location;

        /// <summary>
        /// Lowest epsiode value
        /// </summary>
        private string low_episode;

        /// <summary>
        /// CMG value
        /// </summary>
        private string CMG_CODE;

        /// <summary>
        /// MCC partition code value
        /// </summary>
        private string MCC_PARTITION_CODE;

        /// <summary>
        /// MCC subpartition code value
        /// </summary>
        private string MCC_SUBPARTITION_CODE;

        /// <summary>
        /// CMG return code value
        /// </summary>
        private string CMG_RETURN_CODE;

        /// <summary>
        /// MCC value
        /// </summary>
        private string MCC_CODE;

        /// <summary>
        /// CMG branch code value
        /// </summary>
        private string CMG_BRANCH_CODE;

        /// <summary>
        /// CMG branch rank value
        /// </summary>
        private string CMG_BRANCH_RANK;

        /// <summary>
        /// CMG split code value
        /// </summary>
        private string CMG_SPLIT_TYPE_CODE;

        /// <summary>
        /// CMG intervention code value
        /// </summary>
        private string CMG_INTERV_CODE;

        /// <summary>
        /// CMG status attribute code value
        /// </summary>
        private string CMG_STATUS_ATTRIBUTE_CODE;

        /// <summary>
        /// CMG location attribute code value
        /// </summary>
        private string CMG_LOCATION_ATTRIBUTE_CODE;

        /// <summary>
        /// CMG extent attribute code value
        /// </summary>
        private string CMG_EXTENT_ATTRIBUTE_CODE;

        /// <summary>
        /// CMG episode ID value
        /// </summary>
        private string CMG_EPISODE_ID;

        /// <summary>
        /// Number of interventions value
        /// </summary>
        private int number_of_intervention;

        /// <summary>
        /// Number of anaesthetic value
        /// </summary>
        private int number_of_anaesthetic;

        /// <summary>
        /// Number of diagnosis value
        /// </summary>
        private int number_of_diagnosis;

        /// <summary>
        /// Newborn interventions flag value
        /// </summary>
        private string NEWBORN_INTERV_FLAG;

        /// <summary>
        /// Age number value
        /// </summary>
        private int AGE_NUM;

        /// <summary>
        /// CMG split diagnosis code value
        /// </summary>
        private string CMG_SPLIT_DIAG_CODE;

        /// <summary>
        /// CMG split intervention code value
        /// </summary>
        private string CMG_SPLIT_INTERV_CODE;

        /// <summary>
        /// CMG split intervention status code value
        /// </summary>
        private string CMG_SPLIT_INTERV_STATUS_CODE;

        /// <summary>
        /// CMG split intervention location code value
        /// </summary>
        private string CMG_SPLIT_INTERV_LOCATION_CODE;

        /// <summary>
        /// CMG split intervention extent code value
        /// </summary>
        private string CMG_SPLIT_INTERV_EXTENT_CODE;

        /// <summary>
        /// Intervention used value
        /// </summary>
        private int interv_Used;

        /// <summary>
        /// Number of splits value
        /// </summary>
        private int number_Of_Splits;

        /// <summary>
        /// Table for the list of CMG split code values
        /// </summary>
        private string[] cmg_Split_Code = new string[7];

        /// <summary>
        /// Table for the list of CMG split values
        /// </summary>
        private string[] cmg_split = new string[7];

        /// <summary>
        /// CMG logic type value
        /// </summary>
        private string CMG_LOGIC_TYPE = "";

        /// <summary>
        /// Diagnosis code value
        /// </summary>
        private string DIAG_CODE;

        /// <summary>
        /// CMG diagnosis type code value
        /// </summary>
        private string CMG_DIAG_TYPE_CODE;

        /// <summary>
        /// CMG diagnosis code value
        /// </summary>
        private string CMG_DIAG_CODE = "";

        /// <summary>
        /// CMG exception branch code value
        /// </summary>
        private string exception_branch_code = "";

        /// <summary>
        /// CMG class code value
        /// </summary>
        private string class_Code = "0";

        /// <summary>
        /// Table of intervention partition CCI code flag values
        /// </summary>
        private string[] interv_partition_CCI_code_flag = new string[20];

        /// <summary>
        /// Exit loop indicator value
        /// </summary>
        private bool exitLoopInd = false;

        /// <summary>
        /// Exit iteration indicator value
        /// </summary>
        private bool exitIterationInd = false;

        /// <summary>
        /// Constructor for the CMG algorithm calculator class. This is the start of the algorithm.
        /// Call to this contructor will automatically run the CMG algorithm.
        /// </summary>
        /// <param name="da1">Reference instance of database class.</param>
        /// <param name="dh1">Reference instance of global data holding class.</param>
        public CalculatorCMG2012(MainDataAccess da1,              
                              GlobalDataHolding dh1)
        {
            //A04m-basic-js.htm
	        cmgDataHolding = dh1;
            cmgDataAccess = da1;

	        // Order matters: UC2 loads and normalises the chart arrays and resets every output to
	        // its "no result" default (CMG 999, MCC 99, partition D, return code 00), so any early
	        // exit in UC3 or later still hands well-defined values to FinalizeRoutine.
	        UC2();
	        UC3();

	        // exitIterationInd is the only stop signal; once any step sets it, every later stage
	        // is skipped but FinalizeRoutine still runs.
	        if (exitIterationInd==false){
                UC4();
            }

            if (exitIterationInd == false)
            {
                // UC4 leaves NEWBORN_INTERV_FLAG empty only for non-newborns, so this block runs
                // the adult/general path; newborns already received their MCC and branch in UC4.
                if (NEWBORN_INTERV_FLAG == "")
                {
		            // A most responsible diagnosis of B24 forces MCC 16 subpartition 1 and takes
		            // the branch from the second diagnosis in UC17 instead of the usual MCC
		            // lookup.
		            if (diag_MostResp.Trim()=="B24")
                    {
			            MCC_CODE = "16";
			            MCC_SUBPARTITION_CODE = "1";
			            UC17();
		            }else{
			            UC10();
		            }

		            if (exitIterationInd==false){
			            UC12();
                    }
                }
            }

            if (exitIterationInd == false)
            {
               // A newborn whose branch row returned a flag other than "Y" skips the intervention
               // search and keeps the branch chosen in UC16.
               if (NEWBORN_INTERV_FLAG == "" || NEWBORN_INTERV_FLAG == "Y")
                {
                    // IndexOf on an empty string returns 0, so the Length check stops an empty
                    // logic type from counting as a match for types 1, 3 or 4.
                    if ((("134".IndexOf(CMG_LOGIC_TYPE) >= 0 && CMG_LOGIC_TYPE.Length > 0) || NEWBORN_INTERV_FLAG == "Y"))
                    {
                        if (number_of_intervention > 0)
                        {
				            UC9();
			            }
                    }
                }

	            // low_rank starts at "99" and only drops when UC9 finds a ranked intervention, so
	            // UC19 overwrites the branch and switches the partition to "I" only when an
	            // intervention actually won.
	            if (int.Parse(low_rank)<99){
		            UC19();
	            }

	            // UC5 and UC11 still run after UC19 even for non-intervention cases; the split
	            // search and final CMG lookup use whatever partition and branch are in place by
	            // now.
	            UC5();

	            if (exitIterationInd==false){
		            UC11();
                }
            }

            FinalizeRoutine();            
        }

        /// <summary>
        /// Passes the results of the CMG algorithm calculator
        /// to the global data holding class.
        /// </summary>
        private void FinalizeRoutine()
        {
            // -1 means "no intervention index chosen"; the attribute copy below then falls back to
            // the CMG_* attribute fields.
            int useNum = -1;

            cmgDataHolding.CMGValue = CMG_CODE;
            cmgDataHolding.MCCValue = MCC_CODE;
            cmgDataHolding.MCCPartitionCode = MCC_PARTITION_CODE;
            cmgDataHolding.MCCSubpartition = MCC_SUBPARTITION_CODE;
            // CMG_EPISODE_ID must never be null here; UC2 sets it to "" so this yields "00" when
            // no intervention was used, e.g. episode "3" becomes "03".
            cmgDataHolding.IntervEpisodeSeqUsed = CMG_EPISODE_ID.PadLeft(2, '0');

            cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
            cmgDataHolding.InterventionUsed = CMG_INTERV_CODE;
            cmgDataHolding.InterventionUsed_CIHI = CMG_INTERV_CODE;

            if (!string.IsNullOrEmpty(cmg_InterventionSeqUsed))
            {
                if (cmg_InterventionSeqUsed.Length > 0 && CMG_INTERV_CODE.Length>0)
                {
                    try
                    {
                        useNum = int.Parse(cmg_InterventionSeqUsed);
                    }
                    catch {
                        // A sequence number that cannot be parsed falls back to index 0, so the
                        // first intervention's attributes are reported.
                        useNum = 0;
                    }
                }
            }
           

            if (useNum >= 0)
            {
                // useNum comes from interv_Used, which is always 0 to 19, so these reads stay
                // inside 20-slot arrays.
                cmgDataHolding.InterventionAttributeStatus = intervStatus[useNum];
                cmgDataHolding.InterventionAttributeLocation = intervLocation[useNum];
                cmgDataHolding.InterventionAttributeExtent = intervExtent[useNum];
            }
            else
            {
                cmgDataHolding.InterventionAttributeStatus = CMG_STATUS_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeLocation = CMG_LOCATION_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeExtent = CMG_EXTENT_ATTRIBUTE_CODE;
            }            
            cmgDataHolding.CMGDescription = GetCMGDescription();
            cmgDataHolding.CMGReturnCode = CMG_RETURN_CODE;

            // Writes back all 20 intervention slots, including those cleared to "" by UC9 for
            // status "A" or the ZZZZZZZZZZ placeholder; callers see the filtered list, not the
            // original.
            for (int x = 1; x <= 20; x++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[x - 1], x);
            }
            cmgDataHolding.DiagnosisCode = CMG_DIAG_CODE;
        }

        /// <summary>
        /// Obtains the CMG description
        /// </summary>
        /// <returns>String containing the CMG description</returns>
        private string GetCMGDescription()
        {
            string returnValue = "";
            // Only the first matching row is used; an unknown CMG (such as the default 999) yields
            // an empty description rather than an error.
            DataView tblCMGDesc = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, CMG_CODE);
            if (tblCMGDesc.Count != 0)
            {
                returnValue = tblCMGDesc[0]["cmg_long_E_desc"].ToString();
            }
            return returnValue;
        }

	    /// <summary>
        /// Initialize the main CMG process chart for the rest of the chart
        /// </summary>
        private void UC2()
        {
            int number;
            int y;

            diagCodes = cmgDataHolding.GetDiagnosisCodes;
            diagTypes = cmgDataHolding.GetDiagnosisTypes;
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervExtent = cmgDataHolding.GetIntervExtCodes;
            intervLocation = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            intervEpisode = cmgDataHolding.GetInterventionEpisode;
            intervAnaestTech = cmgDataHolding.GetIntervAnestCodes;

	        //In order to achieve standard of all the source code files look similar,
	        //I do intialization in this layer - though in the original process chart model
	        //the intialization is done at the end of really sub-layer operation. 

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

            // "000" marks a split as not assigned; UC11_1 passes all seven values to the CMG logic
            // lookup, so unused splits must hold this value rather than null.
            for (int li = 0; li < 7; li++)
            {
                cmg_split[li] = "000";
            }

	        CMG_INTERV_CODE = "";
	        CMG_STATUS_ATTRIBUTE_CODE = "";
	        CMG_LOCATION_ATTRIBUTE_CODE = "";
	        CMG_EXTENT_ATTRIBUTE_CODE = "";
	        CMG_EPISODE_ID ="";
	        CMG_DIAG_CODE ="";
	        CMG_DIAG_TYPE_CODE ="";
            for (int li = 0; li < 20; li++)
            {
                interv_partition_CCI_code_flag[li] = "";
            }
	        
	        number = 0;
            // Null slots are replaced with "" so later code can call Length and Trim without null
            // checks; only non-blank codes are counted.
            for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
            {
                if (string.IsNullOrEmpty(intervCodes[i]))
                {
                    intervCodes[i] = "";
                }
                else {
                    if (intervCodes[i].Trim().Length > 0)
                    {
                        number++;
                    }
                }
                // Status, location and extent arrays are indexed with the intervention index, so
                // they are assumed to be at least as long as intervCodes.
                if (string.IsNullOrEmpty(intervStatus[i])) intervStatus[i] = "";
                if (string.IsNullOrEmpty(intervLocation[i])) intervLocation[i] = "";
                if (string.IsNullOrEmpty(intervExtent[i])) intervExtent[i] = "";
            }
	        number_of_intervention=number;

	        number = 0;
            for (int i = 0; i <= intervAnaestTech.GetUpperBound(0); i++)
            {
                if (string.IsNullOrEmpty(intervAnaestTech[i]))
                {
                    intervAnaestTech[i] = "";
                }
                else
                {
                    if (intervAnaestTech[i].Trim().Length > 0)
                    {
                        number++;
                    }
                }
            }
	        number_of_anaesthetic=number;

	        number = 0;
            for (int i = 0; i <= diagCodes.GetUpperBound(0); i++)
            {
                if (string.IsNullOrEmpty(diagCodes[i]))
                {
                    diagCodes[i] = "";
                }
                else
                {
                    if ( diagCodes[i].Trim().Length > 0 )
                    {

                        // Later repeats of an earlier diagnosis are blanked so they neither count
                        // nor get searched twice; the comparison is exact, so codes differing only
                        // in spacing or case are kept.
                        for (y = 0; y < i; y++)
                        {
                            if (diagCodes[i] == diagCodes[y])
                            {
                                diagCodes[i] = "";
                                break;
                            }
                        }
                        if (diagCodes[i].Trim().Length > 0)
                            number++;
                    }
                }
            }
	        number_of_diagnosis=number;

	        NEWBORN_INTERV_FLAG="";
            AGE_NUM = cmgDataHolding.AgeUnits;
            CMG_SPLIT_DIAG_CODE = "";
            CMG_SPLIT_INTERV_CODE = "";
            CMG_SPLIT_INTERV_STATUS_CODE = "";
            CMG_SPLIT_INTERV_LOCATION_CODE = "";
            CMG_SPLIT_INTERV_EXTENT_CODE = "";

            // "ZZZZZZZ" is the sentinel for "no most responsible diagnosis", tested by UC3 to
            // return code 01.
            if (string.IsNullOrEmpty(diagCodes[0]))
                diag_MostResp = "ZZZZZZZ";
            else
                diag_MostResp = diagCodes[0];
        }

        /// <summary>
        /// Mark the exit of iteration/flow loop indicator
        /// </summary>
        private void CMG_Exit()
        {
            exitIterationInd = true;
        }

        /// <summary>
        /// Execute: Check for Most Resrource Intensive Condition
        /// </summary>
        private void UC3()
        {
            // Checks run in priority order and the first match wins: missing diagnosis 01, entry
            // code S gives CMG 992/07, discharge 08 gives CMG 991/06, unknown age (non-newborn)
            // 02.
            if (diag_MostResp == "ZZZZZZZ")
            {
                //A05m-basic-js.htm
                CMG_RETURN_CODE = "01";
                CMG_Exit();
                return;
            }
            else if (cmgDataHolding.EntryCode == "S")
            {
                CMG_CODE = "992";
                CMG_RETURN_CODE = "07";
                CMG_Exit();
                return;
            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {
                CMG_CODE = "991";
                CMG_RETURN_CODE = "06";
                CMG_Exit();
                return;
            }
            else if (cmgDataHolding.AgeCode == "U" && cmgDataHolding.EntryCode != "N") {
                CMG_RETURN_CODE = "02";
                CMG_Exit();
                return;
            }
        }

        /// <summary>
        /// Execute: Check for Newborn Condition
        /// </summary>
        private void UC4()
        {            
            //00
            if (cmgDataHolding.EntryCode == "N" || (cmgDataHolding.AgeCode == "D" && cmgDataHolding.AgeUnits >= 0 && cmgDataHolding.AgeUnits < 29))
            {
                MCC_CODE = "14";
                MCC_SUBPARTITION_CODE = "1";
                NEWBORN_INTERV_FLAG = "N";
                UC15();
                if (exitIterationInd == false)
                {
                    UC16();
                }
            }
        }

        /// <summary>
        /// Execute: Exception diagnosis code
        /// </summary>
        private void UC15()
        {
            DIAG_CODE = diagCodes[0];
            CMG_DIAG_TYPE_CODE = "M";
		
            // When the second diagnosis is of type "6" it replaces the most responsible one for
            // the exception lookup; a missing code there only records return code 09 and keeps the
            // first diagnosis.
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
            DataView dt = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
            if (dt.Count != 0)
            {
                CMG_DIAG_CODE = DIAG_CODE;
                exception_branch_code = dt[0]["EXCEPTION_BRANCH_CODE"].ToString();
            }
            else
            {
                //no data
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
        /// Execute: Obtaining newborn branch code
        /// </summary>
        private void UC16()
        {
            string cmg_weight_category = "";
            // A non-numeric weight skips the weight table and uses category "0" with return code
            // 03, but still looks up a newborn branch.
            if (IsNumeric(cmgDataHolding.Weight) == true)
            {
                DataView dt = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);
                if (dt.Count != 0)
                {
                    cmg_weight_category = dt[0]["CMG_Weight_Category_Code"].ToString();
                    // Category "0" from the table flags the weight as out of range with code 04
                    // without stopping the flow.
                    if (cmg_weight_category == "0")
                    {
                        CMG_RETURN_CODE = "04";
                    }
                }
                else
                {
                    //no data
                    CMG_RETURN_CODE = "16";
                    CMG_Exit();
                }
            }
            else
            {
                cmg_weight_category = "0";
                NEWBORN_INTERV_FLAG = "N";
                CMG_RETURN_CODE = "03";
            }
            //////////////////////////////////////////////
            if (exitIterationInd == false)
            {
                DataView dt1 = cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, cmg_weight_category, exception_branch_code);
                if (dt1.Count != 0)
                {
                    CMG_BRANCH_CODE = dt1[0]["BRANCH_CODE"].ToString();
                    // The branch row decides whether interventions are searched afterwards: the
                    // constructor only does so for flag "Y".
                    NEWBORN_INTERV_FLAG = dt1[0]["NEWBORN_INTERV_FLAG"].ToString();
                    // Branch "99" is the table's "no branch" value, so the flow ends with CMG 999.
                    if (CMG_BRANCH_CODE == "99")
                    {
                        CMG_Exit();
                    }
                }
                else
                {
                    //no data
                    CMG_RETURN_CODE = "17";
                    CMG_Exit();
                }
            }
        }

        /// <summary>
        /// Execute: Find admit diagnosis code for B24 major diagnostic category
        /// </summary>
        private void UC17()
        {
            CMG_DIAG_TYPE_CODE = "H";
            // The second diagnosis must be one of types 1, 2, 6, W, X or Y and present; IndexOf on
            // "" would return 0, hence the separate blank test.
            if (diagTypes[1] != null && "126WXY".IndexOf(diagTypes[1]) >= 0 && diagTypes[1].Trim() != "" && diagCodes[1].Trim() != "" && diagCodes[1] != "ZZZZZZZ")
            {
                DIAG_CODE = diagCodes[1];
                
                    DataView dt = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
                    if (dt.Count != 0)
                    {
                        CMG_DIAG_CODE = DIAG_CODE;
                        CMG_BRANCH_CODE = dt[0]["EXCEPTION_BRANCH_CODE"].ToString();

                    }
                    else
                    {
                        //no data
                        CMG_RETURN_CODE = "15";
                        CMG_Exit();
                    }
               
            }
            else
            {
                CMG_RETURN_CODE = "10";
                CMG_Exit();
            }
        }

        /// <summary>
        /// Execute: Obtain branch code output 1
        /// </summary>
        private void UC10()
        {
            DIAG_CODE = diagCodes[0];
            //00
            CMG_DIAG_TYPE_CODE = "M";
            // The second diagnosis replaces the first only when it has type "6" and a real code; a
            // type-6 slot without a code records 08 and falls back to the first diagnosis.
            if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1].Trim() != "" && diagTypes[1] == "6")
            {
                //00
                DIAG_CODE = diagCodes[1];
                CMG_DIAG_TYPE_CODE = "6";
            }
            else if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1].Trim() == "") && diagTypes[1] == "6")
            {
                CMG_RETURN_CODE = "08";
            }
            // The lookup with an empty gender is tried first; the patient's gender is used only
            // when no gender-neutral row exists.
            DataView dt = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, "");
            if (dt.Count == 0)
            {
                dt = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, cmgDataHolding.Gender);
            }
            if (dt.Count != 0)
            {
                CMG_DIAG_CODE = DIAG_CODE;
                MCC_CODE = dt[0]["MCC_CODE"].ToString();
                MCC_SUBPARTITION_CODE = dt[0]["MCC_SUBPARTITION_CODE"].ToString();
                CMG_BRANCH_CODE = dt[0]["Branch_Code"].ToString();
            }
            else
            {
                //no data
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
        /// Execute: Obtaining patient category - Logic type
        /// </summary>
        private void UC12()
        {
            DataView dt = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, MCC_CODE);
            if (dt.Count != 0)
            {
                CMG_LOGIC_TYPE = dt[0]["LOGIC_TYPE_CODE"].ToString();
                
            }
            else
            {
                //No data
                MCC_CODE = "99";
                CMG_RETURN_CODE = "18";
                CMG_Exit();
            }
        }

        /// <summary>
        /// Search for intervention by hierarchy MCC partition, interv code, status, and location input
        /// </summary>
        private void UC9()  
        {
            int pass;
			//remove !status attribute
            for (int i = 0; i < 20; i++)
            {
                // Status "A" and the placeholder ZZZZZZZZZZ are removed from intervCodes itself,
                // so later split searches and FinalizeRoutine also ignore them.
                if (intervStatus[i] == "A" || intervCodes[i] == "ZZZZZZZZZZ")
                {
                    intervCodes[i] = "";
                }
            }
			//continue
            pass = 0;
            for (int i = 0; i < 20; i++)
            {
                if (intervCodes[i].Length >= 1)
                    pass++;
            }
            if (pass > 0)
            {
                CMG_INTERV_CODE = "";
                CMG_EPISODE_ID = "";
                CMG_LOCATION_ATTRIBUTE_CODE = "";
                CMG_STATUS_ATTRIBUTE_CODE = "";
                CMG_EXTENT_ATTRIBUTE_CODE = "";
                // Every remaining intervention is tried; the lowest branch rank wins, and on a tie
                // the earliest index is kept because the comparison is strict.
                for (int i = 0; i < 20; i++)
                {
                    if (intervCodes[i] != null && intervCodes[i].Length > 0)
                    {
                        interv_Used = i;
                        UC9_1();
                    }
                }
            }
        }

        /// <summary>
        /// Find intervention in MCC Intervention partition to check intervention(Multiple access)
        /// </summary>
        private void UC9_1()
        {
            DataView dt = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");
            if (dt.Count != 0)
            {
                interv_partition_CCI_code_flag[interv_Used] = "Y";
                UC9_2();
            }
            
        }

        /// <summary>
        /// Set partition to 'I', Select min branch rank one
        /// </summary>
        private void UC9_2()
        {
            // For logic type 1 any partition-listed intervention caps the branch at 90, so a
            // ranked match from UC9_3 must beat rank 90 to replace it.
            if (System.Convert.ToInt32(low_branch) >90 && CMG_LOGIC_TYPE =="1" )
            {
                low_branch = "90";
                low_rank="90";
                CMG_BRANCH_CODE="90";
                MCC_PARTITION_CODE="I";
				CMG_STATUS_ATTRIBUTE_CODE="";
				CMG_LOCATION_ATTRIBUTE_CODE="";
                
                low_intervention = intervCodes[interv_Used];
                low_location = "";
                low_status = "";
                low_episode = "";
                low_episode = intervEpisode[interv_Used];
                cmg_InterventionSeqUsed = interv_Used.ToString();
            }
            UC9_3();
        }

        /// <summary>
        /// Find intervention in MCC intervention partition to check intervention(exact)
        /// </summary>
        private void UC9_3()
        {
            DataView dt = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", "", "");
            // The exact lookup with blank status and location is preferred; the attribute-specific
            // row is used only when none exists.
            if (dt.Count == 0)
                dt = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
            if (dt.Count != 0)
            {
                CMG_STATUS_ATTRIBUTE_CODE = dt[0]["status_attribute_code"].ToString();
                CMG_LOCATION_ATTRIBUTE_CODE = dt[0]["location_attribute_code"].ToString();
                CMG_BRANCH_CODE = dt[0]["BRANCH_CODE"].ToString();
                CMG_BRANCH_RANK = dt[0]["BRANCH_RANK"].ToString();
                // BRANCH_RANK must be a numeric string; int.Parse throws otherwise.
                if (int.Parse(CMG_BRANCH_RANK) < int.Parse(low_rank))
                {
                    low_rank = CMG_BRANCH_RANK;
                    low_branch = CMG_BRANCH_CODE;
                    low_intervention = intervCodes[interv_Used];
                    low_status = CMG_STATUS_ATTRIBUTE_CODE;
                    low_location = CMG_LOCATION_ATTRIBUTE_CODE;
                    low_episode = intervEpisode[interv_Used];
                    cmg_InterventionSeqUsed = interv_Used.ToString();
                }
            }
        }

        /// <summary>
        /// After exhausted looking for intervention in CMG branch,set output
        /// </summary>
        private void UC19()
        {
            MCC_PARTITION_CODE = "I";
            CMG_INTERV_CODE = low_intervention;
            CMG_BRANCH_CODE = low_branch;
            CMG_BRANCH_RANK = low_rank;
            CMG_LOCATION_ATTRIBUTE_CODE = low_location;
            CMG_STATUS_ATTRIBUTE_CODE = low_status;
            CMG_EPISODE_ID = low_episode;
        }

        /// <summary>
        /// Execute: Determine CMG Split and CMG (last one in process chart)
        /// </summary>
        private void UC5() 
        {
            UC6();      //1st routine
            if (number_Of_Splits==0)
                return;
            //trigger to next routine

            for (int i = 0; i < number_Of_Splits; i++)
            {
                // Both "000" and "0" count as an empty split slot and are skipped.
                if (cmg_Split_Code[i] != "000" && cmg_Split_Code[i] != "0")
                {
                    DataView dt = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code[i]);
                    if (dt.Count != 0)
                    {
                        CMG_SPLIT_TYPE_CODE = dt[0]["CMG_SPLIT_TYPE_CODE"].ToString();
                        if (CMG_SPLIT_TYPE_CODE == "I" || CMG_SPLIT_TYPE_CODE == "J")
                        {
                            UC7(i);
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "B")
                        {
                            UC18(i);
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "D" || CMG_SPLIT_TYPE_CODE == "U" || CMG_SPLIT_TYPE_CODE == "S")
                        {
                            UC20(i);
                            // Only types D, U and S can stop the split loop early; type 22 there
                            // also resets MCC to 99.
                            if (exitIterationInd == true) return;
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "E")
                        {
                            UC13(i);
                        }
                        else if (CMG_SPLIT_TYPE_CODE == "G")
                        {
                            UC14(i);
                        }
                        else
                        {
                            //Not in split type
                            CMG_RETURN_CODE = "22";
                            CMG_Exit();
                            return;
                        }
                    }
                    else
                    {
                        //no data
                        CMG_RETURN_CODE = "23";
                        // A split code missing from the type table records 23 and drops the
                        // remaining splits without setting the exit flag, so UC11 still looks up a
                        // CMG with the splits found so far.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Called first from UC5 - Search CMG Branch Logic
        /// </summary>
        private void UC6()
        {
            DataView dt = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_PARTITION_CODE, MCC_SUBPARTITION_CODE, CMG_BRANCH_CODE);
            if (dt.Count != 0)
            {
                // NUMBER_OF_SPLITS is used as a loop bound over the seven-slot split arrays, so it
                // must be between 0 and 7.
                number_Of_Splits = System.Convert.ToInt32(dt[0]["NUMBER_OF_SPLITS"].ToString());
                cmg_Split_Code[0] = dt[0]["CMG_SPLIT1_CODE"].ToString();
                cmg_Split_Code[1] = dt[0]["CMG_SPLIT2_CODE"].ToString();
                cmg_Split_Code[2] = dt[0]["CMG_SPLIT3_CODE"].ToString();
                cmg_Split_Code[3] = dt[0]["CMG_SPLIT4_CODE"].ToString();
                cmg_Split_Code[4] = dt[0]["CMG_SPLIT5_CODE"].ToString();
                cmg_Split_Code[5] = dt[0]["CMG_SPLIT6_CODE"].ToString();
                cmg_Split_Code[6] = dt[0]["CMG_SPLIT7_CODE"].ToString();
            }
            else
            {
                //Not in CMG Branch Logic
                number_Of_Splits = 0;
                // With no branch logic row the splits stay "000" and UC11 still attempts the CMG
                // lookup.
                CMG_RETURN_CODE = "19";
            }
        }

        /// <summary>
        /// Execute: CMG Split type 'I' and 'J' - Related to intervention status/locations
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC7(int split)
        {
            DataView dt;
            for (int i = 0; i < 20; i++)
            {
                // Interventions with status "A" are already blanked by UC9 when it ran; this check
                // also covers paths that skipped UC9.
                if (intervCodes[i] != null && intervCodes[i].Length > 0 && intervStatus[i] != "A")
                {
                    interv_Used = i;
                    if (CMG_SPLIT_TYPE_CODE == "I")
                    {
                        dt = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], "", "", "");
                    }
                    else
                    {
                        dt = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], intervStatus[interv_Used], intervLocation[interv_Used], "");
                    }

                    if (dt.Count != 0)
                    {
                        cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
                        // Only the first split that matches records which intervention caused a
                        // split; later matches set their split value but keep this record.
                        if (CMG_SPLIT_INTERV_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_INTERV_CODE = dt[0]["interv_code"].ToString();
                            CMG_SPLIT_INTERV_STATUS_CODE = dt[0]["status_attribute_code"].ToString();
                            CMG_SPLIT_INTERV_LOCATION_CODE = dt[0]["location_attribute_code"].ToString();
                        }
                        return;
                    }
                }
            }
            
        }

        /// <summary>
        /// Execute: CMG Split type 'B'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC18(int split)
        {
            DataView dt;
            for (int i = 0; i < 20; i++)
            {
                //intervention type or others type not used;
                if (intervAnaestTech[i] != null && intervAnaestTech[i].Length > 0 && intervStatus[i] != "A")
                {
                    interv_Used = i;
                    dt = cmgDataAccess.SearchCMGSplitAnaestheticTech(cmgDataHolding.GrouperYear, cmg_Split_Code[split], intervAnaestTech[interv_Used]);
                    if (dt.Count != 0)
                    {
                        cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Execute: CMG Split type 'D', 'U', 'S'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC20(int split)
        {
            //D -most responsible diag code
            //S -Secondary diag code(181-184)
            //U -Most resources intensive

            if (CMG_SPLIT_TYPE_CODE == "U")
            {
                // Type U tests only the diagnosis the MCC was assigned from, not the whole
                // diagnosis list.
                DataView dt = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], CMG_DIAG_CODE);
                if (dt.Count != 0)
                {
                    cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
                    if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                    {
                        CMG_SPLIT_DIAG_CODE = CMG_DIAG_CODE;
                    }

                }
            }
            else if (CMG_SPLIT_TYPE_CODE == "D")
            {
                UC21(split);
            }
            else if (CMG_SPLIT_TYPE_CODE == "S")
            {
                // Secondary-diagnosis splits need at least two distinct diagnoses, as counted by
                // UC2 after duplicates are blanked.
                if (number_of_diagnosis > 1)
                    UC22(split);
            }
            else
            {
                MCC_CODE = "99";
                CMG_RETURN_CODE = "22";
                CMG_Exit();
            }
        }

        /// <summary>
        /// Execute: CMG Split type 'D'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC21(int split)
        {
            int i = 0;
            // Scans slots 0 to 24, so diagCodes and diagTypes must hold at least 25 entries.
            while (i <= 24)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 &&diagTypes[i]!=null && "MWXY612".Contains(diagTypes[i].ToString()))
                {
                    if (i > 0)
                    {
                        // A later slot holding the same code as the most responsible diagnosis is
                        // skipped so it cannot match a second time.
                        if (diagCodes[i] == diagCodes[0])
                        {
                            i++;
                            continue;
                        }
                    }
                    DataView dt = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);
                    if (dt.Count != 0)
                    {
                        cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
                        if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_DIAG_CODE = diagCodes[i];
                        }
                        return;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Execute: CMG Split type 'S'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC22(int split)
        {
            // Starts at slot 1 so the most responsible diagnosis is never counted as a secondary
            // one.
            for (int x = 1; x < 25; x++)
            {
                if (diagCodes[x] != null && diagCodes[x].Length > 0 && diagTypes[x] != null && "12WXY".Contains(diagTypes[x].ToString()))
                {
                    DataView dt = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[x]);
                    if (dt.Count != 0)
                    {
                        cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
                        if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                        {
                            CMG_SPLIT_DIAG_CODE = diagCodes[x];
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Execute: Execute: CMG Split type 'E'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC13(int split)
        {
            DataView dt = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], cmgDataHolding.EntryCode);
            if (dt.Count != 0)
            {
                cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
            }
        }

        /// <summary>
        /// Execute: CMG Split type 'G'
        /// </summary>
        /// <param name="split">Index used to fint he correct spot in the table</param>
        private void UC14(int split)
        {
            DataView dt = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code[split], cmgDataHolding.GestationalAge);
            if (dt.Count != 0)
            {
                cmg_split[split] = dt[0]["CMG_SPLIT_CODE"].ToString();
            }
        }

        /// <summary>
        /// Execute: Check newborn weight and gestational age, then obtain the CMG code
        /// </summary>
        private void UC11()
        {
            int gestational = 0;
            if (IsNumeric(cmgDataHolding.GestationalAge))
                gestational = System.Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());
            // Both branches flag newborns of 999 g or less with a gestational age of 33 to 45
            // weeks as return code 05; every case then gets the same CMG lookup.
            if ((cmgDataHolding.EntryCode == "N" || (cmgDataHolding.AgeCode == "D"
                && System.Convert.ToInt16(cmgDataHolding.AgeUnits) < 29)) && (IsNumeric(cmgDataHolding.Weight) && System.Convert.ToInt16(cmgDataHolding.Weight) <= 750
                && gestational > 32) && gestational < 46 )
            {
                CMG_RETURN_CODE = "05";
                UC11_1();
            }
            else if ((cmgDataHolding.EntryCode == "N" || (cmgDataHolding.AgeCode == "D"
                && System.Convert.ToInt16(cmgDataHolding.AgeUnits) < 29)) && (IsNumeric(cmgDataHolding.Weight) && System.Convert.ToInt16(cmgDataHolding.Weight) > 750
                && System.Convert.ToInt16(cmgDataHolding.Weight) < 999) && gestational > 32 && gestational < 46)
            {
                CMG_RETURN_CODE = "05";
                UC11_1();
            }
            else
            {
                UC11_1();
            }

        }

        /// <summary>
        /// Obtain CMG code for output
        /// </summary>
        private void UC11_1()
        {
            DataView dt = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE, cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);
            if (dt.Count != 0)
            {
                CMG_CODE = dt[0]["CMG_CODE"].ToString();
            }
            else
            {
                // No matching CMG resets MCC and CMG to their "unassigned" values 99 and 999 with
                // code 21.
                MCC_CODE = "99";
                CMG_CODE = "999";
                CMG_RETURN_CODE = "21";
            }
            
        }

        /// <summary>
        /// Checks if the supplied string is a number
        /// </summary>
        /// <param name="s">String that needs to be checked</param>
        /// <returns>true/false</returns>
        private bool IsNumeric(string s)
        {            
            try
            {
                // Leading or trailing spaces and a sign are accepted by int.Parse, while decimals
                // and null return false.
                int.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
