/*
 * Computes a CMG code, MCC codes, the chosen intervention and diagnosis, and a return code for the
 * one case held in a GlobalDataHolding, using lookup tables reached through MainDataAccess. The
 * whole calculation runs from the constructor in a fixed order. UC2 loads and normalises the input
 * arrays and resets every result field. UC3 and UC4 handle early exits and the newborn path. UC10
 * or UC17 and then UC12 set the diagnosis-driven codes, UC9 ranks interventions, and UC5 resolves
 * up to seven splits before UC11 reads the final code. The steps share state only through private
 * fields, and a step that calls CMG_Exit makes the constructor skip the steps still to come.
 * FinalizeRoutine always runs last and writes the results back into the holder.
 */
using System;
using System.Data;
namespace LORLANIX.GrouperEngine
{
    class CalculatorCMG2013
    {

        /// <summary>
        /// Table source for every lookup; each call passes cmgDataHolding.GrouperYear as its first
        /// argument.
        /// </summary>
        private LORLANIX.GrouperEngine.DataAccess.MainDataAccess cmgDataAccess;
        /// <summary>
        /// Holds the case's input arrays and scalars, and receives every result in FinalizeRoutine.
        /// </summary>
        private LORLANIX.GrouperEngine.Interface.GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// Input arrays read from the holder in UC2; later steps may blank entries in place. Code
        /// reads intervention slots 0 to 19 and diagnosis slots 0 to 24, so the arrays must be at
        /// least that long.
        /// </summary>
        private string[] diagCodes;
        private string[] diagTypes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervEpisode;
        private string[] intervAnaestTech;
        /// <summary>
        /// Slot index of the chosen intervention, held as a string; it stays unset if UC9 never
        /// picks one.
        /// </summary>
        private string cmg_InterventionSeqUsed;
        private string diag_MostResp;
         
        // Local  Variables for CMG Assign
        private string low_rank;
        /// <summary>
        /// Best intervention found so far by UC9_2 and UC9_3. A rank of 99 means none was found,
        /// which is why UC19 runs only when low_rank is below 99.
        /// </summary>
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;
        private string low_episode;
        private string CMG_CODE;
        private string MCC_PARTITION_CODE;
        private string MCC_SUBPARTITION_CODE; 
        private string CMG_RETURN_CODE ;
        private string MCC_CODE;
        private string CMG_BRANCH_CODE;
        private string CMG_BRANCH_RANK;
        private string CMG_SPLIT_TYPE_CODE;
        private string CMG_INTERV_CODE;
        private string CMG_STATUS_ATTRIBUTE_CODE;
        private string CMG_LOCATION_ATTRIBUTE_CODE;
        private string CMG_EXTENT_ATTRIBUTE_CODE;
        private string CMG_EPISODE_ID;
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
        private int interv_Used;
        private int number_Of_Splits;
        private string DIAG_CODE;
        private string CMG_DIAG_TYPE_CODE;
 
        /// <summary>
        /// Passed as the class argument to every table lookup that takes one.
        /// </summary>
        private string class_Code = "0";
        /// <summary>
        /// Split codes from the branch-logic row read by UC6; "000" or "0" marks an unused split.
        /// </summary>
        private string[] cmg_Split_Code = new string[7];
        /// <summary>
        /// Resolved value for each split. Each entry starts as "000", and any split without a
        /// matching table row keeps that value in the final UC11 lookup.
        /// </summary>
        private string[] cmg_split = new string[7];
        private string[] interv_partition_CCI_code_flag = new string[20];
        private bool exitLoopInd = false;
        /// <summary>
        /// Set only by CMG_Exit. The constructor and UC5 test it to stop further steps, but
        /// FinalizeRoutine still runs.
        /// </summary>
        private bool exitIterationInd = false;
        private string CMG_DIAG_CODE = ""; 
        private string exception_branch_code = ""; 
        private string CMG_LOGIC_TYPE = "";


        public CalculatorCMG2013(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
        {

            cmgDataHolding = dh1;
            cmgDataAccess = da1;

            // UC2 must run first because every later step reads the arrays and defaults it sets.
            UC2();

            UC3();

            if (!exitIterationInd)
                UC4();

            if (!exitIterationInd)
            {
                // An empty flag means UC4 did not take the newborn path, or the newborn branch
                // table returned an empty flag, so the diagnosis-driven MCC steps run. A flag of
                // "N" skips them.
                if ((NEWBORN_INTERV_FLAG == ""))
                {
                    // Only the most responsible diagnosis B24 takes the fixed MCC 16 path through
                    // UC17. Every other diagnosis gets its MCC from the table in UC10.
                    if ((diag_MostResp.Trim() == "B24"))
                    {
                        MCC_CODE = "16";
                        MCC_SUBPARTITION_CODE = "1";
                        UC17();
                    }
                    else
                    {
                        UC10();
                    }
                    if (!exitIterationInd)
                        UC12();
                }
            }
            if (!exitIterationInd)
            {
                if ((NEWBORN_INTERV_FLAG == "" || NEWBORN_INTERV_FLAG == "Y"))
                {
                    // The Length check is needed because IndexOf with an empty string returns 0,
                    // so an empty logic type would otherwise pass. Newborns flagged "Y" by the
                    // newborn branch table reach UC9 whatever the logic type.
                    if ((("134".IndexOf(CMG_LOGIC_TYPE) >= 0) && (CMG_LOGIC_TYPE.Length > 0) || (NEWBORN_INTERV_FLAG == "Y")))
                    {
                        if (number_of_intervention > 0)
                        {
                            UC9();
                        }
                    }
                }

                // low_rank stays at "99" unless UC9 ranked an intervention or set the default
                // branch 90. In that case UC19 moves the winning intervention's values into the
                // CMG fields.
                if (int.Parse(low_rank) < 99)
                {
                    UC19();
                }

                // UC5 runs even when no intervention was chosen, so the splits are resolved
                // against whatever branch the earlier steps left.
                UC5();

                if (!exitIterationInd)
                    UC11();
            }
            FinalizeRoutine();
        }

        /// <summary>
        /// Writes the results into the holder whether or not a step exited early. After an early
        /// exit the defaults from UC2 remain, for example CMG code "999" and MCC "99", unless UC3
        /// set "991" or "992".
        /// </summary>
        private void FinalizeRoutine()
        {
            // -1 means no intervention was chosen, and the attribute outputs then come from the
            // CMG_* fields. A sequence that fails to parse falls back to slot 0.
            int intSeq = -1;

            cmgDataHolding.CMGValue = CMG_CODE;
            cmgDataHolding.MCCValue = MCC_CODE;
            cmgDataHolding.MCCPartitionCode = MCC_PARTITION_CODE;
            cmgDataHolding.MCCSubpartition = MCC_SUBPARTITION_CODE;
            // An empty episode id becomes "00" and "3" becomes "03".
            cmgDataHolding.IntervEpisodeSeqUsed = CMG_EPISODE_ID.PadLeft(2, '0');
            cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
            cmgDataHolding.InterventionUsed = CMG_INTERV_CODE;
            cmgDataHolding.InterventionUsed_CIHI = CMG_INTERV_CODE;

            if (!string.IsNullOrEmpty(cmg_InterventionSeqUsed))
            {
                if ((cmg_InterventionSeqUsed.Length > 0) && (CMG_INTERV_CODE.Length > 0))
                {
                    try
                    {
                        intSeq = int.Parse(cmg_InterventionSeqUsed);
                    }
                    catch
                    {
                        intSeq = 0;
                    }
                }
            }

            if (!(intSeq < 0))
            {
                // When an intervention was chosen, status, location and extent are taken from the
                // input arrays at that slot rather than from the table-derived attribute codes.
                cmgDataHolding.InterventionAttributeStatus = intervStatus[intSeq];
                cmgDataHolding.InterventionAttributeLocation = intervLocation[intSeq];
                cmgDataHolding.InterventionAttributeExtent = intervExtent[intSeq];
            }
            else
            {
                cmgDataHolding.InterventionAttributeStatus = CMG_STATUS_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeLocation = CMG_LOCATION_ATTRIBUTE_CODE;
                cmgDataHolding.InterventionAttributeExtent = CMG_EXTENT_ATTRIBUTE_CODE;
            }

            cmgDataHolding.CMGDescription = GetCMGDescription();
            cmgDataHolding.CMGReturnCode = CMG_RETURN_CODE;

            // The holder setter is 1-based, so slot j-1 goes to position j for all 20 slots. These
            // are the arrays as UC9 left them, with status "A" and all-Z entries possibly blanked.
            for (int j = 1; (j < 21); j++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[j - 1], j);
            }
            cmgDataHolding.DiagnosisCode = CMG_DIAG_CODE;
 
        }

        /// <summary>
        /// Returns the cmg_long_E_desc column of the first row found for CMG_CODE, or an empty
        /// string when no row matches.
        /// </summary>
        private string GetCMGDescription()
        {
            string returnValue = "";
            DataView dv = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, CMG_CODE);
            if ((dv.Count != 0))
            {
                returnValue = dv[0]["cmg_long_E_desc"].ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// Loads the input arrays, turns null entries into empty strings, and counts the non-blank
        /// interventions, anaesthetic techniques and distinct diagnoses. It also resets every
        /// result field, because later steps only overwrite fields on a match.
        /// </summary>
        private void UC2()
        {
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
            CMG_DIAG_CODE = "";
            CMG_DIAG_TYPE_CODE = "";
            for (int i = 0; i < 20; i++)
            {
                interv_partition_CCI_code_flag[i] = "";
            }


            int intNum = 0;
            // The status, location and extent arrays are indexed with the same bounds as
            // intervCodes, so they must be at least as long.
            for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
            {

                if (string.IsNullOrEmpty(intervCodes[i]))
                {
                    intervCodes[i] = "";
                }
                else
                {
                    if (intervCodes[i].Trim().Length > 0)
                    {
                        intNum = intNum + 1;
                    }

                }
                if (string.IsNullOrEmpty(intervStatus[i]))
                {
                    intervStatus[i] = "";
                }
                if (string.IsNullOrEmpty(intervLocation[i]))
                {
                    intervLocation[i] = "";
                }
                if (string.IsNullOrEmpty(intervExtent[i]))
                {
                    intervExtent[i] = "";
                }

            }

            number_of_intervention = intNum;

            intNum = 0;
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
                        intNum = intNum + 1;
                    }

                }
            }
            number_of_anaesthetic = intNum;


           
            intNum = 0;
            for (int i = 0; i <= diagCodes.GetUpperBound(0); i++)
            {

                if (string.IsNullOrEmpty(diagCodes[i]))
                {
                    diagCodes[i] = "";
                }
                else
                {
                    if (diagCodes[i].Trim().Length > 0)
                    {
                        // Exact comparison with earlier entries blanks later duplicates. For
                        // ["A","B","A"] the third entry becomes "" and number_of_diagnosis is 2,
                        // which UC20 uses to decide whether an "S" split runs.
                        for (int j = 0; j < i; j++)
                        {
                            if ((diagCodes[i] == diagCodes[j]))
                            {
                                diagCodes[i] = "";
                                break;
                            }
                        }
                        if (diagCodes[i].Trim().Length > 0)
                            intNum = intNum + 1;
                    }
                }

               
            }

            number_of_diagnosis = intNum;
           
            NEWBORN_INTERV_FLAG = "";
            grouper_age_code = cmgDataHolding.AgeCode;
            grouper_age_num = cmgDataHolding.AgeUnits;
            
            CMG_SPLIT_DIAG_CODE = "";
            CMG_SPLIT_INTERV_CODE = "";
            CMG_SPLIT_INTERV_STATUS_CODE = "";
            CMG_SPLIT_INTERV_LOCATION_CODE = "";
            CMG_SPLIT_INTERV_EXTENT_CODE = "";
                // An empty first diagnosis is replaced by the "ZZZZZZZ" sentinel, which UC3
                // rejects with return code 01.
                if (string.IsNullOrEmpty(diagCodes[0]))
                    diag_MostResp = "ZZZZZZZ";
                else
                    diag_MostResp = diagCodes[0];



        }

        /// <summary>
        /// Only sets the flag. The caller must itself return or be guarded by the flag for the
        /// remaining steps to be skipped.
        /// </summary>
        private void CMG_Exit()
        {
            exitIterationInd = true;
            return;
        }

        /// <summary>
        /// The checks run in order and only the first match applies. For example, a missing first
        /// diagnosis gives 01 even when the entry code is "S". An unknown age code fails only when
        /// the entry code is not "N".
        /// </summary>
        private void UC3()
        {
            if ((diag_MostResp == "ZZZZZZZ"))
            {
                CMG_RETURN_CODE = "01";
                CMG_Exit();
            }
            else if ((cmgDataHolding.EntryCode == "S"))
            {
                CMG_CODE = "992";
                CMG_RETURN_CODE = "07";
                CMG_Exit();
            }
            else if ((cmgDataHolding.DischargeDisp == "08"))
            {
                CMG_CODE = "991";
                CMG_RETURN_CODE = "06";
                CMG_Exit();
            }
            else if ((grouper_age_code == "U" && cmgDataHolding.EntryCode != "N"))
            {
                CMG_RETURN_CODE = "02";
                CMG_Exit();
            }
            return;
        }

        private void UC4()
        {
            // A case is a newborn if the entry code is "N" or the age is 0 to 28 days inclusive.
            if ((cmgDataHolding.EntryCode == "N" || (grouper_age_code == "D" && grouper_age_num >= 0 && grouper_age_num < 29)))
            {
                MCC_CODE = "14";
                MCC_SUBPARTITION_CODE = "1";
                NEWBORN_INTERV_FLAG = "N";
                UC15();
                if (!exitIterationInd)
                {
                    UC16();
                }
            }
            return;
        }

        /// <summary>
        /// Picks the newborn's diagnosis, which is slot 0 unless slot 1 has type "6" and a real
        /// code. A type-6 slot with no code sets return code 09 but still uses slot 0. The chosen
        /// code must have an exception-branch row, otherwise the step exits with 14 for a type-6
        /// diagnosis or with 13 and MCC "99" otherwise.
        /// </summary>
        private void UC15()
        {

            DIAG_CODE = diagCodes[0];
            CMG_DIAG_TYPE_CODE = "M";
            if (diagTypes[1] == "6")
            {

                if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == ""))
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
            if ((dv.Count != 0))
            {
                CMG_DIAG_CODE = DIAG_CODE;
                exception_branch_code = dv[0]["EXCEPTION_BRANCH_CODE"].ToString(); 
            }
            else
            {
                if ((CMG_DIAG_TYPE_CODE == "6"))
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
            return;
        }

        private void UC16()
        {
            string cmg_Weight_Category_Code = "";
            DataView dv;
            // A weight that is not an integer is given category "0" with return code 03 and
            // continues. A numeric weight with no category row exits with 16. A category of "0"
            // from the table sets 04 but continues.
            if (IsNumeric(cmgDataHolding.Weight))
            {
                DataView dvWeight = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);
                if ((dvWeight.Count != 0))
                {
                    cmg_Weight_Category_Code = dvWeight[0]["CMG_Weight_Category_Code"].ToString();
                    if ((cmg_Weight_Category_Code == "0")) 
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
                cmg_Weight_Category_Code = "0";
                NEWBORN_INTERV_FLAG = "N";
                CMG_RETURN_CODE = "03";
            }

            if ((exitIterationInd))
                return;
            
            // The newborn branch row supplies both the branch and a replacement
            // NEWBORN_INTERV_FLAG. That flag then decides in the constructor whether the MCC steps
            // ("") or UC9 ("Y") run. A branch of "99" ends the calculation.
            dv = cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, cmg_Weight_Category_Code, exception_branch_code);

            if ((dv.Count != 0))
            {
                CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                NEWBORN_INTERV_FLAG = dv[0]["NEWBORN_INTERV_FLAG"].ToString();
                if ((CMG_BRANCH_CODE == "99"))
                {
                    CMG_Exit();
                }
            }
            else
            {
                CMG_RETURN_CODE = "17";
                CMG_Exit();
            }
            return;
        }

        /// <summary>
        /// Used only for B24 with MCC 16. Slot 1 must hold a real code whose type is one of 1, 2,
        /// 6, W, X or Y, otherwise the step exits with 10.
        /// </summary>
        private void UC17()
        {
            CMG_DIAG_TYPE_CODE = "H";
            // Appending a space before Trim lets null entries count as blank without an exception.
            // The separate blank check on the type is needed because IndexOf of an empty string
            // returns 0.
            if ((!("126WXY".IndexOf(diagTypes[1] ?? "") >= 0 && (diagTypes[1] + " ").Trim() != "" && (diagCodes[1] + " ").Trim() != "") || diagCodes[1] == "ZZZZZZZ"))
            {
                CMG_RETURN_CODE = "10";
                CMG_Exit();
            }
            else
            {
                DIAG_CODE = diagCodes[1];

                DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);

                if ((dv.Count != 0))
                {
                    CMG_DIAG_CODE = DIAG_CODE;
                    // For this path the branch comes from the exception table, while MCC_CODE and
                    // the subpartition stay at the fixed values set in the constructor.
                    CMG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
                }
                else
                {
                    CMG_RETURN_CODE = "15";
                    CMG_Exit();
                }
            }
        }

        /// <summary>
        /// Chooses the diagnosis as in UC15, with slot 1 replacing slot 0 only for a type-6 code. A
        /// type-6 slot with no code sets return code 08 and keeps slot 0. MCC, subpartition and
        /// branch are then read from the MCC table.
        /// </summary>
        private void UC10()
        {
            DIAG_CODE = diagCodes[0];

            CMG_DIAG_TYPE_CODE = "M";


            if ((diagCodes[1] != "ZZZZZZZ" && (diagCodes[1] + " ").Trim() != "" && (diagTypes[1] == "6")))
            {

                DIAG_CODE = diagCodes[1];
                CMG_DIAG_TYPE_CODE = "6";

            }
            else if ((diagCodes[1] == "ZZZZZZZ" || (diagCodes[1] + " ").Trim() == "") && (diagTypes[1] == "6"))
            {
                CMG_RETURN_CODE = "08";
            }

            // The first search passes an empty gender, and only when that finds nothing is the
            // patient's gender tried.
            DataView dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, "");

            if ((dv.Count == 0))
            {

               
                dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, cmgDataHolding.Gender);

            }

            if ((dv.Count != 0))
            {
                CMG_DIAG_CODE = DIAG_CODE;

                MCC_CODE = dv[0]["MCC_CODE"].ToString();
                MCC_SUBPARTITION_CODE = dv[0]["MCC_SUBPARTITION_CODE"].ToString();
                CMG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();

            }
            else
            {

                // When no MCC row is found for either gender, the step exits with 12 for a type-6
                // diagnosis or 11 otherwise.
                if ((CMG_DIAG_TYPE_CODE == "6"))
                {
                    CMG_RETURN_CODE = "12";
                }
                else
                {
                    CMG_RETURN_CODE = "11";
                }

                CMG_Exit();
            }
            return;
        }

        /// <summary>
        /// Reads the logic type that decides in the constructor whether interventions are ranked. A
        /// missing row resets MCC to "99" and exits with 18.
        /// </summary>
        private void UC12()
        {

            DataView dv = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, MCC_CODE);

            if ((dv.Count != 0))
            {
                CMG_LOGIC_TYPE = dv[0]["LOGIC_TYPE_CODE"].ToString();
            }
            else
            {
                MCC_CODE = "99";
                CMG_RETURN_CODE = "18";
                CMG_Exit();
            }
            return;
        }

        /// <summary>
        /// Interventions with status "A" or the all-Z code are blanked first. Every remaining slot
        /// is then tried in order, and the CMG intervention fields are cleared only if at least one
        /// is left.
        /// </summary>
        private void UC9()
        {


            for (int i = 0; i < 20; i++)
            {

                if (intervStatus[i] == "A" || intervCodes[i] == "ZZZZZZZZZZ")
                {
                    intervCodes[i] = "";
                }
            }
            int intNum = 0;
            for (int i = 0; i < 20; i++)
            {

                if (!(intervCodes[i].Length < 1))
                    intNum = intNum + 1;

            }
            if ((intNum > 0))
            {

                CMG_INTERV_CODE = "";
                CMG_EPISODE_ID = "";
                CMG_LOCATION_ATTRIBUTE_CODE = "";
                CMG_STATUS_ATTRIBUTE_CODE = "";
                CMG_EXTENT_ATTRIBUTE_CODE = "";

                for (int i = 0; i < 20; i++)
                {
                    if ((intervCodes[i] != null) &&  intervCodes[i].Length > 0)
                    {

                        interv_Used = i;
                        UC9_1();


                    }

                }
            }

            return;
        }

        /// <summary>
        /// Only interventions that appear in the partition table, searched with blank attributes,
        /// are flagged and go on to ranking.
        /// </summary>
        private void UC9_1()
        {
            DataView dv = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");

            if ((dv.Count != 0))
            {
                interv_partition_CCI_code_flag[interv_Used] = "Y";
                UC9_2();

            }
        }

        private void UC9_2()
        {
            // With logic type "1", the first partition intervention sets a default branch and rank
            // of 90. Because low_branch is then 90, this block runs at most once per case. UC9_3
            // can still replace the default with a lower-ranked match.
            if (((Convert.ToInt32(low_branch) > 90) && (CMG_LOGIC_TYPE == "1")))
            {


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
            UC9_3();
        }

        private void UC9_3()
        {
            // The first search uses blank status and location. Only if it finds nothing is the
            // search repeated with this intervention's own status and location.
            DataView dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", "", "");

            if ((dv.Count == 0))
            {

                dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
            }

            if ((dv.Count != 0))
            {
                // These fields are overwritten by every match, even one that does not win. UC19
                // later restores them from the low_* values.
                CMG_STATUS_ATTRIBUTE_CODE = dv[0]["status_attribute_code"].ToString();
                CMG_LOCATION_ATTRIBUTE_CODE = dv[0]["location_attribute_code"].ToString();
                CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                CMG_BRANCH_RANK = dv[0]["BRANCH_RANK"].ToString();

                // Only a strictly lower rank wins, so ties keep the earlier slot. For example, the
                // default 90 is replaced by a rank of 35, and a later rank of 35 does not replace
                // that.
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
            return;
        }

        /// <summary>
        /// Sets the intervention partition and copies the winning intervention's branch, rank,
        /// code, attributes and episode. The extent attribute is not copied here.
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
        /// UC6 supplies the split codes, and each used split is resolved by the step that matches
        /// its split type. An unknown type exits with 22. A split code with no type row sets 23 and
        /// stops without exiting, so UC11 still runs with the remaining splits at "000".
        /// </summary>
        private void UC5()
        {

            UC6();


            if ((number_Of_Splits == 0))
            {

                return;
            }

            for (int i = 0; i < number_Of_Splits; i++)
            {
                if ((cmg_Split_Code[i] != "000" && cmg_Split_Code[i] != "0"))
                {

                    DataView dv = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code[i]);
                    if ((dv.Count != 0))
                    {
                        CMG_SPLIT_TYPE_CODE = dv[0]["CMG_SPLIT_TYPE_CODE"].ToString();

                        if ((CMG_SPLIT_TYPE_CODE == "I" || CMG_SPLIT_TYPE_CODE == "J"))
                        {

                            UC7(i);

                        }
                        else if ((CMG_SPLIT_TYPE_CODE == "B"))
                        {
                            UC18(i);


                        }
                        else if ((CMG_SPLIT_TYPE_CODE == "D" || CMG_SPLIT_TYPE_CODE == "U" || CMG_SPLIT_TYPE_CODE == "S"))
                        {
                           
                            UC20(i);
                            
                            if ((exitIterationInd))
                            {
                                return;
                            }

                        }
                        else if ((CMG_SPLIT_TYPE_CODE == "E"))
                        { 
                            UC13(i);
                        }
                        else if ((CMG_SPLIT_TYPE_CODE == "G"))
                        {

                            UC14(i);

                        }
                        else
                        {

                            CMG_RETURN_CODE = "22";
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
        /// Looks up the branch logic by MCC, partition, subpartition and branch. A miss sets 19 and
        /// zero splits without exiting, so UC11 runs with all seven splits at "000".
        /// NUMBER_OF_SPLITS must not exceed 7, the size of cmg_Split_Code.
        /// </summary>
        private void UC6()
        {



            DataView dv = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_PARTITION_CODE, MCC_SUBPARTITION_CODE, CMG_BRANCH_CODE);

            if ((dv.Count != 0))
            {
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

        /// <summary>
        /// Scans intervention slots in order, skipping blanks and status "A". Type "I" matches on
        /// the code alone, and type "J" also passes status and location. The first matching slot
        /// sets the split value and ends the scan.
        /// </summary>
        private void UC7(int split)
        {
            DataView dv;
            for (int i = 0; (i < 20); i++)
            {
                if ((intervCodes[i] != null) && intervCodes[i].Length > 0 &&  intervStatus[i] != "A")
                {
                    interv_Used = i;
                    if ((CMG_SPLIT_TYPE_CODE == "I"))
                    {
                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], "", "", "");

                    }
                    else
                    {

                        dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used], intervStatus[interv_Used], intervLocation[interv_Used], "");


                    }

                    if ((dv.Count != 0))
                    {

                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();


                        // The split intervention details are recorded only once, from the first
                        // split of any kind that matched an intervention.
                        if ((CMG_SPLIT_INTERV_CODE.Trim().Length == 0))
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
        /// Same scan as UC7 but over anaesthetic techniques. Slots whose intervention status is "A"
        /// are skipped, and the first technique that matches sets the split value.
        /// </summary>
        private void UC18(int split)
        {
            DataView dv;

            for (int i = 0; (i < 20); i++)
            {
                if ((intervAnaestTech[i] != null) && intervAnaestTech[i].Length > 0 &&  intervStatus[i] != "A")
                {
                    interv_Used = i;

                    dv = cmgDataAccess.SearchCMGSplitAnaestheticTech(cmgDataHolding.GrouperYear, cmg_Split_Code[split], intervAnaestTech[interv_Used]);

                    if ((dv.Count != 0))
                    {

                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                        return;
                    }
                }

            }
            return;
        }

        /// <summary>
        /// Type "U" tests only the diagnosis chosen by UC10, UC15 or UC17. Type "D" scans all
        /// diagnoses through UC21. Type "S" scans secondary diagnoses through UC22, but only when
        /// UC2 counted more than one distinct diagnosis.
        /// </summary>
        private void UC20(int split)
        {
            if ((CMG_SPLIT_TYPE_CODE == "U"))
            {


                DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], CMG_DIAG_CODE);

                if ((dv.Count != 0))
                {

                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                    if ((CMG_SPLIT_DIAG_CODE.Trim().Length == 0))
                    {

                        CMG_SPLIT_DIAG_CODE = CMG_DIAG_CODE;
                    }
                }
            }
            else if ((CMG_SPLIT_TYPE_CODE == "D"))
            {

                UC21(split);
            }
            else if ((CMG_SPLIT_TYPE_CODE == "S"))
            {
                if (number_of_diagnosis > 1)
                    UC22(split);
            }
            else
            {

                MCC_CODE = "99";
                CMG_RETURN_CODE = "22";
                CMG_Exit();
            }
            return;
        }

        /// <summary>
        /// Scans diagnosis slots 0 to 24 whose type is one of M, W, X, Y, 6, 1 or 2. A slot after
        /// the first whose code equals slot 0 is skipped. The first match sets the split value and
        /// ends the scan.
        /// </summary>
        private void UC21(int split)
        {
            int i = 0;
            while (i < 25)
            {

                if ((diagCodes[i] != null) && diagCodes[i].Length > 0 && (diagTypes[i] != null) && "MWXY612".Contains(diagTypes[i].ToString()))
                {

                    if ((i > 0))
                    {



                        if ((diagCodes[i] == diagCodes[0]))
                        {
                            i++;
                            continue;
                        }

                    }

                    DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);


                    if ((dv.Count != 0))
                    {

                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                        if ((CMG_SPLIT_DIAG_CODE.Trim().Length == 0))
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
        /// Starts at slot 1 so the first diagnosis is never tested, and accepts only types 1, 2, W,
        /// X and Y. The first match wins.
        /// </summary>
        private void UC22(int split)
        {

            for (int i = 1; i < 25; i++)
            {

                if ((diagCodes[i] != null) && diagCodes[i].Length > 0 && (diagTypes[i] != null) &&  "12WXY".Contains(diagTypes[i].ToString()))
                {

                    DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], diagCodes[i]);

                    if ((dv.Count != 0))
                    {

                        cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();

                        if ((CMG_SPLIT_DIAG_CODE.Trim().Length == 0))
                        {

                            CMG_SPLIT_DIAG_CODE = diagCodes[i];
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the split from the case's entry code. With no row the split keeps its previous
        /// value.
        /// </summary>
        private void UC13(int split)
        {

            DataView dv = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], cmgDataHolding.EntryCode);


            if ((dv.Count != 0))
            {

                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
            return;
        }

        /// <summary>
        /// Resolves the split from the gestational age as given. With no row the split keeps its
        /// previous value.
        /// </summary>
        private void UC14(int split)
        {

            DataView dv = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code[split], cmgDataHolding.GestationalAge);

            if ((dv.Count != 0))
            {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
            }
            return;
        }

        private void UC11()
        {
            // A gestational age that is not an integer counts as 0, which fails both range tests
            // below.
            int gestationalAge = 0;

            if ((IsNumeric(cmgDataHolding.GestationalAge)))
                gestationalAge = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());



            // Unlike UC4, this test has no lower bound on the age in days. It sets return code 05
            // for a weight of 2 to 749 with a gestational age of 33 to 45, or a weight of 750 to
            // 998 with 36 to 45. For example, weight 800 with age 37 sets 05, but weight 800 with
            // age 34 does not.
            if ((cmgDataHolding.EntryCode == "N" || (grouper_age_code == "D" && grouper_age_num < 29)))
            {

                if ((IsNumeric(cmgDataHolding.Weight)))
                {
                    // Convert.ToInt16 throws if the weight is not numeric or is above 32767. The
                    // only check before it is that the weight parses as an integer.
                    if ((Convert.ToInt16(cmgDataHolding.Weight) > 1 && Convert.ToInt16(cmgDataHolding.Weight) < 750 && gestationalAge > 32 && gestationalAge < 46))
                    {

                        CMG_RETURN_CODE = "05";
                    }
                    else if ((Convert.ToInt16(cmgDataHolding.Weight) > 749 && Convert.ToInt16(cmgDataHolding.Weight) < 999 && gestationalAge > 35 && gestationalAge < 46))
                    {

                        CMG_RETURN_CODE = "05";
                    }
                }

            }

            // The final code is found by an exact match on MCC, subpartition, partition, branch
            // and all seven split values. A miss resets the outputs to MCC "99" and CMG "999" with
            // return code 21.
            DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, MCC_PARTITION_CODE, CMG_BRANCH_CODE, cmg_split[0], cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);

            if ((dv.Count != 0))
            {

                CMG_CODE = dv[0]["CMG_CODE"].ToString();

            }
            else
            {
                MCC_CODE = "99";
                CMG_CODE = "999";
                CMG_RETURN_CODE = "21";

            }

            return;
        }
        
        /// <summary>
        /// True only when the text parses as an int. Null, decimals such as "12.5", and values
        /// outside the int range all return false, because int.Parse throws for each of them.
        /// </summary>
        private bool IsNumeric(string s)
        {


            try
            {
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
