/*
 * Computes the CMG code, MCC code, MCC partition and subpartition, and a return code for one
 * record held in GlobalDataHolding, using table lookups through MainDataAccess, and writes the
 * results back to that holder. The whole run happens inside the constructor: the record's codes
 * are copied into fields, then numbered steps call one another in a chain, each step deciding
 * which step comes next. Early checks on the diagnosis, entry code, discharge disposition and age
 * either end at a fixed code or choose the newborn path, the B24 path or general MCC assignment
 * from a diagnosis. Intervention ranking can then replace the branch, each split criterion of the
 * branch is tested, and a final lookup on MCC, partitions, branch and split slots gives the CMG.
 * All steps share state through instance fields, and every outcome ends in CMG000, which publishes
 * those fields.
 */
using System;
using System.Collections.Generic;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Runs one calculation per instance, because the only entry point is the constructor and the
    /// fields are never reset afterwards.
    /// </summary>
    internal class CalculatorCMG
    {        
        /*  Description     :   This class calculats the CMG for I mplementation according to the logic MoH specs
         */       
        #region Class Level Variables
        private string class_Code = "0";
        /// <summary>
        /// Episode reported for the chosen intervention; it stays "01" when no intervention is
        /// chosen.
        /// </summary>
        private string cmg_Episode = "01";
        /// <summary>
        /// Seven split slots sent to the final CMG lookup; "0" marks a split that is absent or that
        /// the case did not meet.
        /// </summary>
        private string[] cmgSplitCode = new string[7];
        /// <summary>
        /// Branch codes already ranked, indexed by intervention position (0 to 19), so CMG023 skips
        /// a branch that an earlier intervention produced.
        /// </summary>
        private string[] processedBranch = new string[20];
        /// <summary>
        /// Guards the while loops in CMG017 and CMG029; each loop sets it back to false once it
        /// ends, so the next loop can run.
        /// </summary>
        private bool exitLoopInd = false;
        private bool exitIterationInd = false;
        private MainDataAccess cmgDataAccess;
        private GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Diagnosis and intervention arrays taken from the holder; the loops below assume at least
        /// 25 diagnosis entries and 20 intervention entries.
        /// </summary>
        private string[] diagCodes;
        private string[] diagTypes;
        private string[] intervCodes;
        private string[] intervExtent;
        private string[] intervStatus;
        private string[] intervLocation;
        private string[] intervEpisode;
        /// <summary>
        /// Result fields start as null and are filled in by whichever steps run on the way to
        /// CMG000.
        /// </summary>
        private string mcc_Code;
        private string cmg_Code;
        private string cmg_Return_Code;
        private string cmg_InterventionSeqUsed;
        private string mcc_Partition_Code;
        private string mcc_SubPartition_Code;
        private string diag_MostResp;
        private string exception_Branch_Code;
        private string cmg_Diag;
        private string cmg_Diag_Type;
        /// <summary>
        /// Current branch, first set by diagnosis or newborn assignment and possibly replaced by
        /// the intervention scan before CMG027 uses it.
        /// </summary>
        private string branch_Code;
        private string branch_Rank;
        private string cmg_Weight_Category;
        private string newborn_Interv_Flag;
        /// <summary>
        /// Numeric strings that keep the best branch rank seen so far; "99" means no intervention
        /// has been ranked yet.
        /// </summary>
        private string low_Rank;
        private string low_Branch;
        private string cci_Code;
        private string split_Type_Code;
        private string cmg_Split_Code;
        private string cmg_Interv_code;
        private string cmg_Loc_Attr;
        private string cmg_Ext_Attr;
        private string cmg_Status_Attr;
        /// <summary>
        /// Indexes into the diagnosis and intervention arrays for the item being tested, shared
        /// between a loop and the lookup step it calls.
        /// </summary>
        private int diag_Used;
        private int interv_Used;
        private int number_Of_Splits;
        private int split_Used;
        /// <summary>
        /// Logic type of the MCC from CMG012; types 1, 3 and 4 turn on the intervention scan.
        /// </summary>
        private string logic_Type_Code;
        #endregion

        //Constructors and Destructors
        #region Constructor/Destructor
        /// <summary>
        /// Constructor Function to assign the database information to local variable
        /// assign the codes to local array and initializes the processing
        /// </summary>
        /// <param name="da1"></param>
        /// <param name="dh1"></param>
        public CalculatorCMG(MainDataAccess da1, GlobalDataHolding dh1)
        {
            // Both references must be set before InitilizeCalculation runs, because the whole
            // calculation runs from here and reads both.
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            InitilizeCalculation();
        }
        #endregion

        #region Methods
        /// <summary>
        /// This Function sets the controll for the calculation
        /// </summary>
        private void InitilizeCalculation()
        {
            // Codes must be copied and the split and branch arrays reset before CMG001 starts the
            // chain.
            SetCodesForSearch();
            CMG001();
        }
        /// <summary>
        /// This finalized the routine after every exit that reaches to the stage of code calculation.
        /// It Assigns the value of the CMG code, MCC code or the CMG Return code
        /// to the global holding class for returning the information
        /// </summary>
        private void FinalizeRoutine()
        {
            // Copies every result field to the holder; exits that never reach a field leave its
            // default or null value in the holder.
            cmgDataHolding.CMGValue = cmg_Code;
			cmgDataHolding.MCCValue = mcc_Code;
			cmgDataHolding.MCCPartitionCode = mcc_Partition_Code;
			cmgDataHolding.MCCSubpartition = mcc_SubPartition_Code;
			cmgDataHolding.IntervEpisodeSeqUsed = cmg_Episode;
			cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
			cmgDataHolding.InterventionUsed = cmg_Interv_code;
			// The same intervention code is published under both properties.
			cmgDataHolding.InterventionUsed_CIHI = cmg_Interv_code;
			cmgDataHolding.InterventionAttributeStatus = cmg_Status_Attr;
			cmgDataHolding.InterventionAttributeLocation = cmg_Loc_Attr;
			cmgDataHolding.InterventionAttributeExtent = cmg_Ext_Attr;
			cmgDataHolding.CMGReturnCode = cmg_Return_Code;
			cmgDataHolding.CMGDescription = GetCMGDescription();
            // Writes the intervention codes back as positions 1 to 20, so entries blanked by
            // CMG014 or CMG015 go back as empty strings.
            for (int i = 1; i < 21; i++)
            {
                cmgDataHolding.SetInvterventionCode(intervCodes[i - 1], i);
            }
        }
        /// <summary>
        /// Searches the database for the CMG numner assigned and assigns the long description
        /// </summary>
        /// <returns></returns>
        private string GetCMGDescription()
        {
            // Returns an empty string when the lookup finds no row for the final cmg_Code, for
            // example when it is "999".
            string retStr = "";
            System.Data.DataView dvw = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, cmg_Code);
            if (dvw.Count != 0)
            {
                retStr = dvw[0]["cmg_long_E_desc"].ToString();
            }
            return retStr;
        }
        /// <summary>
        /// Assigns the code from the Global holding class to local class for processing
        /// </summary>
        private void SetCodesForSearch()
        {
            // These are the arrays as the holder returns them; CMG014 and CMG015 later blank
            // entries of intervCodes in place.
            diagCodes = cmgDataHolding.GetDiagnosisCodes;
            diagTypes = cmgDataHolding.GetDiagnosisTypes;
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervExtent = cmgDataHolding.GetIntervExtCodes;
            intervLocation = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            intervEpisode = cmgDataHolding.GetInterventionEpisode;
            // A null first diagnosis is turned into the "ZZZZZZZ" marker, which CMG001 treats as
            // an unclassifiable record.
            if (diagCodes[0] == null)
                diag_MostResp = "ZZZZZZZ";
            else
                diag_MostResp = diagCodes[0];
            // Every split slot starts as "0", so slots that no branch fills count as "no split" in
            // the final lookup.
            for (int i = 0; i < 7; i++)
            {
                cmgSplitCode[i] = "0";
            }
            // No branch counts as ranked yet, so CMG023 lets the first occurrence of each branch
            // through.
            for (int i = 0; i < 20; i++)
            {
                processedBranch[i] = null;
            }
        }
        private void CMG000()
        {
            //CMG Exit routine called by all the reasons it might exit.
            FinalizeRoutine();
        }
        private void CMG600()
        {
            //Break the Loop for StackOverflow Issue Resolution
            exitLoopInd = true;
        }
        private void CMG300()
        {
            //Continue the Loop for Stack Overflow Resolution
            exitIterationInd = true;
        }
        /// <summary>
        /// First decision in the chain: a missing diagnosis ends at MCC 99, CMG 999 and return code
        /// 01; any other record starts with return code 00 and partition D, subpartition 1.
        /// </summary>
        private void CMG001()
        {
            if (diag_MostResp == "ZZZZZZZ")
            { //Begin Logic for Diagnosis unassigned, and unable to classify
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "01";
                mcc_Partition_Code = "D";
                mcc_SubPartition_Code = "1";
                CMG000();
            }
            else
            {
                // Later steps may overwrite this 00 with a warning code such as 03, 04, 05, 08, 09
                // or 12, and a later warning replaces an earlier one.
                cmg_Return_Code = "00";
                mcc_Partition_Code = "D";
                mcc_SubPartition_Code = "1";
                CMG002();
            } //end diag_mostresp=Z
        }
        /// <summary>
        /// Entry code S ends at CMG 992 with return code 07, before any diagnosis lookup.
        /// </summary>
        private void CMG002()
        {
            if (cmgDataHolding.EntryCode == "S")
            {
                mcc_Code = "99";
                cmg_Code = "992";
                cmg_Return_Code = "07";
                CMG000();
            }
            else
            {
                CMG003();
            } //end entry_code=S
        }
        /// <summary>
        /// Discharge disposition 08 ends at CMG 991 with return code 06.
        /// </summary>
        private void CMG003()
        {
            if (cmgDataHolding.DischargeDisp == "08")
            {
                mcc_Code = "99";
                cmg_Code = "991";
                cmg_Return_Code = "06";
                CMG000();
            }
            else
            {
                CMG004();
            }
            //end discharge dispo = 08
        }
        /// <summary>
        /// Entry code N sends the record to the newborn path with MCC 14; other records go on to
        /// the age checks.
        /// </summary>
        private void CMG004()
        {
            if (cmgDataHolding.EntryCode == "N")
            {
                mcc_Code = "14";
                mcc_SubPartition_Code = "1";
                CMG100();
            }
            else
            {
                CMG005();
            } //end entry code=N
        }
        private void CMG005()
        {
            // An age in days from 0 to 28 also counts as newborn; for example AgeCode "D" with
            // AgeUnits 28 goes to CMG100, while 29 goes on to CMG006.
            if (cmgDataHolding.AgeCode == "D" && cmgDataHolding.AgeUnits >= 0 && cmgDataHolding.AgeUnits < 29)
            {
                mcc_Code = "14";
                mcc_SubPartition_Code = "1";
                CMG100();
            }
            else
            {
                CMG006();
            }//end (age_code=d)and(age_units<-1)and(age_units<29)
        }
        /// <summary>
        /// An unknown age (code U with units -1) ends with return code 02.
        /// </summary>
        private void CMG006()
        {
            if (cmgDataHolding.AgeCode == "U" && cmgDataHolding.AgeUnits == -1)
            {
                mcc_Code = "99";
                // cmg_Code is set to 999, as on the other unclassified exits.
                cmg_Code = "999";
                // Here the subpartition is set to "999", unlike the "1" used on the other early
                // exits.
                mcc_SubPartition_Code = "999";
                cmg_Return_Code = "02";
                CMG000();
            }
            else
            {
                CMG200();
            }//end age_code=U
        }
        /// <summary>
        /// Newborn path: picks which diagnosis chooses the exception branch.
        /// </summary>
        private void CMG100()
        {
            // A secondary diagnosis of type 6 that is present is used; if it is blank or
            // "ZZZZZZZ", return code 09 is set and the most responsible diagnosis is used instead.
            if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1] != "" && diagTypes[1] == "6")
            {
                CMG101();
            }
            else if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == "") && diagTypes[1] == "6")
            {
                cmg_Return_Code = "09";
                CMG102();
            }
            else
            {
                CMG102();
            }//end diag(2)<>ZZZZZZZ similarly the Type code  
        }
        private void CMG101()
        {
            // Looks up the exception branch for MCC 14 by the second diagnosis; no row ends at CMG
            // 999, MCC 99, return code 14.
            System.Data.DataView dvw = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear,mcc_Code, class_Code, diagCodes[1]);
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[1];
                cmg_Diag_Type = "6";
                exception_Branch_Code = dvw[0]["EXCEPTION_BRANCH_CODE"].ToString();
                CMG103(); //must follow CMG102 since it carries the cmg return code; and exception branch
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "14";
                mcc_Code = "99";
                CMG000();
            } //end row_count=0
        }
        private void CMG102()
        {
            // Same lookup by the most responsible diagnosis; no row ends with return code 13.
            System.Data.DataView dvw = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, class_Code, diagCodes[0]);
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[0];
                cmg_Diag_Type = "M";
                exception_Branch_Code = dvw[0]["EXCEPTION_BRANCH_CODE"].ToString();
                CMG103();
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "13";
                mcc_Code = "99";
                CMG000();
            }//end row_count=0
        }
        /// <summary>
        /// Chooses how the weight category is found: a weight that int.Parse accepts is looked up,
        /// any other weight counts as category 0 with return code 03.
        /// </summary>
        private void CMG103()
        {
            if (IsNumeric(cmgDataHolding.Weight))
            {
                CMG104();
            }
            else
            {
                cmg_Weight_Category = "0";
                newborn_Interv_Flag = "N";
                cmg_Return_Code = "03";
                CMG106();
            }
        }
        private void CMG104()
        {
            // Maps the numeric weight to a weight category; no row ends at CMG 999 with return
            // code 16 while mcc_Code stays 14.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear,cmgDataHolding.Weight);
            if (dvw.Count != 0)
            {
                cmg_Weight_Category = dvw[0]["CMG_Weight_Category_Code"].ToString();
                CMG105();
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "16";
                CMG000();
            }
        }
        private void CMG105()
        {
            // Category "0" from the table also sets return code 04, and either way the newborn
            // branch lookup follows.
            if (cmg_Weight_Category == "0")
            {
                cmg_Return_Code = "04";
                CMG106();
            }
            else
            {
                CMG106();
            }
        }
        private void CMG106()
        {
            // The newborn branch depends on MCC, subpartition, weight category and exception
            // branch together; no row ends with return code 17.
            System.Data.DataView dvw=  cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, mcc_Code,mcc_SubPartition_Code,cmg_Weight_Category, exception_Branch_Code);
            if (dvw.Count != 0)
            {
                branch_Code = dvw[0]["BRANCH_CODE"].ToString();
                newborn_Interv_Flag = dvw[0]["NEWBORN_INTERV_FLAG"].ToString();
                CMG107();
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "17";
                CMG000();
            }
        }
        private void CMG107()
        {
            // Branch 99 ends at CMG 999 with no new return code, so the code set earlier, such as
            // 00, 03 or 04, is kept.
            if (branch_Code == "99")
            {
                cmg_Code = "999";
                CMG000();
            }
            else
            {
                // Resets the rank tracking before the optional intervention scan, since CMG026
                // reads these values on both paths.
                low_Rank = "99";
                low_Branch = "99";
                CMG108();
            }
        }
        private void CMG108()
        {
            // The newborn table's flag, not the MCC logic type, decides whether interventions are
            // ranked on this path.
            if (newborn_Interv_Flag == "Y")
            {
                CMG014();
            }
            else
            {
                CMG026();
            }
        }
        /// <summary>
        /// Most responsible diagnosis B24 takes the MCC 16 path; every other diagnosis goes to
        /// general MCC assignment in CMG007.
        /// </summary>
        private void CMG200()
        {
            if (diag_MostResp == "B24")
            {
                mcc_Code = "16";
                mcc_SubPartition_Code = "1";
                CMG201();
            }
            else
            {
                CMG007();
            }
        }
        /// <summary>
        /// The B24 path needs a secondary diagnosis; without one it ends at CMG 999 with return
        /// code 10 while mcc_Code stays 16.
        /// </summary>
        private void CMG201()
        {
            // String.Contains is a substring test, so the type passes when it is one of W, X, Y,
            // 1, 2, 6 or any run of them such as "12".
            if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1] != null && diagCodes[1] != "" && "WXY126".Contains(diagTypes[1].ToString()))
            {
                CMG202();
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "10";
                CMG000();
            }
        }
        private void CMG202()
        {
            // The exception branch found for the second diagnosis is used directly as the branch,
            // and cmg_Diag_Type becomes H; no row gives return code 15.
            System.Data.DataView dvw = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, class_Code, diagCodes[1]);
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[1];
                cmg_Diag_Type = "H";
                branch_Code = dvw[0]["EXCEPTION_BRANCH_CODE"].ToString();
                CMG012();
            }
            else
            {
                cmg_Code = "999";
                cmg_Return_Code = "15";
                CMG000();
            }
        }
        /// <summary>
        /// General path: chooses between the secondary diagnosis of type 6 and the most responsible
        /// diagnosis, setting return code 08 when a type 6 entry has a blank or "ZZZZZZZ" code.
        /// </summary>
        private void CMG007()
        {
            if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1] != "" && diagTypes[1] == "6")
            {
                CMG008();
            }
            else if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == "") && diagTypes[1] == "6")
            {
                cmg_Return_Code = "08";
                CMG010();
            }
            else
            {
                CMG010();
            }
        }
        private void CMG008()
        {
            // The first lookup passes an empty gender; CMG009 repeats it with the record's gender
            // when the gender-free lookup finds nothing.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[1], "");
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[1];
                cmg_Diag_Type = "6";
                mcc_Code = dvw[0]["MCC_Code"].ToString();
                mcc_SubPartition_Code = dvw[0]["MCC_SubPartition_Code"].ToString();
                branch_Code = dvw[0]["Branch_Code"].ToString();
                CMG012();
            }
            else
            {
                CMG009();
            }
        }
        private void CMG009()
        {
            // If neither lookup matches the secondary diagnosis, return code 12 is set and
            // assignment falls back to the most responsible diagnosis.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[1], cmgDataHolding.Gender);
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[1];
                cmg_Diag_Type = "6";
                mcc_Code = dvw[0]["MCC_Code"].ToString();
                branch_Code = dvw[0]["Branch_Code"].ToString();
                mcc_SubPartition_Code = dvw[0]["MCC_SubPartition_Code"].ToString();
                CMG012();
            }
            else
            {
                cmg_Return_Code = "12";
                CMG010();
            }
        }
        private void CMG010()
        {
            // Same two-stage lookup for the most responsible diagnosis; when both stages fail the
            // result is MCC 99, CMG 999, return code 11.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[0], "");
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[0];
                cmg_Diag_Type = "M";
                mcc_Code = dvw[0]["MCC_Code"].ToString();
                mcc_SubPartition_Code = dvw[0]["MCC_SubPartition_Code"].ToString();
                branch_Code = dvw[0]["Branch_Code"].ToString();
                CMG012();
            }
            else
            {
                CMG011();
            }
        }
        private void CMG011()
        {
            System.Data.DataView dvw = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[0], cmgDataHolding.Gender);
            if (dvw.Count != 0)
            {
                cmg_Diag = diagCodes[0];
                cmg_Diag_Type = "M";
                mcc_Code = dvw[0]["MCC_Code"].ToString();
                branch_Code = dvw[0]["Branch_Code"].ToString();
                mcc_SubPartition_Code = dvw[0]["MCC_SubPartition_Code"].ToString();
                CMG012();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "11";
                CMG000();
            }
        }
        /// <summary>
        /// Every path that assigns an MCC meets here; the MCC's logic type decides whether
        /// interventions can change the branch, and a missing logic row gives return code 18.
        /// </summary>
        private void CMG012()
        {
            System.Data.DataView dvw = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, mcc_Code);
            if (dvw.Count != 0)
            {
                logic_Type_Code = dvw[0]["LOGIC_TYPE_CODE"].ToString();
                low_Rank = "99";
                low_Branch = "99";
                CMG013();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "18";
                CMG000();
            }
        }
        private void CMG013()
        {
            // Logic types 1, 3 and 4 rank interventions; any other type keeps the diagnosis branch
            // and goes straight to CMG026.
            if (logic_Type_Code == "1" || logic_Type_Code == "3" || logic_Type_Code == "4")
            {
                CMG014();
            }
            else
            {
                CMG026();
            }
        }
        private void CMG014()
        {
            for (int i = 0; i < 20; i++)
            {
                if(intervStatus[i]=="A")
                    intervCodes[i] = "";
            }
            CMG015();
        }
        private void CMG015()
        {
            // The ten-Z placeholder is blanked for the same reason.
            for (int i = 0; i < 20; i++)
            {
                if (intervCodes[i] == "ZZZZZZZZZZ")
                    intervCodes[i] = "";
            }
            CMG016();
        }
        private void CMG016()
        {
            // Counts interventions that are neither null nor empty; with none left, ranking is
            // skipped.
            int interv_Count = 0;
            for (int i = 0; i < 20; i++)
            {
                if (intervCodes[i] != null && intervCodes[i].Length >= 1)
                    interv_Count += 1;
            }
            if (interv_Count > 0)
            {
                CMG017();
            }
            else
            {
                CMG026();
            }
        }
        private void CMG017()
        {
            // The body runs once, because exitLoopInd is set true at its end and false on entry.
            while (exitLoopInd == false)
            {
                // Each non-empty intervention is tried in position order; the scan stops as soon
                // as CMG024 sets return code 20.
                for (int i = 0; i < 20 && cmg_Return_Code != "20"; i++)
                {
                    if (intervCodes[i] != null && intervCodes[i].Length > 0)
                    {
                        interv_Used = i;
                        CMG018();
                        exitIterationInd = false;
                    }
                }
                exitLoopInd = true; //End Statement           
            }
            // Cleared so that the split loop in CMG029 can run later.
            exitLoopInd = false;
            CMG026();       
        }
        private void CMG018()
        {
            // An intervention with no row in this table is skipped through CMG300 and takes no
            // part in ranking.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear,class_Code, intervCodes[interv_Used], "", "", "");
            if (dvw.Count != 0)
            {
                cci_Code = "Y";
                CMG019();
            }
            else
            {
                CMG300();
            }
        }
        private void CMG019()
        {
            if (Convert.ToInt32(low_Branch) > 90 && logic_Type_Code == "1")
            {
                low_Branch = "90";
                branch_Code = "90";
                mcc_Partition_Code = "I";
                cmg_Interv_code = intervCodes[interv_Used];
                cmg_Episode = intervEpisode[interv_Used];
                cmg_InterventionSeqUsed = interv_Used.ToString();
                cmg_Loc_Attr = intervLocation[interv_Used];
                cmg_Ext_Attr = intervExtent[interv_Used];
				cmg_Status_Attr = intervStatus[interv_Used];
                CMG020();
            }
            else
            {
                CMG020();
            }
        }
        private void CMG020()
        {
            // Tries the MCC intervention table with blank attributes first; a match supplies both
            // the branch and the partition.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, class_Code, intervCodes[interv_Used], "", "", "");
            if (dvw.Count != 0)
            {
                cci_Code = "Y";
                branch_Code = dvw[0]["BRANCH_CODE"].ToString();
                mcc_Partition_Code = dvw[0]["MCC_PARTITION_CODE"].ToString();
                CMG022();
            }
            else
            {
                CMG021();
            }
        }
        private void CMG021()
        {
            // Falls back to a match on status and location; this match sets only the branch and
            // leaves the partition as it was, and no match skips the intervention.
            System.Data.DataView dvw = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
            if (dvw.Count != 0)
            {
                branch_Code = dvw[0]["BRANCH_CODE"].ToString();
                CMG022();
            }
            else
            {
                CMG300();
            }
        }
        private void CMG022()
        {
            // For logic types other than 1 the partition is forced to I; type 1 keeps the
            // partition from the lookup or from CMG019.
            if (logic_Type_Code != "1")
            {
                mcc_Partition_Code = "I";
                CMG023();
            }
            else
            {
                CMG023();
            }
        }
        private void CMG023()
        {
            bool IsProcessed=false;
            // Branches are compared as integers, so "5" and "05" count as the same branch;
            // Convert.ToInt32 throws on a non-numeric code.
            for (int i = 0; i < 20; i++)
            {
                if (processedBranch[i] != null )
                {
                    if (Convert.ToInt32(branch_Code) == Convert.ToInt32(processedBranch[i]))
                        IsProcessed = true;
                }
            }
            if (IsProcessed)
            {
                CMG300();
            }
            else
            {
                CMG024();
            }
        }
        private void CMG024()
        {
            // Loads the rank for this branch; the split codes read here are replaced later when
            // CMG027 reloads the final branch.
            System.Data.DataView dvw = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, mcc_Code, mcc_Partition_Code, mcc_SubPartition_Code, branch_Code);
            if (dvw.Count != 0)
            {
                cci_Code = "Y";
                branch_Rank = dvw[0]["BRANCH_RANK"].ToString();
                number_Of_Splits = Convert.ToInt32(dvw[0]["NUMBER_OF_SPLITS"].ToString());
                cmgSplitCode[0] = dvw[0]["CMG_SPLIT1_CODE"].ToString();
                cmgSplitCode[1] = dvw[0]["CMG_SPLIT2_CODE"].ToString();
                cmgSplitCode[2] = dvw[0]["CMG_SPLIT3_CODE"].ToString();
                cmgSplitCode[3] = dvw[0]["CMG_SPLIT4_CODE"].ToString();
                cmgSplitCode[4] = dvw[0]["CMG_SPLIT5_CODE"].ToString();
                cmgSplitCode[5] = dvw[0]["CMG_SPLIT6_CODE"].ToString();
                cmgSplitCode[6] = dvw[0]["CMG_SPLIT7_CODE"].ToString();
                CMG025();
            }
            else
            {
                // A branch with no logic row aborts the whole grouping with code 20, even while
                // other interventions are still unscanned. The loop in CMG017 then stops and
                // CMG026 does not run.
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "20";
                CMG000();
            }
        }
        private void CMG025()
        {
            // Only a strictly lower rank wins, so on a tie the earlier intervention stays chosen;
            // for example ranks 05 then 03 move low_Rank from 99 to 05 to 03, and the second
            // intervention is chosen.
            if (Convert.ToInt32(branch_Rank) < Convert.ToInt32(low_Rank))
            {
                low_Rank = branch_Rank;
                low_Branch = branch_Code;
                cmg_Interv_code = intervCodes[interv_Used];
                cmg_Loc_Attr = intervLocation[interv_Used];
                cmg_Ext_Attr = intervExtent[interv_Used];
				cmg_Status_Attr = intervStatus[interv_Used];
                cmg_Episode = intervEpisode[interv_Used];
                // The branch is marked as processed whether or not it won, so a later intervention
                // that gives the same branch is skipped in CMG023.
                processedBranch[interv_Used] = branch_Code;
                cmg_InterventionSeqUsed =interv_Used.ToString();
                CMG300();
            }
            else
            {
                processedBranch[interv_Used] = branch_Code;
                CMG300();
            }
        }
        private void CMG026()
        {
            // Stops here after an abort with code 20, because CMG000 has already published that
            // result.
            if (cmg_Return_Code == "20")
                return;
            // When low_Rank is still "99" no intervention was ranked, so branch_Code is used as it
            // stands; otherwise the best-ranked branch replaces it.
            if (low_Rank == "99")
            {
                CMG027();
            }
            else
            {
                branch_Code = low_Branch;
                CMG027();
            }

        }
        private void CMG027()
        {
            // Reloads the branch logic for the final branch to get its split count and seven split
            // codes; no row gives MCC 99, CMG 999, return code 19.
            System.Data.DataView dvw = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear,mcc_Code, mcc_Partition_Code, mcc_SubPartition_Code, branch_Code);
            if (dvw.Count != 0)
            {
                cci_Code = "Y";
                branch_Rank = dvw[0]["BRANCH_RANK"].ToString();
                number_Of_Splits = Convert.ToInt32(dvw[0]["NUMBER_OF_SPLITS"].ToString());
                cmgSplitCode[0] = dvw[0]["CMG_SPLIT1_CODE"].ToString();
                cmgSplitCode[1] = dvw[0]["CMG_SPLIT2_CODE"].ToString();
                cmgSplitCode[2] = dvw[0]["CMG_SPLIT3_CODE"].ToString();
                cmgSplitCode[3] = dvw[0]["CMG_SPLIT4_CODE"].ToString();
                cmgSplitCode[4] = dvw[0]["CMG_SPLIT5_CODE"].ToString();
                cmgSplitCode[5] = dvw[0]["CMG_SPLIT6_CODE"].ToString();
                cmgSplitCode[6] = dvw[0]["CMG_SPLIT7_CODE"].ToString();
                CMG028();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "19";
                CMG000();
            }
        }
        private void CMG028()
        {
            // A branch with no splits goes straight to the neonatal check and the final lookup
            // with its split slots as loaded.
            if (number_Of_Splits > 0)
            {
                CMG029();
            }
            else
            {
                CMG046();
            }
        }
        private void CMG029()
        {
            // Runs once in the same way as the loop in CMG017, and ends early when CMG030 or
            // CMG044 sets return code 22.
            while (exitLoopInd == false)
            {
                for (int i = 0; i < 7 && cmg_Return_Code != "22"; i++)
                {
                    // Each slot is emptied before it is tested, and a test that matches puts the
                    // code back, so after the loop a slot holds its code only when the case meets
                    // that split.
                    if (cmgSplitCode[i] != "0")
                    {
                        split_Used = i;
                        cmg_Split_Code = cmgSplitCode[i];
                        cmgSplitCode[i] = "0";
                        CMG030();
                        // CMG031 is skipped when CMG030 could not find the split type, since that
                        // step has already ended the grouping.
                        if (cmg_Return_Code != "22")
                            CMG031();
                        exitIterationInd = false;
                    }
                }
                exitLoopInd = true; //End Statement           
            }
            exitLoopInd = false;
            CMG046(); 
        }
        private void CMG030()
        {
            // Finds the split type, which CMG031 and the following steps use to pick a test: U, E,
            // I, S, D or G.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code);
            if (dvw.Count != 0)
            {
                split_Type_Code = dvw[0]["CMG_SPLIT_TYPE_CODE"].ToString();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "22";
                // An unknown split type ends grouping with code 22, and the loop in CMG029 stops
                // without running CMG031.
                CMG000();
            }
        }
        private void CMG031()
        {
            // Type U tests cmg_Diag, the diagnosis that chose the MCC or exception branch.
            if (split_Type_Code == "U")
            {
                CMG032();
            }
            else
            {
                CMG033();
            }
        }
        private void CMG032()
        {
            // A match restores the split code to its slot; either outcome only sets
            // exitIterationInd.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, cmg_Diag);
            if (dvw.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                CMG300();
            }
            else
            {
                CMG300();
            }
        }
        private void CMG033()
        {
            if (split_Type_Code == "E")
            {
                CMG034();
            }
            else
            {
                CMG035();
            }
        }
        private void CMG034()
        {
            // Type E is met when the table has a row for this split and the record's entry code.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, cmgDataHolding.EntryCode);
            if (dvw.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                CMG300();
            }
            else
            {
                CMG300();
            }

        }
        private void CMG035()
        {
            if (split_Type_Code == "I")
            {
                CMG036();
            }
            else
            {
                CMG038();
            }
        }
        private void CMG036()
        {
            for (int i = 0; i < 20; i++)
            {
                if (intervCodes[i] != null && intervCodes[i].Length > 0)
                {
                    interv_Used = i;
                    CMG037();
                    exitIterationInd = false;
                }
            }
            CMG300();
        }
        private void CMG037()
        {
            System.Data.DataView dsv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, intervCodes[interv_Used], "", "", "");
            if (dsv.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                CMG300();
            }
            else
            {
                CMG300();
            }
        }
        private void CMG038()
        {
            if (split_Type_Code == "S")
            {
                CMG039();
            }
            else
            {
                CMG041();
            }
        }
        private void CMG039()
        {
            // Type S checks diagnoses from position 1 onward, so the most responsible diagnosis is
            // left out, and only types W, X, Y, 1 and 2 count.
            for (int i = 1; i < 25; i++)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 && diagTypes[i] != null && "WXY12".Contains(diagTypes[i].ToString()))
                {
                    diag_Used = i;
                    CMG040();
                    exitIterationInd = false;
                }
            }
            CMG300();
        }
        private void CMG040()
        {
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, diagCodes[diag_Used]);
            if (dvw.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                CMG300();
            }
            else
            {
                CMG300();
            }
        }
        private void CMG041()
        {
            if (split_Type_Code == "D")
            {
                CMG042();
            }
            else
            {
                CMG044();
            }
        }
        private void CMG042()
        {
            // Type D checks every diagnosis from position 0, including type M and type 6 entries.
            for (int i = 0; i < 25; i++)
            {
                if (diagCodes[i] != null && diagCodes[i].Length > 0 && diagTypes[i] != null && "M126WXY".Contains(diagTypes[i].ToString()))
                {
                    diag_Used = i;
                    CMG043();
                    exitIterationInd = false;
                }
            }
            CMG300();
        }
        private void CMG043()
        {
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, diagCodes[diag_Used]);
            if (dvw.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                CMG300();
            }
            else
            {
                CMG300();
            }

        }
        private void CMG044()
        {
            if (split_Type_Code == "G")
            {
                CMG045();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "22";
                CMG000();
            }
        }
        private void CMG045()
        {
            // Type G tests gestational age; any type other than these six ends the grouping with
            // return code 22.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code, cmgDataHolding.GestationalAge);
            if (dvw.Count != 0)
            {
                cmgSplitCode[split_Used] = cmg_Split_Code;
                // CMG600 sets exitLoopInd, which CMG029 reads only at the top of its while loop;
                // on a match CMG046 also runs right away, before the later slots are tested, and
                // CMG029 calls CMG046 again once its loop ends.
                CMG600();
                CMG046();
            }
            else
            {
                CMG600();
                CMG300();
            }
        }
        private void CMG046()
        {
            if (cmg_Return_Code == "22")
                return;
            // Runs after the split tests and before the final lookup; a neonate whose weight is
            // below 999 and whose gestational age is 33 to 45 gets return code 05.
            int gestAge=0;
            if (IsNumeric(cmgDataHolding.GestationalAge))
                gestAge = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());
            // Convert.ToInt16 throws if Weight does not fit in a short. A weight that failed
            // IsNumeric in CMG103 skips both weight checks below. Non-numeric gestational age
            // counts as 0, which never matches.
            if (((cmgDataHolding.EntryCode == "N") || (cmgDataHolding.AgeCode  == "D" && Convert.ToInt16(cmgDataHolding.AgeUnits) < 29)) && 
                (IsNumeric(cmgDataHolding.Weight) && Convert.ToInt16(cmgDataHolding.Weight) <= 750 && gestAge > 32) && gestAge < 46)
            {
                // For example EntryCode N, weight 800 and gestational age 34 reach the second
                // branch and set 05, while weight 1200 leaves the return code unchanged.
                cmg_Return_Code = "05";
                CMG047();
            }
            else if (((cmgDataHolding.EntryCode == "N") || (cmgDataHolding.AgeCode == "D" && Convert.ToInt16(cmgDataHolding.AgeUnits) < 29)) && 
                (IsNumeric(cmgDataHolding.Weight) && Convert.ToInt16(cmgDataHolding.Weight) > 750 && Convert.ToInt16(cmgDataHolding.Weight) < 999 && gestAge > 32) && gestAge < 46)
            {
                cmg_Return_Code = "05";
                CMG047();
            }
            else
            {
                CMG047();
            }
        }
        private void CMG047()
        {
            // The final CMG comes from the MCC, subpartition, partition, branch and all seven
            // split slots; no row gives MCC 99, CMG 999, return code 21.
            System.Data.DataView dvw = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, mcc_Partition_Code, branch_Code, cmgSplitCode[0], cmgSplitCode[1], cmgSplitCode[2], cmgSplitCode[3], cmgSplitCode[4], cmgSplitCode[5], cmgSplitCode[6]);
            if (dvw.Count != 0)
            {
                cmg_Code=dvw[0]["CMG_CODE"].ToString();
                CMG000();
            }
            else
            {
                mcc_Code = "99";
                cmg_Code = "999";
                cmg_Return_Code = "21";
                CMG000();
            }
        }
        /// <summary>
        /// Replaces branch_Code with the given value only when RetainBranch is true, and otherwise
        /// leaves it unchanged.
        /// </summary>
        private void SetBranchCodeOld(string Branch_Code, bool RetainBranch)
        {
            if (RetainBranch)
                branch_Code = Branch_Code;
        }
        /// <summary>
        /// True only for text that int.Parse accepts as a 32-bit integer; null, decimals such as
        /// "3.5" and values beyond the Int32 range all return false.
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
        #endregion
    }
}
