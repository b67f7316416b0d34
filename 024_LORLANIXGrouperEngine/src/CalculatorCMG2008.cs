/*
 * Assigns a case-mix group to one record. It reads diagnoses, interventions, entry code, age,
 * weight and gestation from a GlobalDataHolding, walks a fixed decision chain of table lookups
 * through MainDataAccess, and writes the MCC, CMG, partition codes, chosen intervention and a
 * return code back. The whole run happens in the constructor: SetCodesForSearch loads the arrays,
 * CMG001 starts the chain, each CMG step calls the next directly, and every terminal branch calls
 * CMG000, which publishes results through FinalizeRoutine. All steps share private fields, so
 * later lookups depend on values such as mcc_Code, branch_Code, low_Rank and the split codes set
 * earlier. The intervention and split loops call into the chain and then read cmg_Return_Code to
 * notice a run that has already finished.
 */
using System;
using System.Data;


namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Each record needs a new instance, because the constructor performs the calculation once and
	/// keeps all its working state in fields.
	/// </summary>
	internal class CalculatorCMG2008
	{

		private DataAccess.MainDataAccess cmgDataAccess;
		/// <summary>
		/// Serves as both input and output: codes, age, weight and entry data are read from it, and
		/// FinalizeRoutine and the CCI flag setter in CMG018 write into it.
		/// </summary>
		private Interface.GlobalDataHolding cmgDataHolding;

		// Local storage of codes
		private string[] diagCodes;
		/// <summary>
		/// Parallel to diagCodes. Index 0 is the most responsible diagnosis, index 1 is the one
		/// checked for type "6" or the CMG201 type list, and the split steps read positions 0 to
		/// 24.
		/// </summary>
		private string[] diagTypes;
		/// <summary>
		/// The intervention arrays are parallel, so index i of each describes the same
		/// intervention; every loop over them reads positions 0 to 19.
		/// </summary>
		private string[] intervCodes;
		private string[] intervExtent;
		private string[] intervStatus;
		private string[] intervLocation;
		private string[] intervEpisode;

		// Local storage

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
		private string branch_Code;
		private string branch_Rank;
		private string cmg_Weight_Category;
		private string newborn_Interv_Flag;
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
		/// Index fields shared between a loop and the step it calls: the loop stores the current
		/// position here and the called lookup reads it instead of taking a parameter.
		/// </summary>
		private int diag_Used;
		private int interv_Used;
		private int number_Of_Splits;
		private int split_Used;
		/// <summary>
		/// Loaded in CMG012. The values "1", "3" and "4" send the run through the intervention
		/// scan, and only "1" lets CMG019 record branch 90 and keeps CMG022 from forcing partition
		/// "I".
		/// </summary>
		private string logic_Type_Code;

		/// <summary>
		/// Passed as the class argument to every lookup that takes one, and never reassigned here.
		/// </summary>
		private string class_Code = "0";
		/// <summary>
		/// Reported as the episode when no intervention is chosen. CMG016 empties it once
		/// interventions exist, and FinalizeRoutine pads "" back to "00".
		/// </summary>
		private string cmg_Episode = "00";

		/// <summary>
		/// Seven split slots where "0" means empty. CMG029 clears each slot before testing it and
		/// the split test writes the code back only if it passes, so CMG047 matches on the
		/// satisfied splits alone.
		/// </summary>
		private string[] cmgSplitCode = new string[7];
		/// <summary>
		/// Indexed by intervention position, holding the branch each intervention reached in
		/// CMG025, so later interventions can stop on a branch already ranked.
		/// </summary>
		private string[] processedBranch = new string[20];

		/// <summary>
		/// exitLoopInd is set at the end of each while pass in CMG017 and CMG029 and by CMG600,
		/// then reset to false after the loop so the next loop can run. exitIterationInd is set per
		/// item by CMG300 and cleared by the loops after each call.
		/// </summary>
		private bool exitLoopInd = false;
		private bool exitIterationInd = false;

		/// <summary>
		/// Runs the full grouping before returning; the results are then available on dh1.
		/// </summary>
		public CalculatorCMG2008(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
		{
			cmgDataHolding = dh1;
			cmgDataAccess = da1;
			InitilizeCalculation();
		}

		/// <summary>
		/// The arrays and diag_MostResp must be loaded before CMG001, because its first decision
		/// tests diag_MostResp.
		/// </summary>
		private void InitilizeCalculation()
		{
			SetCodesForSearch();
			CMG001();
		}

		private void FinalizeRoutine()
		{
			// A value of -1 selects the attribute fields cached during the scan; 0 or more selects
			// an index into the intervention arrays.
			int interpos = -1;

			cmgDataHolding.CMGValue = cmg_Code;
			cmgDataHolding.MCCValue = mcc_Code;
			cmgDataHolding.MCCPartitionCode = mcc_Partition_Code;
			cmgDataHolding.MCCSubpartition = mcc_SubPartition_Code;
			// PadLeft makes the episode at least two characters: "" becomes "00" and "3" becomes
			// "03".
			cmgDataHolding.IntervEpisodeSeqUsed = cmg_Episode.PadLeft(2, '0');
			cmgDataHolding.InterventionSeqUsed = cmg_InterventionSeqUsed;
			cmgDataHolding.InterventionUsed = cmg_Interv_code;
			cmgDataHolding.InterventionUsed_CIHI = cmg_Interv_code; // For CIHI COU reporting
			// A sequence is set only when CMG019 or CMG025 chose an intervention, and both also
			// set cmg_Interv_code. For example "3" gives interpos 3 and reads intervStatus[3]; a
			// sequence that fails to parse falls back to index 0.
			if (!(cmg_InterventionSeqUsed == null))
			{
				if (cmg_InterventionSeqUsed.Length > 0 && cmg_Interv_code.Length > 0)
				{
					try
					{
						interpos = Int32.Parse(cmg_InterventionSeqUsed);
					}
					catch
					{
						interpos = 0;
					}
				}
			}
			if (interpos >= 0)
			{
				cmgDataHolding.InterventionAttributeStatus = intervStatus[interpos];
				cmgDataHolding.InterventionAttributeLocation = intervLocation[interpos];
				cmgDataHolding.InterventionAttributeExtent = intervExtent[interpos];
			}
			else
			{
				cmgDataHolding.InterventionAttributeStatus = cmg_Status_Attr;
				cmgDataHolding.InterventionAttributeLocation = cmg_Loc_Attr;
				cmgDataHolding.InterventionAttributeExtent = cmg_Ext_Attr;
			}
			// Looked up after cmg_Code is final, including the "99x" outcomes; an empty string is
			// stored when no row matches.
			cmgDataHolding.CMGDescription = GetCMGDescription();
			cmgDataHolding.CMGReturnCode = cmg_Return_Code;

			// Writes positions 0 to 19 back as 1 to 20, including codes that CMG014 and CMG015
			// blanked for status "A" or the "ZZZZZZZZZZ" placeholder.
			for (int i = 1; i < 21; i++)
			{
				cmgDataHolding.SetInvterventionCode(intervCodes[(i-1)], i);
			}
		}

		/// <summary>
		/// Returns the cmg_long_E_desc column of the first row matching the grouper year and
		/// cmg_Code, or "" when none matches.
		/// </summary>
		private string GetCMGDescription()
		{
			string retVal = "";
			DataView tempDV;

			tempDV = cmgDataAccess.CMG_Get_ComorbidityAssignCode(cmgDataHolding.GrouperYear, cmg_Code);
			if (tempDV.Count != 0)
			{
				retVal = tempDV[0]["cmg_long_E_desc"].ToString();
			}

			return retVal;
		}

		private void SetCodesForSearch()
		{
			diagCodes = cmgDataHolding.GetDiagnosisCodes;
			diagTypes = cmgDataHolding.GetDiagnosisTypes;
			intervCodes = cmgDataHolding.GetinterventionCodes;
			intervExtent = cmgDataHolding.GetIntervExtCodes;
			intervLocation = cmgDataHolding.GetIntervLocCodes;
			intervStatus = cmgDataHolding.GetIntervStatusCodes;
			intervEpisode = cmgDataHolding.GetInterventionEpisode;

			// A null first diagnosis is mapped to the "ZZZZZZZ" placeholder so that CMG001 rejects
			// the record with return code 01.
			if (diagCodes[0] == null)
				diag_MostResp = "ZZZZZZZ";
			else
				diag_MostResp = diagCodes[0];

			// Clear out codes
			for (int i = 0; i < 7; i++)
			{
				cmgSplitCode[i] = "0";
			}
			for (int i = 0; i < 20; i++)
			{
				processedBranch[i] = null;
			}
		}

		/// <summary>
		/// Single exit of the chain. After it returns, control unwinds through every step that led
		/// here, so a caller that goes on looping must test cmg_Return_Code to stop.
		/// </summary>
		private void CMG000()
		{
			FinalizeRoutine();
			return;
		}

		/// <summary>
		/// Called only from CMG045, the gestation split.
		/// </summary>
		private void CMG600()
		{
			exitLoopInd = true;
			return;
		}
		/// <summary>
		/// Marks the current loop item as done; the calling loops reset the flag after each item.
		/// </summary>
		private void CMG300()
		{
			exitIterationInd = true;
			return;
		}

		/// <summary>
		/// A missing most responsible diagnosis ends the run with MCC 99, CMG 999 and return code
		/// 01. Otherwise the return code starts at "00", with partition "D" and sub-partition "1"
		/// unless later steps change them.
		/// </summary>
		private void CMG001()
		{
			if (diag_MostResp == "ZZZZZZZ")
			{
				mcc_Code = "99";
				cmg_Code = "999";
				cmg_Return_Code = "01";
				mcc_Partition_Code = "D";
				mcc_SubPartition_Code = "1";
				CMG000();
			}
			else
			{
				cmg_Return_Code = "00";
				mcc_Partition_Code = "D";
				mcc_SubPartition_Code = "1";
				CMG002();
			}
			return;
		}

		/// <summary>
		/// Entry code "S" ends the run with CMG 992 and return code 07 before any diagnosis lookup.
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
			}
			return;
		}

		/// <summary>
		/// Discharge disposition "08" ends the run with CMG 991 and return code 06.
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
		}

		/// <summary>
		/// Entry code "N" sends the record to the newborn path under MCC 14.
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
			}
			return;
		}

		private void CMG005()
		{
			// An age in days from 0 to 28 also counts as newborn. For example, AgeUnits 28 takes
			// the newborn path and 29 goes on to CMG006.
			if (cmgDataHolding.AgeCode == "D" && cmgDataHolding.AgeUnits >= 0 && cmgDataHolding.AgeUnits < 29)
			{
				mcc_Code = "14";
				mcc_SubPartition_Code = "1";
				CMG100();
			}
			else
			{
				CMG006();
			}
		}

		private void CMG006()
		{
			// Unknown age (code "U", units -1) ends the run with CMG 999 and return code 02; every
			// other record takes the general path in CMG200.
			if (cmgDataHolding.AgeCode == "U" && cmgDataHolding.AgeUnits == -1)
			{
				mcc_Code = "99";
				cmg_Code = "999";
				mcc_SubPartition_Code = "999";
				cmg_Return_Code = "02";
				CMG000();
			}
			else
			{
				CMG200();
			}
			return;
		}

		private void CMG100()
		{
			// A present second diagnosis of type "6" is used for the exception lookup. A type "6"
			// slot that is blank or "ZZZZZZZ" sets return code 09 and falls back to the most
			// responsible diagnosis.
			if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1] != "" && diagTypes[1] == "6")
			{
				CMG101();
			}
			else
			{
				if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == "") && diagTypes[1] == "6")
				{
					cmg_Return_Code = "09";
					CMG102();
				}
				else
				{
					CMG102();
				}
			}
		}

		private void CMG101()
		{
			DataView tempDV;

			// The exception-branch lookup keys on MCC 14 and the diagnosis. A hit records the
			// exception branch that CMG106 needs; a miss ends the run with MCC 99 and return code
			// 14.
			tempDV = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, class_Code, diagCodes[1]);

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[1];
				cmg_Diag_Type = "6";
				exception_Branch_Code = tempDV[0]["EXCEPTION_BRANCH_CODE"].ToString();
				CMG103();
			}
			else
			{
				cmg_Code = "999";
				cmg_Return_Code = "14";
				mcc_Code = "99";
				CMG000();
			}
			return;
		}

		/// <summary>
		/// Same lookup using the most responsible diagnosis with type "M"; a miss gives return code
		/// 13.
		/// </summary>
		private void CMG102()
		{
			DataView tempDV;
			//		 Caliculator for CMG diagnosis
			tempDV = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, class_Code, diagCodes[0]);

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[0];
				cmg_Diag_Type = "M";
				exception_Branch_Code = tempDV[0]["EXCEPTION_BRANCH_CODE"].ToString();
				CMG103();
			}
			else
			{
				cmg_Code = "999";
				cmg_Return_Code = "13";
				mcc_Code = "99";
				CMG000();
			}
			return;
		}

		private void CMG103()
		{
			// A weight that Int32.Parse rejects skips the weight table: the category becomes "0"
			// and the return code 03.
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
			return;
		}

		private void CMG104()
		{
			DataView tempDV;

			// A weight with no matching row ends the run with CMG 999 and return code 16, leaving
			// MCC 14 in place.
			tempDV = cmgDataAccess.SearchCMGWeightAssign(cmgDataHolding.GrouperYear, cmgDataHolding.Weight);

			if (tempDV.Count != 0)
			{
				cmg_Weight_Category = tempDV[0]["CMG_Weight_Category_Code"].ToString();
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
			// Category "0" from the table sets return code 04, but the same newborn lookup
			// follows.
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
			DataView tempDV;

			// The newborn branch depends on MCC, sub-partition, weight category and exception
			// branch together. On success, the table's NEWBORN_INTERV_FLAG replaces the "N" set in
			// CMG103.
			tempDV = cmgDataAccess.SearchNewbornBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, cmg_Weight_Category, exception_Branch_Code);

			if (tempDV.Count != 0)
			{
				branch_Code = tempDV[0]["BRANCH_CODE"].ToString();
				newborn_Interv_Flag = tempDV[0]["NEWBORN_INTERV_FLAG"].ToString();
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
			// Branch "99" ends the run with CMG 999 but keeps the return code already set, such as
			// 00, 03, 04 or 09. Otherwise "99" becomes the starting low rank and low branch, so
			// any real rank below 99 can replace it.
			if (branch_Code == "99")
			{
				cmg_Code = "999";
				CMG000(); 
			}
			else
			{
				low_Rank = "99";
				low_Branch = "99";
				CMG108();
			}
		}

		private void CMG108()
		{
			// Only flag "Y" lets newborn interventions be scanned; otherwise the branch from the
			// newborn table is used directly.
			if (newborn_Interv_Flag == "Y")
			{
				CMG014();
			}
			else
			{
				CMG026();
			}
		}

		private void CMG200()
		{
			// A trimmed most responsible diagnosis of "B24" moves the record into MCC 16, which
			// needs a qualifying second diagnosis.
			if (diag_MostResp.Trim() == "B24")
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

		private void CMG201()
		{
			// The type test is a substring check on "WXY126", so W, X, Y, 1, 2 or 6 pass, and so
			// does an empty type string. A missing or placeholder second diagnosis ends the run
			// with return code 10.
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
			DataView tempDV;

			//  		 Caliculator for CMG diagnosis
			tempDV = cmgDataAccess.SearchExceptionBranchAssign(cmgDataHolding.GrouperYear, mcc_Code, class_Code, diagCodes[1]);

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[1];
				cmg_Diag_Type = "H";
				// Here the exception branch becomes branch_Code directly and the type is recorded
				// as "H", skipping the MCC assignment of CMG008 to CMG011.
				branch_Code = tempDV[0]["EXCEPTION_BRANCH_CODE"].ToString();
				CMG012();
			}
			else
			{
				cmg_Code = "999";
				cmg_Return_Code = "15";
				CMG000();
			}
		}

		private void CMG007()
		{
			// Same pattern as CMG100 on the general path: a type "6" second diagnosis is tried
			// first, and a blank one sets return code 08.
			if (diagCodes[1] != "ZZZZZZZ" && diagCodes[1] != "" && diagTypes[1] == "6")
			{
				CMG008();
			}
			else
			{
				if ((diagCodes[1] == "ZZZZZZZ" || diagCodes[1] == "") && diagTypes[1] == "6")
				{
					cmg_Return_Code = "08";
					CMG010();
				}
				else
				{
					CMG010();
				}
			}
		}

		private void CMG008()
		{
			DataView tempDV;

			// Each diagnosis is looked up first with an empty gender argument and then with the
			// record's gender, so a gender-neutral row wins when both exist.
			tempDV = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[1], "");

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[1];
				cmg_Diag_Type = "6";
				mcc_Code = tempDV[0]["MCC_Code"].ToString();
				mcc_SubPartition_Code = tempDV[0]["MCC_SubPartition_Code"].ToString();
				branch_Code = tempDV[0]["Branch_Code"].ToString();
				CMG012();
			}
			else
			{
				CMG009();
			}
		}

		private void CMG009()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[1], cmgDataHolding.Gender);

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[1];
				cmg_Diag_Type = "6";
				mcc_Code = tempDV[0]["MCC_Code"].ToString();
				branch_Code = tempDV[0]["Branch_Code"].ToString();
				mcc_SubPartition_Code = tempDV[0]["MCC_SubPartition_Code"].ToString();
				CMG012();
			}
			else
			{
				// A second diagnosis that matches neither way sets return code 12, and the most
				// responsible diagnosis is tried instead; that code stays unless a later step
				// overwrites it.
				cmg_Return_Code = "12";
				CMG010();
			}
		}

		private void CMG010()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[0], "");

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[0];
				cmg_Diag_Type = "M";
				mcc_Code = tempDV[0]["MCC_Code"].ToString();
				mcc_SubPartition_Code = tempDV[0]["MCC_SubPartition_Code"].ToString();
				branch_Code = tempDV[0]["Branch_Code"].ToString();
				CMG012();
			}
			else
			{
				CMG011();
			}
		}

		private void CMG011()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchMCCAssign(cmgDataHolding.GrouperYear, class_Code, diagCodes[0], cmgDataHolding.Gender);

			if (tempDV.Count != 0)
			{
				cmg_Diag = diagCodes[0];
				cmg_Diag_Type = "M";
				mcc_Code = tempDV[0]["MCC_Code"].ToString();
				branch_Code = tempDV[0]["Branch_Code"].ToString();
				mcc_SubPartition_Code = tempDV[0]["MCC_SubPartition_Code"].ToString();
				CMG012();
			}
			else
			{
				// No MCC for the most responsible diagnosis ends the run with MCC 99, CMG 999 and
				// return code 11.
				mcc_Code = "99";
				cmg_Code = "999";
				cmg_Return_Code = "11";
				CMG000();
			}
		}

		private void CMG012()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchMCCLogic(cmgDataHolding.GrouperYear, mcc_Code);

			if (tempDV.Count != 0)
			{
				// Low rank and low branch are reset to the "99" sentinel before the scan compares
				// ranks against them; a missing MCC logic row gives return code 18.
				logic_Type_Code = tempDV[0]["LOGIC_TYPE_CODE"].ToString();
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
			// Logic types "1", "3" and "4" scan interventions; any other type goes straight to
			// branch resolution in CMG026.
			if (logic_Type_Code == "1" || logic_Type_Code == "3" || logic_Type_Code == "4")
			{
				CMG014();
			}
			else
			{
				CMG026();
			}
			return;
		}

		private void CMG014()
		{
			// Interventions with status "A" are removed from the working list.
			for (int i = 0; i < 20; i++)
			{
				if (intervStatus[i] == "A") 
					intervCodes[i] = "";
			}
			CMG015();
		}
		
		private void CMG015()
		{
			// The "ZZZZZZZZZZ" placeholder is treated as an empty slot.
			for (int i = 0; i < 20; i++)
			{
				if (intervCodes[i] == "ZZZZZZZZZZ") 
					intervCodes[i] = "";
			}
			CMG016();
		}

		private void CMG016()
		{
			int number_of_Intervention_Codes = 0;

			for (int i = 0; i < 20; i++)
			{
				if (intervCodes[i] != null && intervCodes[i].Length >= 1) 
					number_of_Intervention_Codes++;
			}
			// With at least one intervention left, the chosen-intervention fields are emptied
			// before the scan; with none, CMG026 uses the diagnosis branch.
			if (number_of_Intervention_Codes > 0)
			{
				cmg_Interv_code = "";
				cmg_Episode = "";
				cmg_Loc_Attr = "";
				cmg_Status_Attr = "";                                            
				CMG017();
			}
			else
			{
				CMG026();
			}
		}

		private void CMG017()
		{

			// The body runs at most once, since it sets exitLoopInd at its end, and each non-empty
			// intervention goes through CMG018 onward in position order. Return code "20" means
			// CMG024 already finalized the run, so the method returns without CMG026.
			while(!exitLoopInd)
			{
				for (int i = 0; i < 20; i++)
				{
					if (intervCodes[i] != null && intervCodes[i].Length > 0)
					{
						interv_Used = i;
						CMG018();
						if (cmg_Return_Code == "20")
							return;
						exitIterationInd = false;
					}
				}

				exitLoopInd = true;
			}
			exitLoopInd = false;
		
			CMG026();
		}

		private void CMG018()
		{
			DataView tempDV;

			// Caliculate interverion code
			tempDV = cmgDataAccess.SearchMCCIntervPart(cmgDataHolding.GrouperYear, class_Code, intervCodes[interv_Used], "", "", "");

			// A match flags the intervention's 1-based position with "Y" through
			// SetCCI_Coded_Flag; no match moves on to the next intervention.
			if (tempDV.Count != 0)
			{
				cci_Code = "Y";
				cmgDataHolding.SetCCI_Coded_Flag("Y", (interv_Used + 1));
				CMG019();
			}
			else
			{
				CMG300();
			}
		}

		private void CMG019()
		{
			// Under logic type "1", a matched intervention found while low_Branch is above 90
			// records branch 90, partition "I" and rank 90, and captures its attributes. For
			// example, with the sentinel "99" the test 99 > 90 holds and branch 90 is set.
			if (Convert.ToInt32(low_Branch) > 90 && logic_Type_Code == "1")
			{
				low_Branch = "90";
				branch_Code = "90";
				mcc_Partition_Code = "I";
				low_Rank = "90";
				cmg_Status_Attr = "";
				cmg_Loc_Attr = "";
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
			
				DataView tempDV;

			// The branch is first looked up by code alone; only if that fails does CMG021 add
			// status and location.
			tempDV = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, class_Code, intervCodes[interv_Used], "", "", "");

			if (tempDV.Count != 0)
			{
				branch_Code = tempDV[0]["BRANCH_CODE"].ToString();
				CMG020A();
			}
			else
			{
				CMG021();
			}
		}

		private void CMG020A()
		{
			// If branch code already  proceed end the search for current intervention
			bool terminateSearchInd = false;
			for (int i = 0; i < 20; i++)
			{
				if(processedBranch[i] != null)
				{
					if (Convert.ToInt32(branch_Code) == Convert.ToInt32(processedBranch[i]))
					{
						// Only a match at processedBranch[interv_Used - 1] stops the search. For
						// example, interv_Used 3 with an equal processedBranch[2] stops, but an
						// equal processedBranch[0] does not. The comparison is numeric, so "05"
						// equals "5".
						if (i+1 == interv_Used)
						{
							terminateSearchInd = true;
						}
					}
				}
			}
			if (terminateSearchInd)
			{
				CMG300();
			}
			else
			{
				CMG022();
			}
		}

		private void CMG021()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchMCCInterv(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, class_Code, intervCodes[interv_Used], "", intervStatus[interv_Used], intervLocation[interv_Used]);

			if (tempDV.Count != 0)
			{
				branch_Code = tempDV[0]["BRANCH_CODE"].ToString();
				CMG023();
			}
			else
			{
				CMG300();
			}
		}

		private void CMG022()
		{
			// Logic types other than "1" switch to partition "I"; for "1" the partition stays "D"
			// unless CMG019 already set "I".
			if (logic_Type_Code != "1")
			{
				mcc_Partition_Code = "I";
				CMG024();
			}
			else
			{
				CMG024();
			}
		}

		private void CMG023()
		{
			// If branch code already   proceed  end the search for current intervention
			bool terminateSearchInd = false;

			// Unlike CMG020A, a matching branch at any position stops the search for this
			// intervention.
			for (int i = 0; i < 20; i++)
			{	
				if (processedBranch[i] != null)
				{
					if (Convert.ToInt32(branch_Code) == Convert.ToInt32(processedBranch[i]))
						terminateSearchInd = true;
				}
			}
			if (terminateSearchInd)
			{
				CMG300();
			}
			else
			{
				CMG022();
			}
		}

		private void CMG024()
		{
			DataView tempDV;

			// Caculate branch logic 
			tempDV = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, mcc_Code, mcc_Partition_Code, mcc_SubPartition_Code, branch_Code);

			// A missing branch-logic row ends the whole run with return code 20, which CMG017
			// checks to stop scanning.
			if (tempDV.Count != 0)
			{
				branch_Rank = tempDV[0]["BRANCH_RANK"].ToString();
				CMG025(tempDV);
			}
			else
			{
				mcc_Code = "99";
				cmg_Code = "999";
				cmg_Return_Code = "20";
				CMG000();
			}
		}

		private void CMG025(DataView tempDV)
		{

			// The lower rank wins, compared as integers, and ties keep the earlier intervention.
			// For example, from the sentinel "99", rank "12" stores its intervention, attributes
			// and seven split codes; a later rank "15" only records its branch in processedBranch.
			if (Convert.ToInt32(branch_Rank) < Convert.ToInt32(low_Rank))
			{
				if (branch_Rank == null)
					branch_Rank = "0";
				low_Rank = branch_Rank;
				low_Branch = branch_Code;
				cmg_Interv_code = intervCodes[interv_Used];
				cmg_Loc_Attr = intervLocation[interv_Used];
				cmg_Ext_Attr = intervExtent[interv_Used];
				cmg_Status_Attr = intervStatus[interv_Used];
				cmg_Episode = intervEpisode[interv_Used];
				processedBranch[interv_Used] = branch_Code;
				cmg_InterventionSeqUsed = interv_Used.ToString();
				branch_Rank = tempDV[0]["BRANCH_RANK"].ToString();
				number_Of_Splits = Convert.ToInt32(tempDV[0]["NUMBER_OF_SPLITS"].ToString());
				cmgSplitCode[0] = tempDV[0]["CMG_SPLIT1_CODE"].ToString();
				cmgSplitCode[1] = tempDV[0]["CMG_SPLIT2_CODE"].ToString();
				cmgSplitCode[2] = tempDV[0]["CMG_SPLIT3_CODE"].ToString();
				cmgSplitCode[3] = tempDV[0]["CMG_SPLIT4_CODE"].ToString();
				cmgSplitCode[4] = tempDV[0]["CMG_SPLIT5_CODE"].ToString();
				cmgSplitCode[5] = tempDV[0]["CMG_SPLIT6_CODE"].ToString();
				cmgSplitCode[6] = tempDV[0]["CMG_SPLIT7_CODE"].ToString();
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
			// The sentinel "99" means no intervention set a lower rank, so branch logic is read
			// for the current branch_Code; otherwise the winning low_Branch replaces it.
			if (low_Rank == "99")
			{
				CMG027();
			}
			else
			{
				branch_Code = low_Branch;
				CMG027A();
			}
			return;
		}

		private void CMG027A()
		{
			// Rank "90" is what CMG019 stores without split data, so branch logic is read again;
			// any other rank already has its splits from CMG025.
			if (low_Rank == "90")
			{
				CMG027();
			}
			else
			{
				CMG028();
			}
			return;
		}

		private void CMG027()
		{
			DataView tempDV;

			// Loads rank, split count and the seven split codes for branch_Code under the current
			// MCC, partition and sub-partition; no row gives return code 19.
			tempDV = cmgDataAccess.SearchBranchLogic(cmgDataHolding.GrouperYear, mcc_Code, mcc_Partition_Code, mcc_SubPartition_Code, branch_Code);

			if (tempDV.Count != 0)
			{
				cci_Code = "Y";
				branch_Rank = tempDV[0]["BRANCH_RANK"].ToString();
				number_Of_Splits = Convert.ToInt32(tempDV[0]["NUMBER_OF_SPLITS"].ToString());
				cmgSplitCode[0] = tempDV[0]["CMG_SPLIT1_CODE"].ToString();
				cmgSplitCode[1] = tempDV[0]["CMG_SPLIT2_CODE"].ToString();
				cmgSplitCode[2] = tempDV[0]["CMG_SPLIT3_CODE"].ToString();
				cmgSplitCode[3] = tempDV[0]["CMG_SPLIT4_CODE"].ToString();
				cmgSplitCode[4] = tempDV[0]["CMG_SPLIT5_CODE"].ToString();
				cmgSplitCode[5] = tempDV[0]["CMG_SPLIT6_CODE"].ToString();
				cmgSplitCode[6] = tempDV[0]["CMG_SPLIT7_CODE"].ToString();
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
			// With no splits, the CMG lookup runs with the split slots as they stand.
			if (number_Of_Splits > 0)
			{
				CMG029A();
			}
			else
			{
				CMG046();
			}
			return;
		}

		private void CMG029A()
		{
			// Clears diagnoses in positions 0 to 24 whose type is not M, 6, 1, 2, W, X, Y or
			// blank, so the "S" and "D" splits never see them. Each of those 25 types must be
			// non-null, because ToString is called on it.
			for (int i = 0; i < 25; i++)
			{
				if (diagTypes[i].ToString() != "M" &&
					diagTypes[i].ToString() != "6" &&
					diagTypes[i].ToString() != "1" &&
					diagTypes[i].ToString() != "2" &&
					diagTypes[i].ToString() != "W" &&
					diagTypes[i].ToString() != "X" &&
					diagTypes[i].ToString() != "Y" &&
					diagTypes[i].ToString().Trim() != "")
				{
					diagCodes[i] = "";
					diagTypes[i] = "";
				}
			}
			CMG029B();
		}

		private void CMG029B()
		{
			string wsMostResp;
			wsMostResp = diagCodes[0];

			// Secondary diagnoses of type 2, W, X or Y that repeat the most responsible code are
			// cleared, so that code is seen only at position 0.
			for (int i = 1; i < 25; i++)
			{
				if ((diagTypes[i].ToString() == "2" ||
					diagTypes[i].ToString() == "W" ||
					diagTypes[i].ToString() == "X" ||
					diagTypes[i].ToString() == "Y") &&
					wsMostResp == diagCodes[i].ToString())
				{
					diagCodes[i] = "";
					diagTypes[i] = "";
				}
			}
			CMG029();
		}

		private void CMG029()
		{
			while(!exitLoopInd)
			{
				// Each non-zero slot is taken, reset to "0" and tested, and only a passing test
				// writes it back. For example, a slot holding a code stays "0" when its test finds
				// no row. Return code "22" after CMG030 means the split type was missing and the
				// run already finalized.
				for (int i = 0; i < 7; i++)
				{
					if (cmgSplitCode[i] != "0")
						{
						split_Used = i;
						cmg_Split_Code = cmgSplitCode[i];
						cmgSplitCode[i] = "0";
						CMG030();
						if (cmg_Return_Code == "22")
							return;
						CMG031();
						exitIterationInd = false;
					}
				}
				exitLoopInd = true;
			}

			exitLoopInd = false;
			CMG046();
		}

		private void CMG030()
		{
			DataView tempDV;

			// Calculate CMG split
			tempDV = cmgDataAccess.SearchCMGSplitType(cmgDataHolding.GrouperYear, cmg_Split_Code);

			if (tempDV.Count != 0)
			{
				split_Type_Code = tempDV[0]["CMG_SPLIT_TYPE_CODE"].ToString();
			}
			else
			{
				mcc_Code = "99";
				cmg_Code = "999";
				cmg_Return_Code = "22";
				CMG000();
			}
		}

		private void CMG031()
		{
			// Dispatches on the split type: "U" tests cmg_Diag, "E" the entry code, "I" the
			// interventions, "S" the secondary diagnoses, "D" all qualifying diagnoses, and "G"
			// the gestational age. Any other letter ends the run with return code 22.
			if (split_Type_Code == "U")
			{
				CMG032();
			}
			else
			{
				CMG033();
			}
			return;
		}
		
		private void CMG032()
		{
			DataView tempDV;

			// Type "U" tests only the diagnosis that chose the MCC or exception branch.
			tempDV = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, cmg_Diag);

			if (tempDV.Count != 0)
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
			return;
		}

		private void CMG034()
		{
			DataView tempDV;

			tempDV = cmgDataAccess.SearchCMGSplitEntry(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, cmgDataHolding.EntryCode);

			if (tempDV.Count != 0)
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
			return;
		}

		private void CMG036()
		{
			// Each non-empty intervention is tested, and one match is enough. This overwrites
			// interv_Used, while FinalizeRoutine reads cmg_InterventionSeqUsed instead.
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
			DataView tempDV;

			tempDV = cmgDataAccess.SearchCMGSplitInterv(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, intervCodes[interv_Used], "", "", "");

			if (tempDV.Count != 0)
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

			return;
		}

		private void CMG039()
		{
			// Starts at position 1 and admits types W, X, Y, 1 or 2, so the most responsible
			// diagnosis is not considered.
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
			DataView tempDV;

			tempDV = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, diagCodes[diag_Used]);

			if (tempDV.Count != 0)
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
			return;
        }

		private void CMG042()
		{
			// Starts at position 0 and admits M, 1, 2, 6, W, X and Y, so unlike "S" the most
			// responsible diagnosis counts.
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
			DataView tempDV;

			tempDV = cmgDataAccess.SearchCMGSplitDiag(cmgDataHolding.GrouperYear, class_Code, cmg_Split_Code, diagCodes[diag_Used]);

			if (tempDV.Count != 0)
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
			DataView tempDV;

			tempDV = cmgDataAccess.SearchCMGSplitGestation(cmgDataHolding.GrouperYear, cmg_Split_Code, cmgDataHolding.GestationalAge);

			// Both outcomes call CMG600. A match restores the slot and calls CMG046 directly,
			// which runs the CMG lookup and finalizes from inside the split loop.
			if (tempDV.Count != 0)
			{
				cmgSplitCode[split_Used] = cmg_Split_Code;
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
			int wsyear = 0;
			// A gestational age that does not parse leaves wsyear at 0, which fails the "> 32"
			// test. Convert.ToInt16 throws OverflowException for a parsed gestation or weight
			// outside -32768 to 32767.
			if (IsNumeric(cmgDataHolding.GestationalAge))
				wsyear = Convert.ToInt16(cmgDataHolding.GestationalAge.ToString());

			// A newborn with a weight under 999 and a gestation from 33 to 45 gets return code 05;
			// the two weight ranges set the same code. For example, weight 700 and gestation 40
			// gives 05. A weight that does not parse fails both checks.
			if ((cmgDataHolding.EntryCode == "N" || (cmgDataHolding.AgeCode == "D" && Convert.ToInt16(cmgDataHolding.AgeUnits) < 29))
				&& IsNumeric(cmgDataHolding.Weight) && ((Convert.ToInt16(cmgDataHolding.Weight) <= 750) && (wsyear > 32)) && wsyear < 46)
			{
			
				cmg_Return_Code = "05";
				CMG047();
			}
			else if ((cmgDataHolding.EntryCode == "N" || (cmgDataHolding.AgeCode == "D" && Convert.ToInt16(cmgDataHolding.AgeUnits) < 29))
				&& IsNumeric(cmgDataHolding.Weight) && (Convert.ToInt16(cmgDataHolding.Weight) > 750 && Convert.ToInt16(cmgDataHolding.Weight) < 999) && (wsyear > 32)
				&& wsyear < 46)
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
			DataView tempDV;

			// The final CMG comes from MCC, sub-partition, partition, branch and all seven slots,
			// where unmet splits are "0"; no row ends the run with MCC 99, CMG 999 and return code
			// 21.
			tempDV = cmgDataAccess.SearchCMGLogic	(cmgDataHolding.GrouperYear, mcc_Code, mcc_SubPartition_Code, mcc_Partition_Code, branch_Code,
														cmgSplitCode[0], cmgSplitCode[1], cmgSplitCode[2], cmgSplitCode[3], cmgSplitCode[4],
														cmgSplitCode[5], cmgSplitCode[6]);

			if (tempDV.Count != 0)
			{
				cmg_Code = tempDV[0]["CMG_CODE"].ToString();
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
		/// Assigns the argument to branch_Code only when RetainBranch is true.
		/// </summary>
		private void SetBranchCodeOld(string Branch_Code, bool RetainBranch)
		{
			if (RetainBranch)
				branch_Code = Branch_Code;
		}

		/// <summary>
		/// Returns true exactly when Int32.Parse succeeds, so null, decimals such as "12.5" and
		/// values beyond the Int32 range give false.
		/// </summary>
		private bool IsNumeric(string s)
		{
			try
			{
				Int32.Parse(s);
			}
			catch 
			{
				return false;
			}
			return true;
		}
	}
}
