/*
 * Assigns a case-mix group to one abstract. It reads the diagnosis and intervention arrays from a
 * GlobalDataHolding, chains table lookups through MainDataAccess keyed on the grouper year, and
 * writes the group, partition, return code and chosen intervention back to the holding. All the
 * work runs in the constructor, which calls the UC steps in a fixed order over shared fields, and
 * each step reads what earlier steps set, such as MCC_CODE, CMG_BRANCH_CODE and the low_* values.
 * Any step can call CMG_Exit to skip the steps after it, but FinalizeRoutine always runs, so
 * defaults and partial results still reach the holding.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
internal class CalculatorCMG2015
{
	MainDataAccess cmgDataAccess;
	GlobalDataHolding cmgDataHolding;
    /// <summary>
    /// Working arrays taken from the holding in UC2; later steps blank entries in them, and the
    /// fixed loops need at least 20 intervention slots and 25 diagnosis slots.
    /// </summary>
    string[] diagCodes, diagTypes;
    string[] intervCodes, intervExtent, intervStatus, intervLocation, intervEpisode, intervAnaestTech;
	/// <summary>
	/// Split codes loaded by UC6 from the branch logic row, seven at most, and read by UC5.
	/// </summary>
	string[] cmg_Split_Code=new string[7];
	/// <summary>
	/// Class code passed to every class-keyed lookup; it is never changed here.
	/// </summary>
	string class_Code = "0";
    string cmg_InterventionSeqUsed;
	string diag_MostResp;
	/// <summary>
	/// Best intervention found so far; a low_rank of "99" means none, and a numerically smaller
	/// rank replaces it.
	/// </summary>
	string low_rank, low_branch, low_intervention, low_status, low_extent, low_location, low_episode;
	/// <summary>
	/// Resolved value for each split position; "000" means unresolved, and all seven values go into
	/// the CMG logic lookup.
	/// </summary>
	string[] cmg_split = new string[7];
	/// <summary>
	/// Marks, by zero-based slot, the interventions that UC9_1 finds in the partition table.
	/// </summary>
	string[] interv_partition_CCI_code_flag = new string[20];
	string CMG_CODE, MCC_PARTITION_CODE, MCC_SUBPARTITION_CODE, CMG_RETURN_CODE, MCC_CODE, CMG_BRANCH_CODE, CMG_BRANCH_RANK, CMG_SPLIT_TYPE_CODE;
	string CMG_INTERV_CODE, CMG_STATUS_ATTRIBUTE_CODE, CMG_LOCATION_ATTRIBUTE_CODE, CMG_EXTENT_ATTRIBUTE_CODE, CMG_EPISODE_ID;
	string CMG_DIAG_CODE = "";
	/// <summary>
	/// Branch found by UC15 for newborns, passed to the newborn branch lookup in UC16.
	/// </summary>
	string exception_branch_code = "";
	/// <summary>
	/// Logic type from UC12; "1", "3" or "4" turn on intervention processing, and "1" also turns on
	/// the default branch 90 in UC9_2.
	/// </summary>
	string CMG_LOGIC_TYPE = "";
	int number_of_intervention, number_of_anaesthetic, number_of_diagnosis;
	/// <summary>
	/// Empty for non-newborns, "N" once UC4 fires, then replaced by the newborn branch table, where
	/// only "Y" turns on intervention processing.
	/// </summary>
	string NEWBORN_INTERV_FLAG, grouper_age_code;
	int grouper_age_num;
	string CMG_SPLIT_DIAG_CODE, CMG_SPLIT_INTERV_CODE, CMG_SPLIT_INTERV_STATUS_CODE, CMG_SPLIT_INTERV_LOCATION_CODE, CMG_SPLIT_INTERV_EXTENT_CODE;
	/// <summary>
	/// Slot index shared as an implicit argument by UC9, UC9_1 to UC9_3, UC7 and UC18, and set
	/// before each call.
	/// </summary>
	int interv_Used, number_Of_Splits;
	string DIAG_CODE, CMG_DIAG_TYPE_CODE;
	bool exitLoopInd = false;
	/// <summary>
	/// Set by CMG_Exit; the constructor and UC5 test it before running further steps.
	/// </summary>
	bool exitIterationInd = false;
	string MEDICAL_CMG_CODE = "";
    /// <summary>
    /// Branch chosen from diagnoses alone (UC10, UC16, UC17); UC84 switches back to it to derive
    /// the medical group.
    /// </summary>
    string CMG_DIAG_BRANCH_CODE = "";

	public CalculatorCMG2015(MainDataAccess da1, GlobalDataHolding dh1)
	{
		cmgDataHolding = dh1;
		cmgDataAccess = da1;

		// UC2 must run first because it loads the arrays and sets the defaults and sentinels that
		// every later step compares against.
		UC2();
		UC3();
		
		// When UC4 fires it leaves NEWBORN_INTERV_FLAG non-empty, which skips the diagnosis-based
		// MCC assignment below.
		if (!exitIterationInd) UC4();
		if (!exitIterationInd)
		{
			if (NEWBORN_INTERV_FLAG == "")
			{
				// A most responsible diagnosis of B24 gets MCC 16 and takes its branch from the
				// second diagnosis in UC17; any other diagnosis gets its MCC from UC10.
				if (diag_MostResp.Trim() == "B24")
				{
					MCC_CODE = "16";
					MCC_SUBPARTITION_CODE = "1";
					UC17();
				}
				else  
				{ 
					UC10();
				}
				if (!exitIterationInd) UC12();
			}
		}
		if (!exitIterationInd)
		{
			if (NEWBORN_INTERV_FLAG == "" || NEWBORN_INTERV_FLAG == "Y")
			{
				// && binds tighter than ||, so this reads as (logic type 1, 3 or 4 and not empty)
				// or flag Y; the length test is needed because IndexOf of an empty string returns
				// 0.
				if ("134".IndexOf(CMG_LOGIC_TYPE) >= 0 && CMG_LOGIC_TYPE.Length > 0 || NEWBORN_INTERV_FLAG == "Y")
				{
					if (number_of_intervention > 0)
					{
						UC9();
					}
				}
			}
			// The interventional result replaces the diagnosis branch only when some intervention
			// set a rank below the sentinel 99, for example the logic type 1 default of 90.
			if (int.Parse(low_rank) < 99)
			{
				UC19();
			}
			// UC5 resolves the splits for the branch in effect, UC11 turns them into the CMG, and
			// UC84 reuses both to get the medical CMG, so this order matters.
			UC5();
            if (!exitIterationInd) UC11();
            if (!exitIterationInd) UC84();
		}

		// Runs even after an early exit, so the holding always receives the return code and the
		// default or partial values.
		FinalizeRoutine();

	}

    void FinalizeRoutine()
    {
        // -1 means no slot was chosen, and the CMG_* attribute fields are then reported instead of
        // the arrays.
        int val = -1;
        cmgDataHolding.CMGValue = CMG_CODE;
        cmgDataHolding.MedicalCMG = MEDICAL_CMG_CODE;
        cmgDataHolding.MCCValue = MCC_CODE;
        cmgDataHolding.MCCPartitionCode = MCC_PARTITION_CODE;
        cmgDataHolding.MCCSubpartition = MCC_SUBPARTITION_CODE;
        // CMG_EPISODE_ID is "" unless UC19 set it, which pads to "00".
        cmgDataHolding.IntervEpisodeSeqUsed = CMG_EPISODE_ID.PadLeft(2, '0');
        cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
        cmgDataHolding.InterventionUsed = CMG_INTERV_CODE;
        cmgDataHolding.InterventionUsed_CIHI = CMG_INTERV_CODE;

        // A slot is used only when both a sequence and an intervention code were chosen; a
        // sequence that does not parse falls back to slot 0.
        if (!string.IsNullOrEmpty(cmg_InterventionSeqUsed))
        {
            if (cmg_InterventionSeqUsed.Length > 0 && CMG_INTERV_CODE.Length > 0)
            {
                try
                {
                    val = int.Parse(cmg_InterventionSeqUsed);
                }
                catch
                {
                    val = 0;
                }
            }
        }
        if (val >= 0)
        {
            // The attributes come from the chosen slot, so a sequence of "3" reads
            // intervStatus[3], intervLocation[3] and intervExtent[3].
            cmgDataHolding.InterventionAttributeStatus = intervStatus[val];
            cmgDataHolding.InterventionAttributeLocation = intervLocation[val];
            cmgDataHolding.InterventionAttributeExtent = intervExtent[val];
        }
        else
        {
            cmgDataHolding.InterventionAttributeStatus = CMG_STATUS_ATTRIBUTE_CODE;
            cmgDataHolding.InterventionAttributeLocation = CMG_LOCATION_ATTRIBUTE_CODE;
            cmgDataHolding.InterventionAttributeExtent = CMG_EXTENT_ATTRIBUTE_CODE;
        }
        cmgDataHolding.CMGDescription = GetCMGDescription(CMG_CODE);
        cmgDataHolding.CMGMedicalDescription = GetCMGDescription(MEDICAL_CMG_CODE);

        cmgDataHolding.CMGReturnCode = CMG_RETURN_CODE;
        // Writes the 20 codes back at 1-based positions; slots that UC9 blanked (status A or
        // ZZZZZZZZZZ) go back empty.
        for (int i = 1; i <= 20; i++)
        {
            cmgDataHolding.SetInvterventionCode(intervCodes[i - 1], i);
        }
        cmgDataHolding.DiagnosisCode = CMG_DIAG_CODE;

    }

    /// <summary>
    /// Returns the long description from the first row the lookup gives for the year and code, or
    /// "" when there is no row.
    /// </summary>
    string GetCMGDescription(string cmg)
    {
        string retval = "";
        DataView dv = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, cmg);
        if (dv.Count != 0)
        {
            retval = dv[0]["cmg_long_E_desc"].ToString();
        }
        return retval;
    }

    /// <summary>
    /// Loads the arrays, resets every result field to its default, normalises null entries and
    /// counts the non-blank codes.
    /// </summary>
    void UC2()
    {
		diagCodes = cmgDataHolding.GetDiagnosisCodes;
		diagTypes = cmgDataHolding.GetDiagnosisTypes;
		intervCodes = cmgDataHolding.GetinterventionCodes;
		intervExtent = cmgDataHolding.GetIntervExtCodes;
		intervLocation = cmgDataHolding.GetIntervLocCodes;
		intervStatus = cmgDataHolding.GetIntervStatusCodes;
		intervEpisode = cmgDataHolding.GetInterventionEpisode;
		intervAnaestTech = cmgDataHolding.GetIntervAnestCodes;

		// "99" for rank and branch is the "nothing found" sentinel that UC9_2, UC9_3 and the
		// constructor compare against numerically.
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
		for (int i = 0; i < 7; i++) {cmg_split[i] = "000"; }
		CMG_INTERV_CODE = "";
		CMG_STATUS_ATTRIBUTE_CODE = "";
		CMG_LOCATION_ATTRIBUTE_CODE = "";
		CMG_EXTENT_ATTRIBUTE_CODE = "";
		CMG_EPISODE_ID = "";
		CMG_DIAG_CODE = "";
		CMG_DIAG_TYPE_CODE = "";
		for (int i = 0; i < 20; i++) { interv_partition_CCI_code_flag[i] = ""; }

		int k = 0;
        // Empty entries become "" so that later Trim and Length calls never meet null; status,
        // location and extent are indexed by the same slot, so they must be at least as long as
        // intervCodes.
        for (int i = 0; i <= intervCodes.GetUpperBound(0); i++) 
        { 
            if (string.IsNullOrEmpty(intervCodes[i])) intervCodes[i] = "";
            else { if (intervCodes[i].Trim().Length > 0) k += 1; }
            if (string.IsNullOrEmpty(intervStatus[i])) intervStatus[i] = "";
            if (string.IsNullOrEmpty(intervLocation[i])) intervLocation[i] = "";
            if (string.IsNullOrEmpty(intervExtent[i])) intervExtent[i] = "";
		}
		number_of_intervention = k;

		k = 0;
		for (int i = 0; i <= intervAnaestTech.GetUpperBound(0); i++)
		{
            if (string.IsNullOrEmpty(intervAnaestTech[i])) intervAnaestTech[i] = "";
            else { if (intervAnaestTech[i].Trim().Length > 0) k += 1; }
		}
		number_of_anaesthetic = k;

		k = 0;
		// A code equal to an earlier one is blanked, so the count covers distinct codes only:
		// ["A","B","A"] becomes ["A","B",""] with a count of 2; the comparison is exact and
		// case-sensitive.
		for (int i = 0; i <= diagCodes.GetUpperBound(0); i++) 
		{
            if (string.IsNullOrEmpty(diagCodes[i])) diagCodes[i] = "";
			else 
			{
                if (diagCodes[i].Trim().Length > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        if (diagCodes[i] == diagCodes[j])
                        {
                            diagCodes[i] = "";
                            break;
                        }
                    }
                    if (diagCodes[i].Trim().Length > 0) k += 1;
                }
			}
		}
		number_of_diagnosis = k;
		NEWBORN_INTERV_FLAG = "";
		grouper_age_code = cmgDataHolding.AgeCode;
		grouper_age_num = cmgDataHolding.AgeUnits;
		CMG_SPLIT_DIAG_CODE = "";
		CMG_SPLIT_INTERV_CODE = "";
		CMG_SPLIT_INTERV_STATUS_CODE = "";
		CMG_SPLIT_INTERV_LOCATION_CODE = "";
		CMG_SPLIT_INTERV_EXTENT_CODE = "" ;
		// ZZZZZZZ marks a missing most responsible diagnosis and is tested first in UC3.
		if (string.IsNullOrEmpty(diagCodes[0])) diag_MostResp = "ZZZZZZZ"; else diag_MostResp = diagCodes[0];
		MEDICAL_CMG_CODE = "999";
        CMG_DIAG_BRANCH_CODE = "99";

    }

    /// <summary>
    /// Only sets the flag; each caller returns on its own, and later steps are skipped where the
    /// flag is tested.
    /// </summary>
    void CMG_Exit()
    {
		exitIterationInd = true;
	}

	/// <summary>
	/// Screens in order and stops at the first match: no most responsible diagnosis gives 01, entry
	/// code S gives 07 with 992, discharge 08 gives 06 with 991, and age code U without entry N
	/// gives 02.
	/// </summary>
	void UC3()
	{
		// Set first so CMG_DIAG_CODE keeps this sentinel until a diagnosis lookup succeeds.
		CMG_DIAG_CODE = "ZZZZZZZ";
		if (diag_MostResp == "ZZZZZZZ")
		{
			CMG_RETURN_CODE = "01";
			CMG_Exit(); return;
		}
		else if (cmgDataHolding.EntryCode == "S")
		{
			CMG_RETURN_CODE = "07";
			CMG_CODE = "992";
            MEDICAL_CMG_CODE = "992";
			CMG_Exit();
			return;
		}
		else if (cmgDataHolding.DischargeDisp == "08")
		{
			CMG_RETURN_CODE = "06";
			CMG_CODE = "991";
			MEDICAL_CMG_CODE = "991";
			CMG_Exit();
			return;
		}
		else if (grouper_age_code=="U" && (cmgDataHolding.EntryCode!="N"))
		{
			CMG_RETURN_CODE = "02";
			CMG_Exit(); return;
		}
	}

	void UC4()
	{
		// && binds tighter than ||, so entry code N qualifies alone; otherwise the case needs age
		// code D with 0 to 28 units, so 29 days does not qualify.
		if (cmgDataHolding.EntryCode == "N" || grouper_age_code=="D" &&
			grouper_age_num >= 0 && grouper_age_num < 29)
		{
			MCC_CODE = "14";
			MCC_SUBPARTITION_CODE = "1";
			NEWBORN_INTERV_FLAG = "N";
			UC15();
			// UC16 runs only when UC15 found an exception branch.
			if (!exitIterationInd)
			{
				UC16();
			}
		}
	}

	/// <summary>
	/// Chooses the newborn diagnosis: the most responsible one, or the second when it is type 6 and
	/// has a code; a type 6 second with no code sets 09 but carries on with the first.
	/// </summary>
	void UC15()
	{
		DIAG_CODE = diagCodes[0];
		CMG_DIAG_TYPE_CODE = "M";
		if (diagTypes[1] == "6")
		{
			if (diagCodes[1] == "ZZZZZZZ" ||diagCodes[1] == "")
			{
				CMG_RETURN_CODE = "09";
			}
			else
			{
				DIAG_CODE = diagCodes[1];
				CMG_DIAG_TYPE_CODE = "6";
			}
		}
        // Only a matching row lets the newborn path continue; with no row, type 6 gives 14, and
        // otherwise MCC goes back to 99 with 13.
        DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE, class_Code, DIAG_CODE);
        if (dv.Count != 0)
        {
			CMG_DIAG_CODE = DIAG_CODE;
            exception_branch_code = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
		}
		else
		{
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
			CMG_Exit(); return;
		}
	}

	/// <summary>
	/// Finds the newborn branch from the weight category. A non-numeric weight counts as category
	/// "0" with 03, a numeric weight with no category row stops with 16, and category "0" from the
	/// table sets 04 but carries on.
	/// </summary>
	void UC16()
	{
		string weight_range = "";
		
		if (IsNumeric(cmgDataHolding.Weight))
		{
            DataView weightCategory = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);
            if (weightCategory.Count != 0)
            {
                weight_range = weightCategory[0]["CMG_Weight_Category_Code"].ToString();
				if (weight_range == "0")
                    CMG_RETURN_CODE = "04";
			}
			else
			{
				CMG_RETURN_CODE = "16";
				CMG_Exit(); return;
			}
		}
		else
		{
			weight_range = "0";
			NEWBORN_INTERV_FLAG = "N";
			CMG_RETURN_CODE = "03";
		}
		if (!exitIterationInd)
		{
            // The row's flag decides intervention processing in the constructor; on this path
            // CMG_LOGIC_TYPE stays empty, so only "Y" leads to UC9.
            DataView dv = cmgDataAccess.SearchNewbornBranchAssign( this.cmgDataHolding.GrouperYear, this.MCC_CODE, this.MCC_SUBPARTITION_CODE, weight_range, exception_branch_code);
            if (dv.Count != 0)
            {
                CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                CMG_DIAG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
                NEWBORN_INTERV_FLAG = dv[0]["NEWBORN_INTERV_FLAG"].ToString();
				// Branch 99 from the table stops grouping, leaving CMG 999 from UC2.
				if (CMG_BRANCH_CODE == "99")
				{
					CMG_Exit(); return;
				}
			}
			else
			{
				CMG_RETURN_CODE = "17";
				CMG_Exit(); return;
			}
		}
	}

	void UC17()
	{
		CMG_DIAG_TYPE_CODE = "H";
		// Passes only when the second diagnosis has a non-blank type of 1, 2, 6, W, X or Y and a
		// code that is not blank or ZZZZZZZ; the blank type test matters because IndexOf of "" is
		// 0.
		if (!(diagTypes[1] != null && "126WXY".IndexOf(diagTypes[1]) >= 0 && !(diagTypes[1].Trim() == "") && !(diagCodes[1].Trim() == "")) ||  diagCodes[1] == "ZZZZZZZ") 
		{
			CMG_RETURN_CODE = "10";
			CMG_Exit(); return;
		}
		else
		{
			DIAG_CODE = diagCodes[1];
            // The branch comes from the exception table for MCC 16; no row stops grouping with 15.
            DataView dv = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, MCC_CODE,class_Code, DIAG_CODE);
            if (dv.Count != 0)
            {
				CMG_DIAG_CODE = DIAG_CODE;
				CMG_DIAG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
				CMG_BRANCH_CODE = dv[0]["EXCEPTION_BRANCH_CODE"].ToString();
			}
			else
			{
				CMG_RETURN_CODE = "15";
				CMG_Exit(); return;
			}
		}
	}

	/// <summary>
	/// Sets MCC, subpartition and branch from the diagnosis, chosen as in UC15, with 08 when a type
	/// 6 second diagnosis has no code.
	/// </summary>
	void UC10()
	{
		DIAG_CODE=diagCodes[0];
		CMG_DIAG_TYPE_CODE = "M";
		if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1].Trim()!= "" && diagTypes[1] == "6")
		{
			DIAG_CODE = diagCodes[1];
			CMG_DIAG_TYPE_CODE = "6";
		}
		else if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1].Trim() == "") &&
				diagTypes[1]=="6")
		{
			CMG_RETURN_CODE = "08";
		}
        // A row without gender is tried first, and the gender-specific lookup runs only when that
        // finds nothing.
        DataView dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE, "");
        if (dv.Count == 0)
        {
            dv = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, DIAG_CODE,cmgDataHolding.Gender);
		}
        if (dv.Count != 0)
        {
			CMG_DIAG_CODE = DIAG_CODE;
            MCC_CODE = dv[0]["MCC_CODE"].ToString();
            MCC_SUBPARTITION_CODE = dv[0]["MCC_SUBPARTITION_CODE"].ToString();
            CMG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();
            CMG_DIAG_BRANCH_CODE = dv[0]["Branch_Code"].ToString();
        }
        else
        {
			if (CMG_DIAG_TYPE_CODE == "6")
			{
				CMG_RETURN_CODE = "12";
			}
			else
			{
				CMG_RETURN_CODE = "11";
			}
			CMG_Exit(); return;
		}
	}

	void UC12()
	{
        // No logic row for the MCC resets it to 99 and stops with 18.
        DataView dv = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, MCC_CODE);
        if (dv.Count != 0)
        {
            CMG_LOGIC_TYPE=dv[0]["LOGIC_TYPE_CODE"].ToString();
		}
		else
		{
			MCC_CODE = "99";
			CMG_RETURN_CODE = "18";
			CMG_Exit();
		}
	}

	void UC9()
	{
		for (int i = 0; i < 20; i++)
		{
            // Blanking changes the shared array, so the split lookups and FinalizeRoutine also see
            // these slots as empty.
            if (intervStatus[i] == "A" || intervCodes[i] == "ZZZZZZZZZZ") intervCodes[i] = "";
		}

		int total = 0;
		for (int i = 0; i < 20; i++)
		{
			if (!(intervCodes[i].Length < 1)) total += 1;
		}
		
		if (total > 0)
		{
			CMG_INTERV_CODE = "";
			CMG_EPISODE_ID = "";
			CMG_LOCATION_ATTRIBUTE_CODE = "";
			CMG_STATUS_ATTRIBUTE_CODE = "";
			CMG_EXTENT_ATTRIBUTE_CODE = "";
			for (int i = 0; i < 20; i++)
			{
				// interv_Used carries the slot into UC9_1 to UC9_3, which run in slot order.
				if ((object)intervCodes[i] != null && intervCodes[i].Length > 0)
				{
					interv_Used = i;
					UC9_1();
				}
			}
		}
	}

	void UC9_1()
	{
        // Only interventions found in the partition table with blank attributes go on to ranking;
        // the flag goes to the holding at a 1-based position.
        DataView dv = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");
        if (dv.Count !=0)
        {
			interv_partition_CCI_code_flag[interv_Used] = "Y";
			cmgDataHolding.SetCCI_Coded_Flag("Y",interv_Used+1);
			UC9_2();
		}
	}

	void UC9_2()
	{
		// For logic type 1 the first qualifying slot installs branch and rank 90 as a default;
		// after that low_branch is 90 and the test fails. UC9_3 runs either way and can replace
		// the default with a lower rank.
		if (Convert.ToInt32(low_branch) > 90 && CMG_LOGIC_TYPE=="1")
		{
			low_branch="90";
			low_rank="90";
			CMG_BRANCH_CODE="90";
			MCC_PARTITION_CODE="I";
			CMG_STATUS_ATTRIBUTE_CODE="";
			CMG_LOCATION_ATTRIBUTE_CODE="";
			low_intervention=intervCodes[interv_Used];
			low_location="";
			low_status="";
			low_episode="";
			low_episode=intervEpisode[interv_Used];
            cmg_InterventionSeqUsed = interv_Used.ToString();
		}
		UC9_3();
	}

	void UC9_3()
	{
        // First tries a row keyed on the code alone, then one that also uses the slot's status and
        // location.
        DataView dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", "", "");
        if (dv.Count == 0)
        {
            dv = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, MCC_CODE, MCC_SUBPARTITION_CODE, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);
        }
        if (dv.Count != 0)
        {
            // These fields are overwritten for every matching slot, including ones that do not
            // win; UC19 later replaces them with the low_* values.
            CMG_STATUS_ATTRIBUTE_CODE = dv[0]["status_attribute_code"].ToString();
            CMG_LOCATION_ATTRIBUTE_CODE = dv[0]["location_attribute_code"].ToString();
            CMG_BRANCH_CODE = dv[0]["BRANCH_CODE"].ToString();
            CMG_BRANCH_RANK = dv[0]["BRANCH_RANK"].ToString();
            // Ranks must parse as integers, and only a strictly lower rank wins, so ties keep the
            // earlier slot: ranks 90, 05 and 05 keep the first 05.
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

	void UC19()
	{
		// Makes the best intervention the current result and moves the case to partition I.
		MCC_PARTITION_CODE = "I";
		CMG_INTERV_CODE = low_intervention;
		CMG_BRANCH_CODE = low_branch;
		CMG_BRANCH_RANK = low_rank;
		CMG_LOCATION_ATTRIBUTE_CODE = low_location;
		CMG_STATUS_ATTRIBUTE_CODE = low_status;
		CMG_EPISODE_ID = low_episode;
	}

	/// <summary>
	/// Fills cmg_split for the branch in effect: UC6 loads up to seven split codes, each real code
	/// is typed through the split-type table and resolved by the matching step, and unresolved
	/// positions stay "000".
	/// </summary>
	void UC5()
	{
		UC6();
		if (number_Of_Splits == 0)
		{
			return;
		}
		for (int i = 0; i < number_Of_Splits; i++)
		{
			// "000" and "0" both mean there is no split in that position.
			if (cmg_Split_Code[i] != "000" && cmg_Split_Code[i] != "0")
			{
                DataView dv = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear,cmg_Split_Code[i]);
                if (dv.Count != 0)
                {
                    CMG_SPLIT_TYPE_CODE = dv[0]["CMG_SPLIT_TYPE_CODE"].ToString();

                    if (CMG_SPLIT_TYPE_CODE == "I" || CMG_SPLIT_TYPE_CODE == "J") { UC7(i); }
                    else if (CMG_SPLIT_TYPE_CODE == "B") { UC18(i); }
                    else if (CMG_SPLIT_TYPE_CODE == "D" || CMG_SPLIT_TYPE_CODE == "U" || CMG_SPLIT_TYPE_CODE == "S")
                    {
                        UC20(i);
                        if (exitIterationInd) return;
                    }
                    else if (CMG_SPLIT_TYPE_CODE == "E") UC13(i);
                    else if (CMG_SPLIT_TYPE_CODE == "G") UC14(i);
                    else
                    {
                        // An unknown split type stops all grouping with 22.
                        CMG_RETURN_CODE = "22";
                        CMG_Exit(); return;
                    }
                }
                else
                {
                    // A missing split type sets 23 without CMG_Exit, so UC11 still looks up the
                    // CMG with the splits resolved so far.
                    CMG_RETURN_CODE = "23";
                    return;
                }
			}
		}
	}

	void UC6()
	{
        // No branch logic row leaves zero splits and 19 without stopping, so UC11 runs with every
        // split at "000".
        DataView dv = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, MCC_CODE, MCC_PARTITION_CODE,MCC_SUBPARTITION_CODE,CMG_BRANCH_CODE);
        if (dv.Count != 0)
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

	void UC7(int split)
	{
		for (int i = 0; i < 20; i++)
		{
			if ((object) intervCodes[i] != null && intervCodes[i].Length > 0 && intervStatus[i] != "A")
			{
				interv_Used = i;
                DataView dv;
                if (CMG_SPLIT_TYPE_CODE=="I") 
                {
					dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear,class_Code, cmg_Split_Code[split], intervCodes[interv_Used],"","","");
				}
				else
				{
					dv = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], intervCodes[interv_Used],intervStatus[interv_Used], intervLocation[interv_Used],"");
				}
                if (dv.Count != 0)
                {
                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                    // Only the first intervention that resolves any split is recorded as the split
                    // intervention.
                    if (CMG_SPLIT_INTERV_CODE.Trim().Length == 0)
                    {
                        CMG_SPLIT_INTERV_CODE = dv[0]["interv_code"].ToString();
                        CMG_SPLIT_INTERV_STATUS_CODE = dv[0]["status_attribute_code"].ToString();
                        CMG_SPLIT_INTERV_LOCATION_CODE = dv[0]["location_attribute_code"].ToString();
                    }
                    return;
                }
			}
		}
		return;
	}

	/// <summary>
	/// Resolves an anaesthetic split from the first slot whose technique has a row, skipping slots
	/// whose status is A.
	/// </summary>
	void UC18(int split)
	{
		for (int i = 0; i < 20; i++)
		{
			if ((object)intervAnaestTech[i] != null && intervAnaestTech[i].Length > 0 && intervStatus[i] != "A")
			{
				interv_Used = i;
                DataView dv = cmgDataAccess.SearchCMGSplitAnaestheticTech(cmgDataHolding.GrouperYear, cmg_Split_Code[split], intervAnaestTech[interv_Used]);
                if (dv.Count != 0)
                {
                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                    return;
                }
			}
		}
		return;
	}

	/// <summary>
	/// U looks up only CMG_DIAG_CODE, the diagnosis that set the MCC or exception branch; D
	/// searches all diagnoses through UC21; S searches secondary ones through UC22, and only when
	/// more than one distinct diagnosis exists.
	/// </summary>
	void UC20(int split)
	{
		if (CMG_SPLIT_TYPE_CODE=="U") 
		{
            DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], CMG_DIAG_CODE);
            if (dv.Count != 0)
            {
                cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                {
                    CMG_SPLIT_DIAG_CODE = CMG_DIAG_CODE;
                }
            }
        }
		else if (CMG_SPLIT_TYPE_CODE=="D")
		{
			UC21(split);
		}
		else if (CMG_SPLIT_TYPE_CODE == "S") 
		{
			if (number_of_diagnosis>1) UC22(split);
		}
		else
		{
			MCC_CODE = "99";
			CMG_RETURN_CODE = "22";
			CMG_Exit(); return;		
		}
		return;
	}
	void UC21(int split)
	{
		// Walks up to 25 slots in order with types M, W, X, Y, 6, 1 or 2, and takes the first
		// diagnosis that has a split row.
		for (int i = 0; i < 25; i++)
		{
			if ((object) diagCodes[i] != null && diagCodes[i].Length > 0 && (object) diagTypes[i] != null && "MWXY612".Contains(diagTypes[i].ToString()))
			{
				if (i > 0 && diagCodes[i] == diagCodes[0]) continue;
                DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear,class_Code, cmg_Split_Code[split], diagCodes[i]);
                if (dv.Count != 0)
                {
                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                    if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                    {
                        CMG_SPLIT_DIAG_CODE = diagCodes[i];
                    }
                    return;
                }
			}
		}
		return;		
	}

	void UC22(int split)
	{
		// Starts at slot 1, so the most responsible diagnosis is left out, and accepts only types
		// 1, 2, W, X and Y.
		for (int i = 1; i < 25; i++)
		{
			if ((object) diagCodes[i] != null && diagCodes[i].Length > 0 && (object) diagTypes[i] != null && "12WXY".Contains(diagTypes[i].ToString()))
			{
                DataView dv = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear,class_Code,cmg_Split_Code[split],diagCodes[i]);
                if (dv.Count != 0)
                {
                    cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
                    if (CMG_SPLIT_DIAG_CODE.Trim().Length == 0)
                    {
                        CMG_SPLIT_DIAG_CODE = diagCodes[i];
                    }
                    return;
                }
			}
		}
		return;		
	}

	void UC13(int split)
	{
        // No row for the entry code leaves this split at its current value.
        DataView dv = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code[split], cmgDataHolding.EntryCode);
        if (dv.Count != 0)
        {
            cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
		}
	}

	void UC14(int split)
	{
        // The gestational age goes to the lookup as the stored string.
        DataView dv = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code[split], cmgDataHolding.GestationalAge);
        if (dv.Count != 0)
        {
            cmg_split[split] = dv[0]["CMG_SPLIT_CODE"].ToString();
		}
	}

	void UC11()
	{
        // A non-numeric gestational age counts as 0, which never meets the ranges below.
        int gestationalAge = 0;
        if (IsNumeric(cmgDataHolding.GestationalAge)) gestationalAge = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());
        // Flags implausible newborn weight and gestation pairs with code 05, for example weight
        // 700 at 40 weeks or weight 800 at 38 weeks. A weight that is empty or not numeric skips
        // this check.
        if (cmgDataHolding.EntryCode=="N" || grouper_age_code=="D" && grouper_age_num < 29)
        {
			if (IsNumeric(cmgDataHolding.Weight))
			{
                if (Convert.ToInt16(cmgDataHolding.Weight) > 1 &&
                    Convert.ToInt16(cmgDataHolding.Weight) < 750 &&
                    gestationalAge > 32 &&
                    gestationalAge < 46)
                {
                    CMG_RETURN_CODE = "05";
                }
                else if (Convert.ToInt16(cmgDataHolding.Weight) > 749 &&
                        Convert.ToInt16(cmgDataHolding.Weight) < 999 &&
                        gestationalAge > 35 &&
                        gestationalAge < 46)
                {
                    CMG_RETURN_CODE = "05";
                }
            }
		}
        // The CMG needs an exact row for MCC, subpartition, partition, branch and all seven split
        // values; with no row the result resets to MCC 99 and CMG 999 with 21.
        DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear,MCC_CODE,MCC_SUBPARTITION_CODE,MCC_PARTITION_CODE,CMG_BRANCH_CODE,cmg_split[0],
            cmg_split[1], cmg_split[2], cmg_split[3], cmg_split[4], cmg_split[5], cmg_split[6]);
        if (dv.Count != 0)
        {
            CMG_CODE = dv[0]["CMG_CODE"].ToString();
        }
        else
        {
			MCC_CODE = "99";
			CMG_CODE = "999";
			CMG_RETURN_CODE = "21";
		}
	}
	void UC84()
	{
		if (MCC_PARTITION_CODE != "I")
		{
			MEDICAL_CMG_CODE = CMG_CODE;
			return;
		}
		string mCCPARTITIONCODE = MCC_PARTITION_CODE;
		string bRANCHCODE = CMG_BRANCH_CODE;
		string bRANCHRANK = CMG_BRANCH_RANK;
		string sPLITDIAGCODE = CMG_SPLIT_DIAG_CODE;
		string sPLITINTERVCODE = CMG_SPLIT_INTERV_CODE;
		CMG_BRANCH_CODE = CMG_DIAG_BRANCH_CODE;
		MCC_PARTITION_CODE = "D";
		for (int i = 0; i < 7; i++)
		{
			cmg_split[i] = "000";
		}
		CMG_SPLIT_DIAG_CODE = "";
		CMG_SPLIT_INTERV_CODE = "";
		// This second pass can also change CMG_RETURN_CODE or call CMG_Exit, as in the first pass.
		UC5();
        DataView dv = cmgDataAccess.SearchCMGLogic(cmgDataHolding.GrouperYear,MCC_CODE,MCC_SUBPARTITION_CODE,MCC_PARTITION_CODE,CMG_BRANCH_CODE,cmg_split[0],cmg_split[1],cmg_split[2],cmg_split[3],cmg_split[4],cmg_split[5],cmg_split[6]);
        if (dv.Count != 0)
        {
            MEDICAL_CMG_CODE = dv[0]["CMG_CODE"].ToString();
            MCC_PARTITION_CODE = mCCPARTITIONCODE;
            CMG_BRANCH_CODE = bRANCHCODE;
            CMG_BRANCH_RANK = bRANCHRANK;
            CMG_SPLIT_DIAG_CODE = sPLITDIAGCODE;
            CMG_SPLIT_INTERV_CODE = sPLITINTERVCODE;
        }
        else
        {
            MCC_CODE = "99";
            CMG_RETURN_CODE = "24";
        }
	}
	/// <summary>
	/// True only when int.Parse succeeds: surrounding spaces and a sign pass, while null, empty,
	/// decimal and out-of-range values return false.
	/// </summary>
	bool IsNumeric(string s)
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
