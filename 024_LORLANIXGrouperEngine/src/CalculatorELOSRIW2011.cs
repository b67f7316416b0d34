/*
 * Computes elos_Days, trim_Days, the weight ip_RIW and related factor, level and code outputs for
 * the single case held in a GlobalDataHolding, using factor tables read through MainDataAccess.
 * Lookups are keyed mainly by methodology year, CMG code and age category. The constructor copies
 * the inputs and runs the whole calculation at once: PreCalc builds the distinct flagged-category
 * list, CalculatePreDeliveryDays derives a day count, and UC1 runs the steps in a fixed order.
 * Those steps multiply shared working fields (elos_Days, ip_RIW, perDiem, outlier_PerDiem) in
 * turn, and the IsExit flag stops the remaining steps once one has settled the result or a lookup
 * returned no row. Erw000 then rounds the values, formats them and writes them back to the holding
 * object.
 */
using System;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;
using System.Data;


namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// All work happens inside the constructor, so each case needs a new instance. Results are read
    /// afterwards from the GlobalDataHolding that was passed in, not from this object.
    /// </summary>
    class CalculatorELOSRIW2011
    {

        /// <summary>
        /// Source of every table lookup. Each query returns a DataView, and only its first row is
        /// read, except in CheckFactorInteraction.
        /// </summary>
        LORLANIX.GrouperEngine.DataAccess.MainDataAccess cmgDataAccess;
        /// <summary>
        /// Holds the case input and receives every output in Erw000. TestCalculation also writes
        /// two input codes back into it.
        /// </summary>
        GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// Ratio of the final weight to its base or non-factored value. UC18 uses it to look up
        /// ip_RI_Level.
        /// </summary>
        decimal ip_RI_Total_Factor;
        /// <summary>
        /// Backing field for the ip_RIW property in the Parameters region. The same pattern applies
        /// to the other fields prefixed with p.
        /// </summary>
        decimal pip_RIW;
        decimal fact_RIW;
        decimal pRIW;
        decimal pbase_RIW;
        decimal pelos_Days;
        decimal ip_RI_PerDiem;
        decimal ptrim_Days;
        /// <summary>
        /// Starts at "1". Any path that never sets a level therefore reports level 1.
        /// </summary>
        string ip_RI_Level = "1";
        /// <summary>
        /// Two-character code set first in UC2 or UC5. UC16 can later raise it by 10, and UC19,
        /// UC20, UC20_2 and UC18_1 branch on it.
        /// </summary>
        string ip_RIW_ATypical_Code;
        /// <summary>
        /// Return code. It is "00" after UC5, or a two-digit code naming the step whose lookup
        /// found no row ("70" to "78"). "79" means the block 1 interaction row was found.
        /// </summary>
        string elos_RIW_RETURN_CODE;
        decimal pbase_ELOS;
        decimal pbase_Trim;

        /// <summary>
        /// Base per diem and outlier per diem from UC6. They stay unadjusted, while perDiem and
        /// outlier_PerDiem are scaled by every later factor.
        /// </summary>
        decimal base_PerDiem;
        decimal base_Outlier_PerDiem;
        decimal perDiem;
        decimal outlier_PerDiem;
        decimal ip_PerDiem;

        
        int total_LOS_Days;
        int intervention_OOH_Count;
        
        /// <summary>
        /// Checked by UC1 before each step. Any step that sets it skips all later steps, but Erw000
        /// still runs.
        /// </summary>
        bool IsExit = false;
        string methodology_Year;
        string cmg_Age_Category_Code;
        string cmg_Code;
        string mcc_Code;
        string mcc_Partition_Code;
        string interv_Event_Cnt_Code;
        string comorbidity_Level;
        int flagged_Interv_Cnt_Code;
        /// <summary>
        /// Distinct flagged categories, filled by PreCalc from flagged_interv_Category_Code. The
        /// first Total_falgged_intervention entries are used by UC12_1, UC42 and the interaction
        /// checks.
        /// </summary>
        string[] flagged_Interv_Category_Code = new string[20];
        /// <summary>
        /// Count of distinct non-empty flagged categories found by PreCalc. It is zero when the
        /// flagged count code is not positive.
        /// </summary>
        int Total_falgged_intervention;

        /// <summary>
        /// Bounds read by UC20. Only the maximum is used, to cap los_Group.
        /// </summary>
        decimal total_LOS_Days_Min;
        decimal total_LOS_Days_Max;
        decimal plos_Group;
        decimal non_Fact_RIW;
        /// <summary>
        /// Factors from the atypical table in UC20_1. The per diem factor serves codes 01 to 07 in
        /// UC20_2, and the outlier per diem factor serves UC21.
        /// </summary>
        decimal atypical_Outlier_Perdiem_Factor;
        decimal atypical_PD_Factor;

        string AverageAcuteLOS;
        string Acute_LOS_10th_Percentile;
        string Acute_LOS_25th_Percentile;
        string Acute_LOS_50th_Percentile;

        decimal interv_OOH_IP_RIW_FACTOR;
        decimal COMORBIDITY_LEVEL_CODE;
        decimal FLAGGED_INTERV_CNT_CODE;
        string pre_Delivery_Flag;
        /// <summary>
        /// Days from admission to the latest matching intervention. It is set by
        /// CalculatePreDeliveryDays, capped at 200, and used only when the MCC code is "13" and the
        /// partition is "D".
        /// </summary>
        int pre_Delivery_Days = 0;
        decimal interv_OOH_ELOS_FACTOR;
        /// <summary>
        /// Interaction block number ("1" to "5"). The UC41_IE methods set it before UC43 and UC42
        /// read it.
        /// </summary>
        string block_Num;
        /// <summary>
        /// Resolved values for the three variables of the current interaction block, written by
        /// UC43. variable1 is reused as a scratch name inside UC43, and variable2 and variable3 are
        /// not assigned in this class.
        /// </summary>
        string value1;
        string value2;
        string value3;
        string variable1;
        string variable2;
        string variable3;
        /// <summary>
        /// Raw flagged category codes copied from the holding object. They may contain blanks and
        /// repeats, which PreCalc removes.
        /// </summary>
        string[] flagged_interv_Category_Code = new string[20];


        /// <summary>
        /// Stores the two collaborators before InitilizeCalculation reads them. Nothing else is
        /// needed from the caller.
        /// </summary>
        public CalculatorELOSRIW2011(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            this.InitilizeCalculation();
        }
        /// <summary>
        /// Copies the inputs into fields, then runs PreCalc and CalculatePreDeliveryDays before
        /// UC1. The later steps depend on the distinct category count and on pre_Delivery_Days.
        /// </summary>
        private void InitilizeCalculation()
        {
            // A non-numeric length of stay becomes 0 here. UC2 still checks the raw string and
            // exits with code 97 in that case.
            total_LOS_Days = IsNumeric(cmgDataHolding.LengthOfStay) ? Convert.ToInt32(cmgDataHolding.LengthOfStay) : 0;
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code =cmgDataHolding.IntervEventCntCode;  
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            // Convert.ToInt16 throws on a non-numeric flagged count code, which stops construction
            // before any output is written.
            flagged_Interv_Cnt_Code = Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;
            PreCalc();
            CalculatePreDeliveryDays();
            UC1();
        }
        /// <summary>
        /// Fixed pipeline. Step order matters: UC10 sets trim_Days before UC9 compares against it.
        /// UC9 runs before the comorbidity, flagged and event factors, and when it applies it
        /// finishes the case itself. UC16, UC19 and UC18 must follow all factor steps because they
        /// read the final adjusted values.
        /// </summary>
        private void UC1()
        {
            UC2();  
            if (!IsExit)
                UC5();
            if (!IsExit)
                UC6();
            if (!IsExit)
                UC8();
            if (!IsExit)
                UC10();
            if (!IsExit)
                UC9();
            if (!IsExit)
                UC11();
            if (!IsExit)
                UC12();
            if (!IsExit)
                UC13();
            if (!IsExit)
                UC41();
            if (!IsExit)
                UC16();
            if (!IsExit)
                UC19();
            if (!IsExit)
                UC18();
            // Runs whatever IsExit says, so exit paths still publish their zeroed or coded values.
            Erw000();
        }
          private void CalculatePreDeliveryDays()
        {
            int i;
            // Only the first diagnosis code is tested. intDelexist gates the scan of intervention
            // dates below.
            bool intDelexist = false;
            // get the diagnosis codes value
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                // A first diagnosis starting with "Z37" qualifies.
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    intDelexist = true;
                }
            }
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                // By operator grouping, the test passes when the code starts with "O" and its
                // sixth character is "1", or when the sixth character is "2" whatever the first
                // character is.
                if ((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O" && cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")
                    || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2")
                {
                    intDelexist = true;
                }
            }

            if (intDelexist)
            {
                pre_Delivery_Days = 0;
                // Scans all 20 intervention slots. A code qualifies when its first five characters
                // are one of the listed values, and the largest day difference found is kept.
                for (i = 0; i < 20; i++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[i]))
                    {
                        if ((cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD50"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD51"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD52"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD53"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD54"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD55"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD56"
                                || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD60") && cmgDataHolding.GetinterventionCodes[i].ToString().Length > 0)
                        {
                            TimeSpan ts;
                            // A qualifying intervention with no date borrows the nearest earlier
                            // non-empty date. If no earlier slot has a date, the intervention is
                            // ignored.
                            string tempDate = cmgDataHolding.GetInterventionDate[i];
                            if (string.IsNullOrEmpty(tempDate))
                            {
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    tempDate = cmgDataHolding.GetInterventionDate[j];
                                    if (!string.IsNullOrEmpty(tempDate)) break;
                                }
                            }
                            if (!string.IsNullOrEmpty(tempDate))
                            {
                                // Whole days from AdmitDate to the intervention date, so an
                                // intervention three days after admission gives 3. A date before
                                // admission gives a negative value, which never raises the maximum
                                // above its starting 0.
                                ts = Convert.ToDateTime(tempDate) - Convert.ToDateTime(cmgDataHolding.AdmitDate);
                                if (pre_Delivery_Days < ts.Days) pre_Delivery_Days = ts.Days;
                                intDelexist = true;
                            }
                        }
                    }
                }
            }
            // Upper bound on the delivery day count used in the RIW formulas.
            if (pre_Delivery_Days > 200) pre_Delivery_Days = 200;
        }
        /// <summary>
        /// Builds the list of distinct flagged categories. For input B, A, B plus blanks: B is
        /// appended at 0, A at 1, and the second B is dropped because it is already in the target
        /// array, so the count is 2.
        /// </summary>
        private void PreCalc()
        {
            string tempVal;
            int n = 0;
            // When the flagged count code is 0 or less, no categories are collected and the
            // distinct count is 0, even if the raw array has entries.
            if (flagged_Interv_Cnt_Code > 0)
            {
                for (int x = 0; x < 20; x++)
                {
                    tempVal = flagged_interv_Category_Code[x];
                    if (string.IsNullOrEmpty(tempVal))
                        continue;
                    for (int y = 0; y < 20; y++)
                    {
                        // Searching the whole target array is enough, because slots not yet filled
                        // are null and never equal a non-empty code.
                        if (flagged_Interv_Category_Code[y] == tempVal) tempVal = null;
                    }
                    if (tempVal != null)
                    {
                        flagged_Interv_Category_Code[n] = tempVal;
                        n++;
                    }                    
                }
            }
            Total_falgged_intervention = n;
            for (int y = 0; y < n - 1; y++)
            {
                tempVal = flagged_interv_Category_Code[y];
                for (int x = y + 1; x < n; x++)
                {
                    if (flagged_Interv_Category_Code[x].CompareTo(tempVal) > 0)
                    {
                        flagged_interv_Category_Code[y] = flagged_interv_Category_Code[x];
                        flagged_interv_Category_Code[x] = tempVal;
                        tempVal = flagged_interv_Category_Code[y];
                    }
                }
            }
        }
      
        /// <summary>
        /// Reloads the comorbidity, age category, flagged count and event count codes for the case
        /// UID from Test_Data. It overwrites the fields and two holding values. It does nothing
        /// when no row comes back.
        /// </summary>
        private void TestCalculation()
        {
            string uid;
            string columns = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            uid = cmgDataHolding.UID;
            DataView tempDV = cmgDataAccess.Test_Data(uid,columns);
            if (tempDV.Count > 0)
            {
                cmg_Age_Category_Code = tempDV[0]["CMGAgeCat"].ToString();
                comorbidity_Level = tempDV[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = tempDV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = tempDV[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = tempDV[0]["FlaggedIntervCountCode"].ToString();
                flagged_Interv_Cnt_Code = Convert.ToInt16(tempDV[0]["FlaggedIntervCountCode"].ToString());
            }
        }
        /// <summary>
        /// Rounds and formats the outputs. ELOS uses "0.0" padded to five characters, so 4.5
        /// becomes "004.5". TRIM is rounded to a whole number and padded to three, so 7 becomes
        /// "007". RIW uses four decimals padded to nine, so 1.2345 becomes "0001.2345".
        /// </summary>
        private void Erw000()
        {
            // Decimal.Round here uses banker's rounding, unlike the ROUND helper, which rounds a
            // half up at four places.
            elos_Days = Decimal.Round(elos_Days, 1);
            ip_RIW = ROUND(ip_RIW , 8);
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_RI_PerDiem);
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9,'0').ToString();
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RETURN_CODE;
            // The dollar value is computed from ip_RIW after its 8-place rounding above.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();
            // Percentile lookup failures are swallowed so they cannot undo the outputs already
            // written. The percentile fields then keep whatever they held, null when never set.
            try
            {
                Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile = Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
            }
            catch
            {}
        }
        /// <summary>
        /// Cases that are never weighted. Institution type "A", entry code "S" or discharge
        /// disposition "08" give trim 998 and code "98". A non-numeric or negative length of stay
        /// gives trim 997 and code "97". All four zero the results through UC3 and stop the
        /// pipeline.
        /// </summary>
        private void UC2()
        {
            if (cmgDataHolding.InstType == "A")
            {
                UC3();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else    if (cmgDataHolding.EntryCode == "S")
            {
                UC3();
                trim_Days = 998;        
                ip_RIW_ATypical_Code = "98";
                IsExit = true;               
            }
            else    if (cmgDataHolding.DischargeDisp == "08")
            {
                UC3();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true; 
            }
            else if (!IsNumeric(cmgDataHolding.LengthOfStay) || Convert.ToInt32(cmgDataHolding.LengthOfStay) < 0)
            {
                UC3();
                trim_Days = 997;
                ip_RIW_ATypical_Code = "97";
                IsExit = true;
            }
        }
        /// <summary>
        /// Zeroes the results for the UC2 exits and sets level "8". The return code becomes "0",
        /// not the "00" that UC5 would set.
        /// </summary>
        private void UC3()
        {
            elos_Days = 0;
            ip_RI_PerDiem = 0;
            ip_RIW = 0;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;
            elos_RIW_RETURN_CODE = "0";
        }
        /// <summary>
        /// Resets both codes to "00", then derives the atypical code. A CMG above 989 gives "08",
        /// and a non-numeric CMG counts as 0. Otherwise the code depends on transfer-in,
        /// transfer-out and discharge disposition "06"/"12" or "07". With no transfer and any other
        /// disposition it stays "00", and with a transfer-in it falls back to "01".
        /// </summary>
        private void UC5()
        {
            ip_RIW_ATypical_Code = "00";
            elos_RIW_RETURN_CODE = "00";            
            int tempCMGValue;
            if (!int.TryParse(cmgDataHolding.CMGValue, out tempCMGValue))
                tempCMGValue = 0;
            if (tempCMGValue > 989)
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
        /// Base lookup for CMG and age category. It seeds both the fixed base_ values and the
        /// working values that later factors multiply. With no row the return code is "70" and the
        /// case ends through UC7.
        /// </summary>
        private void UC6()
        {                
            DataView tempDV = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);
            if (tempDV.Count != 0)
            {
                base_ELOS = Convert.ToDecimal(tempDV[0]["BASE_ELOS_DAYS"].ToString());
                base_Trim= Convert.ToDecimal(tempDV[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(tempDV[0]["BASE_IP_RIW"].ToString());                
                base_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_OPD"].ToString());
                elos_Days = base_ELOS;
                ip_RIW = base_RIW;                
                perDiem = base_PerDiem;
                outlier_PerDiem = base_Outlier_PerDiem;                
            }
            else
            {
                elos_RIW_RETURN_CODE = "70";
                UC7();
            }
        }
        /// <summary>
        /// Common failure exit for missing factor rows. It zeroes the weight values, sets trim 999,
        /// code "99" and level "8", and stops the pipeline. perDiem and outlier_PerDiem are left as
        /// they were.
        /// </summary>
        private void UC7()
        {
            elos_Days = 0;
            ip_RI_PerDiem = 0;
            trim_Days = 999;
            ip_RIW = 0;
            ip_RIW_ATypical_Code = "99";
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;
            IsExit = true;
        }
        /// <summary>
        /// Cases with code "08" get base ELOS and trim and are finished here, skipping every factor
        /// step.
        /// </summary>
        private void UC8()
        {           
            if (ip_RIW_ATypical_Code == "08") 
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;
                UC8_IE_1_1();                  
                IsExit = true;
            }
        }
        /// <summary>
        /// Stays shorter than the ELOS are paid per day, otherwise the full base RIW applies. For
        /// example, ELOS 5, stay 3 and per diem 0.2 give 0.6.
        /// </summary>
        private void UC8_IE_1_1()
        {
            if (total_LOS_Days < elos_Days)
            {
                ip_RIW =  ip_PerDiem * total_LOS_Days;
            }
            else
            {
                ip_RIW = base_RIW;
            }
            ip_RI_Total_Factor = 1;
            ip_RI_Level = "1";
        }
        /// <summary>
        /// With no out-of-hospital interventions the factors are neutral and trim starts at the
        /// base value. trim_Days must be set here, because UC6 leaves it untouched.
        /// </summary>
        private void UC10()
        {
            if (intervention_OOH_Count == 0)
            {
                interv_OOH_IP_RIW_FACTOR = 1;
                interv_OOH_ELOS_FACTOR = 1;
                trim_Days = base_Trim;
            }
            else
            {
                UC10_IE_1();
            }
        }
        /// <summary>
        /// Applies out-of-hospital factors for the case's OOH category. Trim is recomputed from
        /// base_Trim times the ELOS factor, so base trim 10 and factor 1.2 give 12. With no row the
        /// return code is "71" and the case exits.
        /// </summary>
        private void UC10_IE_1()
        {           
            DataView tempDV1011 = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
            if (tempDV1011.Count != 0)
            {
                decimal tPD;
                decimal topd;
                interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(tempDV1011[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                tPD = Convert.ToDecimal(tempDV1011[0]["INTERV_OOH_PD_FACTOR"].ToString());
                topd = Convert.ToDecimal(tempDV1011[0]["INTERV_OOH_OPD_FACTOR"].ToString());
                interv_OOH_ELOS_FACTOR = Convert.ToDecimal(tempDV1011[0]["INTERV_OOH_ELOS_FACTOR"].ToString());
                elos_Days = elos_Days * interv_OOH_ELOS_FACTOR;
                trim_Days = base_Trim * interv_OOH_ELOS_FACTOR;
               
                ip_RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
                perDiem = perDiem * tPD;
                outlier_PerDiem = outlier_PerDiem * topd;
            }
            else
            {
                elos_RIW_RETURN_CODE = "71";
                UC7();
                IsExit = true;
            }             
        }
        /// <summary>
        /// The string checks are substring tests. Comorbidity matches "0", "8" or "08", the flagged
        /// count matches 0 or 8, and the event code matches "1", "8" or "18". The length checks
        /// stop an empty string passing, because any string contains the empty string.
        /// </summary>
        private void UC9()
        {
            if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && "08".Contains(flagged_Interv_Cnt_Code.ToString()) && flagged_Interv_Cnt_Code.ToString().Length > 0  && "18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
                UC9_IE_1();
        }
        /// <summary>
        /// Handles cases that get no comorbidity, flagged or event factors. A typical case within
        /// trim is finished with base or OOH-adjusted values. Any other case goes straight to the
        /// ELOS cap, RIW and level steps. IsExit then keeps UC1 from running UC11 onward and
        /// repeating those last three steps.
        /// </summary>
        private void UC9_IE_1()
        {
            if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= trim_Days)
            {
                if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
                {
                    UC9_IE_1_2();
                }
                else
                {
                    ip_RI_PerDiem = perDiem;
                    if (intervention_OOH_Count == 0)
                    {
                        UC22();
                    }
                    else
                    {
                        UC9_IE_1_3();
                    }
                }
            }
            else
            {
                UC16();
                UC19();
                UC18();
            }
            IsExit = true;
        }
        /// <summary>
        /// Adds delivery days at the outlier per diem to the base weight. For example, base 1.0
        /// with 3 days at 0.1 gives 1.3. UC22 then resets ELOS and trim to base.
        /// </summary>
        private void UC9_IE_1_2()
        {
            ip_RIW = ROUND(base_RIW + pre_Delivery_Days * outlier_PerDiem, 4);
            pre_Delivery_Flag = "Y";
            ip_RI_PerDiem = perDiem;
            UC22();
        }
        /// <summary>
        /// Sets base ELOS and trim with a factor of 1 and level "1". ip_RIW keeps any value set
        /// before this call, rounded to four places.
        /// </summary>
        private void UC22()
        {
            elos_Days = ROUND(base_ELOS, 2);
            trim_Days = base_Trim;
            ip_RI_Total_Factor = 1;
            ip_RI_Level = "1";
            ip_RIW = ROUND(ip_RIW, 4);
        }
        /// <summary>
        /// Keeps the OOH-adjusted ELOS and trim. The factor is the weight over the base weight, for
        /// example 2.5 / 2.0 = 1.25. Level is "1" only when the factor is exactly 1, otherwise "0".
        /// </summary>
        private void UC9_IE_1_3()
        {
            elos_Days = ROUND(elos_Days, 2);
            trim_Days = trim_Days;
            ip_RI_Total_Factor = ROUND(ip_RIW / base_RIW,4);

            if (ip_RI_Total_Factor == 1)
            {
                ip_RI_Level = "1";
            }
            else
            {
                ip_RI_Level = "0";
            }
            ip_RIW = ROUND(ip_RIW, 4);
        }
        /// <summary>
        /// Runs for comorbidity levels that are substrings of "1234", such as "1" to "4". All four
        /// working values are multiplied by the comorbidity factors. With no row the return code is
        /// "72" and the case exits.
        /// </summary>
        private void UC11()
        {
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
            {
                DataView tempDV10 = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);
                if (tempDV10.Count != 0)
                {
                    decimal celos, cIpRIW, cPD, coPD;

                    celos = Convert.ToDecimal(tempDV10[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                    cIpRIW = Convert.ToDecimal(tempDV10[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                    cPD = Convert.ToDecimal(tempDV10[0]["COMORBIDITY_PD_FACTOR"].ToString());
                    coPD = Convert.ToDecimal(tempDV10[0]["COMORBIDITY_OPD_FACTOR"].ToString());

                    elos_Days = elos_Days * celos;
                    ip_RIW = ip_RIW * cIpRIW;
                    perDiem = perDiem * cPD;
                    outlier_PerDiem = outlier_PerDiem * coPD;
                }
                else
                {
                    elos_RIW_RETURN_CODE = "72";
                    UC7();
                }
            }
        }
        /// <summary>
        /// Runs only for flagged counts 1 to 6. Each distinct category applies its own factors in
        /// list order. Setting j to 100 ends the loop as soon as a lookup fails.
        /// </summary>
        private void UC12()
        {
            if(flagged_Interv_Cnt_Code >=1 && flagged_Interv_Cnt_Code <= 6 )
            {
                for (int j = 0; j < Total_falgged_intervention; j++)
                {
                    if (UC12_1(j)) j = 100;
                }
            }
        }
        /// <summary>
        /// Applies the factors of one distinct category. It returns true only when no row exists,
        /// after setting return code "73" and exiting through UC7.
        /// </summary>
        public bool UC12_1(int index)
        {
            DataView tempDV11 = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);
            if (tempDV11.Count != 0)
            {
                decimal feElOS, fiIpRIw, fiPD, fiOPD;
                feElOS = Convert.ToDecimal(tempDV11[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                fiIpRIw = Convert.ToDecimal(tempDV11[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                fiPD = Convert.ToDecimal(tempDV11[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                fiOPD = Convert.ToDecimal(tempDV11[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());

                elos_Days = elos_Days * feElOS;
                ip_RIW = ip_RIW * fiIpRIw;
                perDiem = perDiem * fiPD;
                outlier_PerDiem = outlier_PerDiem * fiOPD;
                return false;
            }
            else
            {
                elos_RIW_RETURN_CODE = "73";
                UC7();
                return true;
            }
           
        }
        /// <summary>
        /// Runs for event codes "2" or "3" (or "23"). The factors multiply the working values, and
        /// with no row the return code is "74" and the case exits.
        /// </summary>
        private void UC13()
        {
            if ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                DataView tempDV12 = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);
                if (tempDV12.Count != 0)
                {
                    decimal ieElOS, ieIpRIw, iePD, ieOPD;
                    ieElOS = Convert.ToDecimal(tempDV12[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                    ieIpRIw = Convert.ToDecimal(tempDV12[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                    iePD = Convert.ToDecimal(tempDV12[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                    ieOPD = Convert.ToDecimal(tempDV12[0]["INTERV_EVENT_OPD_FACTOR"].ToString());

                    elos_Days = elos_Days * ieElOS;
                    ip_RIW = ip_RIW * ieIpRIw;
                    perDiem = perDiem * iePD;
                    outlier_PerDiem = outlier_PerDiem * ieOPD;
                }
                else
                {
                    elos_RIW_RETURN_CODE = "74";
                    UC7();
                }
            }
        }
        /// <summary>
        /// Each row holds nine name/value column pairs at columns 3/4 through 19/20. A row applies
        /// only when all nine match the case. Its factors in columns 21 to 24 then multiply ELOS,
        /// RIW, per diem and outlier per diem. Matching rows compound: two rows with RIW factor 1.1
        /// give 1.21.
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV)
        {
            if (tempDV.Count != 0)
            {
                int i1 = 3;
                int i2 = 4;
                int i3 = 5;
                int i4 = 6;
                int i5 = 7;
                int i6 = 8;
                int i7 = 9;
                int i8 = 10;
                int i9 = 11;
                int i10 = 12;
                int i11 = 13;
                int i12 = 14;
                int i13 = 15;
                int i14 = 16;
                int i15 = 17;
                int i16 = 18;
                int i17 = 19;
                int i18 = 20;
                int i19 = 21;
                int i20 = 22;
                int i21 = 23;
                int i22 = 24;
                for (int i = 0; i < tempDV.Count; i++)
                {
                    bool para1 = false;                 
                    bool para2 = false;
                    bool para3 = false;
                    bool para4 = false;
                    bool para5 = false;
                    bool para6 = false;
                    bool para7 = false;
                    bool para8 = false;
                    bool para9 = false;
                    if (CheckFactorInteractionVariables(tempDV[i][i1].ToString(), tempDV[i][i2].ToString()))
                        para1 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i3].ToString(), tempDV[i][i4].ToString()))
                        para2 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i5].ToString(), tempDV[i][i6].ToString()))
                        para3 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i7].ToString(), tempDV[i][i8].ToString()))
                        para4 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i9].ToString(), tempDV[i][i10].ToString()))
                        para5 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i11].ToString(), tempDV[i][i12].ToString()))
                        para6 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i13].ToString(), tempDV[i][i14].ToString()))
                        para7 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i15].ToString(), tempDV[i][i16].ToString()))
                        para8 = true;
                    if (CheckFactorInteractionVariables(tempDV[i][i17].ToString(), tempDV[i][i18].ToString()))
                        para9 = true;
                    if (para1 && para2 && para3 && para4 && para5 && para6 && para7 && para8 && para9)
                    {
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][i19].ToString());
                        ip_RIW = ip_RIW * Convert.ToDecimal(tempDV[i][i20].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][i21].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][i22].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// An empty variable name matches anything, so unused pairs in a row never block it. Listed
        /// names compare the case value as a string against VarValue, and any other name fails.
        /// FLAGGED_INTERV_TOTAL_CNT compares the distinct count, not the raw count code.
        /// </summary>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            bool result = false;
            switch (VarName)
            {
                case "": result = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue)
                        result = true;
                     break;
                case "COMORBIDITY_LEVEL_CODE":
                     if (comorbidity_Level == VarValue)
                        result = true;
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue)
                        result = true;
                    break;                      
                case "FLAGGED_INTERV_TOTAL_CNT":
                    if (Total_falgged_intervention.ToString() == VarValue)
                        result = true;
                    break;
                case "INTERV_EVENT_CNT_CODE":
                     if (interv_Event_Cnt_Code == VarValue)
                        result = true;
                    break;
                case "MCC_CODE":
                     if (mcc_Code == VarValue)
                        result = true;
                    break;
                case "MCC_PARTITION_CODE":
                     if (mcc_Partition_Code == VarValue)
                        result = true;
                    break;
                case "FI_BIOPSY_FLAG":
                    if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue)
                        result = true;
                    break;
                case "FI_ENDOSCOPY_FLAG":
                    if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue)
                        result = true;
                    break;           
            }
            return result;
        }
        /// <summary>
        /// The four checks are independent, so several blocks can apply in sequence. For example, a
        /// flagged count of 2, event code "2" and comorbidity "3" run blocks 1 and 2, then 3, 4 and
        /// 5, each multiplying the working values further.
        /// </summary>
        private void UC41()
        {
            if (flagged_Interv_Cnt_Code > 1)
            {
                UC41_IE_1();
            }
            if (flagged_Interv_Cnt_Code > 0 && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0))
            {
                UC41_IE_2();
            }
            if (flagged_Interv_Cnt_Code > 0 && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {
                UC41_IE_3();
            }
            if (("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0) && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {
                UC41_IE_4();
            }
        }
        /// <summary>
        /// Reads the block definition for block_Num and resolves its three variable names into
        /// value1 to value3. The distinct count is used as is, and event and comorbidity codes are
        /// normalized by int.Parse, so "02" becomes "2". FLAGGED_INTERV_CATEGORY_CODE stays as a
        /// placeholder for UC42 to expand, and unknown names become "ZZZ". With no block row the
        /// return code is "78".
        /// </summary>
        private void UC43()
        {
            DataView tempDV;
            string temp_Variable1, temp_Variable2, temp_Variable3,temp_val;

            tempDV = cmgDataAccess.IP_FACTOR_INTERACTION_BLOCK(methodology_Year, block_Num);
            if (tempDV.Count == 0)
            {
                elos_RIW_RETURN_CODE = "78";
                UC7();
                IsExit = true;
            }
            else
            {
                temp_Variable1 = tempDV[0]["variable1"].ToString();
                temp_Variable2 = tempDV[0]["variable2"].ToString();                
                temp_Variable3 = tempDV[0]["variable3"].ToString();
     
                for (int i = 0; i < 3; i++)
                {
                    switch (i)
                    {
                        case 0:
                            variable1 = temp_Variable1;
                            break;
                        case 1:
                            variable1 = temp_Variable2;
                            break;
                        case 2:
                            variable1 = temp_Variable3;
                            break;
                        default:
                            variable1 = "ZZ";
                            break;
                    }
                    switch (variable1)
                    {
                        case "FLAGGED_INTERV_TOTAL_CNT":
                            temp_val = Total_falgged_intervention.ToString();
                            break;
                        case "FLAGGED_INTERV_CATEGORY_CODE":
                            temp_val = "FLAGGED_INTERV_CATEGORY_CODE";
                            break;                          
                        case "INTERV_EVENT_CNT_CODE":
                            // int.Parse throws when the code is empty or non-numeric.
                            temp_val = int.Parse(interv_Event_Cnt_Code).ToString();
                            break;
                        case "COMORBIDITY_LEVEL_CODE":
                            temp_val = int.Parse(comorbidity_Level).ToString();
                            break;
                        default:
                            temp_val = "ZZZ";
                            break;
                    }
                    switch (i)
                    {
                        case 0:
                            value1 = temp_val;
                            break;
                        case 1:
                            value2 = temp_val;
                            break;
                        case 2:
                            value3 = temp_val;
                            break;
                    }
                }
            }
         }
        /// <summary>
        /// Block 1 is looked up once with the resolved values, and a found row also sets return
        /// code "79". Block 2 is then resolved and expanded through UC42.
        /// </summary>
        private void UC41_IE_1()
        {
            DataView tempDV1;
            block_Num = "1";
            UC43();
            tempDV1 = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, value1, value2, value3);
            if (tempDV1.Count > 0)
            {
                elos_RIW_RETURN_CODE = "79";
                elos_Days = elos_Days * decimal.Parse(tempDV1[0]["interaction_elos_factor"].ToString());
                ip_RIW = ip_RIW * decimal.Parse(tempDV1[0]["interaction_ip_riw_factor"].ToString());
                perDiem = perDiem * decimal.Parse(tempDV1[0]["interaction_pd_factor"].ToString());
                outlier_PerDiem = outlier_PerDiem * decimal.Parse(tempDV1[0]["interaction_opd_factor"].ToString());
            }
            block_Num = "2";
            UC43();
            UC42();
        }
        /// <summary>
        /// Expands the category placeholder. When value1 or value2 is the placeholder, the lookup
        /// runs once per distinct category in that slot. Otherwise the loop counts stay 1 and a
        /// single lookup uses the resolved values.
        /// </summary>
        private void UC42()
        {
            int a = 1, b = 1;
            bool aFlag = false;
            bool eFlag = false;
            if (value1 == "FLAGGED_INTERV_CATEGORY_CODE")
            {
                a = Total_falgged_intervention;
                aFlag = true;
            }
            if (value2 == "FLAGGED_INTERV_CATEGORY_CODE")
            {
                b = Total_falgged_intervention;
                eFlag = true;
            }          
            string vlue1, vlue2;
            DataView tempDV;
           
            for (int i = 0; i < a; i++)
            {
                if (aFlag){
                    vlue1 = flagged_Interv_Category_Code[i];
                }else{
                     vlue1 = value1;
                }               
                for (int j = 0; j < b; j++)
                {
                    if (eFlag)
                    {
                        vlue2 = flagged_Interv_Category_Code[j];
                    }
                    else
                    {
                        vlue2 = value2;
                    }
                    // When both slots are categories, only pairs whose first code compares below
                    // the second are looked up. Categories A, B and C therefore give A-B, A-C and
                    // B-C, three lookups instead of nine, with no self pairs. A missing row here
                    // is skipped silently.
                    if (aFlag && eFlag && ((vlue1.CompareTo(vlue2)) >= 0)){}else{
                    tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, vlue1, vlue2, value3);
                    if (tempDV.Count > 0)
                    {
                        elos_Days = elos_Days * decimal.Parse(tempDV[0]["interaction_elos_factor"].ToString());
                        ip_RIW = ip_RIW * decimal.Parse(tempDV[0]["interaction_ip_riw_factor"].ToString());
                        perDiem = perDiem * decimal.Parse(tempDV[0]["interaction_pd_factor"].ToString());
                        outlier_PerDiem = outlier_PerDiem * decimal.Parse(tempDV[0]["interaction_opd_factor"].ToString());
                    }}
                }
            }
        }
        /// <summary>
        /// Blocks 3, 4 and 5 differ only in block number. The variables each one uses come from its
        /// block definition row.
        /// </summary>
        private void UC41_IE_2()
        {
            block_Num = "3";
            UC43();
            UC42();
        }
        private void UC41_IE_3()
        {
            block_Num = "4";
            UC43();
            UC42();
        }
        private void UC41_IE_4()
        {
            
            block_Num = "5";
            UC43();            
            UC42();
        }
        /// <summary>
        /// Caps the ELOS ratio at 20 and never lets ELOS fall below base. Trim scales by the same
        /// ratio: base ELOS 4, ELOS 6 and base trim 10 give 15. A stay beyond trim adds 10 to the
        /// code, so "00" becomes "10" and "03" becomes "13".
        /// </summary>
        private void UC16()
        {            
            decimal erw = elos_Days / base_ELOS;
            if (erw > 20) erw = 20;
            elos_Days = base_ELOS * erw;
            if (elos_Days < base_ELOS)
            {
                elos_Days = base_ELOS;
            }

            elos_Days = ROUND(elos_Days , 1);
            trim_Days  =  base_Trim * (elos_Days/base_ELOS);
            // A quotient such as 14.9999999 would floor to 14. Adding 0.1 first makes it floor to
            // 15.
            if (trim_Days.ToString().Contains(".999999")) trim_Days +=0.1M;
            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }
            trim_Days = Math.Floor(trim_Days);
            if (trim_Days > 200) trim_Days = 200;
            if (elos_Days > 100) elos_Days = 100;
            if (total_LOS_Days > trim_Days) ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
        }
        /// <summary>
        /// Typical cases ("00") are capped relative to base. Every other code, including the ones
        /// raised by UC16, goes to the atypical table path.
        /// </summary>
        private void UC19()
        {
            if (ip_RIW_ATypical_Code == "00")
            {
                UC19_IE_2();
            }
            else
            {
                UC20();
            }
        }
        /// <summary>
        /// Limits the weight to 35 times base. In the delivery case it adds delivery days at the
        /// adjusted outlier per diem, but never goes below base plus those days at the base outlier
        /// per diem. Otherwise the floor is base times the OOH factor.
        /// </summary>
        private void UC19_IE_2()
        {
            if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
            {
                ip_RIW = ROUND(Math.Max(base_RIW * Math.Min(ip_RIW / base_RIW, 35) + pre_Delivery_Days * outlier_PerDiem, base_RIW + pre_Delivery_Days * base_Outlier_PerDiem), 4);
                pre_Delivery_Flag = "Y";
            }
            else
            {
                ip_RIW = ROUND(Math.Max(base_RIW * Math.Min(ip_RIW / base_RIW, 35), base_RIW * interv_OOH_IP_RIW_FACTOR), 4);
            }
            UC19_IE_3();
        }
        /// <summary>
        /// Caps the weight at 99 and records the per diem. The total factor is the weight over the
        /// base weight rounded to four places.
        /// </summary>
        private void UC19_IE_3()
        {

            if (ip_RIW > 99) ip_RIW = 99;
            ip_RI_PerDiem = perDiem;
            ip_RI_Total_Factor = ROUND(ip_RIW / ROUND(base_RIW, 4), 4);
        }        
        /// <summary>
        /// Looks up the LOS group bounds for the partition and atypical code, then computes
        /// los_Group and the atypical factors. With no row the return code is "75" and UC17 zeroes
        /// the weight.
        /// </summary>
        private void UC20()
        {            
            DataView tempDV1 = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code,ip_RIW_ATypical_Code);
            if (tempDV1.Count != 0)
            {
                total_LOS_Days_Min = Convert.ToDecimal(tempDV1[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(tempDV1[0]["TOTAL_LOS_DAYS_MAX"].ToString());

                UC20_IE_2();
                UC20_IE_3();
                UC20_1();
            }
            else
            {
                elos_RIW_RETURN_CODE = "75";
                UC17();
            }            
        }
        /// <summary>
        /// Like UC7, but keeps elos_Days, trim_Days and the atypical code as they stand.
        /// </summary>
        private void UC17()
        {
            ip_RI_PerDiem = 0;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0;
            ip_RIW = 0;
            IsExit = true;
        }
        private void UC20_IE_2()
        {
            // Codes 01 to 07 use the whole stay. Other codes, such as the 10-raised ones, use days
            // beyond trim: a stay of 20 with trim 15 gives 5. The result is then capped at the
            // table maximum.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
                los_Group = total_LOS_Days;
            else
                los_Group = total_LOS_Days - trim_Days;
        }
        private void UC20_IE_3()
        {
            if (los_Group > total_LOS_Days_Max) los_Group = total_LOS_Days_Max;
        }
        /// <summary>
        /// Finds the atypical factors for partition, comorbidity, flagged count, code and LOS
        /// group. With no row the return code is "76" and UC17 zeroes the weight.
        /// </summary>
        private void UC20_1()
        {           
                DataView tempDV2009 = cmgDataAccess.ATypical_RIW2008(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(), flagged_Interv_Cnt_Code.ToString(), ip_RIW_ATypical_Code, los_Group);
                if (tempDV2009.Count != 0)
                {
                    atypical_PD_Factor = Convert.ToDecimal(tempDV2009[0]["ATYPICAL_PD_FACTOR"].ToString());
                    atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(tempDV2009[0]["ATYPICAL_OPD_FACTOR"].ToString());
                    UC20_2();
                }
                else
                {
                    elos_RIW_RETURN_CODE = "76";
                    UC17();
                }            
           
        }
        /// <summary>
        /// Codes 01 to 07 are paid per day. For example, per diem 0.3 against base 0.2 gives factor
        /// 1.5 (capped at 35); with an atypical factor of 0.8 the per diem is 0.24, and 4 days give
        /// 0.96, capped at 99. Other codes go to the outlier formula in UC21.
        /// </summary>
        private void UC20_2()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
            {                
                decimal temp = perDiem / base_PerDiem;                               
                if (temp > 35) temp = 35;
                ip_RI_Total_Factor = ROUND(temp , 10);
                ip_RI_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;                
                decimal temp2 = ip_RI_PerDiem * total_LOS_Days;               
                if (temp2 > 99) temp2 = 99;
                ip_RIW = ROUND(temp2, 4);
                ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
                ip_RI_PerDiem = ROUND(ip_RI_PerDiem, 4);
            }
            else
            {
                UC21();
            }
        }
        /// <summary>
        /// Adds days beyond ELOS at the adjusted outlier rate: weight 1.5, stay 20, ELOS 15, rate
        /// 0.1 and factor 1 give 2.0. The same formula on base values, capped at 2000, gives
        /// non_Fact_RIW. When the adjusted weight exceeds base, the result is kept between
        /// non_Fact_RIW and 35 times it.
        /// </summary>
        private void UC21()
        {
            fact_RIW = ip_RIW + (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
            decimal tempt = base_RIW + (total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
            if (tempt > 2000) tempt = 2000;
            non_Fact_RIW = ROUND(tempt, 4);

            if (ip_RIW <= base_RIW)
            {
                ip_RIW = ROUND(fact_RIW, 4);
            }
            else
            {
                decimal tempp = fact_RIW;
                if (tempp < non_Fact_RIW) tempp = non_Fact_RIW;
                if (tempp > (non_Fact_RIW * 35)) tempp = non_Fact_RIW * 35;
                ip_RIW = ROUND(tempp, 8);
            }
            UC21_IE_2();
        }
        /// <summary>
        /// Caps the weight at 2000 and sets the total factor relative to the non-factored weight.
        /// When stay equals ELOS the per diem formula is skipped to avoid dividing by zero, and
        /// ip_PerDiem keeps its earlier value.
        /// </summary>
        private void UC21_IE_2()
        {
            if (ip_RIW > 2000) ip_RIW= 2000;
            ip_RI_Total_Factor = ROUND(ip_RIW,4) / ROUND(non_Fact_RIW,4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
            if ((total_LOS_Days - elos_Days) != 0)
                ip_PerDiem = (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor / (total_LOS_Days - elos_Days);
            ip_PerDiem =  ROUND(ip_PerDiem, 4);
        }
        /// <summary>
        /// Maps the total factor to a level code. With no row the level is "8" and the return code
        /// "77", but IsExit is not set because this is the final step.
        /// </summary>
        private void UC18()
        {           
            DataView tempDV = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);
            if (tempDV.Count != 0)
            {
                ip_RI_Level = tempDV[0]["IP_RI_LEVEL_CODE"].ToString();
                UC18_1();
            }
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RETURN_CODE = "77";
            }           
        }
        /// <summary>
        /// For codes 01 to 07 with no out-of-hospital interventions, level "0" is raised to "1".
        /// </summary>
        private void UC18_1()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level == "0" && intervention_OOH_Count == 0)
            {
                ip_RI_Level = "1";
            }
        }
        /// <summary>
        /// Reads average and percentile stays for the CMG at the final level. Any exception is
        /// swallowed here and again in Erw000.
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
            catch
            {}
        }
        /// <summary>
        /// Stores an error text on the holding object.
        /// </summary>
        private void CalculationError(string CalcError)
        { cmgDataHolding.CalculationError = CalcError; }
       
        
        /// <summary>
        /// True only when int.Parse succeeds. Null, empty, decimal or out-of-range strings give
        /// false, while a leading sign is accepted, so UC2 checks for negatives separately.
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
        
        #region "Parameters"
        /// <summary>
        /// Properties over the p-prefixed backing fields. The calculation reads and writes through
        /// these names.
        /// </summary>
        private decimal base_Trim
        {
            set { pbase_Trim = value; }
            get { return pbase_Trim; }
        }
        private decimal trim_Days
        {
            set { ptrim_Days = value; }
            get { return ptrim_Days; }
        }
        private decimal base_ELOS
        {
            set { pbase_ELOS = value; }
            get { return pbase_ELOS; }
        }
        private decimal elos_Days
        {
            set { pelos_Days = value; }
            get { return pelos_Days; }
        }
        private decimal ip_RIW
        {
            set { pip_RIW = value; }
            get { return pip_RIW; }
        }
        private decimal base_RIW
        {
            set { pbase_RIW = value; }
            get { return pbase_RIW; }
        }
        private decimal los_Group
        {
            set { plos_Group = value; }
            get { return plos_Group; }
        }
        #endregion

        /// <summary>
        /// Looks up a cost per weight for a numeric institution number, from SearchHospital or,
        /// when Is30 is set, SearchHospital_30. An unparsable value counts as 0. The result is cost
        /// times ip_RIW at two decimals: 5000 × 1.2345 gives "6172.50". A non-numeric institution
        /// number returns "0".
        /// </summary>
        private string CalRIWDollar()
        {
            string CostRIWValue = "0";
            decimal pCostriw;
            pCostriw = 0;
            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView dv = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (dv.Count > 0)
                    {
                        try
                        {
                            pCostriw = Convert.ToDecimal(dv[0]["CostPerRiw"].ToString()); }
                        catch (Exception) { pCostriw = 0; }
                    }
                }
                else
                {
                    DataView dv = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (dv.Count > 0)
                    {
                        try
                        {
                            pCostriw = Convert.ToDecimal(dv[0]["KeyValue"].ToString()); }
                        catch (Exception) { pCostriw = 0; }
                    }
                }
                CostRIWValue = Decimal.Round( pCostriw * ip_RIW,2).ToString();  
            }
            return CostRIWValue;
        }

        /// <summary>
        /// Decimal.Round rounds a half to even, for example 1.23445 to 1.2344. When the fifth
        /// decimal is "5" and the rounded text equals the value cut to four decimals, 0.0001 is
        /// added to give 1.2345 instead. A value with fewer than five decimals makes Substring
        /// throw, and the catch returns the plain rounded result, as it does when no '.' is found.
        /// </summary>
        private decimal ROUND(decimal value, int pos)
        {
            string tmpValue = value.ToString();
            string tmpValue2;           
            int pntPos = tmpValue.IndexOf(".");
            decimal result = Decimal.Round(value, pos);
            try
            {
                if (pntPos > -1)
                {
                    if (tmpValue.Substring(pntPos + 5, 1) == "5")
                    {
                        tmpValue2 = result.ToString();
                        if (tmpValue2 == tmpValue.Substring(0, pntPos + 5))
                        {
                            result = result + Decimal.Parse( "0.0001" );
                        }
                    }
                }
            }
            catch { pntPos = 0; }            
            return result;
        }      
    }         
}
