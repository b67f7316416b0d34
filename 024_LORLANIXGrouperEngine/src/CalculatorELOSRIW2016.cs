/*
 * Computes ELOS days, trim days, inpatient RIW, per diem, RI level and an atypical code for one
 * grouped case, and writes them into the GlobalDataHolding it is given. All of the work happens in
 * the constructor: InitilizeCalculation copies case values from the holding object into fields,
 * PreCalc builds a distinct flagged-intervention category list, CalculatePreDeliveryDays derives a
 * day count, and UC38 runs the rule steps in a fixed order. The steps share decimal fields
 * (elos_Days, trim_Days, ip_RIW, perDiem, outlier_PerDiem). These start from base table values and
 * are multiplied by factors fetched through MainDataAccess, keyed by methodology year and CMG. A
 * step that ends the calculation sets IsExit so the remaining steps are skipped, and Erw000 then
 * rounds, formats and publishes whatever the fields hold.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;
namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Construction runs the whole calculation, and besides the constructor only UC48_1 is public,
    /// so callers read the results from the GlobalDataHolding afterwards.
    /// </summary>
    internal class CalculatorELOSRIW2016
    {
        /// <summary>
        /// Source of every table lookup; each query is keyed by methodology_Year, which is copied
        /// from GrouperYear.
        /// </summary>
        private MainDataAccess cmgDataAccess;
        /// <summary>
        /// Serves as both input and output: InitilizeCalculation reads the case fields from it and
        /// Erw000 writes the results into it.
        /// </summary>
        private GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// Starts at "1". UC40, UC43, UC56 and a failed UC58 lookup set it to "8"; otherwise UC58
        /// takes it from the RI level table.
        /// </summary>
        private string ip_RI_Level = "1";
        /// <summary>
        /// Ratio of the final RIW to base RIW, or to non_Fact_RIW on the long-stay path, rounded to
        /// four places; UC58 uses it as the key for the RI level lookup.
        /// </summary>
        private decimal ip_RI_Total_Factor;
        /// <summary>
        /// pip_RIW, pbase_RIW, pelos_Days, ptrim_Days, pbase_ELOS, pbase_Trim and plos_Group back
        /// the private properties declared near the end of the class; the steps read and write them
        /// through those properties.
        /// </summary>
        private decimal pip_RIW;
        /// <summary>
        /// Set in UC57 to the factored RIW plus the outlier per diem for every day beyond
        /// elos_Days.
        /// </summary>
        private decimal fact_RIW;
        private decimal pRIW;
        private decimal pbase_RIW;
        private decimal pelos_Days;
        private decimal ptrim_Days;
        /// <summary>
        /// Two-digit case type: "00" typical, "01" to "07" from the transfer and discharge rules in
        /// UC41, "08" for CMG values above 992, plus 10 from UC53 when the stay exceeds trim, and
        /// "97", "98" or "99" for excluded or aborted cases.
        /// </summary>
        private string ip_RIW_ATypical_Code;

        /// <summary>
        /// Stays "00" unless a table lookup finds no row, which sets one of "70" to "78" depending
        /// on the step that failed.
        /// </summary>
        private string elos_RIW_RETURN_CODE;

        private decimal pbase_ELOS;
        private decimal pbase_Trim;

        /// <summary>
        /// Base values loaded by UC42; they stay unchanged so later steps can measure the factored
        /// values as ratios against them.
        /// </summary>
        private decimal base_PerDiem;
        private decimal base_Outlier_PerDiem;
        /// <summary>
        /// Working per diem and outlier per diem: they start at the base values and each factor
        /// step multiplies them, while ip_PerDiem is the value that gets published.
        /// </summary>
        private decimal perDiem;
        private decimal outlier_PerDiem;
        private decimal ip_PerDiem;

        /// <summary>
        /// Stay length in whole days; UC39 accepts only values from 0 to 99999.
        /// </summary>
        private int total_LOS_Days;
        /// <summary>
        /// Zero means no out-of-hospital intervention: UC8 then uses factor 1, and UC45 and UC58_1
        /// may set level "1".
        /// </summary>
        private int intervention_OOH_Count;
        private string methodology_Year;

        private string cmg_Age_Category_Code;
        string cmg_Code;

        private string mcc_Code;
        private string mcc_Partition_Code;

        private string interv_Event_Cnt_Code;
        private string comorbidity_Level;
        /// <summary>
        /// Integer form of the flagged intervention status; 1 to 7 enable the flagged factor and
        /// interaction steps, while 0 or 8 can lead to the UC45 shortcut.
        /// </summary>
        private int FLAGGED_INTERV_STATUS_CODE;

        /// <summary>
        /// Distinct flagged categories collected by PreCalc, filled from index 0 up to
        /// Total_falgged_intervention.
        /// </summary>
        private string[] flagged_Interv_Category_Code = new string[20];
        /// <summary>
        /// Replaced in InitilizeCalculation by the array from the holding object; PreCalc reads
        /// categories from it, and its ordering pass writes into it.
        /// </summary>
        private string[] flagged_interv_Category_Code = new string[20];
        /// <summary>
        /// Days from admission to the latest qualifying delivery intervention, capped at 200 by
        /// CalculatePreDeliveryDays.
        /// </summary>
        private int pre_Delivery_Days = 0;

        /// <summary>
        /// Number of distinct flagged categories, compared as text against FLAGGED_INTERV_TOTAL_CNT
        /// in CheckFactorInteractionVariables.
        /// </summary>
        private int Total_falgged_intervention;

        /// <summary>
        /// Bounds read from the LOS group row in UC55; UC55_IE_4 caps los_Group at the maximum.
        /// </summary>
        private decimal total_LOS_Days_Min;
        private decimal total_LOS_Days_Max;

        private decimal plos_Group;
        /// <summary>
        /// RIW built from base values alone in UC57, capped at 2000. It serves as the floor and the
        /// base of the 35-times ceiling when factors raised the RIW, and as the divisor for the
        /// total factor.
        /// </summary>
        private decimal non_Fact_RIW;

        /// <summary>
        /// Read from the atypical table in UC55_1. The PD factor scales the per diem for codes 01
        /// to 07, and the OPD factor scales the outlier days in UC57.
        /// </summary>
        private decimal atypical_Outlier_Perdiem_Factor;
        private decimal atypical_PD_Factor;

        /// <summary>
        /// Filled from the CMG percentile table by Erw_Percentil; they stay null if that lookup
        /// fails or finds no row.
        /// </summary>
        private string AverageAcuteLOS;
        private string Acute_LOS_10th_Percentile;
        private string Acute_LOS_25th_Percentile;
        private string Acute_LOS_50th_Percentile;

        /// <summary>
        /// Also acts as a floor in UC54 and UC55, where the typical RIW is kept at or above
        /// base_RIW times this factor.
        /// </summary>
        private decimal interv_OOH_IP_RIW_FACTOR;
        private string pre_Delivery_Flag;

        private decimal interv_OOH_ELOS_FACTOR;
        /// <summary>
        /// Set by any step that finishes or aborts the calculation. UC38 and UC46 test it before
        /// each later step, while Erw000 runs regardless.
        /// </summary>
        private bool IsExit = false;

        /// <summary>
        /// RIW the case would receive as a typical case; published as InpatientTypicalRIW and
        /// zeroed on the abort paths.
        /// </summary>
        private decimal TYPICAL_IP_RIW = 0;

        /// <summary>
        /// Shared by UC50_IE_1 to UC50_IE_3, UC51 and UC52: block_Num picks the interaction block,
        /// UC51 fills variable1-3 and value1-3, and UC52 uses block_Num and the three values as
        /// lookup keys.
        /// </summary>
        private string block_Num, value1, value2, value3, variable1, variable2, variable3;


        public CalculatorELOSRIW2016(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            // InitilizeCalculation runs the whole calculation, so both references must be assigned
            // before it is called.
            InitilizeCalculation();
        }

        /// <summary>
        /// Copies the case values into fields, then prepares derived values and runs the steps.
        /// PreCalc must follow the copies because it reads FLAGGED_INTERV_STATUS_CODE and
        /// flagged_interv_Category_Code.
        /// </summary>
        private void InitilizeCalculation()
        {
            // A stay that does not parse leaves total_LOS_Days at 0, and UC39 then sets code 97.
            int.TryParse(cmgDataHolding.LengthOfStay, out total_LOS_Days);
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;

            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;

            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;

            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            // Converted to an integer so that UC48 and UC50 can test the 1 to 7 range and UC45 can
            // compare its text with "0" or "8".
            FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(cmgDataHolding.FlaggedIntervStatusCode);

            flagged_interv_Category_Code = (string[])cmgDataHolding.FlaggedInterventionCategoryCode;

            PreCalc();
            CalculatePreDeliveryDays();

            // UC38 reads every field set above, so it runs last.
            UC38();
        }

        /// <summary>
        /// Runs the steps in a fixed order: exclusions (UC39), case type (UC41), base values
        /// (UC42), the code 08 shortcut (UC44), out-of-hospital factors (UC8), the typical shortcut
        /// or the factor chain, ELOS and trim limits (UC53), final RIW (UC54) and RI level (UC58).
        /// Each step after UC39 runs only while IsExit is false, because an exiting step has
        /// already set the output fields.
        /// </summary>
        private void UC38()
        {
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
                // string.Contains tests for a substring, so with the length checks "08" accepts
                // "0", "8" or "08", and "18" accepts "1", "8" or "18". Example: comorbidity "0",
                // flagged status 0 and event code "1" go to UC45, while comorbidity "2" goes to
                // UC46.
                if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && "08".Contains(FLAGGED_INTERV_STATUS_CODE.ToString()) && FLAGGED_INTERV_STATUS_CODE.ToString().Length > 0
                    && ("18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0))
                {
                    // UC45 exits only for a typical stay within trim; otherwise control falls
                    // through to UC53 with no comorbidity, flagged or event factors applied.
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

            // Runs even after an exit, so excluded and aborted cases still publish their zeroed
            // values and codes.
            Erw000();

        }

        /// <summary>
        /// When the first diagnosis qualifies, sets pre_Delivery_Days to the largest number of days
        /// between AdmitDate and any intervention whose first five characters match one of the
        /// listed codes; otherwise the value stays 0.
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
            int i;
            bool apply = false;


            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    apply = true;
                }
            }

            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                // && binds tighter than ||, so this test passes when the code starts with "O" and
                // its sixth character is "1", or when the sixth character is "2" whatever the
                // first character is.
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O" && cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1"
                    || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2"
                   )
                {
                    apply = true;
                }
            }

            if (apply)
            {
                pre_Delivery_Days = 0;

                // Scans all 20 intervention slots and skips the empty ones.
                for (i = 0; i < 20; i++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[i]))
                    {
                        if ((cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD50" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD51" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD52" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD53" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD54" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD55" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD56" ||
                            cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD60"
                           )
                            && cmgDataHolding.GetinterventionCodes[i].ToString().Length > 0
                           )
                        {
                            string strIntDate = cmgDataHolding.GetInterventionDate[i];
                            if (string.IsNullOrEmpty(strIntDate))
                            {

                                // A qualifying intervention with no date takes the nearest earlier
                                // non-empty date; if there is none, the intervention is left out.
                                for (int j = (i - 1); j >= 0; j--)
                                {
                                    strIntDate = cmgDataHolding.GetInterventionDate[j];
                                    if (!string.IsNullOrEmpty(strIntDate))
                                    {
                                        break;
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(strIntDate))
                            {
                                // Counts whole days from admission: an intervention three days
                                // after the admit date gives 3, and the loop keeps the maximum
                                // over all matches.
                                TimeSpan tsInterventionDate = Convert.ToDateTime(strIntDate) - Convert.ToDateTime(cmgDataHolding.AdmitDate);
                                if (pre_Delivery_Days < tsInterventionDate.Days)
                                {
                                    pre_Delivery_Days = tsInterventionDate.Days;
                                }

                                apply = true;
                            }

                        }
                    }
                }

            }

            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }
        }

        /// <summary>
        /// Collects distinct non-empty flagged categories into flagged_Interv_Category_Code and
        /// counts them, then runs a pairwise ordering pass over the first cnt slots.
        /// </summary>
        private void PreCalc()
        {

            string category;

            int cnt = 0;

            // With status 0 or below, nothing is collected and the count stays 0.
            if (FLAGGED_INTERV_STATUS_CODE > 0)
            {
                for (int i = 0; i < 20; i++)
                {
                    category = flagged_interv_Category_Code[i];

                    if (string.IsNullOrEmpty(category))
                    {
                        continue;
                    }

                    // A category already present in the distinct list is set to null and dropped;
                    // with categories "X", "Y", "X" the list becomes "X", "Y" and cnt is 2.
                    for (int j = 0; j < 20; j++)
                    {
                        if ((string)flagged_Interv_Category_Code.GetValue(j) == category)
                            category = null;
                    }

                    if (category != null)
                    {
                        flagged_Interv_Category_Code[cnt] = category;
                        cnt++;
                    }
                }

            }

            Total_falgged_intervention = cnt;
            // For each i and each later j within cnt: when the distinct-list entry at j compares
            // greater than category, the entries at i and j of flagged_interv_Category_Code swap,
            // and category takes the new value at i.
            for (int i = 0; i < (cnt - 1); i++)
            {
                category = flagged_interv_Category_Code[i];
                for (int j = (i + 1); j < cnt; j++)
                {
                    if (flagged_Interv_Category_Code[j].CompareTo(category) > 0)
                    {
                        flagged_interv_Category_Code[i] = flagged_interv_Category_Code[j];
                        flagged_interv_Category_Code[j] = category;
                        category = flagged_interv_Category_Code[i];
                    }
                }

            }


        }

        /// <summary>
        /// Replaces the age category, comorbidity, event count and flagged status with the
        /// Test_Data row for the case UID, and copies two of these values into the holding object.
        /// To affect the result it has to run before PreCalc and UC38, which read these fields.
        /// </summary>
        private void TestCalculation()
        {
            string strFields;
            string uid;
            strFields = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";

            uid = cmgDataHolding.UID;
            DataView tempDV = cmgDataAccess.Test_Data(uid, strFields);

            if (tempDV.Count > 0)
            {
                cmg_Age_Category_Code = tempDV[0]["CMGAgeCat"].ToString();
                comorbidity_Level = tempDV[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = tempDV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = tempDV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = tempDV[0]["FlaggedIntervCountCode"].ToString();
                FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(tempDV[0]["FlaggedIntervCountCode"].ToString());
            }

        }

        /// <summary>
        /// Publishes the results. ELOS is padded to 5 characters with one decimal (6.2 gives
        /// "006.2"), TRIM to 3 digits (18 gives "018", while 998 stays "998"), and RIW and typical
        /// RIW to 9 characters with four decimals (3.23 gives "0003.2300").
        /// </summary>
        private void Erw000()
        {

            // Decimal.Round rounds half to even, so 6.25 would become 6.2; on paths through UC53,
            // elos_Days already has one decimal.
            elos_Days = Decimal.Round(elos_Days, 1);
            // Keeps eight places here; the four-decimal text comes from the format string below.
            ip_RIW = ROUND(ip_RIW, 8);
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_PerDiem);
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.InpatientTypicalRIW = ROUND(TYPICAL_IP_RIW, 4).ToString("0.0000").PadLeft(9, '0').ToString();

            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RETURN_CODE;
            // The dollar value uses ip_RIW after the eight-place rounding above.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();

            // Percentile failures are swallowed both here and in Erw_Percentil, so the percentile
            // outputs receive whatever the four fields hold, which is null when no row was read.
            try
            {
                Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile = Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
            }
            catch { }

        }

        /// <summary>
        /// Excludes a case before any lookup. Institution type "A", entry code "S" or discharge
        /// disposition "08" give trim 998 and code "98". A stay that is not an integer or lies
        /// outside 0 to 99999 gives trim 997 and code "97". Each branch first calls UC40 to zero
        /// the outputs and then ends the run.
        /// </summary>
        private void UC39()
        {
            if (cmgDataHolding.InstType == "A")
            {
                UC40();
                trim_Days = new decimal(998);
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else if (cmgDataHolding.EntryCode == "S")
            {
                UC40();
                trim_Days = new decimal(998);
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {
                UC40();
                trim_Days = new decimal(998);
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else
            {
                // Stays -1 when IsNumeric fails, so the range test below also catches non-numeric
                // text.
                int los = -1;

                if (IsNumeric(cmgDataHolding.LengthOfStay))
                {
                    los = Convert.ToInt32(cmgDataHolding.LengthOfStay);
                }

                if (los < 0 || los > 99999)
                {
                    UC40();
                    trim_Days = new decimal(997);
                    ip_RIW_ATypical_Code = "97";
                    IsExit = true;
                }

            }
        }

        /// <summary>
        /// Zeroes the RIW outputs and sets level "8" and return code "00"; the caller sets trim and
        /// the atypical code.
        /// </summary>
        private void UC40()
        {
            elos_Days = Decimal.Zero;
            ip_PerDiem = 0;
            ip_RIW = Decimal.Zero;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;
            elos_RIW_RETURN_CODE = "00";
            TYPICAL_IP_RIW = 0;
        }

        /// <summary>
        /// Resets both codes to "00", then picks the case type. A CMG above 992 gives "08" before
        /// any transfer rule. A case transferred in gives "05" if also transferred out, "06" for
        /// disposition 06 or 12, "07" for 07, and "01" otherwise. A case not transferred in gives
        /// "02", "03" or "04" under the same tests, and otherwise stays "00".
        /// </summary>
        private void UC41()
        {
            ip_RIW_ATypical_Code = "00";
            elos_RIW_RETURN_CODE = "00";
            int cmgValue;


            // A non-numeric CMG counts as 0, so it cannot select "08".
            if (!int.TryParse(cmgDataHolding.CMGValue, out cmgValue))
                cmgValue = 0;

            if (cmgValue > 992)
            {
                ip_RIW_ATypical_Code = "08";
            }
            else if (cmgDataHolding.TransferFrom == "1")
            {
                if (cmgDataHolding.TransferTo == "1")
                {
                    ip_RIW_ATypical_Code = "05";
                }
                else
                {
                    if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
                    {
                        ip_RIW_ATypical_Code = "06";
                    }
                    else
                    {
                        if (cmgDataHolding.DischargeDisp == "07")
                        {
                            ip_RIW_ATypical_Code = "07";
                        }
                        else
                        {
                            ip_RIW_ATypical_Code = "01";
                        }
                    }
                }
            }
            else
            {
                if (cmgDataHolding.TransferTo == "1")
                {
                    ip_RIW_ATypical_Code = "02";
                }
                else
                {
                    if (cmgDataHolding.DischargeDisp == "06" || cmgDataHolding.DischargeDisp == "12")
                    {
                        ip_RIW_ATypical_Code = "03";
                    }
                    else
                    {
                        if (cmgDataHolding.DischargeDisp == "07")
                        {
                            ip_RIW_ATypical_Code = "04";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads base ELOS, trim, RIW, per diem and outlier per diem for the year, CMG and age
        /// category, and seeds the working values from them; a missing row sets return code "70"
        /// and aborts through UC43.
        /// </summary>
        private void UC42()
        {
            DataView tempDV = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);
            if (tempDV.Count != 0)
            {
                base_ELOS = Convert.ToDecimal(tempDV[0]["BASE_ELOS_DAYS"].ToString());
                elos_Days = base_ELOS;
                base_Trim = Convert.ToDecimal(tempDV[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(tempDV[0]["BASE_IP_RIW"].ToString());
                base_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_OPD"].ToString());

                ip_RIW = base_RIW;
                perDiem = base_PerDiem;
                outlier_PerDiem = base_Outlier_PerDiem;
            }
            else
            {
                elos_RIW_RETURN_CODE = "70";
                UC43();
            }

        }

        /// <summary>
        /// Common abort: zeroes the outputs and sets trim 999, code "99", level "8" and IsExit. It
        /// leaves the return code alone, so each caller sets that first.
        /// </summary>
        private void UC43()
        {
            elos_Days = Decimal.Zero;
            ip_PerDiem = 0;
            trim_Days = new decimal(999);
            ip_RIW = Decimal.Zero;
            ip_RIW_ATypical_Code = "99";
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;

            TYPICAL_IP_RIW = 0;

            IsExit = true;
        }

        /// <summary>
        /// Code "08" cases take the base values unchanged and stop, so no out-of-hospital or factor
        /// step applies to them.
        /// </summary>
        private void UC44()
        {
            if (ip_RIW_ATypical_Code == "08")
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;

                UC44_IE_1_1();

                IsExit = true;
            }
        }

        /// <summary>
        /// A stay shorter than ELOS is paid per day: base ELOS 5.2, a 3-day stay and per diem 0.25
        /// give RIW 0.75. A stay of 5.2 days or more gets the base RIW.
        /// </summary>
        private void UC44_IE_1_1()
        {
            if (total_LOS_Days < elos_Days)
            {
                ip_RIW = ROUND(ip_PerDiem * total_LOS_Days, 4);
            }
            else
            {
                ip_RIW = ROUND(base_RIW, 4);
            }

            ip_RI_Total_Factor = decimal.One;
            ip_RI_Level = "1";
            ip_PerDiem = ROUND(ip_PerDiem, 4);

            TYPICAL_IP_RIW = ip_RIW;
        }

        /// <summary>
        /// With no out-of-hospital interventions, both factors are 1 and trim is the base trim,
        /// while elos_Days and ip_RIW keep their base values.
        /// </summary>
        private void UC8()
        {

            if (intervention_OOH_Count == 0)
            {
                interv_OOH_IP_RIW_FACTOR = Decimal.One;
                interv_OOH_ELOS_FACTOR = Decimal.One;
                trim_Days = base_Trim;
            }
            else
            {
                UC8_IE_1();
            }
        }

        /// <summary>
        /// Looks up factors for the OOHCategory and scales ELOS, RIW, per diem and outlier per
        /// diem. Trim is rebuilt from base trim, so base trim 12 with an ELOS factor of 1.5 gives
        /// 18. A missing row sets return code "71" and aborts.
        /// </summary>
        private void UC8_IE_1()
        {

            DataView tempDV = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
            if (tempDV.Count != 0)
            {
                decimal lInterv_OOH_OPD_FACTOR;
                decimal lInterv_OOH_PD_FACTOR;

                interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                lInterv_OOH_PD_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_OOH_PD_FACTOR"].ToString());
                lInterv_OOH_OPD_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_OOH_OPD_FACTOR"].ToString());
                interv_OOH_ELOS_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_OOH_ELOS_FACTOR"].ToString());

                elos_Days *= interv_OOH_ELOS_FACTOR;
                trim_Days = base_Trim * interv_OOH_ELOS_FACTOR;
                ip_RIW *= interv_OOH_IP_RIW_FACTOR;
                perDiem *= lInterv_OOH_PD_FACTOR;
                outlier_PerDiem *= lInterv_OOH_OPD_FACTOR;

            }
            else
            {
                elos_RIW_RETURN_CODE = "71";
                UC43();
                IsExit = true;
            }

        }

        /// <summary>
        /// Shortcut for a typical stay within trim that skips the factor chain. With no
        /// out-of-hospital intervention, the level is "1" and the factor is 1. Otherwise the factor
        /// is the OOH-scaled RIW divided by base RIW, with level "0" when that is below 1. Example:
        /// RIW 1.2 over base 1.0 gives factor 1.2 and level "1".
        /// </summary>
        private void UC45()
        {
            if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= trim_Days)
            {
                ip_PerDiem = ROUND(perDiem, 4);
                elos_Days = ROUND(elos_Days, 1);
                trim_Days = decimal.Truncate(trim_Days);
                ip_RIW = ROUND(ip_RIW, 4);

                TYPICAL_IP_RIW = ip_RIW;

                if (intervention_OOH_Count == 0)
                {
                    ip_RI_Total_Factor = Decimal.One;
                    ip_RI_Level = "1";
                }
                else
                {
                    ip_RI_Total_Factor = ROUND(ip_RIW, 4)
                        / ROUND(base_RIW, 4);

                    if (ip_RI_Total_Factor >= decimal.One)
                    {
                        ip_RI_Level = "1";
                    }
                    else
                    {
                        ip_RI_Level = "0";
                    }
                }
                IsExit = true;
            }
        }

        /// <summary>
        /// Applies comorbidity, flagged intervention, intervention event and interaction factors in
        /// that order; each multiplies the running values, and a failed lookup stops the steps
        /// after it.
        /// </summary>
        private void UC46()
        {
            UC47();
            if (!IsExit)
                UC48();
            if (!IsExit)
                UC49();
            if (!IsExit)
                UC50();
        }

        private void UC47()
        {
            // Contains with a non-empty check accepts "1" to "4" and also longer substrings such
            // as "23"; the same text is passed to the lookup. A missing row sets "72".
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
            {
                DataView tempDV = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);

                if (tempDV.Count != 0)
                {
                    decimal lComorbidity_ELOS_FACTOR = Convert.ToDecimal(tempDV[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                    decimal lComorbidity_IP_RIW_FACTOR = Convert.ToDecimal(tempDV[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                    decimal lComorbidity_PD_FACTOR = Convert.ToDecimal(tempDV[0]["COMORBIDITY_PD_FACTOR"].ToString());
                    decimal lComorbidity_OPD_FACTOR = Convert.ToDecimal(tempDV[0]["COMORBIDITY_OPD_FACTOR"].ToString());
                    elos_Days *= lComorbidity_ELOS_FACTOR;
                    ip_RIW *= lComorbidity_IP_RIW_FACTOR;
                    perDiem *= lComorbidity_PD_FACTOR;
                    outlier_PerDiem *= lComorbidity_OPD_FACTOR;
                }
                else
                {
                    elos_RIW_RETURN_CODE = "72";
                    UC43();
                }

            }
        }

        private void UC48()
        {
            // Status codes 1 to 7 take the flagged intervention factors.
            if (FLAGGED_INTERV_STATUS_CODE >= 1 && !(FLAGGED_INTERV_STATUS_CODE > 7))
            {
                UC48_1();
            }
        }

        /// <summary>
        /// Multiplies the four running values by the flagged intervention factors for the status
        /// code and returns false. With no row, it sets return code "73", aborts through UC43 and
        /// returns true; UC48 ignores the result and relies on IsExit.
        /// </summary>
        public bool UC48_1()
        {

            DataView tempDV = cmgDataAccess.Flagged_Interv_ELOS_RIW_2015(methodology_Year, cmg_Code, cmg_Age_Category_Code, FLAGGED_INTERV_STATUS_CODE.ToString());
            if (tempDV.Count != 0)
            {
                decimal lFlagged_Interv_ELOS_FACTOR = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                decimal lFlagged_Interv_IP_RIW_FACTOR = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                decimal lFlagged_Interv_PD_FACTOR = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                decimal lFlagged_Interv_OPD_FACTOR = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());
                elos_Days *= lFlagged_Interv_ELOS_FACTOR;
                ip_RIW *= lFlagged_Interv_IP_RIW_FACTOR;
                perDiem *= lFlagged_Interv_PD_FACTOR;
                outlier_PerDiem *= lFlagged_Interv_OPD_FACTOR;
                return false;
            }
            elos_RIW_RETURN_CODE = "73";
            UC43();
            return true;
        }

        private void UC49()
        {
            // Event codes "2", "3" or "23" take the event factors; a missing row sets "74".
            if ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                DataView tempDV = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);

                if (tempDV.Count != 0)
                {
                    decimal lInterv_Event_ELOS_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                    decimal lInterv_Event_IP_RIW_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                    decimal lInterv_Event_PD_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                    decimal lInterv_Event_OPD_FACTOR = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_OPD_FACTOR"].ToString());
                    elos_Days *= lInterv_Event_ELOS_FACTOR;
                    ip_RIW *= lInterv_Event_IP_RIW_FACTOR;
                    perDiem *= lInterv_Event_PD_FACTOR;
                    outlier_PerDiem *= lInterv_Event_OPD_FACTOR;
                }
                else
                {
                    elos_RIW_RETURN_CODE = "74";
                    UC43();
                }
            }
        }

        /// <summary>
        /// Applies every row whose nine variable/value column pairs, read by position from columns
        /// 3 to 20, all match the case. Each matching row multiplies the four running values by the
        /// factors in columns 21 to 24, so two matching rows compound. Example: a row naming only
        /// CMG_CODE with the case's CMG, and blanks elsewhere, matches and applies its factors.
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV)
        {
            if (tempDV.Count != 0)
            {
                int COL_VARIABLE1 = 3;
                int COL_VARIABLE1_VALUE = 4;
                int COL_VARIABLE2 = 5;
                int COL_VARIABLE2_VALUE = 6;
                int COL_VARIABLE3 = 7;
                int COL_VARIABLE3_VALUE = 8;
                int COL_VARIABLE4 = 9;
                int COL_VARIABLE4_VALUE = 10;
                int COL_VARIABLE5 = 11;
                int COL_VARIABLE5_VALUE = 12;
                int COL_VARIABLE6 = 13;
                int COL_VARIABLE6_VALUE = 14;
                int COL_VARIABLE7 = 15;
                int COL_VARIABLE7_VALUE = 16;
                int COL_VARIABLE8 = 17;
                int COL_VARIABLE8_VALUE = 18;
                int COL_VARIABLE9 = 19;
                int COL_VARIABLE9_VALUE = 20;
                int COL_INTERACTION_ELOS_FACTOR = 21;
                int COL_INTERACTION_IP_RIW_FACTOR = 22;
                int COL_INTERACTION_PD_FACTOR = 23;
                int COL_INTERACTION_OPD_FACTOR = 24;

                for (int i = 0; i < tempDV.Count; i++)
                {
                    bool boolTaken1 = false;
                    bool boolTaken2 = false;
                    bool boolTaken3 = false;
                    bool boolTaken4 = false;
                    bool boolTaken5 = false;
                    bool boolTaken6 = false;
                    bool boolTaken7 = false;
                    bool boolTaken8 = false;
                    bool boolTaken9 = false;


                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE1].ToString(), tempDV[i][COL_VARIABLE1_VALUE].ToString()))
                        boolTaken1 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE2].ToString(), tempDV[i][COL_VARIABLE2_VALUE].ToString()))
                        boolTaken2 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE3].ToString(), tempDV[i][COL_VARIABLE3_VALUE].ToString()))
                        boolTaken3 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE4].ToString(), tempDV[i][COL_VARIABLE4_VALUE].ToString()))
                        boolTaken4 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE5].ToString(), tempDV[i][COL_VARIABLE5_VALUE].ToString()))
                        boolTaken5 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE6].ToString(), tempDV[i][COL_VARIABLE6_VALUE].ToString()))
                        boolTaken6 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE7].ToString(), tempDV[i][COL_VARIABLE7_VALUE].ToString()))
                        boolTaken7 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE8].ToString(), tempDV[i][COL_VARIABLE8_VALUE].ToString()))
                        boolTaken8 = true;

                    if (CheckFactorInteractionVariables(tempDV[i][COL_VARIABLE9].ToString(), tempDV[i][COL_VARIABLE9_VALUE].ToString()))
                        boolTaken9 = true;

                    if (boolTaken1 && boolTaken2 && boolTaken3 && boolTaken4 && boolTaken5 && boolTaken6 && boolTaken7 && boolTaken8 && boolTaken9)
                    {
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][COL_INTERACTION_ELOS_FACTOR].ToString());
                        ip_RIW = ip_RIW * Convert.ToDecimal(tempDV[i][COL_INTERACTION_IP_RIW_FACTOR].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][COL_INTERACTION_PD_FACTOR].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][COL_INTERACTION_OPD_FACTOR].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// A blank name matches, so unused pairs pass, and a DBNull cell converts to an empty
        /// string and matches too. A listed name matches when the case value equals the text
        /// exactly, and any other name does not match.
        /// </summary>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            bool taken = false;

            switch (VarName)
            {
                case "":
                    taken = true;
                    break;

                case "CMG_CODE":
                    if (cmg_Code == VarValue) taken = true;
                    break;

                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue) taken = true;
                    break;

                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue) taken = true;
                    break;

                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue) taken = true;
                    break;

                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue) taken = true;
                    break;

                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue) taken = true;
                    break;

                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue) taken = true;
                    break;

                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue) taken = true;
                    break;

                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue) taken = true;
                    break;

                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue) taken = true;
                    break;

                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue) taken = true;
                    break;

                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue) taken = true;
                    break;

                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue) taken = true;
                    break;

                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue) taken = true;
                    break;

                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue) taken = true;
                    break;

                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue) taken = true;
                    break;

                case "FLAGGED_INTERV_TOTAL_CNT":
                    // The count is compared as text, so "2" matches a case with two distinct
                    // categories.
                    if (Total_falgged_intervention.ToString() == VarValue) taken = true;
                    break;

                case "INTERV_EVENT_CNT_CODE":
                    if (interv_Event_Cnt_Code == VarValue) taken = true;
                    break;

                case "MCC_CODE":
                    if (mcc_Code == VarValue) taken = true;
                    break;

                case "MCC_PARTITION_CODE":
                    if (mcc_Partition_Code == VarValue) taken = true;
                    break;
                case "FI_BIOPSY_FLAG":
                    if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue) taken = true;
                    break;
                case "FI_ENDOSCOPY_FLAG":
                    if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue) taken = true;
                    break;
            }


            return taken;
        }

        /// <summary>
        /// Selects an interaction block for each pair of active factor groups: flagged status 1 to
        /// 7 with event code 2 or 3 is block 3, flagged status with comorbidity 1 to 4 is block 4,
        /// and event code with comorbidity is block 5. IsExit is not checked between the blocks, so
        /// a case with all three groups gets three lookups and their factors compound.
        /// </summary>
        private void UC50()
        {
            if (FLAGGED_INTERV_STATUS_CODE > 0
                && FLAGGED_INTERV_STATUS_CODE < 8
                && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0))
            {
                UC50_IE_1();
            }

            if (FLAGGED_INTERV_STATUS_CODE > 0
                && FLAGGED_INTERV_STATUS_CODE < 8
                && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {
                UC50_IE_2();

            }

            if ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0
                && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {
                UC50_IE_3();
            }
        }

        /// <summary>
        /// Each of these methods sets the block number shared with UC51 and UC52, then runs the
        /// definition and factor lookups.
        /// </summary>
        private void UC50_IE_1()
        {
            block_Num = "3";
            UC51();
            UC52();
        }

        private void UC50_IE_2()
        {
            block_Num = "4";
            UC51();
            UC52();
        }

        private void UC50_IE_3()
        {
            block_Num = "5";
            UC51();
            UC52();
        }

        /// <summary>
        /// Reads the block's three variable names and turns each into the case value used as a
        /// lookup key; a missing block row sets "78" and aborts.
        /// </summary>
        private void UC51()
        {
            string variable;
            string value;

            DataView tempDV = cmgDataAccess.IP_FACTOR_INTERACTION_BLOCK(methodology_Year, block_Num);
            if (tempDV.Count == 0)
            {
                elos_RIW_RETURN_CODE = "78";
                UC43();
                IsExit = true;
            }
            else
            {
                variable1 = tempDV[0]["variable1"].ToString();
                variable2 = tempDV[0]["variable2"].ToString();
                variable3 = tempDV[0]["variable3"].ToString();

                for (int var_num = 0; var_num < 3; var_num++)
                {

                    switch (var_num)
                    {
                        case 0:
                            variable = variable1;
                            break;
                        case 1:
                            variable = variable2;
                            break;
                        case 2:
                            variable = variable3;
                            break;
                        default:
                            variable = "ZZZ";
                            break;
                    }

                    switch (variable)
                    {
                        case "FLAGGED_INTERV_STATUS_CODE":
                            value = FLAGGED_INTERV_STATUS_CODE.ToString();
                            break;
                        case "INTERV_EVENT_CNT_CODE":
                            // int.Parse followed by ToString gives plain integer text, so "03"
                            // would become "3". Names not handled here become "ZZZ".
                            value = int.Parse(interv_Event_Cnt_Code).ToString();
                            break;
                        case "COMORBIDITY_LEVEL_CODE":
                            value = int.Parse(comorbidity_Level).ToString();
                            break;
                        default:
                            value = "ZZZ";
                            break;
                    }



                    switch (var_num)
                    {
                        case 0:
                            value1 = value;
                            break;
                        case 1:
                            value2 = value;
                            break;
                        case 2:
                            value3 = value;
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Multiplies the running values by the interaction factors for the block, CMG and the
        /// three values; with no row they stay unchanged and no return code is set.
        /// </summary>
        private void UC52()
        {
            DataView tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, value1, value2, value3);
            if (tempDV.Count > 0)
            {
                elos_Days = elos_Days * decimal.Parse(tempDV[0]["interaction_elos_factor"].ToString());
                ip_RIW = ip_RIW * decimal.Parse(tempDV[0]["interaction_ip_riw_factor"].ToString());
                perDiem = perDiem * decimal.Parse(tempDV[0]["interaction_pd_factor"].ToString());
                outlier_PerDiem = outlier_PerDiem * decimal.Parse(tempDV[0]["interaction_opd_factor"].ToString());
            }
        }

        /// <summary>
        /// Keeps ELOS between base ELOS and 20 times it, rounds it to one decimal, then derives
        /// trim in proportion. Trim is floored at base trim, truncated to whole days and capped at
        /// 200, and ELOS is capped at 100. Example: base ELOS 4.0, ELOS 6.2 and base trim 12 give
        /// trim 18.6, truncated to 18.
        /// </summary>
        private void UC53()
        {
            decimal temp = elos_Days / base_ELOS;
            if (temp > 20) temp = 20;
            elos_Days = base_ELOS * temp;

            if (elos_Days < base_ELOS)
            {
                elos_Days = base_ELOS;
            }
            elos_Days = ROUND(elos_Days, 1);
            trim_Days = base_Trim * ((elos_Days) / base_ELOS);

            // Absorbs decimal division error before truncation: base trim 3, base ELOS 3.0 and
            // ELOS 4.0 give 3.9999999999999999999999999999, and the extra 0.1 makes Math.Floor
            // return 4 instead of 3.
            if (trim_Days.ToString().Contains(".999999")) trim_Days += 0.1M; ;

            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }
            trim_Days = Math.Floor(trim_Days);
            if (trim_Days > 200) trim_Days = 200;
            if (elos_Days > 100) elos_Days = 100;

            // A stay beyond trim adds 10 to the code, so "00" becomes "10" and "03" becomes "13";
            // this sends the case to the long-stay handling in UC55.
            if (total_LOS_Days > trim_Days) ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);


        }

        /// <summary>
        /// Handles code "00" only. RIW is kept between base times the OOH factor and 35 times base,
        /// rounded and capped at 99, and the total factor is its ratio to base. Example: base 1.0,
        /// RIW 1.35 and OOH factor 1 give RIW 1.35 and factor 1.35. Any other code goes to UC55.
        /// </summary>
        private void UC54()
        {
            if (ip_RIW_ATypical_Code == "00")
            {
                ip_RIW = (base_RIW * Math.Min((ip_RIW / base_RIW), 35));
                ip_RIW = Math.Max(ip_RIW, (base_RIW * interv_OOH_IP_RIW_FACTOR));
                ip_RIW = ROUND(ip_RIW, 4);
                if (ip_RIW > 99) ip_RIW = 99;
                ip_PerDiem = ROUND(perDiem, 4);
                ip_RI_Total_Factor = ROUND((ip_RIW / (ROUND(base_RIW, 4))), 4);

                TYPICAL_IP_RIW = ip_RIW;
            }
            else
            {
                UC55();
            }
        }

        /// <summary>
        /// Handles codes "01" to "07" and "10" to "17", the only other codes that reach UC54. It
        /// records the typical RIW with the same limits as UC54, looks up the LOS group for the MCC
        /// partition and code, then derives los_Group and applies the atypical factors; a missing
        /// group row sets "75".
        /// </summary>
        private void UC55()
        {
            decimal temp;

            temp = ip_RIW / base_RIW;
            if (temp > 35)
            {
                temp = 35;
            }
            temp = temp * base_RIW;

            decimal temp1;

            temp1 = base_RIW * interv_OOH_IP_RIW_FACTOR;
            if (temp < temp1)
            {
                temp = temp1;
            }
            if (temp > 99)
            {
                temp = 99;
            }

            TYPICAL_IP_RIW = ROUND(temp, 4);

            // The group row depends on the atypical code, so this lookup relies on UC53 having
            // already added 10 for long stays.
            DataView tempDV = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);
            if (tempDV.Count != 0)
            {
                total_LOS_Days_Min = Convert.ToDecimal(tempDV[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(tempDV[0]["TOTAL_LOS_DAYS_MAX"].ToString());

                UC55_IE_3();
                UC55_IE_4();
                UC55_1();
            }
            else
            {
                elos_RIW_RETURN_CODE = "75";
                UC56();
            }

        }

        /// <summary>
        /// Abort used after the LOS group step: zeroes RIW, per diem and factor and sets level "8",
        /// but leaves ELOS, trim and the atypical code as computed.
        /// </summary>
        private void UC56()
        {
            ip_PerDiem = 0;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;
            ip_RIW = Decimal.Zero;
            TYPICAL_IP_RIW = 0;

            IsExit = true;
        }

        /// <summary>
        /// Among the codes this class assigns, the tilde list matches only "01" to "07". Those
        /// codes use the whole stay, and the others use the days beyond trim; for example, a 25-day
        /// stay with trim 18 gives 7.
        /// </summary>
        private void UC55_IE_3()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
                los_Group = total_LOS_Days;
            else
                los_Group = total_LOS_Days - trim_Days;
        }
        /// <summary>
        /// Caps los_Group at the table maximum; for example, 7 becomes 5 when the maximum is 5.
        /// </summary>
        private void UC55_IE_4()
        {
            if (los_Group > total_LOS_Days_Max)
                los_Group = total_LOS_Days_Max;
        }

        /// <summary>
        /// Fetches the atypical per diem and outlier factors for partition, comorbidity, flagged
        /// status, code and los_Group; a missing row sets "76" and aborts through UC56.
        /// </summary>
        private void UC55_1()
        {
            DataView tempDV = cmgDataAccess.ATypical_RIW2015(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(),
                FLAGGED_INTERV_STATUS_CODE.ToString(),
                ip_RIW_ATypical_Code,
                los_Group
            );

            if (tempDV.Count != 0)
            {
                atypical_PD_Factor = Convert.ToDecimal(tempDV[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(tempDV[0]["ATYPICAL_OPD_FACTOR"].ToString());

                UC55_2();
            }
            else
            {
                elos_RIW_RETURN_CODE = "76";
                UC56();
            }
        }

        /// <summary>
        /// Codes "01" to "07" are paid per day. The factor is the running per diem divided by base
        /// per diem, capped at 35, and RIW is the resulting per diem times the stay, capped at 99.
        /// Example: base 0.3 and running 0.36 give factor 1.2; with atypical factor 1.5 the per
        /// diem is 0.54, and a 4-day stay gives RIW 2.16. Long-stay codes go to UC57.
        /// </summary>
        private void UC55_2()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
            {
                decimal temp = perDiem / base_PerDiem;
                if (temp > 35) temp = 35;
                ip_RI_Total_Factor = ROUND(temp, 10);
                // Uses the factor rounded to 10 places; it is rounded to 4 only after the per diem
                // and RIW have been computed.
                ip_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                decimal temp1 = ip_PerDiem * total_LOS_Days;
                if (temp1 > 99) temp1 = 99;
                ip_RIW = ROUND(temp1, 4);

                ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
                ip_PerDiem = ROUND(ip_PerDiem, 4);
            }
            else
            {
                UC57();
            }
        }

        /// <summary>
        /// Long-stay RIW adds an outlier payment for days past ELOS to both the factored RIW and a
        /// base-only RIW. Example: RIW 1.35, a 25-day stay, ELOS 6.2, outlier per diem 0.1 and
        /// factor 1 give fact_RIW 3.23; base 1.0, base ELOS 4.0 and base outlier 0.08 give
        /// non_Fact_RIW 2.68.
        /// </summary>
        private void UC57()
        {
            fact_RIW = ip_RIW + ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor);
            decimal temp = (base_RIW + ((total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor));
            if (temp > 2000) temp = 2000;
            non_Fact_RIW = ROUND(temp, 4);

            // When the factors did not raise RIW above base, the factored value is used with no
            // floor or ceiling.
            if (ip_RIW <= base_RIW)
            {
                ip_RIW = ROUND(fact_RIW, 4);
            }
            else
            {
                // Otherwise fact_RIW is held between non_Fact_RIW and 35 times it; in the example,
                // 3.23 lies between 2.68 and 93.8 and is kept to eight places.
                decimal temp1 = fact_RIW;

                if (temp1 < non_Fact_RIW)
                    temp1 = non_Fact_RIW;
                if (temp1 > non_Fact_RIW * 35)
                    temp1 = non_Fact_RIW * 35;

                ip_RIW = ROUND(temp1, 8);
            }

            UC57_IE_2();
        }

        /// <summary>
        /// Caps RIW at 2000 and divides it by non_Fact_RIW, so 3.23 over 2.68 gives factor 1.2052.
        /// The per diem expression reduces to the outlier per diem times the atypical factor, 0.1
        /// in the example. When the stay equals ELOS, the division is skipped and ip_PerDiem keeps
        /// its earlier value.
        /// </summary>
        private void UC57_IE_2()
        {
            if (ip_RIW > 2000) ip_RIW = 2000;
            ip_RI_Total_Factor = ROUND(ip_RIW, 4) / ROUND(non_Fact_RIW, 4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);



            if ((total_LOS_Days - elos_Days) != 0) ip_PerDiem = (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor / (total_LOS_Days - elos_Days);
            ip_PerDiem = ROUND(ip_PerDiem, 4);
        }

        /// <summary>
        /// Looks up the RI level for the total factor; with no row it sets level "8" and return
        /// code "77" without changing the RIW values.
        /// </summary>
        private void UC58()
        {
            DataView tempDV = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);
            if (tempDV.Count != 0)
            {
                ip_RI_Level = tempDV[0]["IP_RI_LEVEL_CODE"].ToString();
                UC58_1();
            }
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RETURN_CODE = "77";
            }
        }

        /// <summary>
        /// Codes "01" to "07" at level "0" with no out-of-hospital intervention are raised to level
        /// "1".
        /// </summary>
        private void UC58_1()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level == "0" && intervention_OOH_Count == 0)
            {
                ip_RI_Level = "1";
            }
        }


        /// <summary>
        /// Reads the average stay and percentile values for the CMG and the final RI level, so it
        /// must run after UC58. Errors are swallowed and leave the fields unchanged.
        /// </summary>
        private void Erw_Percentil()
        {
            try
            {
                DataView tempDV = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);
                if (tempDV.Count != 0)
                {
                    AverageAcuteLOS = tempDV[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = tempDV[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = tempDV[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = tempDV[0]["CMGFiftiethPercent"].ToString();
                }
            }
            catch { }
        }

        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        /// <summary>
        /// Returns true only for text that int.Parse accepts: "12" passes, while "", null, "1.5"
        /// and values beyond the int range fail.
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

        private decimal base_Trim
        {
            get { return pbase_Trim; }
            set { pbase_Trim = value; }
        }

        private decimal trim_Days
        {
            get { return ptrim_Days; }
            set { ptrim_Days = value; }
        }
        private decimal base_ELOS
        {
            get { return pbase_ELOS; }
            set { pbase_ELOS = value; }
        }

        private decimal elos_Days
        {
            get { return pelos_Days; }
            set { pelos_Days = value; }
        }

        private decimal ip_RIW
        {
            get { return pip_RIW; }
            set { pip_RIW = value; }
        }

        private decimal base_RIW
        {
            get { return pbase_RIW; }
            set { pbase_RIW = value; }
        }

        private decimal los_Group
        {
            get { return plos_Group; }
            set { plos_Group = value; }
        }

        /// <summary>
        /// Multiplies the institution's cost per RIW by ip_RIW and rounds to two places, half to
        /// even. Is30 selects which hospital table and column to read. A non-numeric institution
        /// number, no row or an unparsable value leave the factor at 0. Example: factor 5000 and
        /// RIW 3.23 give 16150.
        /// </summary>
        private string CalRIWDollar()
        {
            string riw = "0";
            decimal factor = 0;

            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView tempdv = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (tempdv.Count > 0)
                    {
                        try
                        {
                            factor = Convert.ToDecimal(tempdv[0]["CostPerRiw"].ToString());
                        }
                        catch (Exception)
                        {
                            factor = 0;
                        }
                    }
                }
                else
                {
                    DataView tempdv = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (tempdv.Count > 0)
                    {
                        try
                        {
                            factor = Convert.ToDecimal(tempdv[0]["KeyValue"].ToString());
                        }
                        catch (Exception)
                        {
                            factor = 0;
                        }
                    }
                }
            }


            riw = Decimal.Round((factor * ip_RIW), 2).ToString();

            return riw;
        }

        /// <summary>
        /// Rounds to pos places with halves rounded up. Decimal.Round alone rounds half to even, so
        /// when the digit after position pos is 5 and the standard result equals the truncated
        /// text, one unit in the last place is added. Example: ROUND(2.125, 2) gets 2.12 from
        /// Decimal.Round, then becomes 2.13.
        /// </summary>
        private decimal ROUND(decimal value, int pos)
        {
            string svalue = value.ToString();
            string sdecpart;
            string stmp;
            int pdot = svalue.IndexOf(".");
            decimal dtmp = Decimal.Round(value, pos);
            try
            {
                if (pdot > -1)
                {
                    // Only the single digit after pos is tested; when it is 5 but later digits are
                    // non-zero, Decimal.Round has already rounded up and the two texts differ.
                    if (svalue.Substring(pdot + 1 + pos, 1) == "5")
                    {
                        sdecpart = dtmp.ToString();
                        if (sdecpart == svalue.Substring(0, pdot + pos + 1))
                        {
                            // Builds one unit at position pos: pos 2 gives "0.01" and pos 4 gives
                            // "0.0001".
                            stmp = "0.00000000000000000".Substring(0, pos + 1) + "1";
                            dtmp = dtmp + Decimal.Parse(stmp);
                        }
                    }
                }
            }
            catch { }
            // When the value has no more than pos decimals, Substring throws, the catch ignores
            // the exception, and the plain Decimal.Round result is returned.
            return dtmp;
        }
    }
}
