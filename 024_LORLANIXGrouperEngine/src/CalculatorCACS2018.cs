/*
 * Assigns an ambulatory care group code, a MAC code and a weight for one visit held in
 * GlobalDataHolding. It reads every table row through MainDataAccess and writes the results back
 * to the holding object. The constructor runs the whole chain, and only when LevelCode is 2 or 3.
 * First, inputs are copied and null entries blanked, and level 2 visits have their diagnoses and
 * interventions rebuilt from ED fields. Then UC62040 fixes a logic type, partition, branch and
 * split codes and reads the CACS code, after which the age category, invasive technology
 * categories and anaesthetic code feed a base weight raised by per-category and pairwise
 * interaction factors. Level 3 visits repeat the weight calculation against provincial tables, and
 * since every step passes data through private fields, the call order in UC62038 and UC62040
 * carries values between methods.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine 
{
    class CalculatorCACS2018
    {
        #region Fields

        /// <summary>
        /// Both are supplied by the constructor; every table lookup goes through grouperDataAccess,
        /// and every input and result passes through grouperDataHolding.
        /// </summary>
        MainDataAccess grouperDataAccess;
        GlobalDataHolding grouperDataHolding;

        //Input holding
        String[] diagCodes;
        /// <summary>
        /// ED-only inputs, filled only on the level 2 path by UC206303 and UC206332; for other
        /// visits they stay null.
        /// </summary>
        String[] edDischargeDiagCodes;
        String[] intervCodes;
        String[] edIntervPickLists;
        String[] edInvestigativeTechnology;
        String[] edNumberInvestigative;
        /// <summary>
        /// Attribute arrays parallel to intervCodes: entry n describes intervention n. UC62038
        /// walks them with intervCodes.Length, so each must have at least that many entries.
        /// </summary>
        String[] intervExtent;
        String[] intervStatus;
        String[] intervLocation;
        String[] intervAnest;
        String[] intervOOH;

        /// <summary>
        /// Set only by UC206303, which also copies it into diagCodes[0].
        /// </summary>
        String DIAG_CODE = "";

        // Properties from UC 62036 Validate and Manipulate Input Parameters
        String low_rank;
        /// <summary>
        /// Best intervention candidate found while ranking branches. UC62041 resets the rank to
        /// "999", which the code treats as no candidate, and a candidate replaces it only with a
        /// strictly lower numeric rank.
        /// </summary>
        String low_branch;
        String low_intervention;
        String low_status;
        String low_extent;
        String low_location;

        // Local variables used
        string CACS_CODE;
        /// <summary>
        /// Numeric text parsed with int.Parse in several places. UC62041 starts it at "7", and
        /// later steps set it to 0, 1, 3, 4, 5, 6 or 7.
        /// </summary>
        string LOGIC_TYPE_CODE;
        string CACS_PARTITION_CODE;
        string CACS_RETURN_CODE;
        string MAC_CODE;
        /// <summary>
        /// Current branch; several steps overwrite it in turn, and UC62054 reads whatever value is
        /// left at the end.
        /// </summary>
        string BRANCH_CODE = "";
        string BRANCH_RANK;
        string CACS_LOGIC_TYPE_CODE = "";
        string CACS_BRANCH_CODE = "";
        /// <summary>
        /// Counts of non-blank entries, taken once in UC62041 after any ED rebuild. Anaesthetic
        /// entries are counted without regard to whether their intervention is blank.
        /// </summary>
        int number_of_intervention;
        int number_of_anaesthetic;

        /// <summary>
        /// Split slots passed to the final CACS_Logic lookup. Each starts as "000" and takes its
        /// split code only when the visit matches that split.
        /// </summary>
        string split1;
        string split2;
        string split3;
        string split4;
        int NUMBER_OF_SPLITS;

        /// <summary>
        /// Candidate split codes read from the branch row by UC62050, tested in order by UC62051.
        /// </summary>
        string CACS_SPLIT1_CODE = "";
        string CACS_SPLIT2_CODE = "";
        string CACS_SPLIT3_CODE = "";
        string CACS_SPLIT4_CODE = "";

        /// <summary>
        /// Intervention reported as the one that decided the group; an intervention split matched
        /// in UC62052 can replace the choice made during branch selection.
        /// </summary>
        string CACS_INTERV_CODE;
        string CACS_STATUS_ATTRIBUTE_CODE;
        string CACS_LOCATION_ATTRIBUTE_CODE;
        string CACS_EXTENT_ATTRIBUTE_CODE;

        string CLASSIFICATION_CODE;

        String CACS_AGE_CATEGORY_RETURN_CODE;
        String CACS_AGE_CATEGORY_CODE;

        string CACS_INV_TECH_TECH_RETURN_CODE;
        int CACS_INV_TECH_TOTAL_CNT;
        /// <summary>
        /// Parallel arrays: slot k holds a distinct invasive technology category and how many
        /// interventions fell into it. Only the first CACS_INV_TECH_TOTAL_CNT slots are meaningful.
        /// </summary>
        string[] CACS_INV_TECH_CATEGORY_CODE;
        int[] inv_tech_category_count;

        
        string CACS_ANAESTHETIC_RETURN_CODE;
        string CACS_ANAESTHETIC_CODE;
        string CACS_ANAESTHETIC_TECH_CODE;

        string CACS_RIW_RETURN_CODE;
        /// <summary>
        /// Running national weight, built from CACS_Base_RIW plus factor additions; it is clamped
        /// at zero only when saved.
        /// </summary>
        decimal CACS_RIW;
        decimal CACS_Base_RIW = 0;
        int BLOCK_NUM;
        /// <summary>
        /// Read from interaction block 1 by UC62065 and shared by the national and provincial
        /// interaction methods; null until UC62065 first runs.
        /// </summary>
        string Variable1;
        string Variable2;
        string Variable3;
        
        string grouper_age_code;
        int grouper_age_num;

        /// <summary>
        /// Provincial weight; it stays 0 unless the level 3 path runs, and SaveCACSValues formats
        /// it either way.
        /// </summary>
        decimal PROV_CACS_RIW = 0;
        string PROV_CACS_RIW_RETURN_CODE;


        /// <summary>
        /// Next free slot in intervCodes while ED items are appended; only UC206327 resets it.
        /// </summary>
        int interv_cnt;
        /// <summary>
        /// ED visits keep the intervention branch and diagnosis branch apart so that UC205302 can
        /// combine them into BRANCH_CODE.
        /// </summary>
        string INTERV_BRANCH_CODE;
        string DIAG_BRANCH_CODE;
        string INTERV_BRANCH_RANK;

        string VISIT_DISP_CODE;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructing the object performs the whole grouping, so results exist only in
        /// grouperDataHolding once the constructor returns. When IE1 returns true, nothing is
        /// written back.
        /// </summary>
        public CalculatorCACS2018(MainDataAccess da1, GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;

            // IE1 returns true to skip; the calculation and the save run only when it returns
            // false.
            if (!IE1()) // cacs_ainf_flow
            {
                UC62038();
                SaveCACSValues();
            }
        }


        #endregion

        #region Implementation of UC62038 CHMG Ambulatory Care Scheme


        /// <summary>
        /// Returns false only when LevelCode is present and parses to 2 or 3. A null LevelCode
        /// returns true, and non-numeric text makes int.Parse throw out of the constructor.
        /// </summary>
        bool IE1()
        {
            bool doCACS = false;
            // If the ACT is Level 3 or Level 2 then ...
            if (grouperDataHolding.LevelCode == null)
            {
                doCACS = true;
            }
            else
            {
                if (int.Parse(grouperDataHolding.LevelCode) != 3 && int.Parse(grouperDataHolding.LevelCode) != 2)
                {
                    doCACS = true;
                }
            }

            return doCACS;
        }

        /// <summary>
        /// Collects inputs, then runs steps that feed one another. UC62040 sets CACS_CODE and
        /// LOGIC_TYPE_CODE, which gate UC62058 and UC62060. The age, anaesthetic and CACS codes
        /// then key the base weight lookup in UC62062. LevelCode is parsed again here because IE1
        /// has already ensured it is 2 or 3.
        /// </summary>
        void UC62038()
        {
            // Intervention and Diagnosis Codes
            diagCodes = grouperDataHolding.GetDiagnosisCodes;
            intervCodes =  grouperDataHolding.GetinterventionCodes;
            intervExtent = grouperDataHolding.GetIntervExtCodes;
            intervLocation = grouperDataHolding.GetIntervLocCodes;
            intervStatus = grouperDataHolding.GetIntervStatusCodes;
            intervAnest = grouperDataHolding.GetIntervAnestCodes;
            intervOOH = grouperDataHolding.GetIntervOOHCodes;

            // Blank rather than null, so later Trim, ToUpper and comparisons never meet a null
            // diagnosis.
            for (int n = 0; n < diagCodes.Length; n++)
            {
                if (diagCodes[n] == null) diagCodes[n] = "";
            }

            // Indexes every attribute array by intervCodes position, so each must hold at least
            // intervCodes.Length entries or this loop throws.
            for (int n = 0; n < intervCodes.Length; n++)
            {
                if (intervCodes[n] == null) intervCodes[n] = "";
                if (intervExtent[n] == null) intervExtent[n] = "";
                if (intervLocation[n] == null) intervLocation[n] = "";
                if (intervStatus[n] == null) intervStatus[n] = "";
                if (intervAnest[n] == null) intervAnest[n] = "";
                if (intervOOH[n] == null) intervOOH[n] = "";
            }

            // Sized to intervCodes; UC62058 recreates both arrays the same way before filling
            // them.
            CACS_INV_TECH_CATEGORY_CODE = new String[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];

            // UC62039
            if (int.Parse(grouperDataHolding.LevelCode) == 2)
            {
                // Level 2 visits replace diagnoses and interventions with their ED equivalents
                // before any grouping step reads them.
                UC206277();
            }
            UC62040(); // CHMG_Amb_Care_Scheme2
            UC62056(); // Make array of CACS Common Age Category Code
            UC62058(); // Make array of CACS Invasive Technology Category Code
            UC62060(); // Make array of CACS Anaesthetic Code
            UC62062(); // CACS Base RIW


            //HBAM related UC3 Addition to group
            if (int.Parse(grouperDataHolding.LevelCode) == 3)
                UC62345_HBAM();
        }



        // UC62269 (Beta-S)Transform incoming ED visit to inpatient equivalent for CACS Assignment UC
        void UC206277()
        {
            //  UC 206276
            UC206303();

            //  UC 206331
            UC206332();
        }


        // UC206303
        void UC206303()
        {
            // The first ED discharge diagnosis becomes the only diagnosis. When it is missing,
            // "ZZZZZZZ" goes in instead, which step 4 of UC62042 treats like an empty diagnosis,
            // giving logic type 4.
            edDischargeDiagCodes = grouperDataHolding.GetEDDischargeDiagnosisCodes;

            if (!String.IsNullOrEmpty(edDischargeDiagCodes[0]))
            {
                DIAG_CODE = edDischargeDiagCodes[0];
            }
            else
            {
                DIAG_CODE = "ZZZZZZZ";
                CACS_RETURN_CODE = "66";
            }

            diagCodes[0] = DIAG_CODE;

            // Clears positions 1 to 9, so diagCodes needs at least ten entries. Blank entries are
            // left as they are, which gives the same result.
            for(int i = 1; i < 10; i++)
            {
                if (!String.IsNullOrEmpty(diagCodes[i]))
                    diagCodes[i] = "";
            }
        }

        // UC206332
        void UC206332()
        {
            // Each intervention and its extent, location, status and OOH attribute is blanked so
            // the ED items appended next start from empty slots. Anaesthetic entries keep their
            // input values.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervCodes[i]))
                    intervCodes[i] = "";

                if (!String.IsNullOrEmpty(intervExtent[i]))
                    intervExtent[i] = "";

                if (!String.IsNullOrEmpty(intervLocation[i]))
                    intervLocation[i] = "";

                if (!String.IsNullOrEmpty(intervStatus[i]))
                    intervStatus[i] = "";

                if (!String.IsNullOrEmpty(intervOOH[i]))
                    intervOOH[i] = "";
            }

            edInvestigativeTechnology = grouperDataHolding.GetEDInvestigativeTechnology;

            edIntervPickLists = grouperDataHolding.GetEDInterventionPickLists;

            edNumberInvestigative = grouperDataHolding.GetEDNumberInvestigativeTechnology;

            // Investigative technology is appended first, so pick list items in UC206458 continue
            // from the interv_cnt it leaves. Each list is checked only through its first entry: if
            // that entry is empty, the whole list is skipped.
            if (!String.IsNullOrEmpty(edInvestigativeTechnology[0]))
            {
                UC206327();
            }

            if (!String.IsNullOrEmpty(edIntervPickLists[0]))
            {
                UC206458();
            }



        }


        // UC206327
        void UC206327()
        {
            // Restarts appending at slot 0 of the just-cleared intervCodes.
            interv_cnt = 0;

            // Reads three entries from edInvestigativeTechnology and edNumberInvestigative, so
            // each needs at least three.
            for (int i = 0; i < 3; i++) // It seems that the MCI set it from 0 to 2..
            {
                if (!String.IsNullOrEmpty(edInvestigativeTechnology[i]))
                {
                    DataView tempDV = grouperDataAccess.CACS_ED_INTERV_MAP(grouperDataHolding.GrouperYear, edInvestigativeTechnology[i]);
                    if (tempDV != null && tempDV.Count > 0)
                    {
                        int x = 0;
                        // A count that is not a number leaves x at 0, and the code is added once.
                        // Any count above 1 adds it exactly twice: "3" gives x = 3 and two copies
                        // in intervCodes.
                        int.TryParse(edNumberInvestigative[i], out x);

                        UC280333(tempDV);   // the first time we call this func
                        if (x > 1)          // if x > 1, we call it again
                        {
                            UC280333(tempDV);
                        }
                    }
                    else
                        CACS_RETURN_CODE = "67";

                    tempDV = null;
                }
            }
                
        }

        // UC280333
        void UC280333(DataView tempDV)
        {
            // Appends only the mapped INTERV_CODE from the first row; the slot's attributes stay
            // blank from UC206332. Once 20 slots are filled, further items are dropped without a
            // return code.
            if (interv_cnt < 20)
            {
                intervCodes[interv_cnt] = tempDV[0]["INTERV_CODE"].ToString();
                interv_cnt += 1;
            }
        }


        // UC206458
        void UC206458()
        {
            // Maps up to three ED pick list entries to interventions and appends them after any
            // investigative technology. An entry with no mapping sets return code 67 and is
            // skipped.
            if (interv_cnt < 25)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!String.IsNullOrEmpty(edIntervPickLists[i]))
                    {
                        DataView tempDV = grouperDataAccess.CACS_ED_INTERV_MAP(grouperDataHolding.GrouperYear, edIntervPickLists[i]);
                        if (tempDV != null && tempDV.Count > 0)
                        {
                            UC280333(tempDV);
                        }
                        else
                            CACS_RETURN_CODE = "67";

                        tempDV = null;
                    }
                }
            }
        }


        /// <summary>
        /// Copies the results into grouperDataHolding. It runs only after UC62038, so the fields it
        /// reads hold values from UC62041 or later steps.
        /// </summary>
        void SaveCACSValues()
        {

            if (String.IsNullOrEmpty(CACS_CODE))
            {
                grouperDataHolding.ACWValue = "";
            }
            else
            {
                // A negative weight is reported as zero.
                if (CACS_RIW < 0)
                {
                    CACS_RIW = 0;
                }

                // Example: 1.2345 formats to "1.2345" and pads to "0001.2345"; 12.5 gives
                // "0012.5000". A weight with more than four digits before the point comes out
                // longer than nine characters.
                grouperDataHolding.ACWValue = CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();   // must be formated for format (PIC9999V9999) not a double
            }

            grouperDataHolding.CACSValue = CACS_CODE;

            grouperDataHolding.CACSDescription = GetCACSDescription();

            grouperDataHolding.MACValue = MAC_CODE;

            grouperDataHolding.CACSAgeCategory = CACS_AGE_CATEGORY_CODE;

            grouperDataHolding.CACSAnaesthetic = CACS_ANAESTHETIC_CODE;

            grouperDataHolding.CACSPartitionCode = CACS_PARTITION_CODE;  //ST2.0

            grouperDataHolding.CACSMIT_Total_Count = CACS_INV_TECH_TOTAL_CNT.ToString();

            // Fills the intervention-used values; the chosen attribute codes below are then copied
            // to two sets of properties.
            DoInterventionToCode();
            grouperDataHolding.InterventionAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.InterventionAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;

            grouperDataHolding.CACSIntervAttributeStatus = CACS_STATUS_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeLocation = CACS_LOCATION_ATTRIBUTE_CODE;
            grouperDataHolding.CACSIntervAttributeExtent = CACS_EXTENT_ATTRIBUTE_CODE;


            // convert type
            grouperDataHolding.CACSMIT_Category = CACS_INV_TECH_CATEGORY_CODE;
            // Hands over the full arrays, sized to intervCodes; slots past CACS_INV_TECH_TOTAL_CNT
            // carry no category.
            grouperDataHolding.CACSMIT_Category_Count = inv_tech_category_count;
            grouperDataHolding.CACSBaseRIW = CACS_Base_RIW.ToString();

            // from hbam
            if (PROV_CACS_RIW < 0)
            {
                PROV_CACS_RIW = 0;
            }

            // Same nine-character format as ACWValue; when the level 3 path did not run, this is
            // "0000.0000".
            grouperDataHolding.PROV_CACS_RIW = PROV_CACS_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
        }

        /// <summary>
        /// Exchange sort: each non-blank position i is compared with later positions up to the
        /// first blank one, and is swapped when its code sorts after, with counts moved alongside.
        /// Ordering is by string comparison, so "10" sorts before "9"; UC62066 orders each pair
        /// numerically itself.
        /// </summary>
        void Sort_CACS_INV_TECH_CATEGORY()
        {
            // Sorts the first category codes ascending, keeping their counts aligned
            string STRING_CATEGORY_CODE;
            int TEMP_STATUS;

            try
            {
                // The bound is fixed at ten, so arrays shorter than that raise an exception. The
                // catch turns it into an early return that keeps whatever order was reached.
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

                    for (int j = i+1; j < 10; j++)
                    {
                        if (String.IsNullOrEmpty(CACS_INV_TECH_CATEGORY_CODE[i]))
                        {
                            break;
                        }

                        // Stops at the first blank code, since UC62058 fills categories from slot
                        // 0 without gaps.
                        if (CACS_INV_TECH_CATEGORY_CODE[j].Trim().Length == 0)
                        {
                            break;
                        }

                        if (CACS_INV_TECH_CATEGORY_CODE[i].CompareTo(CACS_INV_TECH_CATEGORY_CODE[j]) > 0)
                        {
                            STRING_CATEGORY_CODE = CACS_INV_TECH_CATEGORY_CODE[i];
                            TEMP_STATUS = inv_tech_category_count[i];
                            CACS_INV_TECH_CATEGORY_CODE[i] = CACS_INV_TECH_CATEGORY_CODE[j];
                            inv_tech_category_count[i] = inv_tech_category_count[j];
                            CACS_INV_TECH_CATEGORY_CODE[j] = STRING_CATEGORY_CODE;
                            inv_tech_category_count[j] = TEMP_STATUS;
                        }
                    }
                }
            }
            catch
            {
                // Ignore any errors
                TEMP_STATUS = 0;
                return;
            }
        }

        // Interv_to_Code Should Map intervention to its code
        void DoInterventionToCode()
        {
            // With a chosen intervention and Is30 false, the first row's Code from
            // FindIntervention10 becomes CACSInterventionUsed, or "0" when nothing matches. Is30
            // true also gives "0". The chosen code itself goes to CACSInterventionUsed_CIHI, which
            // is empty when no intervention was chosen.
            if (!String.IsNullOrEmpty(CACS_INTERV_CODE))
            {
                if (!grouperDataHolding.Is30)
                {
                    DataView dataView = grouperDataAccess.FindIntervention10(CACS_INTERV_CODE);
                    if (dataView.Count > 0)
                    {
                        grouperDataHolding.CACSInterventionUsed = dataView[0]["Code"].ToString();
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

        string GetCACSDescription()
        {
            // Returns the first row's long description for CACS_CODE in the grouper year, or an
            // empty string when there is no row.
            string CACS_LONG_E_DESC = "";

            DataView dataView = grouperDataAccess.CACS_GetDescripiton(grouperDataHolding.GrouperYear, CACS_CODE);

            if (dataView.Count > 0)
            {
                CACS_LONG_E_DESC = dataView[0]["cacs_long_e_desc"].ToString();
            }

            return CACS_LONG_E_DESC;
        }



        /// <summary>
        /// Decides the logic type, partition and branch, applies splits and reads the group. Logic
        /// types 0 and 1 from UC62042 go straight to UC62054 with default splits. Type 4 without an
        /// ED indicator reaches UC62051 with branch 999. Type 7 goes through intervention, rehab or
        /// diagnosis logic.
        /// </summary>
        void UC62040()
        {
            // Stays empty unless AmbulatoryCareType is set; only the value "80" is tested.
            string Program_Code = "";

            if (!String.IsNullOrEmpty(grouperDataHolding.AmbulatoryCareType))
            {
                Program_Code = grouperDataHolding.AmbulatoryCareType;
            }



            //62041
            UC62041();

            //205685
            UC205685();   // visit disp code

            //62042
            UC62042(); // branch code



            // Only logic types 3 and above get branch and split processing; at this point that
            // means 4 or the default 7.
            if (int.Parse(LOGIC_TYPE_CODE) >= 3)
            {
                // If the visit is an ED visit, the program determines the intervention and diagnosis branch first (UC62045).
                if (grouperDataHolding.EDVisitIndicator == "1")
                {
                    UC62045();
                }


                // An ED visit leaves logic type 4 after UC62045, so this block serves non-ED
                // visits.
                if (int.Parse(LOGIC_TYPE_CODE) != 4)
                {
                    if (number_of_intervention > 0)
                    {
                        UC62046();
                    }

                    // The intervention path fails when no intervention was ranked, which leaves
                    // low_rank at "999". Example: two interventions with ranks 12 and 5 leave
                    // low_rank "5" and take the else branch.
                    if (low_rank == "999" || number_of_intervention == 0)
                    {
                        if (Program_Code == "80")
                        {
                            UC62047();
                        }

                        // Logic type 3 here means UC62047 found a ranked intervention for program
                        // 80. Its fallback sets 7, which continues to rehab or diagnosis logic
                        // below.
                        if (int.Parse(LOGIC_TYPE_CODE) == 3)
                        {
                            // do nothing
                        }
                        else
                        {
                            // Looks up the upper-cased program code in the bar-separated list. A
                            // positive index selects rehab logic; anything else uses diagnosis
                            // logic. An empty program code gives index 0 and so uses diagnosis
                            // logic.
                            if ("|AU|CN|OT|PT|PR|RC|RS|SP|SW|RE|".IndexOf(grouperDataHolding.ProgramCode.ToUpper()) > 0)
                            {
                                UC62048();
                            }
                            else
                            {
                                UC62049();

                            }
                        }
                    }
                    else
                    {
                        CACS_PARTITION_CODE = "I";
                        CACS_INTERV_CODE = low_intervention;
                        BRANCH_CODE = low_branch;
                        BRANCH_RANK = low_rank;
                        CACS_LOCATION_ATTRIBUTE_CODE = low_location; // ST2.0
                    }
                }

                // Split processing runs for every visit that reaches this block, including the ED
                // path and the 999 branch.
                UC62051();

            }


            //62054
            UC62054();

        }

        /// <summary>
        /// Resets every value the grouping compares against, so defaults such as "Z999", "ZZ",
        /// "999" and "000" stand whenever a later lookup misses.
        /// </summary>
        void UC62041()
        {
            int status = 0;

            low_rank = "999";
            low_branch = "999";
            low_intervention = "";
            low_status = "";
            low_extent = "";
            low_location = "";

            // EIP-20
            CACS_CODE = "Z999";
            LOGIC_TYPE_CODE = "7";
            CACS_PARTITION_CODE = "D";
            CACS_RETURN_CODE = "00";

            MAC_CODE = "ZZ";
            BRANCH_CODE = "999";
            CACS_BRANCH_CODE = "999";

            // Counts entries with non-whitespace text. Status and OOH flags are not considered, so
            // a positive count does not mean any intervention will reach a branch lookup.
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervCodes[i]))
                {
                    if (intervCodes[i].Trim() != "")
                    {
                        status += 1;
                    }
                }
            }

            number_of_intervention = status;


            status = 0;

            for (int i = 0; i < intervAnest.Length; i++)
            {
                if (!String.IsNullOrEmpty(intervAnest[i]))
                {
                    if (intervAnest[i].Trim() != "")
                    {
                        status += 1;
                    }
                }
            }

            number_of_anaesthetic = status;


            split1 = "000";
            split2 = "000";
            split3 = "000";
            split4 = "000";

            // Read once here and used by UC62056.
            grouper_age_code = grouperDataHolding.AgeCode;  //FABM12-AGE-CODE
            grouper_age_num = grouperDataHolding.AgeUnits;  //FABM12-AGE-UNITS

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

        void UC205685()
        {
            if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                VISIT_DISP_CODE = grouperDataHolding.DischargeDisp;
        }

        /// <summary>
        /// Checks run in priority order, and the first match wins through skip. Example:
        /// DischargeDisp "71" with ModeOfVisit "3" stops at step 2 with logic 0 and branch 001.
        /// When nothing matches, the logic type stays "7" from UC62041 and the branch stays "999".
        /// </summary>
        void UC62042()
        {
            // step 1
            bool skip = false;

            try
            {
                if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                {
                    if (grouperDataHolding.DischargeDisp == "61" || grouperDataHolding.DischargeDisp == "63")
                    {
                        LOGIC_TYPE_CODE = "0";
                        BRANCH_CODE = "002";
                        skip = true;
                    }
                }


                // step 2
                if (!skip)
                {
                    if (!String.IsNullOrEmpty(grouperDataHolding.DischargeDisp))
                    {
                        if (grouperDataHolding.DischargeDisp == "71")
                        {
                            LOGIC_TYPE_CODE = "0";
                            BRANCH_CODE = "001";
                            skip = true;
                        }
                    }
                }

                // step 3
                if (!skip)
                {
                    if (!String.IsNullOrEmpty(grouperDataHolding.ModeOfVisit))
                    {
                        if (grouperDataHolding.ModeOfVisit == "3")
                        {
                            LOGIC_TYPE_CODE = "1";
                            BRANCH_CODE = "001";
                            skip = true;
                        }
                    }
                }

                // step 4
                if (!skip)
                {
                    if (String.IsNullOrEmpty(diagCodes[0]) || diagCodes[0] == "ZZZZZZZ")
                    {
                        LOGIC_TYPE_CODE = "4";
                        BRANCH_CODE = "999";
                        skip = true;
                    }
                }

            }
            catch
            {
                // Any exception stops the checks, asserts in a debug build and returns with
                // whatever values earlier steps already set.
                System.Diagnostics.Debug.Assert(false);
                return;
            }
        }


        /// <summary>
        /// Finds the branch for the first diagnosis under the current logic type and partition,
        /// first with an empty gender argument and then with the visit's gender. Only BRANCH_CODE
        /// changes, plus the return code when both lookups miss: 56 under partition D, 57 under any
        /// other.
        /// </summary>
        void UC62043()
        {
            string Gender = "U";
            Gender = grouperDataHolding.Gender;

            DataView dataView = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

            if (dataView.Count == 0)
            {
                dataView = grouperDataAccess.CACS_ED_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], Gender);

                if (dataView.Count == 0)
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
                    BRANCH_CODE = dataView[0]["branch_code"].ToString();
                }
            }
            else
            {
                BRANCH_CODE = dataView[0]["branch_code"].ToString();
            }
        }


        /// <summary>
        /// ED intervention ranking: skips blank interventions, status "A" and OOH "Y", and keeps
        /// the lowest numeric branch_rank in the low_* fields. Ties keep the earlier intervention
        /// because the test is strict, so ranks 7, 3, 3 select the second. Any match sets partition
        /// I, even one that does not lower the rank.
        /// </summary>
        void UC62044()
        {
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }

                DataView dataView = grouperDataAccess.CACS_ED_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");

                if (dataView.Count > 0)
                {
                    BRANCH_CODE = dataView[0]["branch_code"].ToString();
                    BRANCH_RANK = dataView[0]["branch_rank"].ToString();
                    CACS_PARTITION_CODE = "I";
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

        /// <summary>
        /// Combines the intervention branch and diagnosis branch into BRANCH_CODE; a miss sets
        /// return code 64 and branch 999. The using block disposes the view afterwards.
        /// </summary>
        void UC205302()
        {
            using (DataView dataView = grouperDataAccess.CACS_ED_INTERV_BRANCH_ASSIGN(grouperDataHolding.GrouperYear,
                LOGIC_TYPE_CODE,
                CACS_PARTITION_CODE,
                INTERV_BRANCH_CODE,
                DIAG_BRANCH_CODE))
            {
                if (dataView.Count == 0)
                {
                    CACS_RETURN_CODE = "64";
                    BRANCH_CODE = "999";
                }
                else
                {
                    BRANCH_CODE = dataView[0]["branch_code"].ToString();
                }
            }
        }


        /// <summary>
        /// UC62046 CHMG Logic Interventions where the ACT is Ambulatory Care (AMB - 5)
        /// </summary>       
        void UC62046()
        {
            string LOCATION = "";

            // Every lookup below uses logic type 5, and it stays 5 unless a later step in UC62040
            // changes it.
            LOGIC_TYPE_CODE = "5";
            for (int i = 0; i < intervCodes.Length; i++)
            {
                if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                {
                    continue;
                }


                //Locate Branch Code which mapping to intervention with no location code
                DataView dataView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", "", "");
                // The location-free mapping is tried first. The intervention's own location is
                // tried only when that fails, and LOCATION records which one matched so it can
                // reach CACS_LOCATION_ATTRIBUTE_CODE.
                if (dataView.Count > 0)
                {
                    BRANCH_CODE = dataView[0]["branch_code"].ToString();
                    BRANCH_RANK = dataView[0]["branch_rank"].ToString();
                    LOCATION = "";
                }
                else
                {
                    dataView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[i], "", intervLocation[i], "");
                    if (dataView.Count > 0)
                    {
                        BRANCH_CODE = dataView[0]["branch_code"].ToString();
                        BRANCH_RANK = dataView[0]["branch_rank"].ToString();
                        LOCATION = intervLocation[i];
                    }
                }

                // The catch skips this intervention when BRANCH_RANK cannot be parsed, for
                // instance while it is still null.
                try
                {
                    if (int.Parse(BRANCH_RANK) < int.Parse(low_rank))
                    {
                        low_rank = BRANCH_RANK;
                        low_branch = BRANCH_CODE;
                        low_intervention = intervCodes[i];
                        low_status = "";
                        low_location = LOCATION;
                        low_extent = "";
                    }
                }
                catch
                {
                }
            }
        }


        void UC62045()
        {
            LOGIC_TYPE_CODE = "4";

            if (number_of_intervention > 0)
            {
                UC62044();

                if (int.Parse(low_rank) < 999)
                {
                    CACS_PARTITION_CODE = "I";
                    CACS_INTERV_CODE = low_intervention;
                    INTERV_BRANCH_CODE = low_branch;
                    INTERV_BRANCH_RANK = low_rank;

                    UC62043(); // Use the 1st diagnoses code
                    DIAG_BRANCH_CODE = BRANCH_CODE;
                    UC205302(); // overwrite the BRANCH_CODE set in UC62043
                }
                else
                {
                    CACS_PARTITION_CODE = "D";
                }

            }

            // Reached without a ranked intervention, including visits with no interventions at
            // all. The branch then comes from the first diagnosis under partition A or D.
            if (CACS_PARTITION_CODE != "I")
            {
                if (grouperDataHolding.DischargeDisp == "06" || grouperDataHolding.DischargeDisp == "07" || grouperDataHolding.DischargeDisp == "08")
                {
                    CACS_PARTITION_CODE = "A";
                }
                else
                {
                    CACS_PARTITION_CODE = "D";
                }

                if (CACS_PARTITION_CODE == "D" || CACS_PARTITION_CODE == "A")
                    UC62043(); // Use the 1st diagnoses code
            }
        }


        /* UC62047 */
        void UC62047()
        {
            // Logic type 3 path for program 80: the lowest-ranked eligible intervention wins. It
            // compares against a local rank, so the low_* fields from UC62046 stay as they were.
            // With no match, it falls back to partition D, logic type 7 and return code 58.
            int Rank = 999;
            string Branch = "";
            string Intervention = "";

            LOGIC_TYPE_CODE = "3";
            for (int intervIndex = 0; intervIndex < intervCodes.Length; intervIndex++)
            {
                if (intervCodes[intervIndex].Trim() != "")
                {
                    if (intervStatus[intervIndex].Trim().ToUpper() != "A" && intervOOH[intervIndex].Trim().ToUpper() != "Y")
                    {
                        DataView dataView = grouperDataAccess.CACS_Ambulatory_Interv_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, intervCodes[intervIndex], "", "", "");
                        if (dataView.Count != 0)
                        {
                            BRANCH_CODE = dataView[0]["branch_code"].ToString();
                            BRANCH_RANK = dataView[0]["branch_rank"].ToString();
                            if (int.Parse(BRANCH_RANK) < Rank)
                            {
                                Rank = int.Parse(BRANCH_RANK);
                                Branch = BRANCH_CODE;
                                Intervention = intervCodes[intervIndex];
                            }
                        }
                    }
                }
            }

            if (Rank < 999)
            {
                CACS_PARTITION_CODE = "I";
                CACS_INTERV_CODE = Intervention;
                BRANCH_CODE = Branch;
                BRANCH_RANK = Rank.ToString();
            }
            else
            {
                CACS_PARTITION_CODE = "D";
                LOGIC_TYPE_CODE = "7";
                CACS_RETURN_CODE = "58";
            }
        }


        // UC62048
        void UC62048()
        {
            // Rehab logic: the branch comes from the program code under logic type 6 and the
            // current partition. A miss sets return code 62 and branch 999.
            LOGIC_TYPE_CODE = "6";
            DataView dataView = grouperDataAccess.CACS_Reahb_Program_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, grouperDataHolding.ProgramCode);

            if (dataView.Count > 0)
            {
                BRANCH_CODE = dataView[0]["branch_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "62";
                BRANCH_CODE = "999";
            }
        }


        // UC62049
        void UC62049()
        {
            // Diagnosis logic under type 7, first without and then with gender; a miss gives
            // return code 55 and branch 999. The partition becomes D afterwards, while the lookup
            // used the partition current on entry.
            LOGIC_TYPE_CODE = "7";
            DataView dataView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], "");

            if (dataView.Count == 0)
            {
                dataView = grouperDataAccess.CACS_Ambulatory_Diag_Assign(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, diagCodes[0], grouperDataHolding.Gender);
            }

            if (dataView.Count == 0)
            {
                CACS_RETURN_CODE = "55";
                BRANCH_CODE = "999";
            }
            else
            {
                BRANCH_CODE = dataView[0]["branch_code"].ToString();
            }

            CACS_PARTITION_CODE = "D";
        }

        // UC62050
        void UC62050()
        {
            // Reads the split count and up to four split codes for the current logic type,
            // partition and branch. A miss sets return code 60, resets the MAC and CACS codes to
            // their defaults and sets zero splits, so UC62051 applies none.
            DataView dataView = grouperDataAccess.CACS_Branch_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE);

            if (dataView.Count > 0)
            {
                NUMBER_OF_SPLITS = int.Parse(dataView[0]["number_of_splits"].ToString());
                CACS_SPLIT1_CODE = dataView[0]["cacs_split1_code"].ToString();
                CACS_SPLIT2_CODE = dataView[0]["cacs_split2_code"].ToString();
                CACS_SPLIT3_CODE = dataView[0]["cacs_split3_code"].ToString();
                CACS_SPLIT4_CODE = dataView[0]["cacs_split4_code"].ToString();
            }
            else
            {
                CACS_RETURN_CODE = "60";
                MAC_CODE = "ZZ";
                CACS_CODE = "Z999";
                NUMBER_OF_SPLITS = 0;
            }
        }


        // UC62051
        void UC62051()
        {
            UC62050();

            if (NUMBER_OF_SPLITS > 0)
            {
                for (int i = 0; i < NUMBER_OF_SPLITS; i++)
                {
                    string tempCode;

                    switch (i)
                    {
                        case 0:
                            tempCode = CACS_SPLIT1_CODE;
                            break;
                        case 1:
                            tempCode = CACS_SPLIT2_CODE;
                            break;
                        case 2:
                            tempCode = CACS_SPLIT3_CODE;
                            break;
                        case 3:
                            tempCode = CACS_SPLIT4_CODE;
                            break;
                        // Positions past the fourth have no code field and are looked up with an
                        // empty code.
                        default:
                            tempCode = "";
                            break;
                    }

                    DataView dataView = grouperDataAccess.CACS_Split(grouperDataHolding.GrouperYear, tempCode);
                    if (dataView.Count > 0)
                    {
                        string type = dataView[0]["cacs_split_type_code"].ToString();

                        if (type == "I")
                        {
                            UC62052(tempCode, type, i);
                        }
                        else
                        {
                            if (type == "V")
                            {
                                UC62053(tempCode, type, i);
                            }
                            else if (type == "M")
                            {
                                UC205425(tempCode, type, i);
                            }
                            else
                            {
                                CACS_RETURN_CODE = "61";
                            }
                        }
                    }
                    else
                    {
                        CACS_RETURN_CODE = "61";
                        return;
                    }
                }
            }
        }


        // UC62052
        void UC62052(String SplitCode, String SplitType, int SplitNumber)
        {
            // The split is met when any eligible intervention maps to it; blank, status "A" and
            // OOH "Y" entries are skipped. The first matching intervention becomes
            // CACS_INTERV_CODE, replacing the branch choice. With no match, both the slot and
            // CACS_INTERV_CODE keep their values.
            string value = "";
            if (SplitType == "I")
            {
                for (int i = 0; i < intervCodes.Length; i++)
                {
                    if (intervCodes[i].Trim() == "" || intervStatus[i].ToUpper() == "A" || intervOOH[i].ToUpper() == "Y")
                    {
                        continue;
                    }

                    DataView dataView = grouperDataAccess.CACS_Split_Intervention(grouperDataHolding.GrouperYear, SplitCode, intervCodes[i], "", "", "");
                    if (dataView.Count > 0)
                    {
                        // SplitNumber is the zero-based split position, matching the slot order
                        // passed to CACS_Logic.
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

                        if (String.IsNullOrEmpty(value))
                            value = intervCodes[i];
                    }
                }

                if (!String.IsNullOrEmpty(value))
                    CACS_INTERV_CODE = value;
            }
        }


        // UC206209
        void UC62053(String SplitCode, String SplitType, int SplitNumber)
        {
            // The split is met when the visit's discharge disposition maps to it; the slot then
            // holds the split code, otherwise it stays "000".
            if (SplitType == "V")
            {
                DataView dataView = grouperDataAccess.CACS_Split_Visit_Disp(grouperDataHolding.GrouperYear, SplitCode, grouperDataHolding.DischargeDisp);

                if (dataView.Count > 0)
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

        // UC205425
        void UC205425(String SplitCode, String SplitType, int SplitNumber)
        {
            // Same pattern for mode of visit; the using block disposes the view.
            if (SplitType == "M")
            {
                using (DataView dataView = grouperDataAccess.CACS_SPLIT_MODE_OF_VISIT(grouperDataHolding.GrouperYear,
                        SplitCode, grouperDataHolding.ModeOfVisit))
                {
                    if (dataView.Count > 0)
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


        // UC62054
        void UC62054()
        {
            // Final group lookup keyed by logic type, partition, branch and the four slots, where
            // "000" stands for an unmet split. A hit records the MAC and CACS codes with the logic
            // type and branch used. A miss sets return code 59 and leaves the "ZZ" and "Z999"
            // defaults.
            DataView dataView = grouperDataAccess.CACS_Logic(grouperDataHolding.GrouperYear, LOGIC_TYPE_CODE, CACS_PARTITION_CODE, BRANCH_CODE, split1, split2, split3, split4);

            if (dataView.Count > 0)
            {
                MAC_CODE = dataView[0]["mac_code"].ToString();
                CACS_CODE = dataView[0]["cacs_code"].ToString();
                CACS_LOGIC_TYPE_CODE = LOGIC_TYPE_CODE;
                CACS_BRANCH_CODE = BRANCH_CODE;
            }
            else
            {
                CACS_RETURN_CODE = "59";
            }
        }

        // UC62056
        void UC62056()
        {
            // Converts the age to whole years for the category lookup. Example: AgeCode "M" with
            // 14 units gives "1" and with 11 gives "0"; "D" gives "0". Any other code passes the
            // units through, so 45 gives "45".
            CACS_AGE_CATEGORY_RETURN_CODE = "00";

            // NOTE : this is for future use.  The purpose of this code is so age-uncodable cases are assigned 
            //the riw of adult and hence more likely to be over-cap and assigned a care group of Q..

            if (grouper_age_code == "U")
            {
                // An uncodable age skips the lookup, and AgeInYears is not written.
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


                // A year count with no category row gives category R and return code 33.
                DataView dataView = grouperDataAccess.CACS_Age_Category_Assign(grouperDataHolding.GrouperYear, "Y", grouperDataHolding.AgeInYears);
                if (dataView.Count > 0)
                {
                    CACS_AGE_CATEGORY_CODE = dataView[0]["cacs_age_category_code"].ToString();
                }
                else
                {
                    CACS_AGE_CATEGORY_CODE = "R";
                    CACS_AGE_CATEGORY_RETURN_CODE = "33";
                }
            }
        }




        // UC62058
        void UC62058()
        {
            // Resets both arrays on every call. They stay unfilled, with a total of zero, unless
            // the visit has logic type 3 or above, at least one intervention and a CACS code other
            // than Z999.
            CACS_INV_TECH_CATEGORY_CODE = new String[intervCodes.Length];
            inv_tech_category_count = new int[intervCodes.Length];
            CACS_INV_TECH_TECH_RETURN_CODE = "00";
            CACS_INV_TECH_TOTAL_CNT = 0;

            if ((int.Parse(LOGIC_TYPE_CODE) >= 3 && number_of_intervention != 0) && CACS_CODE != "Z999")
            {
                // count is one more than the number of categories stored, so slot count - 1 is the
                // next free one.
                int count = 1;

                for (int i = 0; i < intervCodes.Length; i++)
                {
                    inv_tech_category_count[i] = 0;
                    CACS_INV_TECH_CATEGORY_CODE[i] = "";
                }

                for (int intervIndex = 0; intervIndex < intervCodes.Length; intervIndex++)
                {
                    // Status "A" interventions are counted here, unlike in branch selection; only
                    // blank and OOH "Y" entries are skipped.
                    if (intervCodes[intervIndex].Trim() == "" || intervOOH[intervIndex].ToUpper() == "Y")
                    {
                        continue;
                    }

                    //Locate Intervention Category code which mapping to Invasive Technology Index Record
                    DataView dataView = grouperDataAccess.CACS_Inv_Tech_Category_Assign(grouperDataHolding.GrouperYear,
                        intervCodes[intervIndex], "", "", "");

                    if (dataView.Count > 0)
                    {
                        string category = dataView[0]["cacs_inv_tech_category_code"].ToString();

                        // Scans the stored categories: a match adds to its count, and reaching the
                        // free slot at count - 1 stores the new category with count 1. Example:
                        // categories 03, 05, 03 give slot 0 = 03 with 2 and slot 1 = 05 with 1.
                        for (int invTechIndex = 0; invTechIndex < count; invTechIndex++)
                        {
                            //When assigning the contributor type, the assignment of duplicate Contributor types needs to be avoided.
                            if (CACS_INV_TECH_CATEGORY_CODE[invTechIndex] == category)
                            {
                                inv_tech_category_count[invTechIndex] += 1;
                                break;
                            }
                            else
                            {
                                if (count == invTechIndex + 1)
                                {
                                    CACS_INV_TECH_CATEGORY_CODE[count - 1] = category;
                                    inv_tech_category_count[invTechIndex] = 1;
                                    count += 1;
                                    break;
                                }
                            }
                        }
                    }
                }

                // The total is the number of distinct categories, 2 in the example above, not the
                // number of interventions.
                if (count > 0)
                    CACS_INV_TECH_TOTAL_CNT = count - 1;

                Sort_CACS_INV_TECH_CATEGORY();
            }
        }




        // UC62060
        void UC62060()
        {
            // ncount starts at 9, so the lowest mapped code below 9 is kept with the entry that
            // produced it. Example: entries mapping to 3 and 1 give code "1" and that entry as
            // tech code. If every mapped code is 9 or more, the code ends as "9" with tech code
            // "8".
            int ncount = 9;
            string intervFinal = "8";

            CACS_ANAESTHETIC_RETURN_CODE = "00";
            CACS_ANAESTHETIC_CODE = "8";
            CACS_ANAESTHETIC_TECH_CODE = "8";

            // Runs only with an anaesthetic entry, logic type 3 or above and a CACS code other
            // than Z999; otherwise both codes stay "8".
            if (number_of_anaesthetic > 0 && (int.Parse(LOGIC_TYPE_CODE) >= 3) && CACS_CODE != "Z999")
            {
                for (int cntInter = 0; cntInter < intervAnest.Length; cntInter++)
                {
                    if (intervAnest[cntInter].Trim() != "")
                    {
                        DataView dataView = grouperDataAccess.CACS_Aanaesthetic_Assign(grouperDataHolding.GrouperYear, intervAnest[cntInter]);

                        if (dataView.Count > 0)
                        {
                            CACS_ANAESTHETIC_CODE = dataView[0]["cacs_anaesthetic_code"].ToString();
                            if (int.Parse(CACS_ANAESTHETIC_CODE) < ncount)
                            {
                                ncount = int.Parse(CACS_ANAESTHETIC_CODE);
                                intervFinal = intervAnest[cntInter];
                            }
                        }
                        else
                        {
                            // One unmapped entry ends the method with code "8" and return code 87,
                            // discarding lower codes already found; the tech code stays "8".
                            CACS_ANAESTHETIC_RETURN_CODE = "87";
                            CACS_ANAESTHETIC_CODE = "8";
                            return; // exit;
                        }
                    }
                }
                CACS_ANAESTHETIC_CODE = ncount.ToString();
                CACS_ANAESTHETIC_TECH_CODE = intervFinal.ToString();
            }
        }



        // UC62062
        void UC62062()
        {
            // Weight is the base row for CACS code, age category and anaesthetic code, plus
            // per-category factors and pair interaction factors, never below the base. Example:
            // base 0.5000 with factors 0.1200 and 0.0300 gives 0.6500. If the interaction block is
            // missing, UC62065 zeroes the sum and the base 0.5000 is used. Without a base row, the
            // weight is 0 with return code 88.
            CACS_RIW_RETURN_CODE = "00";
            CACS_RIW = 0;

            //check status or not
            DataView dataView = grouperDataAccess.CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (dataView.Count > 0)
            {
                CACS_Base_RIW = decimal.Parse(dataView[0]["cacs_base_riw"].ToString());
                CACS_RIW = CACS_Base_RIW;
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC62063();
                    UC62064();
                    // The larger of the sum and the base is passed to ROUND with 4 places.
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


        // UC62063
        void UC62063()
        {
            // Adds one factor per distinct category, keyed by CACS code, category and occurrence
            // count capped at 2, so a category seen 3 times is looked up with "2". A category with
            // no factor row adds nothing and sets no return code.
            for (int cnt = 0; cnt < CACS_INV_TECH_TOTAL_CNT; cnt++)
            {
                int count = inv_tech_category_count[cnt];
                if (count > 2)
                {
                    count = 2;
                }

                // Calls the V2012 version of the assign procedure that accounts for 3 occurences
                DataView dataView = grouperDataAccess.CACS_Inv_Tech_RIW_2012(grouperDataHolding.GrouperYear,
                            CACS_CODE,
                            CACS_INV_TECH_CATEGORY_CODE[cnt],
                            count.ToString());

                if (dataView.Count > 0)
                {
                    Decimal Ccount;
                    Ccount = Decimal.Parse(dataView[0]["cacs_inv_tech_riw_factor"].ToString());
                    CACS_RIW += Ccount;
                }
            }
        }



        // UC62064
        void UC62064()
        {
            // Interactions need at least two distinct categories, and block number 1 is the only
            // block used.
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                BLOCK_NUM = 1;
                UC62065();
                UC62066();

                // not call UC62067
            }
        }



        // UC62065
        void UC62065()
        {
            // Reads the variable names for the block; a blank second or third name becomes "ZZ".
            DataView dataView = grouperDataAccess.CACS_Interaction_Block(grouperDataHolding.GrouperYear, BLOCK_NUM.ToString());
            if (dataView.Count > 0)
            {
                Variable1 = dataView[0]["variable1"].ToString();
                Variable2 = dataView[0]["variable2"].ToString();
                Variable3 = dataView[0]["variable3"].ToString();
                if (String.IsNullOrEmpty(Variable2))
                {
                    Variable2 = "ZZ";
                }
                if (String.IsNullOrEmpty(Variable3))
                {
                    Variable3 = "ZZ";
                }
            }
            else
            {
                // With no block row, the running weight is zeroed and Variable1 and Variable2 are
                // set to "ZZ", so UC62066 and UC62348 add no interaction factors.
                CACS_RIW_RETURN_CODE = "86";
                CACS_RIW = 0;
                Variable1 = "ZZ";
                Variable2 = "ZZ";
            }


        }


        // UC62066
        void UC62066()
        {
            // Interaction factors apply only when both block variables name the category field.
            // Each unordered pair of stored categories is looked up once, and each hit adds its
            // factor and sets return code 85.
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"
                && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int cnt1 = 0; cnt1 < CACS_INV_TECH_TOTAL_CNT; cnt1++)
                {
                    for (int cn2 = cnt1 + 1; cn2 < CACS_INV_TECH_TOTAL_CNT; cn2++)
                    {
                        string firstCategory = CACS_INV_TECH_CATEGORY_CODE[cnt1];
                        string secondCategory = CACS_INV_TECH_CATEGORY_CODE[cn2];
                        // Orders the pair numerically, since the earlier sort is by string: "10"
                        // and "9" are looked up as "9" then "10". Category codes must parse as
                        // integers here.
                        if (int.Parse(firstCategory) > int.Parse(secondCategory))
                        {
                            firstCategory = CACS_INV_TECH_CATEGORY_CODE[cn2];
                            secondCategory = CACS_INV_TECH_CATEGORY_CODE[cnt1];
                        }
                        DataView dataView = grouperDataAccess.CACS_Interaction_RIW(grouperDataHolding.GrouperYear,
                            BLOCK_NUM.ToString(), CACS_CODE, firstCategory, secondCategory, "ZZ");

                        if (dataView.Count > 0)
                        {
                            CACS_RIW += decimal.Parse(dataView[0]["cacs_interaction_riw_factor"].ToString());
                            CACS_RIW_RETURN_CODE = "85";
                        }
                    }
                }
            }

            // UC62067 is not being maintained
        }

        #endregion

        #region HBAM
        /// <summary>
        /// Provincial counterpart of UC62062 for level 3 visits. It uses provincial base, factor
        /// and interaction tables with the same CACS code, age category, anaesthetic code and
        /// category arrays. It runs after UC62062, so it can reuse the block variables UC62065
        /// left. A missing base row gives 0 and return code 84.
        /// </summary>
        void UC62345_HBAM()
        {
            PROV_CACS_RIW_RETURN_CODE = "00";
            PROV_CACS_RIW = 0;

            //check status or not
            DataView dataView = grouperDataAccess.HBAM_CACS_Base_RIW(grouperDataHolding.GrouperYear, CACS_CODE, CACS_AGE_CATEGORY_CODE, CACS_ANAESTHETIC_CODE);
            if (dataView.Count > 0)
            {
                decimal HBAM_CACS_BASE = decimal.Parse(dataView[0]["PROV_CACS_BASE_RIW"].ToString());
                PROV_CACS_RIW = HBAM_CACS_BASE;
                if (CACS_INV_TECH_TOTAL_CNT > 0)
                {
                    UC62346_HBAM();
                    UC62347_HBAM();
                    // As with the national weight, the result never falls below the provincial
                    // base.
                    if (PROV_CACS_RIW > HBAM_CACS_BASE)
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(PROV_CACS_RIW, 4);
                    }
                    else
                    {
                        PROV_CACS_RIW = grouperDataAccess.ROUND(HBAM_CACS_BASE, 4);
                    }

                }
                else
                {
                    PROV_CACS_RIW = grouperDataAccess.ROUND(HBAM_CACS_BASE, 4);
                }
            }
            else
            {
                PROV_CACS_RIW_RETURN_CODE = "84";
                PROV_CACS_RIW = 0;
            }
        }

        void UC62346_HBAM()
        {

            for (int cnt = 0; cnt < CACS_INV_TECH_TOTAL_CNT; cnt++)
            {
                // Same cap at 2 as UC62063, read from the provincial factor column.
                int count = inv_tech_category_count[cnt];
                if (count > 2)
                {
                    count = 2;
                }

                // Call HBAM miT RIW Edit 
                DataView dataView = grouperDataAccess.HBAM_CACS_Inv_Tech_RIW(grouperDataHolding.GrouperYear,
                            CACS_CODE,
                            CACS_INV_TECH_CATEGORY_CODE[cnt],
                            count.ToString());

                if (dataView.Count > 0)
                {
                    Decimal Ccount;
                    Ccount = Decimal.Parse(dataView[0]["prov_cacs_inv_tech_riw_factor"].ToString());
                    PROV_CACS_RIW += Ccount;
                }
            }
        }


        void UC62347_HBAM()
        {
            if (CACS_INV_TECH_TOTAL_CNT > 1)
            {
                // The Variable1 and Variable2 values left by UC62065 decide whether interaction
                // factors apply. If UC62062 did not run UC62065, the block is read here, keeping
                // the national weight and return code.
                BLOCK_NUM = 1;
                if (Variable1 == null)
                {
                    decimal hold_riw = CACS_RIW;
                    string hold_return_code = CACS_RIW_RETURN_CODE;
                    UC62065();
                    CACS_RIW = hold_riw;
                    CACS_RIW_RETURN_CODE = hold_return_code;
                }
                UC62348_HBAM();

            }
        }
        /// <summary>
        /// Adds a provincial interaction factor for each category pair, smaller number first, and
        /// sets return code 83 on each hit. Variable1 and Variable2 are read without a null check,
        /// so UC62347 must have set them first.
        /// </summary>
        void UC62348_HBAM()
        {
            if (Variable1.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE"
                && Variable2.ToUpper() == "CACS_INV_TECH_CATEGORY_CODE")
            {
                for (int cnt1 = 0; cnt1 < CACS_INV_TECH_TOTAL_CNT; cnt1++)
                {
                    for (int cn2 = cnt1 + 1; cn2 < CACS_INV_TECH_TOTAL_CNT; cn2++)
                    {
                        string firstCategory = CACS_INV_TECH_CATEGORY_CODE[cnt1];
                        string secondCategory = CACS_INV_TECH_CATEGORY_CODE[cn2];
                        if (int.Parse(firstCategory) > int.Parse(secondCategory))
                        {
                            firstCategory = CACS_INV_TECH_CATEGORY_CODE[cn2];
                            secondCategory = CACS_INV_TECH_CATEGORY_CODE[cnt1];
                        }
                        DataView dataView = grouperDataAccess.HBAM_CACS_Interaction_RIW(grouperDataHolding.GrouperYear,
                            BLOCK_NUM.ToString(), CACS_CODE, firstCategory, secondCategory, "ZZ");

                        if (dataView.Count > 0)
                        {
                            PROV_CACS_RIW += decimal.Parse(dataView[0]["prov_cacs_interaction_factor"].ToString());
                            PROV_CACS_RIW_RETURN_CODE = "83";
                        }
                    }
                }
            }


        }


        #endregion
    }
}
