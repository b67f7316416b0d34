/*
 * Computes a comorbidity level of care and a combined comorbidity factor for one case while the
 * object is being constructed. Inputs come from the shared holding object, the UC28 chain computes
 * the values, and SaveData stores the return code, level, assign code, factor and count back into
 * that object. The steps run in a set order: reset, assign-code lookup, diagnosis filtering and
 * scoring, pairwise interactions, count factor, then level assignment. A case with at least one
 * counted diagnosis whose total maps to level 0 is reported at level 1. Each reference lookup is
 * keyed by the methodology year through the data access object.
 */
using System;

namespace LORLANIX.GrouperEngine
{
	internal class CalculatorComorbidity2014
	{
		private LORLANIX.GrouperEngine.DataAccess.MainDataAccess cmgDataAccess;
		private LORLANIX.GrouperEngine.Interface.GlobalDataHolding cmgDataHolding;

		/// <summary>
		/// Starts as "00"; steps overwrite it with 41 to 45 for interactions, missing reference
		/// rows or an exclusion against the first diagnosis.
		/// </summary>
		private string COMORBIDITY_RETURN_CODE;
		private string COMORBIDITY_LEVEL_CODE;
		private string COMORBIDITY_ASSIGN_CODE;
		private string COMORBDITY_RULE_CODE;
		private string COMORBIDITY1_CODE;
		/// <summary>
		/// Product of the per-diagnosis, interaction and count factors, starting from 1.0.
		/// </summary>
		private decimal COMORBIDITY_TOTAL_FACTOR;

		/// <summary>
		/// Counted diagnoses capped at 3; it keys the count-factor lookup and decides whether level
		/// 0 is raised to 1.
		/// </summary>
		private int COMORBIDITY_CNT_CODE;

		private int comorbidity_interaction_count;
		private int comorbidity_total_cnt;
		private int number_of_diagnosis;

		/// <summary>
		/// Indexed by diagnosis slot, so slots that were skipped or not scored keep their default
		/// values.
		/// </summary>
		private string[] COMORBIDITY_DIAG = new string[25];
		private decimal[] COMORBIDITY_FACTOR = new decimal[25];
		private string[] COMORBIDITY_INTERACTION_FLAG = new string[25];

		private string[] list_of_Diag_Codes = new string[25];
		private string[] list_of_Diag_Types = new string[25];

		private string methodology_Year;
		private string cmg_Code;
		private string mcc_Code;

		private int flagged_Interv_Count;
		private string[] flagged_Interv_Category_Code;
		
		private string institution_Type;

		private bool IsExit = false;

		/// <summary>
		/// Construction performs the whole calculation and writes the results; no other member is
		/// reachable from outside.
		/// </summary>
		public CalculatorComorbidity2014(
			LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, 
			LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
		{
			cmgDataHolding = dh1;
			cmgDataAccess = da1;

			InitilizeCalculation();
		}

		private void InitilizeCalculation()
		{
			methodology_Year = cmgDataHolding.GrouperYear;
			cmg_Code = cmgDataHolding.CMGValue;
			mcc_Code = cmgDataHolding.MCCValue;

			flagged_Interv_Count = Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
			flagged_Interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;

			institution_Type = cmgDataHolding.InstType;

			// Both arrays are indexed 0 to 24 by the loops below and must have at least 25
			// entries.
			list_of_Diag_Codes = cmgDataHolding.GetDiagnosisCodes;
			list_of_Diag_Types = cmgDataHolding.GetDiagnosisTypes;

			// SaveData depends on UC28 running first, since the return code it formats is null
			// until UC29 sets it.
			UC28();
			
			SaveData();
		}

		private void SaveData()
		{
			cmgDataHolding.Comorbidity_Return_Code = COMORBIDITY_RETURN_CODE.ToString().PadLeft(2, '0');
			cmgDataHolding.Comorbidity_Level = COMORBIDITY_LEVEL_CODE;
			cmgDataHolding.Comorbidity_Assign_Code = COMORBIDITY_ASSIGN_CODE;
			// For example, a total of 1.8 is stored as "0001.8000" and a count of 2 as "02".
			cmgDataHolding.Comorbidity_Total_Factor = COMORBIDITY_TOTAL_FACTOR.ToString("0000.0000");
			cmgDataHolding.Comorbidity_Count = COMORBIDITY_CNT_CODE.ToString().PadLeft(2, '0');
		}

		#region UC28 - Comorbidity Level of Care Algorithm

		/// <summary>
		/// Institution type "A" or assign code "0" keeps the defaults (level "8", factor 1.0, count
		/// 0), no counted diagnosis gives level "0", and the remaining cases are set by UC34.
		/// </summary>
		private void UC28()
		{
			UC29();

			if (institution_Type != "A")
			{
				UC30();

				if (COMORBIDITY_ASSIGN_CODE != "0")
				{
					UC31();

					if (comorbidity_total_cnt > 0)
					{
						if (comorbidity_interaction_count >= 2)
						{
							// A single interaction-flagged diagnosis has no partner, so
							// interactions are applied only when at least two are flagged.
							UC32();
						}

						// The count factor has to be in the total before UC34 chooses a level from
						// it.
						UC33();
						UC34();
					}
					else
					{
						COMORBIDITY_LEVEL_CODE = "0";
					}
				}
			}
		}

		#endregion
		#region UC29 - Initialize Comorbidity Variables

		private void UC29()
		{
			// Resets all outputs and counters so that each early exit in UC28 leaves known values.
			COMORBIDITY_RETURN_CODE = "00";
			COMORBIDITY_LEVEL_CODE = "8";
			COMORBIDITY_TOTAL_FACTOR = 1.0M;
			COMORBIDITY_CNT_CODE = 0;
			COMORBDITY_RULE_CODE = "M";
			COMORBIDITY1_CODE = list_of_Diag_Codes[0];
			COMORBIDITY_ASSIGN_CODE = "0";
			comorbidity_interaction_count = 0;
			comorbidity_total_cnt = 0;

			int i = 0;
			for (int x = 0; x < 25; x++)
			{
				if (!string.IsNullOrEmpty(list_of_Diag_Codes[x]))
				{
					i++;
				}
			}

			// The count is stored before the post-increment, so three non-empty codes give 3.
			number_of_diagnosis = i++;
		}

		#endregion
		#region UC30 - Select Comorbidity Quality from refdata

		private void UC30()
		{
			System.Data.DataView DV_AssignCode = cmgDataAccess.CMG_Get_ComorbidityAssignCode(methodology_Year, cmg_Code);

			if(DV_AssignCode.Count!=0)
			{
				COMORBIDITY_ASSIGN_CODE = DV_AssignCode[0]["COMORBIDITY_ASSIGN_CODE"].ToString();
			}
			else
			{
				// A missing CMG row leaves the assign code at "0", which ends UC28 here with
				// return code 42.
				COMORBIDITY_RETURN_CODE = "42";
			}
		}

		#endregion
		#region UC31 - Apply Comorbidity Inclusion/Exclusion Rules

		private void UC31()
		{
			// Update the diag types to allow value "W" and "X"
			for(int diagI = 0; diagI<25; diagI++)
			{
				// Null types fail every comparison, so null slots are blanked too.
				if(list_of_Diag_Types[diagI] != "M" &&
					list_of_Diag_Types[diagI] != "1" && list_of_Diag_Types[diagI] != "2" &&
					list_of_Diag_Types[diagI] != "W" && list_of_Diag_Types[diagI] != "X" && list_of_Diag_Types[diagI] != "Y")
				{
					list_of_Diag_Types[diagI] = "";
					list_of_Diag_Codes[diagI] = "";
				}
			}

			UC31_1();
		}

		private void UC31_1()
		{
			// Only the later slot of each matching pair is cleared, so codes X, Y, X, Y keep slots
			// 0 and 1 and blank slots 2 and 3.
			for(int diagI = 0; diagI<25; diagI++)
			{
				for(int diagK = 0; diagK<25; diagK++)
				{
					if(list_of_Diag_Codes[diagI] == list_of_Diag_Codes[diagK] &&
						diagI != diagK)
					{
						list_of_Diag_Types[diagK] = "";
						list_of_Diag_Codes[diagK] = "";
					}
				}
			}

			UC31_2();
		} // End UC31_1

		private void UC31_2()
		{
			// Assign code "1" skips slot 0, "3" skips slots 0 and 1, and every other code starts
			// at slot 0.
			int diagIndex = 0;

			// If comorbidity assign code 1 (exclude Dx#1)
			if(COMORBIDITY_ASSIGN_CODE == "1")
			{
				diagIndex = 1;
			}		
			// If comorbidity assign code 3 (exclude Dx#1 and Dx#2)
			else if(COMORBIDITY_ASSIGN_CODE == "3")
			{
				diagIndex = 2;
			}

			for(int diagI = diagIndex; diagI<25; diagI++)
			{
				if(!string.IsNullOrEmpty(list_of_Diag_Types[diagI]))
				{
					// If comorbidity assign code 2, version 3, process ALL
					// diagnosis
					if(COMORBIDITY_ASSIGN_CODE == "2")
					{
						UC31_4(diagI);
					}
					else
					{
						// Assign codes other than "2" run the exclusion check against the slot-0
						// diagnosis first.
						if(UC31_3(diagI))
						{
							// If return code not 44, start accounting
							UC31_4(diagI);
						}						
					}
				} //End if
			} //End for
		} // End UC31_2


		/// <summary>
		/// Check for exclusions
		/// </summary>
		/// <returns>
		/// True - the diagnosis is not excluded by the primary diagnosis
		/// and is counted.
		/// False - the pair with the primary diagnosis is excluded and the
		/// diagnosis is skipped.</returns>
		private bool UC31_3(int index)
		{
			// Queries the exclusion table for the pair (slot-0 code, this code) under rule "M";
			// any row means the diagnosis is skipped.
			System.Data.DataView DV_ExclusionPairCount = cmgDataAccess.Comorbidity_Exclusion_Pair_Count(methodology_Year, "M", list_of_Diag_Codes[0], list_of_Diag_Codes[index]);

			if(DV_ExclusionPairCount.Count != 0)
			{
				// Return code 44 is only recorded before the first diagnosis is counted and is not
				// reset when later ones are counted.
				if(comorbidity_total_cnt == 0)
					COMORBIDITY_RETURN_CODE = "44";

				return false;
			}

			return true;
		} // End UC31_3

		// Check the comorbidity factor assigned to this diagnosis
		private void UC31_4(int index)
		{
			// Without a factor row for this MCC the diagnosis is not counted at all.
			System.Data.DataView DV_FactorAssigned = cmgDataAccess.Comorbidity_Factor_Assign(methodology_Year, mcc_Code, list_of_Diag_Codes[index]);

			if(DV_FactorAssigned.Count != 0)
			{
				COMORBIDITY_DIAG[index] = list_of_Diag_Codes[index];
				COMORBIDITY_INTERACTION_FLAG[index] = DV_FactorAssigned[0]["COMORBIDITY_INTERACTION_FLAG"].ToString();
				COMORBIDITY_FACTOR[index] = Convert.ToDecimal(DV_FactorAssigned[0]["COMORBIDITY_FACTOR"]);

				// Multiplying factors 1.1, 1.2 and 1.5 gives a total of 1.98.
				COMORBIDITY_TOTAL_FACTOR *= COMORBIDITY_FACTOR[index];

				comorbidity_total_cnt++;

				if(COMORBIDITY_INTERACTION_FLAG[index] == "Y")
				{
					comorbidity_interaction_count++;
				}
			}
		}

		#endregion
		#region UC32 - Apply Comorbidity Interaction Rules

		private void UC32()
		{
			// The array length equals the number of slots flagged "Y" in UC31_4, so the fill below
			// fills it exactly.
			string[] Matrix_Diagcode = new string[comorbidity_interaction_count];
			int n = 0;

			for (int i = 0; i < 25; i++)
			{
				if (!string.IsNullOrEmpty(COMORBIDITY_INTERACTION_FLAG[i]))
				{
					if (COMORBIDITY_INTERACTION_FLAG[i] == "Y")
					{
						Matrix_Diagcode[n] = COMORBIDITY_DIAG[i];
						n++;
					}
				}
			}

			string x;
			// Sorting by String.CompareTo, which compares using the current culture, puts the
			// lower code of each pair first in the lookup.
			for (int i = 0; i < comorbidity_interaction_count; i++)
			{
				for (int j = i + 1; j < comorbidity_interaction_count; j++)
				{
					if (Matrix_Diagcode[i].CompareTo(Matrix_Diagcode[j]) > 0)
					{
						x = Matrix_Diagcode[i];
						Matrix_Diagcode[i] = Matrix_Diagcode[j];
						Matrix_Diagcode[j] = x;
					}
				}
			}

			// With four flagged codes, six pairs are queried; each pair found sets return code 41
			// and multiplies its factor into the total.
			for (int i = 0; i < comorbidity_interaction_count; i++)
			{
				for (int j = i + 1; j < comorbidity_interaction_count; j++)
				{
					System.Data.DataView DV_InteractionFactor = cmgDataAccess.Comorbidity_Interaction(methodology_Year, Matrix_Diagcode[i], Matrix_Diagcode[j], mcc_Code);

					if(DV_InteractionFactor.Count != 0)
					{
						COMORBIDITY_RETURN_CODE = "41";
						COMORBIDITY_TOTAL_FACTOR *= Convert.ToDecimal(DV_InteractionFactor[0]["COMORBIDITY_INTERACTION_FACTOR"]);
					}
				}
			}
		}

		#endregion
		#region UC33 - Incorporate the Comorbidity Code Count Factor
		
		private void UC33()
		{
			// The count key never exceeds 3, so every count of 3 or more uses the key "3".
			if (comorbidity_total_cnt > 3)
			{
				COMORBIDITY_CNT_CODE = 3;
			}
			else
			{
				COMORBIDITY_CNT_CODE = comorbidity_total_cnt;
			}

			System.Data.DataView DV_Factor_Assigned = cmgDataAccess.Comorbidity_CNT_Assign(methodology_Year, mcc_Code, COMORBIDITY_CNT_CODE.ToString());

			if(DV_Factor_Assigned.Count != 0)
			{
				COMORBIDITY_TOTAL_FACTOR *= Convert.ToDecimal(DV_Factor_Assigned[0]["COMORBIDITY_CNT_FACTOR"]);
			}
			else
			{
				// Return code 45 makes UC34 skip level assignment, so the level stays "8".
				COMORBIDITY_RETURN_CODE = "45";
				COMORBIDITY_LEVEL_CODE = "8";
			}
		}

		#endregion
		#region UC34 - Determine Comorbidity Level of Care

		private void UC34()
		{
			// The level is assigned only when neither a missing CMG row nor a missing count row
			// has been recorded.
			if (COMORBIDITY_RETURN_CODE != "42" &&
				COMORBIDITY_RETURN_CODE != "45")
			{
				// Totals under 1.0 are raised to 1.0, and totals of 100 or more are capped at 100
				// with level 4; only totals in between go to the level lookup.
				if (COMORBIDITY_TOTAL_FACTOR < 1.0M)
				{
					COMORBIDITY_TOTAL_FACTOR = 1.0M;
					// Any counted diagnosis lifts a sub-1.0 total to level 1, so for example a
					// count of 2 with total 0.9 gives level 1.
					if (COMORBIDITY_CNT_CODE > 0)
						COMORBIDITY_LEVEL_CODE = "1";
					else
						COMORBIDITY_LEVEL_CODE = "0";
				}
				else if (COMORBIDITY_TOTAL_FACTOR >= 100.0M)
				{
					COMORBIDITY_TOTAL_FACTOR = 100.0M;
					COMORBIDITY_LEVEL_CODE = "4";
				}
				else
				{
					// The level is looked up with the unrounded total; rounding to four places
					// follows only on success.
					System.Data.DataView DV_Comorbidity_Level_Assigned = cmgDataAccess.Comorbidity_Level_Assign(methodology_Year, mcc_Code, "", COMORBIDITY_TOTAL_FACTOR);
				
					if(DV_Comorbidity_Level_Assigned.Count != 0)
					{
						COMORBIDITY_LEVEL_CODE = DV_Comorbidity_Level_Assigned[0]["COMORBIDITY_LEVEL_CODE"].ToString();
						COMORBIDITY_TOTAL_FACTOR = cmgDataAccess.ROUND(COMORBIDITY_TOTAL_FACTOR,4);
						// int.Parse throws if the stored level code is not numeric; a looked-up
						// level 0 with at least one counted diagnosis becomes level 1.
						if (int.Parse(COMORBIDITY_LEVEL_CODE) == 0 && COMORBIDITY_CNT_CODE > 0)
						{
							COMORBIDITY_LEVEL_CODE = "1";
						}
					}
					else
					{
						// When no level band matches, the level is "8", the return code is 43, and
						// the total keeps its unrounded value.
						COMORBIDITY_LEVEL_CODE = "8";							
						COMORBIDITY_RETURN_CODE = "43";
					}
				}
			}
		}

		#endregion
	}
}
