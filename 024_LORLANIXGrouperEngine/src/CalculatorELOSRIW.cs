/*
 * Computes the expected stay, trim point, intensity weight, per diem, intensity level and dollar
 * value for one case held in a GlobalDataHolding, reading rate and factor tables through
 * MainDataAccess. The constructor does all the work: it copies inputs into fields, de-duplicates
 * flagged intervention categories, then calls Erw001. Erw001 starts a chain in which each ErwNNN
 * method tests one condition or applies one table of factors, then calls the next. Fields carry
 * the working state between steps, so step order matters. Erw000 ends the chain by rounding
 * results and writing them back; a failed lookup first sets sentinel outputs and a return code.
 */
namespace LORLANIX.GrouperEngine
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    using LORLANIX.GrouperEngine.Interface;
    using LORLANIX.GrouperEngine.DataAccess;

    class CalculatorELOSRIW
    {
        #region " Field Declaration "

        private MainDataAccess cmgDataAccess;
        private GlobalDataHolding cmgDataHolding;

        private decimal ip_RI_Total_Factor; //Intensity ratio field
        private string ip_RI_Level; //Intensity  Level field

        /// <summary>
        /// Backing stores for the private properties at the end of the class; the steps read and
        /// write them through those properties. RIW is the working weight that factors multiply,
        /// while ip_RIW is the weight that is rounded and reported.
        /// </summary>
        private decimal pip_RIW;
        private decimal fact_RIW;
        private decimal pRIW;
        private decimal pbase_RIW;
        private decimal pelos_Days;
        private decimal ip_RI_PerDiem;
        private decimal ptrim_Days;

        private string ip_RIW_ATypical_Code; //Atypical case type code
        private string elos_RIW_RTC; //RTC CODE

        private decimal pbase_ELOS;
        private decimal pbase_Trim;

        /// <summary>
        /// Unfactored per diem and outlier per diem from the base table; Erw052 divides by
        /// base_PerDiem to get a capped ratio, and the non-factored outlier weight uses
        /// base_Outlier_PerDiem.
        /// </summary>
        private decimal base_PerDiem;
        private decimal base_Outlier_PerDiem;

        /// <summary>
        /// Working per diems, first copied from the base values in Erw014 and then multiplied by
        /// each out-of-hospital, comorbidity, flagged, event and interaction factor that applies.
        /// </summary>
        private decimal perDiem;
        private decimal outlier_PerDiem;
        /// <summary>
        /// Per diem for the outlier and atypical CMG paths; it is set in Erw015, Erw020 and Erw053.
        /// </summary>
        private decimal ip_PerDiem;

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
        /// Output of PreCalc: distinct non-empty categories packed from slot 0. Only the first
        /// Total_falgged_intervention slots hold data, and Erw026 reads them by index.
        /// </summary>
        private string[] flagged_Interv_Category_Code = new string[20];
        private int Total_falgged_intervention;
        private decimal total_LOS_Days_Min;
        private decimal total_LOS_Days_Max;
        private decimal plos_Group;
        /// <summary>
        /// Weight of a long stay using only base values and the atypical outlier factor, capped at
        /// 2000. Erw102 uses it as the floor and ceiling for the factored weight, and Erw053
        /// divides by it.
        /// </summary>
        private decimal non_Fact_RIW;
        /// <summary>
        /// Factors from the atypical table loaded in Erw051 and consumed in Erw052 and Erw053.
        /// </summary>
        private decimal atypical_Outlier_Perdiem_Factor;
        private decimal atypical_PD_Factor;
        /// <summary>
        /// Raw category list taken from the holder; PreCalc reads 20 slots from it, and duplicates
        /// and blanks may appear.
        /// </summary>
        private string[] flagged_interv_Category_Code = new string[20];
        /// <summary>
        /// Percentile texts filled by Erw_Percentil; they stay null when no percentile row is
        /// found.
        /// </summary>
        string AverageAcuteLOS;
        string Acute_LOS_10th_Percentile;
        string Acute_LOS_25th_Percentile;
        string Acute_LOS_50th_Percentile;
        #endregion

        /// <summary>
        /// The whole calculation runs inside this constructor, so the results are already in dh1
        /// when the object exists.
        /// </summary>
        public CalculatorELOSRIW(LORLANIX.GrouperEngine.DataAccess.MainDataAccess da1, LORLANIX.GrouperEngine.Interface.GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            // Non-numeric text leaves the stay at 0 here, and Erw004 reports it as invalid.
            total_LOS_Days = IsNumeric(cmgDataHolding.LengthOfStay) ? Convert.ToInt32(cmgDataHolding.LengthOfStay) : 0;
            // Unlike the stay, these counts are converted without a numeric check, so non-numeric
            // text throws here before any step runs.
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            flagged_Interv_Cnt_Code = Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
            // The categories must be loaded before PreCalc, which fills the distinct list from
            // them.
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;
            // PreCalc has to run before Erw001, because Erw025 and the FLAGGED_INTERV_TOTAL_CNT
            // interaction test rely on the distinct list and its count.
            PreCalc();
            Erw001();
        }

        /// <summary>
        /// Copies each distinct non-empty category once, in order of first appearance. For example,
        /// input A, B, A, blank gives A, B and a count of 2. When the flagged count code is 0 or
        /// less, nothing is copied and the count stays 0.
        /// </summary>
        private void PreCalc()
        {

            string temp;
            int index = 0;

            if (flagged_Interv_Cnt_Code > 0)
            {
                for (int i = 0; i < 20; i++)
                {
                    temp = flagged_interv_Category_Code[i];

                    if (string.IsNullOrEmpty(temp))
                    {
                        continue;
                    }
                    // The search runs over the whole output array; only filled slots can match,
                    // because unfilled slots are null and blanks were skipped above.
                    for (int j = 0; j < 20; j++)
                    {
                        if (flagged_Interv_Category_Code[j] == temp)
                            temp = null;
                    }
                    if (temp != null)
                    {
                        flagged_Interv_Category_Code[index] = temp;
                        index++;
                    }
                }
                Total_falgged_intervention = index;
            }
        }

        /// <summary>
        /// Loads the age category, comorbidity, event count and flagged count for the case UID from
        /// Test_Data and overwrites the values taken from the holder. The columns come from the
        /// first row only, and an empty view changes nothing.
        /// </summary>
        private void TestCalculation()
        {
            string sequenceno;
            string columnname;
            sequenceno = cmgDataHolding.UID;
            columnname = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            DataView tempDV = cmgDataAccess.Test_Data(sequenceno, columnname);
            if (tempDV.Count > 0)
            {
                cmg_Age_Category_Code = tempDV[0]["CMGAgeCat"].ToString();
                comorbidity_Level = tempDV[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = tempDV[0]["IntervEventCountCode"].ToString();
                flagged_Interv_Cnt_Code = Convert.ToInt16(tempDV[0]["FlaggedIntervCountCode"].ToString());
            }
        }

        /// <summary>
        /// Writes the outputs to the holder and is the final step of the chain. decimal.Round
        /// rounds halves to even, so an ELOS of 7.25 becomes 7.2, padded to "007.2". A trim of 12
        /// becomes "012", and an RIW of 1.2345 becomes "0001.2345".
        /// </summary>
        private void Erw000()
        {

            elos_Days = decimal.Round(elos_Days, 1);
            ip_RIW = decimal.Round(ip_RIW, 4);
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_RI_PerDiem);
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RTC;
            // The dollar value multiplies ip_RIW, so it must be computed after ip_RIW is rounded
            // above.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();

            //finally get the percentile
            try
            {
                // The percentile lookup is keyed on ip_RI_Level, so it runs last. Any exception is
                // swallowed and leaves the percentile outputs as they were.
                Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile= Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
				}
				catch
				{
				}
				
        }


        /// <summary>
        /// Gives level "1" only when the factor is exactly 1, and "0" otherwise; Erw021 uses this
        /// for typical cases that carry out-of-hospital factors.
        /// </summary>
        private void Erw101()
        {


            if (ip_RI_Total_Factor == 1)
            {
                ip_RI_Level = "1";
                Erw000();
            }
            else
            {
                ip_RI_Level = "0";
                Erw000();
            }
        }

        /// <summary>
        /// Picks the final weight for a long-stay outlier. If the factored RIW is not above the
        /// base weight, fact_RIW is used as is. Otherwise fact_RIW is clamped between non_Fact_RIW
        /// and 35 times it. With non_Fact_RIW 2, a fact_RIW of 1.5 becomes 2 and one of 80 becomes
        /// 70.
        /// </summary>
        private void Erw102()
        {

            if (RIW <= base_RIW)
            {
                ip_RIW = decimal.Round(fact_RIW, 4);
                Erw053();
            }
            else
            {
                decimal temp_RIW = fact_RIW;
                if (temp_RIW < non_Fact_RIW)
                {
                    temp_RIW = non_Fact_RIW;
                }

                if (temp_RIW > non_Fact_RIW * 35)
                {
                    temp_RIW = non_Fact_RIW * 35;
                }
                ip_RIW = decimal.Round(temp_RIW, 4);
                Erw053();
            }

        }

        #region "CMG ERW ENGINE"

        /// <summary>
        /// Erw001 to Erw003 reject a case when the institution type is "A", the entry code is "S"
        /// or the discharge disposition is "08". Each rejection gives trim 998, atypical code "98",
        /// level "8" and return code "00", and no table is read.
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

        /// <summary>
        /// A stay that is not integer text or is negative gives trim 997 and code "97". Otherwise
        /// the case starts as typical ("00") with return code "00", and later steps may change
        /// both.
        /// </summary>
        private void Erw004()
        {
            if ((!IsNumeric(cmgDataHolding.LengthOfStay)) || Convert.ToInt32(cmgDataHolding.LengthOfStay) < 0)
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

                ip_RIW_ATypical_Code = "00";
                elos_RIW_RTC = "00";
                Erw005();
            }
        }

        /// <summary>
        /// A CMG above 989 is coded "08" and skips the transfer tests. Non-numeric CMG text counts
        /// as 0 and so continues.
        /// </summary>
        private void Erw005()
        {
            int cmgValue;
            if (!(Int32.TryParse(cmgDataHolding.CMGValue, out cmgValue)))
                cmgValue = 0;

            if (cmgValue > 989)
            {
                ip_RIW_ATypical_Code = "08";
                Erw014();
            }
            else
            {
                Erw006();
            }
        }

        /// <summary>
        /// Assigns the atypical code from the transfer and disposition fields. With a transfer in:
        /// also transferred out gives "05", disposition "06" gives "06", "07" gives "07", and
        /// anything else gives "01". Without a transfer in the codes are "02", "03" and "04" in the
        /// same order, else the case stays "00".
        /// </summary>
        private void Erw006()
        {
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
            if (cmgDataHolding.DischargeDisp == "06")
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
            if (cmgDataHolding.DischargeDisp == "06")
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
                Erw014();
            }
        }

        /// <summary>
        /// Loads the base ELOS, trim, weight and per diems for year, CMG and age category. These
        /// seed both the working values and the ratio caps used later. With no row the case ends
        /// with trim 999, code "99", level "8" and return code "70".
        /// </summary>
        private void Erw014()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);
            if (tempDV.Count != 0)
            {
                base_ELOS = Convert.ToDecimal(tempDV[0]["BASE_ELOS_DAYS"].ToString());
                base_Trim = Convert.ToDecimal(tempDV[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(tempDV[0]["BASE_IP_RIW"].ToString());
                base_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(tempDV[0]["BASE_OPD"].ToString());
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

        /// <summary>
        /// Code "08" cases skip all factor steps and take the base trim and per diem directly.
        /// </summary>
        private void Erw015()
        {
            if (ip_RIW_ATypical_Code == "08")
            {
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;
                Erw016();
            }
            else
            {
                Erw017();
            }
        }

        /// <summary>
        /// A code "08" stay shorter than the expected stay is paid per day; a base per diem of 0.3
        /// for 2 days gives a weight of 0.6. Any other stay keeps the full base weight. Both give a
        /// factor of 1 and level "1".
        /// </summary>
        private void Erw016()
        {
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
            if (intervention_OOH_Count == 0)
            {
                Erw019();
            }
            else
            {
                Erw018();
            }
        }

        /// <summary>
        /// Scales the working weight and per diems by the out-of-hospital factors for the case
        /// category; ELOS is not changed here. ip_RIW still holds the base weight at this point, so
        /// RIW becomes base × factor. A missing row ends with return code "70"'s sibling "71".
        /// </summary>
        private void Erw018()
        {
            DataView tempDV;

            tempDV = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
            if (tempDV.Count != 0)
            {
                decimal ip_RIW_Factor = Convert.ToDecimal(tempDV[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                decimal perdiem_factor = Convert.ToDecimal(tempDV[0]["INTERV_OOH_PD_FACTOR"].ToString());
                decimal outlier_perdiem_factor = Convert.ToDecimal(tempDV[0]["INTERV_OOH_OPD_FACTOR"].ToString());
                RIW = ip_RIW * ip_RIW_Factor;
                perDiem = perDiem * perdiem_factor;
                outlier_PerDiem = outlier_PerDiem * outlier_perdiem_factor;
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

        /// <summary>
        /// string.Contains tests substrings, so comorbidity "0", "8" or "08", flagged count 0 or 8,
        /// and event code "1", "8" or "18" all pass; the length checks exclude empty text. When all
        /// three pass, no comorbidity, flagged or event factor applies and Erw020 takes over.
        /// </summary>
        private void Erw019()
        {
            
            if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && 
                "08".Contains(flagged_Interv_Cnt_Code.ToString()) && flagged_Interv_Cnt_Code.ToString().Length > 0 && 
                "18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                Erw020();
            }
            else
            {
                Erw022();
            }
        }

        /// <summary>
        /// A typical stay within the base trim keeps the base ELOS and trim. Its weight includes
        /// any out-of-hospital factor. Every other case goes to the capping steps from Erw041 on.
        /// </summary>
        private void Erw020()
        {
            if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= base_Trim)
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_RIW = RIW;
                ip_PerDiem = perDiem;
                Erw021();
            }
            else
                Erw041();
        }

        /// <summary>
        /// With out-of-hospital factors, the factor is the factored weight over the base. For
        /// example, base 1.2 and an out-of-hospital factor of 1.5 give 1.5, so Erw101 reports level
        /// "0".
        /// </summary>
        private void Erw021()
        {
            if (intervention_OOH_Count == 0)
            {
                ip_RI_Total_Factor = 1;
                ip_RI_Level = "1";
                Erw000();
            }
            else
            {
                ip_RI_Total_Factor = ip_RIW / base_RIW;
                Erw101();
            }
        }

        /// <summary>
        /// Comorbidity codes made of digits 1 to 4, such as "2", get comorbidity factors; other
        /// codes skip straight to the flagged step.
        /// </summary>
        private void Erw022()
        {
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0)
            {
                Erw023();
            }
            else
            {
                Erw024();
            }
        }

        /// <summary>
        /// Multiplies ELOS, weight and both per diems by the comorbidity factors. These products
        /// compound with earlier factors. A missing row ends with return code "72".
        /// </summary>
        private void Erw023()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);
            if (tempDV.Count != 0)
            {
                decimal elos_factor = Convert.ToDecimal(tempDV[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                decimal ip_RIW_Factor = Convert.ToDecimal(tempDV[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                decimal perdiem_factor = Convert.ToDecimal(tempDV[0]["COMORBIDITY_PD_FACTOR"].ToString());
                decimal outlier_perdiem_factor = Convert.ToDecimal(tempDV[0]["COMORBIDITY_OPD_FACTOR"].ToString());
                elos_Days = elos_Days * elos_factor;
                RIW = RIW * ip_RIW_Factor;
                perDiem = perDiem * perdiem_factor;
                outlier_PerDiem = outlier_PerDiem * outlier_perdiem_factor;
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

        /// <summary>
        /// Only flagged count codes 1 to 6 apply per-category factors; other values go on to the
        /// event step.
        /// </summary>
        private void Erw024()
        {
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6)
            {
                Erw025();
            }
            else
            {
                Erw027();
            }
        }

        /// <summary>
        /// Stops at the first category with no factor row. That call has already set the "99"/"73"
        /// outputs, and the chain then ends in Erw000.
        /// </summary>
        private void Erw025()
        {
            // The loop runs over the distinct categories from PreCalc, so a category repeated in
            // the input is applied once.
            for (int i = 0; i < Total_falgged_intervention; i++)
            {
                if (Erw026(i))
                {
                    Erw000();
                    return;
                }
            }
            Erw027();
        }

        /// <summary>
        /// Applies one category's factors and returns false. Factors compound across categories, so
        /// ELOS factors 1.1 and 1.2 give 1.32 times the ELOS. It returns true after setting code
        /// "99" and return code "73" when the category has no row.
        /// </summary>
        public bool Erw026(int index)
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);
            if (tempDV.Count != 0)
            {
                decimal elos_factor = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                decimal ip_RIW_Factor = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                decimal perdiem_factor = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                decimal outlier_perdiem_factor = Convert.ToDecimal(tempDV[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());
                elos_Days = elos_Days * elos_factor;
                RIW = RIW * ip_RIW_Factor;
                perDiem = perDiem * perdiem_factor;
                outlier_PerDiem = outlier_PerDiem * outlier_perdiem_factor;
                return false;
            }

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

        /// <summary>
        /// Event count codes "2" or "3" apply event factors; other codes go straight to the
        /// interaction checks.
        /// </summary>
        private void Erw027()
        {
            if ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                Erw028();
            }
            else
            {
                Erw029();
            }
        }

        /// <summary>
        /// Multiplies ELOS, weight and per diems by the intervention event factors; a missing row
        /// ends with return code "74".
        /// </summary>
        private void Erw028()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);
            if (tempDV.Count != 0)
            {
                decimal elos_factor = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                decimal ip_RIW_Factor = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                decimal perdiem_factor = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                decimal outlier_perdiem_factor = Convert.ToDecimal(tempDV[0]["INTERV_EVENT_OPD_FACTOR"].ToString());
                elos_Days = elos_Days * elos_factor;
                RIW = RIW * ip_RIW_Factor;
                perDiem = perDiem * perdiem_factor;
                outlier_PerDiem = outlier_PerDiem * outlier_perdiem_factor;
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
        /// Applies each row of an interaction set whose nine conditions all hold. Each condition
        /// pairs a variable name in columns 3, 5 and so on up to 19 with the value in the next
        /// column. A matching row multiplies ELOS, weight, per diem and outlier per diem by columns
        /// 21 to 24. Several matching rows compound, and an empty view changes nothing.
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV)
        {
            int index3 = 3;
            int index4 = 4;
            int index5 = 5;
            int index6 = 6;
            int index7 = 7;
            int index8 = 8;
            int index9 = 9;
            int index10 = 10;
            int index11 = 11;
            int index12 = 12;
            int index13 = 13;
            int index14 = 14;
            int index15 = 15;
            int index16 = 16;
            int index17 = 17;
            int index18 = 18;
            int index19 = 19;
            int index20 = 20;
            int index21 = 21;
            int index22 = 22;
            int index23 = 23;
            int index24 = 24;
            if (tempDV.Count != 0)
            {
                for (int i = 0; i < tempDV.Count; i++)
                {
                    bool Var1Check = false;
                    bool Var2Check = false;
                    bool Var3Check = false;
                    bool Var4Check = false;
                    bool Var5Check = false;
                    bool Var6Check = false;
                    bool Var7Check = false;
                    bool Var8Check = false;
                    bool Var9Check = false;
                    if (CheckFactorInteractionVariables(tempDV[i][index3].ToString(), tempDV[i][index4].ToString())) Var1Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index5].ToString(), tempDV[i][index6].ToString())) Var2Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index7].ToString(), tempDV[i][index8].ToString())) Var3Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index9].ToString(), tempDV[i][index10].ToString())) Var4Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index11].ToString(), tempDV[i][index12].ToString())) Var5Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index13].ToString(), tempDV[i][index14].ToString())) Var6Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index15].ToString(), tempDV[i][index16].ToString())) Var7Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index17].ToString(), tempDV[i][index18].ToString())) Var8Check = true;
                    if (CheckFactorInteractionVariables(tempDV[i][index19].ToString(), tempDV[i][index20].ToString())) Var9Check = true;
                    if (Var1Check && Var2Check && Var3Check && Var4Check && Var5Check && Var6Check && Var7Check && Var8Check && Var9Check)
                    {
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][index21].ToString());
                        RIW = RIW * Convert.ToDecimal(tempDV[i][index22].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][index23].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][index24].ToString());
                    }
                }
            }

        }

        /// <summary>
        /// An empty name matches any case, so a row can use fewer than nine conditions. A name not
        /// listed below never matches, which keeps that row from applying. Comparisons are exact
        /// string equality.
        /// </summary>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            bool result = false;

            switch (VarName)
            {
                case "":
                    result = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue) result = true;
                    break;
                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue) result = true;
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue) result = true;
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue) result = true;
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue) result = true;
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue) result = true;
                    break;
                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue) result = true;
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue) result = true;
                    break;
                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue) result = true;
                    break;
                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue) result = true;
                    break;
                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue) result = true;
                    break;
                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue) result = true;
                    break;
                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue) result = true;
                    break;
                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue) result = true;
                    break;
                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue) result = true;
                    break;
                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue) result = true;
                    break;
                // Compared with the distinct count from PreCalc as text, not with the flagged
                // count code.
                case "FLAGGED_INTERV_TOTAL_CNT":
                    if (Total_falgged_intervention.ToString() == VarValue) result = true;
                    break;
                case "INTERV_EVENT_CNT_CODE":
                    if (interv_Event_Cnt_Code == VarValue) result = true;
                    break;
                case "MCC_CODE":
                    if (mcc_Code == VarValue) result = true;
                    break;
                case "MCC_PARTITION_CODE":
                    if (mcc_Partition_Code == VarValue) result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Interaction sets are chosen by which factor kinds applied. Set "1" needs comorbidity,
        /// flagged and event factors. Set "2" needs comorbidity and event, set "3" flagged and
        /// event, and set "4" flagged and comorbidity. Set "5" needs at least two flagged
        /// interventions, and set "6" any atypical code. More than one set can apply to the same
        /// case.
        /// </summary>
        private void Erw029()
        {
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0))
            {
                Erw030();
            }
            else
            {
                Erw031();
            }
        }

        private void Erw030()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "1");
            CheckFactorInteraction(tempDV);
            Erw031();
        }

        private void Erw031()
        {
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.ToString().Length > 0 && ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0))
            {
                Erw032();
            }
            else
            {
                Erw033();
            }
        }

        private void Erw032()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "2");
            CheckFactorInteraction(tempDV);
            Erw033();
        }

        private void Erw033()
        {
            if ((flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) && ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0))
            {
                Erw034();
            }
            else
            {
                Erw035();
            }
        }

        private void Erw034()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "3");
            CheckFactorInteraction(tempDV);
            Erw035();
        }

        private void Erw035()
        {
            if ((flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6) && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
            {
                Erw036();
            }
            else
            {
                Erw037();
            }
        }

        private void Erw036()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "4");
            CheckFactorInteraction(tempDV);
            Erw037();
        }

        private void Erw037()
        {
            if (flagged_Interv_Cnt_Code >= 2 && flagged_Interv_Cnt_Code <= 6)
            {
                Erw038();

            }
            else
            {
                Erw039();

            }
        }

        private void Erw038()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "5");
            CheckFactorInteraction(tempDV);
            Erw039();
        }

        /// <summary>
        /// The atypical code here is still the one from the transfer tests, because the +10
        /// long-stay step comes later in Erw045.
        /// </summary>
        private void Erw039()
        {
            if (ip_RIW_ATypical_Code == "00") Erw041();
            else
                Erw040();
        }

        private void Erw040()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "6");
            CheckFactorInteraction(tempDV);
            Erw041();
        }

        /// <summary>
        /// Caps ELOS at 20 times the base, then rounds it to one decimal. A base of 4 and a
        /// factored ELOS of 100 give a ratio of 25, capped to 80.
        /// </summary>
        private void Erw041()
        {
            decimal checkValue = elos_Days / base_ELOS;
            if (checkValue > 20)
            {
                checkValue = 20;
            }
            elos_Days = base_ELOS * (checkValue);
            elos_Days = decimal.Round(elos_Days, 1);
            Erw042();

        }

        /// <summary>
        /// Trim scales with ELOS. A base trim of 15, ELOS 6.2 and base ELOS 4.0 give 23.25, floored
        /// to 23. A quotient like 11.9999999 is pushed past 12 before the floor, so it yields 12
        /// rather than 11.
        /// </summary>
        private void Erw042()
        {
            trim_Days = base_Trim * (elos_Days / base_ELOS);

            if (trim_Days.ToString().Contains(".999999"))
            {
                trim_Days += 0.1M;
            }
            trim_Days = Math.Floor(trim_Days);
            Erw043();
        }

        /// <summary>
        /// This cap and the ELOS cap of 100 in Erw044 apply after trim has been derived, so the
        /// trim comes from the uncapped ELOS.
        /// </summary>
        private void Erw043()
        {
            if (trim_Days > 200) trim_Days = 200;
            Erw044();
        }

        private void Erw044()
        {
            if (elos_Days > 100) elos_Days = 100;
            Erw045();
        }

        /// <summary>
        /// A stay beyond trim marks a long-stay outlier by adding 10 to the code: "00" becomes "10"
        /// and "03" becomes "13". Erw049 and Erw052 rely on this to tell outliers from short
        /// atypical cases.
        /// </summary>
        private void Erw045()
        {
            if (total_LOS_Days > trim_Days)
            {
                //add 10 to atypical code
                ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
            }
            Erw046();
        }

        /// <summary>
        /// Only typical stays within trim take this path. The weight is capped at 35 times base,
        /// rounded to four places and then capped at 99 in Erw047.
        /// </summary>
        private void Erw046()
        {
            if (ip_RIW_ATypical_Code == "00")
            {
                decimal checkValue = RIW / base_RIW;
                if (checkValue > 35)
                {
                    checkValue = 35;
                }
                ip_RIW = base_RIW * (checkValue);
                ip_RIW = decimal.Round(ip_RIW, 4);
                Erw047();
            }
            else
            {
                Erw048();
            }
        }

        private void Erw047()
        {
            if (ip_RIW > 99)
            {
                ip_RIW = 99;
            }

            ip_RI_PerDiem = perDiem;
            // Both sides are rounded to four places, so the factor matches the weight as it will
            // be reported.
            ip_RI_Total_Factor = decimal.Round(ip_RIW / decimal.Round(base_RIW, 4), 4);
            Erw054();
        }

        /// <summary>
        /// Loads the stay-length bounds for the partition and atypical code; a missing row ends
        /// with return code "75". The ELOS and trim computed so far are kept.
        /// </summary>
        private void Erw048()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);
            if (tempDV.Count != 0)
            {
                total_LOS_Days_Min = Convert.ToDecimal(tempDV[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(tempDV[0]["TOTAL_LOS_DAYS_MAX"].ToString());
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

        /// <summary>
        /// For short atypical codes 01 to 07 the group is the whole stay; for outliers it is the
        /// days past trim. For example, a stay of 30 with trim 23 gives 7, capped at the table
        /// maximum in Erw050.
        /// </summary>
        private void Erw049()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
                los_Group = total_LOS_Days;
            else
                los_Group = total_LOS_Days - trim_Days;
            Erw050();

        }

        private void Erw050()
        {
            if (los_Group > total_LOS_Days_Max) los_Group = total_LOS_Days_Max;
            Erw051();
        }

        /// <summary>
        /// Loads the atypical weight and per diem factors for the partition, age category, code and
        /// stay group; a missing row ends with return code "76".
        /// </summary>
        private void Erw051()
        {

            DataView tempDV;
            tempDV = cmgDataAccess.ATypical_RIW(methodology_Year, mcc_Partition_Code, cmg_Age_Category_Code, ip_RIW_ATypical_Code, los_Group);
            if (tempDV.Count != 0)
            {

                decimal atypical_RIW_factor = Convert.ToDecimal(tempDV[0]["ATYPICAL_RIW_FACTOR"].ToString());
                atypical_PD_Factor = Convert.ToDecimal(tempDV[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(tempDV[0]["ATYPICAL_OPD_FACTOR"].ToString());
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
        /// Short atypical cases are paid per day. Per diem 0.3 over base 0.25 gives a factor of
        /// 1.2, capped at 35. With an atypical factor of 1.5 that is 0.45 a day, so 4 days weigh
        /// 1.8, capped at 99.
        /// </summary>
        private void Erw052()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
            {
                decimal f = perDiem / base_PerDiem;
                if (f > (decimal)35)
                {
                    f = (decimal)35;
                }

                ip_RI_Total_Factor = decimal.Round(f, 4);
                ip_RI_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                ip_RI_PerDiem = decimal.Round(ip_RI_PerDiem, 4);
                decimal checkValue = ip_RI_PerDiem * total_LOS_Days;
                if (checkValue > 99)
                {
                    checkValue = 99;
                }

                ip_RIW = decimal.Round(checkValue, 4);
                Erw054();
            }
            else
            {
                // Outlier days past the expected stay add outlier per diem to the factored weight.
                // RIW 1.5, stay 30, ELOS 6.2 and outlier per diem 0.2 give 1.5 + 23.8 × 0.2 =
                // 6.26. The line below builds the same sum from base values.
                fact_RIW = RIW + (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
                decimal abc = base_RIW + (total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
                if (abc > 2000)
                {
                    abc = 2000;
                }
                non_Fact_RIW = decimal.Round(abc, 4);
                Erw102();
            }
        }

        /// <summary>
        /// After the 2000 cap the factor is the final weight over the non-factored weight.
        /// ip_PerDiem reduces to outlier per diem times the atypical factor, because the day count
        /// cancels. When the stay equals ELOS the division is skipped and ip_PerDiem keeps its
        /// earlier value.
        /// </summary>
        private void Erw053()
        {
            if (ip_RIW > 2000)
            {
                ip_RIW = 2000;
            }

            ip_RI_Total_Factor = ip_RIW / non_Fact_RIW;
            ip_RI_Total_Factor = decimal.Round(ip_RI_Total_Factor, 4);

            if (total_LOS_Days - elos_Days != 0) ip_PerDiem = ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor) / (total_LOS_Days - elos_Days);
            ip_PerDiem = decimal.Round(ip_PerDiem, 4);
            Erw054();
        }

        /// <summary>
        /// Maps the total factor to an intensity level for the year. When no band matches, the
        /// level is "8" and the return code "77", but the computed weight is still reported.
        /// </summary>
        private void Erw054()
        {
            DataView tempDV;
            tempDV = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);

            if (tempDV.Count != 0)
                ip_RI_Level = tempDV[0]["IP_RI_LEVEL_CODE"].ToString();
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RTC = "77";
            }
            Erw000();

        }

        //Gets the Percentile
        private void Erw_Percentil()
        {

            DataView tempDV;
            try
            {
                tempDV = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);
                if (tempDV.Count != 0)
                {
                    AverageAcuteLOS = tempDV[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = tempDV[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = tempDV[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = tempDV[0]["CMGFiftiethPercent"].ToString();
                }

       }
            catch
            {
            }
        }
        #endregion

        #region "My Supporting Libray"

        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        /// <summary>
        /// True only for text Int32.Parse accepts, so decimals such as "3.5", empty text, null and
        /// values beyond the Int32 range all count as non-numeric. A sign such as "-3" passes,
        /// which is why Erw004 also tests for negatives.
        /// </summary>
        private bool IsNumeric(string s)  // Check to see if number is numeric
        {
            try
            {
                int y = Int32.Parse(s);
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

        private decimal RIW
        {
            get { return pRIW; }
            set { pRIW = value; }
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
        /// Multiplies the final weight by a per-institution rate and rounds to cents. Is30 chooses
        /// between the SearchHospital CostPerRiw rate and the SearchHospital_30 KeyValue rate. A
        /// rate of 5000 and weight 1.2345 give 6172.50. Text that cannot convert gives a rate of 0,
        /// and a non-integer institution number gives "0".
        /// </summary>
        private string CalRIWDollar()
        {
            string strRIWDollarValue = "0";
            decimal RIWDollareValue = 0;
            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView tempDataView;
                    tempDataView = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (tempDataView.Count > 0)
                    {
                        try
                        {
                            RIWDollareValue = Convert.ToDecimal(tempDataView[0]["CostPerRiw"].ToString());
                        }
                        catch (Exception)
                        {
                            RIWDollareValue = 0;
                        }
                    }
                   
                }
                else
                {
                    DataView tempDataView;
                    tempDataView = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (tempDataView.Count > 0)
                    {
                        try
                        {
                            RIWDollareValue = Convert.ToDecimal(tempDataView[0]["KeyValue"].ToString());
                        }
                        catch (Exception)
                        {
                            RIWDollareValue = 0;
                        }
                    }
                }

                strRIWDollarValue = decimal.Round(RIWDollareValue * ip_RIW, 2).ToString();
            }
            return strRIWDollarValue;

        }

        #endregion
    }


}
