/*
 * Computes one record's ambulatory grouping result from the values in GlobalDataHolding, then
 * writes it back there. The constructor runs everything, unless IE1 excludes the record.
 * InitilizeCalculation runs UC10 first, which picks a logic type, partition, branch and splits and
 * then looks up the CACS and MAC codes. Next come UC29 (age category), UC30 (technology
 * categories) and UC42 (anaesthetic level), and last UC36, which builds the weight from all of
 * them. The steps share state only through private fields, so this order matters: UC30, UC42 and
 * UC36 read values that UC10 has set. SaveCACSValues then copies the results out.
 */
using System;
using System.Diagnostics;
using System.Data;



namespace LORLANIX.GrouperEngine
{
    class CalculatorCACS2011
    {
        /// <summary>
        /// Record the logic type and branch that produced a successful UC18 lookup; they stay empty
        /// when no row matched.
        /// </summary>
        private string CACS_LOGIC_TYPE_CODE = "";
        private string CACS_BRANCH_CODE = "";
        /// <summary>
        /// Up to four split codes read by UC27 from the branch logic table, consumed in order by
        /// UC21.
        /// </summary>
        private string CACS_SPLIT1_CODE = "";
        private string CACS_SPLIT2_CODE = "";
        private string CACS_SPLIT3_CODE = "";
        private string CACS_SPLIT4_CODE = "";
        private LORLANIX.GrouperEngine.DataAccess.MainDataAccess grouperDataAccess;
        private LORLANIX.GrouperEngine.Interface.GlobalDataHolding grouperDataHolding;
        /// <summary>
        /// Parallel per-intervention arrays: slot k of extent, status, location, anaesthetic and
        /// OOH belongs to intervCodes[k], so each must be at least as long as intervCodes.
        /// </summary>
        private string[] diagCodes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervAnest;
        private string[] intervOOH;

        /// <summary>
        /// Best (lowest-ranked) intervention found so far by UC13 or UC15; low_rank "999" means
        /// none was found, since only strictly lower ranks replace it.
        /// </summary>
        private string low_rank;
        private string low_branch;
        private string low_intervention;
        private string low_status;
        private string low_extent;
        private string low_location;

        /// <summary>
        /// Working results of the grouping; UC9 sets their starting values before any other step
        /// reads them.
        /// </summary>
        private string CACS_CODE;
        private string LOGIC_TYPE_CODE;
        private string CACS_PARTITION_CODE;
        private string CACS_RETURN_CODE;
        private string MAC_CODE;
        private string BRANCH_CODE;
        /// <summary>
        /// Kept as a string and parsed with int.Parse whenever ranks are compared.
        /// </summary>
        private string BRANCH_RANK;
        private int number_of_intervention;
        private int number_of_anaesthetic;
        /// <summary>
        /// Split values passed to the final UC18 lookup; "000" means the split did not apply.
        /// </summary>
        private string split1;
        private string split2;
        private string split3;
        private string split4;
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
        /// Distinct technology categories and how often each occurred, filled from slot 0 upward by
        /// UC30; CACS_INV_TECH_TOTAL_CNT tells how many slots are in use.
        /// </summary>
        private string[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;
        private string CACS_ANAESTHETIC_RETURN_CODE;
        private string CACS_ANAESTHETIC_CODE;
        private string CACS_RIW_RETURN_CODE;
        private decimal CACS_RIW;
        /// <summary>
        /// Base weight from the table, kept apart from CACS_RIW so the unadjusted value can be
        /// saved too.
        /// </summary>
        private decimal CACS_Base_RIW;
        /// <summary>
        /// Interaction block number passed to the UC40 and UC38 lookups; UC37 always sets it to 1.
        /// </summary>
        private int BLOCK_NUM;
        /// <summary>
        /// Column names loaded by UC40; UC38 only adds interaction factors when the first two both
        /// name the category field.
        /// </summary>
        private string Variable1;
        private string Variable2;
        private string Variable3;
        #region constructors 
        /// <summary>
        /// All computation happens here. Callers read the results from dh1 after construction,
        /// because nothing is returned.
        /// </summary>
        public CalculatorCACS2011(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;

            // When IE1 reports true, no calculation runs and SaveCACSValues is never called, so
            // dh1's result properties are left untouched.
            if (IE1() == false)
            {

                InitilizeCalculation();

                SaveCACSValues();
            }
        }

        /// <summary>
        /// True only when InstType is "5" and LevelCode is either null or parses below 3; for
        /// example, level "2" gives true and "3" gives false. A non-numeric LevelCode makes
        /// int.Parse throw out of the constructor.
        /// </summary>
        private bool IE1()
        {
            bool bIE1 = false;
            if (grouperDataHolding.InstType == "5")
            {
                if (grouperDataHolding.LevelCode == null)
                {
                    bIE1 = true;
                }
                else
                {
                    if (int.Parse(grouperDataHolding.LevelCode) < 3)
                    {
                        bIE1 = true;
                    }
                }

            }
            return bIE1;
        }

        private void InitilizeCalculation()
        {
            // Every later step reads these local references rather than the holding object.
            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes = grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;

            for (int ii = 0; ii < diagCodes.Length; ii++)
            {
                // Nulls become empty strings so that the Trim and ToUpper calls in later loops
                // cannot throw on empty slots.
                if (diagCodes[ii] == null) diagCodes[ii] = "";
            }
            // The attribute arrays are indexed by the intervention position, so any shorter than
            // intervCodes would throw here.
            for (int ii = 0; ii < intervCodes.Length; ii++)
            {
                if (intervCodes[ii] == null) intervCodes[ii] = "";
                if (intervExtent[ii] == null) intervExtent[ii] = "";
                if (intervLocation[ii] == null) intervLocation[ii] = "";
                if (intervStatus[ii] == null) intervStatus[ii] = "";
                if (intervAnest[ii] == null) intervAnest[ii] = "";
                if (intervOOH[ii] == null) intervOOH[ii] = "";
            }

            // One slot per intervention is enough, because each intervention can add at most one
            // new category.
            CACS_INV_TECH_CATEGORY_CODE = new  string[intervCodes.Length];
            inv_tech_category_count = new  int[intervCodes.Length];

            // Execute Sub-Procedures
            UC10();
            // These steps must follow UC10, because they read LOGIC_TYPE_CODE and the counts that
            // UC9 and UC11 set; UC36 must come last, because it needs the CACS code, the age
            // category and the anaesthetic code.
            UC29();
            UC30();
            UC42();
            UC36();
        }

        // Save Calculated Values

        private void SaveCACSValues()
        {

            // An empty code gives an empty weight string; otherwise the weight is clamped at zero
            // and formatted with four decimals, left-padded with zeros to nine characters. For
            // example, 1.2345 becomes "0001.2345" and -0.5 becomes "0000.0000".
            if (String.IsNullOrEmpty(CACS_CODE))
            {
                grouperDataHolding.ACWValue = "";
            }
            else
            {
                if (CACS_RIW < 0)
                {
                    CACS_RIW = 0;
                }
                grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            }

            grouperDataHolding.CACSValue = CACS_CODE;

            // The description lookup uses the final CACS_CODE, which may still be the "Z999"
            // default when no branch or logic row was found.
            grouperDataHolding.CACSDescription = GetCACSDescription();

            grouperDataHolding.MACValue = MAC_CODE;

            grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
            grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;

            grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;


            // Count of distinct technology categories, zero when UC30 skipped the record.
            grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();

            // Must run before the attribute copies below; it only touches the intervention-used
            // properties.
            DoInterventionToCode();

            // Populate the public strings with values of current intervention

            grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;


            grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            // Sorting happens only now, after UC49 and UC38 have used the arrays in insertion
            // order, so the saved categories are ordered while the weight was built unsorted.
            Sort_CACS_INV_TECH_CATEGORY();

            // The saved counts are the ones UC49 capped, so any category seen more than twice is
            // saved with count 2.
            grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
            grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

            // Default decimal formatting, so a failed base lookup saves "0".
            grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();
        }



        // A bubble type sort to order the CACS_INV_TECH_CATEGORY_CODE and inv_tech_category_count

        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            // Orders the category codes by string comparison and moves each count with its code.
            // For each slot, later slots are compared with it and swapped in when smaller,
            // stopping at the first blank later slot. For example, ["07","03",""] becomes
            // ["03","07",""] with the counts swapped alongside.
            string temp;
            int tempCnt;
            try
            {
                // Visits a fixed ten slots whatever the array length; an index past the end throws
                // and the catch below ends the sort, leaving the order reached so far.
                for (int ii = 0; ii < 10; ii++)
                {
                    // Null or empty slots, as left by UC30 when it skipped the record, are passed
                    // over without comparing.
                    if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[ii]))
                    {
                        // if the string is empty then go to the next one
                    }
                    else
                    {
                        if (CACS_INV_TECH_CATEGORY_CODE[ii].Trim().Length == 0) { continue; }
                        for (int jj = ii + 1; jj < 10; jj++)
                        {
                            if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[ii])) break;
                            // A null later slot makes Trim throw, which also ends the sort through
                            // the catch.
                            if (CACS_INV_TECH_CATEGORY_CODE[jj].Trim().Length == 0) break;
                            if (CACS_INV_TECH_CATEGORY_CODE[ii].CompareTo(CACS_INV_TECH_CATEGORY_CODE[jj]) > 0)
                            {
                                temp = CACS_INV_TECH_CATEGORY_CODE[ii];
                                tempCnt = inv_tech_category_count[ii];
                                CACS_INV_TECH_CATEGORY_CODE[ii] = CACS_INV_TECH_CATEGORY_CODE[jj];
                                inv_tech_category_count[ii] = inv_tech_category_count[jj];
                                CACS_INV_TECH_CATEGORY_CODE[jj] = temp;
                                inv_tech_category_count[jj] = tempCnt;
                            }
                        }
                    }
                }
            }
            catch
            {
                tempCnt = 0;
            }
        }


        // Loop thru the interventions codes that are issued to the patient and search CIHI not in the CACS list
        private void DoInterventionToCode()
        {

            // Sets the intervention-used values from the intervention UC10 chose, mapped through
            // FindIntervention10 unless Is30 is set. An empty CACS_INTERV_CODE still goes through
            // the lookup, because only null takes the else branch.
            if (CACS_INTERV_CODE != null)
            {

                if (grouperDataHolding.Is30 == false) // not a minus 30
                {
                    DataView dViewTable = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (dViewTable.Count > 0)
                    {
                        // The first matching row's Code column is taken; any further rows are
                        // ignored.
                        grouperDataHolding.CACSInterventionUsed = dViewTable[0]["Code"].ToString();
                    }
                    else
                    {
                        grouperDataHolding.CACSInterventionUsed = "0";  // not in list
                    }
                }
                else
                {
                    grouperDataHolding.CACSInterventionUsed = "0";  // minus 30 CACS not used
                }

                // The raw chosen code is stored whether or not the lookup mapped it.
                grouperDataHolding.CACSInterventionUsed_CIHI = CACS_INTERV_CODE;
            }
            else
            {
                grouperDataHolding.CACSInterventionUsed = "0";  // cacs intervention not used
                grouperDataHolding.CACSInterventionUsed_CIHI = "";
            }
        }

        // Function to Get the Long Description
        private string GetCACSDescription()
        {
            string CACS_DESIGNATION_DESC = "";
            // Looks up by GrouperYear and CACS_CODE and returns the first row's long description,
            // or an empty string when no row matches.
            DataView dViewTable = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);
            if (dViewTable.Count > 0)
            {
                CACS_DESIGNATION_DESC = dViewTable[0]["cacs_long_e_desc"].ToString();
            }
            return CACS_DESIGNATION_DESC;
        }
        #endregion

        // Beging of Processing for _MMG
        private void UC10()
        {
            // Ordering matters: UC9 resets every working field and counts interventions, then UC11
            // may set logic type 0 to 3 and a branch, leaving the default "7" otherwise.
            UC9();  // Initialize Calculation Variables

            UC11(); // Discharge Disposition Logic


            // Only the untouched default "7" passes this test, because UC11 sets 0 to 3. So
            // records routed by UC11 skip both assignment and splits and go straight to UC18 with
            // splits "000". For example, disposition "11" is looked up as logic "0", partition
            // "D", branch "001".
            if (int.Parse(LOGIC_TYPE_CODE) >= 4)
            {
                if (grouperDataHolding.EDVisitIndicator == "1")  // go to the UC43 paragraph
                {

                    // UC43 sets logic type 4 and its own partition and branch, and the splits step
                    // below still runs for it.
                    UC43();


                }
                else
                {
                    // Always true when reached, since the logic type here is still the "7"
                    // default.
                    if (int.Parse(LOGIC_TYPE_CODE) > 4)
                    {

                        if (number_of_intervention > 0)
                        {
                            // UC15 switches the logic type to "5" and records the lowest-ranked
                            // eligible intervention in the low_* fields.
                            UC15();
                        }

                        if ((low_rank == "999") || (number_of_intervention == 0))
                        {
                            // The upper-cased program code is searched in a pipe-delimited list;
                            // "AU" is found at index 1, so it passes. An empty code is found at
                            // index 0, fails the greater-than-zero test and goes to UC14.
                            if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf(grouperDataHolding.ProgramCode.ToUpper()) > 0)
                            {
                                // UC41 and UC14 replace the logic type "5" that UC15 may have set,
                                // with "6" and "7" respectively.
                                UC41();
                            }
                            else
                            {
                                UC14();
                            }
                        }
                        else
                        {

                            CACS_PARTITION_CODE = "I";

                            CACS_INTERV_CODE = low_intervention;
                            BRANCH_CODE = low_branch;
                            BRANCH_RANK = low_rank;


                            // Only a location-based match leaves a non-empty location here; UC15
                            // leaves it empty otherwise.
                            CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                        }
                    }

                }

                // Splits are only resolved for logic type 4 and above; they use the final logic
                // type, partition and branch.
                UC21();
            }

            // Runs on every path, so even UC11-routed records get a CACS and MAC lookup.
            UC18();
        }


        /// <summary>
        /// Resets all working fields to their starting values: code "Z999", MAC "ZZ", logic "7",
        /// partition "D", branch "999", return "00". It also counts the non-blank interventions and
        /// anaesthetics. For example, codes ["1AB", "  ", ""] give number_of_intervention 1.
        /// </summary>
        private void UC9()
        {
            int count_calc;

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

            count_calc = 0;

            for (int ii = 0; ii < intervCodes.Length; ii++)
            {
                if (!String.IsNullOrEmpty(intervCodes[ii]))
                {
                    if (intervCodes[ii].Trim() != "") count_calc++;
                }
            }

            number_of_intervention = count_calc;
            count_calc = 0;

            for (int ii = 0; ii < intervAnest.Length; ii++)
            {
                if (!String.IsNullOrEmpty(intervAnest[ii]))
                {
                    if (intervAnest[ii].Trim() != "") count_calc++;
                }
            }

            number_of_anaesthetic = count_calc;

            split1 = "000";
            split2 = "000";
            split3 = "000";
            split4 = "000";
            CACS_INTERV_CODE = "";
            CACS_STATUS_ATTRIBUTE_CODE = "";
            CACS_LOCATION_ATTRIBUTE_CODE = "";
            CACS_EXTENT_ATTRIBUTE_CODE = "";

            CLASSIFICATION_CODE = "0"; // CMG Classification for the current patient
        }

        /// <summary>
        /// Applies the first rule that matches, and bDone blocks every later one. Disposition "02"
        /// or "03" gives logic 0, branch 002. Disposition "11" gives logic 0, branch 001. Mode "3"
        /// gives logic 1, branch 001. A first intervention of "CANCELLED" in any case gives logic
        /// 2, branch 001. Care type "80" runs UC44.
        /// </summary>
        private void UC11()
        {
            bool bDone = false;
            try
            {
                if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                {
                    if(grouperDataHolding.DischargeDisp=="02" || grouperDataHolding.DischargeDisp == "03" )
                    {
                        LOGIC_TYPE_CODE= "0";
                        BRANCH_CODE= "002";
                        bDone=true;
                    }
                }

                if(bDone==false)
                {
                    if(!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                    {
                        if(grouperDataHolding.DischargeDisp=="11")
                        {
                            LOGIC_TYPE_CODE= "0";
                            BRANCH_CODE= "001";
                            bDone=true;
                        }
                    }
                }

                if(bDone==false)
                {
                    if(!String.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
                    {
                        if(grouperDataHolding.ModeOfVisit=="3")
                        {
                            LOGIC_TYPE_CODE= "1";
                            BRANCH_CODE= "001";
                            bDone=true;
                        }
                    }
                }

                if(bDone==false)
                {
                    // Reads the holding's intervention array directly; an empty array throws here
                    // and lands in the catch.
                    if(!String.IsNullOrEmpty(grouperDataHolding.GetinterventionCodes[0]))
                    {
                        if(grouperDataHolding.GetinterventionCodes[0].ToUpper()== "CANCELLED")
                        {
                            LOGIC_TYPE_CODE= "2";
                            BRANCH_CODE= "001";
                            bDone=true;
                        }
                    }
                }


                if(bDone==false)
                {
                    if(!String.IsNullOrEmpty(grouperDataHolding.AmbulatoryCareType))
                    {
                        if(grouperDataHolding.AmbulatoryCareType=="80")
                        {
                            UC44();
                            bDone=true;
                        }
                    }
                }
            }
            catch
            {	    System.Diagnostics.Debug.Assert(false);
            }
        }


        /// <summary>
        /// Looks up a branch for the first diagnosis, first with an empty gender and then with the
        /// record's gender. When neither matches, it sets return code 56 for partition D or 57 for
        /// any other partition, and sets branch 999.
        /// </summary>
        private void UC12()   //EDC Diagnosis Only Patient Logic
        {
            DataView dv_assign;
            dv_assign = this.grouperDataAccess.CACS_ED_Diag_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (dv_assign.Count == 0)
            {
                dv_assign = this.grouperDataAccess.CACS_ED_Diag_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], this.grouperDataHolding.Gender);
                if (dv_assign.Count == 0)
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
                    BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
                }
                    
            }
            else
            {
                BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
            }
        }

        /// <summary>
        /// Scans interventions, skipping blank codes, status "A" and OOH "Y" ones, and keeps the
        /// one with the strictly lowest rank. Ties keep the earlier intervention. For example,
        /// ranks 12, 5, 5 select the second. Rank 999 or higher can never win because low_rank
        /// starts at "999".
        /// </summary>
        private void UC13()      // Find the lowest intervention from the list
        {
            DataView dv_assign;

            for (int k = 0; k < intervCodes.Length; k++)
            {
                if (intervCodes[k].Trim() == "" || intervStatus[k].ToUpper() == "A" || intervOOH[k].ToUpper() == "Y")
                {
                }
                else
                {
                    dv_assign = this.grouperDataAccess.CACS_ED_Interv_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[k], "", "", "");
                    if (dv_assign.Count > 0)
                    {
                        BRANCH_RANK = dv_assign[0]["branch_rank"].ToString();
                        if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                        {
                            low_rank = BRANCH_RANK;
                            low_branch = dv_assign[0]["branch_code"].ToString();
                            low_intervention = intervCodes[k];
                            low_status = "";
                            low_location = "";
                            low_extent = "";
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Logic type 7: a diagnosis lookup with an empty gender and then the record's gender,
        /// which sets return code 55 and branch 999 when both miss. The lookups use the partition
        /// in effect; the partition is then forced to D either way.
        /// </summary>
        private void UC14()       // Ambulatory Diagnosis Only Patient Logic
        {
            LOGIC_TYPE_CODE = "7";
            DataView dv_assign;
            dv_assign = this.grouperDataAccess.CACS_Ambulatory_Diag_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (dv_assign.Count == 0)
            {
                dv_assign = this.grouperDataAccess.CACS_Ambulatory_Diag_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], this.grouperDataHolding.Gender);
            }

            if (dv_assign.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
            }

            CACS_PARTITION_CODE = "D";
        }

        /// <summary>
        /// Logic type 5: for each eligible intervention it first tries a lookup without a location,
        /// then one with that intervention's location. A location-based match is remembered in
        /// temp_loc, so UC10 can save the location with the chosen intervention.
        /// </summary>
        private void UC15()      // Intervention Based Ambulatory Patient Logic
        {
            String temp_loc;
            DataView dv_assign;
            String locationCode;

            temp_loc = "";
            LOGIC_TYPE_CODE = "5";

            for (int k = 0; k < intervCodes.Length; k++)
            {

                if (intervCodes[k].Trim() == "" || intervStatus[k].ToUpper() == "A" || intervOOH[k].ToUpper() == "Y")
                {
                }
                else
                {
                    dv_assign = this.grouperDataAccess.CACS_Ambulatory_Interv_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[k], "", "", "");
                    if (dv_assign.Count > 0)
                    {
                        BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
                        BRANCH_RANK = dv_assign[0]["branch_rank"].ToString();
                        temp_loc = "";
                    }
                    else
                    {
                        locationCode = intervLocation[k];

                        dv_assign = this.grouperDataAccess.CACS_Ambulatory_Interv_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[k], "", intervLocation[k], "");
                        if (dv_assign.Count > 0)
                        {
                            BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
                            BRANCH_RANK = dv_assign[0]["branch_rank"].ToString();
                            temp_loc = locationCode;  // added because this is a location based intervention
                        }
                    }

                    // If BRANCH_RANK is not a number, for example still null because no lookup has
                    // set it, int.Parse throws and the empty catch leaves the lowest values
                    // unchanged.
                    try
                    {

                        if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                        {
                            low_rank = BRANCH_RANK;
                            low_branch = BRANCH_CODE;
                            low_intervention = intervCodes[k];
                            low_status = "";
                            low_location = temp_loc;
                            low_extent = "";
                        }
                    }
                    catch
                    {
                    }
                }

            }
        }



        /// <summary>
        /// The final table lookup on logic type, partition, branch and all four splits. When no row
        /// matches it sets return 59, and CACS_CODE and MAC_CODE keep whatever they held, which is
        /// "Z999" and "ZZ" unless set elsewhere.
        /// </summary>
        private void UC18()      // Lookup the CMG classification of the patient
        {
            DataView dv_assign;
            dv_assign = this.grouperDataAccess.CACS_Logic(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE, split1, split2, split3, split4);
            if (dv_assign.Count > 0)
            {
                MAC_CODE = dv_assign[0]["mac_code"].ToString();
                CACS_CODE = dv_assign[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        /// <summary>
        /// UC27 supplies the split count and codes. For each split k, the split type is looked up
        /// and UC26 may fill split slot k. A missing split row sets return 61 and stops the loop,
        /// so later splits stay "000".
        /// </summary>
        private void UC21()      // Check for CMG Sub-classification and name the appropriate split - up to four splits are allowed
        {
            string split_code;
            string split_type;


            UC27();      // Determine the Splits

            if (NUMBER_OF_SPLITS > 0)
            {
                for (int k = 0; k < NUMBER_OF_SPLITS; k++)
                {
                    switch (k)
                    {
                        case 0:
                            split_code = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            split_code = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            split_code = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            split_code = CACS_SPLIT4_CODE;
                            break;
                        default:
                            // A count above four gives an empty split code, which is then looked
                            // up like any other.
                            split_code = "";
                            break;
                    }
                    DataView dv_split;
                    dv_split = this.grouperDataAccess.CACS_Split(this.grouperDataHolding.GrouperYear, split_code);
                    if (dv_split.Count > 0)
                    {
                        split_type = dv_split[0]["cacs_split_type_code"].ToString();
                        UC26(split_code, split_type, k);
                    }
                    else
                    {
                        CACS_RETURN_CODE = "61";
                        break;
                    }
                }

            }
            // End of Loop thru all possible intervention splits for Paths where Interventions are used

        }


        /// <summary>
        /// Only intervention-type splits ("I") act. The slot is set to the split code when any
        /// eligible intervention appears in that split's intervention table; otherwise it stays
        /// "000". Several matches just set the same value again.
        /// </summary>
        private void UC26(string SplitCode, string SplitType, int SplitNumber)      // Execute any interventions included in the split
        {
            if (SplitType == "I")
            {
                DataView dv_split_intervention;
                for (int k = 0; k < intervCodes.Length; k++)
                {
                    if (intervCodes[k].Trim() == "" || intervStatus[k].ToUpper() == "A" || intervOOH[k].ToUpper() == "Y")
                    {
                    }
                    else
                    {

                        dv_split_intervention = this.grouperDataAccess.CACS_Split_Intervention(this.grouperDataHolding.GrouperYear, SplitCode, intervCodes[k], "", "", "");
                        if (dv_split_intervention.Count > 0)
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
                // End of Loop thru all possible interventions for Split Intervention


            }
        }

        /// <summary>
        /// Reads the split count and four split codes for the current logic type, partition and
        /// branch. With no row it sets return 60, resets the CACS and MAC codes to their defaults
        /// and sets zero splits, so UC21 does nothing.
        /// </summary>
        private void UC27()      // Get the Splits for this logic type and branch code - refer to the CACS Branch Logic Matrix
        {
            DataView dv_branch;

            dv_branch = this.grouperDataAccess.CACS_Branch_Logic(this.grouperDataHolding.GrouperYear,LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);
            if (dv_branch.Count > 0)
            {
                // int.Parse throws if the column is not numeric.
                NUMBER_OF_SPLITS = int.Parse(dv_branch[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = dv_branch[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = dv_branch[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = dv_branch[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = dv_branch[0]["cacs_split4_code"].ToString();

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
        /// Logic type 6: a branch is looked up by program code; with no match it sets return 62 and
        /// branch 999.
        /// </summary>
        private void UC41()      // Rehab Program Based Ambulatory Patient Logic
        {
            LOGIC_TYPE_CODE = "6";
            DataView dv_assign;
            dv_assign = this.grouperDataAccess.CACS_Reahb_Program_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, this.grouperDataHolding.ProgramCode);
            if (dv_assign.Count > 0)
            {
                BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "62";
                BRANCH_CODE = "999";
            }
        }


        /******************************************************************
        * Emergency Visit Type CMG Logic 
        **********************************************************************/
        private void UC43()
        {
            LOGIC_TYPE_CODE = "4";
            if (grouperDataHolding.DischargeDisp == "06" || grouperDataHolding.DischargeDisp == "07" || grouperDataHolding.DischargeDisp == "08")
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

            if (CACS_PARTITION_CODE == "D" || CACS_PARTITION_CODE == "A") UC12();
        }

        /// <summary>
        /// Logic type 3: the same lowest-rank search as UC13, but with locals that hide the low_*
        /// fields, so those fields are untouched. Status and OOH are trimmed before comparing here.
        /// Success gives partition I; otherwise it sets partition D, branch 998 and return 58.
        /// </summary>
        private void UC44()      // Ambulatory Dependent based Logic
        {
            int low_rank;
            string low_branch;
            string low_intervention;
            DataView dv_assign;


            low_rank = 999;
            low_branch = "";
            low_intervention = "";
            LOGIC_TYPE_CODE = "3";

            for (int k = 0; k < intervCodes.Length; k++)
            {

                if (intervCodes[k].Trim() != "")
                {
                    if (intervStatus[k].Trim().ToUpper() != "A" && intervOOH[k].Trim().ToUpper() != "Y")
                    {
                        dv_assign = this.grouperDataAccess.CACS_Ambulatory_Interv_Assign(this.grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[k], "", "", "");
                        if (dv_assign.Count != 0)
                        {
                            BRANCH_CODE = dv_assign[0]["branch_code"].ToString();
                            BRANCH_RANK = dv_assign[0]["branch_rank"].ToString();
                            if (int.Parse(BRANCH_RANK) < low_rank)
                            {
                                low_rank = int.Parse(BRANCH_RANK);
                                low_branch = BRANCH_CODE;
                                low_intervention = intervCodes[k];
                            }
                        }
                    }
                }
            }

            if (low_rank < 999)
            {
                CACS_PARTITION_CODE = "I";
                CACS_INTERV_CODE = low_intervention;
                BRANCH_CODE = low_branch;
                BRANCH_RANK = low_rank.ToString();
            }
            else
            {
                CACS_PARTITION_CODE = "D";
                BRANCH_CODE = "998";
                BRANCH_RANK = "";
                CACS_RETURN_CODE = "58";
            }
        }

        /*************************************************************
        * Determine Age Category 
        ***************************************************************/
        //Beginning of Resource Weight Calculation

        private void UC29()    // Special Calculation for Age Based on AgeCode - Day(s), Month(s), Year(s)
        {
            DataView dv_age;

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
                    // The converted age is written back into the holding object, so it is visible
                    // to callers after construction.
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

                dv_age = this.grouperDataAccess.CACS_Age_Category_Assign(this.grouperDataHolding.GrouperYear, "Y", this.grouperDataHolding.AgeInYears);

                if (dv_age.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = dv_age[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    // No row for the age gives category "9" and return 33, and UC36 then looks the
                    // weight up with "9".
                    CACS_AGE_CATEGORY_CODE = "9";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }

        }



        /// <summary>
        /// Collects the distinct technology categories of the interventions with their counts, and
        /// sets the total. It runs only for logic types above 2 that have interventions.
        /// </summary>
        private void UC30()      // Determine the intervention technology categories
        {
            DataView dv_inv_tech;
            string tech_category;
            int temp_top;

            // Both arrays are rebuilt here, so the allocation in InitilizeCalculation is replaced.
            CACS_INV_TECH_CATEGORY_CODE = new string[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;

            // if non-acute mode of visit or patient has no interventions then skip, 30 minus
            if (int.Parse(LOGIC_TYPE_CODE) <= 2 || number_of_intervention == 0)
            {

            }
            else
            {
                temp_top = 1;
                for (int ii = 0; ii < intervCodes.Length; ii++)
                {
                    inv_tech_category_count[ii] = 0;
                    CACS_INV_TECH_CATEGORY_CODE[ii] = "";
                }

                // Only blank codes and OOH "Y" interventions are skipped; unlike the grouping
                // loops, status "A" interventions still count.
                for (int jj = 0; jj < intervCodes.Length; jj++)
                {
                    // ancillary intervention, ignore it

                    if (intervCodes[jj].Trim() == "" || intervOOH[jj].ToUpper() == "Y")
                    {
                    }
                    else // search for the technology category from the CACS_INV_TECH_CODE table
                    {
                        dv_inv_tech = this.grouperDataAccess.CACS_Inv_Tech_Category_Assign(this.grouperDataHolding.GrouperYear, intervCodes[jj], "", "", "");

                        if (dv_inv_tech.Count > 0)
                        {
                            tech_category = dv_inv_tech[0]["cacs_inv_tech_category_code"].ToString();
                            // temp_top is one more than the number of filled slots, so the scan
                            // covers the filled slots plus the next empty one. For example,
                            // categories "07", "07", "03" give slots ["07","03"] with counts
                            // [2,1], and temp_top 3. A new category goes into the first empty
                            // slot.
                            for (int tt = 0; tt < temp_top; tt++)
                            {
                                if (CACS_INV_TECH_CATEGORY_CODE[tt] == tech_category)
                                {
                                    inv_tech_category_count[tt]++;
                                    break;
                                }
                                else
                                {
                                    if (temp_top == tt + 1)
                                    {
                                        CACS_INV_TECH_CATEGORY_CODE[temp_top - 1] = tech_category;
                                        inv_tech_category_count[tt] = 1;
                                        temp_top++;
                                        break;
                                    }
                                }

                            }

                        }
                    }
                }
                // temp_top starts at 1 and only grows, so the total is the number of filled slots:
                // 2 in the example above.
                if (temp_top > 0) CACS_INV_TECH_TOTAL_CNT = temp_top - 1;
            }

        }

        /// <summary>
        /// Finds the numerically lowest anaesthetic code, starting from 8, for logic types above 2.
        /// An unmatched anaesthetic sets return 87 and stops the scan.
        /// </summary>
        private void UC42()      // Find the highest anaesthetic
        {

            DataView dv_anaes;

            int low_level;

            low_level = 8;

            CACS_ANAESTHETIC_RETURN_CODE = "00";                // clear return code

            if (number_of_anaesthetic > 0 && int.Parse(LOGIC_TYPE_CODE) > 2)
            {
                for (int k = 0; k < intervAnest.Length; k++)
                {

                    if (intervAnest[k].Trim() != "")
                    {
                        dv_anaes = this.grouperDataAccess.CACS_Aanaesthetic_Assign(this.grouperDataHolding.GrouperYear, intervAnest[k]);

                        if (dv_anaes.Count > 0)
                        {
                            CACS_ANAESTHETIC_CODE = dv_anaes[0]["cacs_anaesthetic_code"].ToString();
                            if (int.Parse(CACS_ANAESTHETIC_CODE) < low_level) low_level = int.Parse(CACS_ANAESTHETIC_CODE);
                        }
                        else
                        {
                            CACS_ANAESTHETIC_RETURN_CODE = "87";
                            CACS_ANAESTHETIC_CODE = "8";	 // defaulted anaesthetic
                            break;
                        }
                    }
                }

                // Overrides the "8" set on a failed lookup with the lowest level found before that
                // point. For example, matches 5 and 3 give "3", and a failure on the first entry
                // gives "8".
                CACS_ANAESTHETIC_CODE = low_level.ToString();
            }
            else
            {
                CACS_ANAESTHETIC_CODE = "8"; // No Anaethestics used
            }
        }

        /// <summary>
        /// The weight starts from the base weight for the CACS code, age category and anaesthetic
        /// code. With any technology categories, UC49 adds per-category factors and then UC37 adds
        /// pair interactions. Rounding to four places happens once, after all additions. With no
        /// base row it sets return 88 and weight 0, and CACS_Base_RIW keeps its default 0.
        /// </summary>
        private void UC36()      // Calculate the RIW
        {
            DataView dv_riw;
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;

            dv_riw = this.grouperDataAccess.CACS_Base_RIW(this.grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (dv_riw.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(dv_riw[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;

                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC49();
                    UC37();

                    CACS_RIW = this.grouperDataAccess.ROUND(CACS_RIW, 4);
                }
                else
                {
                    CACS_RIW = this.grouperDataAccess.ROUND(CACS_Base_RIW, 4);
                }
            }
            else
            {
                CACS_RIW_RETURN_CODE = "88";
                CACS_RIW = 0;
            }

        }

        /// <summary>
        /// Interactions need at least two categories. UC40 must run before UC38 because it loads
        /// the variables UC38 checks.
        /// </summary>
        private void UC37()      // Adjust RIW by Interaction
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC40();
                UC38();
            }
        }

        /// <summary>
        /// For each unordered pair of filled category slots, the two codes are put in numeric
        /// order, smaller first, and the interaction factor for block, CACS code and pair is added
        /// when found. Three categories give three pairs. A pair ("07","03") is queried as
        /// ("03","07"). Non-numeric codes make int.Parse throw.
        /// </summary>
        private void UC38()      // UC38 Logic to multiply routine code combinations
        {
            int check_category_1;
            int check_category_2;
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE" && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                DataView dvInteraction;
                for (int ii = 0; ii < CACS_INV_TECH_TOTAL_CNT; ii++)
                {
                    for (int jj = ii + 1; jj < CACS_INV_TECH_TOTAL_CNT; jj++)
                    {
                        string ivmCat1 = CACS_INV_TECH_CATEGORY_CODE[ii];
                        string ivmCat2 = CACS_INV_TECH_CATEGORY_CODE[jj];
                        check_category_1 = int.Parse(ivmCat1);
                        check_category_2 = int.Parse(ivmCat2);
                        if (check_category_1 > check_category_2)
                        {
                            ivmCat1 = CACS_INV_TECH_CATEGORY_CODE[jj];
                            ivmCat2 = CACS_INV_TECH_CATEGORY_CODE[ii];
                        }
                        dvInteraction = this.grouperDataAccess.CACS_Interaction_RIW(this.grouperDataHolding.GrouperYear, BLOCK_NUM.ToString(), CACS_CODE, ivmCat1, ivmCat2, "ZZ");
                        if (dvInteraction.Count > 0)
                        {
                            CACS_RIW += decimal.Parse(dvInteraction[0]["cacs_interaction_riw_factor"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the variable names for the block. With no row it sets return 86, and resetting the
        /// weight to 0 discards the base and UC49 additions. The variables set to "ZZ" then make
        /// UC38 add nothing.
        /// </summary>
        private void UC40()      // UC 40 Logic to set variables for lookup of multiply combinations
        {
            DataView dv_block;
            dv_block = this.grouperDataAccess.CACS_Interaction_Block(this.grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (dv_block.Count > 0)
            {
                Variable1 = dv_block[0]["variable1"].ToString();
                Variable2 = dv_block[0]["variable2"].ToString();
                Variable3 = dv_block[0]["variable3"].ToString();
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
        /// Adds one factor per filled category, looked up by CACS code, age category, category and
        /// count. The count is capped at 2 in place before the lookup, so three occurrences are
        /// looked up as "2". A category with no row adds nothing.
        /// </summary>
        private void UC49()      // UC 49 Logic to add RIW for similar interventions
        {
            DataView dv_riw;

            decimal inv_tech_riw;

            for (int ii = 0; ii < CACS_INV_TECH_TOTAL_CNT; ii++)
            {
                if (inv_tech_category_count[ii] > 2)
                {
                    inv_tech_category_count[ii] = 2;							// double count only max
                }

                dv_riw = this.grouperDataAccess.CACS_Inv_Tech_RIW(this.grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_INV_TECH_CATEGORY_CODE[ii], inv_tech_category_count[ii].ToString());

                if (dv_riw.Count > 0)
                {
                    inv_tech_riw = decimal.Parse(dv_riw[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += inv_tech_riw;
                }
            }
        }

        //End of Resource Weight Calculation 
    }
}
