/*
 * Computes the CACS group for a level 2 or level 3 case held in a GlobalDataHolding. It first
 * picks a logic type, a partition and a branch from the discharge disposition, the mode of visit,
 * the interventions or the first diagnosis. It then applies up to four split tests and looks up
 * the CACS and MAC codes, the age and anaesthetic categories, and a RIW made of a base value plus
 * investigative-technology and interaction factors. Every step runs from the constructor and hands
 * its results on through private fields, so each step depends on the fields that earlier steps
 * set. Level 2 cases first rebuild their diagnosis and intervention arrays from ED fields. Level 3
 * cases also get a PROV RIW.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// All intermediate grouping state lives in instance fields and every other member is private,
    /// so one instance groups exactly one case, and all of its work happens inside the constructor.
    /// </summary>
    class CalculatorCACS2022
    {
        /// <summary>
        /// Gives every table lookup used here; nearly every query is keyed by
        /// grouperDataHolding.GrouperYear, so the same case can group differently under different
        /// years.
        /// </summary>
        MainDataAccess grouperDataAccess;
        /// <summary>
        /// Supplies the case inputs and receives the outputs in SaveCACSValues;
        /// CACS_AGE_CATEGORY_ASSIGN also writes AgeInYears to it partway through the run.
        /// </summary>
        GlobalDataHolding grouperDataHolding;

        #region Variable Decalaration

        /// <summary>
        /// Index 0 is the only diagnosis used for branch lookups; level 2 processing overwrites it
        /// with the chosen discharge diagnosis and blanks indices 1 to 9.
        /// </summary>
        String[] diagCodes;
        /// <summary>
        /// Set only during level 2 discharge-diagnosis processing, to either the chosen diagnosis
        /// or the placeholder ZZZZZZZ.
        /// </summary>
        private String DIAG_CODE = "";
        String[] edDischargeDiagCodes;
        /// <summary>
        /// Parallel with intervExtent, intervLocation, intervStatus, intervAnest and intervOOH:
        /// index i of each array describes the same intervention, and the loops below index all of
        /// them by intervCodes.Length.
        /// </summary>
        String[] intervCodes;
        String[] edIntervPickLists;
        String[] edInvestigativeTechnology;
        String[] edNumberInvestigative;
        String[] edInterventionValueSet;
        String[] intervExtent;
        String[] intervStatus;
        String[] intervLocation;
        String[] intervAnest;
        String[] intervOOH;

        /// <summary>
        /// Best intervention candidate found so far. A rank and branch of 999 mean that no
        /// candidate exists yet, and a new intervention replaces the candidate only when its
        /// numeric rank is strictly lower, so the earlier of two equal ranks is kept.
        /// </summary>
        private String low_rank;
        private String low_branch;
        private String low_intervention;
        private String low_status;
        private String low_extent;
        private String low_location;

        private String CACS_CODE;
        private String LOGIC_TYPE_CODE;
        private String CACS_PARTITION_CODE;
        /// <summary>
        /// Starts at 00 in ProcessCACS2022, and each failing step overwrites it, so the value saved
        /// is the last error code set rather than the first.
        /// </summary>
        private String CACS_RETURN_CODE;
        private String MAC_CODE;
        private String BRANCH_CODE;
        private String BRANCH_RANK;
        /// <summary>
        /// Counts of non-blank intervention and anaesthetic entries, taken in ED_ASSIGN after any
        /// level 2 rebuild; they decide whether the intervention, category and anaesthetic steps
        /// run at all.
        /// </summary>
        private int number_of_intervention;
        private int number_of_anaesthetic;
        /// <summary>
        /// Split slot values passed to the final CACS_Logic lookup; 000 means the split was not met
        /// or not evaluated, and any other value is the code of the split that matched.
        /// </summary>
        private String split1;
        private String split2;
        private String split3;
        private String split4;
        private String CACS_LOGIC_TYPE_CODE = "";
        private String CACS_BRANCH_CODE = "";
        private String CACS_SPLIT1_CODE = "";
        private String CACS_SPLIT2_CODE = "";
        private String CACS_SPLIT3_CODE = "";
        private String CACS_SPLIT4_CODE = "";
        /// <summary>
        /// How many of CACS_SPLIT1_CODE to CACS_SPLIT4_CODE the branch logic row asks
        /// CACS_COMP_BATCH to test; 0 when the row is missing.
        /// </summary>
        private int NUMBER_OF_SPLITS;
        private String CACS_INTERV_CODE;
        private String CACS_STATUS_ATTRIBUTE_CODE;
        private String CACS_LOCATION_ATTRIBUTE_CODE;
        private String CACS_EXTENT_ATTRIBUTE_CODE;
        private String CLASSIFICATION_CODE;
     
        private String CACS_AGE_CATEGORY_RETURN_CODE;
        private String CACS_AGE_CATEGORY_CODE;
     
        private String CACS_INV_TECH_TECH_RETURN_CODE;
        private int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Paired with inv_tech_category_count by index: slot k holds a distinct
        /// investigative-technology category and the number of interventions in it. Only the first
        /// CACS_INV_TECH_TOTAL_CNT slots are filled, and they are sorted before the RIW is built.
        /// </summary>
        private String[] CACS_INV_TECH_CATEGORY_CODE;
        private int[] inv_tech_category_count;
        private String CACS_ANAESTHETIC_RETURN_CODE;
        private String CACS_ANAESTHETIC_CODE;
        private String CACS_ANAESTHETIC_TECH_CODE;
   
        private String CACS_RIW_RETURN_CODE;
        /// <summary>
        /// Final RIW for the case, built from CACS_Base_RIW plus add-on factors; it is 0 when the
        /// base lookup fails, and SaveCACSValues clamps a negative value to 0.
        /// </summary>
        private Decimal CACS_RIW;
        private Decimal CACS_Base_RIW = 0;
        private int BLOCK_NUM;
        /// <summary>
        /// Interaction block descriptors filled by GET_CACS_INTERACTION_BLO. They stay null until a
        /// block has been read, and PROV_ADD_CACS_INT_RIW relies on that null to decide whether it
        /// still needs to read the block.
        /// </summary>
        private String Variable1;
        private String Variable2;
        private String Variable3;
        /// <summary>
        /// Copied from the holding in ED_ASSIGN, which must therefore run before
        /// CACS_AGE_CATEGORY_ASSIGN reads them.
        /// </summary>
        private String grouper_age_code;
        private int grouper_age_num;

        /// <summary>
        /// Level 3 only; it stays 0 for level 2 cases and is saved as 0000.0000.
        /// </summary>
        private Decimal PROV_CACS_RIW = 0;
        private String PROV_CACS_RIW_RETURN_CODE;
        /// <summary>
        /// Next free slot in intervCodes while level 2 processing rebuilds the intervention list.
        /// </summary>
        private int interv_cnt;
        /// <summary>
        /// Intervention-side and diagnosis-side branches that CACS3_ED_INTERV_BRANCH combines into
        /// one branch; both default to 999 in ED_ASSIGN.
        /// </summary>
        private string INTERV_BRANCH_CODE;
        private string DIAG_BRANCH_CODE;
        private string INTERV_BRANCH_RANK;
        /// <summary>
        /// Defaults to ZZ and takes DischargeDisp when present; the split tests read DischargeDisp
        /// directly.
        /// </summary>
        private string VISIT_DISP_CODE; 
        #endregion

        /// <summary>
        /// Nothing is computed or saved when chkLevelCodeForCACS reports a skip, so the CACS
        /// outputs in the holding are then left untouched.
        /// </summary>
        public CalculatorCACS2022(MainDataAccess da1, GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            if (!chkLevelCodeForCACS())
            {
                ProcessCACS2022();
                SaveCACSValues();
            }

        }
        /// <summary>
        /// Returns true to skip. A level code of "2" or "3" returns false and grouping runs; a null
        /// code or any other number, such as "1", skips. A non-numeric code makes int.Parse throw
        /// instead of skipping.
        /// </summary>
        private bool chkLevelCodeForCACS() // for Ambulatory or ED Cases only
        {
            bool skipCACS = false; 
            if (grouperDataHolding.LevelCode == null)
            {
                skipCACS = true;
            }
            else
            {
                if (!(int.Parse(grouperDataHolding.LevelCode)==3 || int.Parse(grouperDataHolding.LevelCode)==2))
                {
                    skipCACS = true;
                }
            }
            return skipCACS;
        }

        /// <summary>
        /// Loads the case arrays, normalises them, optionally rebuilds them for level 2, and then
        /// runs the grouping and weighting steps in a fixed order.
        /// </summary>
        private void ProcessCACS2022()
        {

            CACS_RETURN_CODE = "00";

            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes = grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;

            // Replacing nulls with empty strings lets the later Trim, ToUpper and comparison calls
            // run on every slot without a null check.
            for (int i = 0; i < diagCodes.Length; i++)
            {
                if (diagCodes[i] == null) diagCodes[i] = "";
            }
            // The attribute arrays are indexed by the length of intervCodes, so each one must have
            // at least that many elements.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i] == null) intervCodes[i] = "";
                if (intervExtent[i] == null) intervExtent[i] = "";
                if (intervLocation[i] == null) intervLocation[i] = "";
                if (intervStatus[i] == null) intervStatus[i] = "";
                if (intervAnest[i] == null) intervAnest[i] = "";
                if (intervOOH[i] == null) intervOOH[i] = "";

            }

            // Sized to one slot per intervention, because there can be no more distinct categories
            // than interventions.
            CACS_INV_TECH_CATEGORY_CODE = new String[intervCodes.Length];
            inv_tech_category_count = new Int32[(intervCodes.Length)];

            // The level 2 rebuild must come before the batch, because ED_ASSIGN counts
            // interventions from the rebuilt arrays and branch selection reads diagCodes[0].
            if (int.Parse(grouperDataHolding.LevelCode) == 2)
            {
                ProcessEDDiagnosisValues();
            }

            // Order matters: the batch sets LOGIC_TYPE_CODE and CACS_CODE, which gate the category
            // and anaesthetic steps; ED_ASSIGN sets the age fields used by the age step; and the
            // age and anaesthetic codes plus the category counts all feed BASE_CACS_RIW.
            CACS_COMPONENT_BATCH_ED();
            CACS_AGE_CATEGORY_ASSIGN();
            CACS_INVESTIGATIVE_TECH_CATEGORY();
            CACS_ANAESTHETIC_ASSIGN();
            BASE_CACS_RIW();
            // The PROV weight reuses CACS_CODE, the age and anaesthetic codes, the category arrays
            // and, where already read, the interaction block variables from the steps above.
            if (int.Parse(grouperDataHolding.LevelCode) == 3) PROV_BASE_CACS_RIW();

        }

        /// <summary>
        /// The diagnosis is chosen before the interventions are rebuilt; neither step reads the
        /// other's results.
        /// </summary>
        private void ProcessEDDiagnosisValues()
        {
            ProcessEDDischargeDiagnosisValues();
            ProcessEDInterventionValues();
            
        }


        /// <summary>
        /// Picks a single diagnosis for a level 2 case and makes it the only entry in diagCodes.
        /// </summary>
        private void ProcessEDDischargeDiagnosisValues()
        {
            edDischargeDiagCodes = grouperDataHolding.GetEDDischargeDiagnosisCodes;
                      

            // Fallback order: ED discharge slot 0, then slot 1, then slot 2, then the existing
            // diagCodes[0] with return code 68. For example, with slots 0 and 1 empty and slot 2
            // filled, slot 2 is used and no return code is set. At least three ED discharge slots
            // must exist.
            if (string.IsNullOrEmpty(edDischargeDiagCodes[0]))
            {
                if (!string.IsNullOrEmpty(edDischargeDiagCodes[1])) edDischargeDiagCodes[0] = edDischargeDiagCodes[1];
                else if (!string.IsNullOrEmpty(edDischargeDiagCodes[2])) edDischargeDiagCodes[0] = edDischargeDiagCodes[2];
                else if (!string.IsNullOrEmpty(diagCodes[0]))
                {
                    edDischargeDiagCodes[0] = diagCodes[0];
                    CACS_RETURN_CODE = "68";
                }
    
            }

            // When nothing was found, the placeholder ZZZZZZZ is used with return code 66;
            // GET_MIN_RANK_1_BRANCH treats that placeholder like an empty diagnosis and assigns
            // logic type 4.
            if (!string.IsNullOrEmpty(edDischargeDiagCodes[0]))
            {
                DIAG_CODE = edDischargeDiagCodes[0];
            }
            else 
            {
                DIAG_CODE = "ZZZZZZZ";
                CACS_RETURN_CODE = "66";
            }
            diagCodes[0] = DIAG_CODE;

            // Blanks diagnoses 1 to 9 so that only the chosen diagnosis remains; diagCodes must
            // have at least ten elements.
            for (int i = 1; i < 10; i++)
            {
                if (!string.IsNullOrEmpty(diagCodes[i])) diagCodes[i] = "";
            }
        }

        /// <summary>
        /// Replaces the case's intervention list with the ED intervention value set, adding each
        /// known code once, or twice for an investigative code whose count exceeds one.
        /// </summary>
        private void ProcessEDInterventionValues()
        {
            interv_cnt = 0;
            // Every intervention attribute array is cleared except intervAnest, so anaesthetic
            // entries from the holding still count in ED_ASSIGN and CACS_ANAESTHETIC_ASSIGN.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervCodes[i])) intervCodes[i] = "";
                if (!string.IsNullOrEmpty(intervExtent[i])) intervExtent[i] = "";
                if (!string.IsNullOrEmpty(intervLocation[i])) intervLocation[i] = "";
                if (!string.IsNullOrEmpty(intervStatus[i])) intervStatus[i] = "";
                if (!string.IsNullOrEmpty(intervOOH[i])) intervOOH[i] = "";
            }

            edInterventionValueSet = grouperDataHolding.GetEDInterventionValueSet;
            edNumberInvestigative = grouperDataHolding.GetEDNumberInvestigativeTechnology;

                        
            // Reads exactly six value-set entries; both edInterventionValueSet and
            // edNumberInvestigative need at least six elements. An entry missing from the ED CCI
            // table is skipped and sets return code 67.
            for (int i = 0; i < 6; i++)
            {
                if (!string.IsNullOrEmpty(edInterventionValueSet[i]))
                {
                    DataView cciEDTable = grouperDataAccess.CACS_ED_CCI_INTERV(grouperDataHolding.GrouperYear, edInterventionValueSet[i]);
                    if (cciEDTable != null && cciEDTable.Count > 0)
                    {
                        // The new slot's status, location, extent and OOH were blanked above, so
                        // the code passes every eligibility filter used later.
                        AssignTheInterventionCode(edInterventionValueSet[i]);
                        String hold = cciEDTable[0]["ed_cci_interv_type_code"].ToString();
                        int numTechCat = 0;
                        // An INV entry is added a second time when its count parses to more than
                        // 1, so the category counting later sees two interventions. For example, a
                        // count of "3" gives two copies, while "1" or an unparsable value gives
                        // one.
                        if (!string.IsNullOrEmpty(hold) && hold == "INV")
                        {
                            numTechCat = 0;
                            int.TryParse(edNumberInvestigative[i], out numTechCat);
                            if(numTechCat>1) AssignTheInterventionCode(edInterventionValueSet[i]);
                        }


                    } else CACS_RETURN_CODE = "67";
                }
            }
        }
        /// <summary>
        /// Appends to the rebuilt list and silently drops codes once ten have been placed.
        /// </summary>
        private void AssignTheInterventionCode(string CCI)
        {
            if (interv_cnt >= 10) return;
            intervCodes[interv_cnt] = CCI;
            interv_cnt++;
        }
        /// <summary>
        /// Copies the results to the holding. CACS_RIW and PROV_CACS_RIW are formatted with four
        /// decimals and left-padded with zeros to nine characters.
        /// </summary>
        private void SaveCACSValues()
        {

            // An empty CACS code gives an empty ACWValue; after a normal run CACS_CODE holds at
            // least the Z999 default from ED_ASSIGN.
            if (string.IsNullOrEmpty(CACS_CODE))
            {
                grouperDataHolding.ACWValue = "";
            }
            else
            {
                if (CACS_RIW < 0)
                {
                    CACS_RIW = 0;
                }
                // Example: 1.2345 formats as "1.2345" and pads to "0001.2345"; a negative RIW is
                // first set to 0 and becomes "0000.0000".
                grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            }

            grouperDataHolding.CACSValue = CACS_CODE;

            String CACSDescription = GetCACSDescription();
            grouperDataHolding.CACSDescription = CACSDescription;

            grouperDataHolding.MACValue = MAC_CODE;
            grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;
            grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;
            grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;

            // CACS MIT
            grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();
            // Fills CACSInterventionUsed and its _CIHI companion from CACS_INTERV_CODE, which
            // either the branch step or a matching intervention split chose.
            DoInterventionToCode();
            grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;

            grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;

            grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();

            if (PROV_CACS_RIW < 0)
            {
                PROV_CACS_RIW = 0;
            }
            // For a level 2 case PROV_BASE_CACS_RIW never runs, so this always saves "0000.0000"
            // for those cases.
            grouperDataHolding.PROV_CACS_RIW = PROV_CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();

            grouperDataHolding.CACSRetrunCode = CACS_RETURN_CODE ;

        }
        /// <summary>
        /// Exchange sort of the filled category slots in ascending string order, moving each count
        /// together with its code so the pairs stay aligned.
        /// </summary>
        private void Sort_CACS_INV_TECH_CATEGORY()
        {
            String temp;
            int temp1;
            try
            {
                // Visits at most ten slots; any exception ends the sort with the order reached so
                // far, because the catch is empty.
                for (int i = 0; i < 10; i++)
                {
                    if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))  continue;
                    if (CACS_INV_TECH_CATEGORY_CODE[i].Trim().Length == 0)
                    {
                        continue;
                    }
                    // The inner scan stops at the first blank slot, so only the filled prefix is
                    // compared. Example: ["03","01",""] with counts [2,1,0]: i=0 and j=1 swap,
                    // giving ["01","03"] with counts [1,2].
                    for (int j = i + 1; j < 10; j++)
                    {
                        if (string.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        {
                            break;
                        }
                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0)
                        {
                            break;
                        }
                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            // Swapping is needed
                            temp = CACS_INV_TECH_CATEGORY_CODE[i];
                            temp1 = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = temp;
                            inv_tech_category_count[j] = temp1;
                        }
                    }
                }

            }
            catch
            {
            }

        }


        /// <summary>
        /// When an intervention was chosen and Is30 is false, it is looked up with
        /// FindIntervention10 and that table's Code column is saved, or "0" when there is no row.
        /// When Is30 is true, "0" is saved. The raw code always goes to the _CIHI property.
        /// </summary>
        private void DoInterventionToCode()
        {
            if (!string.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                if (!grouperDataHolding.Is30)
                {
                    DataView intervTable = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (intervTable.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = intervTable[0]["Code"].ToString();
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
        /// Returns the long description of CACS_CODE for the grouper year, or an empty string when
        /// no row exists.
        /// </summary>
        private String GetCACSDescription()
        {
            String cacsDescription = "";
            DataView CACSDescTable = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);

            if (CACSDescTable.Count > 0)
            {
                cacsDescription = CACSDescTable[0]["cacs_long_e_desc"].ToString();
            }
            return cacsDescription;
        }

        #region Ambulatory CACS Processing
        /// <summary>
        /// Chooses LOGIC_TYPE_CODE, CACS_PARTITION_CODE and BRANCH_CODE, then evaluates the
        /// branch's splits and looks up the CACS and MAC codes. The early checks in
        /// GET_MIN_RANK_1_BRANCH can set logic type 0, 1 or 4, which skips straight to the final
        /// lookup.
        /// </summary>
        private void CACS_COMPONENT_BATCH_ED()
        {
            // Stays empty when AmbulatoryCareType is missing, which can never equal "80".
            String visitTypeCode = "";
            if (!string.IsNullOrEmpty(grouperDataHolding.AmbulatoryCareType))
            {
                visitTypeCode = grouperDataHolding.AmbulatoryCareType;
            }

            // --To calculate CACS code & CACS RIW                                     *

            ED_ASSIGN();
            SetupVisitDGEDispTable();
            GET_MIN_RANK_1_BRANCH();
            // LOGIC_TYPE_CODE is still the ED_ASSIGN default of 7 unless GET_MIN_RANK_1_BRANCH set
            // 0, 1 or 4. Those cases skip branch searching and splits, and CACS_COMP_BATCH1 then
            // looks them up with the 000 split defaults.
            if (int.Parse(LOGIC_TYPE_CODE) >= 5)
            {
                // ProcessEDVisit sets logic type 4, so the check below then skips the whole
                // intervention, rehab and diagnosis search, and only the splits and final lookup
                // run.
                if (grouperDataHolding.EDVisitIndicator == "1")
                {
                    ProcessEDVisit();
                }
                if (int.Parse(LOGIC_TYPE_CODE) != 4)
                {
                    // ASSIGN_PARTITION_MAC1 sets logic type 5 and records the lowest-ranked
                    // eligible intervention in the low_ fields.
                    if (number_of_intervention > 0)
                    {
                        ASSIGN_PARTITION_MAC1();
                    }
                    // A rank of 999 means no intervention matched; with no interventions MAC1 did
                    // not run and low_rank keeps its 999 default as well.
                    if (low_rank == "999" || (number_of_intervention == 0))
                    {
                        // For visit type 80 a second intervention search under logic type 3 is
                        // tried. On success it sets logic type 3 and partition I; on failure it
                        // resets logic type 7 with return code 58.
                        if (visitTypeCode == "80")
                        {
                            GET_MIN_RANK_4_BRANCH();
                        }
                        if (int.Parse(LOGIC_TYPE_CODE) != 3)
                        {
                            // The program code is found by its position in the pipe-delimited
                            // list. Because of the leading pipe, every listed code is found at
                            // index 1 or higher; an empty program code returns index 0 and takes
                            // the diagnosis path.
                            if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf(grouperDataHolding.ProgramCode.ToUpper()) > 0)
                            {
                                ASSIGN_PARTITION_MAC2();
                            }
                            else
                            {
                                ASSING_DIAG_2_BRANCH();
                            }
                        }

                    }
                    else
                    // Intervention rank is found                           
                    {
                        // Takes the winning intervention from MAC1 as the branch under logic type
                        // 5; its location is kept only when the match needed the location
                        // attribute.
                        CACS_PARTITION_CODE = "I";
                        CACS_INTERV_CODE = low_intervention;
                        BRANCH_CODE = low_branch;
                        BRANCH_RANK = low_rank;
                        CACS_LOCATION_ATTRIBUTE_CODE = low_location;
                    }
                }
                // Evaluates the branch's split tests and fills split1 to split4 before the final
                // lookup.
                CACS_COMP_BATCH();

            }
            // Always runs, including the logic 0, 1 and 4 shortcuts; it is the only step that
            // replaces the Z999 and ZZ defaults.
            CACS_COMP_BATCH1();
        }
        /// <summary>
        /// Resets every grouping field to its default (CACS Z999, MAC ZZ, logic type 7, partition
        /// D, branch 999, splits 000) and counts the non-blank interventions and anaesthetics.
        /// </summary>
        private void ED_ASSIGN()
        {
            int first_itm = 0;
            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";

            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";
            CACS_PARTITION_CODE = "D";
            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";
            CACS_BRANCH_CODE = "999";


            // Counts non-blank codes anywhere in the array, not only leading ones; for level 2
            // this counts the rebuilt list.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "")
                        first_itm = first_itm + 1;
                }
            }
            number_of_intervention = first_itm;
            first_itm = 0;
            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (!string.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "")
                        first_itm = first_itm + 1;
                }
            }
            number_of_anaesthetic = first_itm;
            split1 = "000";
            split2 = "000";
            split3 = "000";
            split4 = "000";
            // Taken here so that CACS_AGE_CATEGORY_ASSIGN, which runs later, can read them.
            grouper_age_code = grouperDataHolding.AgeCode;
            grouper_age_num = grouperDataHolding.AgeUnits;

            CACS_INTERV_CODE = "";
            CACS_STATUS_ATTRIBUTE_CODE = "";
            CACS_LOCATION_ATTRIBUTE_CODE = "";
            CACS_EXTENT_ATTRIBUTE_CODE = "";

            CLASSIFICATION_CODE = "0";
            INTERV_BRANCH_CODE = "999";
            DIAG_BRANCH_CODE = "999";
            INTERV_BRANCH_RANK = "999";
            VISIT_DISP_CODE = "ZZ";
        }

        /// <summary>
        /// Overrides the ZZ default only when a discharge disposition is present.
        /// </summary>
        private void SetupVisitDGEDispTable()
        {
            if (!string.IsNullOrEmpty(grouperDataHolding.DischargeDisp)) VISIT_DISP_CODE = grouperDataHolding.DischargeDisp;
        }

        /// <summary>
        /// Checks fixed shortcuts in precedence order: disposition 61 or 63 gives logic 0 and
        /// branch 002, then disposition 71 gives logic 0 and branch 001, then mode of visit 2, 3 or
        /// 5 gives logic 1 and branch 001, then a missing diagnosis gives logic 4 and branch 999.
        /// The first match wins, and when none matches, logic type 7 remains.
        /// </summary>
        private void GET_MIN_RANK_1_BRANCH()
        {
            Boolean found_branch = false;
            try
            {

                if (!string.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                {
                    if (grouperDataHolding.DischargeDisp == "61" || grouperDataHolding.DischargeDisp == "63")
                    {
                        LOGIC_TYPE_CODE = "0";
                        BRANCH_CODE = "002";
                        found_branch = true;
                    }
                }
                if (!found_branch)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                    {
                        if (grouperDataHolding.DischargeDisp == "71")
                        {
                            LOGIC_TYPE_CODE = "0";
                            BRANCH_CODE = "001";
                            found_branch = true;
                         }
                    }
                }

                if (!found_branch)
                {
                    if (!string.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
                    {
                        if (grouperDataHolding.ModeOfVisit == "3" || grouperDataHolding.ModeOfVisit == "2" || grouperDataHolding.ModeOfVisit == "5")
                        {
                            LOGIC_TYPE_CODE = "1";
                            BRANCH_CODE = "001";
                            found_branch = true;
                        }

                    }
                }
                if (!found_branch)
                {
                    // A diagnosis that is empty or is the ZZZZZZZ placeholder leaves branch 999
                    // under logic type 4, so the batch skips branch searching.
                    if (string.IsNullOrEmpty(diagCodes[0]) || diagCodes[0] == "ZZZZZZZ")
                    {
                        LOGIC_TYPE_CODE = "4";
                        BRANCH_CODE = "999";
                        found_branch = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // In debug builds this assertion fails; otherwise the exception is ignored and
                // whatever values were set before it stand.
                System.Diagnostics.Debug.Assert(false);
            }
        }
        /// <summary>
        /// Looks up the branch for diagCodes[0] under the current logic type and partition, first
        /// without a gender and then with the case gender. When neither matches, it sets branch 999
        /// with return code 56 for partition D and 57 for any other partition.
        /// </summary>
        private void GET_MIN_RANK_DIAG_BRANCH()
        {
            DataView edDiagAssingTable = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");
            if (edDiagAssingTable.Count == 0)
            {
                DataView edDiagGenderTable = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear,
                    LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
                if (edDiagGenderTable.Count == 0)
                {
                    BRANCH_CODE = "999";
                    if (CACS_PARTITION_CODE == "D")
                    {
                        CACS_RETURN_CODE = "56";
                    }
                    else
                    {
                        CACS_RETURN_CODE = "57";
                    }
                }
                else
                {
                    BRANCH_CODE = edDiagGenderTable[0]["branch_code"].ToString();
                }
            }
            else
            {
                BRANCH_CODE = edDiagAssingTable[0]["branch_code"].ToString();

            }
                
        }
        /// <summary>
        /// Logic type 4 intervention search: it skips blank codes, status A and OOH Y, and keeps
        /// the lowest numeric rank in the low_ fields. BRANCH_CODE and BRANCH_RANK end up holding
        /// the last match, not the lowest, so callers read the low_ fields.
        /// </summary>
        private void GET_MIN_RANK_2_BRANCH()
        {
            
            for (int i = 0; i < intervCodes.Length; i++)
            {
                // The status and OOH tests are case-insensitive through ToUpper but, unlike
                // GET_MIN_RANK_4_BRANCH, do not trim.
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                }
                else
                {
                    DataView edInterAssingTable = grouperDataAccess.CACS_ED_Interv_Assign(grouperDataHolding.GrouperYear,
                    LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                    if (edInterAssingTable.Count > 0)
                    {
                        BRANCH_CODE = edInterAssingTable[0]["branch_code"].ToString();
                        BRANCH_RANK = edInterAssingTable[0]["branch_rank"].ToString();
                        CACS_PARTITION_CODE = "I";
                        // Example: matches ranked 120 and then 45 leave low_rank "45" with that
                        // intervention; a later match at 45 does not replace it.
                        if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                        {
                            low_rank = BRANCH_RANK;
                            low_branch = BRANCH_CODE;
                            low_intervention = intervCodes[i];
                            low_status = "";
                            low_location = "";
                            low_extent = "";
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Combines the intervention branch and the diagnosis branch into one final branch under
        /// the current logic type and partition; with no row it sets branch 999 and return code 64.
        /// </summary>
        private void CACS3_ED_INTERV_BRANCH()
        {
            using (DataView edIntervBranchTable = grouperDataAccess.CACS_ED_INTERV_BRANCH_ASSIGN(grouperDataHolding.GrouperYear,
            LOGIC_TYPE_CODE, CACS_PARTITION_CODE, INTERV_BRANCH_CODE, DIAG_BRANCH_CODE))
            {
                if (edIntervBranchTable.Count == 0)
                {
                    CACS_RETURN_CODE = "64";
                    BRANCH_CODE = "999";
                }
                else
                {
                    BRANCH_CODE = edIntervBranchTable[0]["branch_code"].ToString();
                }
            }
        }

        /// <summary>
        /// Logic type 5 intervention search for cases that are not ED visits. Each eligible
        /// intervention is matched first without attributes and then with its location, and the
        /// lowest positive rank wins.
        /// </summary>
        private void ASSIGN_PARTITION_MAC1()
        {
            String tempLocation = "";
            LOGIC_TYPE_CODE = "5";

            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                }
                else
                {
                    DataView ambIntrvAssingTable = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
                        LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                    if (ambIntrvAssingTable.Count > 0)
                    {
                        BRANCH_CODE = ambIntrvAssingTable[0]["branch_code"].ToString();
                        BRANCH_RANK = ambIntrvAssingTable[0]["branch_rank"].ToString();
                        // The location is remembered only when the match needed it, so that the
                        // chosen location attribute reflects the row that was actually used.
                        tempLocation = "";
                    }
                    else
                    {
                        DataView ambIntrvAssingLocationTable = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
                            LOGIC_TYPE_CODE, intervCodes[i], "", intervLocation[i], "");
                        if (ambIntrvAssingLocationTable.Count > 0)
                        {
                            BRANCH_CODE = ambIntrvAssingLocationTable[0]["branch_code"].ToString();
                            BRANCH_RANK = ambIntrvAssingLocationTable[0]["branch_rank"].ToString();
                            tempLocation = intervLocation[i];
                        }
                    }
                    // TryParse turns an unparsable rank into 0, and a rank of 0 or below never
                    // wins, because the candidate must be positive and strictly below the current
                    // low rank.
                    try
                    {
                        int tempBankInt = 0;
                        int tempLowInt = 0;
                        int.TryParse(BRANCH_RANK, out tempBankInt);
                        int.TryParse(low_rank, out tempLowInt);
                        if (tempBankInt > 0 && tempBankInt < tempLowInt)
                        {
                            low_rank = BRANCH_RANK;
                            low_branch = BRANCH_CODE;
                            low_intervention = intervCodes[i];
                            low_status = "";
                            low_location = tempLocation;
                            low_extent = "";
                        }

                    }
                    catch
                    {
                    }

                }
            }
        }

        private void ProcessEDVisit()
        {
            LOGIC_TYPE_CODE = "4";
            if (number_of_intervention > 0)
            {
                GET_MIN_RANK_2_BRANCH();
                if (int.Parse(low_rank) < 999)
                {
                    CACS_PARTITION_CODE = "I";
                    CACS_INTERV_CODE = low_intervention;
                    INTERV_BRANCH_CODE = low_branch;
                    INTERV_BRANCH_RANK = low_rank;
                    // Runs while the partition is I, so a diagnosis miss here sets return code 57.
                    // Its BRANCH_CODE (999 on a miss) becomes DIAG_BRANCH_CODE before
                    // CACS3_ED_INTERV_BRANCH overwrites BRANCH_CODE.
                    GET_MIN_RANK_DIAG_BRANCH();
                    DIAG_BRANCH_CODE = BRANCH_CODE;
                    CACS3_ED_INTERV_BRANCH();
                }
                else
                {
                    CACS_PARTITION_CODE = "D";
                }
            }

            // Reached when there were no interventions, or when none of them ranked.
            if (CACS_PARTITION_CODE != "I")
            {
                if (grouperDataHolding.DischargeDisp == "06" || grouperDataHolding.DischargeDisp == "07"
                    || grouperDataHolding.DischargeDisp == "08")
                {
                    CACS_PARTITION_CODE = "A";
                }
                else
                {
                    CACS_PARTITION_CODE = "D";
                }
                if (CACS_PARTITION_CODE == "D" || CACS_PARTITION_CODE == "A") GET_MIN_RANK_DIAG_BRANCH();
            }

            
        }

        /// <summary>
        /// Logic type 3 intervention search used for visit type 80; eligibility trims status and
        /// OOH before comparing. The lowest rank below 999 wins, and ties keep the first.
        /// </summary>
        private void GET_MIN_RANK_4_BRANCH()
        {
            int tmpWork_rank = 999;
            String temp_branch = "";
            String temp_intervention = "";

            LOGIC_TYPE_CODE = "3";
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() != "")
                {
                    if (intervStatus[i].Trim().ToUpper() != "A" && intervOOH[i].Trim().ToUpper() != "Y")
                    {
                        DataView ambAssignTable = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear,
                            LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                        if (ambAssignTable.Count != 0)
                        {
                            BRANCH_CODE = ambAssignTable[0]["branch_code"].ToString();
                            BRANCH_RANK = ambAssignTable[0]["branch_rank"].ToString();
                            if (int.Parse(BRANCH_RANK) < tmpWork_rank)
                            {
                                tmpWork_rank = int.Parse(BRANCH_RANK);
                                temp_branch = BRANCH_CODE;
                                temp_intervention = intervCodes[i];
                            }
                        }
                    }
                }
            }

            // On failure, logic type goes back to 7 with return code 58, so the caller's check for
            // logic type 3 falls through to the rehab or diagnosis path.
            if (tmpWork_rank < 999)
            {
                CACS_PARTITION_CODE = "I";
                CACS_INTERV_CODE = temp_intervention;
                BRANCH_CODE = temp_branch;
                BRANCH_RANK = tmpWork_rank.ToString();

            }
            else
            {
                CACS_PARTITION_CODE = "D";
                LOGIC_TYPE_CODE = "7";
                CACS_RETURN_CODE = "58";
            }
        }
        /// <summary>
        /// Logic type 6: the branch comes from the program code. With no row it sets branch 999 and
        /// return code 62, and the final lookup then runs with that branch.
        /// </summary>
        private void ASSIGN_PARTITION_MAC2()
        {
            LOGIC_TYPE_CODE = "6";

            DataView reahbProTable = grouperDataAccess.CACS_Reahb_Program_Assign(grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE, CACS_PARTITION_CODE, grouperDataHolding.ProgramCode);
            if (reahbProTable.Count > 0)
            {
                BRANCH_CODE = reahbProTable[0]["branch_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "62";
                BRANCH_CODE = "999";
            }


        }
        /// <summary>
        /// Logic type 7: the branch comes from diagCodes[0], first without a gender and then with
        /// it; return code 55 and branch 999 when both miss. The partition is forced to D after the
        /// lookup.
        /// </summary>
        private void ASSING_DIAG_2_BRANCH()
        {
            LOGIC_TYPE_CODE = "7";

            DataView ambDiagTable = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

            if (ambDiagTable.Count == 0)
            {
                DataView errAmbGenderTable = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear,
                    LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
                if (errAmbGenderTable.Count == 0)
                {
                    CACS_RETURN_CODE = "55";
                    BRANCH_CODE = "999";
                }
                else
                {
                    BRANCH_CODE = errAmbGenderTable[0]["branch_code"].ToString();
                }
            }
            else
            {
                BRANCH_CODE = ambDiagTable[0]["branch_code"].ToString();

            }
            CACS_PARTITION_CODE = "D";
        }

        /// <summary>
        /// Reads how many splits the current logic type, partition and branch use, and the split
        /// codes. When no row exists it sets return code 60, resets CACS and MAC to Z999 and ZZ,
        /// and sets zero splits.
        /// </summary>
        private void GET_LOGIC()
        {

            DataView branchLogTable = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE,
                CACS_PARTITION_CODE, BRANCH_CODE);
            if (branchLogTable.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(branchLogTable[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = branchLogTable[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = branchLogTable[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = branchLogTable[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = branchLogTable[0]["cacs_split4_code"].ToString();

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
        /// Tests the branch's splits in order; each split that is met writes its code into the
        /// matching split slot, and unmet splits keep 000.
        /// </summary>
        private void CACS_COMP_BATCH()
        {
            GET_LOGIC();
            if (NUMBER_OF_SPLITS > 0)
            {
                for (int i = 0; i < NUMBER_OF_SPLITS; i++)
                {
                    String splitCode;
                    // Split positions beyond the fourth get an empty split code, which then fails
                    // the split lookup below.
                    switch (i)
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
                        default:
                            splitCode = "";
                            break;

                    }

                    DataView cacsSplitTable = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, splitCode);
                    if (cacsSplitTable.Count > 0)
                    {
                        String sType = cacsSplitTable[0]["cacs_split_type_code"].ToString();
                        // Only types I (intervention) and V (visit disposition) are evaluated
                        // here; any other type, M included, sets return code 61 and moves on to
                        // the next split.
                        if (sType == "I")
                        {
                            CACS_COMP_BATCH_INT(splitCode, sType, i);
                        }
                        else if (sType == "V")
                        {
                            CACS_COMP_BATCH_VISIT_DISP(splitCode, sType, i);
                        }
                        else
                            CACS_RETURN_CODE = "61";
                    }
                    else
                    {
                        // split code errors
                        CACS_RETURN_CODE = "61";
                        // A split code with no definition row stops testing the remaining splits,
                        // which keep 000.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// A split is met when any eligible intervention appears in its list. The first matching
        /// intervention in array order replaces CACS_INTERV_CODE.
        /// </summary>
        private void CACS_COMP_BATCH_INT(String SplitCode, String SplitType, int SplitNumber)
        {
            DataView splitInterv;
            string tempIntervCode = "";

            if (SplitType == "I")
            {
                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                    {
                    }
                    else
                    {
                        splitInterv = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[i], "", "", "");
                        if (splitInterv.Count > 0)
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
                            // Only the first match is remembered; later matches still set the same
                            // split slot but do not change the code.
                            if (string.IsNullOrEmpty(tempIntervCode)) tempIntervCode = intervCodes[i];
                        }
                    }
                }
                // This can replace the intervention chosen during branch selection, so the saved
                // intervention is the one that met the last such split.
                if (!string.IsNullOrEmpty(tempIntervCode)) CACS_INTERV_CODE = tempIntervCode;
            }
        }

        /// <summary>
        /// A split is met when the case's DischargeDisp is in the split's disposition list.
        /// </summary>
        private void CACS_COMP_BATCH_VISIT_DISP(String SplitCode, String SplitType, int SplitNumber)
        {
            if (SplitType == "V")
            {
                DataView splitVisitDisp = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear, SplitCode, grouperDataHolding.DischargeDisp);
                if (splitVisitDisp.Count > 0)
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


        /// <summary>
        /// A split is met when the case's ModeOfVisit is in the split's list; the DataView is
        /// disposed when the using block ends.
        /// </summary>
        private void CACS_COMP_BATCH_MODE_OF_VISIT(String SplitCode, String SplitType, int SplitNumber)
        {
            if (SplitType == "M")
            {
                using (DataView splitVisitMode = grouperDataAccess.CACS_SPLIT_MODE_OF_VISIT(grouperDataHolding.GrouperYear, 
                    SplitCode, grouperDataHolding.ModeOfVisit))
                {
                    if (splitVisitMode.Count > 0)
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
        /// Final lookup keyed by logic type, partition, branch and all four split slots. A hit sets
        /// the MAC and CACS codes; a miss sets return code 59 and keeps whatever CACS code was
        /// already there.
        /// </summary>
        private void CACS_COMP_BATCH1()
        {
            DataView csacTable = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE,
                                    BRANCH_CODE, split1, split2, split3, split4);
            if (csacTable.Count > 0)
            {
                MAC_CODE = csacTable[0]["mac_code"].ToString();
                CACS_CODE = csacTable[0]["cacs_code"].ToString();
            
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
                
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        #endregion

        #region Process Secondary Prov CACS
    
        /// <summary>
        /// Turns the age into whole years for the category lookup. Code U skips the lookup and
        /// gives category R with return code 34; a missing category also gives R, with return code
        /// 33.
        /// </summary>
        private void CACS_AGE_CATEGORY_ASSIGN()
        {
            CACS_AGE_CATEGORY_RETURN_CODE = "00";
            if (grouper_age_code == "U")
            {
                CACS_AGE_CATEGORY_RETURN_CODE = "34";
                CACS_AGE_CATEGORY_CODE = "R";
            }
            else
            {
                if (grouper_age_code == "D")
                {
                    grouperDataHolding.AgeInYears = "0";
                }
                else if (grouper_age_code == "M")
                {
                    // Ages in months are capped at one year: 11 months gives "0", while both 12
                    // and 30 months give "1". Days always give "0", and any other age code uses
                    // the units directly as years.
                    if (grouper_age_num > 11)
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
                    grouperDataHolding.AgeInYears = grouper_age_num.ToString();
                }

                DataView cacAgeTable = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
                if (cacAgeTable.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = cacAgeTable[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "R";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }


        /// <summary>
        /// Groups the eligible interventions by investigative-technology category and counts each
        /// category, feeding the RIW add-ons. Here only blank and OOH Y entries are skipped; status
        /// A entries are included.
        /// </summary>
        private void CACS_INVESTIGATIVE_TECH_CATEGORY()
        {
            CACS_INV_TECH_CATEGORY_CODE = new String[intervCodes.Length];
            inv_tech_category_count = new Int32[intervCodes.Length];
            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;

            // Logic types 0 to 2, no interventions, or an ungrouped Z999 result leave the arrays
            // blank and the total at 0, so no add-ons apply.
            if (int.Parse(LOGIC_TYPE_CODE) <= 2 || number_of_intervention == 0 || CACS_CODE == "Z999")
            {
                return;
            }

            DataView cacInvTechCatTable;
            string investTechCode;
            int Cnt = 1;

            for (int i = 0; i < intervCodes.Length; i++)
            {
                inv_tech_category_count[i] = 0;
                CACS_INV_TECH_CATEGORY_CODE[i] = "";
            }
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }
                else
                {
                    cacInvTechCatTable = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear, intervCodes[i], "", "", "");
                    if (cacInvTechCatTable.Count > 0)
                    {
                        investTechCode = cacInvTechCatTable[0]["cacs_inv_tech_category_code"].ToString();
                        // Cnt is one more than the number of distinct categories. Each code either
                        // increments a matching slot or, at the last slot, fills slot Cnt-1 with
                        // count 1. Example: 03, 01, 03 gives slots [03:2, 01:1] and Cnt 3.
                        for (int j = 0; j < Cnt; j++)
                        {
                            if (CACS_INV_TECH_CATEGORY_CODE[j] == investTechCode)
                            {
                                inv_tech_category_count[j] = inv_tech_category_count[j] + 1;
                                break;
                            }
                            else if (Cnt == j + 1)
                            {
                                CACS_INV_TECH_CATEGORY_CODE[Cnt - 1] = investTechCode;
                                inv_tech_category_count[j] = 1;
                                Cnt = Cnt + 1;
                                break;
                            }
                        }
                    }
                }

            }
            // Cnt starts at 1 and only grows, so the total is always the number of distinct
            // categories found.
            if (Cnt > 0)
                CACS_INV_TECH_TOTAL_CNT = Cnt - 1;
            Sort_CACS_INV_TECH_CATEGORY();
        }

        /// <summary>
        /// Picks the lowest CACS anaesthetic code among the non-blank anaesthetic entries,
        /// defaulting to 8 when the step is skipped. Any entry without a lookup row sets return
        /// code 87, resets the code to 8 and stops.
        /// </summary>
        private void CACS_ANAESTHETIC_ASSIGN()
        {
            DataView cacAnaestheticAssingTable;
            // The minimum starts at 9, so when every looked-up code is 9 or higher the result is
            // "9", not the default 8. Example: codes 3 and 1 give "1", with the entry that
            // produced 1 kept as the tech code.
            int Cnt1 = 9;
            string anaesthetic_tech_code = "8";

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8";
            CACS_ANAESTHETIC_TECH_CODE = "8";
            
            if (number_of_anaesthetic <= 0 || int.Parse(LOGIC_TYPE_CODE) <= 2 || CACS_CODE == "Z999")
            {
                return;
            }

            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (intervAnest[i].Trim() != "")
                {
                    cacAnaestheticAssingTable = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[i]);

                    if (cacAnaestheticAssingTable.Count > 0)
                    {
                        CACS_ANAESTHETIC_CODE = cacAnaestheticAssingTable[0]["cacs_anaesthetic_code"].ToString();
                       
                        // Every looked-up code must parse as an integer, since it is compared
                        // numerically.
                        if (int.Parse(CACS_ANAESTHETIC_CODE) < Cnt1)
                        {
                            Cnt1 = int.Parse(CACS_ANAESTHETIC_CODE);

                            anaesthetic_tech_code = intervAnest[i];
                        }
                    }
                    else
                    {
                        CACS_ANAESTHETIC_RETURN_CODE = "87";
                        CACS_ANAESTHETIC_CODE = "8";
                        return;
                    }
                }
            }

            CACS_ANAESTHETIC_CODE = Cnt1.ToString();
            CACS_ANAESTHETIC_TECH_CODE = anaesthetic_tech_code.ToString();
        }

        /// <summary>
        /// Base RIW from the CACS code, age category and anaesthetic code, plus add-ons when
        /// categories exist; the result is never below the base value and is rounded to four places
        /// through ROUND. A missing base row sets return code 88 and a RIW of 0.
        /// </summary>
        private void BASE_CACS_RIW()
        {

            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;

            DataView cacsBaseRIW = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE,
                CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (cacsBaseRIW.Count > 0)
            {
                CACS_Base_RIW = Decimal.Parse(cacsBaseRIW[0]["cacs_base_riw"].ToString());

                CACS_RIW = CACS_Base_RIW;
                // Example: base 0.5000 plus category factors 0.1000 and 0.0500 plus an interaction
                // factor of 0.0200 gives 0.6700.
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    ADD_CACS_RIW();
                    ADD_CACS_INT_RIW();
                    // When the add-ons leave the total at or below the base, for example after a
                    // failed block lookup zeroes CACS_RIW, the rounded base is used instead.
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
                return;
            }
        }

        /// <summary>
        /// Adds one factor per category, looked up with that category's count capped at 2; a
        /// category with no factor row adds nothing.
        /// </summary>
        private void ADD_CACS_RIW()
        {
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                int temp = inv_tech_category_count[i];
                if (temp > 2)
                {
                    temp = 2;
                }
                DataView cacsBaseRIW = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear,
                    CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], temp.ToString());
                if (cacsBaseRIW.Count > 0)
                {
                    Decimal RIW = Decimal.Parse(cacsBaseRIW[0]["cacs_inv_tech_riw_factor"].ToString());

                    CACS_RIW += RIW;

                }
            }
        }

        /// <summary>
        /// Interactions need at least two distinct categories, and only block 1 is read.
        /// </summary>
        private void ADD_CACS_INT_RIW()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                GET_CACS_INTERACTION_BLO();
                INVETIGATIVE_TECH_INC_RIW();
            }
        }
        /// <summary>
        /// Reads the block's variable names and replaces empty second and third variables with ZZ.
        /// A missing block sets return code 86, zeroes CACS_RIW and sets Variable1 to ZZ, which
        /// later disables the pair loop.
        /// </summary>
        private void GET_CACS_INTERACTION_BLO()
        {
            DataView cacsBlockTable = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (cacsBlockTable.Count > 0)
            {
                Variable1 = cacsBlockTable[0]["variable1"].ToString();
                Variable2 = cacsBlockTable[0]["variable2"].ToString();
                Variable3 = cacsBlockTable[0]["variable3"].ToString();

                if (string.IsNullOrEmpty(Variable2))
                {
                    Variable2 = "ZZ";
                }
                if (string.IsNullOrEmpty(Variable3))
                {
                    Variable3 = "ZZ";
                }
            }
            else
            {
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
                Variable1 = "ZZ";
                return;
            }
            
        }

        /// <summary>
        /// Only when both variables name the investigative category code, each unordered pair of
        /// distinct categories is looked up, and every factor found is added, with return code 85.
        /// </summary>
        private void INVETIGATIVE_TECH_INC_RIW()
        {
            if ((Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") &&
                (Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"))
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        String code1 = CACS_INV_TECH_CATEGORY_CODE[i];
                        String code2 = CACS_INV_TECH_CATEGORY_CODE[j];
                        // Orders the pair numerically, so the lookup always gets the smaller code
                        // first; every category code must therefore parse as an integer.
                        if (int.Parse(code1) > int.Parse(code2))
                        {
                            code1 = CACS_INV_TECH_CATEGORY_CODE[j];
                            code2 = CACS_INV_TECH_CATEGORY_CODE[i];
                        }

                        DataView cacsTable = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear,
                            BLOCK_NUM.ToString(), CACS_CODE, code1, code2, "ZZ");
                        if (cacsTable.Count > 0)
                        {
                            CACS_RIW += Decimal.Parse(cacsTable[0]["cacs_interaction_riw_factor"].ToString());
                            CACS_RIW_RETURN_CODE = "85";
                        }
                    }
                }
                
            }

        }
        #endregion

        #region Prov CACS

        /// <summary>
        /// Same calculation as BASE_CACS_RIW, using the HBAM tables and the PROV fields. A missing
        /// base row sets PROV return code 84 and a value of 0.
        /// </summary>
        private void PROV_BASE_CACS_RIW()
        {

            PROV_CACS_RIW_RETURN_CODE = "00";
            PROV_CACS_RIW = 0;

            DataView provcacsBaseRIW = grouperDataAccess.HBAM_CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE,
                CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            Decimal PROV_CACS_Base_RIW;

            if (provcacsBaseRIW.Count > 0)
            {
                PROV_CACS_Base_RIW = Decimal.Parse(provcacsBaseRIW[0]["PROV_CACS_BASE_RIW"].ToString());

                PROV_CACS_RIW = PROV_CACS_Base_RIW;
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    PROV_ADD_CACS_RIW();
                    PROV_ADD_CACS_INT_RIW();
                    if (PROV_CACS_RIW > PROV_CACS_Base_RIW)
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_RIW, 4);
                    }
                    else
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_Base_RIW, 4);
                    }
                }
                else
                {
                    PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_Base_RIW, 4);
                }
            }
            else
            {
                PROV_CACS_RIW_RETURN_CODE = "84";
                PROV_CACS_RIW = 0;
                return;
            }


        }


        /// <summary>
        /// Adds one PROV factor per category, with the count capped at 2 as in ADD_CACS_RIW.
        /// </summary>
        private void PROV_ADD_CACS_RIW()
        {
            for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
            {
                int temp = inv_tech_category_count[i];
                if (temp > 2)
                {
                    temp = 2;
                }
                DataView provcacsBaseRIW = grouperDataAccess.HBAM_CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear,
                    CACS_CODE, CACS_INV_TECH_CATEGORY_CODE[i], temp.ToString());
                if (provcacsBaseRIW.Count > 0)
                {
                    Decimal provRIW = Decimal.Parse(provcacsBaseRIW[0]["prov_cacs_inv_tech_riw_factor"].ToString());

                    PROV_CACS_RIW += provRIW;

                }
            }
        }

        /// <summary>
        /// Needs at least two categories, like ADD_CACS_INT_RIW, and reuses the block variables
        /// when they have already been read.
        /// </summary>
        private void PROV_ADD_CACS_INT_RIW()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                // Variable1 is still null only if the block was never read, for example when the
                // base RIW lookup failed. The block is then read, and CACS_RIW and its return code
                // are restored because GET_CACS_INTERACTION_BLO zeroes them on a miss.
                if (Variable1 == null)
                {
                    decimal hold_riw = CACS_RIW;
                    string hold_return_code = CACS_RIW_RETURN_CODE;
                    GET_CACS_INTERACTION_BLO();
                    CACS_RIW = hold_riw;
                    CACS_RIW_RETURN_CODE = hold_return_code;
                }
                PROV_INVETIGATIVE_TECH_INC_RIW();
            }
        }

        /// <summary>
        /// Mirrors INVETIGATIVE_TECH_INC_RIW against the HBAM interaction table, adding each pair's
        /// factor to PROV_CACS_RIW with PROV return code 83.
        /// </summary>
        private void PROV_INVETIGATIVE_TECH_INC_RIW()
        {
            if ((Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE") &&
                (Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"))
            {
                for (int i = 0; i < CACS_INV_TECH_TOTAL_CNT; i++)
                {
                    for (int j = i + 1; j < CACS_INV_TECH_TOTAL_CNT; j++)
                    {
                        String code1 = CACS_INV_TECH_CATEGORY_CODE[i];
                        String code2 = CACS_INV_TECH_CATEGORY_CODE[j];
                        if (int.Parse(code1) > int.Parse(code2))
                        {
                            code1 = CACS_INV_TECH_CATEGORY_CODE[j];
                            code2 = CACS_INV_TECH_CATEGORY_CODE[i];
                        }

                        DataView provcacsTable = grouperDataAccess.HBAM_CACS_Interaction_RIW(grouperDataHolding.GrouperYear,
                            BLOCK_NUM.ToString(), CACS_CODE, code1, code2, "ZZ");
                        if (provcacsTable.Count > 0)
                        {
                            PROV_CACS_RIW += Decimal.Parse(provcacsTable[0]["prov_cacs_interaction_factor"].ToString());
                            PROV_CACS_RIW_RETURN_CODE = "83";
                        }
                    }
                }

            }

        }
        #endregion



    }
}
