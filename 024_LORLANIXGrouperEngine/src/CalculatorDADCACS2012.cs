/*
 * Groups one ambulatory record into a CACS code with its MAC code, age category, anaesthetic code,
 * intervention technology categories and a relative weight. It reads inputs from the global data
 * holder and lookup rows from the data access object. The constructor does all the work:
 * InitilizeCalculation blanks null inputs, UC74 picks the logic type, partition, branch and splits
 * and looks up the codes, then UC65, UC66, UC67 and UC68 follow, each skipped once IsExit is set.
 * The steps share state only through instance fields, so order matters: UC66 and UC67 read the
 * logic type, CACS code and counts set during UC74, and UC68 needs the age and anaesthetic codes.
 * SaveCACSValues then writes the results back to the holder, even when processing stopped early.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Holds the working state for a single record; the results are in the holder once the
    /// constructor returns.
    /// </summary>
    class CalculatorDADCACS2012
    {

        private MainDataAccess grouperDataAccess;
        private Interface.GlobalDataHolding grouperDataHolding;

        /// <summary>
        /// Only diagCodes[0] is read after the null replacement, by UC76 and UC79.
        /// </summary>
        private string[] diagCodes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;

        /// <summary>
        /// Indexed in parallel with intervCodes by InitilizeCalculation, UC78, UC82 and UC66, while
        /// UC75 and UC67 walk intervAnest over its own length.
        /// </summary>
        private string[] intervAnest;
        private string[] intervOOH;

        /// <summary>
        /// Best intervention found by UC78; "999" means none ranked lower, which sends UC74 to
        /// diagnosis-based assignment.
        /// </summary>
        private string low_rank;

        private string low_branch;

        private string low_intervention;

        private string low_status;

        private string low_extent;

        private string low_location;

        private string CACS_CODE;

        private string CACS_LOGIC_TYPE_CODE = "";

        private string CACS_BRANCH_CODE = "";

        private string CACS_SPLIT1_CODE = "";

        private string CACS_SPLIT2_CODE = "";

        private string CACS_SPLIT3_CODE = "";

        private string CACS_SPLIT4_CODE = "";

        private decimal CACS_Base_RIW = 0;

        private string LOGIC_TYPE_CODE;

        private string CACS_PARTITION_CODE;

        /// <summary>
        /// Two-character status of the grouping: "00" by default, "54" after passing UC76, and
        /// "55", "59", "60" or "61" when a lookup finds no row.
        /// </summary>
        private string CACS_RETURN_CODE;

        private string MAC_CODE;

        private string BRANCH_CODE;

        private string BRANCH_RANK;

        /// <summary>
        /// Count of non-blank intervention codes from UC75; zero skips UC78, UC66 and the
        /// intervention partition.
        /// </summary>
        private int number_of_intervention;

        private int number_of_anaesthetic;

        /// <summary>
        /// Split codes passed to UC83; "000" is kept when a split does not apply or was never
        /// reached.
        /// </summary>
        private string split1;

        private string split2;

        private string split3;

        private string split4;

        /// <summary>
        /// Split count from the branch logic row, or 0 when UC81 finds none.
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
        private int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Distinct technology categories from UC66 in slots 0 to CACS_INV_TECH_TOTAL_CNT-1, with
        /// their counts at the same index in inv_tech_category_count.
        /// </summary>
        private string[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;
        private string CACS_ANAESTHETIC_RETURN_CODE;
        private string CACS_ANAESTHETIC_CODE;
        private string CACS_ANAESTHETIC_TECH_CODE;

        private string CACS_RIW_RETURN_CODE;

        private decimal CACS_RIW;

        /// <summary>
        /// UC70 always sets this to 1 before the interaction lookups.
        /// </summary>
        private int BLOCK_NUM;

        /// <summary>
        /// Names read from the interaction block row; UC72 adds interaction factors only when the
        /// first two both name the category code field.
        /// </summary>
        private string Variable1;

        private string Variable2;

        private string Variable3;

        /// <summary>
        /// Set by the UC74 and UC76 exclusions and by failed weight lookups; it stops the remaining
        /// UC steps but not SaveCACSValues.
        /// </summary>
        private bool IsExit = false;


        public CalculatorDADCACS2012(MainDataAccess da1, Interface.GlobalDataHolding dh1 )
        {
            this.grouperDataHolding = dh1;
            this.grouperDataAccess = da1;
            // The whole calculation runs here, so the holder must already contain every input.
            this.InitilizeCalculation();

        }

        private void InitilizeCalculation()
        {
            this.diagCodes = this.grouperDataHolding.GetDiagnosisCodes;
            this.intervCodes = this.grouperDataHolding.GetinterventionCodes;
            this.intervExtent = this.grouperDataHolding.GetIntervExtCodes;
            this.intervLocation=this.grouperDataHolding.GetIntervLocCodes;
            this.intervStatus=this.grouperDataHolding.GetIntervStatusCodes;
            this.intervAnest = this.grouperDataHolding.GetIntervAnestCodes;
            this.intervOOH = this.grouperDataHolding.GetIntervOOHCodes;

            // Nulls become empty strings so the later Trim, ToUpper and equality tests work on
            // every slot. The intervention loop indexes all six parallel arrays up to
            // intervCodes.Length, so each must be at least that long.
            for (int i=0;i<diagCodes.Length; i++){ if (diagCodes[i] == null) diagCodes[i]=""; }
            for (int i=0;i<intervCodes.Length;i++)
            {
                if (this.intervCodes[i] == null) this.intervCodes[i] = "";
                if (this.intervExtent[i] == null) this.intervExtent[i] = "";
                if (this.intervLocation[i] == null) this.intervLocation[i] = "";
                if (this.intervStatus[i] == null) this.intervStatus[i] = "";
                if (this.intervAnest[i] == null) this.intervAnest[i] = "";
                if (this.intervOOH[i] == null) this.intervOOH[i] = "";
            }

            // One slot per intervention is the most distinct categories UC66 can find; UC66
            // recreates both arrays anyway.
            this.CACS_INV_TECH_CATEGORY_CODE= new string[intervCodes.Length];
            this.inv_tech_category_count=new int[intervCodes.Length];

            // UC74 runs first because it sets LOGIC_TYPE_CODE, CACS_CODE and the counts the later
            // steps test; if it exits before UC75, those fields stay null and the later steps are
            // skipped.
            this.UC74();
            if (!this.IsExit) this.UC65();
            if (!this.IsExit) this.UC66();
            if (!this.IsExit) this.UC67();
            if (!this.IsExit) this.UC68();

            // Runs even after an early exit, so the holder receives whatever was reached, for
            // example an empty ACW value when no CACS code was set.
            this.SaveCACSValues();
        }

        private void SaveCACSValues()
        {
            // An exception in any assignment ends the copying without an error, so the fields
            // after it keep their earlier values in the holder.
            try
            {
                if (string.IsNullOrEmpty(CACS_CODE))
                {
                    grouperDataHolding.ACWValue = "";
                }
                else
                {
                    // Example: an RIW of 1.2345 formats as "1.2345" and pads to "0001.2345"; a
                    // negative RIW becomes 0 and gives "0000.0000". The decimal separator follows
                    // the current culture.
                    if (CACS_RIW < 0) { CACS_RIW = 0; }
                    grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
                }
                grouperDataHolding.CACSValue = CACS_CODE;
                grouperDataHolding.CACSDescription = GetCACSDescription();
                grouperDataHolding.MACValue = MAC_CODE;
                grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
                grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
                grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;
                grouperDataHolding.CACSMIT_Total_Count =CACS_INV_TECH_TOTAL_CNT.ToString();
                
                // Only institution type "A" records get the intervention-used fields.
                if(grouperDataHolding.InstType=="A")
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
                grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Orders the stored categories in ascending culture-sensitive string order, moving each
        /// count with its code, over at most ten slots and stopping at the first blank one.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            string StoreTemp;
            int iStoreTemp;

            try
            {
                for (int i = 0; i < 10; i++)
                {

                    if (string.IsNullOrEmpty( CACS_INV_TECH_CATEGORY_CODE[i]))
                    {
                        continue;
                    }

                    if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length==0)
                    {
                        continue;
                    }

                    // Each later slot smaller than slot i swaps into it, so after pass i, slot i
                    // holds the smallest remaining code. Example: "3","1","2","" becomes
                    // "1","3","2" after pass 0 and "1","2","3" after pass 1. As strings, "10"
                    // sorts before "9".
                    for (int j = i + 1; j < 10; j++)
                    {

                        if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        {
                            break;
                        }

                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length==0)
                        {
                            break;
                        }

                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            // Counts move with their codes to keep the two parallel arrays
                            // aligned.
                            StoreTemp = CACS_INV_TECH_CATEGORY_CODE[i];
                            iStoreTemp = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = StoreTemp;
                            inv_tech_category_count[j] = iStoreTemp;
                        }
                    }
                }
            }
            catch
            {
                iStoreTemp=0;
            }

        }

        /// <summary>
        /// Fills the intervention-used fields from the intervention chosen by UC74; with none
        /// chosen, the translated value is "0" and the raw value is empty.
        /// </summary>
        private void DoInterventionToCode()
        {
            if(!string.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                // When Is30 is false, the chosen code is translated through FindIntervention10,
                // taking the Code column of the first row, or "0" if there is none; when Is30 is
                // true, the translated value is always "0".
                if(!this.grouperDataHolding .Is30 )
                {
                    DataView dv = grouperDataAccess.FindIntervention10(this.CACS_INTERV_CODE);
                    if (dv.Count > 0)
                    {
                        this.grouperDataHolding.CACSInterventionUsed = dv[0]["Code"].ToString();
                    }
                    else
                    {
                        this.grouperDataHolding.CACSInterventionUsed = "0";

                    }

                }
                else
                {
                    this.grouperDataHolding.CACSInterventionUsed = "0";
                }

                // The untranslated code is stored alongside the translated one.
                grouperDataHolding.CACSInterventionUsed_CIHI = CACS_INTERV_CODE;

            }
            else
            {
                this.grouperDataHolding.CACSInterventionUsed = "0";
                grouperDataHolding.CACSInterventionUsed_CIHI = "";
            }
        }

        /// <summary>
        /// Returns the long description of the first matching row, or an empty string when the code
        /// has no row.
        /// </summary>
        private string GetCACSDescription()
        {
            string RetValue = "";
            DataView dv = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);

            if (dv.Count > 0)
            {
                RetValue = dv[0]["cacs_long_e_desc"].ToString();
            }

            return RetValue;
        }

        private void UC74()
        {
            CACS_RETURN_CODE = "00";
            if (grouperDataHolding.InstType != "A" && grouperDataHolding.InstType != "1")
            {
                IsExit = true;
            }
            else
            {
                if(this.grouperDataHolding.InstType=="1")
                {
                    UC76();
                }

                if (IsExit == true) return;


                UC75();
                UC77();
                // LOGIC_TYPE_CODE is "7" from UC75 or "2" after UC77 here, so only cancelled
                // records skip this block.
                if (int.Parse(LOGIC_TYPE_CODE) >= 4)
                {
                    if (number_of_intervention > 0)
                    {
                        UC78();
                        // If low_rank is still "999", no intervention ranked below it, so the
                        // diagnosis decides.
                        if (low_rank == "999")
                        {
                            UC79();
                        }
                        else
                        {
                            CACS_PARTITION_CODE = "I";
                            CACS_INTERV_CODE = low_intervention;
                            // UC78 leaves BRANCH_CODE and BRANCH_RANK at the last lookup that
                            // matched, so the lowest-ranked values are copied back.
                            BRANCH_CODE = low_branch;
                            BRANCH_RANK = low_rank;
                            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                        }
                    }
                    else
                    {
                        UC79();
                    }

                    UC80(); 
                }
                UC83();
            }



        }

        /// <summary>
        /// Resets the grouping fields to the defaults that stand when a lookup fails, and counts
        /// the non-blank intervention and anaesthetic entries.
        /// </summary>
        private void UC75()
        {
            int counter = 0;
            this.low_rank = "999";
            this.low_branch = "999";
            this.low_intervention = "";
            this.low_status = "";
            this.low_extent = "";
            this.low_location = "";
            // Z999 and ZZ remain the result unless UC83 finds a row.
            this.CACS_CODE = "Z999";
            this.LOGIC_TYPE_CODE = "7";
            this.CACS_PARTITION_CODE = "D";
            // Keeps "54", which UC76 sets when a type "1" record passes every exclusion.
            if (this.CACS_RETURN_CODE != "54")
                this.CACS_RETURN_CODE = "00";
            this.MAC_CODE = "ZZ";
            this.BRANCH_CODE = "999";
            // Whitespace-only entries are not counted; for example, entries "X", " " and "" give a
            // count of 1.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (string.IsNullOrEmpty(intervCodes[i]) == false )
                {
                    if (intervCodes[i].Trim() != "") counter++;
                }

            }
            number_of_intervention = counter;

            counter = 0;
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (string.IsNullOrEmpty(intervAnest[i]) == false)
                {
                    if (intervAnest[i].Trim() != "") counter++;
                }

            }
            number_of_anaesthetic = counter;

            this.split1 = "000";
            this.split2 = "000";
            this.split3 = "000";
            this.split4 = "000";
            this.CACS_INTERV_CODE = "";
            this.CACS_STATUS_ATTRIBUTE_CODE = "";
            this.CACS_LOCATION_ATTRIBUTE_CODE = "";
            this.CACS_EXTENT_ATTRIBUTE_CODE = "";
            this.CLASSIFICATION_CODE = "0";
        }

        /// <summary>
        /// A case-insensitive match of the first intervention against CANCELLED moves the record to
        /// logic type 2 and branch 001.
        /// </summary>
        private void UC77()
        {
            if (intervCodes[0].ToUpper() == "CANCELLED")
            {
                this.LOGIC_TYPE_CODE = "2";
                this.BRANCH_CODE = "001";
            }

        }

        /// <summary>
        /// Looks up a branch for the first diagnosis, first without a gender and then with the
        /// holder's gender; with no row, it sets return code "55" and branch "999".
        /// </summary>
        private void UC79()
        {
            LOGIC_TYPE_CODE = "7";

            // CACS_PARTITION_CODE is still "D" here because UC78 never changes it.
            DataView dv = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (dv.Count == 0)
            {
                dv = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
            }

            if (dv.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = dv[0]["branch_code"].ToString ();
            }
            CACS_PARTITION_CODE = "D";

        }

        /// <summary>
        /// Loads the branch logic through UC81, then resolves up to NUMBER_OF_SPLITS split codes in
        /// order.
        /// </summary>
        private void UC80()
        {
            UC81();
            if (NUMBER_OF_SPLITS > 0)
            {
                string SplitCode;
                string SplitType;
                for (int SplitNumber = 0; SplitNumber <NUMBER_OF_SPLITS; SplitNumber++)
                {
                    switch (SplitNumber)
                    {
                        case 0:
                            SplitCode = this.CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            SplitCode = this.CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            SplitCode = this.CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            SplitCode = this.CACS_SPLIT4_CODE;
                            break;
                        // A split number above 3 has no code field and is looked up with an empty
                        // code.
                        default:
                            SplitCode = "";
                            break;
                    }


                    DataView dv = this.grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, SplitCode);
                    // A missing split row sets return code "61" and stops, leaving the remaining
                    // splits at "000".
                    if (dv.Count > 0)
                    {
                        SplitType = dv[0]["cacs_split_type_code"].ToString();
                        UC82(SplitCode, SplitType, SplitNumber);

                    }
                    else
                    {
                        this.CACS_RETURN_CODE = "61";
                        return;
                    }

                }

            }
        }

        /// <summary>
        /// Only splits of type "I" are evaluated; other types leave their slot at "000". The split
        /// applies when an eligible intervention (non-blank, status not "A", OOH not "Y") has a row
        /// for it, and its slot then takes the split code.
        /// </summary>
        private void UC82(string SplitCode,string SplitType,int SplitNumber)
        {
            if (SplitType == "I")
            {
                DataView dv;
                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y") continue;

                    dv= this.grouperDataAccess.CACS_Split_Intervention(this.grouperDataHolding.GrouperYear, SplitCode, this.intervCodes[i], "", "", "");
                    if (dv.Count > 0)
                    {

                        switch (SplitNumber)
                        {
                            case 0:
                                this.split1 = SplitCode;
                                break;
                            case 1:
                                this.split2 = SplitCode;
                                break;
                            case 2:
                                this.split3 = SplitCode;
                                break;
                            case 3:
                                this.split4 = SplitCode;
                                break;

                        }
                        // The search stops at the first eligible intervention that matches
                        // this split.
                        break;
                    }


                }

            }
        }


        /// <summary>
        /// Reads the split count and the four split codes for the current logic type, partition and
        /// branch. With no row, it sets return code "60", resets the MAC and CACS codes and skips
        /// the splits; UC83 still runs afterwards and replaces the codes if it finds a row.
        /// </summary>
        private void UC81()
        {
            //call CACS_GET_BRANCH_LOGIC

            DataView dv = grouperDataAccess.CACS_Branch_Logic(this.grouperDataHolding.GrouperYear, this.LOGIC_TYPE_CODE, this.CACS_PARTITION_CODE, BRANCH_CODE);
            if (dv.Count > 0)
            {
                this.NUMBER_OF_SPLITS = int.Parse(dv[0]["number_of_splits"].ToString());
                this.CACS_SPLIT1_CODE = dv[0]["cacs_split1_code"].ToString();
                this.CACS_SPLIT2_CODE = dv[0]["cacs_split2_code"].ToString();
                this.CACS_SPLIT3_CODE = dv[0]["cacs_split3_code"].ToString();
                this.CACS_SPLIT4_CODE = dv[0]["cacs_split4_code"].ToString();
            }
            else
            {
                this.CACS_RETURN_CODE = "60";
                this.MAC_CODE = "ZZ";
                this.CACS_CODE = "Z999";
                this.NUMBER_OF_SPLITS = 0;
            }

        }

        /// <summary>
        /// Exclusion checks for institution type "1". The first rule that matches sets IsExit and
        /// ends the checks, and a record that passes them all gets return code "54". Each numeric
        /// test sits in its own try, so a value that does not parse skips only that test.
        /// </summary>
        private void UC76()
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
                    // Example: a LengthOfStay of "5" exits, while "3" or an unparsable value
                    // continues.
                    if (int.Parse(grouperDataHolding.LengthOfStay) > 3)
                    {
                        IsExit = true;
                        return;
                    }
                }
                catch { }

                // Only the whole levels 2, 3 and 4 exit; a blank or null level does not.
                if ("|2|3|4|".Contains("|" + grouperDataHolding.Comorbidity_Level + "|"))
                {
                    IsExit = true;
                    return;
                }

                try
                {
                    // && binds tighter than ||, so the test is (first letter O and sixth character
                    // 1 or 2) or first three characters Z37. A code too short for the substrings
                    // throws, and the catch skips the whole test.
                    if (diagCodes[0].Substring(0, 1).ToUpper() == "O" && (diagCodes[0].Substring(5, 1) == "1" || diagCodes[0].Substring(5, 1) == "2") || diagCodes[0].Substring(0, 3).ToUpper() == "Z37")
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
                    // A stay longer than the acute stay exits; for example, 4 and 3 give 1.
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

                // Transfers from or to, a blank first intervention and a first intervention with
                // OOH "Y" also exit, checked in that order.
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
                else this.CACS_RETURN_CODE = "54";
            }
        }

        /// <summary>
        /// Final lookup keyed on logic type, partition, branch and all four splits. A row gives the
        /// MAC and CACS codes and records the logic type and branch they came from; no row sets
        /// return code "59" and leaves the codes from UC75 or UC81.
        /// </summary>
        private void UC83()
        {
            DataView dv = this.grouperDataAccess.CACS_Logic(this.grouperDataHolding.GrouperYear, this.LOGIC_TYPE_CODE, this.CACS_PARTITION_CODE, this.BRANCH_CODE, this.split1, this.split2, this.split3, this.split4);
            if (dv.Count > 0)
            {
                this.MAC_CODE = dv[0]["mac_code"].ToString();
                this.CACS_CODE = dv[0]["cacs_code"].ToString();

                this.CACS_LOGIC_TYPE_CODE = this.LOGIC_TYPE_CODE;
                this.CACS_BRANCH_CODE = this.BRANCH_CODE;

            }
            else
            {
                this.CACS_RETURN_CODE = "59";
            }
        }

        /// <summary>
        /// Scans eligible interventions (non-blank, status not "A", OOH not "Y") for the lowest
        /// branch rank under logic type 5. Each is looked up first without attributes, then with
        /// its location, and only a match in the second lookup keeps the location as the chosen
        /// attribute.
        /// </summary>
        private void UC78()
        {
            string Extent_Location = "";
            this.LOGIC_TYPE_CODE = "5";
            DataView dv;
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y") continue;

                dv = this.grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, this.LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                if (dv.Count > 0)
                {
                    this.BRANCH_CODE = dv[0]["branch_code"].ToString();
                    this.BRANCH_RANK = dv[0]["branch_rank"].ToString();
                    Extent_Location = "";
                }
                else
                {
                    dv = this.grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, this.LOGIC_TYPE_CODE, intervCodes[i], "", intervLocation[i], "");
                    if (dv.Count > 0)
                    {
                        this.BRANCH_CODE = dv[0]["branch_code"].ToString();
                        this.BRANCH_RANK = dv[0]["branch_rank"].ToString();
                        Extent_Location = intervLocation[i];
                    }

                    
                }
                // Strict less-than keeps the earlier intervention on ties, and a rank of 999 never
                // replaces the starting value. An intervention with no match leaves BRANCH_RANK at
                // a value not below low_rank, or null before any match, where the parse throws and
                // the catch skips it. Example: ranks 20, 10, 10 pick the second intervention.
                try
                {

                    if (int.Parse(this.BRANCH_RANK) <int.Parse(this.low_rank) )
                    {
                        this.low_rank = this.BRANCH_RANK;
                        this.low_branch = this.BRANCH_CODE;
                        this.low_intervention = this.intervCodes[i];
                        this.low_status = "";
                        low_location = Extent_Location;
                        low_extent = "";
                    }
                }
                catch { }

            }
        }




        /// <summary>
        /// Assigns the age category from the age reduced to whole years. Unknown age gives "R" with
        /// return code 34, and a missing lookup row gives "9" with return code 33.
        /// </summary>
        private void UC65()
        {
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            // For type "1" records, upper-case N and S already stopped processing in UC76.
            if (this.grouperDataHolding.EntryCode.ToUpper() == "N" || this.grouperDataHolding.EntryCode.ToUpper() == "S")
            {
                CACS_AGE_CATEGORY_CODE = "G";
            }
            else if (this.grouperDataHolding.AgeCode == "U")
            {
                this.CACS_AGE_CATEGORY_RETURN_CODE = "34";
                this.CACS_AGE_CATEGORY_CODE = "R";
            }
            else
            {
                // Days give 0 years, and months give 1 above 11 and 0 otherwise, so 14 months give
                // 1 and 11 give 0. Any other code uses AgeUnits as years. The result is written
                // back to the holder's AgeInYears.
                if (this.grouperDataHolding.AgeCode == "D")
                    this.grouperDataHolding.AgeInYears = "0";

                else if (this.grouperDataHolding.AgeCode == "M")
                {
                    if (this.grouperDataHolding.AgeUnits > 11)
                    {
                        this.grouperDataHolding.AgeInYears = "1";
                    }
                    else
                    {
                        this.grouperDataHolding.AgeInYears = "0";
                    }

                }
                else
                    this.grouperDataHolding.AgeInYears = this.grouperDataHolding.AgeUnits.ToString();

                DataView dv = this.grouperDataAccess.CACS_Age_Category_Assign(this.grouperDataHolding.GrouperYear, "Y", this.grouperDataHolding.AgeInYears);
                if (dv.Count > 0)
                {

                    this.CACS_AGE_CATEGORY_CODE = dv[0]["cacs_age_category_code"].ToString();

                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "9";
                    this.CACS_AGE_CATEGORY_RETURN_CODE = "33";
                    // return Code 33
                }

            }
        }

        /// <summary>
        /// Counts the distinct technology categories of non-blank interventions without OOH "Y". It
        /// is skipped entirely for cancelled records, records without interventions and those still
        /// at Z999. Each new category takes the next free slot with a count of 1, and repeats raise
        /// its count.
        /// </summary>
        private void UC66()
        {
            // cntCategoryCodeFound is always one more than the number of distinct categories
            // stored so far.
            int cntCategoryCodeFound = 1, i, j;
            string cat;
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            this.CACS_INV_TECH_TECH_RETURN_CODE = "00";
            this.CACS_INV_TECH_TOTAL_CNT = 0;

            if ((int.Parse(this.LOGIC_TYPE_CODE) > 2) && (this.number_of_intervention != 0))
            {

                if (this.CACS_CODE == "Z999") return;

                for (i = 0; i < this.intervCodes.Length; i++)
                {
                    this.inv_tech_category_count[i] = 0;
                    this.CACS_INV_TECH_CATEGORY_CODE[i] = "";
                }

                for (i = 0; i < this.intervCodes.Length; i++)
                {
                    if (this.intervCodes[i].Trim() == "" || intervOOH[i].ToUpper() == "Y") continue;
                    DataView dv = this.grouperDataAccess.CACS_Inv_Tech_Category_Assign(this.grouperDataHolding.GrouperYear, intervCodes[i], "", "", "");
                    if (dv.Count > 0)
                    {

                        cat = dv[0]["cacs_inv_tech_category_code"].ToString();
                        // The inner loop stops at the first equal slot or at position j = cnt-1,
                        // which is still empty and receives the new category. Example: categories
                        // 2, 5, 2 give slot 0 "2" with count 2 and slot 1 "5" with count 1, for a
                        // total of 2.
                        for (j = 0; j < cntCategoryCodeFound; j++)
                        {
                            if (this.CACS_INV_TECH_CATEGORY_CODE[j] == cat)
                            {
                                this.inv_tech_category_count[j] += 1;
                                break;
                            }
                            else
                                if (cntCategoryCodeFound == (j + 1))
                            {

                                this.CACS_INV_TECH_CATEGORY_CODE[cntCategoryCodeFound - 1] = cat;
                                this.inv_tech_category_count[j] = 1;
                                cntCategoryCodeFound += 1;
                                break;
                            }
                        }
                    }
                }

                if (cntCategoryCodeFound > 0)
                {
                    // Subtracting 1 gives the number of stored categories; the sort then puts them
                    // in string order before UC69 and UC72 read them.
                    this.CACS_INV_TECH_TOTAL_CNT = cntCategoryCodeFound - 1;
                    this.Sort_CACS_INV_TECH_CATEGORY();
                }

            }
        }

        /// <summary>
        /// Picks the lowest anaesthetic category among the non-blank, non-"Z" techniques and the
        /// technique that produced it, with both defaulting to 8. It runs only with anaesthetic
        /// entries, a logic type above 2 and a CACS code other than Z999.
        /// </summary>
        private void UC67()
        {
            DataView dv;
            int i_CACS_ANAESTHETIC_CODE, i_CACS_ANAESTHETIC_TECH_CODE;
            i_CACS_ANAESTHETIC_CODE = 8;
            i_CACS_ANAESTHETIC_TECH_CODE = 8;
            this.CACS_ANAESTHETIC_RETURN_CODE = "00";
            this.CACS_ANAESTHETIC_CODE = "8";
            this.CACS_ANAESTHETIC_TECH_CODE = "8";
            if (this.number_of_anaesthetic > 0 && int.Parse(this.LOGIC_TYPE_CODE) > 2 && this.CACS_CODE != "Z999")
            {

                for (int i = 0; i < intervAnest.Length; i++)
                {
                    if (intervAnest[i].Trim() != "" && intervAnest[i].Trim() != "Z")
                    {

                        dv = this.grouperDataAccess.CACS_Aanaesthetic_Assign(this.grouperDataHolding.GrouperYear, intervAnest[i]);
                        if (dv.Count > 0)
                        {
                            this.CACS_ANAESTHETIC_CODE = dv[0]["cacs_anaesthetic_code"].ToString();
                            // Each lookup overwrites CACS_ANAESTHETIC_CODE, so the minimum is kept
                            // in the locals and restored after the loop. Example: technique 3
                            // giving 2 and technique 5 giving 1 yield code 1 and technique 5. A
                            // category of 8 or more never replaces the default.
                            if (int.Parse(this.CACS_ANAESTHETIC_CODE) < i_CACS_ANAESTHETIC_CODE)
                            {
                                i_CACS_ANAESTHETIC_CODE = int.Parse(this.CACS_ANAESTHETIC_CODE);
                                i_CACS_ANAESTHETIC_TECH_CODE = int.Parse(intervAnest[i]);
                            }

                        }
                        else
                        {
                            // An unknown technique stops the loop, and the code stays "8".
                            this.CACS_ANAESTHETIC_RETURN_CODE = "87";
                            this.CACS_ANAESTHETIC_CODE = "8";
                            break;

                        }

                    }

                }
                // After an "87" stop, the code stays "8", but the technique code still takes the
                // lowest value found before the stop.
                if (this.CACS_ANAESTHETIC_RETURN_CODE == "00")
                    this.CACS_ANAESTHETIC_CODE = i_CACS_ANAESTHETIC_CODE.ToString();
                this.CACS_ANAESTHETIC_TECH_CODE = i_CACS_ANAESTHETIC_TECH_CODE.ToString();

            }
        }

        /// <summary>
        /// Computes the weight: the base value for the CACS code, age category and anaesthetic
        /// code, plus per-category factors from UC69 and pairwise interaction factors from UC70
        /// when categories exist. With no base row, it sets return code "88", a weight of 0 and
        /// IsExit.
        /// </summary>
        private void UC68()
        {
            this.CACS_RIW_RETURN_CODE = "00";
            this.CACS_RIW = 0;
            DataView dv = this.grouperDataAccess.CACS_Base_RIW(this.grouperDataHolding.GrouperYear, this.CACS_CODE, this.CACS_AGE_CATEGORY_CODE, this.CACS_ANAESTHETIC_CODE);

            if (dv.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(dv[0]["cacs_base_riw"].ToString ());
                CACS_RIW = CACS_Base_RIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    this.UC69();
                    this.UC70();
                    // If the added factors bring the sum below the base, it is raised back to the
                    // base; for example, a base of 0.5 with a factor of -0.1 stays 0.5. The result
                    // is then rounded to four places by the data access ROUND.
                    if (this.CACS_RIW < CACS_Base_RIW) CACS_RIW = CACS_Base_RIW;
                    this.CACS_RIW = this.grouperDataAccess.ROUND(this.CACS_RIW, 4);

                }
                else
                {
                    this.CACS_RIW = this.grouperDataAccess.ROUND(CACS_Base_RIW, 4);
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
        /// Interactions need at least two categories. Block 1 supplies the variable names through
        /// UC71, and UC72 runs only if that lookup did not set IsExit.
        /// </summary>
        private void UC70()
        {
            //UC(70)
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC71();
                if (!this.IsExit) UC72();

            }
        }

        /// <summary>
        /// Adds an interaction factor for each unordered pair of stored categories, so three
        /// categories give three lookups, and sets return code "85" on every hit. Each pair is
        /// passed with the numerically smaller code first, so "10" and "9", stored in that string
        /// order, are queried as "9", "10".
        /// </summary>
        private void UC72()
        {
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = (i + 1); j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {

                        string Value1 = this.CACS_INV_TECH_CATEGORY_CODE[i];
                        string Value2 = this.CACS_INV_TECH_CATEGORY_CODE[j];
                        if (int.Parse(Value1) > int.Parse(Value2))
                        {
                            Value1 = this.CACS_INV_TECH_CATEGORY_CODE[j];
                            Value2 = this.CACS_INV_TECH_CATEGORY_CODE[i];

                        }
                        DataView dv = this.grouperDataAccess.CACS_Interaction_RIW(this.grouperDataHolding.GrouperYear, this.BLOCK_NUM.ToString(), this.CACS_CODE, Value1, Value2, "ZZ");
                        if (dv.Count > 0)
                        {
                            this.CACS_RIW += decimal.Parse(dv[0]["cacs_interaction_riw_factor"].ToString());
                            this.CACS_RIW_RETURN_CODE = "85";

                        }

                    }


                }
            }
        }

        /// <summary>
        /// Reads the variable names of the current block; a missing block sets return code "86",
        /// zeroes the weight and sets IsExit, which skips UC72.
        /// </summary>
        private void UC71()
        {
            DataView dv = this.grouperDataAccess.CACS_Interaction_Block(this.grouperDataHolding.GrouperYear, this.BLOCK_NUM.ToString());
            if (dv.Count > 0)
            {
                this.Variable1 = dv[0]["variable1"].ToString();
                this.Variable2 = dv[0]["variable2"].ToString();
                this.Variable3 = dv[0]["variable3"].ToString();

            }
            else
            {
                this.CACS_RIW_RETURN_CODE = "86";
                this.CACS_RIW = 0;
                this.IsExit = true;
            }

        }
        /// <summary>
        /// Adds a per-category factor looked up by CACS code, category and count. Counts above 2
        /// are capped at 2, so three interventions in one category use the factor for 2. The cap is
        /// written into inv_tech_category_count, so the holder later receives the capped counts.
        /// </summary>
        private void UC69()
        {
            for (int i = 0; i < this.CACS_INV_TECH_TOTAL_CNT; i++)
            {

                if (inv_tech_category_count[i] > 2)
                {
                    inv_tech_category_count[i] = 2;
                }
                DataView dv = this.grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear, this.CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], inv_tech_category_count[i].ToString());
                if (dv.Count > 0)
                {
                    decimal c = decimal.Parse(dv[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += c ;

                }

            }


        }
    }
}
