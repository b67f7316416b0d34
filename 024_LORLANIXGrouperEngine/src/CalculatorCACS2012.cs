/*
 * Assigns a CACS code, MAC, age category, anaesthetic category, intervention categories and two
 * weights to one ambulatory record in a GlobalDataHolding, reading lookup tables through
 * MainDataAccess and writing the results back to the holding object. The constructor runs the
 * whole pass at once unless IE1 excludes the record, in which case nothing is written. The steps
 * share state through instance fields and must run in the order InitilizeCalculation uses. UC10
 * fixes the logic type, partition, branch and CACS code. UC29, UC30 and UC42 then derive the age,
 * intervention category and anaesthetic inputs, and UC36 and UC36_HBAM price the group from the
 * CACS and HBAM tables. SaveCACSValues formats and publishes the results.
 */
namespace LORLANIX.GrouperEngine
{
    using System;
    using System.Data;
    using LORLANIX.GrouperEngine.DataAccess;
    using LORLANIX.GrouperEngine.Interface;

    /// <summary>
    /// All fields are per-record working state, filled during the single pass the constructor runs.
    /// </summary>
    class CalculatorCACS2012
   {
        MainDataAccess grouperDataAccess;
        GlobalDataHolding grouperDataHolding;

         /// <summary>
         /// Per-slot intervention data: intervCodes bounds every loop and the other interv arrays
         /// are read at the same index, so each must be at least as long as intervCodes.
         /// </summary>
         string[] diagCodes;
         string[] intervCodes;
         string[] intervExtent;
         string[] intervStatus;
         string[] intervLocation;
         string[] intervAnest;
         string[] intervOOH;
        /// <summary>
        /// Best intervention candidate found by UC13 or UC15. low_rank starts at "999" and is
        /// replaced only by a strictly smaller branch rank, so the first of several equal ranks
        /// wins.
        /// </summary>
        string low_rank;
        string low_branch;
        string low_intervention;
        string low_status;
        string low_extent;
        string low_location;
        /// <summary>
        /// Current grouping state. UC9 sets the defaults ("Z999", "7", "D", "00", "ZZ", "999") and
        /// later steps overwrite them.
        /// </summary>
        string CACS_CODE;
        string LOGIC_TYPE_CODE;
        string CACS_PARTITION_CODE;
        string CACS_RETURN_CODE;
        string MAC_CODE;
        string BRANCH_CODE;
        string BRANCH_RANK;
        /// <summary>
        /// Copies of the logic type and branch that produced a successful UC18 lookup.
        /// </summary>
        string CACS_LOGIC_TYPE_CODE = "";
        string CACS_BRANCH_CODE = "";
        int number_of_intervention;
        int number_of_anaesthetic;
        /// <summary>
        /// Split values passed to the final CACS_Logic lookup. "000" means the split did not apply;
        /// UC26 replaces a value with its split code when that split matches.
        /// </summary>
        string split1;
        string split2;
        string split3;
        string split4;
        /// <summary>
        /// Split codes for the chosen branch, loaded by UC27; NUMBER_OF_SPLITS says how many of
        /// them UC21 tests.
        /// </summary>
        string CACS_SPLIT1_CODE = "";
        string CACS_SPLIT2_CODE = "";
        string CACS_SPLIT3_CODE = "";
        string CACS_SPLIT4_CODE = "";
        int NUMBER_OF_SPLITS;
        string CACS_INTERV_CODE;
        string CACS_STATUS_ATTRIBUTE_CODE;
        string CACS_LOCATION_ATTRIBUTE_CODE;
        string CACS_EXTENT_ATTRIBUTE_CODE;
        string CLASSIFICATION_CODE;
        string CACS_AGE_CATEGORY_RETURN_CODE;
        string CACS_AGE_CATEGORY_CODE;
        string CACS_INV_TECH_TECH_RETURN_CODE;
        int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Parallel arrays sized to intervCodes: slot k holds one distinct intervention category
        /// and the number of interventions that fell into it. UC30 fills slots 0 through
        /// CACS_INV_TECH_TOTAL_CNT - 1.
        /// </summary>
        string[] CACS_INV_TECH_CATEGORY_CODE;
        int[] inv_tech_category_count;
        string CACS_ANAESTHETIC_RETURN_CODE;
        string CACS_ANAESTHETIC_CODE;
        string CACS_ANAESTHETIC_TECH_CODE;
        string CACS_RIW_RETURN_CODE;
        /// <summary>
        /// Stays 0 when the base lookup in UC36 finds no row, and is published as CACSBaseRIW.
        /// </summary>
        decimal CACS_Base_RIW = 0;
        decimal CACS_RIW;
        /// <summary>
        /// Interaction block number; UC37 and UC37_HBAM set it to 1.
        /// </summary>
        int BLOCK_NUM;
        /// <summary>
        /// Column names from the interaction block row read by UC40. Interaction factors are added
        /// only when the first two both name CACS_INV_TECH_CATEGORY_CODE.
        /// </summary>
        string Variable1;
        string Variable2;
        string Variable3;
        /// <summary>
        /// HBAM counterparts of CACS_RIW_RETURN_CODE and CACS_RIW, filled by UC36_HBAM.
        /// </summary>
        string PROV_CACS_RIW_RETURN_CODE;
        decimal PROV_CACS_RIW = 0;


      
       
        /// <summary>
        /// Runs the full calculation and publishes it immediately. When IE1 returns true, the
        /// holding object's CACS fields are left untouched.
        /// </summary>
        public CalculatorCACS2012(MainDataAccess da1, GlobalDataHolding dh1)
        {
           
            this.grouperDataHolding = dh1;
            this.grouperDataAccess = da1;
            if (!IE1())
            {
                this.InitilizeCalculation();
                this.SaveCACSValues();
            }
        }
        /// <summary>
        /// Returns true only for InstType "5" with a null LevelCode or one below 3. For example,
        /// LevelCode "2" excludes the record and "3" does not. A LevelCode that is not an integer
        /// makes int.Parse throw out of the constructor.
        /// </summary>
        bool IE1()
        {
            bool ie = false;
            if (grouperDataHolding.InstType == "5")
            {
                if (grouperDataHolding.LevelCode == null )
                {
                    ie = true;
                }
                else
                {
                    if(int.Parse(grouperDataHolding.LevelCode) < 3)
                        ie = true;
                }
            }
            return ie;
        }
        /// <summary>
        /// Reads the input arrays and replaces null slots with empty strings, so the later Trim and
        /// ToUpper calls do not throw on them. It then runs the steps in dependency order.
        /// </summary>
        private void InitilizeCalculation()
        {
            this.diagCodes = grouperDataHolding.GetDiagnosisCodes;
            this.intervCodes = grouperDataHolding.GetinterventionCodes;
            this.intervExtent = grouperDataHolding.GetIntervExtCodes;
            this.intervLocation = grouperDataHolding.GetIntervLocCodes;
            this.intervStatus = grouperDataHolding.GetIntervStatusCodes;
            this.intervAnest = grouperDataHolding.GetIntervAnestCodes;
            this.intervOOH = grouperDataHolding.GetIntervOOHCodes;

            for (int i = 0; i < diagCodes.Length; i++)
            {
                if (diagCodes[i] == null)
                    diagCodes[i] = "";

            }
            for (int i =0; i<intervCodes.Length; i++)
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
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
            // UC30 and UC42 test CACS_CODE for "Z999", and UC36 prices CACS_CODE, so UC10 must run
            // first. UC36 needs the age, category and anaesthetic values from UC29, UC30 and UC42.
            // UC36_HBAM relies on the block variables and capped counts left by UC36.
            UC10();
            UC29();
            UC30();
            UC42();
            UC36();
            UC36_HBAM();
        }
        /// <summary>
        /// Clamps both weights at zero and formats them with four decimals, left-padded with zeros
        /// to nine characters: 1.2345 becomes "0001.2345". An empty CACS_CODE gives an empty
        /// ACWValue instead.
        /// </summary>
        private void SaveCACSValues()
        {
            if (string.IsNullOrEmpty(CACS_CODE))
            {
                grouperDataHolding.ACWValue = "";
            }
            else
            {
                if (CACS_RIW < 0)
                    CACS_RIW = 0;
                grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
            }
            
            grouperDataHolding.CACSValue = CACS_CODE;
            grouperDataHolding.CACSDescription = GetCACSDescription();
            grouperDataHolding.MACValue = MAC_CODE;
            grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
            grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
            grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;

            grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();
            DoInterventionToCode();

            // The same three attribute values go to two pairs of properties. Only the location can
            // be non-empty: status and extent keep the "" set by UC9, and the location is set only
            // on the UC15 path in UC10.
            grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            // Sorting happens after both weights are computed, so it changes only the published
            // order, and each count moves with its code.
            Sort_CACS_INV_TECH_CATEGORY();
            grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
            grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
            // Unlike the two weights, the base value is published unrounded and unpadded.
            grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
            if (PROV_CACS_RIW < 0)
                PROV_CACS_RIW = 0;
            grouperDataHolding.PROV_CACS_RIW = PROV_CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();

        }
        
        /// <summary>
        /// Exchange sort of the category codes in ascending string order over at most the first ten
        /// slots, swapping each count along with its code. Filled slots are contiguous from slot 0,
        /// so a blank slot ends the scan for a position. Any exception is caught and leaves the
        /// arrays as they stand.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            string hold;
            int hold2;
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                    {
                        continue;
                    }
                    if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0)
                    {
                        continue;
                    }
                    for (int j = (i + 1); j < 10; j++)
                    {
                        if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        {
                            break;
                        }
                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0)
                        {
                            break;
                        }

                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            hold = CACS_INV_TECH_CATEGORY_CODE[i];
                            hold2 = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = hold;
                            inv_tech_category_count[j] = hold2;

                        }
                    }

                }
            }
            catch
            {
                hold2 = 0;
            }
        }
        /// <summary>
        /// When an intervention was chosen, CACSInterventionUsed gets the "Code" column of the
        /// first FindIntervention10 row. It gets "0" when there is no row or Is30 is set, and the
        /// second field gets CACS_INTERV_CODE itself. With no chosen intervention, the two fields
        /// become "0" and "".
        /// </summary>
        private void DoInterventionToCode()
        {
            if (!string.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                if (!grouperDataHolding.Is30)
                {
                    DataView grouper_data0 = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (grouper_data0.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = grouper_data0[0]["Code"].ToString();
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
        /// Reads the long description for CACS_CODE in the grouper year; no row gives an empty
        /// description.
        /// </summary>
        private string GetCACSDescription()
        {
            string cacsDescription = "";
            DataView grouper_data = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);
            if (grouper_data.Count > 0)
            {
                cacsDescription = grouper_data[0]["cacs_long_e_desc"].ToString();
            }
            return cacsDescription;
        }

        /// <summary>
        /// Decides the logic type, partition and branch, then looks up the CACS code. UC11's rules
        /// can set logic types 0 to 3. Only if none of them applies does the "7" from UC9 pass the
        /// test below. The record then goes through ED (UC43), intervention (UC15), program (UC41)
        /// or diagnosis (UC14) assignment and the split tests in UC21. UC18 runs on every path.
        /// </summary>
        private void UC10()
        {
            UC9();
            UC11();
            if (int.Parse(LOGIC_TYPE_CODE) >= 4)
            {
                if (grouperDataHolding.EDVisitIndicator == "1")
                {
                    UC43();
                }
                else
                {
                    if (int.Parse(LOGIC_TYPE_CODE) > 4)
                    {
                        if (number_of_intervention > 0)
                        {
                            UC15();
                        }

                        // low_rank is still "999" when UC15 found no ranked intervention, so such
                        // records fall back to program or diagnosis assignment. The program test
                        // needs a match at an index above 0 in the delimited list. "OT" (found at
                        // 7) goes to UC41, while an empty ProgramCode (IndexOf returns 0) goes to
                        // UC14.
                        if ((low_rank == "999") || (number_of_intervention == 0))
                        {
                            if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf(grouperDataHolding.ProgramCode.ToUpper())  > 0)
                            {
                                UC41();
                            }
                            else
                            {
                                UC14();
                            }
                        }
                        else
                        {
                            // A ranked intervention wins: the record goes to partition "I" with
                            // that intervention's branch. Its matched location becomes the
                            // location attribute; it is empty unless UC15's fallback lookup used
                            // it.
                            CACS_PARTITION_CODE = "I";
                            CACS_INTERV_CODE = low_intervention;
                            BRANCH_CODE = low_branch;
                            BRANCH_RANK = low_rank;
                            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                        }
                    }

                }
             
                // Splits are tested only for logic types 4 and above; lower types keep all four
                // splits at "000".
                UC21();
            }
            UC18();

        }
        /// <summary>
        /// Resets every grouping field to its default and counts the non-blank intervention and
        /// anaesthetic entries. These counts gate UC15, UC43, UC30 and UC42.
        /// </summary>
        private void UC9()
        {
            int i = 0;
            
            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";

            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";
            CACS_PARTITION_CODE = "D";

            CACS_RETURN_CODE = "00";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";

            number_of_intervention = 0;
            for (i = 0; i < intervCodes.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "")
                        ++number_of_intervention;
                }
            }
            i = 0;
            number_of_anaesthetic = 0;
            for (i = 0; i < intervAnest.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "")
                        ++number_of_anaesthetic;
                }
            }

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
        /// Applies the first matching special-case rule, in this order. Disposition "02" or "03"
        /// gives type 0 and branch "002", and disposition "11" gives type 0 and branch "001". Mode
        /// of visit "3" gives type 1, and a first intervention of "CANCELLED" (any case) gives type
        /// 2. Ambulatory care type "80" runs UC44 (type 3). The temp flag stops later rules once
        /// one fires.
        /// </summary>
        private void UC11()
        {
            bool temp;
            temp = false;
            try
            {
                if (!string.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                {
                    if ((grouperDataHolding.DischargeDisp == "02") || (grouperDataHolding.DischargeDisp == "03"))
                    {
                        LOGIC_TYPE_CODE = "0";
                        BRANCH_CODE = "002";
                        temp = true;
                    }
                }
                if (!temp)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                    {
                        if (grouperDataHolding.DischargeDisp == "11")
                        {
                            LOGIC_TYPE_CODE = "0";
                            BRANCH_CODE = "001";
                            temp = true;
                        }
                    }
                }

                if (!temp)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
                    {
                        if (grouperDataHolding.ModeOfVisit == "3")
                        {
                            LOGIC_TYPE_CODE = "1";
                            BRANCH_CODE = "001";
                            temp = true;
                        }
                    }
                }
                if (!temp)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.GetinterventionCodes[0]))
                    {
                        if (grouperDataHolding.GetinterventionCodes[0].ToUpper() == "CANCELLED")
                        {
                            LOGIC_TYPE_CODE = "2";
                            BRANCH_CODE = "001";
                          
                            temp = true;
                        }
                    }
                }

                if (!temp)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.AmbulatoryCareType))
                    {
                        if (grouperDataHolding.AmbulatoryCareType == "80")
                        {
                            UC44();
                           
                            temp = true;
                        }
                    }
                }
            }
            catch
            {
                // An exception triggers Debug.Assert in debug builds and is otherwise swallowed,
                // keeping whatever the rules set before it.
                System.Diagnostics.Debug.Assert(false);
            }
        }
        /// <summary>
        /// Looks up the ED diagnosis branch for diagCodes[0], first with an empty gender and then
        /// with the record's gender. With no row, the branch becomes "999" and the return code
        /// becomes "56" for partition "D" or "57" for partition "A", the only other partition UC43
        /// calls this with.
        /// </summary>
        private void UC12()
        {
            DataView grouper_data = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (grouper_data.Count == 0)
            {
                grouper_data = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
                if (grouper_data.Count == 0)
                {
                    if (CACS_PARTITION_CODE == "D")
                    {
                        CACS_RETURN_CODE = "56";
                    }
                    else
                    {
                        CACS_RETURN_CODE = "57";
                    }
                    BRANCH_CODE = "999";
                }
                else
                {
                    BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
                }
            }
            else
            {
                BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
            }
        }
        /// <summary>
        /// Ranks the ED interventions. It skips blank slots, status "A" and OOH "Y", and keeps the
        /// lowest branch_rank among rows found in the low_* fields. Ranks must parse as integers.
        /// </summary>
        private void UC13()
        {
            DataView grouper_data;
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "")
                {
                    continue;
                }
                
                if (intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }

                grouper_data = grouperDataAccess.CACS_ED_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");

                if (grouper_data.Count > 0)
                {
                    BRANCH_RANK = grouper_data[0]["branch_rank"].ToString();
                    if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                    {
                        low_rank = BRANCH_RANK;
                        low_branch = grouper_data[0]["branch_code"].ToString();
                        low_intervention = intervCodes[i];
                        low_status = "";
                        low_location = "";
                        low_extent = "";

                    }
                }
             

            }

        }
        /// <summary>
        /// Diagnosis assignment under logic type 7, with the same empty-then-record gender retry as
        /// UC12. No row gives return code "55" and branch "999". The partition is reset to "D"
        /// afterwards in both cases.
        /// </summary>
        private void UC14()
        {
            LOGIC_TYPE_CODE = "7";
            DataView grouper_data = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (grouper_data.Count == 0)
            {
                grouper_data = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
            }
            if (grouper_data.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
            }
            CACS_PARTITION_CODE = "D";
        }
        /// <summary>
        /// Intervention ranking under logic type 5. Each eligible intervention is looked up without
        /// attributes first and, on a miss, with its location. A row found through the location
        /// records that location with the candidate.
        /// </summary>
        private void UC15()
        {
            DataView grouper_data;
            string loc = "";
            LOGIC_TYPE_CODE = "5";
            
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "")
                {
                    continue;
                }
                
                if (intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }
                grouper_data = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                if (grouper_data.Count > 0)
                {
                    BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
                    BRANCH_RANK = grouper_data[0]["branch_rank"].ToString();
                    loc = "";
                }
                else
                {
                    grouper_data = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", intervLocation[i], "");
                    if (grouper_data.Count > 0)
                    {
                        BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
                        BRANCH_RANK = grouper_data[0]["branch_rank"].ToString();
                        loc = intervLocation[i];
                    }
                }
                
                // When neither lookup finds a row, BRANCH_RANK keeps an earlier intervention's
                // value, which is never below low_rank, so the current one cannot win. While
                // BRANCH_RANK is still null or not numeric, int.Parse throws and the empty catch
                // skips the intervention.
                try
                {
                    if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                    {
                        low_rank = BRANCH_RANK;
                        low_branch = BRANCH_CODE;
                        low_intervention = intervCodes[i];
                        low_status = "";
                        low_location = loc;
                        low_extent = "";
                    }
            
                }
                catch
                {
                  
                }
            }
        }
        /// <summary>
        /// Final lookup of the MAC and CACS code from year, logic type, partition, branch and the
        /// four split values. On a miss, the return code becomes "59" and CACS_CODE keeps the
        /// "Z999" set by UC9 or UC27.
        /// </summary>
        private void UC18()
        {
            DataView grouper_data = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE, split1, split2, split3, split4);

            if (grouper_data.Count > 0)
            {
                MAC_CODE = grouper_data[0]["mac_code"].ToString();
                CACS_CODE = grouper_data[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;

            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }
        
        /// <summary>
        /// Loads the branch's split definitions through UC27 and tests each split in turn. Split
        /// index i maps to split1..split4, and an index past the fourth uses an empty split code. A
        /// split code with no definition row sets return code "61" and stops, leaving the remaining
        /// splits at "000".
        /// </summary>
        private void UC21()
        {
            UC27();
            if (NUMBER_OF_SPLITS > 0)
            {
                for (int i = 0; i < NUMBER_OF_SPLITS; i++)
                {
                    string SplitCode, SplitType;
                    switch (i)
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
                        default:
                            SplitCode = "";
                            break;
                    }

                    DataView grouper_data = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, SplitCode);
                    if (grouper_data.Count > 0)
                    {
                        SplitType = grouper_data[0]["cacs_split_type_code"].ToString();
                        UC26(SplitCode, SplitType, i);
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
        /// Only splits of type "I" are evaluated. The split value is set to its own code when at
        /// least one intervention that passes UC13's skip rules has a row for it. For other types,
        /// or with no match, the split stays "000".
        /// </summary>
        private void UC26(string SplitCode, string SplitType, int SplitNumber)
        {
            DataView grouper_data; 
            if (SplitType == "I")
            {
                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if (intervCodes[i].Trim() == "")
                    {
                        continue;
                    }
                    
                    if (intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                    {
                        continue;
                    }

                    grouper_data = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[i], "", "", "");
                    if (grouper_data.Count > 0)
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
            }
        }
        /// <summary>
        /// Reads number_of_splits and the four split codes for the current logic type, partition
        /// and branch. With no row it sets return code "60", resets the MAC and CACS code to "ZZ"
        /// and "Z999", and sets zero splits, so UC21 tests none. UC18 still runs afterwards and can
        /// still find a group.
        /// </summary>
        private void UC27()
        {
            DataView grouper_data = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);
            if (grouper_data.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(grouper_data[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = grouper_data[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = grouper_data[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = grouper_data[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = grouper_data[0]["cacs_split4_code"].ToString();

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
        /// Program-based assignment under logic type 6, keyed on ProgramCode. No row gives return
        /// code "62" and branch "999".
        /// </summary>
        private void UC41()
        {
            LOGIC_TYPE_CODE = "6";
            DataView grouper_data = grouperDataAccess.CACS_Reahb_Program_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, grouperDataHolding.ProgramCode);
            if (grouper_data.Count > 0)
            {
                BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "62";
                BRANCH_CODE = "999";
            }
        }

        /// <summary>
        /// ED assignment under logic type 4. Dispositions "06", "07" and "08" go to partition "A".
        /// Otherwise, the lowest-ranked eligible intervention from UC13 puts the record in
        /// partition "I", and with none it goes to "D". UC12 runs only for "A" and "D", so
        /// partition "I" keeps the intervention's branch.
        /// </summary>
        private void UC43()
        {
            LOGIC_TYPE_CODE = "4";
            
            if ((grouperDataHolding.DischargeDisp == "06") || (grouperDataHolding.DischargeDisp == "07") || (grouperDataHolding.DischargeDisp == "08"))
            {
                CACS_PARTITION_CODE = "A";
            }
            else
            {
                if (number_of_intervention > 0)
                {
                    UC13();
                    
                    if (int.Parse(low_rank) < 999)
                    {
                        CACS_PARTITION_CODE = "I";
                        CACS_INTERV_CODE = low_intervention;
                        BRANCH_CODE = low_branch;
                        BRANCH_RANK = low_rank;
                    }
                    else
                    {
                        CACS_PARTITION_CODE = "D";
                    }
                }
                else
                {
                    CACS_PARTITION_CODE = "D";
                }
            }
            if (CACS_PARTITION_CODE == "D" || CACS_PARTITION_CODE == "A")
                UC12();            
        }
        /// <summary>
        /// Handles ambulatory care type "80" under logic type 3 by picking the lowest branch_rank
        /// among eligible interventions. It uses the same skips as UC13 but trims the status and
        /// OOH values first. bt starts at 999, so only ranks below 999 count and the first of equal
        /// ranks wins. With none, the record gets partition "D", branch "998", an empty rank and
        /// return code "58".
        /// </summary>
        private void UC44()
        {
            int bt = 999;
            string ic = "";
            string ci = "";
            LOGIC_TYPE_CODE = "3";
            
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() != "")
                {
                    if (intervStatus[i].Trim().ToUpper() != "A")

                    {
                        if (intervOOH[i].Trim().ToUpper() != "Y")
                        {
                            DataView grouper_data = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");

                            if (grouper_data.Count > 0)
                            {
                                BRANCH_CODE = grouper_data[0]["branch_code"].ToString();
                                BRANCH_RANK = grouper_data[0]["branch_rank"].ToString();
                                if (int.Parse(BRANCH_RANK) < bt)
                                {
                                    bt = int.Parse(BRANCH_RANK);
                                    ic = BRANCH_CODE;
                                    ci = intervCodes[i];
                                }
                            }
                        }
                    }
                }
                
            }
            if (bt < 999)
            {
                CACS_PARTITION_CODE = "I";
                CACS_INTERV_CODE = ci;
                BRANCH_CODE = ic;
                BRANCH_RANK = bt.ToString();
            }
            else
            {
                CACS_PARTITION_CODE = "D";
                BRANCH_CODE = "998";
                BRANCH_RANK = "";
                CACS_RETURN_CODE = "58";
            }
        }
        /// <summary>
        /// Derives an age in years and looks up the age category with unit "Y". AgeCode "U" skips
        /// the lookup and gives category "R" with return code "34". "D" counts as 0 years, and "M"
        /// counts as 1 year above 11 months and 0 otherwise (14 gives "1", 11 gives "0"). Any other
        /// code uses AgeUnits as years. The derived AgeInYears is written back to the holding
        /// object. No row gives category "9" and return code "33".
        /// </summary>
        private void UC29()
        {
            
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            if (grouperDataHolding.AgeCode == "U")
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
                else
                    if (grouperDataHolding.AgeCode == "M")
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
                
                DataView grouper_data = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
                if (grouper_data.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = grouper_data[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "9";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }
        /// <summary>
        /// Groups interventions into distinct categories with counts. It leaves the arrays empty
        /// and the total 0 for logic types 2 and below, for records without interventions and for
        /// CACS code "Z999". Status "A" interventions are counted here; only blank slots and OOH
        /// "Y" are skipped, and interventions without a category row are ignored.
        /// </summary>
        private void UC30()
        {
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;
            if ((int.Parse(LOGIC_TYPE_CODE) <= 2) || (number_of_intervention == 0))
            {
                return;
            }
            if (CACS_CODE == "Z999")
            {
                return;
            }
            
            DataView grouper_data;

            string tech;

            // ctr is one more than the number of categories stored so far. The inner loop either
            // finds the category among the stored ones or appends it at slot ctr-1. Example:
            // categories X, Y, X give codes [X, Y], counts [2, 1], ctr 3 and a total of 2.
            int ctr = 1;
            for (int a = 0; a < intervCodes.Length; a++)
            {
                inv_tech_category_count[a] = 0;
                CACS_INV_TECH_CATEGORY_CODE[a] = "";
            }
        
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "")
                {
                    continue;
                }
              
                if (intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }
                grouper_data = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear, intervCodes[i], "", "", "");
                if (grouper_data.Count > 0)
                { 
                    tech = grouper_data[0]["cacs_inv_tech_category_code"].ToString();
                    for (int j = 0; j < ctr; j++)
                    {
                        if (CACS_INV_TECH_CATEGORY_CODE[j] == tech)     //existing tech category
                        {
                            inv_tech_category_count[j]++;
                            break;
                          
                        }
                        if (ctr == (j + 1))     //new tech category
                        {
                            CACS_INV_TECH_CATEGORY_CODE[ctr-1] = tech;
                            inv_tech_category_count[j] = 1;
                            ctr++;
                            break;
                        }
                    }
                }

            }
            if (ctr > 0)
                CACS_INV_TECH_TOTAL_CNT = ctr-1;
        }
        /// <summary>
        /// Picks the lowest numeric anaesthetic category over the non-blank anaesthetic entries,
        /// starting from 8, and keeps the entry that produced it as the tech code. For example,
        /// entries giving categories 5 and 3 yield 3. Entries must parse as integers. The default
        /// "8" stays when there are no entries, the logic type is 2 or below, or the code is
        /// "Z999".
        /// </summary>
        private void UC42()
        {
            DataView grouper_data;
            int cacs_anaesthetic_code = 8;
            int cacs_anaesthetic_tech_code = 8;
            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8";
            CACS_ANAESTHETIC_TECH_CODE = "8";

            if (number_of_anaesthetic == 0)
            {
                return;
            }
            if (int.Parse(LOGIC_TYPE_CODE) <= 2)
            {
                return;
            }

            if (CACS_CODE == "Z999")
            {
                return;
            }
            
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (intervAnest[i].Trim() == "")
                {
                    continue;
                }
                grouper_data = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[i]);                
                if (grouper_data.Count > 0)
                {
                    CACS_ANAESTHETIC_CODE = grouper_data[0]["cacs_anaesthetic_code"].ToString();
                    if (int.Parse(CACS_ANAESTHETIC_CODE) < cacs_anaesthetic_code)
                    {
                        cacs_anaesthetic_code = int.Parse(CACS_ANAESTHETIC_CODE);
                        cacs_anaesthetic_tech_code = int.Parse(intervAnest[i]);
                    }
                }
                else
                {
                    // An entry with no row sets return code "87" and stops the scan. The
                    // assignment after the loop then uses the lowest category found before that
                    // entry, or 8.
                    CACS_ANAESTHETIC_RETURN_CODE = "87";
                    CACS_ANAESTHETIC_CODE = "8";
                    break;
                }
                
            }
            CACS_ANAESTHETIC_CODE = cacs_anaesthetic_code.ToString();
            CACS_ANAESTHETIC_TECH_CODE = cacs_anaesthetic_tech_code.ToString();
        }
        /// <summary>
        /// Computes the weight: the base value for the CACS code, age category and anaesthetic
        /// category, plus per-category (UC49) and interaction (UC37) factors when there are
        /// categories. The result is rounded to four places and never falls below the base. Base
        /// 0.5 with factors summing to +0.2 gives 0.7, while factors summing to -0.1 give 0.5. No
        /// base row gives return code "88" and weight 0.
        /// </summary>
        private void UC36()
        {
            DataView grouper_data;
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;
            grouper_data = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (grouper_data.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(grouper_data[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC49();
                    UC37();
                    // UC40 zeroes CACS_RIW when no interaction block exists, so that case also
                    // falls back to the base.
                    if (CACS_RIW > CACS_Base_RIW)
                    {
                        CACS_RIW = grouperDataAccess.ROUND(CACS_RIW, 4);
                    }
                    else
                    {
                        CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                    }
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
            }
        }
        /// <summary>
        /// Interaction factors apply only with two or more categories, and block 1 names the
        /// variables that pair up.
        /// </summary>
        private void UC37()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC40();
                UC38();
            }
        }
        /// <summary>
        /// For each pair of stored categories, ordered so the smaller number comes first, adds the
        /// block-1 interaction factor for the CACS code and sets return code "85" on any hit. For
        /// example, codes "07" and "03" are looked up as "03", "07". Pairs without a row add
        /// nothing, and codes must parse as integers.
        /// </summary>
        private void UC38()
        {
            if ((Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") && (Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"))
            {
                DataView grouper_data;
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        string iffirst, ifsecond;
                        iffirst = CACS_INV_TECH_CATEGORY_CODE[i];
                        ifsecond = CACS_INV_TECH_CATEGORY_CODE[j];
                        if (int.Parse(iffirst) > int.Parse(ifsecond))
                        {
                            iffirst = CACS_INV_TECH_CATEGORY_CODE[j];
                            ifsecond = CACS_INV_TECH_CATEGORY_CODE[i];
                        }
                        grouper_data = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), CACS_CODE, iffirst, ifsecond, "ZZ");
                        if (grouper_data.Count > 0)
                        {
                            CACS_RIW = CACS_RIW + decimal.Parse(grouper_data[0]["cacs_interaction_riw_factor"].ToString());
                            CACS_RIW_RETURN_CODE = "85";
                       
                        }
                        
                    }
                }
            }
        }
        /// <summary>
        /// Loads the variable names of the interaction block. With no row it sets return code "86",
        /// zeroes CACS_RIW and sets Variable1 and Variable2 to "ZZ", so the interaction loop is
        /// skipped.
        /// </summary>
        private void UC40()
        {
            DataView grouper_data = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (grouper_data.Count > 0)
            {
                Variable1 = grouper_data[0]["variable1"].ToString();
                Variable2 = grouper_data[0]["variable2"].ToString();
                Variable3 = grouper_data[0]["variable3"].ToString();
            }
            else
            {
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
                Variable1 = "ZZ";
                Variable2 = "ZZ";
            }
        }
        /// <summary>
        /// Adds one factor per category, keyed on CACS code, category and count, with counts above
        /// 2 lowered to 2 first (three interventions in a category are looked up as 2). The cap is
        /// written into inv_tech_category_count, so the published counts and the HBAM pass see
        /// capped values. A missing row adds nothing.
        /// </summary>
        private void UC49()
        {
            DataView grouper_data;
            decimal cacs_inv_tech_riw;
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
      
                grouper_data = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear, CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], inv_tech_category_count[i].ToString());
                if (grouper_data.Count > 0)
                {
                    cacs_inv_tech_riw = decimal.Parse(grouper_data[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW = CACS_RIW + cacs_inv_tech_riw;
                }
            }
        }


         #region "HBAM"
        /// <summary>
        /// Same pricing as UC36, applied to PROV_CACS_RIW against the HBAM tables: base plus
        /// category and interaction factors, rounded to four places and not below the base. No base
        /// row gives return code "84" and weight 0.
        /// </summary>
        private void UC36_HBAM()
        {

            
            PROV_CACS_RIW_RETURN_CODE = "00";
            PROV_CACS_RIW = 0;
            decimal ProvCACSBaseRIW;
            DataView grouper_data = grouperDataAccess.HBAM_CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (grouper_data.Count > 0)
            {
                ProvCACSBaseRIW = decimal.Parse(grouper_data[0]["PROV_CACS_BASE_RIW"].ToString());
                PROV_CACS_RIW = ProvCACSBaseRIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {

                    // When UC36 already capped the counts, the cap in UC49_HBAM changes nothing.
                    // It matters when UC36 found no base row and so never ran UC49.
                    UC49_HBAM();
                    UC37_HBAM();
                    if (PROV_CACS_RIW > ProvCACSBaseRIW)
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_RIW, 4);
                    }
                    else
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(ProvCACSBaseRIW, 4);
                    }
                }
                else
                {
                    PROV_CACS_RIW = grouperDataAccess.ROUND(ProvCACSBaseRIW, 4);

                }
            }
            else
            {
                PROV_CACS_RIW_RETURN_CODE = "84";
                PROV_CACS_RIW = 0;

            }
        }
        /// <summary>
        /// Reuses Variable1 and Variable2 loaded by UC40 during the national pass. If that pass
        /// never ran UC40, the block is loaded here, keeping the national weight and return code.
        /// </summary>
        private void UC37_HBAM()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                // Block 1 is the block UC37 uses, so reused variables describe the same pairing.
                BLOCK_NUM = 1;
                if (Variable1 == null)
                {
                    decimal hold_riw = CACS_RIW;
                    string hold_return_code = CACS_RIW_RETURN_CODE;
                    UC40();
                    CACS_RIW = hold_riw;
                    CACS_RIW_RETURN_CODE = hold_return_code;
                }
                UC38_HBAM();

            }
        }
        /// <summary>
        /// Mirror of UC38 that reads prov_cacs_interaction_factor from the HBAM interaction table,
        /// adds it to PROV_CACS_RIW and sets return code "83" on any hit.
        /// </summary>
        private void UC38_HBAM()
        {
            if ((Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") && (Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"))
            {

                DataView grouper_data;
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        string iffirst, ifsecond;
                        iffirst = CACS_INV_TECH_CATEGORY_CODE[i];
                        ifsecond = CACS_INV_TECH_CATEGORY_CODE[j];
                        if (int.Parse(iffirst) > int.Parse(ifsecond))
                        {
                            iffirst = CACS_INV_TECH_CATEGORY_CODE[j];
                            ifsecond = CACS_INV_TECH_CATEGORY_CODE[i];
                        }
                        grouper_data = grouperDataAccess.HBAM_CACS_Interaction_RIW(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), CACS_CODE, iffirst, ifsecond, "ZZ");
                        if (grouper_data.Count > 0)
                        {
                            PROV_CACS_RIW = PROV_CACS_RIW + decimal.Parse(grouper_data[0]["prov_cacs_interaction_factor"].ToString());
                            PROV_CACS_RIW_RETURN_CODE = "83";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of UC49 that looks up each category's factor in the HBAM table and adds it to
        /// PROV_CACS_RIW, capping counts at 2 the same way.
        /// </summary>
        private void UC49_HBAM()
        {
            DataView grouper_data;
            decimal ProvCACSInvTechRIW;
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
              
                 grouper_data = grouperDataAccess.HBAM_CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], inv_tech_category_count[i].ToString());
                if (grouper_data.Count > 0)
                {
                    ProvCACSInvTechRIW = decimal.Parse(grouper_data[0]["prov_cacs_inv_tech_riw_factor"].ToString());
                    PROV_CACS_RIW = PROV_CACS_RIW + ProvCACSInvTechRIW;
                }
            }
        }
        #endregion
    }
}
