/*
 * Computes, for one record held in a GlobalDataHolding, an expected length of stay, trim days, a
 * resource intensity weight (RIW), an RI level and total factor, a per diem, CMG percentiles and a
 * dollar value, and writes them back to that holder. The constructor copies inputs into fields,
 * de-duplicates flagged categories, derives pre-delivery days and then starts a chain of Erw
 * steps, each testing one condition and calling the next. The steps share all working values
 * through fields: lookups from MainDataAccess supply base values, then factor rows multiply them.
 * A missing row sets zero values, RI level "8" and a return code from "70" to "77". Each path that
 * finishes without an exception ends in Erw000, which rounds and publishes the results.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;



namespace LORLANIX.GrouperEngine
{
	/// <summary>
	/// The constructor runs the whole calculation, so creating an instance is what fills the
	/// holder's outputs; the fields are working state for that one run.
	/// </summary>
	internal class CalculatorELOSRIW2010
	{
		
		
		
		#region "Inputs"
		/// <summary>
		/// Only the field initializer sets "1" on the pre-delivery short path through Erw020A,
		/// which never assigns a level, so this default is what gets published there.
		/// </summary>
		private string ip_RI_Level = "1";
		/// <summary>
		/// The holder is both the source of every input and the destination of every result.
		/// </summary>
		private LORLANIX.GrouperEngine.DataAccess.MainDataAccess cmgDataAccess;
		private LORLANIX.GrouperEngine.Interface.GlobalDataHolding cmgDataHolding;
		
		/// <summary>
		/// Ratio of the final weight to the base weight; Erw054 uses it to look up the RI level.
		/// </summary>
		private decimal ip_RI_Total_Factor;
		/// <summary>
		/// Backs ip_RIW, the published weight. Erw018 scales it by the OOH factor; later factor
		/// steps scale RIW instead.
		/// </summary>
		private decimal pip_RIW;
		private decimal fact_RIW;
		/// <summary>
		/// Backs RIW, the working weight that comorbidity, flagged, event and interaction factors
		/// multiply before Erw046A or Erw052 turn it into ip_RIW.
		/// </summary>
		private decimal pRIW;
		private decimal pbase_RIW;
		private decimal pelos_Days;
		private decimal ip_RI_PerDiem;
		private decimal ptrim_Days;
		
		/// <summary>
		/// Two-digit code: "00" when nothing applies, "01" to "08" from CMG and transfer or
		/// discharge checks, plus 10 once the stay exceeds trim days, and "97" to "99" for rejected
		/// records.
		/// </summary>
		private string ip_RIW_ATypical_Code;
		
		
		/// <summary>
		/// "00" on success; each failed lookup sets its own value from "70" to "77".
		/// </summary>
		private string elos_RIW_RTC;
		
		#endregion
		
		
		#region "Bases"
		/// <summary>
		/// Base values keep the row read in Erw014, while perDiem and outlier_PerDiem below are the
		/// working copies that factors multiply.
		/// </summary>
		private decimal pbase_ELOS;
		private decimal pbase_Trim;
		private decimal base_PerDiem;
		private decimal base_Outlier_PerDiem;
		
		private decimal perDiem;
		private decimal outlier_PerDiem;
		
		
		#endregion
		
		#region "COST"
		private decimal ip_PerDiem;
		#endregion
		
		#region "LOS variables"
		/// <summary>
		/// Holds 0 when LengthOfStay does not parse; Erw004 rejects such records separately.
		/// </summary>
		private int total_LOS_Days;
		private int intervention_OOH_Count;
		
		
		private string methodology_Year;
		
		private string cmg_Age_Category_Code;
		private string cmg_Code;
		private string mcc_Code;
		private string mcc_Partition_Code;
		private string interv_Event_Cnt_Code;
		private string comorbidity_Level;
		private int flagged_Interv_Cnt_Code;
		/// <summary>
		/// Filled by PreCalc with the distinct non-empty categories, packed from index 0; Erw026
		/// reads entries 0 to Total_falgged_intervention - 1.
		/// </summary>
		private string[] flagged_Interv_Category_Code = new string[20];
		/// <summary>
		/// The initial array is replaced by the holder's array in InitilizeCalculation; PreCalc
		/// reads its 20 slots as raw input.
		/// </summary>
		private string[] flagged_interv_Category_Code = new string[20];
		/// <summary>
		/// Count of distinct flagged categories, which can differ from flagged_Interv_Cnt_Code;
		/// FLAGGED_INTERV_TOTAL_CNT rows compare against this count.
		/// </summary>
		private int Total_falgged_intervention;
		/// <summary>
		/// Bounds read in Erw048; only the maximum caps los_Group in Erw050.
		/// </summary>
		private decimal total_LOS_Days_Min;
		private decimal total_LOS_Days_Max;
		
		private decimal plos_Group;
		private decimal non_Fact_RIW;
		private decimal atypical_Outlier_Perdiem_Factor;
		private decimal atypical_PD_Factor;

        /// <summary>
        /// These stay null when the percentile lookup finds no row, and null is then copied to the
        /// holder.
        /// </summary>
        string AverageAcuteLOS;
        string Acute_LOS_10th_Percentile;
        string Acute_LOS_25th_Percentile;
        string Acute_LOS_50th_Percentile;

		
		#endregion
		
		#region "Factors"
		
		/// <summary>
		/// Set to 1 when there are no OOH interventions; Erw046A uses base_RIW times this factor as
		/// the floor of the typical weight.
		/// </summary>
		private decimal interv_OOH_IP_RIW_FACTOR;
		private decimal COMORBIDITY_LEVEL_CODE;
		private decimal FLAGGED_INTERV_CNT_CODE;

        
		#endregion
		
		
		private string pre_Delivery_Flag;
		/// <summary>
		/// Largest gap in days between admission and a matching intervention, in the range 0 to
		/// 200; Erw020A and Erw046A use it only when it exceeds 1.
		/// </summary>
		private int pre_Delivery_Days=0;
		private decimal interv_OOH_ELOS_FACTOR;

		public CalculatorELOSRIW2010(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
		{
			cmgDataHolding = dh1;
			cmgDataAccess = da1;
			InitilizeCalculation();
		}
		
		/// <summary>
		/// Order matters: the fields must be loaded before PreCalc and CalculatePreDeliveryDays
		/// run, and both must finish before Erw001, because the chain reads their results.
		/// </summary>
		private void InitilizeCalculation()
		{
			if (!System.Int32.TryParse(cmgDataHolding.LengthOfStay, out total_LOS_Days)) total_LOS_Days = 0;
			// Unlike the length of stay, this conversion has no fallback, so a value that cannot
			// be converted throws out of the constructor.
			intervention_OOH_Count = System.Convert.ToInt32(cmgDataHolding.OOHCount);
			methodology_Year = cmgDataHolding.GrouperYear;
			cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
			cmg_Code = cmgDataHolding.CMGValue;
			mcc_Code = cmgDataHolding.MCCValue;
			mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
			interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;
			comorbidity_Level = cmgDataHolding.Comorbidity_Level;
			flagged_Interv_Cnt_Code = System.Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
			// Replaces the field's array with the holder's own array. When the flagged count is
			// positive, PreCalc indexes it 0 to 19, so it must have at least 20 entries.
			flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;
			
			
			PreCalc();
			
			
			
			
			CalculatePreDeliveryDays();
			Erw001();

		}

        /// <summary>
        /// This function will calculate pre_Delivery_Days to be used 
        /// in the fact_RIW definition when MCCPartCode = 13D 
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
            // Set from the first diagnosis code, which must not be null because its Length is read
            // directly.
            bool mother = false;

            // if the first three characters of diag1 are Z37 then mom 
            // else if diag1 starts with O and its sixth character is 1, or its sixth character is 2, then mom 

            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    mother = true;
                }
            }
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if (
                    (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O" && cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")
                    || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2")
                {
                    mother = true;
                }
            }

            // if mom then
            if (mother)
            {
                // Only the qualifying case resets the count; otherwise it keeps its field
                // initializer value of 0.
                pre_Delivery_Days = 0;
                // Assumes GetinterventionCodes and GetInterventionDate each hold at least 20
                // entries.
                for (int mmjj = 0; mmjj < 20; mmjj++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[mmjj]))
                    {
                        // Substring(0, 5) throws on a non-empty code shorter than five characters,
                        // so codes reaching here must have at least five.
                        if ((cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD50"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD51"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD52"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD53"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD54"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD55"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD56"
                            || cmgDataHolding.GetinterventionCodes[mmjj].Substring(0, 5) == "5MD60")
                            && cmgDataHolding.GetinterventionCodes[mmjj].ToString().Length > 0)
                        {
                            TimeSpan tempDate;
                            string interventionDate = cmgDataHolding.GetInterventionDate[mmjj];

                            // A matching intervention without a date borrows the nearest earlier
                            // slot that has one: if slots 3 and 2 are blank and slot 1 has a date,
                            // slot 1's date is used. If no earlier date exists, the intervention
                            // is ignored.
                            if (string.IsNullOrEmpty(interventionDate))
                            {
                                for (int h = mmjj - 1; h >= 0; h--)
                                {
                                    interventionDate = cmgDataHolding.GetInterventionDate[h];
                                    if (!string.IsNullOrEmpty(interventionDate))
                                        break;
                                }
                            }
                            if (!string.IsNullOrEmpty(interventionDate))
                            {

                                // Both strings are parsed with the current culture. TimeSpan.Days
                                // keeps whole days only, so 3 days 20 hours counts as 3. A date
                                // before admission gives a negative value, which never lowers the
                                // running maximum because that maximum starts at 0.
                                tempDate = Convert.ToDateTime(interventionDate) - Convert.ToDateTime(cmgDataHolding.AdmitDate);

                                if (pre_Delivery_Days < tempDate.Days)
                                {
                                    pre_Delivery_Days = tempDate.Days;
                                }
                                mother = true;
                            }
                        }
                    }
                }
            }

            // Caps the value at 200 days whatever the dates give.
            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }
 
        }
		
		/// <summary>
		/// De-duplicates categories. Input {"A","B","A",null,…} yields flagged_Interv_Category_Code
		/// {"A","B",null,…} and a total of 2. Each candidate is compared against all 20 target
		/// slots, and the unfilled null slots never match a non-empty value. When the flagged count
		/// code is 0 or less, the total stays 0 whatever categories exist.
		/// </summary>
		private void PreCalc()
		{
			string tempFlaggedCategory;
			int flagged_Cat_Index = 0;
			if (flagged_Interv_Cnt_Code > 0)
			{
				for (int tempCount = 0; tempCount < 20; tempCount++)
				{
					tempFlaggedCategory = flagged_interv_Category_Code[tempCount];
					if (string.IsNullOrEmpty(tempFlaggedCategory)) { }
					else
					{
						for (int distinctCount = 0; distinctCount < 20; distinctCount++)
						{
							if (flagged_Interv_Category_Code[distinctCount] == tempFlaggedCategory)
								tempFlaggedCategory = null;
						}
						if (tempFlaggedCategory != null)
						{
							flagged_Interv_Category_Code[flagged_Cat_Index] = tempFlaggedCategory;
							flagged_Cat_Index = flagged_Cat_Index + 1;
						}
					}
				}
			}
			
			Total_falgged_intervention = flagged_Cat_Index;
		}
		
		/// <summary>
		/// Replaces the age category, comorbidity, event count and flagged count with the Test_Data
		/// row for the record's UID, and also writes two of them back to the holder. It only
		/// changes the result if it runs before Erw001.
		/// </summary>
		private void TestCalculation()
		{
			string tempUID;
			string tempfromClause;
			
			tempUID = cmgDataHolding.UID;
			tempfromClause = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
			DataView tempDV1 = cmgDataAccess.Test_Data(tempUID, tempfromClause);
			if (tempDV1.Count > 0)
			{
				cmg_Age_Category_Code = tempDV1[0]["CMGAgeCat"].ToString();
				comorbidity_Level = tempDV1[0]["comorbidity"].ToString();
				interv_Event_Cnt_Code = tempDV1[0]["IntervEventCountCode"].ToString();
				cmgDataHolding.IntervEventCntCode = tempDV1[0]["IntervEventCountCode"].ToString();
				cmgDataHolding.FlaggedIntervCountCode = tempDV1[0]["FlaggedIntervCountCode"].ToString();
				flagged_Interv_Cnt_Code = System.Convert.ToInt16(tempDV1[0]["FlaggedIntervCountCode"].ToString());
			}
			
		}
		
		/// <summary>
		/// Final step of each path. It rounds the results and publishes them, so every value it
		/// reads must be settled before it is called.
		/// </summary>
		private void Erw000()
		{
			
			// decimal.Round rounds a midpoint to the even digit, so 4.25 becomes 4.2 and 4.35
			// becomes 4.4.
			elos_Days = decimal.Round(elos_Days, 1);
			ip_RIW = ROUND(ip_RIW, 8);
			
			//Population of data
			cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
			cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_RI_PerDiem);
			// 25 becomes "025"; the sentinels 997 to 999 pass through unchanged.
			cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
			// 1.2345 becomes "0001.2345", nine characters.
			cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
			cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
			cmgDataHolding.IP_RI_Level = ip_RI_Level;
			cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
			cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RTC;
			
			// Must follow the final ip_RIW, because the dollar value is cost times that weight.
			cmgDataHolding.RIWDollarValue = CalRIWDollar();
			// Percentiles are keyed on the final RI level. Any failure here is swallowed, so the
			// other outputs are still published.
			try
			{
				Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile = Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
                
			}
			catch {}
		}
		
		
		
		
		/// <summary>
		/// Reached from Erw021's OOH branch. Level "1" is set only when the total factor is exactly
		/// 1; for example 1.2 gives "0".
		/// </summary>
		private void Erw101()
		{
			
			if (ip_RI_Total_Factor == 1)
			{
				ip_RI_Level = "1";
				ip_RIW = ROUND(ip_RIW, 4);
				Erw000();
			}
			else
			{
				ip_RI_Level = "0";
				ip_RIW = ROUND(ip_RIW, 4);
				Erw000();
			}
		}
		
		
		/// <summary>
		/// At or below the base weight, the outlier weight is used unclamped. Above it, the outlier
		/// weight is held between non_Fact_RIW and 35 times that: with non_Fact_RIW 2.0, 80 becomes
		/// 70 and 1.5 becomes 2.0.
		/// </summary>
		private void Erw102()
		{
			if (RIW <= base_RIW)
			{
				ip_RIW = ROUND(fact_RIW, 4);
				Erw053();
			}
			else
			{
				decimal tempRIW = fact_RIW;
				if (tempRIW < non_Fact_RIW)
					tempRIW = non_Fact_RIW;
				if (tempRIW > (non_Fact_RIW * 35))
					tempRIW = (non_Fact_RIW * 35);
				ip_RIW = ROUND(tempRIW, 8);
				Erw053();
			}
		}
		
		
		
		
		/// <summary>
		/// Chain entry. Erw001 to Erw003 each route a record matching one value to the same
		/// sentinel outputs: trim 998, code "98", level "8".
		/// </summary>
		private void Erw001()
		{
			if (cmgDataHolding.InstType == "A")
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 998;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "98";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "00";
				Erw000();
			}
			else
			{
				Erw002();
			}
		}
		
		
		
		private void Erw002()
		{
			if (cmgDataHolding.EntryCode == "S")
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 998;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "98";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "00";
				Erw000();
			}
			else
			{
				Erw003();
			}
		}
		
		
		private void Erw003()
		{
			if (cmgDataHolding.DischargeDisp == "08")
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 998;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "98";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "00";
				Erw000();
			}
			else
			{
				Erw004();
			}
		}
		
		
		private void Erw004()
		{
			// Short-circuit evaluation keeps Convert.ToInt32 from running on text that IsNumeric
			// rejected.
			if (IsNumeric(cmgDataHolding.LengthOfStay) == false || Convert.ToInt32(cmgDataHolding.LengthOfStay) < 0)
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 997;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "97";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "00";
				Erw000();
			}
			else
			{
				// Records that pass these checks start as typical with a success code, so later
				// steps only need to overwrite them.
				ip_RIW_ATypical_Code = "00";
				elos_RIW_RTC = "00";
				Erw005();
			}
		}
		
		
		private void Erw005()
		{
			int tempvar1=0;
			// A non-numeric CMG counts as 0 here and continues on the normal path; the lookup in
			// Erw014 still uses the original text.
			if(Int32.TryParse(cmgDataHolding.CMGValue,out tempvar1) == false )
				tempvar1 = 0;

			// CMG values above 989 get code "08", which Erw015 sends down its own short per-diem
			// path.
			if (tempvar1 > 989)
			{
				ip_RIW_ATypical_Code = "08";
				Erw014();
			}
			else
			{
				Erw006();
			}
		}
		
		
		private void Erw006()
		{
			// Transfers in lead to codes "05", "06", "07" or "01", and all other records to "02",
			// "03", "04" or unchanged "00". A transfer out is checked before the discharge
			// disposition, so it wins when both apply.
			if (cmgDataHolding.TransferFrom == "1")
			{
				Erw007();
			}
			else
			{
				Erw011();
			}
		}
		
		
		private void Erw007()
		{
			if (cmgDataHolding.TransferTo == "1")
			{
				ip_RIW_ATypical_Code = "05";
				Erw014();
			}
			else
			{
				Erw008();
			}
		}
		
		
		private void Erw008()
		{
			if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
			{
				ip_RIW_ATypical_Code = "06";
				Erw014();
			}
			else
			{
				Erw009();
			}
		}
		
		
		private void Erw009()
		{
			if (cmgDataHolding.DischargeDisp == "07")
			{
				ip_RIW_ATypical_Code = "07";
				Erw014();
			}
			else
			{
				ip_RIW_ATypical_Code = "01";
				Erw014();
			}
		}
		
		
		private void Erw011()
		{
			if (cmgDataHolding.TransferTo == "1")
			{
				ip_RIW_ATypical_Code = "02";
				Erw014();
			}
			else
			{
				Erw012();
			}
		}
		
		
		private void Erw012()
		{
			if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
			{
				ip_RIW_ATypical_Code = "03";
				Erw014();
			}
			else
			{
				Erw013();
			}
		}
		
		
		private void Erw013()
		{
			if (cmgDataHolding.DischargeDisp == "07")
			{
				ip_RIW_ATypical_Code = "04";
				Erw014();
			}
			else
			{
				// Neither condition changes the code here, so it stays "00".
				Erw014();
			}
		}
		
		
		/// <summary>
		/// Loads the base ELOS, trim, RIW, per diem and outlier per diem for year, CMG and age
		/// category. The base values seed both the working values and the published weight. With no
		/// row, the record ends with trim 999, code "99" and return code "70".
		/// </summary>
		private void Erw014()
		{
			
			DataView da1 = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);
			if (da1.Count > 0)
			{
				base_ELOS = System.Convert.ToDecimal(da1[0]["BASE_ELOS_DAYS"].ToString());
				base_Trim = System.Convert.ToDecimal(da1[0]["BASE_TRIM_DAYS"].ToString());
				base_RIW = System.Convert.ToDecimal(da1[0]["BASE_IP_RIW"].ToString());
				base_PerDiem = System.Convert.ToDecimal(da1[0]["BASE_PD"].ToString());
				base_Outlier_PerDiem = System.Convert.ToDecimal(da1[0]["BASE_OPD"].ToString());
				elos_Days = base_ELOS;
				RIW = base_RIW;
				ip_RIW = base_RIW;
				perDiem = base_PerDiem;
				outlier_PerDiem = base_Outlier_PerDiem;
				Erw015();
			}
			else
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 999;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "99";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "70";
				Erw000();
			}
		}
		
		
		private void Erw015()
		{
			// Only code "08" takes this branch; it uses base values alone and skips every factor
			// step.
			if (ip_RIW_ATypical_Code == "08")
			{
				elos_Days = base_ELOS;
				trim_Days = base_Trim;
				ip_PerDiem = base_PerDiem;
				Erw016();
			}
			else
			{
				Erw017();
			}
		}
		
		
		private void Erw016()
		{
			// Shorter than expected stays are paid per day: base per diem 0.2 times a 3-day stay
			// gives 0.6. Otherwise the base weight applies. Neither branch looks up the RI level;
			// it is fixed at "1".
			if (total_LOS_Days < elos_Days)
			{
				ip_RIW = ip_PerDiem * total_LOS_Days;
				ip_RI_Total_Factor = 1;
				ip_RI_Level = "1";
				Erw000();
			}
			else
			{
				ip_RIW = base_RIW;
				ip_RI_Total_Factor = 1;
				ip_RI_Level = "1";
				Erw000();
			}
		}
		
		
		private void Erw017()
		{
			
			// Without OOH interventions the OOH factors are neutral and trim starts at its base
			// value.
			if (intervention_OOH_Count == 0)
			{
				interv_OOH_IP_RIW_FACTOR = 1;
				interv_OOH_ELOS_FACTOR = 1;
				trim_Days = base_Trim;
				Erw019();
			}
			else
			{
				Erw018();
			}
		}
		
		
		private void Erw018()
		{
			
			
			// OOH factors scale ELOS, trim, the weight and both per diems. RIW is synced to the
			// scaled ip_RIW so later factors compound on it: base 1.0 with factor 1.2 makes both
			// 1.2. With no row, the return code is "71".
			DataView da2 = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
			if (da2.Count > 0)
			{
				
				decimal interv_OOH_PD_FACTOR;
				decimal interv_OOH_OPD_FACTOR;
				interv_OOH_IP_RIW_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
				interv_OOH_PD_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_OOH_PD_FACTOR"].ToString());
				interv_OOH_OPD_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_OOH_OPD_FACTOR"].ToString());
				interv_OOH_ELOS_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_OOH_ELOS_FACTOR"].ToString());
				elos_Days = elos_Days * interv_OOH_ELOS_FACTOR;
				trim_Days = base_Trim * interv_OOH_ELOS_FACTOR;
				ip_RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
				RIW = ip_RIW;
				perDiem = perDiem * interv_OOH_PD_FACTOR;
				outlier_PerDiem = outlier_PerDiem * interv_OOH_OPD_FACTOR;
				Erw019();
			}
			else
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 999;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "99";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "71";
				Erw000();
			}
		}
		
		
		private void Erw019()
		{
			
			
			// string.Contains is a substring test, so "0", "8" or "08" pass for comorbidity and
			// flagged count, and "1", "8" or "18" for event count; the Length checks exclude empty
			// text. comorbidity_Level and interv_Event_Cnt_Code must not be null, since Contains
			// throws on a null argument.
			if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && "08".Contains(flagged_Interv_Cnt_Code.ToString()) && flagged_Interv_Cnt_Code.ToString().Length > 0 && "18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0) Erw020();
			else Erw022();
		}
		
		
		private void Erw020()
		{
			
			
			// A typical stay within trim days gets the simple result; a longer or atypical stay
			// goes straight to Erw041 and its caps.
			if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= trim_Days)
			{
				Erw020A();
			}
			else Erw041();
		}
		
		private void Erw020A()
		{
			// Pre-delivery case: base 0.5 plus 3 days times outlier per diem 0.1 gives 0.8.
			// ip_RI_PerDiem and ip_RI_Level are not assigned here, so they publish their earlier
			// values.
			if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
			{
                ip_RIW = ROUND(base_RIW + (pre_Delivery_Days * outlier_PerDiem), 4);
				pre_Delivery_Flag = "Y";
				ip_PerDiem = perDiem;
				elos_Days = base_ELOS;
				trim_Days = base_Trim;
				ip_RI_Total_Factor = 1;
				Erw000();
			}
			else
			{
				Erw021();
			}
		}
		
		private void Erw021()
		{
		
		
			// Without OOH the base ELOS and trim are restored and the factor is 1. With OOH the
			// scaled ELOS and trim are kept, and the factor is ip_RIW / base_RIW, which needs a
			// non-zero base weight.
			if (intervention_OOH_Count == 0)
			{
				elos_Days = ROUND(base_ELOS, 2);
				trim_Days = base_Trim;
				ip_RI_Total_Factor = 1;
				ip_RI_Level = "1";
				ip_RIW = ROUND(ip_RIW, 4);
				Erw000();
			}
			else
			{
				elos_Days = ROUND(elos_Days, 2);
				trim_Days = trim_Days;
				ip_RI_Total_Factor = ROUND(ip_RIW / base_RIW, 4);
				Erw101();
			}
		}
		
		
		private void Erw022()
		{
			
			
			// Comorbidity text that is a substring of "1234", such as "2", triggers the
			// comorbidity lookup.
			if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0) Erw023();
			else Erw024();
		}
		
		
		private void Erw023()
		{
			
			
			// The four comorbidity factors multiply ELOS, RIW, per diem and outlier per diem;
			// ip_RIW is left as it was. With no row, the return code is "72".
			DataView da2 = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);
			if (da2.Count > 0)
			{
				
				decimal COMORBIDITY_ELOS_FACTOR;
				decimal COMORBIDITY_IP_RIW_FACTOR;
				decimal COMORBIDITY_PD_FACTOR;
				decimal COMORBIDITY_OPD_FACTOR;
				COMORBIDITY_ELOS_FACTOR = System.Convert.ToDecimal(da2[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
				COMORBIDITY_IP_RIW_FACTOR = System.Convert.ToDecimal(da2[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
				COMORBIDITY_PD_FACTOR = System.Convert.ToDecimal(da2[0]["COMORBIDITY_PD_FACTOR"].ToString());
				COMORBIDITY_OPD_FACTOR = System.Convert.ToDecimal(da2[0]["COMORBIDITY_OPD_FACTOR"].ToString());
				elos_Days = elos_Days * COMORBIDITY_ELOS_FACTOR;
				RIW = RIW * COMORBIDITY_IP_RIW_FACTOR;
				perDiem = perDiem * COMORBIDITY_PD_FACTOR;
				outlier_PerDiem = outlier_PerDiem * COMORBIDITY_OPD_FACTOR;
				Erw024();
			}
			else
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 999;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "99";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "72";
				Erw000();
			}
		}
		
		
		private void Erw024()
		{
			
			
			// Flagged count codes 1 to 6 trigger one lookup per distinct category.
			if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) Erw025();
			else Erw027();
		}
		
		
		private void Erw025()
		{
			// Any failed lookup stops the loop, and the result is then output with the return
			// code "73" set in Erw026.
			for (int i = 0; i < Total_falgged_intervention; i++)
			{
				
				// A true result means the error outputs are already set; returning here also stops
				// the chain from continuing to Erw027.
				if (Erw026(i)) { Erw000(); return; }
			}
			Erw027();
		}
		
		/// <summary>
		/// Applies one category's factors. Repeated calls compound, so RIW factors 1.1 and 1.2
		/// multiply RIW by 1.32. Returns false on success and true once a missing row has set the
		/// "73" outputs. index must be below 20.
		/// </summary>
		public bool Erw026(int index)
		{
			DataView da2 = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);
			if (da2.Count > 0)
			{
				
				decimal FLAGGED_INTERV_ELOS_FACTOR;
				decimal FLAGGED_INTERV_IP_RIW_FACTOR;
				decimal FLAGGED_INTERV_PD_FACTOR;
				decimal FLAGGED_INTERV_OPD_FACTOR;
				FLAGGED_INTERV_ELOS_FACTOR = System.Convert.ToDecimal(da2[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
				FLAGGED_INTERV_IP_RIW_FACTOR = System.Convert.ToDecimal(da2[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
				FLAGGED_INTERV_PD_FACTOR = System.Convert.ToDecimal(da2[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
				FLAGGED_INTERV_OPD_FACTOR = System.Convert.ToDecimal(da2[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());
				elos_Days = elos_Days * FLAGGED_INTERV_ELOS_FACTOR;
				RIW = RIW * FLAGGED_INTERV_IP_RIW_FACTOR;
				perDiem = perDiem * FLAGGED_INTERV_PD_FACTOR;
				outlier_PerDiem = outlier_PerDiem * FLAGGED_INTERV_OPD_FACTOR;
				return false;
			}
			else
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 999;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "99";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "73";
				return true;
			}
			
		}
		
		
		private void Erw027()
		{
			
			
			// Event count codes "2" or "3" trigger the event lookup; the value must not be null,
			// since Contains throws on a null argument.
			if ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0) Erw028();
			else Erw029();
		}
		
		
		private void Erw028()
		{
			
			
			// The event factors multiply the same four working values. With no row, the return
			// code is "74".
			DataView da2 = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);
			if (da2.Count > 0)
			{
				
				decimal INTERV_EVENT_ELOS_FACTOR;
				decimal INTERV_EVENT_IP_RIW_FACTOR;
				decimal INTERV_EVENT_PD_FACTOR;
				decimal INTERV_EVENT_OPD_FACTOR;
				INTERV_EVENT_ELOS_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
				INTERV_EVENT_IP_RIW_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
				INTERV_EVENT_PD_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_EVENT_PD_FACTOR"].ToString());
				INTERV_EVENT_OPD_FACTOR = System.Convert.ToDecimal(da2[0]["INTERV_EVENT_OPD_FACTOR"].ToString());
				elos_Days = elos_Days * INTERV_EVENT_ELOS_FACTOR;
				RIW = RIW * INTERV_EVENT_IP_RIW_FACTOR;
				perDiem = perDiem * INTERV_EVENT_PD_FACTOR;
				outlier_PerDiem = outlier_PerDiem * INTERV_EVENT_OPD_FACTOR;
				Erw029();
			}
			else
			{
				elos_Days = 0;
				ip_RI_PerDiem = 0;
				trim_Days = 999;
				ip_RIW = 0;
				ip_RIW_ATypical_Code = "99";
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "74";
				Erw000();
			}
		}
		
		
		/// <summary>
		/// Reads columns by ordinal position, so the view's column order matters. Each row holds
		/// nine name and value pairs in columns 3 to 20, and factors for ELOS, RIW, per diem and
		/// outlier per diem in columns 21 to 24. A row applies only when all nine pairs match, and
		/// several matching rows compound their factors.
		/// </summary>
		private void CheckFactorInteraction(DataView tempDV)
		{
			
			if (tempDV.Count > 0)
			{
				int tempVar1 = 3;
				int tempVar2 = 4;
				int tempVar3 = 5;
				int tempVar4 = 6;
				int tempVar5 = 7;
				int tempVar6 = 8;
				int tempVar7 = 9;
				int tempVar8 = 10;
				int tempVar9 = 11;
				int tempVar10 = 12;
				int tempVar11 = 13;
				int tempVar12 = 14;
				int tempVar13 = 15;
				int tempVar14 = 16;
				int tempVar15 = 17;
				int tempVar16 = 18;
				int tempVar17 = 19;
				int tempVar18 = 20;
				int tempVar21 = 21;
				int tempVar22 = 22;
				int tempVar23 = 23;
				int tempVar24 = 24;
				
				
				for (int i = 0; i < tempDV.Count; i++)
				{
					
					bool tempBool1 = false;
					bool tempBool2 = false;
					bool tempBool3 = false;
					bool tempBool4 = false;
					bool tempBool5 = false;
					bool tempBool6 = false;
					bool tempBool7 = false;
					bool tempBool8 = false;
					bool tempBool9 = false;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar1].ToString(), tempDV[i][tempVar2].ToString())) tempBool1 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar3].ToString(), tempDV[i][tempVar4].ToString())) tempBool2 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar5].ToString(), tempDV[i][tempVar6].ToString())) tempBool3 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar7].ToString(), tempDV[i][tempVar8].ToString())) tempBool4 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar9].ToString(), tempDV[i][tempVar10].ToString())) tempBool5 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar11].ToString(), tempDV[i][tempVar12].ToString())) tempBool6 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar13].ToString(), tempDV[i][tempVar14].ToString())) tempBool7 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar15].ToString(), tempDV[i][tempVar16].ToString())) tempBool8 = true;
					if (CheckFactorInteractionVariables(tempDV[i][tempVar17].ToString(), tempDV[i][tempVar18].ToString())) tempBool9 = true;
					if (tempBool1 && tempBool2 && tempBool3 && tempBool4 && tempBool5 && tempBool6 && tempBool7 && tempBool8 && tempBool9)
					{
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][tempVar21].ToString());
                        RIW = RIW * Convert.ToDecimal(tempDV[i][tempVar22].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][tempVar23].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][tempVar24].ToString());
						
					}
				}
				
			}
		}
		
		/// <summary>
		/// Compares the record's current value for a named variable to the row's value using exact,
		/// case-sensitive string equality. An empty name, which includes a DBNull column since that
		/// converts to "", always matches, so a row can use fewer than nine conditions. An unknown
		/// name never matches, so that row is never applied.
		/// </summary>
		private bool CheckFactorInteractionVariables(string VarName, string VarValue)
		{
			bool tempValue = false;
			
			switch (VarName)
			{
				
				case "":
					tempValue = true;
					break;
				case "CMG_CODE":
					if (cmg_Code == VarValue) tempValue = true;
					break;
				case "COMORBIDITY_LEVEL_CODE":
					if (comorbidity_Level == VarValue) tempValue = true;
					break;
				case "FI_CARDIOVERSION_FLAG":
					if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue) tempValue = true;
					break;
				case "FI_CELL_SAVER_FLAG":
					if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue) tempValue = true;
					break;
				case "FI_CHEMOTHERAPY_FLAG":
					if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue) tempValue = true;
					break;
				case "FI_DIALYSIS_FLAG":
					if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue) tempValue = true;
					break;
				case "FI_FEEDING_TUBE_FLAG":
					if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue) tempValue = true;
					break;
				case "FI_HEART_RESUSCITATION_FLAG":
					if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue) tempValue = true;
					break;
				case "FI_MECH_VENTILATION_GE96_FLAG":
					if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue) tempValue = true;
					break;
				case "FI_MECH_VENTILATION_LT96_FLAG":
					if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue) tempValue = true;
					break;
				case "FI_PARACENTESIS_FLAG":
					if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue) tempValue = true;
					break;
				case "FI_PARENTERAL_NUTRITION_FLAG":
					if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue) tempValue = true;
					break;
				case "FI_PLEUROCENTESIS_FLAG":
					if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue) tempValue = true;
					break;
				case "FI_RADIOTHERAPY_FLAG":
					if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue) tempValue = true;
					break;
				case "FI_TRACHEOSTOMY_FLAG":
					if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue) tempValue = true;
					break;
				case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
					if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue) tempValue = true;
					break;
				case "FLAGGED_INTERV_TOTAL_CNT":
					if (Total_falgged_intervention.ToString() == VarValue) tempValue = true;
					break;
				case "INTERV_EVENT_CNT_CODE":
					if (interv_Event_Cnt_Code == VarValue) tempValue = true;
					break;
				case "MCC_CODE":
					if (mcc_Code == VarValue) tempValue = true;
					break;
				case "MCC_PARTITION_CODE":
					if (mcc_Partition_Code == VarValue) tempValue = true;
					break;
				case "FI_BIOPSY_FLAG":
					if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue) tempValue = true;
					break;
				case "FI_ENDOSCOPY_FLAG":
					if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue) tempValue = true;
					break;
				
			}
			
			return tempValue;
		}
		
		
		private void Erw029()
		{
			
			
			// Erw029 to Erw040 select interaction table sets "1" to "6". Set 1 needs all three of
			// comorbidity 1–4, flagged count 1–6 and event 2–3; sets 2 to 4 need two of them; set
			// 5 needs flagged count 2–6; set 6 needs an atypical code. Each check continues to the
			// next, so several sets can apply to one record.
			if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)) Erw030();
			else Erw031();
		}
		
		
		private void Erw030()
		{
			
			
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "1");
			CheckFactorInteraction(da2);
			Erw031();
		}
		
		
		private void Erw031()
		{
			
			
			if ("1234".Contains(comorbidity_Level) && comorbidity_Level.ToString().Length > 0 && ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0)) Erw032();
			else Erw033();
		}
		
		
		private void Erw032()
		{
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "2");
			CheckFactorInteraction(da2);
			Erw033();
		}
		
		
		private void Erw033()
		{
			
			if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0)) Erw034();
			else Erw035();
		}
		
		
		private void Erw034()
		{
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "3");
			CheckFactorInteraction(da2);
			Erw035();
		}
		
		
		private void Erw035()
		{
			
			if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)) Erw036();
			else Erw037();
		}
		
		
		private void Erw036()
		{
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "4");
			CheckFactorInteraction(da2);
			Erw037();
		}
		
		
		private void Erw037()
		{
			
			if (flagged_Interv_Cnt_Code >= 2 && flagged_Interv_Cnt_Code <= 6) Erw038();
			else Erw039();
		}
		
		
		private void Erw038()
		{
			
			
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "5");
			CheckFactorInteraction(da2);
			Erw039();
		}
		
		
		private void Erw039()
		{
			
			
			// Set "6" is applied only to records whose atypical code is not "00".
			if (ip_RIW_ATypical_Code == "00") Erw041();
			else Erw040();
		}
		
		
		private void Erw040()
		{
			DataView da2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "6");
			CheckFactorInteraction(da2);
			Erw041();
		}
		
		
		private void Erw041()
		{
			
			decimal temp1;
			// Limits ELOS to 1 to 20 times its base: with base 5, a scaled 120 becomes 100 and a
			// scaled 4 becomes 5. base_ELOS must be non-zero.
			temp1 = elos_Days / base_ELOS;
			if (temp1 > 20) temp1 = 20;
			elos_Days = base_ELOS * temp1;
			if (elos_Days < base_ELOS) {elos_Days = base_ELOS;}
			elos_Days = ROUND(elos_Days, 1);
			Erw042();
		}
		
		
		private void Erw042()
		{
			
			
			// Trim scales by the same ratio as ELOS: base trim 10 with ELOS 1.2 times its base
			// gives 12.
			trim_Days = base_Trim * (elos_Days / base_ELOS);
			// Nudges a value such as 11.9999999 up to 12.0000000 so the Floor below gives 12 and
			// not 11.
			if (trim_Days.ToString().Contains(".999999")) trim_Days = trim_Days + .0000001M;
			if (trim_Days < base_Trim) {trim_Days = base_Trim;}
			// Trim is floored to whole days after it has been raised to at least its base.
			trim_Days = System.Math.Floor(trim_Days);
			Erw043();
		}
		
		
		private void Erw043()
		{
			
			
			// Caps trim at 200 days, which applies after the ratio scaling.
			if (trim_Days > 200) trim_Days = 200;
			Erw044();
		}
		
		
		private void Erw044()
		{
			
			
			// Caps ELOS at 100 days on top of the 20-times-base limit in Erw041.
			if (elos_Days > 100) elos_Days = 100;
			Erw045();
		}
		
		
		private void Erw045()
		{
			
			
			// A stay beyond trim adds 10 to the numeric code: "00" becomes "10" and "05" becomes
			// "15", so such a record leaves the typical path.
			if (total_LOS_Days > trim_Days) ip_RIW_ATypical_Code = System.Convert.ToString(System.Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
			Erw046();
		}
		
		
		private void Erw046()
		{
			
			
			// Only typical records get the weight formula in Erw046A; all others go to the
			// LOS-group pricing.
			if (ip_RIW_ATypical_Code == "00") {
                Erw046A();
            }
			else
			{
				Erw048();
			}
		}

        private void Erw046A()
		{
            if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
			{
				// Takes the larger of the scaled weight plus pre-delivery days at the working
				// outlier rate and the base weight plus those days at the base rate. Base 1.0, RIW
				// 1.5, 3 days, rates 0.12 and 0.1: 1.86 against 1.3 gives 1.86.
				ip_RIW = ROUND(Math.Max((base_RIW * System.Math.Min((RIW /base_RIW),35)) + (pre_Delivery_Days * outlier_PerDiem), base_RIW + (pre_Delivery_Days * base_Outlier_PerDiem)), 4);
				pre_Delivery_Flag = "Y";
				Erw047();
			}
			else
			{
				// The RIW-to-base ratio is capped at 35, and the base weight times the OOH factor
				// acts as a floor: base 1 with RIW 40 gives 35.
				ip_RIW = ROUND(Math.Max((base_RIW * System.Math.Min((RIW / base_RIW), 35)), base_RIW * interv_OOH_IP_RIW_FACTOR), 4);
                Erw047();
			}
		}
		
		private void Erw047()
		{
			
			
			// Caps the weight at 99 before the total factor is derived from it.
			if (ip_RIW > 99) ip_RIW = 99;
			ip_RI_PerDiem = perDiem;
			// The factor divides by the base weight rounded to four places, which must not be
			// zero.
			ip_RI_Total_Factor = ROUND(ip_RIW / ROUND(base_RIW, 4), 4);
			Erw054();
		}
		
		
		private void Erw048()
		{
			
			
			// Gets the LOS group bounds for partition and atypical code. With no row, the return
			// code is "75"; ELOS and trim keep their computed values.
			DataView da2 = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);
			if (da2.Count > 0)
			{
				
				total_LOS_Days_Min = System.Convert.ToDecimal(da2[0]["TOTAL_LOS_DAYS_MIN"].ToString());
				total_LOS_Days_Max = System.Convert.ToDecimal(da2[0]["TOTAL_LOS_DAYS_MAX"].ToString());
				Erw049();
			}
			else
			{
				ip_RI_PerDiem = 0;
				ip_RIW = 0;
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "75";
				Erw000();
			}
		}
		
		
		private void Erw049()
		{
			
			
			// Codes "01" to "07" count the whole stay; codes of 10 or more count only the days
			// past trim, so a 30-day stay with trim 20 and code "10" gives 10.
			if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2) los_Group = total_LOS_Days;
			else los_Group = total_LOS_Days - trim_Days;
			Erw050();
		}
		
		
		private void Erw050()
		{
			
			
			// Only the upper bound is enforced here.
			if (los_Group > total_LOS_Days_Max) los_Group = total_LOS_Days_Max;
			Erw051();
		}
		
		
		private void Erw051()
		{
			
			
			// Gets the per diem and outlier per diem factors for the group. With no row, the
			// return code is "76".
			DataView da2 = cmgDataAccess.ATypical_RIW2008(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(), flagged_Interv_Cnt_Code.ToString(), ip_RIW_ATypical_Code, los_Group);
			if (da2.Count > 0)
			{
				
				atypical_PD_Factor = System.Convert.ToDecimal(da2[0]["ATYPICAL_PD_FACTOR"].ToString());
				atypical_Outlier_Perdiem_Factor = System.Convert.ToDecimal(da2[0]["ATYPICAL_OPD_FACTOR"].ToString());
				Erw052();
			}
			else
			{
				ip_RI_PerDiem = 0;
				ip_RIW = 0;
				ip_RI_Level = "8";
				ip_RI_Total_Factor = 0;
				elos_RIW_RTC = "76";
				Erw000();
			}
		}

        /// <summary>
        /// Rounds half to even, then tests the fifth decimal digit whatever pos is. If that digit
        /// is 5 and the rounded text equals the value cut to four decimals, it adds 0.0001, so
        /// 1.23445 at pos 4 gives 1.2345 and not 1.2344. Values with fewer than five decimals make
        /// Substring throw; the exception is caught and the plain rounding is kept. The test looks
        /// for "." as the separator.
        /// </summary>
        decimal ROUND(decimal value, int pos)
        {
            string valueText = value.ToString();
            string safeValue;
            int posDec = valueText.IndexOf(".");
            
            decimal result = decimal.Round(value, pos);

            try
             {
                if (posDec > -1)
                {
                    if (valueText.Substring(posDec + 5, 1) == "5")
                    {
                        safeValue = result.ToString();
                        if (safeValue == valueText.Substring(0, posDec + 5))
                        {
                            result += decimal.Parse("0.0001");
                        }
                    }
                }
            }
            catch { posDec = 0; }

            return result;


        }
		
		private void Erw052()
		{

			if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
			{
				// Per-diem pricing for codes 01–07. The ratio is capped at 35, and the weight is
				// per diem times stay, capped at 99: base 0.2 and working 0.25 give factor 1.25;
				// with PD factor 1 and 4 days the weight is 1.0. base_PerDiem must be non-zero.
				decimal MyPerdiemTemp = Math.Min((perDiem / base_PerDiem),35);

				ip_RI_Total_Factor = ROUND(MyPerdiemTemp, 10);
				ip_RI_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;

				decimal MyComputed = ip_RI_PerDiem * total_LOS_Days;
                if (MyComputed > 99)
                    MyComputed = 99;


                ip_RIW = ROUND(MyComputed, 4);

				ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
				ip_RI_PerDiem = ROUND(ip_RI_PerDiem, 4);

				Erw054();
			}
			else
			{
				// Outlier pricing: the weight plus days beyond ELOS at the adjusted outlier rate,
				// so 1.2 + (30 − 10) × 0.05 × 1 = 2.2. non_Fact_RIW repeats this with base values,
				// capped at 2000, and Erw102 and Erw053 use it as the reference.
				fact_RIW = RIW + ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor);
				decimal non_Fact_RIW_Temp = base_RIW + ((total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor);
                if (non_Fact_RIW_Temp > 2000)
                    non_Fact_RIW_Temp = 2000;

                non_Fact_RIW = ROUND(non_Fact_RIW_Temp, 4);
                Erw102();
			}
		}
		
		
		private void Erw053()
		{
            if (ip_RIW > 2000)
                ip_RIW = 2000;

            // The total factor is relative to non_Fact_RIW here, not to base_RIW.
            ip_RI_Total_Factor = ROUND(ip_RIW,4) / ROUND(non_Fact_RIW,4);
			ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
			// When the stay differs from ELOS this reduces to outlier per diem times the atypical
			// factor; when they are equal, ip_PerDiem keeps its previous value.
			if ((total_LOS_Days - elos_Days) != 0) ip_PerDiem = ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor) / (total_LOS_Days - elos_Days);
			ip_PerDiem = ROUND(ip_PerDiem, 4);
			Erw054();
		}
		
		
		private void Erw054()
		{
			
			
			// Maps the total factor to an RI level code. With no row, the level is "8" and the
			// return code is "77", while the computed weight is kept.
			DataView da1 = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);
			
			if (da1.Count > 0)
			{
				ip_RI_Level = da1[0]["IP_RI_LEVEL_CODE"].ToString();
				Erw055();
			}
			else
			{
				ip_RI_Level = "8";
				elos_RIW_RTC = "77";
				Erw000();
			}
		}
		
		
		private void Erw055()
		{
			
			
			// Codes 01–07 without OOH interventions are raised from level "0" to "1".
			if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level == "0" && intervention_OOH_Count == 0)
			{
				ip_RI_Level = "1";
				Erw000();
			}
			else
			{
				Erw000();
			}
		}
		
		private void Erw_Percentil()
		{
			// Failures and missing rows leave the percentile fields unchanged, and Erw000 copies
			// them as they are.
			try {
				DataView da1 = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);
				if (da1.Count > 0)
				{
					AverageAcuteLOS = da1[0]["AverageAcuteLOS"].ToString();
					Acute_LOS_10th_Percentile = da1[0]["CMGTenthPercent"].ToString();
					Acute_LOS_25th_Percentile = da1[0]["CMGTwentyFifthPercent"].ToString();
					Acute_LOS_50th_Percentile = da1[0]["CMGFiftiethPercent"].ToString();
				}
			} catch {}
			
		}
		
		
		private void CalculationError(string CalcError)
		{
			
			cmgDataHolding.CalculationError = CalcError;
		}
		
		
		
		
		
		private bool IsNumeric(string s)
		{
			try
			{
				// Int32.Parse accepts only whole numbers in int range, so "3.5" or null count as
				// non-numeric.
				System.Int32.Parse(s);
			}
			catch { return false; }
			return true;
		}
		
		/// <summary>
		/// Pass-through properties over the p-prefixed backing fields; reads and writes have no
		/// side effects.
		/// </summary>
		private decimal base_Trim
		{
			get { return pbase_Trim; }
			set { pbase_Trim = value; }
		}
		private decimal trim_Days
		{
			get { return  (ptrim_Days); }
			set { ptrim_Days = value; }
		}
		/*******************************************************************************/
		private decimal base_ELOS
		{
			get { return pbase_ELOS; }
			set { pbase_ELOS = value; }
		}
		private decimal elos_Days
		{
			get { return  (pelos_Days); }
			set { pelos_Days = value; }
		}
		/*******************************************************************************/
		private decimal ip_RIW
		{
			get { return  (pip_RIW); }
			set { pip_RIW = value; }
		}
		private decimal RIW
		{
			get { return  (pRIW); }
			set { pRIW = value; }
		}
		private decimal base_RIW
		{
			get { return  (pbase_RIW); }
			set { pbase_RIW = value; }
		}
		/*******************************************************************************/
		private decimal los_Group
		{
			get { return plos_Group; }
			set { plos_Group = value; }
		}
		/*******************************************************************************/
		private string CalRIWDollar()
		{
			
			// Cost per RIW comes from SearchHospital, or from SearchHospital_30's KeyValue column
			// when Is30 is set; a missing or unparseable cost counts as 0. A cost of 5000 with
			// weight 1.2345 gives "6172.50". A non-numeric institution number returns "0".
			string CalculatedRIWDollar = "0";
			decimal CostPerRiw;
			CostPerRiw = new decimal(0);
			if (IsNumeric(cmgDataHolding.InstNumber))
			{
				if (!cmgDataHolding.Is30)
				{
					DataView DV1 = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
					if (DV1.Count > 0)
					{
						try
						{
							CostPerRiw = System.Convert.ToDecimal(DV1[0]["CostPerRiw"].ToString());
						}
						catch (Exception)
						{
							CostPerRiw = new decimal(0);
						}
					}
				}
				else
				{
					DataView dv11 = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
					if (dv11.Count > 0)
					{
						try
						{
							CostPerRiw = System.Convert.ToDecimal(dv11[0]["KeyValue"].ToString());
						}
						catch (Exception) 
						{
							CostPerRiw = new decimal(0);
						}
					}
				}
				
				CalculatedRIWDollar = decimal.Round((CostPerRiw * ip_RIW), 2).ToString();
			}
			
			return CalculatedRIWDollar;
		}
	}
}
