/*
 * Works out an intervention event count code for one case and writes it, with a return code, back
 * into the shared GlobalDataHolding. The constructor does all the work. It copies values from the
 * holder and lays the episode ids and intervention codes out in a square grid. A chain of IEV
 * steps then screens the case by institution type, CMG value, MCC partition and CIS partition
 * episode id. Screened-out cases get count "8". Surviving cases start at "1" and gain one for each
 * other episode with a code found in both the partition table and the flagged-event search, up to
 * "3". Every path ends in IEV000, which publishes the result.
 */
using System;
using System.Data;

using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;


namespace LORLANIX.GrouperEngine
{
    class CalculatorIntervEvent
    {
        MainDataAccess ievDataAccess;
        GlobalDataHolding ievDataHolding;

        string cmg_Code;
        string mcc_Partition_Code;
        string interv_Event_Return_Code;
        string interv_Event_Cnt_Code;
        string institution_Type;
        string cmg_Interv_Episode_Id;
        string grouperYear;

        string[] InterventionEpisodes;
        string[] InterventionCodes;
        string[,] IntervEventArray;
        string classCode = "0";

        /// <summary>
        /// Number of distinct non-empty episode ids, set in SetCalculatorValues; a value of exactly
        /// 1 ends the calculation in IEV004 with count "1".
        /// </summary>
        int number_Intervention_Episodes;

        /// <summary>
        /// Set by IEV600 so that IEV005 leaves its episode loop; IEV005 clears it again before
        /// finalizing.
        /// </summary>
        bool exitLoopInd = false;
        bool exitIterationInd = false;
       

        /// <summary>
        /// All results are in the holder by the time the constructor returns; the instance holds
        /// nothing further that callers read.
        /// </summary>
        public CalculatorIntervEvent(MainDataAccess da1, GlobalDataHolding dh1)
        {
            ievDataHolding = dh1;
            ievDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            CalculationError("");
            SetCalculatorValues();

            // The grid needs the episode and code arrays to be the same length; if they differ,
            // the case is counted "8" without any screening.
            if (BuildIEVarray())
            {
                IEV001();
            }
            else
            {
                CalculationError("V023");
                interv_Event_Cnt_Code = "8";
                IEV000();
            }
        }

        private void CalculationError(string CalcError)
        {
        }

        private void SetCalculatorValues()
        {
            institution_Type = ievDataHolding.InstType;
            cmg_Interv_Episode_Id = ievDataHolding.IntervEpisodeSeqUsed;
            mcc_Partition_Code = ievDataHolding.MCCPartitionCode;
            InterventionEpisodes = ievDataHolding.GetInterventionEpisode;
            cmg_Code = ievDataHolding.CMGValue;
            grouperYear = ievDataHolding.GrouperYear;

            InterventionCodes = ievDataHolding.GetinterventionCodes;

            string epi = "";
            number_Intervention_Episodes = 0;
            // Counts distinct non-empty episode ids by whole-entry match in a comma list, so an
            // id that appears inside an earlier one (e.g. "1" after "12") is still counted.
            for (int j = 0; j <= InterventionEpisodes.GetUpperBound(0); j++)
            {
                // Null entries are replaced with "" in the array taken from the holder, so the
                // grid and the Trim and comparison calls in IEV005 never meet nulls.
                if (InterventionEpisodes[j] == null)
                {
                    InterventionEpisodes[j] = "";
                }
                
                // Example: {"12", "1", "12", ""} gives epi ",12" and then ",12,1"; the second "12"
                // is found as ",12," and the blank is skipped, so the count is 2.
                if (InterventionEpisodes[j] != "" && (epi + ",").Contains("," + InterventionEpisodes[j].ToString() + ",")==false)
                {
                    number_Intervention_Episodes++;
                    epi = epi + "," + InterventionEpisodes[j].ToString();
                }
            }
        }

        private bool BuildIEVarray()
        {
            // Equal upper bounds are required because each index pairs an episode id with the
            // intervention code at the same position.
            if (InterventionEpisodes.GetUpperBound(0) != InterventionCodes.GetUpperBound(0))
            {
                return false;
            }

            // For n entries the grid is (n+1) by (n+1), with row 0 and column 0 as headers: with 3
            // entries, episodes go to [1..3, 0], codes go to [0, 1..3], and [0, 0] stays "".
            IntervEventArray = new string[InterventionEpisodes.GetUpperBound(0) + 2, InterventionCodes.GetUpperBound(0) + 2];

            int numRows = IntervEventArray.GetUpperBound(0) + 1;
            int numCols = IntervEventArray.GetUpperBound(1) + 1;

            for (int j = 0; j < numRows; j++)
                for (int k = 0; k < numCols; k++)
                    IntervEventArray[j, k] = "";

            // Entry n-1 goes to row n of column 0 and to column n of row 0, which is how IEV005
            // finds the code for row j by reading [0, j].
            for (int n = 1; n <= IntervEventArray.GetUpperBound(0); n++)
            {
                IntervEventArray[n, 0] = InterventionEpisodes[n-1];

                if (InterventionCodes[n - 1] == null)
                    IntervEventArray[0, n] = "";
                else
                    IntervEventArray[0, n] = InterventionCodes[n - 1];
            }

            return true;
        }

        private void IEV000()
        {
            FinalizeRoutine();
        }

        private void FinalizeRoutine()
        {
            // The count code is parsed and re-rendered as an integer before it is stored; every
            // path sets it to "1" to "3" or to "8" before reaching here.
            ievDataHolding.IntervEventCntCode = Convert.ToString(Convert.ToInt32(interv_Event_Cnt_Code));
            ievDataHolding.SetIntervEventReturnCodeValue = interv_Event_Return_Code;
        }

        private void IEV600()
        {
            exitLoopInd = true;
        }

        private void IEV300()
        {
            exitIterationInd = true;
        }

        private void IEV001()
        {
            // The comparison is case-sensitive, so only an upper-case "A" takes this count-"8"
            // exit.
            if (institution_Type != "A")
            {
                IEV002();
            }
            else
            {
                interv_Event_Cnt_Code = "8";
                interv_Event_Return_Code = "00";
                IEV000();
            }
        }

        private void IEV002()
        {
            // A non-numeric CMG value makes Convert.ToInt32 throw out of the constructor; a null
            // CMG converts to 0 and passes the test.
            if (Convert.ToInt32(cmg_Code) < 990)
            {
                IEV003();
            }
            else
            {
                interv_Event_Cnt_Code = "8";
                interv_Event_Return_Code = "00";
                IEV000();
            }
        }

        private void IEV003()
        {
            if (mcc_Partition_Code != "D")
            {
                // The count starts at 1 here; IEV005 can only raise it.
                interv_Event_Cnt_Code = "1";
                interv_Event_Return_Code = "00";
                IEV004();
            }
            else
            {
                interv_Event_Cnt_Code = "8";
                interv_Event_Return_Code = "00";
                IEV000();
            }
        }

        private void IEV004()
        {
            //Check to see that Cmg Interventional Episode_Id is either all
            //blank or all numeric.

            if (cmg_Interv_Episode_Id == null||cmg_Interv_Episode_Id.Trim() == "")
            {
                CalculationError("V032");
                interv_Event_Cnt_Code = "8";
                interv_Event_Return_Code = "00";
                IEV600();
                IEV000();
            }
            else if(number_Intervention_Episodes==1)
            {
                // With one distinct episode there are no other episodes to count, so the case
                // keeps count "1".
                IEV000();
            }
            else
            {
                // IEV005 runs inside this try, so any exception raised there, including one from
                // the data access calls, also lands in the catch and replaces the count with "8".
                // The parsed value is only used to prove that the id is numeric.
                try
                {
                    int cis_partition = Convert.ToInt32(cmg_Interv_Episode_Id);
                    IEV005();
                }
                catch
                {
                    CalculationError("V032");
                    interv_Event_Cnt_Code = "8";
                    interv_Event_Return_Code = "00";
                    IEV600();
                    IEV000();
                }
            }
        }

        private void IEV005()
        {
            int test_intervention;
            DataView tGrouper_CMG_MCC_INTERV_PARTITIONDV;
            string procCode;
            string epi ="";
            string flagged_interv_event_cci ="N";
            // Indexed by grid row j; its 21 slots cover row indexes 0 to 20.
            bool[] check_partition_table=new bool[21];
            
            int i = 0;

            // Row 0 is the header row and its column 0 is "", so the first pass only records "" as
            // seen and is then skipped by the blank check.
            while (i <= IntervEventArray.GetUpperBound(0))
            {
                //  ' Read in and trim the intervention episode id
                string test_intervention_episode_id = IntervEventArray[i, 0].Trim();
                // i is advanced before any check, so each continue moves on to the next row.
                i++;

                //make sure only check an episode once
                if ((epi + ",").Contains("," + test_intervention_episode_id + ","))
                    continue;
                else
                    epi = epi + "," + test_intervention_episode_id.ToString();

                if (test_intervention_episode_id != "")
                {
                    //  ' Make sure the intervention-episode-id is numeric

                    try
                    {
                        test_intervention = Convert.ToInt32(test_intervention_episode_id);
                    }
                    catch
                    {
                        // A non-numeric episode id stops all counting; the count keeps whatever
                        // earlier episodes already added.
                        CalculationError("V032");
                        IEV600();
                        break;
                    }

                    //' Skip the episode that is the CIS_Partition episode
                    if (Convert.ToInt32(test_intervention_episode_id) == Convert.ToInt32(cmg_Interv_Episode_Id))
                    {
                        // The CIS partition episode itself is never counted; the match is numeric,
                        // so "01" and "1" are treated as the same episode.
                        continue;
                    }

                    //Increment through all procedures.
                    string procedure_code_n;

                    // Walks every row again to visit each entry of the current episode; the code
                    // for row j is read from header column j.
                    for (int j = IntervEventArray.GetLowerBound(0); j <= IntervEventArray.GetUpperBound(0); j++)
                    {
                        if (test_intervention_episode_id != IntervEventArray[j, 0])
                            continue;
                        procedure_code_n = IntervEventArray[0, j].ToString();

                        check_partition_table[j] = false;
                        if (procedure_code_n != "")
                        {
                            //Check for a match in the CMG Intervention Partition table.                            
                            tGrouper_CMG_MCC_INTERV_PARTITIONDV = ievDataAccess.Validate_Data(grouperYear, procedure_code_n, "INTERV_CODE", "tGrouper_CMG_MCC_INTERV_PARTITION");
                            // A code qualifies only if it is in the partition table and is also
                            // returned by the flagged-event search made with class code "0".
                            if (tGrouper_CMG_MCC_INTERV_PARTITIONDV.Count > 0)
                            {
                                check_partition_table[j] = true;
                            }

                               
                            //For Each interventional Procedure row,check procedure table to see if
                            //the procedure code has an event_ind='Y'
                            procCode = IntervEventArray[0, j].ToString();
                            tGrouper_CMG_MCC_INTERV_PARTITIONDV =ievDataAccess.SearchFlaggedIntervEventCCICodeFlag(grouperYear, classCode, procCode);

                            if(tGrouper_CMG_MCC_INTERV_PARTITIONDV.Count==0)
                                flagged_interv_event_cci = "N";
                            else
                                    flagged_interv_event_cci = "Y";

                            if (flagged_interv_event_cci == "Y" )
                            {
                                // Each episode adds at most one: its first qualifying code
                                // increments the count if it is below 3, and the break ends the
                                // scan of that episode's rows.
                                if ( check_partition_table[j])
                                {
                                    //Check if event_cnt_code has not reached leimit
                                    if (Convert.ToInt32(interv_Event_Cnt_Code) < 3)
                                    {
                                        interv_Event_Cnt_Code = Convert.ToString(Convert.ToInt32(interv_Event_Cnt_Code) + 1);
                                        CalculationError("");
                                    }                                 

                                    break; //' Exit the procedure FOR loop - j
                                }
                            }
                        }

                        // Reached only by rows that did not break above. Trace: count 1; episode A
                        // qualifies, giving 2; episode B gives 3. In episode C, a qualifying row
                        // only breaks, but the first non-qualifying row reaches this test, sets
                        // the stop flag and ends both loops.
                        if (Convert.ToInt32(interv_Event_Cnt_Code) > 2)
                        {
                            interv_Event_Cnt_Code = "3";
                            IEV600();
                            break; //' Exit the procedure FOR loop - j
                        }
                    }
                    if (exitLoopInd ) break;   //' Exit the intervention episode WHILE loop

                }
            }


            // The increments above stop at 3, so this only clamps a value that already exceeds the
            // cap.
            if (Convert.ToInt32(interv_Event_Cnt_Code) > 3)
            {
                interv_Event_Cnt_Code = "3";
            }

            // Clearing the flags before finalizing puts the instance back in its starting state.
            exitLoopInd = false;
            exitIterationInd = false;
            IEV000();
        }
    }
}
