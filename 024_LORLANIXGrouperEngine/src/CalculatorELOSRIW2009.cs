/*
 * Computes ELOS days, trim days, RIW, per diems, a total factor, an RI level and return codes for
 * the single case held in a GlobalDataHolding, then writes them back to it along with a dollar
 * value and percentile figures. The constructor copies the inputs into fields, deduplicates the
 * flagged intervention categories, derives pre-delivery days and then enters Erw001. From there
 * each Erw step tests one condition and calls the next. Shared private fields such as elos_Days,
 * RIW, perDiem, outlier_PerDiem and ip_RIW carry the running values from step to step. Factor rows
 * fetched through MainDataAccess multiply those values and bounding steps cap them. Rejected cases
 * and missing rows set sentinel values and a return code and jump to Erw000, the one step that
 * rounds, formats and stores the results.
 */
using System;
using LORLANIX.GrouperEngine.DataAccess;
using System.Data;
using LORLANIX.GrouperEngine.Interface;



namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// All the work happens during construction: the constructor fills the input fields and runs
    /// the chain once. The fields below are working state for that single case, and the results end
    /// up in the GlobalDataHolding rather than in return values.
    /// </summary>
    internal class CalculatorELOSRIW2009
    {

        #region Declaration
        /// <summary>
        /// Supplies every table lookup as a DataView: base values, factor rows, LOS groups, RI
        /// levels, percentiles and hospital cost. Each caller reads only row 0, except
        /// CheckFactorInteraction, which scans every row.
        /// </summary>
        private MainDataAccess cmgDataAccess;
        /// <summary>
        /// Source of the case inputs read in InitilizeCalculation and target of every result
        /// written by Erw000; TestCalculation also writes two codes back into it.
        /// </summary>
        private GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// Filled by PreCalc with the distinct, non-empty flagged categories, packed from index 0.
        /// Erw026 reads only the first Total_falgged_intervention entries, and the remaining slots
        /// stay null.
        /// </summary>
        string[] flagged_Interv_Category_Code = new string[20];
        /// <summary>
        /// Replaced in InitilizeCalculation by the holder's raw category array, which may hold
        /// blanks and repeats; PreCalc expects it to have at least 20 entries.
        /// </summary>
        string[] flagged_interv_Category_Code = new string[20];
        //Facts' result

        private decimal ip_RI_Total_Factor;
        /// <summary>
        /// "8" marks an excluded or failed case. Otherwise it is "0" or "1" from Erw016, Erw021 and
        /// Erw101, or the code looked up in Erw054, which Erw055 may raise to "1".
        /// </summary>
        private string ip_RI_Level;

        /// <summary>
        /// pip_RIW, pRIW, pbase_RIW, pelos_Days and ptrim_Days back the private properties at the
        /// end of the class. ip_RIW is the output weight, while RIW is the running weight that the
        /// factor steps multiply.
        /// </summary>
        private decimal pip_RIW;
        /// <summary>
        /// Set only in the long-stay branch of Erw052 and read by Erw102: RIW plus the days beyond
        /// the adjusted ELOS, priced at the adjusted outlier per diem.
        /// </summary>
        private decimal fact_RIW;
        private decimal pRIW;
        private decimal pbase_RIW;
        private decimal pelos_Days;
        /// <summary>
        /// Per diem reported to the holder: the adjusted per diem in Erw047, or the atypical per
        /// diem in Erw052. It stays zero on every other path.
        /// </summary>
        private decimal ip_RI_PerDiem;
        private decimal ptrim_Days;
        /// <summary>
        /// ip_RIW_ATypical_Code is a two-digit text code. It is "00" for a typical case, "01" to
        /// "08" from the classification steps, 10 higher once the stay passes the trim in Erw045,
        /// and "97" to "99" for rejected cases. elos_RIW_RTC stays "00" unless a lookup fails, when
        /// it takes a value from "70" to "77" for the step that failed.
        /// </summary>
        private string ip_RIW_ATypical_Code, elos_RIW_RTC;
        /// <summary>
        /// The base_* values keep the Erw014 row unchanged for later floors and ratios. perDiem and
        /// outlier_PerDiem start as copies of those values and are multiplied by each factor that
        /// applies.
        /// </summary>
        private decimal pbase_ELOS, pbase_Trim, base_PerDiem, base_Outlier_PerDiem, perDiem, outlier_PerDiem, ip_PerDiem;

        //Incoming Parameters
        private int total_LOS_Days;
        /// <summary>
        /// When this is zero, no OOH factor is looked up and the Erw046A floor uses a factor of 1.
        /// Any other value sends Erw017 to the OOH lookup and makes Erw021 derive the total factor
        /// as a ratio.
        /// </summary>
        private int intervention_OOH_Count;
        /// <summary>
        /// Copied from the holder as text. The factor steps test them with substring checks such as
        /// "1234".Contains, so they must not be null.
        /// </summary>
        private string methodology_Year, cmg_Age_Category_Code, cmg_Code, mcc_Code, mcc_Partition_Code, interv_Event_Cnt_Code, comorbidity_Level;
        //Parameter Based on Calculation Sequence
        private int flagged_Interv_Cnt_Code, Total_falgged_intervention;


        //Variable created for AType Caluculation
        private decimal total_LOS_Days_Min, total_LOS_Days_Max, plos_Group, non_Fact_RIW, atypical_Outlier_Perdiem_Factor, atypical_PD_Factor;

        //IDR 10.0
        private int pre_Delivery_Days = 0;
        /// <summary>
        /// Filled by Erw_Percentil and copied to the holder in Erw000; they stay null when no
        /// percentile row is found or the lookup throws.
        /// </summary>
        string AverageAcuteLOS, Acute_LOS_10th_Percentile;
        string Acute_LOS_25th_Percentile, Acute_LOS_50th_Percentile;
        /// <summary>
        /// interv_OOH_IP_RIW_FACTOR is 1 when there is no OOH count, and otherwise the table factor
        /// from Erw018. Erw046A uses it in the lower bound base_RIW × factor.
        /// </summary>
        decimal interv_OOH_IP_RIW_FACTOR, COMORBIDITY_LEVEL_CODE, FLAGGED_INTERV_CNT_CODE;
        //IDR 11
        string pre_Delivery_Flag;
        #endregion

        //Constructor
        public CalculatorELOSRIW2009(MainDataAccess da1, GlobalDataHolding dh1)
        {
            // Both references must be stored before InitilizeCalculation runs, because it reads
            // inputs from the holder and performs lookups through the data access object.
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            // The full calculation runs here, so once the constructor returns the results are
            // already in dh1.
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            // A non-numeric length of stay becomes 0 here so the field has a value. Erw004
            // separately rejects such a case with code "97" before any arithmetic uses it.
            total_LOS_Days = IsNumeric(cmgDataHolding.LengthOfStay) ? Convert.ToInt32(cmgDataHolding.LengthOfStay) : 0;
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            // Converted to a number because later steps test it against ranges such as 1 to 6 and
            // 2 to 6; Erw051 sends it back as text.
            flagged_Interv_Cnt_Code = Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;

            //Add new pre-calculation method
            PreCalc();

            //IDR11
            CalculatePreDeliveryDays();


            //IDR11
            Erw001();
        }

        /// <summary>
        /// Possible PreDelivery Codes
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
            int i;
            bool blnDTO = false;

            // The first diagnosis code qualifies the case for the pre-delivery count when it
            // starts with "Z37". The length guards keep Substring from throwing on short codes.
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    blnDTO = true;
                }
            }
            // A code of six or more characters also qualifies when its sixth character is "2", or
            // when it starts with "O" and its sixth character is "1".
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if ((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O" && (cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")) || cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2")
                {
                    blnDTO = true;
                }
            }

            if (blnDTO)
            {
                // Scans all 20 intervention slots. Each non-empty code must be at least five
                // characters long, because Substring(0, 5) is taken before any length check.
                for (i = 0; i <= 19; i++)
                {
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[i]))
                    {
                        if ((cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD50" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD51" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD52" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD53" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD54" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD55" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD56" || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD60") && cmgDataHolding.GetinterventionCodes[i].ToString().Length > 0)
                        {
                            // Only matching interventions with a recorded date count. A later
                            // matching slot overwrites an earlier one, so the last match in slot
                            // order sets the result.
                            if (!string.IsNullOrEmpty(cmgDataHolding.GetInterventionDate[i]))
                            {
                                // Whole days between admission and the intervention date;
                                // TimeSpan.Days drops any part day. An intervention three days
                                // after admission gives 3.
                                var predeliveryDays = Convert.ToDateTime(cmgDataHolding.GetInterventionDate[i]) - Convert.ToDateTime(cmgDataHolding.AdmitDate);
                                pre_Delivery_Days = predeliveryDays.Days;
                                blnDTO = true;
                            }
                        }
                    }
                }
            }
            // Capped at 200 days. Values of zero, one or below are kept, but Erw020A and Erw046A
            // act only on values above 1.
            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }
        }

        /// <summary>
        /// Remove Duplicate intervention and assign it to new array
        /// Count number of non-duplicate intervention
        /// </summary>
        private void PreCalc()
        {
            string strval;
            int iLoop1 = 0;

            // With no flagged count the loop is skipped and the distinct count stays 0, so Erw025
            // performs no lookups.
            if (flagged_Interv_Cnt_Code > 0)
            {
                for (int iLoop = 0; iLoop < 20; iLoop++)
                {
                    // Blank or null source entries are skipped, so they neither take a slot nor
                    // add to the count.
                    strval = flagged_interv_Category_Code[iLoop];
                    if (string.IsNullOrEmpty(strval))
                    {
                        continue;
                    }
                    // Compares the value with everything already packed. The unfilled slots are
                    // null and never match, so a repeat is dropped and only its first occurrence
                    // is kept.
                    for (int jLoop = 0; jLoop < 20; jLoop++)
                    {
                        if (flagged_Interv_Category_Code[jLoop] == strval)
                            strval = null;
                    }
                    // Example: a source of "A", "B", "A", blank gives packed entries "A" and "B"
                    // and a count of 2.
                    if (strval != null)
                    {
                        flagged_Interv_Category_Code[iLoop1] = strval;
                        iLoop1++;
                    }

                }
            }
            // The distinct count drives the Erw025 loop and the FLAGGED_INTERV_TOTAL_CNT match. It
            // can differ from flagged_Interv_Cnt_Code, which is what gates Erw024.
            Total_falgged_intervention = iLoop1;
        } 

        /// <summary>
        /// Reads one row for the case UID. When a row is found, it replaces the age category,
        /// comorbidity level, event count code and flagged count in the fields, and also writes the
        /// event and flagged codes back to the holder.
        /// </summary>
        private void TestCalculation()
        {
            string strUID;
            string strSelect = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            strUID = cmgDataHolding.UID;
            DataView dvTest = cmgDataAccess.Test_Data(strUID, strSelect);
            if (dvTest.Count > 0)
            {

                cmg_Age_Category_Code = dvTest[0]["CMGAgeCat"].ToString();
                comorbidity_Level = dvTest[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = dvTest[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = dvTest[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = dvTest[0]["FlaggedIntervCountCode"].ToString();
                flagged_Interv_Cnt_Code = Convert.ToInt16(dvTest[0]["FlaggedIntervCountCode"].ToString());
            }
        }

        #region Calculation
        private void Erw000()
        {
            // The single exit of the chain. ELOS is rounded to one decimal with decimal.Round,
            // which rounds midpoints to even, and the weight is rounded to five places through
            // ROUND before formatting.
            elos_Days = decimal.Round(elos_Days, 1);
            ip_RIW = ROUND(ip_RIW, 5);
            // The outputs are fixed-width, zero-padded text: an ELOS of 7.3 becomes "007.3", 15
            // trim days become "015", and a weight of 1.2345 becomes "0001.2345".
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_RI_PerDiem);
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RTC;
            // The dollar value is computed after the rounding above, so it uses the rounded
            // weight.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();
            // Percentile figures are optional. Any failure is swallowed, and the fields keep
            // whatever they held, which is null if they were never filled.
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

        private void Erw101()
        {
            // Only a total factor of exactly 1 gives level "1". For example, 1.2 / 0.8 = 1.5 gives
            // "0".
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
        private void Erw102()
        {
            // When factor adjustment has not lifted RIW above base_RIW, fact_RIW is used as it
            // stands. Otherwise it is held between non_Fact_RIW and 35 times non_Fact_RIW.
            if (RIW <= base_RIW)
            {
                ip_RIW = ROUND(fact_RIW, 4);
                Erw053();
            }
            else
            {
                decimal limit = fact_RIW;

              


                // Example with non_Fact_RIW 2: a fact_RIW of 1.5 becomes 2, 80 becomes 70, and 10
                // stays 10.
                if (limit < non_Fact_RIW)
                    limit = non_Fact_RIW;

                if (limit > non_Fact_RIW * 35)
                    limit = non_Fact_RIW * 35;

                ip_RIW = ROUND(limit, 4);
                Erw053();
            }
        }

        private void Erw001() //CALCULATION BEGIN
        {
            // Cases with InstType "A" are excluded with zero ELOS and weight, trim 998, atypical
            // code "98", level "8" and return code "00". Erw002 and Erw003 give the same result
            // for EntryCode "S" and DischargeDisp "08".
            if (cmgDataHolding.InstType == "A")
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 998;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "98";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "00";
                Erw000();
            }
            else
                Erw002();
        }

        private void Erw002()
        {
            if (cmgDataHolding.EntryCode == "S")
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 998;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "98";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "00";
                Erw000();
            }
            else
                Erw003();
        }

        private void Erw003()
        {
            if (cmgDataHolding.DischargeDisp == "08")
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 998;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "98";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "00";
                Erw000();
            }
            else
                Erw004();
        }



        private void Erw004()
        {
            // A length of stay that is not a whole number, or is negative, gives trim 997 and code
            // "97". The IsNumeric test short-circuits, so Convert only runs on numeric text.
            if ((!IsNumeric(cmgDataHolding.LengthOfStay)) || Convert.ToInt32(cmgDataHolding.LengthOfStay) < 0)
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 997;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "97";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "00";
                Erw000();
            }
            else
            {
                // Clears both codes for a valid case. The classification steps that follow may
                // overwrite the atypical code, and only failed lookups change the return code.
                ip_RIW_ATypical_Code = "00";
                elos_RIW_RTC = "00";
                Erw005();

            }
        }

        private void Erw005()
        {
            int iTemp;
            // A CMG that does not parse counts as 0. For example, "990" is above 989 and gets
            // "08", while "989" continues to the transfer checks.
            if (!int.TryParse(cmgDataHolding.CMGValue, out iTemp))
                iTemp = 0;

            if (iTemp > 989)
            {
                ip_RIW_ATypical_Code = "08";
                Erw014();
            }
            else
                Erw006();
        }

        private void Erw006()
        {
            // Transfer-in cases (TransferFrom "1") get "05" when also transferred out, "06" or
            // "07" for dispositions "06" and "07", and "01" otherwise. Erw011 to Erw013 apply the
            // same tests without a transfer in, giving "02", "03" or "04", and leave "00"
            // otherwise.
            if (cmgDataHolding.TransferFrom == "1")
            {
                Erw007();
            }
            else
                Erw011();
        }

        private void Erw007()
        {
            if (cmgDataHolding.TransferTo == "1")
            {
                ip_RIW_ATypical_Code = "05";
                Erw014();
            }
            else
                Erw008();
        }

        private void Erw008()
        {
            if (cmgDataHolding.DischargeDisp == "06")
            {
                ip_RIW_ATypical_Code = "06";
                Erw014();
            }
            else
                Erw009();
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
                Erw012();
        }

        private void Erw012()
        {
            if (cmgDataHolding.DischargeDisp == "06")
            {
                ip_RIW_ATypical_Code = "03";
                Erw014();
            }
            else
                Erw013();
        }

        private void Erw013()
        {
            if (cmgDataHolding.DischargeDisp == "07")
            {
                ip_RIW_ATypical_Code = "04";
                Erw014();
            }
            else
                Erw014();
        }



        private void Erw014()
        {
            // The base row for year, CMG and age category seeds every running value: ELOS, RIW,
            // ip_RIW, per diem and outlier per diem all start at their base amounts. The later
            // factors multiply these copies.
            DataView baseELOSRIWDataView = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code);

            if ((baseELOSRIWDataView.Count != 0))
            {
                base_ELOS = Convert.ToDecimal(baseELOSRIWDataView[0]["BASE_ELOS_DAYS"].ToString());
                base_Trim = Convert.ToDecimal(baseELOSRIWDataView[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(baseELOSRIWDataView[0]["BASE_IP_RIW"].ToString());
                base_PerDiem = Convert.ToDecimal(baseELOSRIWDataView[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(baseELOSRIWDataView[0]["BASE_OPD"].ToString());

                elos_Days = base_ELOS;
                RIW = base_RIW;

                ip_RIW = base_RIW;
                perDiem = base_PerDiem;
                outlier_PerDiem = base_Outlier_PerDiem;
                Erw015();
            }
            else
            {
                // No base row gives trim 999, code "99" and return code "70".
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 999;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "99";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "70";
                Erw000();
            }
        }

        private void Erw015()
        {
            // Code "08" skips every factor and bound step. It keeps the base ELOS and base trim
            // and is priced in Erw016.
            if (ip_RIW_ATypical_Code == "08")
            {
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;
                Erw016();
            }
            else
                Erw017();
        }

        private void Erw016()
        {
            // A stay shorter than the base ELOS is paid per day: a per diem of 0.2 over 3 days
            // gives 0.6. Longer stays get the full base RIW. Both report factor 1 and level "1".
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
            // With no OOH interventions the OOH factor is fixed at 1, so the Erw046A floor is
            // base_RIW itself.
            if (intervention_OOH_Count == 0)
            {
                interv_OOH_IP_RIW_FACTOR = 1;

                Erw019();
            }
            else
                Erw018();
        }

        private void Erw018()
        {
            // The RIW factor is kept in a field for the floor in Erw046A, and the other factor
            // values are held in locals only. RIW is set from ip_RIW, which at this
            // point still equals base RIW. If no row exists, the return code is "71".
            DataView IntervOOHRIWDataView = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory);
            if (IntervOOHRIWDataView.Count != 0)
            {
                interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(IntervOOHRIWDataView[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                decimal interv_OOH_PD_FACTOR = Convert.ToDecimal(IntervOOHRIWDataView[0]["INTERV_OOH_PD_FACTOR"].ToString());
                decimal interv_OOH_OPD_FACTOR = Convert.ToDecimal(IntervOOHRIWDataView[0]["INTERV_OOH_OPD_FACTOR"].ToString());

                RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
                // perDiem and outlier_PerDiem still hold base values here, so each becomes its
                // base value times its OOH factor; for example, 0.5 × 1.2 gives 0.6.
                perDiem = perDiem * interv_OOH_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * interv_OOH_OPD_FACTOR;
                Erw019();
            }
            else
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 999;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "99";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "71";
                Erw000();
            }
        }



        private void Erw019()
        {
            // Routes to Erw020 only when nothing would adjust the case: a comorbidity level,
            // flagged count and event code that form part of "08", "08" and "18" respectively,
            // such as "0", 0 and "1". Contains also matches an empty string, so the Length checks
            // keep blank codes from passing.
            if (("08".Contains(comorbidity_Level)) && comorbidity_Level.Length > 0 && ("08".Contains(flagged_Interv_Cnt_Code.ToString())) && flagged_Interv_Cnt_Code.ToString().Length > 0 && ("18".Contains(interv_Event_Cnt_Code.ToString())) && interv_Event_Cnt_Code.ToString().Length > 0)
                Erw020();
            else
                Erw022();
        }

        private void Erw020()
        {
            // A typical case within the base trim keeps the base ELOS and trim as they are.
            // Atypical cases and longer stays go through the bounding steps from Erw041 on.
            if (ip_RIW_ATypical_Code == "00" && total_LOS_Days <= base_Trim)
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                Erw020A();
            }
            else
                Erw041();
        }

        private void Erw020A()  //IDR 10.9.9
        {
            // Cases with MCC "13", partition "D" and more than one pre-delivery day add those days
            // at the outlier per diem: 0.8 + 3 × 0.1 = 1.1. Other cases take RIW, which equals
            // base_RIW or its OOH-scaled value.
            if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
            {
                ip_RIW = ROUND(base_RIW + pre_Delivery_Days * outlier_PerDiem, 4); //IDR12 Add Condition
                //IDR11
                pre_Delivery_Flag = "Y";
                ip_PerDiem = perDiem;
                Erw021();
            }
            else
            {
                ip_RIW = RIW;
                ip_PerDiem = perDiem;
                Erw021();
            }
        }

        private void Erw021()
        {
            // Without OOH interventions the factor is 1 and the level is "1". Otherwise the factor
            // is ip_RIW / base_RIW, for example 1.2 / 0.8 = 1.5, and Erw101 sets the level.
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

        private void CheckFactorInteraction(DataView tempDV)
        //Update 2012 (Bug 6662,6668, 6673 and 6675)
        //Update the method to look at the order of the results based on the column values in the result returned
        {
            // Each row holds nine name/value conditions in column pairs 3–4 through 19–20, read by
            // position, followed by the ELOS, RIW, per diem and outlier per diem multipliers in
            // columns 21 to 24. Columns 0 to 2 are not read.
            if (tempDV.Count != 0)
            {
                int iVar1, iVar2, iVar3, iVar4, iVar5, iVar6, iVar7, iVar8, iVar9, iVar10, iVar11, iVar12, iVar13, iVar14, iVar15, iVar16, iVar17, iVar18, iVar19, iVar20, iVar21, iVar22;

                iVar1 = 3; iVar2 = 4; iVar3 = 5; iVar4 = 6; iVar5 = 7; iVar6 = 8; iVar7 = 9; iVar8 = 10; iVar9 = 11; iVar10 = 12; iVar11 = 13; iVar12 = 14; iVar13 = 15; iVar14 = 16; iVar15 = 17; iVar16 = 18; iVar17 = 19; iVar18 = 20; iVar19 = 21; iVar20 = 22; iVar21 = 23; iVar22 = 24;
                //Condition 1
                for (int iLoop = 0; iLoop < tempDV.Count; iLoop++)
                {
                    bool blnVar1 = false; bool blnVar2 = false; bool blnVar3 = false; bool blnVar4 = false; bool blnVar5 = false; bool blnVar6 = false; bool blnVar7 = false; bool blnVar8 = false; bool blnVar9 = false;

                    // A blank name matches anything, and that includes a DBNull column, which
                    // ToString turns into an empty string. A name not handled by
                    // CheckFactorInteractionVariables never matches.
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar1].ToString(), tempDV[iLoop][iVar2].ToString()))
                        blnVar1 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar3].ToString(), tempDV[iLoop][iVar4].ToString()))
                        blnVar2 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar5].ToString(), tempDV[iLoop][iVar6].ToString()))
                        blnVar3 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar7].ToString(), tempDV[iLoop][iVar8].ToString()))
                        blnVar4 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar9].ToString(), tempDV[iLoop][iVar10].ToString()))
                        blnVar5 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar11].ToString(), tempDV[iLoop][iVar12].ToString()))
                        blnVar6 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar13].ToString(), tempDV[iLoop][iVar14].ToString()))
                        blnVar7 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar15].ToString(), tempDV[iLoop][iVar16].ToString()))
                        blnVar8 = true;
                    if (CheckFactorInteractionVariables(tempDV[iLoop][iVar17].ToString(), tempDV[iLoop][iVar18].ToString()))
                        blnVar9 = true;

                    // Every row whose nine conditions all hold applies its multipliers, so several
                    // matching rows compound. For example, RIW multipliers of 1.1 and 1.2 scale
                    // the weight by 1.32.
                    if (blnVar1 && blnVar2 && blnVar3 && blnVar4 && blnVar5 && blnVar6 && blnVar7 && blnVar8 && blnVar9)
                    {
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[iLoop][iVar19].ToString());
                        RIW = RIW * Convert.ToDecimal(tempDV[iLoop][iVar20].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[iLoop][iVar21].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[iLoop][iVar22].ToString());
                    }
                }
            }
        }

        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            bool blnReturnResult = false;

            // Comparisons are exact, case-sensitive string matches against the current field
            // values, so table values must be written exactly as the case codes are.
            switch (VarName)
            {
                case "":
                    blnReturnResult = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue)
                        blnReturnResult = true;
                    break;
                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                // Matches the distinct category count from PreCalc as plain digits: a count of 2
                // matches "2" but not "02".
                case "FLAGGED_INTERV_TOTAL_CNT":
                    if (Total_falgged_intervention.ToString() == VarValue)
                        blnReturnResult = true;
                    break;
                case "INTERV_EVENT_CNT_CODE":
                    if (interv_Event_Cnt_Code == VarValue)
                        blnReturnResult = true;
                    break;
                case "MCC_CODE":
                    if (mcc_Code == VarValue)
                        blnReturnResult = true;
                    break;
                case "MCC_PARTITION_CODE":
                    if (mcc_Partition_Code == VarValue)
                        blnReturnResult = true;
                    break;
                //2016 codes
                case "FI_BIOPSY_FLAG":
                    if (cmgDataHolding.FI_BIOPSY_FLAG == VarValue)
                        blnReturnResult = true;
                    break;
                //2016 codes
                case "FI_ENDOSCOPY_FLAG":
                    if (cmgDataHolding.FI_ENDOSCOPY_FLAG == VarValue)
                        blnReturnResult = true;
                    break;




                // A name not listed here makes this condition, and so the whole row, fail.
                default:
                    blnReturnResult = false;
                    break;

            }
            return blnReturnResult;
        }
        private void Erw029()
        {
            // Set "1" applies when comorbidity is within "1234", there are 1 to 6 flagged
            // interventions and the event code is "2" or "3". The steps that follow test pairs of
            // these for sets "2" to "4", a flagged count of 2 to 6 for set "5", and an atypical
            // code for set "6". Each set is applied independently, so several can compound.
            if (("1234".Contains(comorbidity_Level)) && comorbidity_Level.Length > 0 && flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("23".Contains(interv_Event_Cnt_Code.ToString())) && interv_Event_Cnt_Code.ToString().Length > 0)
                Erw030();
            else
                Erw031();
        }

        private void Erw030()
        {
          

            // Fetches every interaction row of set "1" for the year. CheckFactorInteraction
            // applies only the rows that match the case, and Erw031 follows whether or not any
            // matched.
            DataView FactorInteractionELOSRIWDataView1 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "1");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView1);

            Erw031();
        }

        private void Erw031()
        {
            if (("1234".Contains(comorbidity_Level)) && comorbidity_Level.ToString().Length > 0 && ("23".Contains(interv_Event_Cnt_Code)) && (interv_Event_Cnt_Code.ToString().Length > 0))
                Erw032();
            else
                Erw033();
        }

        private void Erw032()
        {
            DataView FactorInteractionELOSRIWDataView2 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "2");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView2);

            Erw033();
        }

        private void Erw033()
        {
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("23".Contains(interv_Event_Cnt_Code)) && interv_Event_Cnt_Code.ToString().Length > 0)
                Erw034();
            else
                Erw035();
        }

        private void Erw034()
        {
            DataView FactorInteractionELOSRIWDataView3 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "3");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView3);

            Erw035();
        }

        private void Erw035()
        {
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("1234".Contains(comorbidity_Level)) && (comorbidity_Level.Length > 0))
                Erw036();
            else
                Erw037();
        }

        private void Erw036()
        {
            DataView FactorInteractionELOSRIWDataView4 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "4");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView4);

            Erw037();
        }

        private void Erw037()
        {
            if (flagged_Interv_Cnt_Code >= 2 && flagged_Interv_Cnt_Code <= 6)
                Erw038();
            else
                Erw039();
        }
        private void Erw038()
        {
            DataView FactorInteractionELOSRIWDataView5 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "5");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView5);

            Erw039();
        }
        private void Erw039()
        {
            // Typical cases skip set "6". At this point the only other codes are "01" to "07",
            // since the +10 step in Erw045 has not run yet.
            if (ip_RIW_ATypical_Code == "00")
                Erw041();
            else
                Erw040();
        }
        private void Erw040()
        {
            DataView FactorInteractionELOSRIWDataView6 = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "6");
            CheckFactorInteraction(FactorInteractionELOSRIWDataView6);

            Erw041();
        }

        private void Erw022()
        {
            // Comorbidity levels within "1234" pick up the comorbidity factor row; other levels go
            // straight to the flagged-intervention test.
            if ("1234".Contains(comorbidity_Level) && (comorbidity_Level.Length > 0))
                Erw023();
            else
                Erw024();
        }

        private void Erw023()
        {
            // The four multipliers scale the running ELOS, RIW, per diem and outlier per diem; for
            // example, a base ELOS of 5 with factor 1.2 becomes 6. A missing row ends the case
            // with return code "72".
            DataView ComorbidityELOSRIWDataView1 = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level);

            if ((ComorbidityELOSRIWDataView1.Count != 0))
            {
                decimal comorbidity_ELOS_FACTOR = Convert.ToDecimal(ComorbidityELOSRIWDataView1[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                decimal comorbidity_IP_RIW_FACTOR = Convert.ToDecimal(ComorbidityELOSRIWDataView1[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                decimal comorbidity_PD_FACTOR = Convert.ToDecimal(ComorbidityELOSRIWDataView1[0]["COMORBIDITY_PD_FACTOR"].ToString());
                decimal comorbidity_OPD_FACTOR = Convert.ToDecimal(ComorbidityELOSRIWDataView1[0]["COMORBIDITY_OPD_FACTOR"].ToString());

                elos_Days = elos_Days * comorbidity_ELOS_FACTOR;
                RIW = RIW * comorbidity_IP_RIW_FACTOR;
                perDiem = perDiem * comorbidity_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * comorbidity_OPD_FACTOR;

                Erw024();

            }
            else
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 999;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "99";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "72";
                Erw000();
            }
        }

        /// <summary>
        /// Gated on the raw flagged count of 1 to 6, while Erw025 loops over the distinct
        /// categories. For example, categories "A", "A", "B" give two lookups.
        /// </summary>
        private void Erw024()
        {
            //Update for IDR6 back to 2012
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6)
                Erw025();
            else
                Erw027();
        }

        private void Erw025()
        {
            // One lookup runs per distinct category. The first category with no row, which has
            // already marked the case "99" with return code "73", ends the calculation in Erw000.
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
        /// Returns true when the category has no row, after setting the failure values, and false
        /// after applying the row's four multipliers, so Erw025 stops at the first true. Two
        /// categories with ELOS factors 1.1 and 1.2 scale ELOS by 1.32.
        /// </summary>
        public bool Erw026(int index)
        {
            DataView FlaggedIntervELOSRIWDataView1 = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);

            if ((FlaggedIntervELOSRIWDataView1.Count != 0))
            {
                decimal flagged_Interv_ELOS_FACTOR = Convert.ToDecimal(FlaggedIntervELOSRIWDataView1[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                decimal flagged_Interv_IP_RIW_FACTOR = Convert.ToDecimal(FlaggedIntervELOSRIWDataView1[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                decimal flagged_Interv_PD_FACTOR = Convert.ToDecimal(FlaggedIntervELOSRIWDataView1[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                decimal flagged_Interv_OPD_FACTOR = Convert.ToDecimal(FlaggedIntervELOSRIWDataView1[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());


                elos_Days = elos_Days * flagged_Interv_ELOS_FACTOR;
                RIW = RIW * flagged_Interv_IP_RIW_FACTOR;
                perDiem = perDiem * flagged_Interv_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * flagged_Interv_OPD_FACTOR;

                return false;

            }
            else
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 999;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "99";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "73";
                return true;
            }
        }

        private void Erw027()
        {
            // Event codes within "23" pick up the event factor row. A missing row ends the case
            // with return code "74"; otherwise the interaction sets follow from Erw029.
            if ("23".Contains(interv_Event_Cnt_Code) && (interv_Event_Cnt_Code.ToString().Length > 0))
                Erw028();
            else
                Erw029();
        }
        private void Erw028()
        {
            DataView IntervEventELOSRIWDataView1 = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code);

            if ((IntervEventELOSRIWDataView1.Count != 0))
            {
                decimal interv_Event_ELOS_FACTOR = Convert.ToDecimal(IntervEventELOSRIWDataView1[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                decimal interv_Event_IP_RIW_FACTOR = Convert.ToDecimal(IntervEventELOSRIWDataView1[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                decimal interv_Event_PD_FACTOR = Convert.ToDecimal(IntervEventELOSRIWDataView1[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                decimal interv_Event_OPD_FACTOR = Convert.ToDecimal(IntervEventELOSRIWDataView1[0]["INTERV_EVENT_OPD_FACTOR"].ToString());

                elos_Days = elos_Days * interv_Event_ELOS_FACTOR;
                RIW = RIW * interv_Event_IP_RIW_FACTOR;
                perDiem = perDiem * interv_Event_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * interv_Event_OPD_FACTOR;
                Erw029();
            }
            else
            {
                elos_Days = decimal.Zero;
                ip_RI_PerDiem = 0.0000M;
                trim_Days = 999;
                ip_RIW = decimal.Zero;
                ip_RIW_ATypical_Code = "99";
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "74";
                Erw000();
            }
        }

        private void Erw041()
        {
            // ELOS is bounded between 1 and 20 times the base ELOS. With a base of 4, an adjusted
            // 100 gives a ratio of 25, which is cut to 20, so 80 days; an adjusted 3 is raised to
            // 4.
            decimal ELOS_Limit = elos_Days / base_ELOS;

            if (ELOS_Limit > 20)
                ELOS_Limit = 20;

            elos_Days = base_ELOS * ELOS_Limit;
            if (elos_Days < base_ELOS)
            {
                elos_Days = base_ELOS;
            }
            // Rounded to one decimal before trim is derived, so trim scales with the rounded ELOS.
            elos_Days = decimal.Round((decimal)elos_Days, 1);

            Erw042();
        }

        private void Erw042()
        {
            //Update 2012 (Bug 6636, 6658 and 6666)
            //Procedural Delivery difference - round up decimal factor
            trim_Days = (base_Trim * (elos_Days / base_ELOS));
            // Trim scales with the ELOS ratio: base trim 12, ELOS 6 and base ELOS 4 give 18. When
            // the division leaves a value just under a whole number, such as 17.9999999, adding
            // 0.1 lifts it to 18.0999999, so the floor below gives 18 rather than 17.
            if (trim_Days.ToString().Contains(".999999"))
                trim_Days = trim_Days + 0.1M;

            // Trim is never below the base trim, and is then truncated to whole days.
            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }
            trim_Days = Math.Floor(trim_Days);

                       

            Erw043();
        }
        private void Erw043()
        {
            // Trim is capped at 200 days here and ELOS at 100 in Erw044. Trim is derived before
            // the ELOS cap, so it reflects the uncapped ELOS.
            if (trim_Days > 200)
                trim_Days = 200;

            Erw044();
        }

        private void Erw044()
        {
            if (elos_Days > 100)
                elos_Days = 100;

            Erw045();
        }

        private void Erw045()
        {
            // A stay longer than trim adds 10 to the numeric code: "00" becomes "10" and "03"
            // becomes "13". The codes here are at most "07", so the result always has two digits.
            if (total_LOS_Days > trim_Days)
                ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);

            Erw046();
        }

        private void Erw046()
        {
            // Only typical stays within trim take the capped-ratio path. Codes "01" to "07" and
            // every +10 code go through the LOS group and atypical factor lookups.
            if (ip_RIW_ATypical_Code == "00")
            {
                Erw046A();
            }
            else
                Erw048();
        }

        private void Erw046A()  //IDR 10.9.9
        {
            // The weight is base_RIW times the RIW ratio capped at 35, but never below base_RIW
            // times the OOH factor. With base 1 and OOH factor 1.1, an RIW of 1.4 gives 1.4 and an
            // RIW of 0.9 gives 1.1. Pre-delivery cases add the days at the adjusted outlier per
            // diem, with base_RIW plus the days at the base outlier per diem as the floor.
            if (mcc_Code == "13" && mcc_Partition_Code == "D" && pre_Delivery_Days > 1)
            {
                // For example, base 1, RIW 1.2, 3 days, outlier per diem 0.2 and base outlier per
                // diem 0.15 give max(1.8, 1.45) = 1.8.
                ip_RIW = ROUND(Math.Max(base_RIW * Math.Min(RIW / base_RIW, 35) + pre_Delivery_Days * outlier_PerDiem, base_RIW + (pre_Delivery_Days) * base_Outlier_PerDiem), 4);
                pre_Delivery_Flag = "Y";
                Erw047();

            }
            else
            {
                //IDR 6
                ip_RIW = ROUND(Math.Max(base_RIW * Math.Min(RIW / base_RIW, 35), base_RIW * interv_OOH_IP_RIW_FACTOR), 4);
                Erw047();
            }

        }
        private void Erw047()
        {
            // Caps the weight at 99, reports the adjusted per diem, and derives the total factor
            // against base_RIW rounded to four places: 1.8 / 1.0 gives 1.8.
            if (ip_RIW > 99)
                ip_RIW = 99;
            ip_RI_PerDiem = perDiem;
            ip_RI_Total_Factor = ROUND(ip_RIW / decimal.Round(base_RIW, 4), 4);
            Erw054();
        }

        private void Erw048()
        {
            // Fetches the LOS group bounds for the partition and atypical code. A missing row
            // gives return code "75" but, unlike the earlier failures, keeps the computed ELOS,
            // trim and atypical code.
            DataView LosGROUPDataView = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);

            if ((LosGROUPDataView.Count != 0))
            {
              
                total_LOS_Days_Min = Convert.ToDecimal(LosGROUPDataView[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(LosGROUPDataView[0]["TOTAL_LOS_DAYS_MAX"].ToString());
                Erw049();
            }
            else
            {
                ip_RI_PerDiem = 0.0000M;
                ip_RIW = decimal.Zero;
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "75";
                Erw000();
            }
        }

        private void Erw049()
        {
            // Codes "01" to "07" group by the whole stay, while the +10 codes group by days beyond
            // trim: a 30-day stay with trim 18 and code "10" gives 12. Contains on the
            // tilde-joined list, together with the length check, accepts exactly these seven
            // codes.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
                los_Group = total_LOS_Days;
            else
                los_Group = total_LOS_Days - trim_Days;
            Erw050();
        }

        private void Erw050()
        {
            // Groups above the table maximum are clamped: with a maximum of 10, a group of 12
            // becomes 10.
            if (los_Group > total_LOS_Days_Max)
                los_Group = total_LOS_Days_Max;
            Erw051();

        }

        private void Erw051()
        {
            // The atypical row is matched on partition, comorbidity, flagged count, atypical code
            // and LOS group. It supplies the per diem and outlier per diem factors for Erw052; a
            // missing row gives return code "76".
            DataView ATypicalRIWDataView = cmgDataAccess.ATypical_RIW2008(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(), flagged_Interv_Cnt_Code.ToString(), ip_RIW_ATypical_Code, los_Group);

            if ((ATypicalRIWDataView.Count != 0))
            {
                atypical_PD_Factor = Convert.ToDecimal(ATypicalRIWDataView[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(ATypicalRIWDataView[0]["ATYPICAL_OPD_FACTOR"].ToString());
                Erw052();
            }
            else
            {
                ip_RI_PerDiem = 0.0000M;
                ip_RIW = decimal.Zero;
                ip_RI_Level = "8";
                ip_RI_Total_Factor = 0.000M;
                elos_RIW_RTC = "76";
                Erw000();
            }
        }

        private decimal ROUND(decimal value, int pos)
        {
            string strVal = value.ToString();
            string newVal;
            int startval = strVal.IndexOf(".");
            // decimal.Round sends midpoints to the even digit; the text checks below turn one such
            // case into rounding up.
            decimal newVal1 = decimal.Round(value, pos);
            try
            {
                // When the fifth decimal digit is 5 and the rounded value equals the first four
                // decimals, 0.0001 is added. So 1.23445 rounds to 1.2344, matches, and becomes
                // 1.2345, while 1.23455 already rounds to 1.2346 and is left alone. The test
                // always reads the fifth decimal, whatever pos is.
                if (startval > -1)
                {
                    if (strVal.Substring(startval + 5, 1) == "5")
                    {
                        newVal = newVal1.ToString();
                        if (newVal == strVal.Substring(0, startval + 5))
                        {
                            newVal1 = newVal1 + decimal.Parse("0.0001");
                        }
                    }
                }

            }
            catch
            {
                // A value with fewer than five decimal digits makes Substring throw; the catch
                // leaves the plain rounded value to be returned.
                startval = 0;
            }
            return newVal1;
        }

        //Update 2012 (Bug 6642)
        //Account for change in ip_perdiem as per the ANSI file specification
        private void Erw052()
        {
            // Codes "01" to "07" are paid per day. The per diem ratio, capped at 35, becomes the
            // total factor, and base per diem times that factor times the atypical factor,
            // multiplied by the stay, gives the weight. For example, base 0.2 and adjusted 0.3
            // give 1.5; with an atypical factor of 1.2 the per diem is 0.36, and a 5-day stay
            // gives 1.8.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
            {
                decimal ip_PD_Factor = perDiem / base_PerDiem;
                if (ip_PD_Factor > Convert.ToDecimal(35))
                    ip_PD_Factor = Convert.ToDecimal(35);
                ip_RI_Total_Factor = ROUND(ip_PD_Factor, 4);
                ip_RI_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                ip_RI_PerDiem = ROUND(ip_RI_PerDiem, 5);
                decimal tempip_RIW = ip_RI_PerDiem * total_LOS_Days;

                // The weight is capped at 99 here, as in Erw047.
                if (tempip_RIW > 99)
                    tempip_RIW = 99;
                ip_RIW = ROUND(tempip_RIW, 4);
                Erw054();
            }
            else
            {
                // Long stays add the days past the adjusted ELOS to RIW at the adjusted outlier
                // per diem, and a second, unadjusted weight is built from base values. RIW 1.5, 30
                // days, ELOS 8 and outlier per diem 0.1 give 3.7; base 1.0, base ELOS 6 and base
                // outlier per diem 0.08 give 2.92.
                fact_RIW = RIW + ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor);

                decimal non_Fact_RIW_TEMP = base_RIW + ((total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor);

                // The unadjusted weight is capped at 2000 and rounded before Erw102 uses it as a
                // bound. In the example, RIW 1.5 exceeds base 1.0, so 3.7, which lies between 2.92
                // and 102.2, is kept.
                if (non_Fact_RIW_TEMP > Convert.ToDecimal(2000))
                    non_Fact_RIW_TEMP = Convert.ToDecimal(2000);

                non_Fact_RIW = ROUND(non_Fact_RIW_TEMP, 4);

                Erw102();
            }
        }

        private void Erw053()
        {
            // Caps the weight at 2000 and expresses it as a multiple of the unadjusted weight: 3.7
            // / 2.92 rounds to 1.2671.
            if (ip_RIW > 2000)
                ip_RIW = 2000;
            ip_RI_Total_Factor = decimal.Round(ip_RIW, 4) / decimal.Round(non_Fact_RIW, 4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);

            // The quotient reduces to outlier per diem times the atypical factor. The guard avoids
            // division by zero when the stay equals the ELOS, and in that case ip_PerDiem keeps
            // its earlier value.
            if (total_LOS_Days - elos_Days != 0)
                ip_PerDiem = ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor) / (total_LOS_Days - elos_Days);

            ip_PerDiem = ROUND(ip_PerDiem, 4);
            Erw054();
        }

        private void Erw054()
        {
            // Looks up the level code for the total factor; a missing row gives level "8" and
            // return code "77".
            DataView IP_RI_LEVELDataView = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);

            if ((IP_RI_LEVELDataView.Count != 0))
            {
                ip_RI_Level = IP_RI_LEVELDataView[0]["IP_RI_LEVEL_CODE"].ToString();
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
            // A per-day code "01" to "07" with level "0" and no OOH interventions is raised to
            // level "1". Both branches end in Erw000.
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level == "0" && intervention_OOH_Count == 0)
            {
                ip_RI_Level = "1";
                Erw000();
            }
            else
                Erw000();
        }
        private void Erw_Percentil()
        {
            try
            {
                // The level from the chain selects the percentile row, so this runs only after
                // ip_RI_Level is final; the values are copied as text.
                DataView IP_RI_PERCENTILEDataView = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);

                if ((IP_RI_PERCENTILEDataView.Count != 0))
                {
                    AverageAcuteLOS = IP_RI_PERCENTILEDataView[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = IP_RI_PERCENTILEDataView[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = IP_RI_PERCENTILEDataView[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = IP_RI_PERCENTILEDataView[0]["CMGFiftiethPercent"].ToString();
                }
            }
            catch
            {
            }
        }

        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }


        /// <summary>
        /// Accepts only text that int.Parse takes, so "3.5", null and values beyond the int range
        /// all give false.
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

        #endregion
        #region Property
        /// <summary>
        /// The properties in this region pass values straight through to their p-prefixed backing
        /// fields, with no checks.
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

        /// <summary>
        /// Running ELOS: it starts at the base value, is multiplied by each factor, is bounded in
        /// Erw041 and Erw044, and is rounded again in Erw000.
        /// </summary>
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

        private decimal RIW
        {
            get
            {
                return pRIW;
            }
            set
            {
                pRIW = value;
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

        private string CalRIWDollar()
        {
            string ReturnVal = "0";
            decimal RIW_Value = 0;
            decimal RIW_Dollar_Value;
            // A non-numeric institution number returns "0" without any lookup. Otherwise Is30
            // chooses the cost source: the CostPerRiw column from SearchHospital or the KeyValue
            // column from SearchHospital_30.
            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!cmgDataHolding.Is30)
                {
                    DataView dvhospitalsearch = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (dvhospitalsearch.Count > 0)
                    {
                        try
                        {
                            RIW_Value = Convert.ToDecimal(dvhospitalsearch[0]["CostPerRiw"].ToString());
                        }
                        catch (Exception)
                        {
                            // An unparsable cost leaves the rate at 0, and so does a missing row,
                            // so the result becomes zero.
                            RIW_Value = 0;
                        }
                    }
                }
                else
                {
                    DataView dvhospitalsearch1 = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (dvhospitalsearch1.Count > 0)
                    {
                        try
                        {
                            RIW_Value = Convert.ToDecimal(dvhospitalsearch1[0]["KeyValue"].ToString());
                        }
                        catch (Exception)
                        {
                            RIW_Value = 0;
                        }
                    }
                }
                // Rate times weight, rounded to two places: 5000 × 1.2345 gives 6172.50.
                RIW_Dollar_Value = decimal.Round((RIW_Value * ip_RIW), 2);
                ReturnVal = RIW_Dollar_Value.ToString();

            }
            return ReturnVal;
        }
        #endregion


    }
}
