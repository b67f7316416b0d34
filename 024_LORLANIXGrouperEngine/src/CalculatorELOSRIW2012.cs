/*
 * Computes the expected length of stay, trim point, resource weight (RIW), per diem and intensity
 * level for one inpatient case. Inputs come from a GlobalDataHolding and factors from
 * MainDataAccess lookups. The constructor copies the inputs into fields, collects the distinct
 * flagged intervention categories, derives pre-delivery days, and then runs UC38, which calls the
 * stages in a fixed order. The stages share the running fields elos_Days, ip_RIW, perDiem,
 * outlier_PerDiem and trim_Days, and each factor lookup multiplies them further. Several stages
 * set IsExit to skip the remaining stages, and Erw000 then rounds, formats and writes the results
 * back to the holding object.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;
namespace LORLANIX.GrouperEngine {
	/// <summary>
	/// The whole computation runs inside the constructor, so creating an instance is what produces
	/// the results, which land in the GlobalDataHolding passed in. Besides the constructor, only
	/// UC48_1 is public.
	/// </summary>
	internal class CalculatorELOSRIW2012 {

		/// <summary>
		/// Source of every lookup used here. Each query returns a DataView, and only its first row
		/// is read, except in CheckFactorInteraction, which scans all rows.
		/// </summary>
		MainDataAccess cmgDataAccess;
		/// <summary>
		/// Input and output record: read during initialisation and by the stages, and written in
		/// Erw000, TestCalculation and CalculationError.
		/// </summary>
		GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Ratio of the adjusted value to its base value, rounded to four places on most paths. The
        /// p-prefixed fields below back the private properties declared near the end of the class.
        /// </summary>
        private decimal ip_RI_Total_Factor;
        private decimal pip_RIW = new decimal();
        private decimal fact_RIW = new decimal();
        private decimal pRIW = new decimal();
        private decimal pbase_RIW = new decimal();
        private decimal pelos_Days;
        private decimal ptrim_Days;

        /// <summary>
        /// Starts as "1". The exclusion and error paths set "8", and UC58 replaces it with the
        /// value from the level lookup.
        /// </summary>
        private string ip_RI_Level = "1"; // IP_RI_LEVEL
        /// <summary>
        /// Two-digit code set by UC41 ("00" to "08"). UC53 raises it by 10 when the stay passes the
        /// trim. Exclusion and error paths set "97", "98" or "99".
        /// </summary>
        private string ip_RIW_ATypical_Code; //IP_RIW_ATYPICAL_CODE
        /// <summary>
        /// "00" after UC40 or UC41. Set to "70" through "78" at whichever lookup finds no row.
        /// </summary>
        private string elos_RIW_RETURN_CODE; //ELOS_RIW_RETURN_CODE
        private decimal pbase_ELOS = new decimal(); //BASE_ELOS_DAYS
        private decimal pbase_Trim = new decimal(); //BASE_TRIM_DAYS

        //from Grmain Algorithm;
        private decimal base_PerDiem; //BASE_PD
        private decimal base_Outlier_PerDiem; //BASE_OPD
        private decimal perDiem; //PERDIEM
        private decimal outlier_PerDiem; //OUTLIER_PERDIEM
        /// <summary>
        /// Per diem output, set by whichever stage finishes the case (UC44, UC45, UC54_IE_3, UC55_2
        /// or UC57_IE_2) and zeroed on exclusion or error.
        /// </summary>
        private decimal ip_PerDiem;
        /// <summary>
        /// Holds -1 when the length of stay is not an integer. UC39 excludes such a case.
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
        /// These two arrays differ only in the case of one letter. This one (capital I) is filled
        /// by PreCalc with the distinct category codes and is the one used by the lookups in UC48_1
        /// and UC52. The next one receives the input codes from the holding object.
        /// </summary>
        private string[] flagged_Interv_Category_Code = new string[20];
        private string[] flagged_interv_Category_Code = new string[20];
        /// <summary>
        /// Count of distinct non-empty category codes found by PreCalc. It bounds the loops in UC48
        /// and UC52 and is compared as text in the interaction checks.
        /// </summary>
        private int Total_falgged_intervention;
        /// <summary>
        /// Bounds read by UC55 from the LOS group lookup. Only the maximum is applied, as a cap on
        /// los_Group.
        /// </summary>
        private decimal total_LOS_Days_Min;
        private decimal total_LOS_Days_Max;
        private decimal plos_Group;
        /// <summary>
        /// Outlier RIW built from base values alone in UC57. It bounds the factored RIW and is the
        /// divisor of the total factor on that path.
        /// </summary>
        private decimal non_Fact_RIW;
        private decimal atypical_Outlier_Perdiem_Factor;
        private decimal atypical_PD_Factor;
        //ERW_PERCENTIL
        private string AverageAcuteLOS;
        private string Acute_LOS_10th_Percentile;
        private string Acute_LOS_25th_Percentile;
        private string Acute_LOS_50th_Percentile;

        /// <summary>
        /// Set to 1 when intervention_OOH_Count is zero, otherwise from the UC8 lookup. UC54_IE_2
        /// uses it as the lower bound of a typical RIW.
        /// </summary>
        private decimal interv_OOH_IP_RIW_FACTOR;

        //FACTOR
        private decimal FLAGGED_INTERV_CNT_CODE;
        private string pre_Delivery_Flag;
        /// <summary>
        /// Set by CalculatePreDeliveryDays to a value from 0 to 200.
        /// </summary>
        private int pre_Delivery_Days=0;

        //46-50
        private decimal interv_OOH_ELOS_FACTOR;
        private string block_Num;
        private string value1;
        private string value2;
        private string value3;
        private string variable1;
        private string variable2;
        private string variable3;
        
        //EXIT
        private bool IsExit = false;

        /// <summary>
        /// The holding object must already contain every grouping input. After construction it also
        /// holds the results.
        /// </summary>
        public CalculatorELOSRIW2012(MainDataAccess da1, GlobalDataHolding dh1) {
			cmgDataHolding=dh1; 
			cmgDataAccess=da1; 
			InitilizeCalculation(); 
		} //New

		/// <summary>
		/// Convert.ToInt32 and Convert.ToInt16 throw on non-numeric text for the OOH and flagged
		/// counts, while a null string converts to 0.
		/// </summary>
		private void InitilizeCalculation() {

			// Non-integer text becomes -1 here, and UC39 later rejects the case.
			total_LOS_Days=IsNumeric(cmgDataHolding.LengthOfStay) ? Convert.ToInt32(cmgDataHolding.LengthOfStay) : -1;
			intervention_OOH_Count=Convert.ToInt32(cmgDataHolding.OOHCount);
			methodology_Year=cmgDataHolding.GrouperYear;
			cmg_Age_Category_Code=cmgDataHolding.AgeCategoryCode;
			cmg_Code=cmgDataHolding.CMGValue;
			mcc_Code=cmgDataHolding.MCCValue;
			mcc_Partition_Code=cmgDataHolding.MCCPartitionCode;
			interv_Event_Cnt_Code=cmgDataHolding.IntervEventCntCode;
			comorbidity_Level=cmgDataHolding.Comorbidity_Level;
			flagged_Interv_Cnt_Code=Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
			flagged_interv_Category_Code=cmgDataHolding.FlaggedInterventionCategoryCode;

            // PreCalc must build the distinct category list before UC38, because UC48 and UC52
            // iterate over it.
            PreCalc();
            CalculatePreDeliveryDays();
            UC38();
        }//Initilize Calculation

        /// <summary>
        /// Stage order: exclusion, atypical code, base values, last-resort finish, UC8 intervention
        /// factors, then either the short path UC45 or the factor chain UC46, then trim, final RIW
        /// and level. Each stage after the first runs only while IsExit is false.
        /// </summary>
        private void UC38() {

            UC39(); //EXCLUSION
            if (!IsExit) UC41(); // Typical/Atypical
            if (!IsExit) UC42();  // WEIGHT
            if (!IsExit) UC44();  // No_Outlier
            if (!IsExit) UC8();  // APACHE
            if (!IsExit) { // IP_RI_LEVEL
                // string.Contains tests for a substring, so "08".Contains accepts "0", "8" or
                // "08", and the length checks stop an empty string, which every string contains,
                // from passing. Example: comorbidity "0", flagged count 8 and event code "1" take
                // UC45, while comorbidity "2" goes to UC46.
                if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && "08".Contains(flagged_Interv_Cnt_Code.ToString()) && flagged_Interv_Cnt_Code.ToString().Length > 0
                   && "18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
                {  //8xx
                    // UC45 finishes only for code "00" with the stay within the trim. Otherwise
                    // UC46 is still skipped, so the values carrying only the base and UC8 factors
                    // go on to UC53.
                    UC45();
                }
                else
                {
                    // Applies the comorbidity, flagged intervention, event and interaction factors
                    // in that order, each multiplying the running values.
                    UC46(); //others
                }
            } // End IP_RI_LEVEL
            if (!IsExit) UC53(); // TRIM
            if (!IsExit) UC54(); // Percentile
            if (!IsExit) UC58();
            // Called unconditionally, so zeroed or error values are published too.
            Erw000();
        } // UC38 Performance IP Calculations

        /// <summary>
        /// Looks only at the first diagnosis code to decide whether to compute. When that code
        /// qualifies, the method keeps the largest day gap between the admit date and the date of
        /// any intervention whose first five characters are in the listed set, and caps the result
        /// at 200.
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
            bool HasPreDelivery = false;
            int ProcedureDays;

            // A code beginning "Z37" sets the flag.
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if ((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3)).ToString() == "Z37")
                {
                    HasPreDelivery = true;
                }
            }
            // Codes of six or more characters are also tested on their first and sixth characters.
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if (((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O") && (cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")) || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2")
                {
                    HasPreDelivery = true;
                }
            }
            if (HasPreDelivery)
            {
                pre_Delivery_Days = 0;
                for (int i = 0; i < 20; i++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[i]))
                        if (((cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD50") || (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD51") ||
                            (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD52") || (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD53") ||
                            (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD54") || (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD55") ||
                            (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD56") || (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD60")) &&
                            cmgDataHolding.GetinterventionCodes[i].ToString().Length > 0)
                        {
                            string FlagedIntervDate = cmgDataHolding.GetInterventionDate[i];
                            if (string.IsNullOrEmpty(FlagedIntervDate))
                            {
                                // An intervention without a date borrows the nearest earlier
                                // non-empty date in the list. If there is none, the intervention
                                // is ignored.
                                for (int index = i - 1; index >= 0; index--)
                                {
                                    FlagedIntervDate = cmgDataHolding.GetInterventionDate[index];
                                    if (!string.IsNullOrEmpty(FlagedIntervDate))
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(FlagedIntervDate))
                            {
                                // Example: an intervention dated three days after admission gives
                                // a gap of 3.
                                TimeSpan dateDiff = (Convert.ToDateTime(FlagedIntervDate) - Convert.ToDateTime(cmgDataHolding.AdmitDate));
                                // Only the maximum is kept, so gaps of 3 and 5 give 5. A date
                                // before admission gives a negative gap, which never beats the
                                // starting value of 0.
                                if (pre_Delivery_Days < dateDiff.Days)
                                {
                                    pre_Delivery_Days = dateDiff.Days;
                                }
                                HasPreDelivery = true;
                            }
                        }
                }
            }
            // Caps the result at 200 days.
            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }

        }

        /// <summary>
        /// When the flagged count code is above zero, copies each distinct non-empty input category
        /// code into the capital-I array and counts them. With a code of zero the count stays 0 and
        /// the factor stages see no categories.
        /// </summary>
        private void PreCalc() {
            string str;
            int FlaggedIntervenCategoryTotalCount = 0;

            if (flagged_Interv_Cnt_Code > 0) {
                for (int i = 0; i < 20; i++) {
                    str = flagged_interv_Category_Code[i];
                    if (string.IsNullOrEmpty(str)) {
                        continue;
                    }//if Flagged Interv Category Code is Null or Empty String

                    for (int j = 0; j < 20; j++) {
                        // A code already in the distinct list nulls str so that it is not added
                        // twice. Unfilled slots are null, so they never match a non-empty code.
                        // Example: inputs A, B, A give A, B and a count of 2.
                        if (flagged_Interv_Category_Code[j] == str) {
                            str = null;
                        }//end if
                    }//for next j

                    if (str != null) {
                        flagged_Interv_Category_Code[FlaggedIntervenCategoryTotalCount] = str;
                        FlaggedIntervenCategoryTotalCount++;
                    }//if distinct flagged Interv category code
                }//for next i ( 20 flagged inteervention code)
            }
            Total_falgged_intervention = FlaggedIntervenCategoryTotalCount;

            // Sort Flagged Interv Category Code
            for (int i = 0; i < FlaggedIntervenCategoryTotalCount - 1; i++) {
                str = flagged_interv_Category_Code[i];
                for (int j = i + 1; j < FlaggedIntervenCategoryTotalCount; j++) {
                    if (flagged_Interv_Category_Code[j].CompareTo(str) > 0) {
                        flagged_interv_Category_Code[i] = flagged_interv_Category_Code[j];
                        flagged_interv_Category_Code[j] = str;
                        str = flagged_interv_Category_Code[i];
                    }
                }
            }
        } //PreCalc

        /// <summary>
        /// Overrides the age category, comorbidity, event and flagged count codes with the first
        /// row of a test lookup for the case UID, sorted by the four listed fields, and writes two
        /// of these back to the holding object. When no row is returned, nothing changes.
        /// </summary>
        private void TestCalculation() {
            string SortDataField;
            string Uid;
            DataView Test_DV;

            SortDataField = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            Uid = cmgDataHolding.UID;
            Test_DV = cmgDataAccess.Test_Data(Uid, SortDataField);

            if (Test_DV.Count > 0) {
                cmg_Age_Category_Code = Test_DV[0]["CMGAgeCat"].ToString();
                comorbidity_Level = Test_DV[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = Test_DV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = Test_DV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = Test_DV[0]["FlaggedIntervCountCode"].ToString();
                flagged_Interv_Cnt_Code = Convert.ToInt16(Test_DV[0]["FlaggedIntervCountCode"].ToString());

            }
        }//TestCalculation

        /// <summary>
        /// Publishes the results. It rounds first, then writes the formatted strings and numbers to
        /// the holding object, and finally adds the cost value and percentiles.
        /// </summary>
        private void Erw000() {

	//<CMGELOS>9999.9
			elos_Days=decimal.Round(elos_Days,1);
			// decimal.Round sends elos midpoints to the even digit, while ip_RIW goes through the
			// ROUND helper to eight places. Formatting then gives ELOS one decimal padded to five
			// characters (12.3 becomes "012.3"), TRIM a whole number padded to three (18 becomes
			// "018"), and RIW four decimals padded to nine (1.32 becomes "0001.3200").
			ip_RIW=ROUND(ip_RIW,8);
	//<ELOS>99999.99</ELOS>
			cmgDataHolding.ELOS=elos_Days.ToString("0.0").PadLeft(5,'0').ToString();
	//<IPPerDiem>99999.99</IPPerDiem>
			cmgDataHolding.IP_RI_PerDiem=Convert.ToDouble(ip_PerDiem);
	//<TRIM>999</TRIM>
			cmgDataHolding.TRIM=trim_Days.ToString("0").PadLeft(3,'0').ToString();
	//<RIW>999.99</RIW>
			cmgDataHolding.RIWValue=ip_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
	//<IPRIWATypicalCode>2</IPRIWATypicalCode>
			cmgDataHolding.IP_RIW_ATypical_Code=ip_RIW_ATypical_Code;
	//<IPRILevel>8</IPRILevel>
			cmgDataHolding.IP_RI_Level=ip_RI_Level;
	//<IPRITotalFactor>9.9999</IPRITotalFactor>
			cmgDataHolding.IP_RI_Total_Factor=Convert.ToDouble(ip_RI_Total_Factor);
	//<ReturnCode>0</ReturnCode>
			cmgDataHolding.ELOS_RIW_RTC=elos_RIW_RETURN_CODE;
	//<CostPerRIW>9999999.99</CostPerRIW>
			cmgDataHolding.RIWDollarValue=CalRIWDollar();
			// Percentiles come last, and any exception here is swallowed, so a failed lookup
			// cannot undo the outputs already written above.
			try {
				Erw_Percentil();
	//<CMG_AverageAcuteLOS>69.6</CMG_AverageAcuteLOS>
				cmgDataHolding.CMG_AverageAcuteLOS=AverageAcuteLOS;
	//<CMG_10th_Percentile>2</CMG_10th_Percentile>
				cmgDataHolding.CMG_10th_Percentile=Acute_LOS_10th_Percentile;
	//<CMG_25th_Percentile>8</CMG_25th_Percentile>
				cmgDataHolding.CMG_25th_Percentile=Acute_LOS_25th_Percentile;
	//<CMG_50th_Percentile>28</CMG_50th_Percentile>
				cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
			} catch { }
        } //ERW000. Return results.

        /// <summary>
        /// Excludes a case before any lookup. Institution type "A", entry code "S" or discharge
        /// "08" zero the results with trim 998 and code "98". A length of stay that is not an
        /// integer from 0 to 99999 gives trim 997 and code "97".
        /// </summary>
        private void UC39() {

			if(cmgDataHolding.InstType=="A"){
				UC40();
                trim_Days = 998;
				ip_RIW_ATypical_Code="98";
                IsExit=true;
			}else if(cmgDataHolding.EntryCode=="S"){
                    UC40();
                    trim_Days=998;
				ip_RIW_ATypical_Code="98";
				IsExit = true;
			} else if(cmgDataHolding.DischargeDisp=="08") {
                    UC40();
                    trim_Days = 998;
				ip_RIW_ATypical_Code="98";
                IsExit=true;

			}else {
                // The length of stay is re-parsed here, and text that is not an integer stays at
                // -1, so it falls into the range check below.
                int LOS =-1;
                if (IsNumeric(cmgDataHolding.LengthOfStay))
                {
                    LOS =Convert.ToInt32(cmgDataHolding.LengthOfStay);
                }
                if (LOS <0 || LOS > 99999)
                {
                    UC40();
                    trim_Days = 997;
                    ip_RIW_ATypical_Code = "97";
                    IsExit = true;
                }
			}
		}//UC_39. Exclusion_IP_RI_Calc

		
		/// <summary>
		/// Zeroes the results and sets level "8" and return code "00". The caller then sets the
		/// trim and the atypical code.
		/// </summary>
		private void UC40() {
			elos_Days=0.0M;
			ip_PerDiem=0.0M;
			ip_RIW=0.00M;
			ip_RI_Level="8";
			ip_RI_Total_Factor=0.0M;
			elos_RIW_RETURN_CODE="00";
		}//UC_40. zero all value

		/// <summary>
		/// Chooses the atypical code in branch order, so a CMG above 992 wins over any transfer
		/// field. A non-numeric CMG counts as 0. When no branch assigns a code, "00" set at the top
		/// remains.
		/// </summary>
		private void UC41() {
			ip_RIW_ATypical_Code="00";
			elos_RIW_RETURN_CODE="00";
            int cmgValue;
            if (!int.TryParse(cmgDataHolding.CMGValue, out cmgValue)) cmgValue =0;

            if (cmgValue> 992) {
                //last resort cmg
				ip_RIW_ATypical_Code="08";

            } else if(cmgDataHolding.TransferFrom=="1") {

				// Example: TransferFrom "1", TransferTo "0" and DischargeDisp "12" give "06". With
				// TransferFrom "0" and the same fields the result is "03".
				if(cmgDataHolding.TransferTo=="1"){
                    //Transfer to Another Acute Care
					ip_RIW_ATypical_Code="05";
				}else{
                    //Transfer to Some place else
					if(cmgDataHolding.DischargeDisp=="06"||cmgDataHolding.DischargeDisp=="12"){
						//Transfer to Some place else, Home healthcare service
						ip_RIW_ATypical_Code="06";
					}else{
						if(cmgDataHolding.DischargeDisp=="07"){
							//Transfer to Some place else, Palliative Care
							ip_RIW_ATypical_Code="07";
						}else{
							//Transfer to Some place else, Others
							ip_RIW_ATypical_Code="01";
						}
					}
				}
			}else{
				// Without TransferFrom "1", the codes are 02, 03 or 04, or the code stays at 00.
				if(cmgDataHolding.TransferTo=="1"){
					//not transfer from AP, n transfer to AMS
					ip_RIW_ATypical_Code="02";
				}else{
					if(cmgDataHolding.DischargeDisp=="06"||cmgDataHolding.DischargeDisp=="12"){
						ip_RIW_ATypical_Code="03";
					}else{
						if(cmgDataHolding.DischargeDisp=="07"){
							ip_RIW_ATypical_Code="04";
						}
					}
				}
			}
		}//UC41. ATypical RIW Code

		/// <summary>
		/// Loads the base row for the year, CMG and age category and seeds every running value from
		/// it. When no row is found, return code "70" is set and UC43 ends the calculation.
		/// </summary>
		private void UC42() {
            DataView Base_ELOS_RIW_DV = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);
			if(Base_ELOS_RIW_DV.Count!=0){
				base_ELOS=Convert.ToDecimal(Base_ELOS_RIW_DV[0]["BASE_ELOS_DAYS"].ToString());
                elos_Days = base_ELOS;
				base_Trim=Convert.ToDecimal(Base_ELOS_RIW_DV[0]["BASE_TRIM_DAYS"].ToString());
				base_RIW=Convert.ToDecimal(Base_ELOS_RIW_DV[0]["BASE_IP_RIW"].ToString());
				base_PerDiem=Convert.ToDecimal(Base_ELOS_RIW_DV[0]["BASE_PD"].ToString());
				base_Outlier_PerDiem=Convert.ToDecimal(Base_ELOS_RIW_DV[0]["BASE_OPD"].ToString());
				ip_RIW=base_RIW;
				perDiem=base_PerDiem;
				outlier_PerDiem=base_Outlier_PerDiem;
			} else {
                elos_RIW_RETURN_CODE = "70";
                UC43();
			}
		}//UC42. Non_Outlier_ELOS_RIW_Calc

		/// <summary>
		/// Error exit shared by the failed lookups. It sets trim 999, code "99" and level "8", and
		/// relies on the caller to set the return code first.
		/// </summary>
		private void UC43() {
			elos_Days=0.00M;
			ip_PerDiem=0.00M;
            trim_Days = 999;
			ip_RIW=0.00M;
			ip_RIW_ATypical_Code="99";
			ip_RI_Level="8";
			ip_RI_Total_Factor=0.0M;
            IsExit = true;
		}//UC43. Exit_Error_Code

		/// <summary>
		/// Only the last-resort code "08" finishes here, from base values with no factors. Every
		/// later stage, including the level lookup, is skipped.
		/// </summary>
		private void UC44() {
			if(ip_RIW_ATypical_Code=="08"){
				elos_Days=base_ELOS;
				trim_Days=base_Trim;
				ip_PerDiem=base_PerDiem;
                UC44_IE_1_1();
                IsExit = true;
			}
		}//UC44

        private void UC44_IE_1_1() {
            // A stay shorter than the expected stay is paid per day: base per diem 0.2, ELOS 5 and
            // LOS 3 give 0.6. Otherwise the full base RIW is used.
            if (total_LOS_Days < elos_Days) {
                ip_RIW = ip_PerDiem * total_LOS_Days;
            } else {
                ip_RIW = base_RIW;
            }
            ip_RI_Total_Factor = 1;
            ip_RI_Level = "1";
		}//UC44_IE_1_1

		/// <summary>
		/// When intervention_OOH_Count is zero, the UC8 factors are 1 and the trim is the base
		/// trim. Otherwise UC8_IE_1 scales the values.
		/// </summary>
		private void UC8() {
			if(intervention_OOH_Count==0) {
				interv_OOH_IP_RIW_FACTOR=1.0M;
				interv_OOH_ELOS_FACTOR=1.0M;
				trim_Days=base_Trim;
			} else {
                UC8_IE_1();
			}	
		}//UC8

		private void UC8_IE_1() {
            // Lookup keyed by year, CMG, age category and OOHCategory. A missing row gives return
            // code "71" and the error exit.
            DataView Interv_OOH_RIW_DV = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
			if(Interv_OOH_RIW_DV.Count!=0){
				decimal Interv_OOH_PD_FACTOR,Interv_OOH_OPD_FACTOR;
				interv_OOH_IP_RIW_FACTOR=Convert.ToDecimal(Interv_OOH_RIW_DV[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
				Interv_OOH_PD_FACTOR=Convert.ToDecimal(Interv_OOH_RIW_DV[0]["INTERV_OOH_PD_FACTOR"].ToString());
				Interv_OOH_OPD_FACTOR=Convert.ToDecimal(Interv_OOH_RIW_DV[0]["INTERV_OOH_OPD_FACTOR"].ToString());

				interv_OOH_ELOS_FACTOR=Convert.ToDecimal(Interv_OOH_RIW_DV[0]["INTERV_OOH_ELOS_FACTOR"].ToString());
				elos_Days=elos_Days * interv_OOH_ELOS_FACTOR;
				// The trim is rebuilt from the base trim with the ELOS factor (base 15 × 1.2 =
				// 18). UC53 recomputes it later from the final ELOS.
				trim_Days=base_Trim*interv_OOH_ELOS_FACTOR;

				ip_RIW=ip_RIW * interv_OOH_IP_RIW_FACTOR;
				perDiem=perDiem * Interv_OOH_PD_FACTOR;
				outlier_PerDiem=outlier_PerDiem * Interv_OOH_OPD_FACTOR;
			} else {
                    elos_RIW_RETURN_CODE = "71";
                    UC43();
                    IsExit=true;
			}
		}//UC8_IE_1

		/// <summary>
		/// Short typical path, used before the comorbidity and intervention factors. With a nonzero
		/// intervention_OOH_Count, the level follows the ratio to the base: a base of 1.2 scaled by
		/// 1.1 gives 1.32, a ratio of 1.1 and level "0". A ratio of exactly 1 gives level "1".
		/// </summary>
		private void UC45() {
            // Compares against the trim set by UC8, not a UC53 trim, because UC53 has not run yet.
            if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= trim_Days) {
                ip_PerDiem = perDiem;

                elos_Days = ROUND(elos_Days, 2);
                trim_Days = trim_Days;
                ip_RIW = ROUND(ip_RIW, 4);

                if (intervention_OOH_Count == 0) {
                    ip_RI_Total_Factor = 1;
                    ip_RI_Level = "1";
                } else {
                    ip_RI_Total_Factor = ROUND(ip_RIW / base_RIW, 4);
                    if (ip_RI_Total_Factor == 1) {
                        ip_RI_Level = "1";
                    } else {
                        ip_RI_Level = "0";
                    }
                }
                IsExit = true;
            }
		}//UC45

		/// <summary>
		/// Each step runs only while no earlier lookup has failed.
		/// </summary>
		private void UC46() {
			UC47();
			if(!IsExit) UC48();
			if(!IsExit) UC49();
			if(!IsExit) UC50();
		}//UC46

		private void UC47() {
			// Besides the digits 1 to 4, "1234".Contains also accepts "12", "23", "34" and longer
			// runs. A missing row gives "72" and the error exit.
			if("1234".Contains(comorbidity_Level) && comorbidity_Level.Length>0) {
                DataView Comorbidity_ELOS_RIW_DV = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);
				if(Comorbidity_ELOS_RIW_DV.Count!=0){
					decimal Comorbidity_ELOS_FACTOR,Comorbidity_IP_RIW_FACTOR,Comorbidity_PD_FACTOR,Comorbidity_OPD_FACTOR;
					
					Comorbidity_ELOS_FACTOR=Convert.ToDecimal(Comorbidity_ELOS_RIW_DV[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
					Comorbidity_IP_RIW_FACTOR=Convert.ToDecimal(Comorbidity_ELOS_RIW_DV[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
					Comorbidity_PD_FACTOR=Convert.ToDecimal(Comorbidity_ELOS_RIW_DV[0]["COMORBIDITY_PD_FACTOR"].ToString());
					Comorbidity_OPD_FACTOR=Convert.ToDecimal(Comorbidity_ELOS_RIW_DV[0]["COMORBIDITY_OPD_FACTOR"].ToString());

					elos_Days=elos_Days*Comorbidity_ELOS_FACTOR;
					ip_RIW=ip_RIW*Comorbidity_IP_RIW_FACTOR;
					perDiem=perDiem*Comorbidity_PD_FACTOR;
					outlier_PerDiem=outlier_PerDiem*Comorbidity_OPD_FACTOR; 
				} else {
                    elos_RIW_RETURN_CODE = "72";
                    UC43();
				}
			}
		}//UC47


        private void UC48() {
            // Applies only for flagged count codes 1 to 6. Each distinct category multiplies in
            // turn, so ELOS factors 1.1 and 1.2 give 1.32 times the running ELOS.
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) {

                for (int i = 0; i < Total_falgged_intervention; i++) {
                    // Setting i to 100 leaves the loop after a failed lookup.
                    if (UC48_1(i)) i = 100;
                }
            }
        }//UC48


        /// <summary>
        /// Applies one category's four factors. It returns true when no row exists, after setting
        /// "73" and running the error exit, so that the caller stops.
        /// </summary>
        public bool UC48_1(int index) {
            DataView Flagged_Interv_ELOS_RIW_DV = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);
            if (Flagged_Interv_ELOS_RIW_DV.Count != 0) {
                decimal Flagged_Interv_ELOS_FACTOR,Flagged_Interv_IP_RIW_FACTOR,Flagged_Interv_PD_FACTOR,Flagged_Interv_OPD_FACTOR;
                Flagged_Interv_ELOS_FACTOR=Convert.ToDecimal(Flagged_Interv_ELOS_RIW_DV[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                Flagged_Interv_IP_RIW_FACTOR=Convert.ToDecimal(Flagged_Interv_ELOS_RIW_DV[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                Flagged_Interv_PD_FACTOR=Convert.ToDecimal(Flagged_Interv_ELOS_RIW_DV[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                Flagged_Interv_OPD_FACTOR=Convert.ToDecimal(Flagged_Interv_ELOS_RIW_DV[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());

                elos_Days *= Flagged_Interv_ELOS_FACTOR;
                ip_RIW *= Flagged_Interv_IP_RIW_FACTOR;
                perDiem *= Flagged_Interv_PD_FACTOR;
                outlier_PerDiem *= Flagged_Interv_OPD_FACTOR;

                return false;
            } else {
                elos_RIW_RETURN_CODE = "73";
                UC43();
                return true;
            }
        } //UC48_1


        private void UC49() {
            // Applies for event codes "2" or "3" (and "23"). A missing row gives "74".
            if ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0) {
                DataView Interv_Event_ELOS_RIW_DV = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);
                if (Interv_Event_ELOS_RIW_DV.Count != 0) {
                    decimal Interv_Event_ELOS_FACTOR, Interv_Event_IP_RIW_FACTOR, Interv_Event_PD_FACTOR, Interv_Event_OPD_FACTOR;
                    Interv_Event_ELOS_FACTOR = Convert.ToDecimal(Interv_Event_ELOS_RIW_DV[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                    Interv_Event_IP_RIW_FACTOR = Convert.ToDecimal(Interv_Event_ELOS_RIW_DV[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                    Interv_Event_PD_FACTOR = Convert.ToDecimal(Interv_Event_ELOS_RIW_DV[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                    Interv_Event_OPD_FACTOR = Convert.ToDecimal(Interv_Event_ELOS_RIW_DV[0]["INTERV_EVENT_OPD_FACTOR"].ToString());

                    elos_Days = elos_Days*Interv_Event_ELOS_FACTOR;
                    ip_RIW = ip_RIW * Interv_Event_IP_RIW_FACTOR;
                    perDiem = perDiem * Interv_Event_PD_FACTOR;
                    outlier_PerDiem = outlier_PerDiem * Interv_Event_OPD_FACTOR;
                } else {
                    elos_RIW_RETURN_CODE = "74";
                    UC43();
                }
            }
        }//UC49

        /// <summary>
        /// Applies each row whose nine name/value column pairs (columns 3 to 20) all match the
        /// case, multiplying in the factors from columns 21 to 24. Several matching rows compound.
        /// Columns are read by position, so the view's column order must match these indexes.
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV) {
            if (tempDV.Count != 0) {
                int iVar1Name = 3;
                int iVar1Value = 4;
                int iVar2Name = 5;
                int iVar2Value = 6;
                int iVar3Name = 7;
                int iVar3Value = 8;
                int iVar4Name = 9;
                int iVar4Value = 10;
                int iVar5Name = 11;
                int iVar5Value = 12;
                int iVar6Name = 13;
                int iVar6Value = 14;
                int iVar7Name = 15;
                int iVar7Value = 16;
                int iVar8Name = 17;
                int iVar8Value = 18;
                int iVar9Name = 19;
                int iVar9Value = 20;
                int iELOSFactor = 21;
                int iIPRIWFactor = 22;
                int iPDFactor = 23;
                int iOPDFactor = 24;
                for (int i = 0; i < tempDV.Count; i++) {
                    bool IsMatchVar1 = false;
                    bool IsMatchVar2 = false;
                    bool IsMatchVar3 = false;
                    bool IsMatchVar4 = false;
                    bool IsMatchVar5 = false;
                    bool IsMatchVar6 = false;
                    bool IsMatchVar7 = false;
                    bool IsMatchVar8 = false;
                    bool IsMatchVar9 = false;

                    if (CheckFactorInteractionVariables(tempDV[i][iVar1Name].ToString(), tempDV[i][iVar1Value].ToString()))
                        IsMatchVar1 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar2Name].ToString(), tempDV[i][iVar2Value].ToString()))
                        IsMatchVar2 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar3Name].ToString(), tempDV[i][iVar3Value].ToString()))
                        IsMatchVar3 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar4Name].ToString(), tempDV[i][iVar4Value].ToString()))
                        IsMatchVar4 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar5Name].ToString(), tempDV[i][iVar5Value].ToString()))
                        IsMatchVar5 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar6Name].ToString(), tempDV[i][iVar6Value].ToString()))
                        IsMatchVar6 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar7Name].ToString(), tempDV[i][iVar7Value].ToString()))
                        IsMatchVar7 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar8Name].ToString(), tempDV[i][iVar8Value].ToString()))
                        IsMatchVar8 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][iVar9Name].ToString(), tempDV[i][iVar9Value].ToString()))
                        IsMatchVar9 = true;

                    // Every one of the nine flags must be true, and "!= false" means the same as
                    // the flag itself.
                    if (IsMatchVar1 && IsMatchVar2 != false && IsMatchVar3 != false && IsMatchVar4 != false && IsMatchVar5 != false && IsMatchVar6 != false && IsMatchVar7 != false && IsMatchVar8 != false && IsMatchVar9) {
                        elos_Days *= Convert.ToDecimal(tempDV[i][iELOSFactor].ToString());
                        ip_RIW *= Convert.ToDecimal(tempDV[i][iIPRIWFactor].ToString());
                        perDiem *= Convert.ToDecimal(tempDV[i][iPDFactor].ToString());
                        outlier_PerDiem *= Convert.ToDecimal(tempDV[i][iOPDFactor].ToString());
                    }
                }
            }
        } //CheckFactorInteraction

        /// <summary>
        /// An empty name matches anything, so unused pairs do not block a row. A name with no case
        /// below gives no match, which blocks the row. Values are compared as exact strings, so
        /// "02" does not match "2".
        /// </summary>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue) {
            /*
             * 1. FLAGGED_INTERV_TOTAL_CNT
             * 2. COMORBIDITY_LEVEL_CODE
             * 3. INTERV_EVENT_CNT_CODE
             * 4. CMG_CODE
             * 5. MCC_CODE
             * 6. MCC_PARTITION_CODE
             * 7. FI_CARDIOVERSION_FLAG
             * 8. FI_CELL_SAVER_FLAG
             * 9. FI_CHEMOTHERAPY_FLAG
             * 10. FI_DIALYSIS_FLAG
             * 11. FI_FEEDING_TUBE_FLAG
             * 12. FI_HEART_RESUSCITATION_FLAG
             * 13. FI_MECH_VENTILATION_GE96_FLAG
             * 14. FI_MECH_VENTILATION_LT96_FLAG
             * 15. FI_PARACENTESIS_FLAG
             * 16. FI_PARENTERAL_NUTRITION_FLAG
             * 17. FI_PLEUROCENTESIS_FLAG
             * 18. FI_RADIOTHERAPY_FLAG
             * 19. FI_TRACHEOSTOMY_FLAG
             * 20. FI_VASCULAR_ACCESS_DEVICE_FLAG
             * 21. FI_BIOPSY_FLAG
             * 22. FI_ENDOSCOPY_FLAG
             * 23 FLAGGED_INTERV_CATEGORY_CODE
             * 
             */
            bool IsMatch = false;

            switch (VarName) {
                case "":
                    IsMatch = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue) IsMatch = true;
                    break;
                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue) IsMatch = true;
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue) IsMatch = true;
                    break;
                // The count is compared as plain integer text: 2 matches "2" only.
                case "FLAGGED_INTERV_TOTAL_CNT":
                    if (Total_falgged_intervention.ToString() == VarValue) IsMatch = true;
                    break;
                case "INTERV_EVENT_CNT_CODE":
                    if (interv_Event_Cnt_Code == VarValue) IsMatch = true;
                    break;
                case "MCC_CODE":
                    if (mcc_Code == VarValue) IsMatch = true;
                    break;
                case "MCC_PARTITION_CODE":
                    if (mcc_Partition_Code == VarValue) IsMatch = true;
                    break;
                case "FI_BIOPSY_FLAG":
                    if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue) IsMatch = true;
                    break;
                case "FI_ENDOSCOPY_FLAG":
                    if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue) IsMatch = true;
                    break;
            }
            return IsMatch;
        } //CheckFactorInteractionVariables

        /// <summary>
        /// Chooses interaction blocks from the case: blocks 1 and 2 when the flagged count code is
        /// above 1; block 3 with a flagged count code above 0 and event "2" or "3"; block 4 with a
        /// flagged count code above 0 and comorbidity 1 to 4; block 5 with both the event and the
        /// comorbidity conditions. The factors of all applied blocks compound.
        /// </summary>
        private void UC50() {
            if (flagged_Interv_Cnt_Code > 1)
            {
                UC50_IE_1();
            }
            if (flagged_Interv_Cnt_Code > 0 && "23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                UC50_IE_2();
            }
            if (flagged_Interv_Cnt_Code > 0 && "1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
            {
                UC50_IE_3();
            }
            if ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0 && "1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
            {
                UC50_IE_4();
            }
        }//UC50

		/// <summary>
		/// Blocks 1 and 2 run back to back, and each reads its own variable names.
		/// </summary>
		private void UC50_IE_1() {
			block_Num="1";
			UC51();
			UC52();
			block_Num="2";
			UC51();
			UC52();
		}//UC50_IE_1
		
		private void UC50_IE_2() {
			block_Num="3";
			UC51();
			UC52();
		}//UC50_IE_2
		
		private void UC50_IE_3() {
			block_Num="4";
			UC51();
			UC52();
		}//UC50_IE_3

		private void UC50_IE_4() {
			block_Num="5";
			UC51();
			UC52();
		}//UC50_IE_4

		/// <summary>
		/// Reads the block's three variable names and turns each into the key used by UC52. A
		/// missing block row gives "78" and the error exit.
		/// </summary>
		private void UC51() {

            string IP_Factor_Interaction_Variables_Value;
            string Factor_Interaction_Variable;

            DataView IP_Factor_Interaction_Variables_DV = cmgDataAccess.IP_FACTOR_INTERACTION_BLOCK(methodology_Year, block_Num);
			if(IP_Factor_Interaction_Variables_DV.Count==0) {
				elos_RIW_RETURN_CODE="78";
				UC43();
                IsExit=true;
			}else{
				variable1=IP_Factor_Interaction_Variables_DV[0]["variable1"].ToString();
				variable2=IP_Factor_Interaction_Variables_DV[0]["variable2"].ToString();
				variable3=IP_Factor_Interaction_Variables_DV[0]["variable3"].ToString();

				for(int i=0;i<3;i++){
					switch (i) {
						case 0: 
							Factor_Interaction_Variable=variable1;
							break;
						case 1: 
							Factor_Interaction_Variable=variable2;
							break;
						case 2: 
							Factor_Interaction_Variable=variable3;
							break;
						default:
							Factor_Interaction_Variable="ZZZ";
							break;
					}

					switch (Factor_Interaction_Variable) {
						case "FLAGGED_INTERV_TOTAL_CNT":
							IP_Factor_Interaction_Variables_Value=Total_falgged_intervention.ToString();
							break;
						case "FLAGGED_INTERV_CATEGORY_CODE":
							// The name itself is stored as a marker that tells UC52 to iterate
							// over the distinct categories instead of using a single value.
							IP_Factor_Interaction_Variables_Value="FLAGGED_INTERV_CATEGORY_CODE";
							break;
						case "INTERV_EVENT_CNT_CODE":
							// int.Parse drops leading zeros, so "02" becomes "2".
							IP_Factor_Interaction_Variables_Value=int.Parse(interv_Event_Cnt_Code).ToString();
							break;
						case "COMORBIDITY_LEVEL_CODE":
							IP_Factor_Interaction_Variables_Value=int.Parse(comorbidity_Level).ToString();
							break;
						default:
							// "ZZZ" is kept for a name with no source here and is passed to the
							// lookup unchanged.
							IP_Factor_Interaction_Variables_Value="ZZZ";
							break;
					}

					switch (i) {
						case 0: 
							value1=IP_Factor_Interaction_Variables_Value;
							break;
						case 1: 
							value2=IP_Factor_Interaction_Variables_Value;
							break;
						case 2: 
							value3=IP_Factor_Interaction_Variables_Value;
							break;
					}
				}//for

			}//If match record

		}//UC51

		/// <summary>
		/// Builds the key pairs for the factor lookup. A marker in value1 or value2 expands to each
		/// distinct category, and any other value is used once. Each row found multiplies the
		/// running values. A missing row is skipped without error, and a marker with no categories
		/// makes no lookups.
		/// </summary>
		private void UC52() {
			int iSize1=1;
			int iSize2=1;
			bool IsLoop1=false;
			bool IsLoop2=false;
			if(value1=="FLAGGED_INTERV_CATEGORY_CODE") {
				iSize1=Total_falgged_intervention;
				IsLoop1=true;
			}

			if(value2=="FLAGGED_INTERV_CATEGORY_CODE") {
				iSize2=Total_falgged_intervention;
				IsLoop2=true;
			}

			string Interv_Var1;
			string Interv_Var2;
			for(int i=0;i<iSize1;i++){
				if(IsLoop1){
					Interv_Var1=flagged_Interv_Category_Code[i];
				}else{
					Interv_Var1=value1;
				}

				for(int j=0;j<iSize2;j++){
					if(IsLoop2){
						Interv_Var2=flagged_Interv_Category_Code[j];
					}else{
						Interv_Var2=value2;
					}

					// When both sides iterate, only pairs whose first code sorts before the second
					// are looked up, so each pair applies once and no code pairs with itself: A,
					// B, C give (A,B), (A,C) and (B,C).
					if(IsLoop1 && IsLoop2 && Interv_Var1.CompareTo(Interv_Var2)>=0){

					}else{
                        DataView Factor_Interaction_ELOS_RIW_2011_DV = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, Interv_Var1, Interv_Var2, value3);
						if(Factor_Interaction_ELOS_RIW_2011_DV.Count>0){
                            elos_Days = elos_Days * decimal.Parse(Factor_Interaction_ELOS_RIW_2011_DV[0]["interaction_elos_factor"].ToString());
                            ip_RIW = ip_RIW * decimal.Parse(Factor_Interaction_ELOS_RIW_2011_DV[0]["interaction_ip_riw_factor"].ToString());
                            perDiem = perDiem * decimal.Parse(Factor_Interaction_ELOS_RIW_2011_DV[0]["interaction_pd_factor"].ToString());
                            outlier_PerDiem = outlier_PerDiem * decimal.Parse(Factor_Interaction_ELOS_RIW_2011_DV[0]["interaction_opd_factor"].ToString());
						}
					}
				}
			}
		}//UC52

		private void UC53() {
            // Limits the ELOS to 20 times the base, floors it at the base, and derives the trim in
            // proportion. Example: base ELOS 5, base trim 15 and ELOS 6.3 give a trim of 15 × 1.26
            // = 18.9, floored to 18.
            decimal FACTOR_ELOS = elos_Days / base_ELOS;

			if(FACTOR_ELOS>20) 
				FACTOR_ELOS=20;

            elos_Days =  base_ELOS * FACTOR_ELOS;

			if(elos_Days<base_ELOS){
				elos_Days=base_ELOS;
			}

			elos_Days=ROUND(elos_Days,1);
            trim_Days = base_Trim * (elos_Days / base_ELOS);


			// A value such as 11.9999999 becomes 12.0999999, so the floor below gives 12 rather
			// than 11.
			if(trim_Days.ToString().Contains(".999999"))
				trim_Days=trim_Days + 0.1M;
			
			if(trim_Days<base_Trim){
				trim_Days=base_Trim;
			}
			
			trim_Days=Math.Floor(trim_Days);

			if(trim_Days>200)
				trim_Days=200;
			if(elos_Days>100)
				elos_Days=100;
			// A stay past the trim raises the code by 10: "00" becomes "10" and "03" becomes "13".
			// Codes of 10 and above go down the outlier branch of UC55.
			if(total_LOS_Days>trim_Days)
				ip_RIW_ATypical_Code= Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code)+10);
		}//UC53

		/// <summary>
		/// Code "00" takes the typical finish. Every other code goes to the atypical lookups.
		/// </summary>
		private void UC54() {
			if(ip_RIW_ATypical_Code=="00"){
				UC54_IE_2();
			}else{
				UC55();
			}
		}//UC54

		private void UC54_IE_2() {
			// Caps the RIW at 35 times the base and floors it at the base times the UC8 factor.
			// With base 1.0, a running 40 gives 35, and a running 0.9 with factor 1.1 gives 1.1.
			ip_RIW=ROUND(Math.Max(base_RIW*Math.Min(ip_RIW/base_RIW,35),base_RIW*interv_OOH_IP_RIW_FACTOR),4);		
			UC54_IE_3();
		} //UC54_IE_2

		private void UC54_IE_3() {
			// Caps the typical RIW at 99. The total factor divides by the base rounded to four
			// places.
			if(ip_RIW>99)
				ip_RIW=99;
			ip_PerDiem=ROUND(perDiem,4);
			ip_RI_Total_Factor=ROUND(ip_RIW/ROUND(base_RIW,4),4);
		} //UC54_IE_3

        /// <summary>
        /// Looks up the LOS group bounds by year, MCC partition and atypical code, then sets and
        /// caps los_Group and applies the atypical factors. A missing row gives "75", and UC56
        /// zeroes the results.
        /// </summary>
        private void UC55() {

            DataView LOS_Group_DV = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);
            if (LOS_Group_DV.Count != 0) {
                total_LOS_Days_Min = Convert.ToDecimal(LOS_Group_DV[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(LOS_Group_DV[0]["TOTAL_LOS_DAYS_MAX"].ToString());

                UC55_IE_2();
                UC55_IE_3();
                UC55_1();
            } else {
                elos_RIW_RETURN_CODE = "75";
                UC56();
            }
        }//UC55

		/// <summary>
		/// Zeroes the results and exits, but leaves elos_Days and trim_Days as already computed.
		/// </summary>
		private void UC56() {
			ip_PerDiem=0.0M;
			ip_RI_Level="8";
			ip_RI_Total_Factor=0.0M;
			ip_RIW=0.0M;
			IsExit = true;
		}//UC56

		private void UC55_IE_2() {
			// The codes 01 to 07 group by the whole stay, while the raised codes group by the days
			// past the trim. Example: LOS 25 and trim 18 give a group of 7.
			if("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length==2)
				los_Group=total_LOS_Days;
			else
				los_Group=total_LOS_Days-trim_Days;
		}//UC55_IE_2

		private void UC55_IE_3() {
			// Only the maximum applies: a group of 40 with a maximum of 30 becomes 30.
			if(los_Group>total_LOS_Days_Max)
				los_Group=total_LOS_Days_Max;
		}//UC55_IE_3

        private void UC55_1() {
            // Factors are keyed by comorbidity, flagged count code, atypical code and los_Group. A
            // missing row gives "76" and the zeroing exit.
            DataView ATypical_RIW2008_DV = cmgDataAccess.ATypical_RIW2008(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(), flagged_Interv_Cnt_Code.ToString(), ip_RIW_ATypical_Code, los_Group);
            if (ATypical_RIW2008_DV.Count != 0) {
                atypical_PD_Factor = Convert.ToDecimal(ATypical_RIW2008_DV[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(ATypical_RIW2008_DV[0]["ATYPICAL_OPD_FACTOR"].ToString());
                UC55_2();
            } else {
                elos_RIW_RETURN_CODE = "76";
                UC56();
            }
        }//UC55_1

		/// <summary>
		/// Per-day result for codes 01 to 07. Example: base per diem 0.2 and running per diem 0.3
		/// give a ratio of 1.5. With an atypical factor of 0.9 that is 0.27 per day, and LOS 4
		/// gives an RIW of 1.08, capped at 99.
		/// </summary>
		private void UC55_2() {
			if("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length==2) {
                decimal xx=perDiem/base_PerDiem;
                if(xx>35)
                    xx=35;
                ip_RI_Total_Factor=ROUND(xx,10);
				ip_PerDiem=base_PerDiem*ip_RI_Total_Factor*atypical_PD_Factor;
                decimal yy = ip_PerDiem * total_LOS_Days;
				if(yy>99)
					yy=99;
				ip_RIW=ROUND(yy,4);
				ip_RI_Total_Factor=ROUND(ip_RI_Total_Factor,4);
				ip_PerDiem=ROUND(ip_PerDiem,4);
			}else{
				UC57();
			}
		}//UC55_2

		/// <summary>
		/// Outlier result: the running RIW plus the days beyond the ELOS at the adjusted outlier
		/// per diem. Example: RIW 1.5, LOS 20, ELOS 6.3, outlier per diem 0.1 and factor 1 give 1.5
		/// + 13.7 × 0.1 = 2.87.
		/// </summary>
		private void UC57() {
			fact_RIW=ip_RIW+(total_LOS_Days-elos_Days)*outlier_PerDiem*atypical_Outlier_Perdiem_Factor;
            // The same sum from base values only, capped at 2000, is the reference for the bounds
            // below.
            decimal xx = base_RIW + (total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
			if(xx>2000) 
				xx=2000;
			non_Fact_RIW=ROUND(xx,4);	
			
			if(ip_RIW<=base_RIW){
				ip_RIW=ROUND(fact_RIW,4);
			}else{
                // Above the base, the factored result is kept between the base-only value and 35
                // times it.
                decimal yy = fact_RIW;
                if (yy < non_Fact_RIW) yy = non_Fact_RIW;
                if (yy > non_Fact_RIW * 35) yy = non_Fact_RIW * 35;
                ip_RIW = ROUND(yy, 8);
			}
			UC57_IE_2();
		}//UC57

		/// <summary>
		/// Caps the RIW at 2000 and divides it by the base-only value. When the stay differs from
		/// the ELOS, the per diem reduces to the outlier per diem times the atypical factor (0.1 ×
		/// 0.8 = 0.08). When they are equal, it keeps the value it already had.
		/// </summary>
		private void UC57_IE_2(){
			if(ip_RIW>2000) ip_RIW=2000;
            ip_RI_Total_Factor = ROUND(ip_RIW, 4) / ROUND(non_Fact_RIW, 4);
			ip_RI_Total_Factor=ROUND(ip_RI_Total_Factor,4);

            if ((total_LOS_Days - elos_Days) != 0) ip_PerDiem = (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor / (total_LOS_Days - elos_Days);
            ip_PerDiem = ROUND(ip_PerDiem, 4);
		}//UC57_IE_2

        /// <summary>
        /// The level comes from a lookup by year and total factor. No row gives level "8" and
        /// return code "77". Not reached after an exit.
        /// </summary>
        private void UC58()
        {
            DataView IP_RI_Level_DV = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);
            if (IP_RI_Level_DV.Count != 0)
            {
                ip_RI_Level = IP_RI_Level_DV[0]["IP_RI_LEVEL_CODE"].ToString();
                UC58_1();
            }
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RETURN_CODE = "77";
            }                
        } //UC58

		/// <summary>
		/// For codes 01 to 07 with no OOH interventions, level "0" is raised to "1".
		/// </summary>
		private void UC58_1() {
			if("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level=="0" && intervention_OOH_Count==0 ) {
				ip_RI_Level="1";
			}
		}//UC58_1

        /// <summary>
        /// Reads the average and percentile stay strings by year, CMG and final level. Any
        /// exception is swallowed, and with no row the fields keep their previous values.
        /// </summary>
        private void Erw_Percentil()
        {
            try
            {
                DataView CMG_Percentile_DV = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);

                if (CMG_Percentile_DV.Count != 0)
                {
                    AverageAcuteLOS = CMG_Percentile_DV[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = CMG_Percentile_DV[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = CMG_Percentile_DV[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = CMG_Percentile_DV[0]["CMGFiftiethPercent"].ToString();                    
                }
            }catch{}
        }//Percentiles

		/// <summary>
		/// Stores the given text on the holding object.
		/// </summary>
		private void CalculationError(string CalcError) {
			cmgDataHolding.CalculationError=CalcError;
		}//CalculationError

		/// <summary>
		/// True only when the text parses as an Int32: "12" is true, while "12.5", "", null and
		/// values beyond the Int32 range are false.
		/// </summary>
		bool IsNumeric(string s) {
			try {
                Int32.Parse(s);
			} //Try
			catch {
				return false;
			} //Catch
			return true;
		} //IsNumType

        /// <summary>
        /// Private properties that wrap the p-prefixed fields with no extra logic. The stages read
        /// and write through these names.
        /// </summary>
        private decimal base_Trim { get { return pbase_Trim; } set { pbase_Trim = value; } }

        private decimal trim_Days { get { return ptrim_Days; } set { ptrim_Days = value; } }
        private decimal base_ELOS { get { return pbase_ELOS; } set { pbase_ELOS = value; } }
        private decimal elos_Days { get { return pelos_Days; } set { pelos_Days = value; } }
        private decimal ip_RIW { get { return pip_RIW; } set { pip_RIW = value; } }
        private decimal base_RIW { get { return pbase_RIW; } set { pbase_RIW = value; } }
        private decimal los_Group { get { return plos_Group; } set { plos_Group = value; } }
        /// <summary>
        /// Multiplies the final RIW by the institution's cost per RIW and rounds to two places.
        /// Is30 chooses which lookup and column supply the cost. A non-numeric institution number,
        /// a missing row or an unparsable cost gives "0". Example: cost 5000 × RIW 1.2345 gives
        /// "6172.50".
        /// </summary>
        private string CalRIWDollar()
        {
            string RIWDollar ="0";

            decimal Cost ;

            Cost = new decimal();
            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView SearchHospital_DV = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);

                    if (SearchHospital_DV.Count > 0)
                    {
                        try
                        {
                            Cost = Convert.ToDecimal(SearchHospital_DV[0]["CostPerRiw"].ToString());

                        }
                        catch (Exception)
                        {
                            Cost = 0.00M;                           
                        }
                    }
                }
                else //Cost 30
                {
                    DataView SearchHospital_DV = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);

                    if (SearchHospital_DV.Count > 0)
                    {
                        try
                        {
                            Cost = Convert.ToDecimal(SearchHospital_DV[0]["KeyValue"].ToString());
                        }
                        catch (Exception)
                        {
                            Cost = 0.00M;
                        }
                    }
                }
            }
            RIWDollar = decimal.Round((Cost * ip_RIW), 2).ToString();

            return RIWDollar;
        }//Cal RIW Dollar

        /// <summary>
        /// Rounds with decimal.Round, which sends midpoints to even, then lifts a midpoint that
        /// went down. Example: 2.125 to two places gives 2.12, the digit after position two is 5
        /// and the result equals the truncated text, so 0.01 is added and the result is 2.13. Text
        /// too short for that digit throws inside the try, and the decimal.Round result is kept.
        /// The search looks for ".", so under a culture with a different separator only
        /// decimal.Round applies.
        /// </summary>
        private decimal ROUND(decimal value,int pos)
        {
            string tempString = value.ToString();
            int iPos;
            
            iPos = tempString.IndexOf(".");
            decimal tempDecimal = decimal.Round(value, pos);
            try {
                if (iPos > -1) {
                    if (tempString.Substring(iPos + 1 + pos,1) == "5") {
                        string s1 = tempDecimal.ToString();
                        if (s1 == tempString.Substring(0, iPos + pos + 1)) {
                            // Builds one unit in the last kept place: for pos 2 this is "0.0" +
                            // "1", which is 0.01.
                            string s2 = "0.00000000000000000".Substring(0, pos + 1) + "1";
                            tempDecimal = tempDecimal + decimal.Parse(s2);
                        }//if
                    }//if
                }//if
            } catch { 
                iPos = 0;
            }

            return tempDecimal;
        }

	} //CalculatorELOSRIW2012
} //LORLANIX.GrouperEngine
