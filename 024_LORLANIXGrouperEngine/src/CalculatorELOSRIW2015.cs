/*
 * Computes ELOS, trim, inpatient RIW, per diem, RI level and a dollar value for one grouped case.
 * It starts from base values for the case's CMG and age category, then scales them by OOH,
 * comorbidity, flagged-intervention, intervention-event and pairwise interaction factors read
 * through MainDataAccess. All work runs from the constructor: inputs are copied from
 * GlobalDataHolding into fields, UC38 calls the use-case steps in a fixed order, and Erw000
 * formats the results and writes them back into the same holding object. The steps share the class
 * fields as running totals. An IsExit flag lets an exclusion, a missing table row or a finished
 * typical case skip the remaining steps while still reaching the final write-back.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
	//---CalculatorELOSRIW will handle the logic for adjusting ELOS, TRIM, Total RIW, per diem etc. based  on the factor involved (OOH Intervention, 
	//   comorbidity, patient interventions) with the base CMG found in the grouper software based on the inputs of LOS and CMG code.  This will hold the values in the different variables 
	//   and set it in the block level after the grouping is complete.
	internal class CalculatorELOSRIW2015
	{
		#region Local Variables
		/// <summary>
		/// Source of every table lookup; each lookup returns a DataView, and most steps read only
		/// its first row.
		/// </summary>
		private MainDataAccess cmgDataAccess;
		/// <summary>
		/// Supplies the case inputs when the calculator is built and receives every result in
		/// Erw000; the caller holds the same object, so the results are there once construction
		/// ends.
		/// </summary>
		private GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Running values shared by the steps. The p-prefixed fields back the private properties at
        /// the end of the class, and the steps go through those properties. ip_RI_Total_Factor ends
        /// as a rounded ratio of the final RIW to a reference RIW.
        /// </summary>
        decimal ip_RI_Total_Factor, pip_RIW, fact_RIW, pRIW, pbase_RIW, pelos_Days, ptrim_Days;
        /// <summary>
        /// Two-character case type code: "00" for the typical path and "01" to "08" from UC41. UC53
        /// adds 10 when the stay passes the trim, and the exit paths write "97", "98" or "99".
        /// </summary>
        string ip_RIW_ATypical_Code;
        /// <summary>
        /// Written to the holding as the return code; a failing lookup step stores its own code,
        /// from "70" to "78", before exiting.
        /// </summary>
        string elos_RIW_RETURN_CODE;
        decimal pbase_ELOS, pbase_Trim;
        /// <summary>
        /// base_ values come straight from the base table; perDiem and outlier_PerDiem are scaled
        /// by each factor step; ip_PerDiem is the reported per diem chosen at the end.
        /// </summary>
        decimal base_PerDiem, base_Outlier_PerDiem, perDiem, outlier_PerDiem, ip_PerDiem;
        /// <summary>
        /// total_LOS_Days stays 0 when the length of stay does not parse as an int.
        /// </summary>
        int total_LOS_Days, intervention_OOH_Count;
        /// <summary>
        /// ip_RI_Level starts at "1" and is replaced by the exit steps, by UC45 or by the UC58
        /// lookup; the other strings are copied from the holding during initialization.
        /// </summary>
        string ip_RI_Level = "1", methodology_Year, cmg_Age_Category_Code, cmg_Code, mcc_Code, mcc_Partition_Code, interv_Event_Cnt_Code, comorbidity_Level;
        /// <summary>
        /// FLAGGED_INTERV_STATUS_CODE is tested against 1 to 7 by the flagged and interaction
        /// steps; Total_falgged_intervention is the count of distinct flagged category codes that
        /// PreCalc finds.
        /// </summary>
        int FLAGGED_INTERV_STATUS_CODE, Total_falgged_intervention;
        /// <summary>
        /// Distinct flagged category codes collected by PreCalc, filled from index 0; unused slots
        /// stay null.
        /// </summary>
        string[] flagged_Interv_Category_Code = new string[20];
        /// <summary>
        /// Replaced during initialization by the holding's own array, which PreCalc reads as its
        /// input.
        /// </summary>
        string[] flagged_interv_Category_Code = new string[20];
        /// <summary>
        /// The LOS group bounds and atypical factors come from UC55 and UC55_1; non_Fact_RIW is the
        /// outlier RIW that UC57 recomputes from base values.
        /// </summary>
        decimal total_LOS_Days_Min, total_LOS_Days_Max, plos_Group, non_Fact_RIW,
            atypical_Outlier_Perdiem_Factor, atypical_PD_Factor; string AverageAcuteLOS;
        /// <summary>
        /// Percentile figures copied as text from the CMG percentile lookup; they stay null when no
        /// row is found.
        /// </summary>
        string Acute_LOS_10th_Percentile, Acute_LOS_25th_Percentile, Acute_LOS_50th_Percentile;
        /// <summary>
        /// The OOH factors are 1 when the case has no OOH interventions; UC54 and UC55 use base RIW
        /// times the RIW factor as a lower bound.
        /// </summary>
        decimal interv_OOH_IP_RIW_FACTOR; string pre_Delivery_Flag;
        decimal interv_OOH_ELOS_FACTOR;
        /// <summary>
        /// block_Num selects interaction block 3, 4 or 5 in UC50. variableN holds the variable
        /// names read for that block, and valueN holds the case values UC51 matched to them for the
        /// UC52 lookup.
        /// </summary>
        string block_Num, value1, value2, value3, variable1, variable2, variable3;
        /// <summary>
        /// Days from admission to the latest matched delivery intervention, capped at 200.
        /// </summary>
        int pre_Delivery_Days = 0;
        /// <summary>
        /// Set by any step that finishes or aborts the calculation; UC38 and UC46 test it between
        /// steps, but Erw000 runs regardless.
        /// </summary>
        bool IsExit = false;
        /// <summary>
        /// Typical RIW after the 35-times-base, OOH-floor and 99 limits; it is reported rounded to
        /// four places even for atypical cases.
        /// </summary>
        decimal TYPICAL_IP_RIW = 0.0M;
		#endregion Local Variables

		#region Constructor
		/// <summary>
		/// Runs the whole calculation during construction. dh1 must already hold the grouped case
		/// (CMG, age category, length of stay, diagnosis and intervention arrays), and results are
		/// written back into it before the constructor returns.
		/// </summary>
		public CalculatorELOSRIW2015(MainDataAccess da1, GlobalDataHolding dh1)
		{
			cmgDataHolding = dh1;
            cmgDataAccess = da1;
			//Wrote this new method for cleaning up variable initialization
			InitilizeCalculation();
		}
        #endregion Constructor

        /// <summary>
        /// Initializes Calculation
        /// </summary>
        private void InitilizeCalculation()
        {
            // A non-numeric length of stay leaves total_LOS_Days at 0; UC39 separately rejects
            // such a case with trim 997 and code "97".
            int.TryParse(cmgDataHolding.LengthOfStay, out total_LOS_Days);
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode; //set in CMGValueCalculator
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(cmgDataHolding.FlaggedIntervStatusCode);
            // The holding's array is used directly, not copied, as PreCalc's input.
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;

            // PreCalc must run before UC38, because the distinct flagged-category count it stores
            // is matched by CheckFactorInteractionVariables.
            PreCalc();
            // Reads the first diagnosis code and intervention slots 0 to 19 from the holding, so
            // those arrays must be at least that long.
            CalculatePreDeliveryDays();

            UC38();
        }

        /// <summary>
        /// main part of the page
        /// </summary>
        private void UC38()
        {
            // Order matters: UC39 exclusions, UC41 case type, UC42 base values, UC44 finishing
            // code "08", UC8 OOH scaling, factor scaling, UC53 ELOS and trim limits, UC54 RIW, and
            // UC58 level lookup. Each later step runs only while IsExit is false, so the values
            // left by the first step that exits are the ones reported.
            UC39();
            if (!IsExit) 
                UC41();
            if (!IsExit)
                UC42();
            if (!IsExit)
                UC44();
            if (!IsExit)
                UC8();
            if (!IsExit)
            {
                // Takes the UC45 shortcut when no comorbidity, flagged or event factor applies.
                // string.Contains works as a set test here: comorbidity and status match when
                // their text is a substring of "08", such as "0" or "8", and the event code when
                // it is a substring of "18". The length checks stop an empty string from matching;
                // otherwise UC46 applies the factors.
                if (("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
                    && ("08".Contains(FLAGGED_INTERV_STATUS_CODE.ToString()) && FLAGGED_INTERV_STATUS_CODE.ToString().Length > 0)
                    && ("18".Contains(interv_Event_Cnt_Code.ToString().ToString()) && (interv_Event_Cnt_Code.ToString().Length > 0)))
                {
                    UC45();
                }
                else
                {
                    UC46();
                }
            }
            if (!IsExit)
                UC53();
            if (!IsExit)
                UC54();
            if (!IsExit)
                UC58();
            // Runs even after an exit, so zeroed or partial values still reach the holding.
            Erw000();
        }

        /// <summary>
        /// normal ending
        /// </summary>
        private void Erw000()
        {
            // ELOS is rounded to one place with decimal.Round, which rounds a midpoint to even,
            // while RIW uses the half-up ROUND to eight places.
            elos_Days = decimal.Round(elos_Days, 1);
            ip_RIW = ROUND(ip_RIW, 8);

            // Fixed-width text fields: ELOS 7.4 becomes "007.4", trim 22 becomes "022" and RIW
            // 1.23456789 becomes "0001.2346"; PadLeft never cuts a wider value.
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0');
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_PerDiem);
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0');
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0');
            cmgDataHolding.InpatientTypicalRIW = ROUND(TYPICAL_IP_RIW, 4).ToString("0.0000").PadLeft(9, '0');
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RETURN_CODE;
            // CalRIWDollar uses ip_RIW after the eight-place rounding above.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();

            // Errors while copying percentiles are swallowed, so the ELOS and RIW results already
            // written stay in place.
            try
            {
                Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile = Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// use case 39
        /// </summary>
        private void UC39()
        {
            // Excludes a case before any lookup. Institution type "A", entry code "S" or discharge
            // disposition "08" zero the outputs through UC40, with trim 998 and code "98". The
            // tests run in this order, and only the first match applies.
            if (cmgDataHolding.InstType == "A")
            {//ie_1
                UC40();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else if (cmgDataHolding.EntryCode == "S")
            {//ie_2
                UC40();

                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {//ie_3
                UC40();

                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;

            }
            else
            {
                // -1 marks a length of stay that is not a whole number, so it fails the range test
                // with negatives and values above 99999; such cases get trim 997 and code "97".
                int lengthOfStay = -1;
                if (IsNumeric(cmgDataHolding.LengthOfStay))
                {
                    lengthOfStay = Convert.ToInt32(cmgDataHolding.LengthOfStay);
                }
                if (lengthOfStay < 0 || lengthOfStay > 99999)
                {
                    UC40();

                    trim_Days = 997;
                    ip_RIW_ATypical_Code = "97";
                    IsExit = true;
                }
            }
        }

        /// <summary>
        /// use case 40
        /// </summary>
        private void UC40()
        {
            // Zeroes the outputs for an excluded case and sets RI level "8" and return code "00";
            // the caller sets the trim and case type code afterwards.
            elos_Days = 00.0M;
            ip_PerDiem = 00.0M;
            ip_RIW = 0M;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0.0M;
            elos_RIW_RETURN_CODE = "00";
            TYPICAL_IP_RIW = 0.0M;
        }

        /// <summary>
        /// use case 41
        /// </summary>
        private void UC41()
        {
            // Starts from "00" for both codes; a later failing step overwrites the return code.
            ip_RIW_ATypical_Code = "00";
            elos_RIW_RETURN_CODE = "00";
            int i;
            // A non-numeric CMG counts as 0, so it never takes the "08" branch.
            if (!int.TryParse(cmgDataHolding.CMGValue, out i))
                i = 0;
            // A CMG number above 992 gets "08", which UC44 finishes with base values. Otherwise,
            // with TransferFrom "1", the code is "05", "06", "07" or "01" depending on TransferTo
            // and disposition. Without it, the code is "02", "03" or "04", and a case matching
            // none of these keeps "00".
            if (i > 992)
            {//ie_1

                ip_RIW_ATypical_Code = "08";
            }
            else if (cmgDataHolding.TransferFrom == "1")
            {//ie_2
                if (cmgDataHolding.TransferTo == "1")
                {//ie_1
                    ip_RIW_ATypical_Code = "05";
                }
                else
                {//ie_2
                    if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
                    {//ie_1
                        ip_RIW_ATypical_Code = "06";
                    }
                    else
                    {//ie_2
                        if (cmgDataHolding.DischargeDisp == "07")
                        {//ie_1
                            ip_RIW_ATypical_Code = "07";
                        }
                        else
                        {//ie_2
                            ip_RIW_ATypical_Code = "01";
                        }
                    }
                }
            }
            else
            {//ie_3
                if (cmgDataHolding.TransferTo == "1")
                {//ie_1
                    ip_RIW_ATypical_Code = "02";
                }
                else
                {//ie_2
                    if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
                    {//ie_1
                        ip_RIW_ATypical_Code = "03";
                    }
                    else
                    {//ie_2
                        if (cmgDataHolding.DischargeDisp == "07")
                        {//ie_1
                            ip_RIW_ATypical_Code = "04";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// use case 42
        /// </summary>
        private void UC42()
        {
            // Fetches base values for the year, CMG and age category and reads only the first row.
            // ip_RIW, perDiem, outlier_PerDiem and elos_Days start equal to the base values and
            // are scaled later, while the base_ fields stay fixed for limits and ratios.
            DataView dv_Base_ELOS_RIW = cmgDataAccess.Base_ELOS_RIW(methodology_Year,
                cmg_Code, cmg_Age_Category_Code);
            if (dv_Base_ELOS_RIW.Count != 0)
            {
                base_ELOS = Convert.ToDecimal(dv_Base_ELOS_RIW[0]["BASE_ELOS_DAYS"].ToString());
                elos_Days = base_ELOS;
                base_Trim = Convert.ToDecimal(dv_Base_ELOS_RIW[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(dv_Base_ELOS_RIW[0]["BASE_IP_RIW"].ToString());
                base_PerDiem = Convert.ToDecimal(dv_Base_ELOS_RIW[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(dv_Base_ELOS_RIW[0]["BASE_OPD"].ToString());
                ip_RIW = base_RIW;
                perDiem = base_PerDiem;
                outlier_PerDiem = base_Outlier_PerDiem;
            }
            else
            {
                // No base row: return code "70", then UC43 zeroes the results with trim 999 and
                // code "99".
                elos_RIW_RETURN_CODE = "70";
                UC43();
            }
        }

        /// <summary>
        /// use case 43
        /// </summary>
        private void UC43()
        {
            // Shared failure exit after a missing lookup row: it zeroes ELOS, per diem, RIW and
            // factor, sets trim 999, code "99" and level "8", and stops further steps. The caller
            // sets the return code first, and this method leaves it unchanged.
            elos_Days = 00.0M;
            ip_PerDiem = 00.0M;
            trim_Days = 999;
            ip_RIW = 0M;
            ip_RIW_ATypical_Code = "99";
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0.0M;
            TYPICAL_IP_RIW = 0.0M;
            IsExit = true;
        }

        /// <summary>
        /// use case 44
        /// </summary>
        private void UC44()
        {//MEN006

            // Code "08" skips every factor step: base ELOS, trim and per diem are used unchanged,
            // and the calculation stops here.
            if (ip_RIW_ATypical_Code == "08")
            {//ie_1

                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;
                UC44_IE_1_1();
                IsExit = true;
            }
        }

        /// <summary>
        ///  use case 44: IE_1_1
        /// </summary>
        private void UC44_IE_1_1()
        {
            // Stays shorter than the ELOS are paid per day: with per diem 0.25, ELOS 5.0 and a
            // 3-day stay, the RIW is 0.75. Stays at or beyond the ELOS get the full base RIW.
            if (total_LOS_Days < elos_Days)
            {//ie_1

                ip_RIW = ROUND((ip_PerDiem * (decimal)total_LOS_Days), 4);
            }
            else
            {//ie_2

                ip_RIW = ROUND(base_RIW, 4);
            }
            // Factor 1 and level "1", because no adjustment was applied; the result also becomes
            // the typical RIW.
            ip_RI_Total_Factor = 1.0000M;
            ip_RI_Level = "1";

            ip_PerDiem = ROUND(ip_PerDiem, 4);
            TYPICAL_IP_RIW = ip_RIW;
        }

        /// <summary>
        /// use case 8
        /// </summary>
        private void UC8()
        {//ie_1

            // No OOH interventions: both factors are 1 and the trim is the base trim, so the later
            // RIW floor is the base RIW itself.
            if (intervention_OOH_Count == 0)
            {//ie_1

                interv_OOH_IP_RIW_FACTOR = 1.0000M;
                interv_OOH_ELOS_FACTOR = 1.0000M;
                trim_Days = base_Trim;
            }
            else
            {//ie_2

                UC8_IE_1();
            }
        }

        /// <summary>
        /// use case 8: IE_2
        /// </summary>
        private void UC8_IE_1()
        {
            // Looks up OOH factors by year, CMG, age category and the holding's OOH category, then
            // scales ELOS, RIW and both per diems.
            DataView dt_Interv_OOH_RIW = cmgDataAccess.Interv_OOH_RIW(
                    methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);

            if (dt_Interv_OOH_RIW.Count != 0)
            {
                interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(dt_Interv_OOH_RIW[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                decimal OOH_PD_FACTOR = Convert.ToDecimal(dt_Interv_OOH_RIW[0]["INTERV_OOH_PD_FACTOR"].ToString());
                decimal OOH_OPD_FACTOR = Convert.ToDecimal(dt_Interv_OOH_RIW[0]["INTERV_OOH_OPD_FACTOR"].ToString());
                interv_OOH_ELOS_FACTOR = Convert.ToDecimal(dt_Interv_OOH_RIW[0]["INTERV_OOH_ELOS_FACTOR"].ToString());

                elos_Days = elos_Days * interv_OOH_ELOS_FACTOR;
                // Trim is first set here from the base trim; UC45 tests the stay against it, and
                // UC53 later rebuilds it from the final ELOS.
                trim_Days = base_Trim * interv_OOH_ELOS_FACTOR;

                ip_RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
                perDiem = perDiem * OOH_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * OOH_OPD_FACTOR;
            }
            else
            {
                // No OOH row: code "71" and the UC43 exit.
                elos_RIW_RETURN_CODE = "71";
                UC43();

                IsExit = true;
            }
        }

        /// <summary>
        /// use case 45
        /// </summary>
        private void UC45()
        {//MEN009
            // For a case with no comorbidity, flagged or event factor: when the code is "00" and
            // the stay is within the trim, the results are finalized here and the calculation
            // stops. Otherwise nothing changes here, and UC53 onward handle the case.
            if (ip_RIW_ATypical_Code == "00" && (decimal)total_LOS_Days <= trim_Days)
            {//ie_1

                ip_PerDiem = ROUND(perDiem, 4);
                elos_Days = ROUND(elos_Days, 1);
                // decimal.Truncate drops the fraction, so an OOH-scaled trim of 18.6 becomes 18.
                trim_Days = decimal.Truncate(trim_Days);
                ip_RIW = ROUND(ip_RIW, 4);
                TYPICAL_IP_RIW = ip_RIW;
                if (intervention_OOH_Count == 0)
                {//ie_1

                    ip_RI_Total_Factor = 1.0000M;
                    ip_RI_Level = "1";
                }
                else
                {//ie_2

                    // With OOH interventions, the factor is the rounded ratio to the base RIW: RIW
                    // 1.5 on base 1.2 gives 1.25 and level "0", while a ratio of exactly 1 keeps
                    // level "1".
                    ip_RI_Total_Factor = ROUND((ip_RIW / base_RIW), 4);
                    if (ip_RI_Total_Factor == 1)
                    {//ie_1

                        ip_RI_Level = "1";
                    }
                    else
                    {//ie_2
                        //Level 0 is a place holder characterizing more than one factor
                        //where no single comorbidity applies.
                        ip_RI_Level = "0";
                    }
                }
                IsExit = true;
            }
        }

        /// <summary>
        /// use case 46
        /// </summary>
        private void UC46()
        {//ELOS008
            // Applies the comorbidity, flagged-intervention and intervention-event factors, then
            // the pairwise interaction factors, each multiplying the running values; a missing row
            // ends the chain through IsExit.
            UC47();
            if (!IsExit)
                UC48();
            if (!IsExit)
                UC49();
            if (!IsExit)
                UC50();
        }

        /// <summary>
        /// use case 47
        /// </summary>
        private void UC47()
        {
            // Runs for comorbidity levels whose text is a non-empty substring of "1234", such as
            // "1" to "4"; other levels leave the values unscaled.
            if (("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {//ie_1

                // Scales ELOS, RIW, per diem and outlier per diem by the four factors in the first
                // row; the trim is not scaled here but is rebuilt from ELOS in UC53.
                DataView dt_Comorbidity_ELOS_RIW = cmgDataAccess.Comorbidity_ELOS_RIW(
                    methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);

                if (dt_Comorbidity_ELOS_RIW.Count != 0)
                {
                    decimal COMORBIDITY_ELOS_FACTOR = Convert.ToDecimal(dt_Comorbidity_ELOS_RIW[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                    decimal COMORBIDITY_IP_RIW_FACTOR = Convert.ToDecimal(dt_Comorbidity_ELOS_RIW[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                    decimal COMORBIDITY_PD_FACTOR = Convert.ToDecimal(dt_Comorbidity_ELOS_RIW[0]["COMORBIDITY_PD_FACTOR"].ToString());
                    decimal COMORBIDITY_OPD_FACTOR = Convert.ToDecimal(dt_Comorbidity_ELOS_RIW[0]["COMORBIDITY_OPD_FACTOR"].ToString());

                    elos_Days = elos_Days * COMORBIDITY_ELOS_FACTOR;

                    ip_RIW = ip_RIW * COMORBIDITY_IP_RIW_FACTOR;
                    perDiem = perDiem * COMORBIDITY_PD_FACTOR;
                    outlier_PerDiem = outlier_PerDiem * COMORBIDITY_OPD_FACTOR;
                    
                }
                else
                {
                    // No comorbidity row: code "72" and the UC43 exit.
                    elos_RIW_RETURN_CODE = "72";
                    UC43();
                }
            }
        }

        /// <summary>
        /// use case 48
        /// </summary>
        private void UC48()
        {//ELOS009
            // Status codes 1 to 7 carry a flagged-intervention factor; other values skip the step.
            if (FLAGGED_INTERV_STATUS_CODE >= 1 && FLAGGED_INTERV_STATUS_CODE <= 7)
            {//ie_1
                UC48_1();
            }
        }

        /// <summary>
        /// Scales the four running values by the flagged-intervention factors for the status code
        /// and returns false. When no row is found, it sets code "73", takes the UC43 exit and
        /// returns true.
        /// </summary>
        public bool UC48_1()
        {
            DataView dt_Flagged_Interv_ELOS_RIW = cmgDataAccess.Flagged_Interv_ELOS_RIW_2015(
                    methodology_Year, cmg_Code, cmg_Age_Category_Code, FLAGGED_INTERV_STATUS_CODE.ToString());

            if (dt_Flagged_Interv_ELOS_RIW.Count != 0)
            {
                decimal FLAGGED_INTERV_ELOS_FACTOR = Convert.ToDecimal(dt_Flagged_Interv_ELOS_RIW[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                decimal FLAGGED_INTERV_IP_RIW_FACTOR = Convert.ToDecimal(dt_Flagged_Interv_ELOS_RIW[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                decimal FLAGGED_INTERV_PD_FACTOR = Convert.ToDecimal(dt_Flagged_Interv_ELOS_RIW[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                decimal FLAGGED_INTERV_OPD_FACTOR = Convert.ToDecimal(dt_Flagged_Interv_ELOS_RIW[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());

                elos_Days = elos_Days * FLAGGED_INTERV_ELOS_FACTOR;
                ip_RIW = ip_RIW * FLAGGED_INTERV_IP_RIW_FACTOR;
                perDiem = perDiem * FLAGGED_INTERV_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * FLAGGED_INTERV_OPD_FACTOR;
                return false;
            }
            else
            {
                elos_RIW_RETURN_CODE = "73";
                UC43();

                return true;
            }
        }
        /// <summary>
        /// use case 49
        /// </summary>
        private void UC49()
        {//ELOS010
            // Event count codes "2" and "3" carry intervention-event factors; a missing row gives
            // code "74" and the UC43 exit.
            if (("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0))
            {//ie_1

                DataView dt_Interv_Event_ELOS_RIW = cmgDataAccess.Interv_Event_ELOS_RIW(
                    methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);

                if (dt_Interv_Event_ELOS_RIW.Count != 0)
                {
                    decimal INTERV_EVENT_ELOS_FACTOR = Convert.ToDecimal(dt_Interv_Event_ELOS_RIW[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                    decimal INTERV_EVENT_IP_RIW_FACTOR = Convert.ToDecimal(dt_Interv_Event_ELOS_RIW[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                    decimal INTERV_EVENT_PD_FACTOR = Convert.ToDecimal(dt_Interv_Event_ELOS_RIW[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                    decimal INTERV_EVENT_OPD_FACTOR = Convert.ToDecimal(dt_Interv_Event_ELOS_RIW[0]["INTERV_EVENT_OPD_FACTOR"].ToString());

                    elos_Days = elos_Days * INTERV_EVENT_ELOS_FACTOR;
                    ip_RIW = ip_RIW * INTERV_EVENT_IP_RIW_FACTOR;
                    perDiem = perDiem * INTERV_EVENT_PD_FACTOR;
                    outlier_PerDiem = outlier_PerDiem * INTERV_EVENT_OPD_FACTOR;
                }
                else
                {
                    elos_RIW_RETURN_CODE = "74";
                    UC43();
                    
                }
            }
        }
        /// <summary>
        /// use case 49: IE_1
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV)
        {
            // Applies every row whose nine name/value condition pairs all match the case. The
            // conditions sit in column pairs 3-4 through 19-20, and columns 21 to 24 hold the
            // ELOS, RIW, per diem and outlier per diem factors. Matching rows are applied in turn,
            // so two matching rows multiply twice; an empty view changes nothing.
            if (tempDV.Count != 0)
            {
              #region interaction_factors_****

                int i0 = 3; int i1 = 4;
                int i2 = 5; int i3 = 6; int i4 = 7; int i5 = 8; int i6 = 9; int i7 = 10; int i8 = 11; int i9 = 12; int i10 = 13;
                int i11 = 14; int i12 = 15; int i13 = 16; int i14 = 17; int i15 = 18; int i16 = 19; int i17 = 20; int i18 = 21; int i19 = 22; int i20 = 23;
                int i21 = 24;
                for (int i = 0; i < tempDV.Count; i++)
                {
                    bool b3 = false;
                    bool b4 = false;
                    bool b5 = false;
                    bool b6 = false;
                    bool b7 = false;
                    bool b8 = false;
                    bool b9 = false;
                    bool b10 = false;
                    bool b11 = false;
                    if (CheckFactorInteractionVariables(tempDV[i][i0].ToString(),
                        tempDV[i][i1].ToString()))
                        b3 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i2].ToString(),
                        tempDV[i][i3].ToString()))
                        b4 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i4].ToString(),
                        tempDV[i][i5].ToString()))
                        b5 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i6].ToString(),
                        tempDV[i][i7].ToString()))
                        b6 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i8].ToString(),
                        tempDV[i][i9].ToString()))
                        b7 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i10].ToString(),
                        tempDV[i][i11].ToString()))
                        b8 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i12].ToString(),
                        tempDV[i][i13].ToString()))
                        b9 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i14].ToString(),
                        tempDV[i][i15].ToString()))
                        b10 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i16].ToString(),
                        tempDV[i][i17].ToString()))
                        b11 = true;
                   
                    // A row applies only when all nine checks pass, and an empty condition name
                    // counts as a pass.
                    if (b3 && b4 && b5 && b6 && b7 && b8 && b9 && b10 && b11)
                    {
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][i18].ToString());

                        ip_RIW = ip_RIW * Convert.ToDecimal(tempDV[i][i19].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][i20].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][i21].ToString());
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// The variables can be blank and can be matched against wild cards.
        /// Checking the values of the variables based on the variable names gathered 
        /// from the Interaction table.
        /// </summary>
        /// <param name="VarName">Variable Column from Interaction</param>
        /// <param name="VarValue">Different values for the variables</param>
        /// <returns>returns true if all variables are satisfied and false otherwise</returns>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            // Each name selects one case value to compare exactly, as text, with VarValue. An
            // empty name is a wildcard, and an unlisted name returns false, so a row naming such a
            // variable never applies.
            bool b1 = false;
            switch (VarName)
            {
                case "":
                    b1 = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue)
                        b1 = true;
                    break;
                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue)
                        b1 = true;
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FLAGGED_INTERV_TOTAL_CNT":
                    // Compares the distinct flagged-category count from PreCalc as text, so a
                    // count of 2 matches "2" but not "02".
                    if (Total_falgged_intervention.ToString() == VarValue)
                        b1 = true;
                    break;
                case "INTERV_EVENT_CNT_CODE":
                    if (interv_Event_Cnt_Code == VarValue)
                        b1 = true;
                    break;
                case "MCC_CODE":
                    if (mcc_Code == VarValue)
                        b1 = true;
                    break;
                case "MCC_PARTITION_CODE":
                    if (mcc_Partition_Code == VarValue)
                        b1 = true;
                    break;
                //2015 new start
                case "FI_BIOPSY_FLAG":
                    if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue)
                        b1 = true;
                    break;
                case "FI_ENDOSCOPY_FLAG":
                    if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue)
                        b1 = true;
                    break;
                //2015 new end
            }
            return b1;
        }

        /// <summary>
        /// use case 50
        /// </summary>
        private void UC50()
        {//EM_INT008
            // Chooses interaction blocks from pairs of active factors: flagged status 1-7 with
            // event code 2 or 3 uses block 3, flagged status with comorbidity 1-4 uses block 4,
            // and event code with comorbidity uses block 5. The tests are independent, so a case
            // with all three factors runs all three blocks in that order.
            if (FLAGGED_INTERV_STATUS_CODE > 0 && FLAGGED_INTERV_STATUS_CODE < 8
                && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0))
            {//ie_1

                UC50_IE_1();
            }
            if (FLAGGED_INTERV_STATUS_CODE > 0 && FLAGGED_INTERV_STATUS_CODE < 8 && ("1234".Contains(comorbidity_Level)
               && comorbidity_Level.Length > 0))
            {//ie_2

                UC50_IE_2();
            }
            if (("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
                && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {//ie_3

                UC50_IE_3();
            }

        }
        /// <summary>
        /// use case 50: IE_1
        /// </summary>
        private void UC50_IE_1()
        {
            // block_Num must be set before UC51 and UC52, because both read it.
            block_Num = "3";
            UC51();
            UC52();
            
        }
        /// <summary>
        /// use case 50: IE_2
        /// </summary>
        private void UC50_IE_2()
        {
            block_Num = "4";
            UC51();
            UC52();
            
        }
        /// <summary>
        /// use case 50: IE_3
        /// </summary>
        private void UC50_IE_3()
        {
            block_Num = "5";
            UC51();
            UC52();
          
        }

        private void UC51()
        {
            // Reads the block's three variable names and maps each to the case value it names,
            // storing the results in value1 to value3 for UC52; a missing block row sets code "78"
            // and the UC43 exit.
            DataView dw_IP_FACTOR_INTERACTION_BLOCK = cmgDataAccess.IP_FACTOR_INTERACTION_BLOCK(methodology_Year, block_Num);
            if (dw_IP_FACTOR_INTERACTION_BLOCK.Count == 0)
            {
                elos_RIW_RETURN_CODE = "78";
                UC43();
                IsExit = true;
            }
            else
            {
                variable1 = dw_IP_FACTOR_INTERACTION_BLOCK[0]["variable1"].ToString();
                variable2 = dw_IP_FACTOR_INTERACTION_BLOCK[0]["variable2"].ToString();
                variable3 = dw_IP_FACTOR_INTERACTION_BLOCK[0]["variable3"].ToString();

                // Each pass x pairs variableN with valueN at the same position.
                for (int x = 0; x < 3; x++)
                {
                    string tempValue;
                    string tempVariable;
                    switch (x)
                    {
                        case 0:
                            tempVariable = variable1;
                            break;
                        case 1:
                            tempVariable = variable2;
                            break;
                        case 2:
                            tempVariable = variable3;
                            break;
                        default:
                            tempVariable = "ZZZ";
                            break;
                    }

                    // Event and comorbidity codes pass through int.Parse, so "02" becomes "2"; a
                    // non-numeric code throws, and an unlisted name gives "ZZZ".
                    switch (tempVariable)
                    {
                        case "FLAGGED_INTERV_STATUS_CODE":
                            tempValue = FLAGGED_INTERV_STATUS_CODE.ToString();
                            break;
                        case "INTERV_EVENT_CNT_CODE":
                            tempValue = int.Parse(interv_Event_Cnt_Code).ToString();
                            break;
                        case "COMORBIDITY_LEVEL_CODE":
                            tempValue = int.Parse(comorbidity_Level).ToString();
                            break;
                        default:
                            tempValue = "ZZZ";
                            break;
                    }

                    switch (x)
                    {
                        case 0:
                            value1 = tempValue;
                            break;
                        case 1:
                            value2 = tempValue;
                            break;
                        case 2:
                            value3 = tempValue;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// use case 52
        /// </summary>
        private void UC52()
        {//MEN004
            // Looks up interaction factors for the year, block, CMG and the three values; when no
            // row matches, the running values and return code stay as they are.
            DataView dv_Local_Factor_Interaction_Elos_RIW = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, value1, value2, value3);

            if (dv_Local_Factor_Interaction_Elos_RIW.Count > 0)
            {
                elos_Days = elos_Days * decimal.Parse(dv_Local_Factor_Interaction_Elos_RIW[0]["interaction_elos_factor"].ToString());
                ip_RIW = ip_RIW * decimal.Parse(dv_Local_Factor_Interaction_Elos_RIW[0]["interaction_ip_riw_factor"].ToString());
                perDiem = perDiem * decimal.Parse(dv_Local_Factor_Interaction_Elos_RIW[0]["interaction_pd_factor"].ToString());
                outlier_PerDiem = outlier_PerDiem * decimal.Parse(dv_Local_Factor_Interaction_Elos_RIW[0]["interaction_opd_factor"].ToString());
            }
        }
        /// <summary>
        /// use case 53
        /// </summary>
        private void UC53()
        {
           
            // Holds the adjusted ELOS between 1 and 20 times the base ELOS, rounds it to one place
            // and scales the base trim by the same ratio. With base ELOS 5.0 and a running ELOS of
            // 7.35, the ELOS becomes 7.4, and base trim 15 becomes 15 × 1.48 = 22.2, floored to
            // 22. The base ELOS must be nonzero, since decimal division by zero throws.
            decimal elosFactor = elos_Days / base_ELOS;

             if (elosFactor > 20) elosFactor = 20;

            elos_Days = (base_ELOS * elosFactor);
            if (elos_Days < base_ELOS)
            {//ie_1
                elos_Days = base_ELOS;
            }
            elos_Days = ROUND(elos_Days, 1);
            trim_Days = (base_Trim * (elos_Days / base_ELOS));
            
            // A trim whose text contains .999999, such as 21.9999999, gets 0.1 added, so the floor
            // below gives 22 instead of 21.
            if (trim_Days.ToString().Contains(".999999"))
                trim_Days = trim_Days + 0.1M;

            // The trim never falls below the base trim; it is floored to whole days and capped at
            // 200, and ELOS is capped at 100 only after the trim is computed from it.
            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }
            trim_Days = Math.Floor(trim_Days);

            if (trim_Days > 200) trim_Days = 200;
            if (elos_Days > 100) elos_Days = 100;
            // A stay past the trim adds 10 to the case type code, so "00" becomes "10" and "03"
            // becomes "13"; UC54 then sees a code other than "00" and takes the atypical path.
            if (total_LOS_Days > trim_Days)
                ip_RIW_ATypical_Code
                    = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
        }

        /// <summary>
        /// use case 54
        /// </summary>
        private void UC54()
        {//RIW006
            // Typical case: the RIW is held to at most 35 times the base RIW, at least the base
            // RIW times the OOH RIW factor and at most 99, then rounded to four places. With base
            // 1.2 and a running RIW of 1.5, every limit passes and the total factor is 1.25.
            if (ip_RIW_ATypical_Code == "00")
            {//ie_1
                ip_RIW = ip_RIW / base_RIW; if (ip_RIW > 35) ip_RIW = 35; ip_RIW = base_RIW * ip_RIW;
                decimal ratio = base_RIW * interv_OOH_IP_RIW_FACTOR;
                if (ip_RIW < ratio) ip_RIW = ratio;
                if (ip_RIW > 99) ip_RIW = 99;
                ip_RIW = ROUND(ip_RIW,4);
                ip_PerDiem = ROUND(perDiem, 4);
                ip_RI_Total_Factor = ROUND(ip_RIW / ROUND(base_RIW,4),4);
                TYPICAL_IP_RIW = ip_RIW;
            }
            else
            {
                UC55();
            }
        }
        /// <summary>
        /// use case 55
        /// </summary>
        private void UC55()
        {
            // Atypical case: first records the typical RIW under the same limits as UC54 without
            // changing ip_RIW, then fetches the LOS group bounds for the year, MCC partition and
            // case type code.
            decimal temp_total_RIW = ip_RIW / base_RIW;
            if (temp_total_RIW > 35)
            {//ie_1

                temp_total_RIW = 35;
            }
            temp_total_RIW = temp_total_RIW * base_RIW;
            decimal temp_ = base_RIW * interv_OOH_IP_RIW_FACTOR;
            if (temp_total_RIW < temp_)
            {
                temp_total_RIW = temp_;
            }
            if (temp_total_RIW > 99)
            {
                temp_total_RIW = 99;
            }
            TYPICAL_IP_RIW = ROUND(temp_total_RIW, 4);
            DataView dt_LOS_Group = cmgDataAccess.LOS_Group(methodology_Year,
                mcc_Partition_Code, ip_RIW_ATypical_Code);
            if (dt_LOS_Group.Count != 0)
            {
                total_LOS_Days_Min = Convert.ToDecimal(dt_LOS_Group[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(dt_LOS_Group[0]["TOTAL_LOS_DAYS_MAX"].ToString());

                // los_Group must be set before UC55_1, which passes it to the atypical factor
                // lookup.
                UC55_IE_3();
                UC55_IE_4();
                
                UC55_1();
            }
            else
            {
                // No LOS group row: code "75" and UC56, which zeroes the RIW results but keeps
                // ELOS and trim as UC53 left them.
                elos_RIW_RETURN_CODE = "75";
                UC56();
            }
        }
        
        /// <summary>
        /// use case 56
        /// </summary>
        private void UC56()
        {
            // Failure exit for the atypical lookups: it zeroes per diem, factor, RIW and typical
            // RIW, sets level "8" and stops, leaving ELOS, trim and the case type code as
            // computed.
            ip_PerDiem = 00.0000000000M;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 00.00M;
            ip_RIW = 0M;
            TYPICAL_IP_RIW = 0.0M;
            IsExit = true;    
        }
        private void UC55_IE_3()
        {
            // Codes "01" to "07" group by the whole stay, while any other code, such as "10" or
            // "13", groups by the days past the trim; a 30-day stay with trim 22 gives group 8.
            // The tilde list and the length check let only these two-character codes match.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code.ToString())
                        && ip_RIW_ATypical_Code.ToString().Length == 2)
                los_Group = total_LOS_Days;
            else los_Group = total_LOS_Days - trim_Days;
        }
        private void UC55_IE_4()
        {
            // Caps the group at the table's maximum, so very long stays map to the last group.
            if (los_Group > total_LOS_Days_Max) los_Group = total_LOS_Days_Max;
        }
        /// <summary>
        /// use case 55_1
        /// </summary>
        private void UC55_1()
        {
            // Fetches the atypical per diem and outlier per diem factors by year, MCC partition,
            // comorbidity level, flagged status, case type code and LOS group; a missing row gives
            // code "76" and UC56.
            DataView dt_ATypical_RIW = cmgDataAccess.ATypical_RIW2015(methodology_Year,
                        mcc_Partition_Code, comorbidity_Level.ToString(), FLAGGED_INTERV_STATUS_CODE.ToString(), ip_RIW_ATypical_Code, los_Group);
            if (dt_ATypical_RIW.Count != 0)
            {
                atypical_PD_Factor = Convert.ToDecimal(dt_ATypical_RIW[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(dt_ATypical_RIW[0]["ATYPICAL_OPD_FACTOR"].ToString());
                
                UC55_2();
            }
            else
            {
                elos_RIW_RETURN_CODE = "76";
                UC56();
            }
        }
        /// <summary>
        /// use case 55_2
        /// </summary>
        private void UC55_2()
        {
            // Codes "01" to "07" are paid per day. The factor is the adjusted per diem over the
            // base per diem, capped at 35: with base 0.2 and adjusted 0.3 it is 1.5, an atypical
            // factor of 1.1 gives per diem 0.33, and a 4-day stay gives RIW 1.32, capped at 99.
            // Other codes go to UC57.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code.ToString())
                    && ip_RIW_ATypical_Code.ToString().Length == 2)
            {//ie_1

                decimal temp_Var = perDiem / base_PerDiem;
                if (temp_Var > 35) temp_Var = 35;
                // The factor is kept to ten places for pricing and rounded to four only afterwards
                // for reporting.
                ip_RI_Total_Factor = ROUND(temp_Var,10);
                ip_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                decimal temp_perdiem = ip_PerDiem * (decimal)total_LOS_Days;
                if (temp_perdiem > 99) temp_perdiem = 99;
                ip_RIW = ROUND(temp_perdiem,4);
                ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor,4);
                ip_PerDiem = ROUND(ip_PerDiem, 4);
            }
            else
            {//ie_2
                UC57();
            }
        }
        
        /// <summary>
        /// use case 57
        /// </summary>
        private void UC57()
        {//RIW009
            // Outlier RIW is the adjusted RIW plus each day past the adjusted ELOS at the adjusted
            // outlier per diem. RIW 1.0, ELOS 8, a 20-day stay, outlier per diem 0.1 and factor 1
            // give 1.0 + 12 × 0.1 = 2.2.
            fact_RIW = ip_RIW
                + ((decimal)total_LOS_Days - elos_Days)
                    * outlier_PerDiem
                    * atypical_Outlier_Perdiem_Factor;

            // The same formula built from unadjusted base values, capped at 2000, serves as the
            // reference and floor for the adjusted result.
            decimal temp_non_RIW = base_RIW
            + ((decimal)total_LOS_Days - base_ELOS)
            * base_Outlier_PerDiem
            * atypical_Outlier_Perdiem_Factor;
            if (temp_non_RIW > 2000) temp_non_RIW= 2000;
            non_Fact_RIW = ROUND(temp_non_RIW,4);
            // When the factors did not raise the RIW above base, the outlier RIW is used as is;
            // otherwise it is held between non_Fact_RIW and 35 times it and kept to eight places.
            if (ip_RIW <= base_RIW)
            {
                ip_RIW = ROUND(fact_RIW, 4);
            }
            else
            {
                decimal tempIP = fact_RIW;
                if (tempIP < non_Fact_RIW) tempIP = non_Fact_RIW;
                if (tempIP > non_Fact_RIW * 35) tempIP = non_Fact_RIW * 35;

                ip_RIW = ROUND(tempIP,8);
            }
            UC57_IE_2();
        }
        private void UC57_IE_2()
        {
            if (ip_RIW > 2000) ip_RIW = 2000;

            // The total factor is measured against the base-value outlier RIW rather than the base
            // RIW, so with both at 2.2 it is 1.0000; a zero non_Fact_RIW makes the division throw.
            ip_RI_Total_Factor = ROUND(ip_RIW, 4) / ROUND(non_Fact_RIW, 4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);

            // The expression reduces to outlier per diem times the atypical outlier factor; when
            // the stay equals the ELOS exactly, the division is skipped and ip_PerDiem keeps its
            // earlier value.
            if (total_LOS_Days - elos_Days != 0)
                ip_PerDiem = ((decimal)total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor
                / ((decimal)total_LOS_Days - elos_Days);

            ip_PerDiem = ROUND(ip_PerDiem, 4);
        }

        /// <summary>
        /// UC58
        /// </summary>
        private void UC58()
        {
            // Maps the total factor to an RI level through the year's level table; with no row,
            // the level is "8" and the return code "77", without setting IsExit.
            DataView dt_IP_RI_Level = cmgDataAccess.IP_RI_Level(
                methodology_Year, ip_RI_Total_Factor);
            if (dt_IP_RI_Level.Count != 0)
            {
                ip_RI_Level = dt_IP_RI_Level[0]["IP_RI_LEVEL_CODE"].ToString();
                UC58_1();
            }
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RETURN_CODE = "77";
            }

        }
        
        private void UC58_1()
        {
            // Codes 01 to 07 at level "0" with no OOH interventions are reported at level "1".
            if (("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code.ToString()))
                  && ip_RI_Level == "0"
                  && intervention_OOH_Count == 0)
            {
                ip_RI_Level = "1";
            }
        }

        /// <summary>
        /// calulation Percentile
        /// </summary>
        private void Erw_Percentil()
        {
            try
            {
                // Looks up percentiles by year, CMG and final RI level, so it must run after UC58
                // has set the level; lookup errors are swallowed.
                DataView dw_CMG_Percentile = cmgDataAccess.CMG_Percentile(
                    methodology_Year, cmg_Code, ip_RI_Level);
                if (dw_CMG_Percentile.Count != 0)
                {
                    AverageAcuteLOS = dw_CMG_Percentile[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = dw_CMG_Percentile[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = dw_CMG_Percentile[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = dw_CMG_Percentile[0]["CMGFiftiethPercent"].ToString();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// stores a calculation error in the data holding
        /// </summary>
        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        /// <summary>
        /// checks whether the string is a whole number
        /// </summary>
        private bool IsNumeric(string s)
        {
            int parsed;
            // Accepts only values that fit an int, so "12.5" and null give false, while "007"
            // gives true.
            return int.TryParse(s, out parsed);
        }

        /// <summary>
        /// Calculate pre-Delivery days
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
          
            int tempPreDeliveryDays;
            bool daysFound = false;
            // The first diagnosis code qualifies when it starts with "Z37", when it starts with
            // "O" and its sixth character is "1", or when its sixth character is "2".
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    daysFound = true;
                }
            }
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if ((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O"
                    && cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")
                    || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2")
                {
                    daysFound = true;
                }
            }
            if (daysFound)
            {
                pre_Delivery_Days = 0;
                // Scans all 20 intervention slots for codes whose first five characters are in the
                // listed set and keeps the largest day count from admission to such an
                // intervention.
                for (tempPreDeliveryDays = 0; tempPreDeliveryDays < 20; tempPreDeliveryDays++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays]))
                    {
                        if ((cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD50"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD51"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD52"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD53"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD54"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD55"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD56"
                            || cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].Substring(0, 5) == "5MD60")
                            && cmgDataHolding.GetinterventionCodes[tempPreDeliveryDays].ToString().Length > 0)
                        {
                            string diffDays;
                            diffDays = cmgDataHolding.GetInterventionDate[tempPreDeliveryDays];
                            // An intervention with no date uses the nearest earlier non-empty date
                            // in the list; if there is none, the intervention is skipped.
                            if (String.IsNullOrEmpty(diffDays))
                            {
                                for (int m = tempPreDeliveryDays - 1; m >= 0; m--)
                                {
                                    diffDays = cmgDataHolding.GetInterventionDate[m];
                                    if (!String.IsNullOrEmpty(diffDays))
                                    {
                                        break;
                                    }
                                }
                            }
                            if(!String.IsNullOrEmpty(diffDays))
                            {
                                // An intervention 3 days after admission gives 3; because the
                                // result starts at 0 and only rises, a negative difference never
                                // lowers it.
                                TimeSpan difference = Convert.ToDateTime(diffDays) - Convert.ToDateTime(cmgDataHolding.AdmitDate);
                                if (pre_Delivery_Days < difference.Days)
                                {
                                    pre_Delivery_Days = difference.Days;
                                }
                                daysFound = true;
                            }
                        }
                    }
                }
            }
            // The result is capped at 200 days.
            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }
        }
        private void PreCalc()
        {
            string tempStr;
            var tempInt = 0;
            // Only when the status is above 0, collects the distinct non-empty codes from the
            // holding's 20 slots in first-seen order; "A", "B", "A" gives "A", "B" and a count of
            // 2.
            if (FLAGGED_INTERV_STATUS_CODE > 0)
            {// generate flag based on the selected interventions..
                for (var x = 0; x < 20; x++)
                {
                    tempStr = flagged_interv_Category_Code[x];
                    if (string.IsNullOrEmpty(tempStr))
                        continue;
                    for (var t = 0; t < 20; t++)
                    {
                        // Unfilled slots hold null, so they never match a non-empty code.
                        if (flagged_Interv_Category_Code[t] == tempStr) tempStr = null;
                    }
                    if (tempStr != null)
                    {
                        flagged_Interv_Category_Code[tempInt] = tempStr;
                        tempInt = tempInt + 1;
                    }
                }
            }

            // The distinct count feeds the FLAGGED_INTERV_TOTAL_CNT check, and it is 0 when the
            // status is not above 0.
            Total_falgged_intervention = tempInt;


            for (var i = 0; i < tempInt - 1; i++)
            {
                tempStr = flagged_interv_Category_Code[i];
                for (var j = i + 1; j < tempInt; j++)
                    if (flagged_Interv_Category_Code[j].CompareTo(tempStr) > 0)
                    {
                        flagged_interv_Category_Code[i] = flagged_interv_Category_Code[j];
                        flagged_interv_Category_Code[j] = tempStr;
                        tempStr = flagged_interv_Category_Code[i];
                    }
            }
        }

        private void TestCalculation()
        {
            // Replaces the age category, comorbidity, event count code and flagged status with
            // values from a test-data row keyed by the holding's UID, also writing the event and
            // flagged codes into the holding; with no row, nothing changes.
            string value, columnField;

            columnField = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";

            value = cmgDataHolding.UID;
            //find out which column it goes in
            DataView dw = cmgDataAccess.Test_Data(value, columnField);
            if (dw.Count > 0)
            {
                cmg_Age_Category_Code = dw[0]["CMGAgeCat"].ToString();
                comorbidity_Level = dw[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = dw[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = dw[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = dw[0]["FlaggedIntervCountCode"].ToString();
                FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(dw[0]["FlaggedIntervCountCode"].ToString());
            }
        }

        #region Properties
        /// <summary>
        /// The private properties wrap the p-prefixed fields declared at the top and add no checks.
        /// </summary>
        private decimal base_Trim
        {
            get
            {
                return pbase_Trim;
            }
            set
            {
                pbase_Trim = value;
            }
        }
        private decimal trim_Days
        {
            get
            {
                return ptrim_Days;
            }
            set
            {
                ptrim_Days = value;
            }
        }
        private decimal base_ELOS
        {
            get
            {
                return pbase_ELOS;
            }
            set
            {
                pbase_ELOS = value;
            }
        }
        private decimal elos_Days
        {
            get
            {
                return pelos_Days;
            }
            set
            {
                pelos_Days = value;
            }
        }
        private decimal ip_RIW
        {
            get
            {
                return pip_RIW;
            }
            set
            {
                pip_RIW = value;
            }
        }

        private decimal base_RIW
        {
            get
            {
                return pbase_RIW;
            }
            set
            {
                pbase_RIW = value;
            }
        }
        private decimal los_Group
        {
            get
            {
                return plos_Group;
            }
            set
            {
                plos_Group = value;
            }
        }
        #endregion Properties


        #region CalRIWDollar
        private string CalRIWDollar()
        {
            // Multiplies the institution's cost per RIW by the final RIW and rounds to two places.
            // The cost comes from the hospital table, or from the KeyValue column of the other
            // table when Is30 is set; a non-numeric institution number, a missing row or an
            // unparsable cost leaves it 0. A cost of 5000 and RIW 1.2345 give 6172.5.
            string temp_RIWDollarValue = "0";
            decimal tempRIWcost;
            tempRIWcost = 0;
            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView dw_SearchHospital = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (dw_SearchHospital.Count > 0)
                    {
                        try
                        {
                            tempRIWcost = Convert.ToDecimal(dw_SearchHospital[0]["CostPerRiw"].ToString());
                        }
                        catch (Exception) { tempRIWcost = 0; }
                    }
                }
                else
                {
                    DataView dw_SearchHospital_30 = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (dw_SearchHospital_30.Count > 0)
                    {
                        try
                        {
                            tempRIWcost = Convert.ToDecimal(dw_SearchHospital_30[0]["KeyValue"].ToString());
                        }
                        catch (Exception) { tempRIWcost = 0; }
                    }
                }
            }
            temp_RIWDollarValue = Decimal.Round(tempRIWcost * ip_RIW, 2).ToString();
            return temp_RIWDollarValue;

        }
        #endregion CalRIWDollar

        /// <summary>
        /// rounds off according to legal result
        /// </summary>
        /// <param name="value"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private decimal ROUND(Decimal value, int pos)
        {
            // Rounds a final 5 upward for positive values where decimal.Round alone would round to
            // even. If the digit just past pos in the text is 5 and the rounded value equals the
            // input cut after pos places, one unit in the last place is added. For 1.23445 to four
            // places, decimal.Round gives 1.2344, so 0.0001 is added to give 1.2345.
            string tempValue = value.ToString();

            int idx = tempValue.IndexOf(".");

            Decimal cal = Decimal.Round(value, pos);

            // A value without a decimal point skips the adjustment; when the text has no digit
            // past pos, Substring throws and the catch returns decimal.Round's result unchanged.
            try
            {
                if (idx > -1)
                {
                    if (tempValue.Substring(idx + 1 + pos, 1) == "5")
                    {
                        String str = cal.ToString();
                        if (str == tempValue.Substring(0, idx + pos + 1))
                        {
                            // The step is 10 to the power minus pos: pos 4 builds "0.0001", and
                            // pos 0 builds "01", which parses as 1.
                            String halfUp = "0.00000000000000000".Substring(0, pos + 1) + "1";
                            cal = cal + Decimal.Parse(halfUp);

                        }
                    }
                }
            }
            catch { idx = 0; }


            return cal;
        }


    }
}
