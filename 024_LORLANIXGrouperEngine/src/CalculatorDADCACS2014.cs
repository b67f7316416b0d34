/*
 * Works out an ambulatory case code, a MAC code, age, anaesthetic and intervention-category
 * attributes and a weight for one record. It reads its inputs from a GlobalDataHolding and looks
 * up year-specific tables through MainDataAccess. The constructor does all the work: it copies and
 * cleans the input arrays, runs UC73, then writes every result back with SaveCACSValues. The
 * stages share state only through the class fields, so their order matters. UC75 picks a logic
 * type, partition, branch and splits and looks up the code. UC65, UC66 and UC67 then derive
 * attributes from that code. UC68 turns the code and attributes into a weight. IsExit stops the
 * chain at any stage, and the save step still runs.
 */
using System;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Only the constructor is public, so callers read the results from the GlobalDataHolding they
    /// pass in, not from this object.
    /// </summary>
    class CalculatorDADCACS2014
    {
        LORLANIX.GrouperEngine.DataAccess.MainDataAccess grouperDataAccess;
        LORLANIX.GrouperEngine.Interface.GlobalDataHolding grouperDataHolding;

        /// <summary>
        /// The intervention attribute arrays line up with intervCodes by index. After
        /// InitilizeCalculation, none of the entries up to intervCodes.Length is null, so later
        /// Trim and ToUpper calls need no null checks.
        /// </summary>
        string[] diagCodes;
        string[] intervCodes;
        string[] intervExtent;
        string[] intervStatus;
        string[] intervLocation;
        string[] intervAnest;
        string[] intervOOH;
       
        /// <summary>
        /// Holds the best intervention candidate found by UC78, meaning the one with the lowest
        /// numeric rank. A rank of "999" means no intervention matched, and UC75 then falls back to
        /// the diagnosis route.
        /// </summary>
        string low_rank;
        string low_branch;
        string low_intervention;
        string low_status;
        string low_extent;
        string low_location;
        /// <summary>
        /// UC76 seeds this with "Z999". While it still holds that value, UC66 and UC67 return
        /// before doing any lookups.
        /// </summary>
        string CACS_CODE;
        string LOGIC_TYPE_CODE;
        string CACS_PARTITION_CODE;
        /// <summary>
        /// Status of the assignment. A "54" set by UC77 survives the reset in UC76. Later stages
        /// overwrite it with "55", "59", "60" or "61" when a lookup fails.
        /// </summary>
        string CACS_RETURN_CODE;
        string MAC_CODE;
        string BRANCH_CODE;
        string BRANCH_RANK;
        int    number_of_intervention;
        int    number_of_anaesthetic;
        /// <summary>
        /// These are the split codes that matched, one per slot. "000" means the slot's split did
        /// not match. All four go into the final CACS_Logic lookup in UC83.
        /// </summary>
        string split1;
        string split2;
        string split3;
        string split4;
        int    NUMBER_OF_SPLITS;
        string CACS_INTERV_CODE;
        string CACS_STATUS_ATTRIBUTE_CODE;
        string CACS_LOCATION_ATTRIBUTE_CODE;
        string CACS_EXTENT_ATTRIBUTE_CODE;
        string CLASSIFICATION_CODE;

        //Variables

        string CACS_AGE_CATEGORY_RETURN_CODE;
        string CACS_AGE_CATEGORY_CODE;
        string CACS_INV_TECH_TECH_RETURN_CODE;
        int    CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Distinct category codes and their counts share the same index. UC66 fills only the first
        /// CACS_INV_TECH_TOTAL_CNT slots and leaves the rest blank.
        /// </summary>
        string[] CACS_INV_TECH_CATEGORY_CODE;
        int[] inv_tech_category_count;
        string CACS_ANAESTHETIC_RETURN_CODE;
        string CACS_ANAESTHETIC_CODE;
        string CACS_ANAESTHETIC_TECH_CODE;
        string CACS_RIW_RETURN_CODE;
        decimal CACS_RIW;
        /// <summary>
        /// The base weight from UC68. It also serves as the floor for the adjusted weight, and it
        /// stays 0 when no base row was found.
        /// </summary>
        decimal CACS_Base_RIW= 0;  // base riw for cacs value
        string CACS_LOGIC_TYPE_CODE="";
        string CACS_BRANCH_CODE="";
        string CACS_SPLIT1_CODE="";
        string CACS_SPLIT2_CODE="";
        string CACS_SPLIT3_CODE="";
        string CACS_SPLIT4_CODE="";
        /// <summary>
        /// Block number for the interaction lookups. UC70 sets it to 1 before loading the block in
        /// UC71.
        /// </summary>
        int    BLOCK_NUM= new int();
        /// <summary>
        /// Either "06" or "01". UC74 matches visit-disposition splits against this value.
        /// </summary>
        string VISIT_DISPOSITION;
        /// <summary>
        /// UC71 loads these from the interaction block. UC72 reads only Variable1 and Variable2.
        /// </summary>
        string Variable1;
        string Variable2;
        string Variable3;

        /// <summary>
        /// Once set, every later stage in UC73 and UC70 is skipped.
        /// </summary>
        bool IsExit = false;

        /// <summary>
        /// InitilizeCalculation must run first, because every stage indexes the copied arrays.
        /// SaveCACSValues runs even when IsExit stopped the chain early. In that case fields that
        /// were never set are written as they are, for example a null CACS_CODE, which gives an
        /// empty ACW value.
        /// </summary>
        public CalculatorDADCACS2014(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1) {

            grouperDataHolding = dh1;
            grouperDataAccess = da1;
           
            InitilizeCalculation();
            UC73();
            SaveCACSValues();
        }

        /// <summary>
        /// The six intervention arrays are walked with intervCodes.Length, so each one must be at
        /// least that long or this throws.
        /// </summary>
        private void InitilizeCalculation() {
            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes = grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;

            for (int i = 0; i < diagCodes.Length; i++) {
                if (diagCodes[i] == null) diagCodes[i] = "";
            }

            for (int i = 0; i < intervCodes.Length; i++) {
                if (intervCodes[i] == null) intervCodes[i] = ""; 
                if (intervExtent[i] == null) intervExtent[i] = ""; 
                if (intervLocation[i] == null) intervLocation[i] = ""; 
                if (intervStatus[i] == null) intervStatus[i] = "";
                if (intervAnest[i] == null) intervAnest[i] = ""; 
                if (intervOOH[i] == null) intervOOH[i] = ""; 
            }

            // Sized by the number of interventions, since each intervention can add at most one
            // distinct category.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
        }

        /// <summary>
        /// UC75 must run first, because UC65 to UC68 read the logic type, code and counts that it
        /// sets. UC68 needs the category counts from UC66 and the anaesthetic code from UC67.
        /// </summary>
        private void UC73()
        {
            UC75();

            if(!IsExit) UC65();

            if(!IsExit) UC66();

            if(!IsExit) UC67();

            if (!IsExit) UC68();
        }

        private void SaveCACSValues()
        {
            // Any exception here is swallowed. Properties assigned before the failure keep their
            // new values, and those after it are not written.
            try
            {
                // An empty or null code gives an empty ACW string.
                if (String.IsNullOrEmpty(CACS_CODE))
                    grouperDataHolding.ACWValue = "";
                else
                {
                    // A negative weight is written as zero.
                    if (CACS_RIW < 0)
                    {
                        CACS_RIW = 0;
                    }
                    // The weight is formatted with four decimals in the current culture, then
                    // padded with leading zeros to nine characters. For example, 1.2345 becomes
                    // "1.2345" and then "0001.2345".
                    grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();

                }


                grouperDataHolding.CACSValue = CACS_CODE;

                /* Finding CACS Description */
                grouperDataHolding.CACSDescription = GetCACSDescription();
                grouperDataHolding.MACValue = MAC_CODE;
                grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
                grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();
                
                // This writes the intervention-used properties. It relies on CACS_INTERV_CODE,
                // which is set only on the intervention partition route of UC75.
                DoInterventionToCode();
                grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
                grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;
                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;

                // If UC69 ran, the counts written here are already capped at 2.
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

                grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
                grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

                // This is written even when no base row was found, in which case it is "0".
                grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();

            }

            catch
            {
 
            }
        }

        /// <summary>
        /// Sorts the category codes in string order and swaps each count along with its code, so
        /// code and count stay paired by index.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            try
            {
                string temp1;
                int temp2;
                // Looks at most at the first ten slots. Blank slots at position i are skipped.
                for (int i = 0; i < 10; i++)
                {
                    if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i])) { continue; }
                    if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0) { continue; }

                    for (int j = i + 1; j < 10; j++)
                    {
                        if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i])) break; ;
                        // Filled slots form a prefix, so the first blank slot at j ends the inner
                        // scan.
                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0) break; ;

                        // Uses String.CompareTo, which compares strings rather than numbers. For
                        // example, slots "03"(2) and "01"(1) end up as "01"(1) and "03"(2).
                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            temp1 = CACS_INV_TECH_CATEGORY_CODE[i];
                            temp2 = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = temp1;
                            inv_tech_category_count[j] = temp2;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes two forms of the chosen intervention. One is the raw code in the _CIHI property.
        /// The other is a code looked up through FindIntervention10, with "0" when there is none.
        /// </summary>
        private void DoInterventionToCode() {
            if (!String.IsNullOrEmpty(CACS_INTERV_CODE)) {
                // When Is30 is set, no lookup is made and the used code is always "0".
                if (!grouperDataHolding.Is30) {
                    System.Data.DataView dv = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (dv.Count > 0) {
                        grouperDataHolding.CACSInterventionUsed = dv[0]["Code"].ToString();
                    } else {
                        grouperDataHolding.CACSInterventionUsed = "0";
                    }
                } else {
                    grouperDataHolding.CACSInterventionUsed = "0";
                }
                grouperDataHolding.CACSInterventionUsed_CIHI = CACS_INTERV_CODE;
            } else {
                grouperDataHolding.CACSInterventionUsed = "0";
                grouperDataHolding.CACSInterventionUsed_CIHI = "";
            }
        }

        /// <summary>
        /// Returns the long description from the first row for the grouper year and code, or ""
        /// when no row is found.
        /// </summary>
        private string GetCACSDescription()
        {
            string sReturnValue = "";
            System.Data.DataView dv = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);
            if (dv.Count > 0)
            {
                sReturnValue = dv[0]["cacs_long_e_desc"].ToString();
            }

            return sReturnValue;
        }




        /// <summary>
        /// Chooses how the record is grouped. It checks eligibility, resets the working fields,
        /// tries the intervention route and falls back to the diagnosis route, applies splits, and
        /// ends with the code lookup.
        /// </summary>
        private void UC75()
        {
            // Any type other than "A" or "1" stops here before UC76 runs, so every result field
            // stays unset.
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
                return;
            }

            // Set before UC77, so the only non-zero status that UC76 keeps is the "54" from UC77.
            CACS_RETURN_CODE = "00";

            if (grouperDataHolding.InstType == "1")
                UC77();
            else
            {
                // For type "A", a discharge disposition of "01" maps to visit disposition "06".
                // Every other value, including empty, maps to "01".
                if (grouperDataHolding.DischargeDisp == "01")
                    VISIT_DISPOSITION = "06";
                else
                    VISIT_DISPOSITION = "01";
            }

            if (IsExit) return;

            UC76();

            // UC76 has just set LOGIC_TYPE_CODE to "7", so this test passes. UC78 or UC79 then
            // sets it to "5" or "7".
            if (int.Parse(LOGIC_TYPE_CODE) >= 4)
            {
                if (this.number_of_intervention > 0)
                {
                    UC78();
                    // A rank still at "999" means no eligible intervention produced a rank, so the
                    // diagnosis route is used.
                    if (low_rank == "999")
                        UC79();
                    else
                    {
                        // On the intervention partition, LOGIC_TYPE_CODE stays "5" as UC78 left
                        // it. The branch and location come from the lowest-ranked intervention.
                        CACS_PARTITION_CODE   = "I";
                        CACS_INTERV_CODE      = low_intervention;
                        BRANCH_CODE           = low_branch;
                        BRANCH_RANK           = low_rank;
                        CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                    }
                }
                else
                {
                    // uc79
                    UC79();
                }
                // UC80 loads the split definitions for the chosen logic type, partition and
                // branch, then fills split1 to split4.
                UC80();
            }
            // uc83
            UC83();
        }

        // done
        private void UC76()
        {
            // Resets all working fields to their no-result defaults and counts the non-blank
            // intervention and anaesthetic entries for later stages.
            int a;
            a = 0;
            low_rank                     = "999";
            low_branch                   = "999";
            low_intervention             = "";
            low_status                   = "";
            low_extent                   = "";
            low_location                 = "";
            CACS_CODE                    = "Z999";
            LOGIC_TYPE_CODE              = "7";
            CACS_PARTITION_CODE          = "D";
            // Keeps the "54" from UC77 and clears any other status to "00".
            if (CACS_RETURN_CODE != "54")
                CACS_RETURN_CODE         = "00";
            MAC_CODE                     = "ZZ";
            BRANCH_CODE                  = "999";
            CACS_BRANCH_CODE             = "999";
            // An entry counts only if it is non-empty after Trim. For example, { "1AB", " ", "" }
            // gives a count of 1.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "") a++;
                }
            }
            number_of_intervention       = a;
            a                            = 0;
            // "Z" entries are counted here, even though UC67 skips them when looking up codes.
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "") a++;
                }
            }
            number_of_anaesthetic        = a;
            split1                       ="000";
            split2                       = "000";
            split3                       = "000";
            split4                       = "000";
            CACS_INTERV_CODE             = "";
            CACS_STATUS_ATTRIBUTE_CODE   = "";
            CACS_LOCATION_ATTRIBUTE_CODE = "";
            CACS_EXTENT_ATTRIBUTE_CODE   = "";
            CLASSIFICATION_CODE          = "0";
        }



        // done
        private void UC79()
        {
            // Diagnosis route. It uses only the first diagnosis, looking it up first with an empty
            // gender, then again with the record's gender.
            LOGIC_TYPE_CODE = "7";
            System.Data.DataView dv =
                grouperDataAccess.CACS_Ambulatory_Diag_Assign(
                   grouperDataHolding.GrouperYear,
                   LOGIC_TYPE_CODE, 
                   CACS_PARTITION_CODE, 
                   diagCodes[0], 
                   "");

            if (dv.Count == 0)
            {
                dv = grouperDataAccess.CACS_Ambulatory_Diag_Assign(
                   grouperDataHolding.GrouperYear,
                   LOGIC_TYPE_CODE, 
                   CACS_PARTITION_CODE, 
                   diagCodes[0], 
                   grouperDataHolding.Gender);

            }
            // When neither lookup matches, the status becomes "55" and the branch stays "999", so
            // UC81 and UC83 search with that branch.
            if (dv.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
                BRANCH_CODE = dv[0]["branch_code"].ToString();
            // The partition is "D" on entry here and stays "D" after this route.
            CACS_PARTITION_CODE = "D";

        }

        // done
        private void UC80()
        {
            // UC81 sets NUMBER_OF_SPLITS. It is 0 when no branch logic row exists, and then no
            // split is evaluated.
            UC81();

            // done
            if (this.NUMBER_OF_SPLITS > 0)
            {
                string wsplit_code;
                string wsplit_type;
                System.Data.DataView dv;
                // Slots are processed in order, from 0 to 3. A count above four gives later slots
                // an empty split code.
                for (int i = 0; i < NUMBER_OF_SPLITS; i++)
                {
                    switch (i)
                    {
                        case 0: wsplit_code = CACS_SPLIT1_CODE; break;
                        case 1: wsplit_code = CACS_SPLIT2_CODE; break;
                        case 2: wsplit_code = CACS_SPLIT3_CODE; break;
                        case 3: wsplit_code = CACS_SPLIT4_CODE; break;
                        default: wsplit_code = ""; break;
                    }
                    dv = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear,wsplit_code);
                    if (dv.Count > 0)
                    {
                        wsplit_type = dv[0]["cacs_split_type_code"].ToString();
                        // Type "I" checks interventions and type "V" checks the visit disposition.
                        // Any other type, or a missing split row, sets status "61" and stops, so
                        // the remaining slots stay "000".
                        if (wsplit_type == "I") // split type  intervention
                        {
                            UC82(wsplit_code, wsplit_type,i);
                        }
                        else if (wsplit_type == "V") // split type  visit disposition
                        {
                            UC74(wsplit_code, wsplit_type, i);
                        }
                        else
                        {
                            // Found an invalid CACS_SPLIT_TYPE_CODE
                            CACS_RETURN_CODE = "61";
                            return;
                        }
                    }
                    else
                    {
                        // no record in cacs_split
                        CACS_RETURN_CODE = "61";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same filters as UC78: blank entries, status "A" and intervOOH "Y" are skipped.
        /// Only the first eligible intervention that matches fills the slot. If none matches, the
        /// slot keeps "000".
        /// </summary>
        private void UC82(string SplitCode, string SplitType, int SplitNumber)
        {
            if (SplitType == "I")
            {
                System.Data.DataView dv;
                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y") continue;
                    dv = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear,SplitCode, intervCodes[i], "", "", "");

                    if (dv.Count > 0)
                    {
                        switch (SplitNumber)
                        {
                            case 0: split1 = SplitCode; break;
                            case 1: split2 = SplitCode; break;
                            case 2: split3 = SplitCode; break;
                            case 3: split4 = SplitCode; break;
                        }
                        // The search stops at the first eligible intervention that matches
                        // this split.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the slot with the split code only when the split lists the current visit
        /// disposition.
        /// </summary>
        private void UC74(string SplitCode, string SplitType, int SplitNumber)
        {
            System.Data.DataView dv = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear,SplitCode, VISIT_DISPOSITION);

            if (dv.Count > 0)
            {
                switch (SplitNumber)
                {
                    case 0: split1 = SplitCode; break;
                    case 1: split2 = SplitCode; break;
                    case 2: split3 = SplitCode; break;
                    case 3: split4 = SplitCode; break;
                }
            }
        }



        // done
        private void UC81()
        {
            // The split count is parsed from the row and will throw if the field is not an
            // integer. With no row, the status becomes "60", there are no splits, and UC83 still
            // runs afterwards with all splits at "000".
            System.Data.DataView dv = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE,CACS_PARTITION_CODE, BRANCH_CODE);


            if (dv.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(dv[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = dv[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = dv[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = dv[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = dv[0]["cacs_split4_code"].ToString();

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
        /// Eligibility checks for type "1". Each failed check sets IsExit and returns. A check
        /// whose value cannot be parsed throws, and the catch lets the case go on to the next
        /// check.
        /// </summary>
        private void UC77()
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

            try
            {
                if (int.Parse(grouperDataHolding.LengthOfStay) > 3)
                {
                    IsExit = true;
                    return;
                }
            }
            catch 
            {
            }
            // This is a substring test, so a level of "3" matches "|2|3|4|" and ends the case.
            if (("|2|3|4|").Contains(grouperDataHolding.Comorbidity_Level))
            {
                IsExit = true;
                return;
            }

            // A first diagnosis starting with O whose sixth character is 1 or 2, or one starting
            // with Z37, ends the case. A code too short for these Substring calls throws, and the
            // catch lets the case continue.
            try
            {
                // OBSTETRIC diagnoses and deliveries
                if ((diagCodes[0].Substring(0, 1).ToUpper() == "O" && (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2"))
                    || (diagCodes[0].Substring(0, 3).ToUpper() == "Z37"))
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
                // A CMG value above 989 ends the case.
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
                // The case ends if the length of stay exceeds AcuteLOS. For example, 3 minus 2
                // gives 1, which is greater than 0, so the case exits.
                if (int.Parse(grouperDataHolding.LengthOfStay) - int.Parse(grouperDataHolding.AcuteLOS) > 0)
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
                // Discharge disposition codes above 5 end the case.
                if (int.Parse(grouperDataHolding.DischargeDisp) > 5)
                {
                    IsExit = true;
                    return;
                }
            }
            catch 
            {
            }

            if (grouperDataHolding.TransferFrom == "1")
            {
                IsExit = true;
                return;
            }

            if (grouperDataHolding.TransferTo == "1")
            {
                IsExit = true;
                return;
            }

            // The first intervention entry must be non-blank and must not carry intervOOH "Y".
            if (intervCodes[0].Trim() == "")
            {
                IsExit = true;
                return;
            }

            if (intervOOH[0].Trim() == "Y")
            {
                IsExit = true;
                return;
            }

            // Passing every check marks the case with "54" and a visit disposition of "01". UC75
            // skips its own disposition mapping for type "1".
            CACS_RETURN_CODE = "54";
            VISIT_DISPOSITION = "01";

        }

        // done
        private void UC83()
        {
            // Final lookup using the logic type, partition, branch and all four split slots. With
            // no row, the status becomes "59", and the MAC and code keep the defaults "ZZ" and
            // "Z999" from UC76 or UC81.
            System.Data.DataView dv = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE,CACS_PARTITION_CODE, BRANCH_CODE, split1, split2, split3, split4);
            if (dv.Count > 0)
            {
                MAC_CODE = dv[0]["mac_code"].ToString();
                CACS_CODE = dv[0]["cacs_code"].ToString();
                // Records the logic type and branch that produced the accepted code.
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else CACS_RETURN_CODE = "59";
        }

        // done
        private void UC78()
        {
            // Scans every eligible intervention for a branch and keeps the one with the lowest
            // numeric rank in the low_* fields.
            string LocationAttribute = "";

            LOGIC_TYPE_CODE = "5";
            System.Data.DataView dv;
            for (int i = 0; i < intervCodes.Length; i++)
            {
                // Blank entries, entries with status "A" and entries with intervOOH "Y" do not
                // take part.
                if (intervCodes[i].Trim() == "" 
                    || intervStatus[i].ToUpper() == "A" 
                    || intervOOH[i].ToUpper() == "Y" ) continue;

                dv = grouperDataAccess.CACS_Ambulatory_Interv_Assign(
                    grouperDataHolding.GrouperYear, 
                    LOGIC_TYPE_CODE, 
                    intervCodes[i], "", "", "");
                // A match on the code alone is preferred. The location is only tried when the code
                // alone finds no row, and a location match also records the location attribute.
                if (dv.Count > 0)
                {
                    // i.e. base code is found that matches intervention only
                    // the other variables are not considered in this search
                    BRANCH_CODE = dv[0]["branch_code"].ToString();
                    BRANCH_RANK = dv[0]["branch_rank"].ToString();
                    LocationAttribute = "";
                }
                else
                {
                    dv = grouperDataAccess.CACS_Ambulatory_Interv_Assign(
                        grouperDataHolding.GrouperYear, 
                        LOGIC_TYPE_CODE, 
                        intervCodes[i], "", intervLocation[i], "");

                    if (dv.Count > 0)
                    {
                        // i.e. base code is found that matches intervention & location attribute only
                        // the other variables are not considered in this search
                        BRANCH_CODE = dv[0]["branch_code"].ToString();
                        BRANCH_RANK = dv[0]["branch_rank"].ToString();
                        LocationAttribute = intervLocation[i];
                    }
                }

                try
                {
                    // Strict less-than keeps the earlier intervention when ranks tie. For example,
                    // ranks "12" then "5" move low_rank from "999" to "12" to "5". If a rank fails
                    // to parse, the catch leaves the current best unchanged.
                    if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                    {
                        low_rank = BRANCH_RANK;
                        low_branch = BRANCH_CODE;
                        low_intervention = intervCodes[i];
                        low_status = "";
                        low_location = LocationAttribute;
                        low_extent = "";
                    }
                }
                catch
                {
                }
            }
        }

        // done
        private void UC65()
        {
            // Assigns the age category. Entry codes "N" and "S", and ages under 31 days, get "G".
            // An age code of "U" gets "R" with status "34". Everything else is looked up by age in
            // years.
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            if (grouperDataHolding.EntryCode.ToUpper() == "N" || grouperDataHolding.EntryCode.ToUpper() == "S"
                || (grouperDataHolding.AgeCode == "D" && grouperDataHolding.AgeUnits < 31))
            {
                CACS_AGE_CATEGORY_CODE = "G";
            }
            else if ((grouperDataHolding.AgeCode == "U"))
            {
                CACS_AGE_CATEGORY_RETURN_CODE = "34";
                CACS_AGE_CATEGORY_CODE = "R";
            }
            else // grouperDataHolding.AgeCode = Y or M or D
            {
                // Converts to whole years. Days at 31 or more give 0, months give 1 above 11 and 0
                // otherwise, and any other age code uses AgeUnits as years. For example, "M" with
                // 14 units gives "1".
                if (grouperDataHolding.AgeCode == "D" )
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

                // AgeInYears is written back into the shared GlobalDataHolding before the lookup.
                // A missing row gives category "R" with status "33".
                System.Data.DataView dv = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
                if (dv.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = dv[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "R";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }
        
        /// <summary>
        /// Counts how many interventions fall into each distinct category. It starts from fresh
        /// arrays, so the counts from InitilizeCalculation are discarded. Afterwards it sorts the
        /// codes.
        /// </summary>
        private void UC66()
        {
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;
            
            // With logic type 2 or below, no interventions, or code "Z999", the total stays 0 and
            // UC68 uses only the base weight.
            if (int.Parse(LOGIC_TYPE_CODE) <= 2
                || number_of_intervention == 0
                || CACS_CODE == "Z999") return;

            int wpoint;
            System.Data.DataView dv;
            string WCACS_INV_TECH_CATEGORY_CODE;

            // wpoint is one past the last filled slot, so the next new category goes into slot
            // wpoint minus 1.
            wpoint = 1;
            for (int i = 0; i < intervCodes.Length; i++)
            {
                inv_tech_category_count[i] = 0;
                CACS_INV_TECH_CATEGORY_CODE[i] = "";
            }

            for (int i = 0; i < intervCodes.Length; i++)
            {
                // Unlike UC78, only blank entries and entries with intervOOH "Y" are skipped.
                // Entries with status "A" are still counted.
                if (intervCodes[i].Trim() == "" || intervOOH[i].ToUpper() == "Y") continue;

                dv = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear, intervCodes[i], "", "", "");

                if (dv.Count > 0)
                {
                    WCACS_INV_TECH_CATEGORY_CODE = dv[0]["cacs_inv_tech_category_code"].ToString();
                    // Trace for categories "03", "01", "03". The first fills slot 0 and sets
                    // wpoint to 2. The second misses slot 0 and fills slot 1, setting wpoint to 3.
                    // The third matches slot 0, whose count becomes 2.
                    for (int j = 0; j < wpoint; j++)
                    {
                        if (CACS_INV_TECH_CATEGORY_CODE[j] == WCACS_INV_TECH_CATEGORY_CODE)
                        {
                            inv_tech_category_count[j]++;
                            break;
                        }
                        else
                        {
                            if (wpoint == j + 1)
                            {
                                CACS_INV_TECH_CATEGORY_CODE[wpoint - 1] = WCACS_INV_TECH_CATEGORY_CODE;
                                inv_tech_category_count[j] = 1;
                                wpoint++;
                                break;
                            }
                        }
                    }
                }
                
            }
            if (wpoint > 0)
            {
                // Since wpoint starts at 1, the total is the number of distinct categories. In the
                // trace above, that is 2.
                CACS_INV_TECH_TOTAL_CNT = wpoint - 1;
                Sort_CACS_INV_TECH_CATEGORY();
            }
        }

        /// <summary>
        /// Picks the numerically smallest anaesthetic code among the entries and records which
        /// entry gave it. If no entry is usable, it keeps the default "8".
        /// </summary>
        private void UC67()
        {
            System.Data.DataView dv;
            
            // The minimum starts at 9 so that any mapped code from 0 to 8 replaces it.
            int wminimum_anaesthetic = 9;
            string winterv_code = "8";
            bool wfound_anaesthetic = false;

            CACS_ANAESTHETIC_RETURN_CODE   = "00";
            CACS_ANAESTHETIC_CODE          = "8";
            CACS_ANAESTHETIC_TECH_CODE     = "8";

            
            // The count includes "Z" entries. If every entry is "Z", the loop finds nothing and
            // the code stays "8".
            if (number_of_anaesthetic == 0 || int.Parse(LOGIC_TYPE_CODE)<=2 || CACS_CODE == "Z999") return;   

            /*search each anaesthethic code of Interv_array */
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (intervAnest[i].Trim() == "" || intervAnest[i].Trim() == "Z") continue;

                dv = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[i]);
                if (dv.Count > 0)
                {
                    this.CACS_ANAESTHETIC_CODE = dv[0]["cacs_anaesthetic_code"].ToString();
                    wfound_anaesthetic = true;
                    // For example, entries mapping to 3 and then 1 leave the minimum at 1, with
                    // the technique set to the second entry.
                    if(int.Parse(this.CACS_ANAESTHETIC_CODE)<wminimum_anaesthetic)
                    {
                        wminimum_anaesthetic = int.Parse(this.CACS_ANAESTHETIC_CODE);
                        winterv_code = intervAnest[i];
                    }
                }
                else
                {
                    // An entry with no mapping sets status "87" and stops the scan. The technique
                    // code still takes the best entry found before that point.
                    CACS_ANAESTHETIC_RETURN_CODE   = "87";
                    CACS_ANAESTHETIC_CODE          = "8";
                    break;
                }
            }
            if (wfound_anaesthetic && CACS_ANAESTHETIC_RETURN_CODE == "00")
                CACS_ANAESTHETIC_CODE      = wminimum_anaesthetic.ToString();
            CACS_ANAESTHETIC_TECH_CODE = winterv_code.ToString();
        }

        // done
        private void UC68()
        {
            // Looks up the base weight for the code, age category and anaesthetic code, then adds
            // category and interaction factors when there are categories.
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;

            System.Data.DataView dv = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear,CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (dv.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(dv[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;
               
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC69();
                    UC70();
                    // The adjusted weight is floored at the base. This also restores the base when
                    // UC71 has zeroed the weight.
                    if (CACS_RIW < CACS_Base_RIW) CACS_RIW = CACS_Base_RIW;
                    // Rounds to four places using the data access layer's ROUND.
                    CACS_RIW = grouperDataAccess.ROUND(CACS_RIW,4);
                }
                else
                {
                    CACS_RIW = grouperDataAccess.ROUND(CACS_Base_RIW,4);
                }

            }
            else
            {
                // With no base row, the status is "88" and the weight is 0. SaveCACSValues then
                // writes "0000.0000" for a non-empty code.
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0;
                IsExit = true;
            }
        }

        // done
        private void UC70()
        {
            // Interaction factors apply only to pairs of distinct categories, so at least two are
            // needed.
            if (CACS_INV_TECH_TOTAL_CNT > 1) //  proceed only if more than one procedure
            {
                BLOCK_NUM = 1;
                UC71();
                if (!IsExit) UC72();
            }
        }

        // done
        private void UC72()
        {
            decimal wtemp_rvu=0;
            string wcacs_inv_tech_category_code_low;
            string wcacs_inv_tech_category_code_high;
            System.Data.DataView dv;

            // Pairs are evaluated only when both block variables name the category code, compared
            // without regard to case.
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        wcacs_inv_tech_category_code_low = CACS_INV_TECH_CATEGORY_CODE[i];
                        wcacs_inv_tech_category_code_high = CACS_INV_TECH_CATEGORY_CODE[j];
                        // Codes are reordered by numeric value because the earlier sort compares
                        // them as strings. For example, "10" and "9" are passed as low "9" and
                        // high "10".
                        if (int.Parse(wcacs_inv_tech_category_code_low) > int.Parse(wcacs_inv_tech_category_code_high))
                        {
                            wcacs_inv_tech_category_code_low = CACS_INV_TECH_CATEGORY_CODE[j];
                            wcacs_inv_tech_category_code_high = CACS_INV_TECH_CATEGORY_CODE[i];
                        }
                        // Each pair is looked up for block BLOCK_NUM and the current code, with
                        // "ZZ" as the last argument.
                        dv = grouperDataAccess.CACS_Interaction_RIW(
                            grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(),
                            CACS_CODE, wcacs_inv_tech_category_code_low, wcacs_inv_tech_category_code_high, "ZZ");
                        if (dv.Count > 0)
                        {
                            wtemp_rvu           = decimal.Parse(dv[0]["cacs_interaction_riw_factor"].ToString());
                            // Each matching pair adds its factor, and the status becomes "85" once
                            // any pair matches.
                            CACS_RIW            += wtemp_rvu;
                            CACS_RIW_RETURN_CODE = "85";
                        }
                    }
                }
        }

        /// <summary>
        /// Loads the variable names for block BLOCK_NUM. A missing block sets status "86" and stops
        /// the interaction step.
        /// </summary>
        private void UC71()
        {
            System.Data.DataView dv = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (dv.Count > 0)
            {
                Variable1 = dv[0]["variable1"].ToString();
                Variable2 = dv[0]["variable2"].ToString();
                Variable3 = dv[0]["variable3"].ToString();
            }
            else
            {
                // When the block is missing, the weight is zeroed and UC70 does not run UC72.
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
                IsExit = true;
            }
        }

        /// <summary>
        /// Adds one weight factor per distinct category, looked up by code, category and count,
        /// over the first CACS_INV_TECH_TOTAL_CNT slots.
        /// </summary>
        private void UC69()
        {
            System.Data.DataView dv;
            decimal wtemp_riw;

            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                // Counts above 2 are capped in the array itself. The capped value is what
                // SaveCACSValues later writes out, so a count of 3 is stored as 2.
                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
                
                // A category with no factor row adds nothing to the weight.
                dv = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear,
                           CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], inv_tech_category_count[i].ToString());

                if (dv.Count > 0)
                {
                    wtemp_riw = decimal.Parse(dv[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += wtemp_riw;
                }
            }
        }
    }
}
