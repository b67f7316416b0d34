/*
 * Computes a HIG code, an expected length of stay (ELOS) and a case weight for one abstract held
 * in GlobalDataHolding. It looks up branch, factor and percentile rows through MainDataAccess and
 * writes the formatted results back into the same holder. The constructor drives the whole run:
 * UC1 calculates only when Province is "5" and InstType is "1", but SaveData runs in every case.
 * Grouping (UC4) normalizes the input arrays, tests each split of the CMG's branch logic against
 * interventions, diagnoses or comorbidity level, and assigns the HIG code from the splits that
 * matched. The ELOS/weight stage (UC34) starts from base values, adds age, maternal, SCU, home
 * care, out-of-hours, event and flagged-intervention factors, and then recomputes the weight for
 * atypical cases. The steps share state through instance fields; once a step sets IsExit the
 * remaining adjustments are skipped, but the final rounding and the 500 weight cap still run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Calculate HIG 2015 E Grp
	/// </summary>
	class CalculateHIG_2015
	{
		#region "Fields"

		/// <summary>
		/// Source of every table lookup; each query is keyed on higDataHolding.GrouperYear.
		/// </summary>
		MainDataAccess higDataAccess;
		/// <summary>
		/// Supplies the abstract's inputs and receives every result in SaveData.
		/// </summary>
		GlobalDataHolding higDataHolding;

		/// <summary>
		/// Filled by UC6 from higDataHolding; the intervention arrays are read in parallel, so
		/// index i in each one describes the same intervention.
		/// </summary>
		string[] diagCodes;
		string[] diagTypes;
		string[] intervCodes;
		string[] intervExtent;
		string[] intervStatus;
		string[] intervLocation;
		string[] intervOOH;
		string[] intervEpisode;
		string[] intervAnaestTech;
		string[] scuNumber;
		
		/// <summary>
		/// Starts empty, so an ineligible record saves an empty code and an empty description.
		/// </summary>
		string HIG_CODE = "";
		/// <summary>
		/// Grouping status: "00" on entry, then "91" when there is no branch-logic row, "90" when a
		/// split row is missing and "92" when no assign row matches.
		/// </summary>
		string HIG_RETURN_CODE;
		int TOTAL_LOS_DAYS = 0;
		/// <summary>
		/// Number of leading split codes that are not "000", from 0 to 4, set by UC2.
		/// </summary>
		int NUMBER_OF_SPLITS = 0;
		int number_of_intervention;
		int number_of_diagnosis;
		/// <summary>
		/// Splits that actually matched, passed to UC8; "000" means the split at that position did
		/// not match or was never tested.
		/// </summary>
		string hig_split1;
		string hig_split2;
		string hig_split3;
		string hig_split4;
		/// <summary>
		/// Split codes read from the branch-logic row in UC2; a value of "000" ends the chain.
		/// </summary>
		string HIG_SPLIT1_CODE = "000";
		string HIG_SPLIT2_CODE = "000";
		string HIG_SPLIT3_CODE = "000";
		string HIG_SPLIT4_CODE = "000";
		/// <summary>
		/// Running ELOS; the base value is set in UC28 and each adjustment step adds its factor to
		/// it.
		/// </summary>
		decimal HIG_ELOS_DAYS;
		decimal HIG_WEIGHT;
		/// <summary>
		/// Base per diem only; UC37 reads it for atypical code "08", and UC16 zeroes it.
		/// </summary>
		decimal HIG_PERDIEM;
		/// <summary>
		/// Set to "94", "98", "95", "96" or "93" on lookup failures that stop the run, or to "97"
		/// when the out-of-hours factor row is missing (that case does not stop the run).
		/// </summary>
		string HIG_ELOS_WEIGHT_RETURN_CODE;
		/// <summary>
		/// Long-stay trim: 998 on the early exits in UC35 and UC37, 999 after UC16, otherwise ELOS
		/// plus hig_ls_addition from UC38.
		/// </summary>
		decimal HIG_LS_TRIM_DAYS = 0;
		decimal HIG_SS_TRIM_DAYS = 0;
		decimal HIG_PERDIEM_FACTOR;
		/// <summary>
		/// Each flag holds 0 or 1 and SaveData writes it out as text.
		/// </summary>
		int HIG_SCU_FLAG = 0;
		int palliative_care_flag = 0;
		int HIG_HOMECARE_FLAG = 0;
		int HIG_MATERNAL_AGE_FLAG = 0;
		int HIG_OOH_FLAG = 0;
		/// <summary>
		/// Count of flagged-intervention categories other than O, P and Q; it includes the category
		/// whose lookup failed, if one did.
		/// </summary>
		int HIG_FI_TOTAL_CNT = 0;
		string HIG_AGE_CATEGORY_CODE = "";
		string HIG_ATYPICAL_CODE = "";
		/// <summary>
		/// Never cleared once set; every guarded step in UC34 after the one that set it is skipped.
		/// </summary>
		bool IsExit = false;
		/// <summary>
		/// Added to the ELOS in UC38 to form the long-stay trim point.
		/// </summary>
		decimal hig_ls_addition;
		decimal hig_base_elos;
		decimal hig_base_weight;
		decimal hig_base_perdiem;
		/// <summary>
		/// Per diem rates that collect the same factor additions as the ELOS and weight; UC30 and
		/// UC18 then use them as the atypical rates.
		/// </summary>
		decimal hig_perdiem;
		decimal hig_base_outlier_perdiem;
		decimal hig_outlier_perdiem;
		decimal hig_base_ss_weight;
		decimal hig_base_ss_perdiem;
		/// <summary>
		/// Factor groups loaded by UC28 and added only when their condition holds in UC21, UC22 or
		/// UC23.
		/// </summary>
		decimal hig_maternal_age_elos_factor;
		decimal hig_maternal_age_weight_factor;
		decimal hig_maternal_age_pd_factor;
		decimal hig_maternal_age_opd_factor;
		decimal hig_homecare_elos_factor;
		decimal hig_homecare_weight_factor;
		decimal hig_homecare_pd_factor;
		decimal hig_homecare_opd_factor;
		decimal hig_scu_elos_factor;
		decimal hig_scu_weight_factor;
		decimal hig_scu_pd_factor;
		decimal hig_scu_opd_factor;
		/// <summary>
		/// Loaded by UC17 from the percentile row; a missing or DBNull column leaves the value at
		/// 0.
		/// </summary>
		decimal HIG_LOS_PERCENTILE_10 = 0;
		decimal HIG_LOS_PERCENTILE_10_PD = 0; 
		decimal HIG_LOS_PERCENTILE_25 = 0;
		decimal HIG_LOS_PERCENTILE_25_PD = 0;
		decimal HIG_LOS_PERCENTILE_75 = 0;
		decimal HIG_LOS_PERCENTILE_75_OPD = 0; 
		decimal HIG_LOS_PERCENTILE_90 = 0;
		decimal HIG_LOS_PERCENTILE_90_OPD = 0; 
		decimal HIG_LOS_PERCENTILE_95 = 0;
		decimal HIG_LOS_PERCENTILE_95_OPD = 0;
		decimal HIG_ATYPICAL_FACTOR = 0;

		#endregion

		/// <summary>
		/// Initialize HIG Calculator
		/// </summary>
		public CalculateHIG_2015(MainDataAccess da1, GlobalDataHolding dh1)
		{
			// All the work happens inside the constructor; results are read back from dh1 once
			// construction finishes.
			higDataAccess = da1;
			higDataHolding = dh1;
			UC1();
		}

		/// <summary>
		/// Calculate UC 1
		/// </summary>
		/// Procedure:	If province and institution type are eligible:
		///				Calculate HIG code						(UC4)
		///				Calculate ELOS, Weight and flags		(UC34)
		///				Save results
		/// 

		private void UC1()
		{
			// Both the grouping and the ELOS/weight stages run only for this province and
			// institution type; otherwise the defaults from the field initializers are saved.
			if (higDataHolding.Province == "5" && higDataHolding.InstType == "1")
			{
				UC4();
				UC34();
			}

			// Runs even for ineligible records, so the holder's HIG outputs are always
			// overwritten.
			SaveData();
		}

		/// <summary>
		/// Copies the results into the holder as fixed-width text; negative ELOS and weight are
		/// clamped to 0 first.
		/// </summary>
		private void SaveData()
		{
			higDataHolding.HIG_Code = HIG_CODE;
			higDataHolding.HIG_Code_Description = GetHIGDescription();
			if (HIG_ELOS_DAYS < 0)
			{
				HIG_ELOS_DAYS = 0;
			}
			// For example, an ELOS of 5.34 formats as "5.3" and pads to "005.3"; values of 1000 or
			// more exceed five characters and are not truncated.
			higDataHolding.HIG_ELOS = HIG_ELOS_DAYS.ToString("0.0").PadLeft(5, '0').ToString();
			
			if (HIG_WEIGHT < 0)
			{
				HIG_WEIGHT = 0;
			}
			// For example, 1.2345 becomes "0001.2345"; a zero weight becomes "0000.0000".
			higDataHolding.HIG_Weight = HIG_WEIGHT.ToString("0.0000").PadLeft(9, '0').ToString();
			higDataHolding.HIG_SCU_Flag = HIG_SCU_FLAG.ToString();
			higDataHolding.HIG_Palliative_Care_Flag = palliative_care_flag.ToString();
			higDataHolding.HIG_HomeCare_Flag = HIG_HOMECARE_FLAG.ToString();
			higDataHolding.HIG_Maternal_Age_Flag = HIG_MATERNAL_AGE_FLAG.ToString();
			higDataHolding.HIG_OOH_Flag = HIG_OOH_FLAG.ToString();
			// For example, a count of 3 is written as "03".
			higDataHolding.HIG_FI_Total_Count = HIG_FI_TOTAL_CNT.ToString().PadLeft(2, '0');
			higDataHolding.HIG_Age_Category = HIG_AGE_CATEGORY_CODE.ToString();
			higDataHolding.HIG_Atypical_Code = HIG_ATYPICAL_CODE;
			higDataHolding.HIG_LongStay_Trim_Days = HIG_LS_TRIM_DAYS.ToString("0.0").PadLeft(5, '0').ToString();
			// No format string here, so a short-stay trim of 3 is written as "03".
			higDataHolding.HIG_ShortStay_Trim_Days = HIG_SS_TRIM_DAYS.ToString().PadLeft(2, '0');

			// Stays 0, written as "0000.0000", unless UC30 or UC18 ran.
			higDataHolding.HIG_PERDIEM_FACTOR = HIG_PERDIEM_FACTOR.ToString("0.0000").PadLeft(9, '0').ToString();
		}

		/// <summary>
		/// Returns hig_long_e_desc from the first matching row, or an empty string when the code is
		/// blank or no row is found.
		/// </summary>
		private string GetHIGDescription()
		{
			string description = "";

			if (HIG_CODE.Trim().Length > 0)
			{
				DataView dv = higDataAccess.HBAM_HIG_Get_Description(higDataHolding.GrouperYear , HIG_CODE);
				if (dv.Count != 0)
				{
					description = dv[0]["hig_long_e_desc"].ToString();
				}
			}

			return description;
		}
		#region "Calculation"

		/// <summary>
		/// Calculate UC
		/// </summary>
		/// Procedure:	Initialize input data		(UC6)
		///				Apply branch logic			(UC9)
		///				Assign HIG Code				(UC8)
		///				

		private void UC4()
		{
			
			// The order is required: UC9 reads the arrays prepared by UC6, and UC8 reads the split
			// slots that UC9 fills.
			UC6();
			UC9();
			UC8();
		}

		private void UC6()
		{
			
			// Expects each array to be non-null; the loops below index them without null checks.
			diagCodes = higDataHolding.GetDiagnosisCodes;
			diagTypes = higDataHolding.GetDiagnosisTypes;
			intervCodes = higDataHolding.GetinterventionCodes;
			intervExtent = higDataHolding.GetIntervExtCodes;
			intervLocation = higDataHolding.GetIntervLocCodes;
			intervStatus = higDataHolding.GetIntervStatusCodes;
			intervOOH = higDataHolding.GetIntervOOHCodes;
			intervEpisode = higDataHolding.GetInterventionEpisode;
			intervAnaestTech = higDataHolding.GetIntervAnestCodes;
			scuNumber = higDataHolding.GetSCUNumber;


			// Defaults the code to the CMG value; UC8 replaces it when an assign row matches.
			HIG_CODE = higDataHolding.CMGValue;
			HIG_RETURN_CODE = "00";
			int counter = 0;
			// Turns null entries into "" so that later comparisons and Trim calls do not throw,
			// and counts interventions with non-blank codes; the parallel arrays must be at least
			// as long as intervCodes.
			for (int ii = 0; ii <= intervCodes.GetUpperBound(0); ii++)
			{
				if (string.IsNullOrEmpty(intervCodes[ii]))
				{
					intervCodes[ii] = "";
				}
				else
				{
					if (intervCodes[ii].Trim().Length > 0)
					{
						counter++;
					}
				}
				if (string.IsNullOrEmpty(intervStatus[ii]))
				{
					intervStatus[ii] = "";
				}

				if (string.IsNullOrEmpty(intervLocation[ii]))
				{
					intervLocation[ii] = "";
				}

				if (string.IsNullOrEmpty(intervExtent[ii]))
				{
					intervExtent[ii] = "";
				}

				if (string.IsNullOrEmpty(intervOOH[ii]))
				{
					intervOOH[ii] = "";
				}
			}

			number_of_intervention = counter;

			// Spreads the out-of-hours mark forward within an episode: after a "Y" entry, each
			// later intervention in the same episode that has a code is also marked "Y".
			string oohEpisode;
			oohEpisode = "0";
			// Reads exactly 20 slots, so intervOOH, intervEpisode and intervCodes need at least 20
			// entries.
			for (int ii = 0; ii < 20; ii++)
			{
				if (string.IsNullOrEmpty(intervOOH[ii]))
				{
					intervOOH[ii] = "";
				}

				if (intervOOH[ii].ToUpper() == "Y")
				{
					oohEpisode = intervEpisode[ii];
				}
				else
				{
					// For example, slot 2 with episode "3" and OOH "Y" sets oohEpisode to "3", so
					// slot 5 with episode "3", a code and a blank OOH becomes "Y".
					if (oohEpisode == intervEpisode[ii] && !string.IsNullOrEmpty(intervCodes[ii]))
					{
						intervOOH[ii] = "Y";
					}
				}
			}

			counter = 0;
			// Blanks repeated diagnosis codes and counts the distinct non-blank ones.
			for (int ii = 0; ii <= diagCodes.GetUpperBound(0); ii++)
			{
				if (string.IsNullOrEmpty(diagCodes[ii]))
				{
					diagCodes[ii] = "";
				}
				else
				{
					if (diagCodes[ii].Trim().Length > 0)
					{
						// Compares against earlier slots only; for {"A","B","A"} the third slot
						// becomes "" and the count is 2.
						for (int y = 0; y < ii; y++)
						{
							if (diagCodes[ii] == diagCodes[y])
							{
								diagCodes[ii] = "";
								break;
							}
						}
							if (diagCodes[ii].Trim().Length > 0)
								counter++;
					}
				}
			}

			number_of_diagnosis = counter;
			// Every split slot starts as "000" so UC8 receives "000" for splits that never match.
			hig_split1 = "000";
			hig_split2 = "000";
			hig_split3 = "000";
			hig_split4 = "000";
			// int.Parse throws on an empty or non-numeric LengthOfStay, before UC35's range check
			// is reached.
			TOTAL_LOS_DAYS = int.Parse(higDataHolding.LengthOfStay);

		}



		/// <summary>
		/// Evaluates each split in order; a split that matches stores its code in the slot of the
		/// same position through SetHIG_SplitCode.
		/// </summary>
		private void UC9()
		{
			UC2();

			if (NUMBER_OF_SPLITS == 0)
			{
				
				//Large Non Returning CMG, no HIG code found
				
				//No Branch needed.
			}
			else
			{
				// Positions 1 to NUMBER_OF_SPLITS map to HIG_SPLIT1_CODE through HIG_SPLIT4_CODE.
				string HIG_SPLIT_CODE;

				//Branch Logic Construction
				for (int SPLIT_COUNT = 1; SPLIT_COUNT <= NUMBER_OF_SPLITS; SPLIT_COUNT++)
				{
					switch (SPLIT_COUNT)
					{
						case 1:
							HIG_SPLIT_CODE = HIG_SPLIT1_CODE;
							break;
						case 2:
							HIG_SPLIT_CODE = HIG_SPLIT2_CODE;
							break;
						case 3:
							HIG_SPLIT_CODE = HIG_SPLIT3_CODE;
							break;
						case 4:
							HIG_SPLIT_CODE = HIG_SPLIT4_CODE;
							break;
						default:
							HIG_SPLIT_CODE = "";
							break;
					}

					DataView tempDataView;
					// The split's type code chooses the test: "I" for interventions, "U" or "S"
					// for diagnoses, "C" for comorbidity level; any other type matches nothing.
					tempDataView = higDataAccess.HBAM_HIG_Split(higDataHolding.GrouperYear , HIG_SPLIT_CODE);
					if (tempDataView.Count != 0)
					{
						if (tempDataView[0]["hig_split_type_code"].ToString() == "I")		//--> intervention split
						{
							UC3(HIG_SPLIT_CODE, SPLIT_COUNT);
						}
						else if (tempDataView[0]["hig_split_type_code"].ToString() == "U" || tempDataView[0]["hig_split_type_code"].ToString() == "S") //--> diagnosis split
						{
							UC5(HIG_SPLIT_CODE, SPLIT_COUNT, tempDataView[0]["hig_split_type_code"].ToString());
						}
						else if (tempDataView[0]["hig_split_type_code"].ToString() == "C")	//--> comorbidity split
						{
							UC7(HIG_SPLIT_CODE, SPLIT_COUNT);
						}
					}
					else
					{
						// bad branch logic
						HIG_RETURN_CODE = "90";
						// Stops at the first split with no row, so later splits stay "000" and UC8
						// still runs with the slots filled so far.
						return;
					}
				}
			}
		}

		/// <summary>
		/// Reads the four split codes for the CMG and counts how many lead the chain before the
		/// first "000".
		/// </summary>
		private void UC2()
		{ 
			NUMBER_OF_SPLITS = 0;
			DataView tempDataView1;
			tempDataView1 = higDataAccess.HBAM_HIG_Branch_Logic(higDataHolding.GrouperYear, higDataHolding.CMGValue);
			if (tempDataView1.Count != 0)
			{
				HIG_SPLIT1_CODE = tempDataView1[0]["hig_split1_code"].ToString();
				HIG_SPLIT2_CODE = tempDataView1[0]["hig_split2_code"].ToString();
				HIG_SPLIT3_CODE = tempDataView1[0]["hig_split3_code"].ToString();
				HIG_SPLIT4_CODE = tempDataView1[0]["hig_split4_code"].ToString();
				
				// For example, "012","034","000","056" gives 2 splits; the fourth code is never
				// tested because the chain breaks at the third.
				if (HIG_SPLIT1_CODE != "000")
				{
					NUMBER_OF_SPLITS++;
					if (HIG_SPLIT2_CODE != "000")
					{
						NUMBER_OF_SPLITS++;
						if (HIG_SPLIT3_CODE != "000")
						{
							NUMBER_OF_SPLITS++;
							if (HIG_SPLIT4_CODE != "000")
							{
								NUMBER_OF_SPLITS++;
							}
						}
					}
				}
				
			}
			else
			{
				// With no branch row, NUMBER_OF_SPLITS stays 0 and UC9 tests no splits.
				HIG_RETURN_CODE = "91";
			}
		}

		/// <summary>
		/// Matches when any of the first 20 interventions whose status is not "A" appears in the
		/// split's intervention table; the first hit ends the search.
		/// </summary>
		private void UC3(string SlipCode, int split_count)
		{
			//interventions
			for (int i = 0; i < 20; i++)
			{
				if (!string.IsNullOrEmpty(intervCodes[i]))
				{
					if (intervStatus[i] != "A")
					{

						DataView tempDV = higDataAccess.HBAM_HIG_Split_Intervention(higDataHolding.GrouperYear, "0", SlipCode, intervCodes[i]);
						if (tempDV.Count != 0)
						{
							SetHIG_SplitCode(SlipCode, split_count);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the code into the slot for positions 1 to 4; any other position is ignored.
		/// </summary>
		private void SetHIG_SplitCode(string SlipCode, int split_count)
		{
			if (split_count == 1)
			{
				hig_split1 = SlipCode;
			}
			else if (split_count == 2)
			{
				hig_split2 = SlipCode;
			}
			else if (split_count == 3)
			{
				hig_split3 = SlipCode;
			}
			else if (split_count == 4)
			{
				hig_split4 = SlipCode;
			}
		}

		/// <summary>
		/// A "U" split tests only the holder's DiagnosisCode; an "S" split scans the diagnosis
		/// arrays.
		/// </summary>
		private void UC5(string SlipCode, int split_count, string SlitpType)
		{
			//diagnosis
			DataView diagDV;
			if (SlitpType == "U")
			{
				diagDV = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear , "0", SlipCode, higDataHolding.DiagnosisCode);
				if (diagDV.Count != 0)
				{
					SetHIG_SplitCode(SlipCode, split_count);
				}
				
			}
			else
			{
				// Scans slots 1 to 24 whose type is one of 1, 2, W, X or Y, so diagTypes and
				// diagCodes need 25 entries; the first hit ends the scan.
				for (int i = 1; i < 25; i++)
				{
					if ("12WXY".IndexOf(diagTypes[i]) >= 0)
					{
						diagDV = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear , "0", SlipCode, diagCodes[i]);
						if (diagDV.Count != 0)
						{
							SetHIG_SplitCode(SlipCode, split_count);
							break;
						}
						
					}
				}
			}
		}

		/// <summary>
		/// Matches only when the comorbidity level is "0" or "8".
		/// </summary>
		private void UC7(string SlipCode, int split_count)
		{
			//comorbidity 
			if (higDataHolding.Comorbidity_Level == "0" || higDataHolding.Comorbidity_Level == "8")
			{
				SetHIG_SplitCode(SlipCode, split_count);
			}
		}

		/// <summary>
		/// Looks up the HIG code from the CMG and all four split slots together.
		/// </summary>
		private void UC8()
		{
			//assign HIG code
			DataView tempDV = higDataAccess.HBAM_HIG_Assign(higDataHolding.GrouperYear, higDataHolding.CMGValue, hig_split1, hig_split2, hig_split3, hig_split4);
			if (tempDV.Count != 0)
			{
				HIG_CODE = tempDV[0]["hig_code"].ToString();
			}
			else
			{
				// With no matching row the CMG value stays as the HIG code, so the later base
				// lookup in UC36 is keyed on the CMG.
				HIG_RETURN_CODE = "92";
				HIG_CODE = higDataHolding.CMGValue;
			}
		}
		/// <summary>
		/// Order matters: UC33 resets outputs, UC35 and UC36 set the atypical code and base values,
		/// the factor steps add to them, UC38 sets the long-stay trim from the adjusted ELOS, and
		/// UC13 recomputes weight for atypical codes.
		/// </summary>
		private void UC34()
		{
			UC33();
			UC35();		//- DEATH AFTER OCC
			if (!IsExit) UC36();		//--> ELOS WEIGHT
			if (!IsExit) UC37();		//--> HIG WEIGHT FOR all ATYPICAL CASES
			if (!IsExit) UC21();		//--> MATERNAL AGE
			if (!IsExit) UC27();		//--> AGE
			// SCU factors apply only when UC29, called from UC36, found a qualifying SCU number.
			if (!IsExit && HIG_SCU_FLAG == 1) UC23();		//--> SCU
			if (!IsExit) UC22();		//--> HOMECARE
			if (!IsExit) UC26();		//--> OUT-OF-HOURS CARE
			if (!IsExit) UC11();		//--> EVENT
			if (!IsExit) UC10();
			if (!IsExit) UC38();		//--> CC POST HOC COST ADJ
			// Runs even after an exit; UC18 then uses the ELOS value as it stands after this call.
			HIG_ELOS_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS, 1);
			if (!IsExit) UC13();
			HIG_WEIGHT = higDataAccess.ROUND(HIG_WEIGHT, 4);
			// Weight cap applied on every path, including after an exit.
			if (HIG_WEIGHT > 500)
			{
				HIG_WEIGHT = 500;//---> 30/05/2006
			}
		}

		/// <summary>
		/// Clears the result fields and takes the age category and incoming atypical code from the
		/// holder.
		/// </summary>
		private void UC33()
		{
			HIG_PERDIEM_FACTOR = 0;
			hig_perdiem = 0;
			hig_outlier_perdiem = 0;
			HIG_FI_TOTAL_CNT = 0;
			HIG_ELOS_DAYS = 0;
			HIG_PERDIEM = 0;
			HIG_WEIGHT = 0;
			HIG_SS_TRIM_DAYS = 0;
			HIG_ELOS_WEIGHT_RETURN_CODE = "00";
			HIG_SCU_FLAG = 0;
			palliative_care_flag = 0;
			HIG_HOMECARE_FLAG = 0;
			HIG_MATERNAL_AGE_FLAG = 0;
			HIG_OOH_FLAG = 0;
			HIG_AGE_CATEGORY_CODE = higDataHolding.AgeCategoryCode;
			HIG_ATYPICAL_CODE = higDataHolding.IP_RIW_ATypical_Code;

			// Categories A, B and C map to F, and G maps to H; the mapped value keys the age
			// lookup in UC27 and is what gets saved.
			if (HIG_AGE_CATEGORY_CODE == "A" || HIG_AGE_CATEGORY_CODE == "B" || HIG_AGE_CATEGORY_CODE == "C")
			{
				HIG_AGE_CATEGORY_CODE = "F";
			}
			else if (HIG_AGE_CATEGORY_CODE == "G")
			{
				HIG_AGE_CATEGORY_CODE = "H";
			}
		}
		/// <summary>
		/// Entry code "S" or discharge disposition "08" ends the run with atypical "98"; a length
		/// of stay outside 0 to 99999 ends it with "97".
		/// </summary>
		private void UC35()
		{
			if (higDataHolding.EntryCode == "S")
			{
				HIG_LS_TRIM_DAYS = 998;
				HIG_ATYPICAL_CODE = "98";

				IsExit = true;
			}
			else if (higDataHolding.DischargeDisp == "08")
			{
				HIG_LS_TRIM_DAYS = 998;
				HIG_ATYPICAL_CODE = "98";

				IsExit = true;
			}

			//No Valid Length of Stay
			else if (!string.IsNullOrEmpty(higDataHolding.LengthOfStay))
			{
				if ((TOTAL_LOS_DAYS < 0) || (TOTAL_LOS_DAYS > 99999))
				{
					HIG_LS_TRIM_DAYS = 998;
					HIG_ATYPICAL_CODE = "97";

					IsExit = true;
				}
			}
		}

		/// <summary>
		/// Loads base ELOS and weight for the HIG code and sets the SCU and palliative flags, which
		/// the atypical-code remapping depends on.
		/// </summary>
		private void UC36()
		{
			//Assign ELOS and Weight
			//satisfied requirements for ELOS Weight
			HIG_ELOS_WEIGHT_RETURN_CODE = "00";
			if (HIG_ATYPICAL_CODE != "08")
			{
				UC29();
				UC20();

				// Discharge "07" without palliative care remaps "04" to "00", "07" to "01", "14"
				// to "10" and "17" to "11"; other codes are kept.
				if (higDataHolding.DischargeDisp == "07" && palliative_care_flag == 0)
				{
					switch (HIG_ATYPICAL_CODE)
					{
						case "04":
							HIG_ATYPICAL_CODE = "00";
							break;
						case "07":
							HIG_ATYPICAL_CODE = "01";
							break;
						case "14":
							HIG_ATYPICAL_CODE = "10";
							break;
						case "17":
							HIG_ATYPICAL_CODE = "11";
							break;
					}
				}
			}

			// A missing base row zeroes the results through UC16 and stops the run with return
			// code "94".
			DataView tempDV = higDataAccess.HBAM_HIG_Base_Elos_Weight(higDataHolding.GrouperYear, HIG_CODE);
			if (tempDV.Count == 0)
			{
				IsExit = true;
				HIG_ELOS_WEIGHT_RETURN_CODE = "94";
				UC16();
			}
			else
			{
				UC28(tempDV);
				// Tests the holder's original atypical code, not the remapped one; when it is "00"
				// and the stay is within the short-stay trim with none of the listed exclusions,
				// the code becomes "09".
				if (TOTAL_LOS_DAYS <= HIG_SS_TRIM_DAYS && higDataHolding.IP_RIW_ATypical_Code == "00")
				{
					if (higDataHolding.DischargeDisp != "07"
					 && higDataHolding.FI_MECH_VENTILATION_GE96_FLAG != "1"
					 && higDataHolding.FI_MECH_VENTILATION_LT96_FLAG != "1"
					 && higDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG != "1"
					 && HIG_SCU_FLAG != 1)		//---> 30/05/2006 2:40:19 PM
					{
						HIG_ATYPICAL_CODE = "09";
					}
				}
			}
		}
		/// <summary>
		/// Sets the SCU flag when any non-empty SCU number lies within 10 to 80 inclusive;
		/// int.Parse throws on a non-numeric entry.
		/// </summary>
		private void UC29()
		{
			for (int i = 0; i < scuNumber.Length; i++)
			{
				if (!string.IsNullOrEmpty(scuNumber[i]))
				{
					if (int.Parse(scuNumber[i]) >= 10 && int.Parse(scuNumber[i]) <= 80)
					{
						HIG_SCU_FLAG = 1;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Sets the palliative flag when any diagnosis slot holds exactly "Z515".
		/// </summary>
		private void UC20()
		{
			for (int i = 0; i < diagCodes.Length; i++)
			{
				if (!string.IsNullOrEmpty(diagCodes[i]))
				{
					if (diagCodes[i] == "Z515")
					{
						palliative_care_flag = 1;
					}
				}
			}
		}

		/// <summary>
		/// Copies the base row into the working fields; ELOS, weight and per diem start from the
		/// base values so that later steps can add to them.
		/// </summary>
		private void UC28(DataView tempDV)
		{
			// int.Parse throws on a non-integer value here, whereas every other column falls back
			// to 0 through ConvertToDecimal.
			HIG_SS_TRIM_DAYS = (int.Parse(tempDV[0]["hig_ss_trim_days"].ToString()));
			hig_ls_addition = this.ConvertToDecimal(tempDV[0]["hig_ls_addition"].ToString());
			hig_base_elos = ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());
			HIG_ELOS_DAYS =  ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());
			hig_base_weight =  ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());
			HIG_WEIGHT = ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());
			hig_base_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
			hig_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
			HIG_PERDIEM = hig_perdiem;
			hig_base_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());
			hig_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());
			hig_base_ss_weight = ConvertToDecimal(tempDV[0]["hig_base_ss_weight"].ToString());
			hig_base_ss_perdiem = ConvertToDecimal(tempDV[0]["hig_base_ss_perdiem"].ToString());
			hig_maternal_age_elos_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_elos_factor"].ToString());
			hig_maternal_age_weight_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_weight_factor"].ToString());
			hig_maternal_age_pd_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_pd_factor"].ToString());
			hig_maternal_age_opd_factor = ConvertToDecimal(tempDV[0]["hig_maternal_age_opd_factor"].ToString());
			hig_homecare_elos_factor = ConvertToDecimal(tempDV[0]["hig_homecare_elos_factor"].ToString());
			hig_homecare_weight_factor = ConvertToDecimal(tempDV[0]["hig_homecare_weight_factor"].ToString());
			hig_homecare_pd_factor = ConvertToDecimal(tempDV[0]["hig_homecare_pd_factor"].ToString());
			hig_homecare_opd_factor = ConvertToDecimal(tempDV[0]["hig_homecare_opd_factor"].ToString());
			hig_scu_elos_factor = ConvertToDecimal(tempDV[0]["hig_scu_elos_factor"].ToString());
			hig_scu_weight_factor = ConvertToDecimal(tempDV[0]["hig_scu_weight_factor"].ToString());
			hig_scu_pd_factor = ConvertToDecimal(tempDV[0]["hig_scu_pd_factor"].ToString());
			hig_scu_opd_factor = ConvertToDecimal(tempDV[0]["hig_scu_opd_factor"].ToString());
		}

		/// <summary>
		/// Zeroes ELOS, per diem and weight, marks the trim as 999 and the atypical code as "99";
		/// every caller also sets IsExit.
		/// </summary>
		private void UC16()
		{
			//invalid base ELOS WEIGHT
			HIG_ELOS_DAYS = 0;
			HIG_PERDIEM = 0;
			HIG_LS_TRIM_DAYS = 999;
			HIG_WEIGHT = 0;
			HIG_ATYPICAL_CODE = "99";
		}

		/// <summary>
		/// Atypical "08" bypasses the factor steps: the weight is the base per diem times the
		/// length of stay, capped at 4 days, and then the run exits.
		/// </summary>
		private void UC37()
		{

			if (HIG_ATYPICAL_CODE == "08")
			{
				// For example, a per diem of 0.25 with a 7-day stay gives 0.25 × 4 = 1.0.
				HIG_WEIGHT = HIG_PERDIEM * Math.Min(TOTAL_LOS_DAYS, 4);
				HIG_LS_TRIM_DAYS = 998;
				HIG_ELOS_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS, 1);
				HIG_WEIGHT = higDataAccess.ROUND(HIG_WEIGHT, 4);
				if (HIG_WEIGHT > 500)
				{
					HIG_WEIGHT = 500;//---> 30/05/2006
				}
				IsExit = true;
			}
		}

		/// <summary>
		/// Adds the maternal-age factors only when MCC is "13", the age is in years ("Y") and the
		/// age is at least 40.
		/// </summary>
		private void UC21()
		{
			//IsMaterityCase
			if (higDataHolding.MCCValue != "13" || higDataHolding.AgeCode != "Y" || higDataHolding.AgeUnits < 40)
			{
			}
			else
			{
				HIG_MATERNAL_AGE_FLAG = 1;
				HIG_ELOS_DAYS += hig_maternal_age_elos_factor;
				HIG_WEIGHT += hig_maternal_age_weight_factor;
				hig_perdiem += hig_maternal_age_pd_factor;
				hig_outlier_perdiem += hig_maternal_age_opd_factor;
			}
		}

		/// <summary>
		/// Adds the age factors for the HIG code; a missing row zeroes the results through UC16 and
		/// exits with return code "98".
		/// </summary>
		private void UC27()
		{
			decimal ELOS_Factor;
			decimal Weight_Factor;
			decimal PD_Factor;
			decimal OPD_Factor;

			// Keyed on the category already mapped in UC33, so categories A, B and C share the row
			// for F.
			DataView tempDV = higDataAccess.HBAM_HIG_Age_Elos_Weight(higDataHolding.GrouperYear, HIG_CODE,  HIG_AGE_CATEGORY_CODE);
			if (tempDV.Count == 0)
			{
				HIG_ELOS_WEIGHT_RETURN_CODE = "98";
				IsExit = true;
				UC16();
			}
			else
			{
				ELOS_Factor = ConvertToDecimal(tempDV[0]["hig_age_elos_factor"].ToString());
				Weight_Factor = ConvertToDecimal(tempDV[0]["hig_age_weight_factor"].ToString());
				PD_Factor = ConvertToDecimal(tempDV[0]["hig_age_pd_factor"].ToString());
				OPD_Factor = ConvertToDecimal(tempDV[0]["hig_age_opd_factor"].ToString());
				HIG_ELOS_DAYS += ELOS_Factor;
				HIG_WEIGHT += Weight_Factor;
				hig_perdiem += PD_Factor;
				hig_outlier_perdiem += OPD_Factor;
			}
		}

		/// <summary>
		/// Adds the SCU factors loaded by UC28.
		/// </summary>
		private void UC23()
		{
			//is in SCU   
			HIG_ELOS_DAYS += hig_scu_elos_factor;
			HIG_WEIGHT += hig_scu_weight_factor;
			hig_perdiem += hig_scu_pd_factor;
			hig_outlier_perdiem += hig_scu_opd_factor;
		}

		/// <summary>
		/// Adds the home-care factors when discharge is "04" with transfer type "8" or blank, or
		/// discharge is "05" with transfer type "8"; discharge "05" with a blank type does not
		/// qualify.
		/// </summary>
		private void UC22()
		{
			//assign home care
			if(higDataHolding.TransferToType == null) higDataHolding.TransferToType = "";
			if (higDataHolding.DischargeDisp == "04" || higDataHolding.TransferToType == "8")
			{
				if ((higDataHolding.DischargeDisp == "04" || higDataHolding.DischargeDisp == "05")
					&& (higDataHolding.TransferToType == "8" || higDataHolding.TransferToType.Trim() == ""))
				{
					HIG_HOMECARE_FLAG = 1;
					HIG_ELOS_DAYS += hig_homecare_elos_factor;
					HIG_WEIGHT += hig_homecare_weight_factor;
					hig_perdiem += hig_homecare_pd_factor;
					hig_outlier_perdiem += hig_homecare_opd_factor;
				}
			}
		}

		/// <summary>
		/// Applies the out-of-hours factors only when OOHCount is "1" and no unmarked intervention
		/// appears in the OOH assign table for this HIG code.
		/// </summary>
		private void UC26()
		{
			if(higDataHolding.OOHCount != "1")
			{
			    //no OOH flag
				HIG_OOH_FLAG = 0;
			}
			else
			{
				HIG_OOH_FLAG = 1;
				//if any of the OOH intervention is non-invasive, OOH factors not eligible.
				for (int i = 0; i <= intervOOH.GetUpperBound(0); i++)
				{
					// Any such intervention clears the flag and returns before any factor is
					// added.
					if ((intervOOH[i] != "Y") && !string.IsNullOrEmpty(intervCodes[i]))
					{
						DataView tempDV;
						tempDV = higDataAccess.HBAM_HIG_OOH_Assign(higDataHolding.GrouperYear, "0", HIG_CODE, intervCodes[i]);
						if (tempDV.Count != 0)
						{
							HIG_OOH_FLAG = 0;
							return;
						}
					}
				}
				DataView DV = higDataAccess.HBAM_HIG_OOH_Factor(higDataHolding.GrouperYear, HIG_CODE);
				if (DV.Count != 0)
				{
					decimal ELOS_Factor;
					decimal Weight_Factor;
					decimal PD_Factor;
					decimal OPD_Factor;

					ELOS_Factor = ConvertToDecimal(DV[0]["hig_ooh_elos_factor"].ToString());
					Weight_Factor = ConvertToDecimal(DV[0]["hig_ooh_weight_factor"].ToString());
					PD_Factor = ConvertToDecimal(DV[0]["hig_ooh_pd_factor"].ToString());
					OPD_Factor = ConvertToDecimal(DV[0]["hig_ooh_opd_factor"].ToString());
					HIG_ELOS_DAYS += ELOS_Factor;
					HIG_WEIGHT += Weight_Factor;
					hig_perdiem += PD_Factor;
					hig_outlier_perdiem += OPD_Factor;
				}
				else
				{
					// A missing factor row keeps the flag at 1 and sets return code "97" but does
					// not stop the run.
					HIG_ELOS_WEIGHT_RETURN_CODE = "97";
				}
					
			}
		}

		/// <summary>
		/// Only event count codes "2" and "3" carry factors; a missing row for either code zeroes
		/// the results and stops the run with "95".
		/// </summary>
		private void UC11()
		{

			if (higDataHolding.IntervEventCntCode != "2" && higDataHolding.IntervEventCntCode != "3")
			{
				return; 
			}

			decimal ELOS_Factor;
			decimal Weight_Factor;
			decimal PD_Factor;
			decimal OPD_Factor;

			DataView tempDV = higDataAccess.HBAM_HIG_Event_ELOS_Weight(higDataHolding.GrouperYear , HIG_CODE, higDataHolding.IntervEventCntCode);
			if (tempDV.Count != 0)
			{
				ELOS_Factor = ConvertToDecimal(tempDV[0]["hig_event_elos_factor"].ToString());
				Weight_Factor = ConvertToDecimal(tempDV[0]["hig_event_weight_factor"].ToString());
				PD_Factor = ConvertToDecimal(tempDV[0]["hig_event_pd_factor"].ToString());
				OPD_Factor = ConvertToDecimal(tempDV[0]["hig_event_opd_factor"].ToString());
				HIG_ELOS_DAYS += ELOS_Factor;
				HIG_WEIGHT += Weight_Factor;
				hig_perdiem += PD_Factor;
				hig_outlier_perdiem += OPD_Factor;
			}
			else
			{
				//Event BLANK
				HIG_ELOS_WEIGHT_RETURN_CODE = "95";
				IsExit = true;
				UC16();
			}
		}

		/// <summary>
		/// Adds one factor set for each flagged-intervention category; the count code "0" skips the
		/// step and leaves the count at 0.
		/// </summary>
		private void UC10()
		{
			if (higDataHolding.FlaggedIntervCountCode == "0")
			{
				return;
			}

			HIG_FI_TOTAL_CNT = 0;
      decimal ELOS_Factor;
			decimal Weight_Factor;
			decimal PD_Factor;
			decimal OPD_Factor;
			
			// Every slot is read. Categories O, P and Q are neither counted nor adjusted.
			for (int i = 0; i <= higDataHolding.FlaggedInterventionCategoryCode.GetUpperBound(0); i++)
			{
				if(!string.IsNullOrEmpty(higDataHolding.FlaggedInterventionCategoryCode[i]))
				{
					if (higDataHolding.FlaggedInterventionCategoryCode[i] != "O")
						if (higDataHolding.FlaggedInterventionCategoryCode[i] != "P")
							if (higDataHolding.FlaggedInterventionCategoryCode[i] != "Q")
							{
								// Counted before the lookup, so a failed category is included in
								// HIG_FI_TOTAL_CNT.
								HIG_FI_TOTAL_CNT ++;
								
								DataView tempDV = higDataAccess.HBAM_HIG_FI_ELOS_Weight(higDataHolding.GrouperYear , HIG_CODE, higDataHolding.FlaggedInterventionCategoryCode[i]);
								if (tempDV.Count != 0)
								{
									ELOS_Factor = ConvertToDecimal(tempDV[0]["hig_fi_elos_factor"].ToString());
									Weight_Factor = ConvertToDecimal(tempDV[0]["hig_fi_weight_factor"].ToString());
									PD_Factor = ConvertToDecimal(tempDV[0]["hig_fi_pd_factor"].ToString());
									OPD_Factor = ConvertToDecimal(tempDV[0]["hig_fi_opd_factor"].ToString());
									HIG_ELOS_DAYS += ELOS_Factor;
									HIG_WEIGHT += Weight_Factor;
									hig_perdiem += PD_Factor;
									hig_outlier_perdiem += OPD_Factor;
								}
								else
								{
									//Flagged intervention BLANK
									HIG_ELOS_WEIGHT_RETURN_CODE = "96";
									// Stops at the first missing category row, discarding all
									// earlier additions through UC16.
									IsExit = true;
									UC16();
									return;
								}
							}
				}
			}
		}

		/// <summary>
		/// Recomputes whether the stay passes the long-stay trim: any earlier +10 is removed, the
		/// trim is set from the adjusted ELOS, and 10 is added back only if the length of stay
		/// reaches it.
		/// </summary>
		private void UC38()
		{
			if (int.Parse(HIG_ATYPICAL_CODE) >= 10)
			{
				HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE) - 10).ToString().PadLeft(2, '0');
			}
			// For example, an ELOS of 5.3 with an addition of 10.0 gives a trim of 15.3; a 16-day
			// stay turns "00" into "10" and "01" into "11".
			HIG_LS_TRIM_DAYS = higDataAccess.ROUND((HIG_ELOS_DAYS + hig_ls_addition), 1);
			if (ConvertToDecimal(higDataHolding.LengthOfStay) >= HIG_LS_TRIM_DAYS)
			{
				HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE) + 10).ToString();
			}

		}

		/// <summary>
		/// Only non-"00" codes change the weight; for code "00" the base weight plus the factor
		/// additions stands.
		/// </summary>
		private void UC13()
		{
			if (HIG_ATYPICAL_CODE != "00")
			{
				UC17();
			}
		}

		/// <summary>
		/// Code "09" uses the short-stay formula; other codes use the percentile row, and the code
		/// chooses between UC18 (10 or above) and UC30 (7 or below).
		/// </summary>
		private void UC17()
		{
			if (HIG_ATYPICAL_CODE == "09")
			{
				// For example, a short-stay weight of 0.3 plus a per diem of 0.1 over 2 days gives
				// 0.5.
				HIG_WEIGHT = hig_base_ss_weight + hig_base_ss_perdiem * TOTAL_LOS_DAYS;
			}
			else
			{
				DataView tempDV = higDataAccess.HBAM_HIG_FI_AtypicalPercentile(higDataHolding.GrouperYear, HIG_CODE, HIG_ATYPICAL_CODE);
				if (tempDV.Count != 0)
				{
					// A DBNull column yields an empty string, which ConvertToDecimal turns into 0.
					if (tempDV[0]["hig_los_percentile_10"] != null) HIG_LOS_PERCENTILE_10 = ConvertToDecimal(tempDV[0]["hig_los_percentile_10"].ToString());
					if (tempDV[0]["hig_los_percentile_10_pd"] != null) HIG_LOS_PERCENTILE_10_PD = ConvertToDecimal(tempDV[0]["hig_los_percentile_10_pd"].ToString());
					if (tempDV[0]["hig_los_percentile_25"] != null) HIG_LOS_PERCENTILE_25 = ConvertToDecimal(tempDV[0]["hig_los_percentile_25"].ToString());
					if (tempDV[0]["hig_los_percentile_25_pd"] != null) HIG_LOS_PERCENTILE_25_PD = ConvertToDecimal(tempDV[0]["hig_los_percentile_25_pd"].ToString());
					if (tempDV[0]["hig_los_percentile_75"] != null) HIG_LOS_PERCENTILE_75 = ConvertToDecimal(tempDV[0]["hig_los_percentile_75"].ToString());
					if (tempDV[0]["hig_los_percentile_75_opd"] != null) HIG_LOS_PERCENTILE_75_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_75_opd"].ToString());
					if (tempDV[0]["hig_los_percentile_90"] != null) HIG_LOS_PERCENTILE_90 = ConvertToDecimal(tempDV[0]["hig_los_percentile_90"].ToString());
					if (tempDV[0]["hig_los_percentile_90_opd"] != null) HIG_LOS_PERCENTILE_90_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_90_opd"].ToString());
					if (tempDV[0]["hig_los_percentile_95"] != null) HIG_LOS_PERCENTILE_95 = ConvertToDecimal(tempDV[0]["hig_los_percentile_95"].ToString());
					if (tempDV[0]["hig_los_percentile_95_opd"] != null) HIG_LOS_PERCENTILE_95_OPD = ConvertToDecimal(tempDV[0]["hig_los_percentile_95_opd"].ToString());
					if (tempDV[0]["hig_atypical_factor"] != null) HIG_ATYPICAL_FACTOR = ConvertToDecimal(tempDV[0]["hig_atypical_factor"].ToString());

					//when ATypical_Code > 09
					if (int.Parse(HIG_ATYPICAL_CODE) >= 10)
					{
						// Codes 8 and 9 fall through both branches and leave the weight as it is.
						UC18();
					}
					else	//when ATypical_Code < 08
					{
						if (int.Parse(HIG_ATYPICAL_CODE) <= 7)
						{
							UC30();
						}
					}

				}
				else
				{
					// A missing percentile row zeroes the results through UC16 with return code
					// "93".
					HIG_ELOS_WEIGHT_RETURN_CODE = "93";
					IsExit = true;
					UC16();
				}
				
			}
		}

		/// <summary>
		/// Raises the per diem by a percentile amount chosen from the length of stay, floors it at
		/// 0.05 and replaces the whole weight with per diem times days.
		/// </summary>
		private void UC30()
		{
			// Stays up to the 10th percentile add the 10th-percentile amount, stays up to the 25th
			// add the 25th, and longer stays add the atypical factor.
			if (TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_10)
			{
				hig_perdiem = hig_perdiem + HIG_LOS_PERCENTILE_10_PD;
			}
			else if (TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_25)
			{
				hig_perdiem = hig_perdiem + HIG_LOS_PERCENTILE_25_PD;
			}
			else if (TOTAL_LOS_DAYS > HIG_LOS_PERCENTILE_25)
			{
				hig_perdiem = hig_perdiem + HIG_ATYPICAL_FACTOR;
			}
			// Floor so that a negative adjustment cannot push the rate below 0.05.
			if (hig_perdiem.CompareTo(0.05M) < 0)
			{
				hig_perdiem = 0.05M;//--->30/05/2006 2:44:12 PM
			}
			// For example, 0.20 + 0.10 = 0.30 over 2 days gives 0.60; the base weight and weight
			// factors are discarded.
			HIG_WEIGHT = hig_perdiem * TOTAL_LOS_DAYS;
			HIG_PERDIEM_FACTOR = ROUND(hig_perdiem,4);
		}

		/// <summary>
		/// Long-stay outliers keep their weight and add the outlier per diem for each day beyond
		/// the ELOS, with the rate tier chosen by where the stay falls against the 75th, 90th and
		/// 95th percentiles.
		/// </summary>
		private void UC18()
		{
			// Below the 75th percentile the atypical factor is added; for example, with
			// percentiles of 10, 15 and 20, a 17-day stay adds the 90th-percentile amount.
			if (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_75)
			{
				hig_outlier_perdiem += HIG_ATYPICAL_FACTOR;
			}
			//--->30/05/2006 2:45:15 PM Fixed
			else if (TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_75 && (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_90))
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_75_OPD;
			}
			else if (TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_90 && (TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_95))
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_90_OPD;
			}
			else if (TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_95)
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_95_OPD;
			}
			// Same 0.05 floor as in UC30, applied to the outlier rate.
			if (hig_outlier_perdiem < 0.05M)
			{
				hig_outlier_perdiem = 0.05M; //--->30/05/2006 3:02:33 PM
			}
			// For example, a weight of 1.2, an ELOS of 5.0, a 20-day stay and a rate of 0.08 give
			// 1.2 + 0.08 × 15 = 2.4.
			HIG_WEIGHT += hig_outlier_perdiem * (TOTAL_LOS_DAYS - HIG_ELOS_DAYS);
			HIG_PERDIEM_FACTOR = ROUND(hig_outlier_perdiem, 4); //--> Standardize as 4 dp
		}
		#endregion

		#region "Supporting Functions"

		/// <summary>
		/// Parses with the current culture; null, empty or unparsable text returns 0 instead of
		/// throwing.
		/// </summary>
		private decimal ConvertToDecimal(string data)
		{
			decimal ret;
			ret = 0;
			try
			{
				ret = decimal.Parse(data);
			}
			catch
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// Rounds to pos decimal places, turning a ToEven result that went down on a trailing 5
		/// into a round-half-up result; it looks for "." in the current-culture string.
		/// </summary>
		private decimal ROUND(decimal value, int pos)
		{
			string t;
			string aa1;
			int a;
			decimal value_new;

			t = value.ToString();
			a = t.IndexOf(".");
			// decimal.Round defaults to banker's rounding, so 1.23445 becomes 1.2344.
			value_new = decimal.Round(value, pos);

			try
			{
				if (a > -1)
				{
					// Acts only when the digit just past position pos is 5 and the rounded text
					// equals the truncated text, meaning the value was rounded down.
					if (t.Substring(a + 1 + pos, 1) == "5")
					{
						aa1 = value_new.ToString();

						if (aa1 == t.Substring(0, a + pos + 1))
						{
							// For pos 4 this builds "0.0001", so 1.2344 becomes 1.2345.
							aa1 = "0.00000000000000000".Substring(0, pos + 1) + "1";

							value_new = value_new + (decimal.Parse(aa1));
						}
					}
				}
			}
			catch
			{
				// Having fewer than pos + 1 digits after the point makes Substring throw; the
				// exception is swallowed and the decimal.Round result is returned.
				a = 0;
			}
			return value_new;
		}
		#endregion
	}
}
