/*
 * Assigns a HIG code to one abstract and derives its expected length of stay, weight, per-diem
 * factor, flags and atypical code. Inputs come from a GlobalDataHolding, reference rows come from
 * MainDataAccess, and every result is written back to the holding object. All work runs from the
 * constructor, and only province "5" with institution type "1" is grouped; results are saved
 * either way, so a skipped abstract gets the field defaults. Grouping normalizes the intervention
 * and diagnosis arrays, tests up to four split rules for the CMG, then looks up the HIG for the
 * CMG and the splits that matched. Pricing starts from the HIG's base values and adds factor rows
 * in a fixed order, keeping running totals in fields; a step that fails sets IsExit, which skips
 * the rest.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// Each instance holds its state in fields that the step methods read and write in sequence,
	/// and the constructor is the only entry point, so one object covers one calculation.
	/// </summary>
	internal class CalculateHIG_2018
	{
		/// <summary>
		/// Source of every reference lookup (description, splits, base and factor rows) and of the
		/// rounding used in the pricing chain.
		/// </summary>
		private LORLANIX.GrouperEngine.DataAccess.MainDataAccess higDataAccess;
		/// <summary>
		/// Holds the abstract's inputs and receives the results in SaveData; UC62328 also writes
		/// back an empty TransferToType in place of null.
		/// </summary>
		private LORLANIX.GrouperEngine.Interface.GlobalDataHolding higDataHolding;
		#region Object Declaration
		private string HIG_CODE = "";	//  PIC IS X(4).
		/// <summary>
		/// These arrays are taken from the holding object in UC62308 and normalized there. Later
		/// loops index interventions up to slot 19 and diagnoses up to slot 24, so the arrays must
		/// be at least that long.
		/// </summary>
		private string[] diagCodes;	
		private string[] diagTypes;	
		private string[] intervCodes;	
		private string[] intervExtent;	
		private string[] intervStatus;	
		private string[] intervLocation;
		private string[] intervOOH;	
		private string[] intervEpisode;	
		private string[] intervAnaestTech;
		private string[] scuNumber;
		/// <summary>
		/// Stays "00" unless a split type row is missing or the type is unknown ("90"), the branch
		/// row is missing ("91") or the HIG assignment row is missing ("92").
		/// </summary>
		private string HIG_RETURN_CODE;
		private int number_of_intervention;	
		private int number_of_diagnosis;	
		private int TOTAL_LOS_DAYS = 0;	
		/// <summary>
		/// Counts only the leading split codes that are not "000"; the first "000" ends the chain
		/// even if later codes are set.
		/// </summary>
		private int NUMBER_OF_SPLITS = 0;	
		/// <summary>
		/// Split codes read from the branch row for the CMG, where "000" means no split.
		/// </summary>
		private string HIG_SPLIT1_CODE = "000";	
		private string HIG_SPLIT2_CODE = "000";	
		private string HIG_SPLIT3_CODE = "000";	
		private string HIG_SPLIT4_CODE = "000";	
		//CALCULATED
		private decimal HIG_LS_TRIM_DAYS = 0;	
		private decimal HIG_SS_TRIM_DAYS = 0;	
		private int HIG_SCU_FLAG = 0;	
		private int palliative_care_flag = 0;	
		private int HIG_HOMECARE_FLAG = 0;	
		private int HIG_MATERNAL_AGE_FLAG = 0;	
		private int HIG_OOH_FLAG = 0;	
		private int HIG_FI_TOTAL_CNT = 0;	
		private string HIG_AGE_CATEGORY_CODE = "";
		private string HIG_ATYPICAL_CODE = "";	
		//INTERNAL LOCAL
		 string hig_split1;	
		 string hig_split2;	
		 string hig_split3;	
		 string hig_split4;	
		 /// <summary>
		 /// Running expected stay. It starts at the base ELOS, grows with each adjustment step and
		 /// is rounded to one place before the atypical step.
		 /// </summary>
		 decimal HIG_ELOS_DAYS;	
		 /// <summary>
		 /// Running weight, built the same way and rounded to four places and capped at 500 at the
		 /// end of UC62316.
		 /// </summary>
		 decimal HIG_WEIGHT;
		 string HIG_ELOS_WEIGHT_RETURN_CODE;	
		 /// <summary>
		 /// Set only by the per-diem steps UC62335 and UC62336; otherwise it is saved as zero.
		 /// </summary>
		 decimal HIG_PERDIEM_FACTOR;	
		 /// <summary>
		 /// Added to the adjusted ELOS to form the long-stay trim point in UC62332.
		 /// </summary>
		 decimal hig_ls_addition;	
		 decimal hig_base_elos;	
		 decimal hig_base_weight;	
		 decimal hig_base_perdiem;	
		 /// <summary>
		 /// Running per diem, used for the "08" weight and for short or atypical stays in UC62335.
		 /// </summary>
		 decimal hig_perdiem;	
		 decimal hig_base_outlier_perdiem;	
		 /// <summary>
		 /// Running outlier per diem, used only for the extra long-stay days in UC62336.
		 /// </summary>
		 decimal hig_outlier_perdiem;	
		 decimal hig_base_ss_weight;
		 decimal hig_base_ss_perdiem;	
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
		 /// Set by any step that ends the chain: an exclusion, a missing lookup row or "08"
		 /// pricing. UC62316 checks it before each remaining step.
		 /// </summary>
		 bool IsExit = false;
		 /// <summary>
		 /// Percentile thresholds and their per-diem add-ons from the atypical row; UC62335 and
		 /// UC62336 compare them with TOTAL_LOS_DAYS.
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
		/// The whole calculation happens during construction, so the results are on dh1 as soon as
		/// this returns.
		/// </summary>
		public CalculateHIG_2018(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
		{
			higDataAccess = da1;
			higDataHolding = dh1;
			UC62305();
		}

		private void UC62305()
		{
			// Any other province or institution pairing skips grouping. SaveData then writes the
			// defaults: an empty HIG code and description, and zero ELOS and weight.
			if(higDataHolding.Province == "5" && higDataHolding.InstType == "1")
			{
				UC62307();
				UC62316();
			}
			SaveData();
		}

		/// <summary>
		/// Turns the results into fixed-width text. An ELOS of 3.5 becomes "003.5", a weight of
		/// 1.2345 becomes "0001.2345" and an FI count of 3 becomes "03". Negative ELOS or weight
		/// are saved as zero, and a long-stay trim of 998 is saved as "998.0".
		/// </summary>
		private void SaveData()
		{
			higDataHolding.HIG_Code = HIG_CODE;
			higDataHolding.HIG_Code_Description = GetHIGDescription();

			if(HIG_ELOS_DAYS < 0)
			{
				HIG_ELOS_DAYS = 0;
			}
			higDataHolding.HIG_ELOS = HIG_ELOS_DAYS.ToString("0.0").PadLeft(5,'0').ToString();

			if(HIG_WEIGHT < 0)
			{
				HIG_WEIGHT = 0;
			}
			higDataHolding.HIG_Weight = HIG_WEIGHT.ToString("0.0000").PadLeft(9,'0').ToString();
			higDataHolding.HIG_SCU_Flag = HIG_SCU_FLAG.ToString();
			higDataHolding.HIG_Palliative_Care_Flag = palliative_care_flag.ToString();
			higDataHolding.HIG_HomeCare_Flag = HIG_HOMECARE_FLAG.ToString();
			higDataHolding.HIG_Maternal_Age_Flag = HIG_MATERNAL_AGE_FLAG.ToString();
			higDataHolding.HIG_OOH_Flag = HIG_OOH_FLAG.ToString();
			higDataHolding.HIG_FI_Total_Count = HIG_FI_TOTAL_CNT.ToString().PadLeft(2,'0');
			higDataHolding.HIG_Age_Category = HIG_AGE_CATEGORY_CODE.ToString();
			higDataHolding.HIG_Atypical_Code = HIG_ATYPICAL_CODE;
			higDataHolding.HIG_LongStay_Trim_Days = HIG_LS_TRIM_DAYS.ToString("0.0").PadLeft(5,'0').ToString();
			// Short-stay trim days come from an integer column, so plain ToString gives no
			// decimals and 3 becomes "03".
			higDataHolding.HIG_ShortStay_Trim_Days = HIG_SS_TRIM_DAYS.ToString().PadLeft(2,'0');
			higDataHolding.HIG_PERDIEM_FACTOR = HIG_PERDIEM_FACTOR.ToString("0.0000").PadLeft(9,'0').ToString();
		}

		/// <summary>
		/// Returns the long description from the first row for the grouper year and HIG code. It
		/// returns an empty string when the code is blank or no row exists.
		/// </summary>
		private string GetHIGDescription()
		{
			string hig_description = "";

			if(HIG_CODE.Trim().Length > 0)
			{
				DataView dv = higDataAccess.HBAM_HIG_Get_Description(higDataHolding.GrouperYear,HIG_CODE);

				if(dv.Count > 0)
				{
					hig_description = dv[0]["hig_long_e_desc"].ToString();
				}
			}

			return hig_description;
		}

		/// <summary>
		/// The order matters. UC62308 must normalize the arrays and reset the split slots before
		/// UC62309 tests them, and UC62314 needs the split results.
		/// </summary>
		private void UC62307()
		{
			UC62308();
			UC62309();
			UC62314();
		}

		private void UC62308()
		{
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

			// The HIG code starts as the CMG; UC62314 either replaces it or keeps it.
			HIG_CODE = higDataHolding.CMGValue;
			HIG_RETURN_CODE = "00";

			// Null entries in the parallel intervention arrays become empty strings, and non-blank
			// codes are counted. The loop runs to the upper bound of intervCodes and uses the same
			// index in the status, location, extent and OOH arrays.
			int noOfInterv = 0;
			for(int i = 0; i <= intervCodes.GetUpperBound(0); i++)
			{
				if(string.IsNullOrEmpty(intervCodes[i]))
				{
					intervCodes[i] = "";
				}
				else if(intervCodes[i].Trim().Length > 0)
				{
					noOfInterv++;
				}

				if(string.IsNullOrEmpty(intervStatus[i]))
				{
					intervStatus[i] = "";
				}

				if(string.IsNullOrEmpty(intervLocation[i]))
				{
					intervLocation[i] = "";
				}

				if(string.IsNullOrEmpty(intervExtent[i]))
				{
					intervExtent[i] = "";
				}

				if(string.IsNullOrEmpty(intervOOH[i]))
				{
					intervOOH[i] = "";
				}
			}

			number_of_intervention =noOfInterv;

			// Carries the out-of-hospital mark forward within an episode over the first 20 slots:
			// after a "Y" slot, later slots with the same episode and a code are marked "Y". For
			// example, OOH ["", "Y", "", ""] with episodes ["1","1","1","2"] marks slot 2 and
			// leaves slots 0 and 3 as they were.
			string strTemp = "0";

			for(int i = 0; i < 20; i++)
			{
				if(string.IsNullOrEmpty(intervOOH[i]))
				{
					intervOOH[i] = "";
				}

				if(intervOOH[i].ToUpper() == "Y")
				{
					strTemp = intervEpisode[i];
				}
				else if(strTemp == intervEpisode[i])
				{
					if(!string.IsNullOrEmpty(intervCodes[i]))
					{
						intervOOH[i] = "Y";
					}	
				}
			}

			// Blanks any diagnosis that exactly matches an earlier one and counts the distinct
			// non-blank codes; ["A","B","A"] becomes ["A","B",""] with a count of 2. UC62321 and
			// UC276511 later read this deduplicated array.
			int noOfDiag = 0;
			for(int i = 0; i <= diagCodes.GetUpperBound(0); i++)
			{
				if(string.IsNullOrEmpty(diagCodes[i]))
				{
					diagCodes[i] = "";
				}
				else if(diagCodes[i].Trim().Length > 0)
				{
					for(int j = 0; j < i; j++)
					{
						if(diagCodes[i] == diagCodes[j])
						{
							diagCodes[i] = "";
							break;
						}
					}

					if(diagCodes[i].Trim().Length > 0) noOfDiag++;
				}
			}

			number_of_diagnosis = noOfDiag;

			// Each split slot starts as "000", the value UC62314 expects for a split that did not
			// match.
			hig_split1="000";
			hig_split2="000";
			hig_split3="000";
			hig_split4="000";

			// int.Parse throws on an empty or non-integer LengthOfStay, so the value must be
			// integer text before the range check in UC62318.
			TOTAL_LOS_DAYS = int.Parse(higDataHolding.LengthOfStay);
		}

		/// <summary>
		/// Evaluates splits 1 to N in order. A split code with no type row sets "90" and stops,
		/// leaving the later slots at "000". An unknown type also sets "90" in UC276446, but the
		/// loop goes on.
		/// </summary>
		private void UC62309()
		{
			UC62310();
			// This return is also taken when the branch lookup found no row.
			if(NUMBER_OF_SPLITS == 0) return;

			string split_code;
			for(int i = 1;i <= NUMBER_OF_SPLITS;i++)
			{
				switch(i)
				{
					case 1:
						split_code = HIG_SPLIT1_CODE;
						break;
					case 2:
						split_code = HIG_SPLIT2_CODE;
						break;
					case 3:
						split_code = HIG_SPLIT3_CODE;
						break;
					case 4:
						split_code = HIG_SPLIT4_CODE;
						break;
					default:
						split_code = "";
						break;
				}

				using(DataView dv = higDataAccess.HBAM_HIG_Split(higDataHolding.GrouperYear,split_code))
				{
					if(dv.Count > 0)
					{
						UC276446(dv[0]["hig_split_type_code"].ToString(),split_code,i);
					}
					else
					{
						HIG_RETURN_CODE = "90";
						return;
					}
				}	

			}
		}

		/// <summary>
		/// Counts only an unbroken run of codes that are not "000": "123","000","456","000" gives
		/// one split, so split 3 is never tested. With no branch row, the codes keep their previous
		/// values, the count stays 0 and the return code is "91".
		/// </summary>
		private void UC62310()
		{
			NUMBER_OF_SPLITS = 0;
			DataView dv = higDataAccess.HBAM_HIG_Branch_Logic(higDataHolding.GrouperYear,higDataHolding.CMGValue);

			if(dv.Count > 0)
			{
				HIG_SPLIT1_CODE = dv[0]["hig_split1_code"].ToString();
				HIG_SPLIT2_CODE = dv[0]["hig_split2_code"].ToString();
				HIG_SPLIT3_CODE = dv[0]["hig_split3_code"].ToString();
				HIG_SPLIT4_CODE = dv[0]["hig_split4_code"].ToString();

				if(HIG_SPLIT1_CODE != "000")
				{
					NUMBER_OF_SPLITS++;
					if(HIG_SPLIT2_CODE != "000")
					{
						NUMBER_OF_SPLITS++;
						if(HIG_SPLIT3_CODE != "000")
						{
							NUMBER_OF_SPLITS++;
							if(HIG_SPLIT4_CODE != "000")
							{
								NUMBER_OF_SPLITS++;
							}
						}
					}
				}
			}
			else
			{
				HIG_RETURN_CODE = "91";
			}
		}

		/// <summary>
		/// Type "I" tests interventions, "U" the main diagnosis, "S" the other diagnoses and "C"
		/// the comorbidity level.
		/// </summary>
		private void UC276446(string split_type,string split_code,int i)
		{
			if(split_type == "I")
			{
				UC62311(split_code,i);
			}
			else if(split_type == "U" || split_type == "S")
			{
				UC62312(split_code,i,split_type);
			}
			else if(split_type == "C")
			{
				UC62313(split_code,i);
			}
			else
				HIG_RETURN_CODE = "90";
		}

		/// <summary>
		/// Scans the first 20 intervention slots, skipping empty codes and status "A". The first
		/// intervention found in the split's list records the split and ends the scan.
		/// </summary>
		private void UC62311(string SlipCode,int split_count)
		{
			for(int i = 0;i < 20;i++)
			{
				if(!string.IsNullOrEmpty(intervCodes[i]))
				{
					if(intervStatus[i] != "A")
					{
						DataView dv = higDataAccess.HBAM_HIG_Split_Intervention(higDataHolding.GrouperYear,"0",SlipCode,intervCodes[i]);
						if(dv.Count > 0)
						{
							SetHIG_SplitCode(SlipCode, split_count);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the matched split code into the slot for its position; positions outside 1 to 4
		/// are ignored.
		/// </summary>
		private void SetHIG_SplitCode(string SlipCode, int split_count)
		{
			if(split_count == 1){hig_split1 = SlipCode;}
			else if(split_count == 2){hig_split2 = SlipCode;}
			else if(split_count == 3){hig_split3 = SlipCode;}
			else if(split_count == 4){hig_split4 = SlipCode;}
		}

		/// <summary>
		/// A "U" split checks only the holding's main DiagnosisCode, while any other type passed
		/// here checks the diagnosis array.
		/// </summary>
		private void UC62312(string SlipCode,int split_count,string SlitpType)
		{
			if(SlitpType == "U")
			{
				DataView dv = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear,"0",SlipCode, higDataHolding.DiagnosisCode);
				if(dv.Count > 0)
				{
					SetHIG_SplitCode(SlipCode, split_count);
				}
			}
			else
			{
				UC276511(SlipCode,split_count);
			}
		}

		/// <summary>
		/// Starts at index 1, so slot 0 is not checked, and runs to index 24. A slot is tested when
		/// its type occurs in "12WXY", and the first code found in the split's list records the
		/// split.
		/// </summary>
		private void UC276511(string SlipCode,int split_count)
		{
			for(int i = 1;i < 25;i++)
			{
				if("12WXY".IndexOf(diagTypes[i]) >= 0)
				{
					DataView dv = higDataAccess.HBAM_HIG_Split_Diagnosis(higDataHolding.GrouperYear,"0",SlipCode, diagCodes[i]);
					if(dv.Count > 0)
					{
						SetHIG_SplitCode(SlipCode, split_count);
						return;
					}
				}
			}
		}

		/// <summary>
		/// A comorbidity level of "0" or "8" satisfies the split; any other level leaves the slot
		/// at "000".
		/// </summary>
		private void UC62313(string SlipCode,int split_count)
		{
			if(higDataHolding.Comorbidity_Level == "0" || higDataHolding.Comorbidity_Level == "8")
			{
				SetHIG_SplitCode(SlipCode, split_count);
			}
		}

		/// <summary>
		/// Looks up the HIG for the CMG and the four split slots. With no row it sets "92" and
		/// keeps the CMG as the HIG code.
		/// </summary>
		private void UC62314()
		{
			DataView dv = higDataAccess.HBAM_HIG_Assign(higDataHolding.GrouperYear,higDataHolding.CMGValue,hig_split1,hig_split2,hig_split3,hig_split4);
			if(dv.Count > 0)
			{
				HIG_CODE = dv[0]["hig_code"].ToString();
			}
			else
			{
				HIG_RETURN_CODE = "92";
				HIG_CODE = higDataHolding.CMGValue;
			}
		}

		/// <summary>
		/// Runs the pricing steps in a fixed order, each guarded by IsExit, so a failed step stops
		/// all later additions. ELOS is rounded after the long-stay trim step but before the
		/// atypical step, so the trim point uses the unrounded ELOS and UC62336 uses the rounded
		/// one. The final weight rounding and the 500 cap run even after an exit.
		/// </summary>
		private void UC62316()
		{
			UC62317();
			UC62318();
			if(!IsExit) UC62319();
			// Atypical "08" is priced by per diem in UC62324, which ends the chain.
			if(!IsExit && HIG_ATYPICAL_CODE == "08") UC62324();
			if(!IsExit) UC62325();
			if(!IsExit) UC62326();
			// SCU factors apply only when UC62320 found a qualifying SCU number.
			if(!IsExit && HIG_SCU_FLAG == 1) UC62327();
			if(!IsExit) UC62328();
			if(!IsExit) UC62329();
			if(!IsExit) UC62330();
			if(!IsExit) UC62331();
			if(!IsExit) UC62332();

			HIG_ELOS_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS,1);

			if(!IsExit) UC62333();
			
			HIG_WEIGHT = higDataAccess.ROUND(HIG_WEIGHT,4);

			if(HIG_WEIGHT > 500)
			{
				HIG_WEIGHT = 500;
			}
		}

		/// <summary>
		/// Resets the running values and flags and takes the atypical code from the input. Age
		/// categories "A", "B" and "C" become "F", and "G" becomes "H", before the age lookup in
		/// UC62326.
		/// </summary>
		private void UC62317()
		{
			HIG_ELOS_DAYS = 0;
			HIG_PERDIEM_FACTOR = 0;
			hig_outlier_perdiem = 0;
			HIG_FI_TOTAL_CNT = 0;
			hig_perdiem = 0;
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

			if(HIG_AGE_CATEGORY_CODE == "A" || HIG_AGE_CATEGORY_CODE == "B" || HIG_AGE_CATEGORY_CODE == "C")
			{
				HIG_AGE_CATEGORY_CODE = "F";
			}
			else if(HIG_AGE_CATEGORY_CODE == "G")
			{
				HIG_AGE_CATEGORY_CODE = "H";
			}
		}

		/// <summary>
		/// Excludes the abstract from pricing in three cases. Entry code "S" or discharge
		/// disposition "08" gives atypical "98", and a stay below 0 or above 99999 days gives "97".
		/// Each sets the long-stay trim to 998 and ends the chain, so ELOS and weight keep their
		/// reset zero values.
		/// </summary>
		private void UC62318()
		{
			if(higDataHolding.EntryCode == "S")
			{
				HIG_LS_TRIM_DAYS = 998;
				HIG_ATYPICAL_CODE = "98";
				IsExit = true;
			}
			else if(higDataHolding.DischargeDisp == "08")
			{
				HIG_LS_TRIM_DAYS = 998;
				HIG_ATYPICAL_CODE = "98";
				IsExit = true;
			}
			else if(!string.IsNullOrEmpty(higDataHolding.LengthOfStay))
			{
				if(TOTAL_LOS_DAYS < 0 || TOTAL_LOS_DAYS > 99999)
				{
					HIG_LS_TRIM_DAYS = 998;
					HIG_ATYPICAL_CODE = "97";
					IsExit = true;
				}
			}
		}

		/// <summary>
		/// Sets the SCU and palliative flags, may remap the atypical code, then loads the base row
		/// for the HIG. With no base row the return code is "94" and UC62323 zeroes the results.
		/// </summary>
		private void UC62319()
		{
			HIG_ELOS_WEIGHT_RETURN_CODE = "00";

			if(HIG_ATYPICAL_CODE != "08")
			{
				UC62320();
				UC62321();
                // For a two-character discharge disposition found in the 72, 73, 74 list, and no
                // palliative care, UC276536 moves the atypical code to its counterpart.
                if (higDataHolding.DischargeDisp.Length == 2 && "72, 73, 74".Contains(higDataHolding.DischargeDisp) && palliative_care_flag == 0)
                {
					UC276536();
                }
			}
	
			DataView dv = higDataAccess.HBAM_HIG_Base_Elos_Weight(higDataHolding.GrouperYear,HIG_CODE);
			if(dv.Count == 0)
			{
				IsExit = true;
				HIG_ELOS_WEIGHT_RETURN_CODE = "94";
				UC62323();
			}
			else
			{
				UC62322(dv);
				// Short-stay test: a stay at or under the trim days becomes "09" when the input
				// atypical code is "00". It uses the holding value, not the possibly remapped
				// field. Discharge 72 to 74, a mechanical ventilation or vascular access flag, or
				// the SCU flag each block it. For example, with trim 2 and a 1-day stay, none of
				// these gives "09".
				if(TOTAL_LOS_DAYS <= HIG_SS_TRIM_DAYS && higDataHolding.IP_RIW_ATypical_Code == "00")
				{
					if(higDataHolding.DischargeDisp != "72" && higDataHolding.DischargeDisp != "73" && higDataHolding.DischargeDisp != "74" && higDataHolding.FI_MECH_VENTILATION_GE96_FLAG == "0" && higDataHolding.FI_MECH_VENTILATION_LT96_FLAG == "0" && higDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == "0" && HIG_SCU_FLAG == 0)
					{	
						HIG_ATYPICAL_CODE = "09";
					}
				}
			}
		}

		/// <summary>
		/// Codes not listed are left unchanged. The tens digit is kept, which UC62332 later strips
		/// and sets again for long stays.
		/// </summary>
		private void UC276536()
		{
            switch(HIG_ATYPICAL_CODE)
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

		/// <summary>
		/// Any SCU number from 10 to 80 inclusive sets the flag; int.Parse throws on a non-empty,
		/// non-integer entry.
		/// </summary>
		private void UC62320()
		{
			for(int i = 0; i < scuNumber.Length; i++)
			{
				if(!string.IsNullOrEmpty(scuNumber[i]))
				{
					if(int.Parse(scuNumber[i]) >= 10 && int.Parse(scuNumber[i]) <= 80)
					{
						 HIG_SCU_FLAG = 1;
						 break;
					}
				}
			}
		}

		/// <summary>
		/// An exact "Z515" anywhere in the deduplicated diagnosis array sets the palliative flag.
		/// </summary>
		private void UC62321()
		{
			for(int i = 0; i < diagCodes.Length; i++)
			{
				if(!string.IsNullOrEmpty(diagCodes[i]))
				{
					if(diagCodes[i] == "Z515")
					{
						 palliative_care_flag = 1;
						 break;
					}
				}
			}
		}

		/// <summary>
		/// Loads the base row: ELOS, weight, per diem and outlier per diem start at their base
		/// values, and the adjustment factors are kept for later steps. Short-stay trim days use
		/// int.Parse and throw on a null or non-integer column. Every other column goes through
		/// ConvertToDecimal, so a null or unparsable value becomes 0.
		/// </summary>
		private void UC62322(DataView tempDV)
		{
			HIG_SS_TRIM_DAYS = int.Parse(tempDV[0]["hig_ss_trim_days"].ToString());
			hig_ls_addition = ConvertToDecimal(tempDV[0]["hig_ls_addition"].ToString());
			hig_base_elos = ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());
			HIG_ELOS_DAYS = ConvertToDecimal(tempDV[0]["hig_base_elos"].ToString());
			hig_base_weight = ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());
			HIG_WEIGHT = ConvertToDecimal(tempDV[0]["hig_base_weight"].ToString());
			hig_base_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
			hig_perdiem = ConvertToDecimal(tempDV[0]["hig_base_perdiem"].ToString());
			hig_base_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());
			hig_outlier_perdiem = ConvertToDecimal(tempDV[0]["hig_base_outlier_perdiem"].ToString());
			hig_base_ss_weight = ConvertToDecimal(tempDV[0]["hig_base_ss_weight"].ToString());
			hig_base_ss_perdiem =  ConvertToDecimal(tempDV[0]["hig_base_ss_perdiem"].ToString());
			hig_maternal_age_elos_factor	= ConvertToDecimal(tempDV[0]["hig_maternal_age_elos_factor"].ToString());
			hig_maternal_age_weight_factor	= ConvertToDecimal(tempDV[0]["hig_maternal_age_weight_factor"].ToString());
			hig_maternal_age_pd_factor			= ConvertToDecimal(tempDV[0]["hig_maternal_age_pd_factor"].ToString());
			hig_maternal_age_opd_factor		= ConvertToDecimal(tempDV[0]["hig_maternal_age_opd_factor"].ToString());
			hig_homecare_elos_factor				= ConvertToDecimal(tempDV[0]["hig_homecare_elos_factor"].ToString());
			hig_homecare_weight_factor			= ConvertToDecimal(tempDV[0]["hig_homecare_weight_factor"].ToString());
			hig_homecare_pd_factor					= ConvertToDecimal(tempDV[0]["hig_homecare_pd_factor"].ToString());
			hig_homecare_opd_factor					= ConvertToDecimal(tempDV[0]["hig_homecare_opd_factor"].ToString());
			hig_scu_elos_factor							= ConvertToDecimal(tempDV[0]["hig_scu_elos_factor"].ToString());
			hig_scu_weight_factor						= ConvertToDecimal(tempDV[0]["hig_scu_weight_factor"].ToString());
			hig_scu_pd_factor								= ConvertToDecimal(tempDV[0]["hig_scu_pd_factor"].ToString());
			hig_scu_opd_factor							= ConvertToDecimal(tempDV[0]["hig_scu_opd_factor"].ToString());
		}
		
		/// <summary>
		/// Failure result shared by every missing-lookup exit: zero ELOS, weight and per diem, a
		/// long-stay trim of 999 and atypical "99".
		/// </summary>
		private void UC62323()
		{
			HIG_ELOS_DAYS = 0;
			hig_perdiem = 0;
			HIG_LS_TRIM_DAYS = 999;
			HIG_WEIGHT = 0;
			HIG_ATYPICAL_CODE = "99";
		}

		/// <summary>
		/// Atypical "08" weight is the per diem times the stay, counting at most 4 days; a per diem
		/// of 0.25 and a 6-day stay give 1.0. ELOS stays at its base value, and the chain ends, so
		/// no other adjustment applies.
		/// </summary>
		private void UC62324()
		{
			HIG_WEIGHT = hig_perdiem*(Math.Min(TOTAL_LOS_DAYS,4));
			HIG_LS_TRIM_DAYS = 998;
			HIG_ELOS_DAYS	  = higDataAccess.ROUND(HIG_ELOS_DAYS,1);
			HIG_WEIGHT  = higDataAccess.ROUND(HIG_WEIGHT,4);

			if(HIG_WEIGHT > 500)
			{
				HIG_WEIGHT = 500;
			}

			IsExit = true;
		}

		/// <summary>
		/// Applies only when MCC is "13", age code is "Y" and AgeUnits is 40 or more. It then adds
		/// the base row's maternal factors to all four running values.
		/// </summary>
		private void UC62325()
		{
			if(higDataHolding.MCCValue != "13" || higDataHolding.AgeCode != "Y")
			{
				return;
			}
			else if(higDataHolding.AgeUnits < 40)
			{
				return;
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
		/// Adds the age-category factors for the HIG. A missing row is a failure with return code
		/// "98" and the zeroed result.
		/// </summary>
		private void UC62326()
		{
			DataView dv = higDataAccess.HBAM_HIG_Age_Elos_Weight(higDataHolding.GrouperYear,HIG_CODE,HIG_AGE_CATEGORY_CODE);
			if(dv.Count == 0)
			{
				HIG_ELOS_WEIGHT_RETURN_CODE = "98";
				IsExit = true;
				UC62323();
			}
			else
			{
				decimal hig_age_elos_factor = ConvertToDecimal(dv[0]["hig_age_elos_factor"].ToString());
				decimal hig_age_weight_factor = ConvertToDecimal(dv[0]["hig_age_weight_factor"].ToString());
				decimal hig_age_pd_factor = ConvertToDecimal(dv[0]["hig_age_pd_factor"].ToString());
				decimal hig_age_opd_factor = ConvertToDecimal(dv[0]["hig_age_opd_factor"].ToString());

				HIG_ELOS_DAYS += hig_age_elos_factor;
				HIG_WEIGHT += hig_age_weight_factor;
				hig_perdiem += hig_age_pd_factor;
				hig_outlier_perdiem += hig_age_opd_factor;
			}
		}

		private void UC62327()
		{
			HIG_ELOS_DAYS += hig_scu_elos_factor;
			HIG_WEIGHT += hig_scu_weight_factor;
			hig_perdiem += hig_scu_pd_factor;
			hig_outlier_perdiem += hig_scu_opd_factor;
		}

		/// <summary>
		/// Home care applies for discharge disposition "04" with transfer type "8". A null transfer
		/// type is first replaced with an empty string on the holding object.
		/// </summary>
		private void UC62328()
		{
			if(higDataHolding.TransferToType == null) higDataHolding.TransferToType="";
			if(higDataHolding.DischargeDisp == "04" && higDataHolding.TransferToType == "8")
			{
				HIG_HOMECARE_FLAG = 1;

				HIG_ELOS_DAYS += hig_homecare_elos_factor;
				HIG_WEIGHT += hig_homecare_weight_factor;
				hig_perdiem += hig_homecare_pd_factor;
				hig_outlier_perdiem += hig_homecare_opd_factor;
			}
		}

		/// <summary>
		/// Needs an OOH count of "1" to set the flag. If no intervention cancels it, the OOH factor
		/// row is added. With no factor row the return code becomes "97", yet the flag stays 1 and
		/// the chain continues.
		/// </summary>
		private void UC62329()
		{
			if(higDataHolding.OOHCount != "1")
			{
				HIG_OOH_FLAG = 0;
			}
			else
			{
				HIG_OOH_FLAG = 1;
				DataView dv;
				// Every slot up to and including the upper bound is checked. A non-OOH
				// intervention listed for this HIG cancels the OOH adjustment.
				for(int i = 0; i <= intervOOH.GetUpperBound(0); i++)
				{
					if( intervOOH[i] != "Y" && !string.IsNullOrEmpty(intervCodes[i]) )
					{
						dv = higDataAccess.HBAM_HIG_OOH_Assign(higDataHolding.GrouperYear,"0",HIG_CODE,intervCodes[i]);
						if(dv.Count > 0)
						{
							HIG_OOH_FLAG = 0;
							return;
						}
					}
				}

				dv = higDataAccess.HBAM_HIG_OOH_Factor(higDataHolding.GrouperYear,HIG_CODE);
				if(dv.Count > 0)
				{
					decimal hig_ooh_elos_factor = ConvertToDecimal(dv[0]["hig_ooh_elos_factor"].ToString());
					decimal hig_ooh_weight_factor = ConvertToDecimal(dv[0]["hig_ooh_weight_factor"].ToString());
					decimal hig_ooh_pd_factor = ConvertToDecimal(dv[0]["hig_ooh_pd_factor"].ToString());
					decimal hig_ooh_opd_factor = ConvertToDecimal(dv[0]["hig_ooh_opd_factor"].ToString());

					HIG_ELOS_DAYS += hig_ooh_elos_factor;
					HIG_WEIGHT += hig_ooh_weight_factor;
					hig_perdiem += hig_ooh_pd_factor;
					hig_outlier_perdiem += hig_ooh_opd_factor;
				}
				else
				{
					HIG_ELOS_WEIGHT_RETURN_CODE = "97";
				}
			}	
		}

		/// <summary>
		/// Only event count codes "2" and "3" get event factors. A missing row for either is a
		/// failure with return code "95".
		/// </summary>
		private void UC62330()
		{
			if(higDataHolding.IntervEventCntCode != "2" && higDataHolding.IntervEventCntCode != "3")
			{
				return;
			}
			
			DataView dv = higDataAccess.HBAM_HIG_Event_ELOS_Weight(higDataHolding.GrouperYear,HIG_CODE,higDataHolding.IntervEventCntCode);
			if(dv.Count > 0)
			{
				decimal hig_event_elos_factor = ConvertToDecimal(dv[0]["hig_event_elos_factor"].ToString());
				decimal hig_event_weight_factor = ConvertToDecimal(dv[0]["hig_event_weight_factor"].ToString());
				decimal hig_event_pd_factor = ConvertToDecimal(dv[0]["hig_event_pd_factor"].ToString());
				decimal hig_event_opd_factor = ConvertToDecimal(dv[0]["hig_event_opd_factor"].ToString());

				HIG_ELOS_DAYS += hig_event_elos_factor;
				HIG_WEIGHT += hig_event_weight_factor;
				hig_perdiem += hig_event_pd_factor;
				hig_outlier_perdiem += hig_event_opd_factor;
			}
			else
			{
				HIG_ELOS_WEIGHT_RETURN_CODE = "95";
				IsExit = true;
				UC62323();
			}
		}

		/// <summary>
		/// Each non-empty flagged category other than "O", "P" and "Q" counts once and adds its
		/// factor row, so a repeated category adds twice; ["A","O","B"] gives a count of 2. A
		/// missing row fails with "96" and stops, leaving the count at the entries seen so far, the
		/// failing one included.
		/// </summary>
		private void UC62331()
		{
			if(higDataHolding.FlaggedIntervCountCode == "0")
			{
				return;
			}
			
			HIG_FI_TOTAL_CNT= 0;
			for(int i =0; i <= higDataHolding.FlaggedInterventionCategoryCode.GetUpperBound(0);i++)
			{
				if(! string.IsNullOrEmpty(higDataHolding.FlaggedInterventionCategoryCode[i]))
				{
					if(higDataHolding.FlaggedInterventionCategoryCode[i] != "O"
						&& higDataHolding.FlaggedInterventionCategoryCode[i] != "P"
						&& higDataHolding.FlaggedInterventionCategoryCode[i] != "Q")
					{
						HIG_FI_TOTAL_CNT +=1;
						DataView dv = higDataAccess.HBAM_HIG_FI_ELOS_Weight(higDataHolding.GrouperYear,HIG_CODE,higDataHolding.FlaggedInterventionCategoryCode[i]);
						if(dv.Count > 0)
						{
							decimal hig_fi_elos_factor = ConvertToDecimal(dv[0]["hig_fi_elos_factor"].ToString());
							decimal hig_fi_weight_factor = ConvertToDecimal(dv[0]["hig_fi_weight_factor"].ToString());
							decimal hig_fi_pd_factor = ConvertToDecimal(dv[0]["hig_fi_pd_factor"].ToString());
							decimal hig_fi_opd_factor = ConvertToDecimal(dv[0]["hig_fi_opd_factor"].ToString());

							HIG_ELOS_DAYS += hig_fi_elos_factor;
							HIG_WEIGHT += hig_fi_weight_factor;
							hig_perdiem += hig_fi_pd_factor;
							hig_outlier_perdiem += hig_fi_opd_factor;
						}
						else 
						{
							HIG_ELOS_WEIGHT_RETURN_CODE = "96";
							IsExit = true;
							UC62323();
							return;
						}
					}
				}
			}
		}
	
		/// <summary>
		/// Resets the long-stay marker. A code of 10 or more loses 10, so "14" becomes "04". The
		/// trim point is ELOS plus the long-stay addition, passed through higDataAccess.ROUND at
		/// one place. A stay at or past it adds 10 back: an ELOS of 5.2 plus 10 gives a trim of
		/// 15.2, and a 16-day stay turns "00" into "10". int.Parse throws if the code is not
		/// numeric.
		/// </summary>
		private void UC62332()
		{
			if(int.Parse(HIG_ATYPICAL_CODE) >= 10)
			{
				HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE)-10).ToString().PadLeft(2,'0');
			}

			HIG_LS_TRIM_DAYS = higDataAccess.ROUND(HIG_ELOS_DAYS+hig_ls_addition,1);

			if(ConvertToDecimal(higDataHolding.LengthOfStay) >= HIG_LS_TRIM_DAYS)
			{
				HIG_ATYPICAL_CODE = (int.Parse(HIG_ATYPICAL_CODE)+10).ToString();
			}
		}

		/// <summary>
		/// Only atypical codes other than "00" are repriced; typical cases keep the accumulated
		/// weight.
		/// </summary>
		private void UC62333()
		{
			if(HIG_ATYPICAL_CODE != "00")
			{
				UC62334();
			}
		}

		/// <summary>
		/// Short stay "09" is priced as the short-stay weight plus the short-stay per diem for each
		/// day: 0.3 + 0.1 × 2 days = 0.5. Other codes use the percentile row: 10 or more goes to
		/// the long-stay outlier rule and 7 or less to the per-diem rule. A missing row fails with
		/// "93".
		/// </summary>
		private void UC62334()
		{
			if(HIG_ATYPICAL_CODE == "09")
			{
				HIG_WEIGHT = hig_base_ss_weight + hig_base_ss_perdiem*TOTAL_LOS_DAYS;
			}
			else
			{
				DataView dv = higDataAccess.HBAM_HIG_FI_AtypicalPercentile(higDataHolding.GrouperYear,HIG_CODE,HIG_ATYPICAL_CODE);
				if(dv.Count > 0)
				{
					// A null database column reads as empty text here, and ConvertToDecimal turns
					// it into 0.
					if(dv[0]["hig_los_percentile_10"] != null) HIG_LOS_PERCENTILE_10 = ConvertToDecimal(dv[0]["hig_los_percentile_10"].ToString());
					if(dv[0]["hig_los_percentile_10_pd"] != null) HIG_LOS_PERCENTILE_10_PD = ConvertToDecimal(dv[0]["hig_los_percentile_10_pd"].ToString());
					if(dv[0]["hig_los_percentile_25"] != null) HIG_LOS_PERCENTILE_25 = ConvertToDecimal(dv[0]["hig_los_percentile_25"].ToString());
					if(dv[0]["hig_los_percentile_25_pd"] != null) HIG_LOS_PERCENTILE_25_PD = ConvertToDecimal(dv[0]["hig_los_percentile_25_pd"].ToString());
					if(dv[0]["hig_los_percentile_75"] != null) HIG_LOS_PERCENTILE_75 = ConvertToDecimal(dv[0]["hig_los_percentile_75"].ToString());
					if(dv[0]["hig_los_percentile_75_opd"] != null) HIG_LOS_PERCENTILE_75_OPD = ConvertToDecimal(dv[0]["hig_los_percentile_75_opd"].ToString());
					if(dv[0]["hig_los_percentile_90"] != null) HIG_LOS_PERCENTILE_90 = ConvertToDecimal(dv[0]["hig_los_percentile_90"].ToString());
					if(dv[0]["hig_los_percentile_90_opd"] != null) HIG_LOS_PERCENTILE_90_OPD = ConvertToDecimal(dv[0]["hig_los_percentile_90_opd"].ToString());
					if(dv[0]["hig_los_percentile_95"] != null) HIG_LOS_PERCENTILE_95 = ConvertToDecimal(dv[0]["hig_los_percentile_95"].ToString());
					if(dv[0]["hig_los_percentile_95_opd"] != null) HIG_LOS_PERCENTILE_95_OPD = ConvertToDecimal(dv[0]["hig_los_percentile_95_opd"].ToString());
					if(dv[0]["hig_atypical_factor"] != null) HIG_ATYPICAL_FACTOR = ConvertToDecimal(dv[0]["hig_atypical_factor"].ToString());

					if(int.Parse(HIG_ATYPICAL_CODE) >= 10)
					{
						UC62336();
					}
					else if(int.Parse(HIG_ATYPICAL_CODE) <= 7)
					{
						UC62335();
					}
				}
				else
				{
					HIG_ELOS_WEIGHT_RETURN_CODE = "93";
					IsExit = true;
					UC62323();
				}
			}
		}

		/// <summary>
		/// Replaces the weight with per diem times stay after adding a percentile add-on. Stays up
		/// to the 10th percentile add its per diem, stays up to the 25th add that one, and longer
		/// stays add the atypical factor; the per diem has a floor of 0.05. Example: per diem 0.2,
		/// p10 2, p25 4, p25 add-on 0.1 and a 3-day stay give 0.3 × 3 = 0.9.
		/// </summary>
		private void UC62335()
		{
			if(TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_10)
				hig_perdiem += HIG_LOS_PERCENTILE_10_PD;
			else if(TOTAL_LOS_DAYS <= HIG_LOS_PERCENTILE_25)
				hig_perdiem += HIG_LOS_PERCENTILE_25_PD;
			else if(TOTAL_LOS_DAYS > HIG_LOS_PERCENTILE_25)
				hig_perdiem += HIG_ATYPICAL_FACTOR;

			if(hig_perdiem < 0.05m)
					hig_perdiem = 0.05m;

			HIG_WEIGHT = hig_perdiem*TOTAL_LOS_DAYS;
			HIG_PERDIEM_FACTOR = ROUND(hig_perdiem,4);
		}

		/// <summary>
		/// Adds outlier pay for the days beyond the rounded ELOS. Below the 75th percentile the
		/// outlier per diem gets the atypical factor; otherwise it gets the add-on of the highest
		/// band reached (75th, 90th or 95th), with a floor of 0.05. Example: ELOS 8.0, a 20-day
		/// stay and an outlier per diem of 0.1 add 1.2 to the weight.
		/// </summary>
		private void UC62336()
		{
			if(TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_75)
			{
				hig_outlier_perdiem += HIG_ATYPICAL_FACTOR;
			}
			else if(TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_75
				&& TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_90)  
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_75_OPD;
			}
			else if(TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_90
				&& TOTAL_LOS_DAYS < HIG_LOS_PERCENTILE_95)  
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_90_OPD;
			}
			else if(TOTAL_LOS_DAYS >= HIG_LOS_PERCENTILE_95)  
			{
				hig_outlier_perdiem += HIG_LOS_PERCENTILE_95_OPD;
			}

			if(hig_outlier_perdiem < 0.05m)
					hig_outlier_perdiem = 0.05m;

			HIG_WEIGHT	+= hig_outlier_perdiem*(TOTAL_LOS_DAYS-HIG_ELOS_DAYS);
			HIG_PERDIEM_FACTOR	      = ROUND(hig_outlier_perdiem,4);
		}

		#region Conversion Function
		/// <summary>
		/// Parses with the current culture. Any failure, including null or empty text, yields 0
		/// instead of throwing.
		/// </summary>
		private decimal ConvertToDecimal(string data)
		{
			decimal decimalValue;
			try
			{
				decimalValue = Decimal.Parse(data);
			}
			catch
			{
				decimalValue = 0;
			}
			return decimalValue;
		}
		#endregion

		/// <summary>
		/// Rounds to pos places and lifts exact midpoints that decimal.Round's default banker's
		/// rounding took down. For 0.12345 at 4 places, decimal.Round gives 0.1234. The next digit
		/// is 5 and the result equals the truncated text, so 0.0001 is added to give 0.1235.
		/// Results already rounded up, and text with no "." separator in the current culture, are
		/// returned unchanged.
		/// </summary>
		private decimal ROUND(decimal value,int pos)
		{
			string temp = value.ToString();
			string dValue;
			int location=temp.IndexOf(".");
			decimal ret = decimal.Round(value,pos);

			try
			{
				if(location > -1)
				{
					if(temp.Length > location + 1 + pos)
					{
						if(temp.Substring(location+1+pos,1) == "5")
						{
							dValue = ret.ToString();
							if(dValue == temp.Substring(0,location+pos+1))
							{
								// Builds one unit in the last kept place: pos 4 gives "0.000" +
								// "1" = "0.0001", and pos 1 gives "0.1".
								string nextPosition = ("0.00000000000000000".Substring(0,(pos+1))) + "1";

								ret = ret + decimal.Parse(nextPosition);
							}
						}
					}
				}
			}
			catch
			{
				location = 0;
			}

			return ret;
		}

	}
}
