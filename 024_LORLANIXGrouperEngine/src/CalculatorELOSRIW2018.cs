/*
 * Computes the expected length of stay (ELOS), trim days, resource intensity weight (RIW), per
 * diem and intensity level for one inpatient case held in GlobalDataHolding, using factor rows
 * fetched through MainDataAccess. The constructor does all the work: it copies the inputs into
 * fields, collects the flagged intervention categories, works out pre-delivery days, then runs the
 * UC62255 pipeline. The steps share running decimal fields (elos_Days, ip_RIW, perDiem,
 * outlier_PerDiem, trim_Days), which each step multiplies by a looked-up factor, and the IsExit
 * flag, which any step sets to skip the rest. Erw000 then runs in every case to round and format
 * the results back into the holding object. ROUND is the rounding helper used throughout.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Holds one case's working state in fields, so an instance serves a single calculation and is
    /// finished as soon as its constructor returns.
    /// </summary>
    internal class CalculatorELOSRIW2018
    {
        #region Variable declaration
        /// <summary>
        /// Supplies every lookup table row; each lookup is read only from its first row.
        /// </summary>
        private MainDataAccess cmgDataAccess;
        /// <summary>
        /// Source of the case inputs and target of every output written by Erw000.
        /// </summary>
        private GlobalDataHolding cmgDataHolding;
        /// <summary>
        /// Starts at "1"; later steps overwrite it with "8" on failure, a looked-up level code, or
        /// "0"/"1" in UC62263.
        /// </summary>
        string ip_RI_Level = "1";
        /// <summary>
        /// Ratio of the final RIW to its base, set on each successful path and used by UC62276 as
        /// the key for the level lookup.
        /// </summary>
        decimal ip_RI_Total_Factor;
        /// <summary>
        /// Backing fields for the private properties declared near the end of the class; the steps
        /// read and write them through those properties.
        /// </summary>
        decimal pip_RIW;
        decimal fact_RIW;
        decimal pRIW;
        decimal pbase_RIW;
        decimal pelos_Days;
        decimal ptrim_Days;
        /// <summary>
        /// Differs from flagged_interv_Category_Code only in the case of one letter: PreCalc fills
        /// this one with the distinct codes, while the other holds the caller's array.
        /// </summary>
        string[] flagged_Interv_Category_Code = new string[20];
        string ip_RIW_ATypical_Code = "";
        string elos_RIW_RETURN_CODE;
        decimal pbase_ELOS;
        decimal pbase_Trim;
        decimal base_PerDiem;
        decimal base_Outlier_PerDiem;
        decimal perDiem;
        decimal outlier_PerDiem;
        decimal ip_PerDiem;
        int total_LOS_Days;
        int intervention_OOH_Count;
        string methodology_Year;
        string cmg_Age_Category_Code;
        string cmg_Code;
        string mcc_Code;
        string mcc_Partition_Code;
        string interv_Event_Cnt_Code;
        string comorbidity_Level;
        /// <summary>
        /// Number parsed from the holding object; values 1 to 7 select the flagged intervention
        /// factors and interaction blocks, and 0 or 8 count as no flagged intervention in UC62255.
        /// </summary>
        int FLAGGED_INTERV_STATUS_CODE;
        int Total_falgged_intervention;
        /// <summary>
        /// Replaced in InitilizeCalculation by the holding object's array, so the 20-element array
        /// created here is not the one that gets read.
        /// </summary>
        string[] flagged_interv_Category_Code = new string[20];
        decimal total_LOS_Days_Min;
        decimal total_LOS_Days_Max;
        decimal plos_Group;
        decimal non_Fact_RIW;
        decimal atypical_Outlier_Perdiem_Factor;
        decimal atypical_PD_Factor;
        string AverageAcuteLOS;
        string Acute_LOS_10th_Percentile;
        string Acute_LOS_25th_Percentile;
        string Acute_LOS_50th_Percentile;
        /// <summary>
        /// Stays 1 when there are no out-of-hospital interventions; UC62272 and UC62273 also use it
        /// as the lowest allowed RIW multiple of base_RIW.
        /// </summary>
        decimal interv_OOH_IP_RIW_FACTOR;
        string pre_Delivery_Flag;
        decimal interv_OOH_ELOS_FACTOR;
        /// <summary>
        /// Set to "3", "4" or "5" by the UC62268 helpers just before UC62269 and UC62270 read it.
        /// </summary>
        string block_Num;
        /// <summary>
        /// Filled by UC62269 with the current values of the block's three variables, then passed to
        /// the interaction lookup in UC62270.
        /// </summary>
        string value1, value2, value3;
        string variable1, variable2, variable3;
        /// <summary>
        /// Largest number of days from admission to a matching delivery intervention, capped at
        /// 200.
        /// </summary>
        int pre_Delivery_Days = 0;
        /// <summary>
        /// The RIW the case would get as a typical case; for atypical cases it is kept apart from
        /// the final ip_RIW and written out as InpatientTypicalRIW.
        /// </summary>
        decimal TYPICAL_IP_RIW = 0;
        /// <summary>
        /// Once true, UC62255 and UC62264 skip every later step; only Erw000 still runs.
        /// </summary>
        bool IsExit = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs the whole calculation, so on return dh1 already holds the results.
        /// </summary>
        public CalculatorELOSRIW2018(MainDataAccess da1, GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;

            // Needs both fields above, since every step reads cmgDataHolding or calls
            // cmgDataAccess.
            InitilizeCalculation();
        }
        #endregion


        #region Call Methods
        /// <summary>
        /// Loads the inputs into fields, then runs the three stages in order; PreCalc depends on
        /// the status code and category array being loaded first.
        /// </summary>
        private void InitilizeCalculation()
        {
            // A length of stay that does not parse leaves 0 here; the validation in UC62256
            // reports it.
            int.TryParse(cmgDataHolding.LengthOfStay, out total_LOS_Days);
            // Convert.ToInt32 turns a null count into 0 and throws on text that is not a whole
            // number.
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(cmgDataHolding.FlaggedIntervStatusCode);
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;


            // Must follow the loads above because it reads FLAGGED_INTERV_STATUS_CODE and
            // flagged_interv_Category_Code.
            PreCalc();

            CalculatePreDeliveryDays();

            // Runs the RIW pipeline, which ends by writing the outputs.
            UC62255();
        }

        #region RIW Methods
        /// <summary>
        /// Runs the steps in a fixed order: validate, set the atypical code, load base values,
        /// handle code "08", apply out-of-hospital factors, then either the typical short path or
        /// the factor path, cap trim and ELOS, compute the final RIW, and look up the level. Each
        /// step after the first runs only while IsExit is false.
        /// </summary>
        private void UC62255()
        {
            UC62256();
            if (!IsExit)
                UC62258();
            if (!IsExit)
                UC62259();
            if (!IsExit)
                UC62261();
            if (!IsExit)
                UC62262();
            if (!IsExit)
            {
                // string.Contains with a length check accepts the single values "0" or "8" (or the
                // pair "08") for comorbidity and status, and "1" or "8" for the event count. When
                // all three fall in these groups no extra factors apply, so the typical short path
                // is tried; otherwise factors are applied.
                if (("08".Contains(comorbidity_Level) && (comorbidity_Level.Length > 0))
                                && ("08".Contains(FLAGGED_INTERV_STATUS_CODE.ToString())
                                    && (FLAGGED_INTERV_STATUS_CODE.ToString().Length > 0))
                                    && (("18".Contains(interv_Event_Cnt_Code.ToString())) && ((interv_Event_Cnt_Code.ToString().Length > 0))))
                {
                    // Only ends the pipeline for a "00" case within trim days; otherwise it
                    // changes nothing and the later steps continue.
                    UC62263();
                }
                else
                {
                    UC62264();
                }
            }
            if (!IsExit)
                UC62271();
            if (!IsExit)
                UC62272();

            if (!IsExit)
                UC62276();

            // Called even after an early exit, so every path writes a complete set of outputs.
            Erw000();
        }
        #endregion

        /// <summary>
        /// Sets pre_Delivery_Days only when the first diagnosis code marks a delivery case;
        /// otherwise it stays 0.
        /// </summary>
        private void CalculatePreDeliveryDays()
        {
            int i;
            bool pre_Del_Flag = false;

            // A first diagnosis starting with "Z37" marks the case.
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                if (cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 3).ToString() == "Z37")
                {
                    pre_Del_Flag = true;
                }
            }

            // Reads as written: either a code starting with "O" whose sixth character is "1", or
            // any code whose sixth character is "2", marks the case.
            if (cmgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if (((cmgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O") && (cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1")) || (cmgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2"))
                {
                    pre_Del_Flag = true;
                }
            }
            if (pre_Del_Flag)
            {
                pre_Delivery_Days = 0;
                // Checks all 20 intervention slots and keeps the largest day gap, so the latest
                // matching intervention wins.
                for (i = 0; i < 20; i++)
                {
                    // A slot counts only when its first five characters are one of the listed 5MD
                    // codes.
                    if (!string.IsNullOrEmpty(cmgDataHolding.GetinterventionCodes[i])
                        && (cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD50"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD51"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD52"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD53"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD54"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD55"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD56"
                            || cmgDataHolding.GetinterventionCodes[i].Substring(0, 5) == "5MD60") && cmgDataHolding.GetinterventionCodes[i].ToString().Length > 0)
                    {
                        TimeSpan ts;

                        string Interv_Date = cmgDataHolding.GetInterventionDate[i];
                        // An intervention without its own date takes the nearest earlier slot's
                        // date; when none of the earlier slots has one, the intervention is
                        // skipped.
                        if (string.IsNullOrEmpty(Interv_Date))
                        {
                            for (int j = i - 1; j >= 0; j--)
                            {
                                Interv_Date = cmgDataHolding.GetInterventionDate[j];
                                if (!string.IsNullOrEmpty(Interv_Date))
                                {
                                    break;
                                }
                            }

                        }
                        if (!string.IsNullOrEmpty(Interv_Date))
                        {
                            // Whole days from admission to the intervention: admitted on day 0, an
                            // intervention on day 3 gives 3.
                            ts = Convert.ToDateTime(Interv_Date) - Convert.ToDateTime(cmgDataHolding.AdmitDate);
                            if (pre_Delivery_Days < ts.Days)
                            {
                                pre_Delivery_Days = ts.Days;
                            }
                            pre_Del_Flag = true;
                        }
                    }
                }
            }
            // The 200-day cap applies however large the date gap is.
            if (pre_Delivery_Days > 200)
            {
                pre_Delivery_Days = 200;
            }
        }

        /// <summary>
        /// When the status code is above 0, copies each non-empty category code from the caller's
        /// array into flagged_Interv_Category_Code, skipping codes already copied, and sets
        /// Total_falgged_intervention to the number copied.
        /// </summary>
        private void PreCalc()
        {
            string flagged_Interv_Category_Code_Line;
            int ctr = 0;

            if (FLAGGED_INTERV_STATUS_CODE > 0)
            {
                for (int k = 0; k < 20; k++)
                {
                    flagged_Interv_Category_Code_Line = flagged_interv_Category_Code[k];
                    if (!string.IsNullOrEmpty(flagged_Interv_Category_Code_Line))
                    {
                        for (int i = 0; i < 20; i++)
                        {
                            // Blanks the candidate when it already appears among the stored codes,
                            // so duplicates are copied once.
                            if (flagged_Interv_Category_Code[i] == flagged_Interv_Category_Code_Line)
                                flagged_Interv_Category_Code_Line = null;
                        }
                        if (flagged_Interv_Category_Code_Line != null)
                        {
                            flagged_Interv_Category_Code[ctr] = flagged_Interv_Category_Code_Line;
                            ctr += 1;
                        }
                    }
                }
            }
            // Stays 0 when the status code is 0 or every slot is empty.
            Total_falgged_intervention = ctr;
            for (int i = 0; i < (ctr - 1); i++)
            {
                flagged_Interv_Category_Code_Line = flagged_interv_Category_Code[i];
                for (int j = (i + 1); j < ctr; j++)
                {
                    if (flagged_Interv_Category_Code[j].CompareTo(flagged_Interv_Category_Code_Line) > 0)
                    {
                        flagged_interv_Category_Code[i] = flagged_interv_Category_Code[j];
                        flagged_interv_Category_Code[j] = flagged_Interv_Category_Code_Line;
                        flagged_Interv_Category_Code_Line = flagged_interv_Category_Code[i];
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the grouping inputs with values from Test_Data for the case UID, both in the
        /// fields and in the holding object, when a row is found.
        /// </summary>
        private void TestCalculation()
        {
            string uid;
            string QueryString;

            QueryString = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            uid = cmgDataHolding.UID;

            DataView dv = cmgDataAccess.Test_Data(uid, QueryString);

            if (dv.Count > 0)
            {
                cmg_Age_Category_Code = dv[0]["CMGAgeCat"].ToString();
                comorbidity_Level = dv[0]["comorbidity"].ToString();
                interv_Event_Cnt_Code = dv[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.IntervEventCntCode = dv[0]["IntervEventCountCode"].ToString();
                cmgDataHolding.FlaggedIntervCountCode = dv[0]["FlaggedIntervCountCode"].ToString();
                // The flagged status field is taken from the flagged count column of the test row.
                FLAGGED_INTERV_STATUS_CODE = Convert.ToInt16(dv[0]["FlaggedIntervCountCode"].ToString());

            }
        }

        /// <summary>
        /// Rounds and formats the results into the holding object; on early-exit paths it writes
        /// the zero or marker values that the exit step set.
        /// </summary>
        private void Erw000()
        {
            // ELOS uses Decimal.Round (midpoint to even) while the RIW uses ROUND; the RIW is kept
            // to 8 places here and shown to 4 below.
            elos_Days = Decimal.Round(elos_Days, 1);
            ip_RIW = ROUND(ip_RIW, 8);

            // Zero-padded to five characters: 4.5 becomes "004.5".
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_PerDiem);
            // Three digits: a trim of 12 becomes "012", and the markers 997, 998 and 999 pass
            // through unchanged.
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            // Four decimals padded to nine characters: 1.2346 becomes "0001.2346".
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.InpatientTypicalRIW = ROUND(TYPICAL_IP_RIW, 4).ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RETURN_CODE;
            // Uses ip_RIW as rounded to 8 places above.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();

            // Erw_Percentil catches its own errors, so these four assignments always run; with no
            // percentile row they write null.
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
        /// Stops the pipeline for cases no weight is computed for: institution type "A", entry code
        /// "S" or discharge disposition "08" give trim 998 and code "98"; a length of stay that is
        /// not an integer, or is below 0 or above 99999, gives trim 997 and code "97".
        /// </summary>
        private void UC62256()
        {
            if (cmgDataHolding.InstType == "A")
            {
                UC62257();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;

            }
            else
            if (cmgDataHolding.EntryCode == "S")
            {
                UC62257();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else if (cmgDataHolding.DischargeDisp == "08")
            {
                UC62257();
                trim_Days = 998;
                ip_RIW_ATypical_Code = "98";
                IsExit = true;
            }
            else
            {
                // Starting at -1 makes a non-numeric length of stay fail the range test below.
                int lvarLOS = -1;
                if (IsNumeric(cmgDataHolding.LengthOfStay))
                {
                    lvarLOS = Convert.ToInt32(cmgDataHolding.LengthOfStay);
                }
                if (lvarLOS < 0 || lvarLOS > 99999)
                {
                    UC62257();
                    trim_Days = 997;
                    ip_RIW_ATypical_Code = "97";
                    IsExit = true;
                }
            }
        }

        /// <summary>
        /// Zeroes every output and sets level "8" and return code "00"; the caller sets the trim
        /// days and the atypical code.
        /// </summary>
        private void UC62257()
        {
            elos_Days = 0.0M;
            ip_PerDiem = 0.0M;
            ip_RIW = 0.0M;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0.0M;
            elos_RIW_RETURN_CODE = "00";
            TYPICAL_IP_RIW = 0.0M;
        }

        /// <summary>
        /// Picks the atypical code from CMG and discharge data; when no rule matches the code stays
        /// "00", the typical case.
        /// </summary>
        private void UC62258()
        {
            //set the calculated atypical case to zero
            ip_RIW_ATypical_Code = "00";

            elos_RIW_RETURN_CODE = "00";

            int cmgvalue;
            // A CMG value that is not an integer counts as 0 and so never takes the "08" branch.
            if (!(int.TryParse(cmgDataHolding.CMGValue, out cmgvalue)))
                cmgvalue = 0;

            // Checked first, so a CMG above 992 gets "08" regardless of any transfer or
            // disposition.
            if (cmgvalue > 992)
            {
                ip_RIW_ATypical_Code = "08";
            }

            else if (cmgDataHolding.TransferFrom == "1")
            {
                // A transfer in comes before a transfer out, so a case with both gets a code from
                // UC275751 and never "02".
                UC275751();
            }

            else if (cmgDataHolding.TransferTo == "1")
            {
                ip_RIW_ATypical_Code = "02";
            }
            else if (cmgDataHolding.DischargeDisp.Length == 2 && "61,62,65,66,67".IndexOf(cmgDataHolding.DischargeDisp) >= 0)
            {
                // Requiring two characters keeps an empty disposition from matching, since IndexOf
                // of an empty string is 0; "61" or "66" match, "60" does not.
                ip_RIW_ATypical_Code = "03";
            }

            else if (cmgDataHolding.DischargeDisp.Length == 2 && "72,73,74".IndexOf(cmgDataHolding.DischargeDisp) >= 0)
            {
                ip_RIW_ATypical_Code = "04";
            }
        }

        /// <summary>
        /// Codes for a case transferred in: "05" when also transferred out, "06" or "07" by the
        /// disposition group, otherwise "01".
        /// </summary>
        private void UC275751()
        {
            if (cmgDataHolding.TransferTo == "1")
            {
                ip_RIW_ATypical_Code = "05";
            }
            else if (cmgDataHolding.DischargeDisp.Length == 2 && "61,62,65,66,67".IndexOf(cmgDataHolding.DischargeDisp) >= 0)
            {
                ip_RIW_ATypical_Code = "06";
            }

            else if (cmgDataHolding.DischargeDisp.Length == 2 && "72,73,74".IndexOf(cmgDataHolding.DischargeDisp) >= 0)
            {
                ip_RIW_ATypical_Code = "07";
            }
            else
            {
                ip_RIW_ATypical_Code = "01";
            }
        }

        /// <summary>
        /// Loads the base ELOS, trim, RIW, per diem and outlier per diem for the year, CMG and age
        /// category, and seeds the running values that later factors multiply.
        /// </summary>
        private void UC62259()
        {
            // Only the first row is read when several match.
            using (DataView dvBaseElosRiw = cmgDataAccess.Base_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code))
            {
                if (dvBaseElosRiw.Count != 0)
                {
                    base_ELOS = Convert.ToDecimal(dvBaseElosRiw[0]["BASE_ELOS_DAYS"].ToString());
                    elos_Days = base_ELOS;
                    base_Trim = Convert.ToDecimal(dvBaseElosRiw[0]["BASE_TRIM_DAYS"].ToString());
                    base_RIW = Convert.ToDecimal(dvBaseElosRiw[0]["BASE_IP_RIW"].ToString());
                    base_PerDiem = Convert.ToDecimal(dvBaseElosRiw[0]["BASE_PD"].ToString());
                    base_Outlier_PerDiem = Convert.ToDecimal(dvBaseElosRiw[0]["BASE_OPD"].ToString());

                    ip_RIW = base_RIW;
                    perDiem = base_PerDiem;
                    outlier_PerDiem = base_Outlier_PerDiem;
                }
                else
                {
                    // With no base row, return code "70" is set and UC62260 ends the pipeline.
                    elos_RIW_RETURN_CODE = "70";
                    UC62260();
                }
            }
        }

        /// <summary>
        /// Zeroes the outputs, marks trim 999 and code "99" with level "8", and ends the pipeline;
        /// the caller sets the return code first.
        /// </summary>
        private void UC62260()
        {
            //    Setting elos to zero
            elos_Days = 0.0M;
            ip_PerDiem = 0.0M;
            trim_Days = 999;
            //  setting ip_RIW to zero
            ip_RIW = 0.0M;
                           //setting ip_RIW_ATC to 99
            ip_RIW_ATypical_Code = "99";
            //setting IP_RI_Level to 8
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0.0M;
            TYPICAL_IP_RIW = 0.0M;
            IsExit = true;
        }

        /// <summary>
        /// Ends the calculation for code "08" cases with base values only: ELOS and trim are the
        /// base figures, and the RIW is per diem times days when the stay is shorter than ELOS,
        /// otherwise the base RIW.
        /// </summary>
        private void UC62261()
        {
            //atypical case code 8
            if (ip_RIW_ATypical_Code == "08")
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_PerDiem = base_PerDiem;
                if (total_LOS_Days < elos_Days)
                {
                    // With base ELOS 5.0, per diem 0.2 and a 3-day stay the RIW is 0.6000; a 7-day
                    // stay gets the base RIW instead.
                    ip_RIW = ROUND(ip_PerDiem * (decimal)total_LOS_Days, 4);
                }
                else
                {
                    ip_RIW = ROUND(base_RIW, 4);
                }
                ip_RI_Total_Factor = 1.0M;
                ip_RI_Level = "1";
                ip_PerDiem = ROUND(ip_PerDiem, 4);
                TYPICAL_IP_RIW = ip_RIW;
                // The exit skips UC62271, so trim days here are not floored or capped.
                IsExit = true;
            }
        }

        /// <summary>
        /// With no out-of-hospital interventions the factors are 1 and trim stays at the base;
        /// otherwise the factor row scales the running values.
        /// </summary>
        private void UC62262()
        {
            if (intervention_OOH_Count == 0)
            {
                interv_OOH_IP_RIW_FACTOR = 1.0M;
                interv_OOH_ELOS_FACTOR = 1.0M;
                trim_Days = base_Trim;
            }
            else
            {
                UC62262_1a();
            }
        }

        private void UC62262_1a()
        {
            // Keyed by year, CMG, age category and the case's out-of-hospital category.
            using (DataView dvIntervOohRiw = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, cmgDataHolding.OOHCategory))
            {
                if (dvIntervOohRiw.Count != 0)
                {
                    interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(dvIntervOohRiw[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                    decimal interv_OOH_PD_FACTOR = Convert.ToDecimal(dvIntervOohRiw[0]["INTERV_OOH_PD_FACTOR"].ToString());
                    decimal interv_OOH_OPD_FACTOR = Convert.ToDecimal(dvIntervOohRiw[0]["INTERV_OOH_OPD_FACTOR"].ToString());
                    interv_OOH_ELOS_FACTOR = Convert.ToDecimal(dvIntervOohRiw[0]["INTERV_OOH_ELOS_FACTOR"].ToString());
                    // ELOS is scaled from its running value, while trim is scaled from base_Trim.
                    elos_Days = elos_Days * interv_OOH_ELOS_FACTOR;
                    trim_Days = base_Trim * interv_OOH_ELOS_FACTOR;
                    ip_RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
                    perDiem = perDiem * interv_OOH_PD_FACTOR;
                    outlier_PerDiem = outlier_PerDiem * interv_OOH_OPD_FACTOR;
                }
                else
                {
                    // A missing factor row sets return code "71" and stops the pipeline.
                    elos_RIW_RETURN_CODE = "71";
                    UC62260();
                    IsExit = true;
                }
            }
        }

        /// <summary>
        /// Short path for a typical case within trim: rounds the running values and sets the level
        /// without the outlier or level lookups. For other cases it does nothing and the pipeline
        /// carries on.
        /// </summary>
        private void UC62263()
        {
            if (ip_RIW_ATypical_Code == "00")
                if (total_LOS_Days <= trim_Days)
                {
                    ip_PerDiem = ROUND(perDiem, 4);
                    elos_Days = ROUND(elos_Days, 1);
                    //truncate the decimal places from trim_days
                    trim_Days = Decimal.Truncate(trim_Days);
                    ip_RIW = ROUND(ip_RIW, 4);
                    TYPICAL_IP_RIW = ip_RIW;

                    if (intervention_OOH_Count == 0)
                    {
                        ip_RI_Total_Factor = 1;
                        ip_RI_Level = "1";
                    }
                    else
                    {
                        // With out-of-hospital interventions the level follows the ratio of RIW to
                        // base: a base of 1.0000 scaled by a factor 0.8 gives 0.8 and level "0".
                        ip_RI_Total_Factor = ROUND(ip_RIW, 4) / ROUND(base_RIW, 4);
                        if (ip_RI_Total_Factor >= 1)
                        {
                            ip_RI_Level = "1";
                        }
                        else
                        {
                            ip_RI_Level = "0";
                        }
                    }
                    // Ends the pipeline only inside the within-trim branch.
                    IsExit = true;
                }
        }

        /// <summary>
        /// Applies the comorbidity, flagged intervention and event count factors in that order,
        /// then any interaction factors, stopping as soon as one lookup fails.
        /// </summary>
        private void UC62264()
        {

            UC62265();
            if (!IsExit)
                UC62266();
            if (!IsExit)
                UC62267();
            if (!IsExit)
                UC62268();
        }


        /// <summary>
        /// Applies comorbidity factors only for levels in "1234"; the factors multiply what is
        /// already there, so base ELOS 4.0 with comorbidity 1.5 and flagged 1.2 ends at 7.2.
        /// </summary>
        private void UC62265()
        {
            if (("1234".Contains(comorbidity_Level) && (comorbidity_Level.Length > 0)))
            {
                using (DataView dvComorbidityElosRiw = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, comorbidity_Level))
                {
                    if (dvComorbidityElosRiw.Count != 0)
                    {
                        decimal comorbidity_ELOS_FACTOR = Convert.ToDecimal(dvComorbidityElosRiw[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                        decimal comorbidity_IP_RIW_FACTOR = Convert.ToDecimal(dvComorbidityElosRiw[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                        decimal comorbidity_PD_FACTOR = Convert.ToDecimal(dvComorbidityElosRiw[0]["COMORBIDITY_PD_FACTOR"].ToString());
                        decimal comorbidity_OPD_FACTOR = Convert.ToDecimal(dvComorbidityElosRiw[0]["COMORBIDITY_OPD_FACTOR"].ToString());
                        elos_Days = elos_Days * comorbidity_ELOS_FACTOR;
                        ip_RIW = ip_RIW * comorbidity_IP_RIW_FACTOR;
                        perDiem = perDiem * comorbidity_PD_FACTOR;
                        outlier_PerDiem = outlier_PerDiem * comorbidity_OPD_FACTOR;
                    }
                    else
                    {
                        // A missing row gives return code "72" and stops the pipeline.
                        elos_RIW_RETURN_CODE = "72";
                        UC62260();
                    }
                }
            }
        }

        /// <summary>
        /// Applies flagged intervention factors for status codes 1 to 7; a missing row gives code
        /// "73" and stops the pipeline.
        /// </summary>
        private void UC62266()
        {
            if ((FLAGGED_INTERV_STATUS_CODE >= 1) && (FLAGGED_INTERV_STATUS_CODE <= 7))
            {
                using (DataView dvFlaggedIntervElosRiw = cmgDataAccess.Flagged_Interv_ELOS_RIW_2015(methodology_Year,
                    cmg_Code, cmg_Age_Category_Code, FLAGGED_INTERV_STATUS_CODE.ToString()))
                {
                    if (dvFlaggedIntervElosRiw.Count != 0)
                    {
                        decimal flagged_Interv_ELOS_FACTOR = Convert.ToDecimal(dvFlaggedIntervElosRiw[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                        decimal flagged_Interv_IP_RIW_FACTOR = Convert.ToDecimal(dvFlaggedIntervElosRiw[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                        decimal flagged_Interv_PD_FACTOR = Convert.ToDecimal(dvFlaggedIntervElosRiw[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                        decimal flagged_Interv_OPD_FACTOR = Convert.ToDecimal(dvFlaggedIntervElosRiw[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());
                        elos_Days = elos_Days * flagged_Interv_ELOS_FACTOR;
                        ip_RIW = ip_RIW * flagged_Interv_IP_RIW_FACTOR;
                        perDiem = perDiem * flagged_Interv_PD_FACTOR;
                        outlier_PerDiem = outlier_PerDiem * flagged_Interv_OPD_FACTOR;
                    }
                    else
                    {
                        elos_RIW_RETURN_CODE = "73";
                        UC62260();
                    }
                }
            }

        }

        /// <summary>
        /// Applies event count factors for codes "2" or "3"; a missing row gives code "74" and
        /// stops the pipeline.
        /// </summary>
        private void UC62267()
        {
            if ("23".Contains(interv_Event_Cnt_Code) && (interv_Event_Cnt_Code.ToString().Length > 0))
            {
                using (DataView dvIntervEventElosRiw = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code, cmg_Age_Category_Code, interv_Event_Cnt_Code))
                {
                    if (dvIntervEventElosRiw.Count != 0)
                    {
                        decimal interv_Event_ELOS_FACTOR = Convert.ToDecimal(dvIntervEventElosRiw[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                        decimal interv_Event_IP_RIW_FACTOR = Convert.ToDecimal(dvIntervEventElosRiw[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                        decimal interv_Event_PD_FACTOR = Convert.ToDecimal(dvIntervEventElosRiw[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                        decimal interv_Event_OPD_FACTOR = Convert.ToDecimal(dvIntervEventElosRiw[0]["INTERV_EVENT_OPD_FACTOR"].ToString());
                        elos_Days = elos_Days * interv_Event_ELOS_FACTOR;
                        ip_RIW = ip_RIW * interv_Event_IP_RIW_FACTOR;
                        perDiem = perDiem * interv_Event_PD_FACTOR;
                        outlier_PerDiem = outlier_PerDiem * interv_Event_OPD_FACTOR;
                    }
                    else
                    {
                        elos_RIW_RETURN_CODE = "74";
                        UC62260();
                    }
                }
            }
        }

        /// <summary>
        /// Each pair of factor groups that both applied gets its own interaction block: 3 for
        /// flagged plus event, 4 for flagged plus comorbidity, 5 for event plus comorbidity. All
        /// three can apply, each multiplying the running values again.
        /// </summary>
        private void UC62268()
        {
            if (((FLAGGED_INTERV_STATUS_CODE > 0) && (FLAGGED_INTERV_STATUS_CODE < 8)) && (("23".Contains(interv_Event_Cnt_Code.ToString()) && (interv_Event_Cnt_Code.ToString().Length > 0))))
            {
                UC62268_1a();
            }

            if (((FLAGGED_INTERV_STATUS_CODE > 0) && (FLAGGED_INTERV_STATUS_CODE < 8)) && (("1234".Contains(comorbidity_Level) && (comorbidity_Level.Length > 0))))
            {
                UC62268_2a();
            }

            if (("23".Contains(interv_Event_Cnt_Code.ToString()) && (interv_Event_Cnt_Code.ToString().Length > 0)) && ("1234".Contains(comorbidity_Level) && (comorbidity_Level.Length > 0)))
            {
                UC62268_3a();
            }
        }

        /// <summary>
        /// Sets the block number that both UC62269 and UC62270 read, so it must come first.
        /// </summary>
        private void UC62268_1a()
        {
            block_Num = "3";
            UC62269();
            UC62270();
        }


        private void UC62268_2a()
        {
            block_Num = "4";
            UC62269();
            UC62270();
        }

        private void UC62268_3a()
        {
            block_Num = "5";
            UC62269();
            UC62270();
        }

        /// <summary>
        /// Reads the block's three variable names and stores each one's current value in value1 to
        /// value3; a name not matched below gives "ZZZ". A missing block row gives code "78" and
        /// stops the pipeline.
        /// </summary>
        private void UC62269()
        {
            string variable, value;
            string variable1, variable2, variable3;
            using (DataView dvInteractionVars = cmgDataAccess.IP_FACTOR_INTERACTION_BLOCK(methodology_Year, block_Num))
            {
                if (dvInteractionVars.Count == 0)
                {
                    elos_RIW_RETURN_CODE = "78";
                    UC62260();
                    IsExit = true;
                }
                else
                {
                    variable1 = dvInteractionVars[0]["variable1"].ToString();
                    variable2 = dvInteractionVars[0]["variable2"].ToString();
                    variable3 = dvInteractionVars[0]["variable3"].ToString();

                    for (int j = 0; j < 3; j++)
                    {
                        switch (j)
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
                                // int.Parse drops leading zeros, so "02" becomes "2"; text that is
                                // not a number throws here.
                                value = (int.Parse(interv_Event_Cnt_Code)).ToString();
                                break;
                            case "COMORBIDITY_LEVEL_CODE":
                                value = (int.Parse(comorbidity_Level)).ToString();
                                break;

                            // For a block listing the flagged status and the event count with an
                            // empty third name, the values are "3", "2" and "ZZZ".
                            default:
                                value = "ZZZ";
                                break;
                        }

                        switch (j)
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
        }

        /// <summary>
        /// Multiplies the running values by the interaction factors when a row matches and sets
        /// return code "79"; with no row nothing changes and the pipeline goes on.
        /// </summary>
        private void UC62270()
        {
            using (DataView dvInteractionElosAndRiw = cmgDataAccess.Factor_Interaction_ELOS_RIW_2011(methodology_Year, block_Num, cmg_Code, value1, value2, value3))
            {
                if (dvInteractionElosAndRiw.Count > 0)
                {
                    elos_RIW_RETURN_CODE = "79";
                    elos_Days = elos_Days * decimal.Parse(dvInteractionElosAndRiw[0]["interaction_elos_factor"].ToString());
                    ip_RIW = ip_RIW * decimal.Parse(dvInteractionElosAndRiw[0]["interaction_ip_riw_factor"].ToString());
                    perDiem = perDiem * decimal.Parse(dvInteractionElosAndRiw[0]["interaction_pd_factor"].ToString());
                    outlier_PerDiem = outlier_PerDiem * decimal.Parse(dvInteractionElosAndRiw[0]["interaction_opd_factor"].ToString());
                }
            }

        }

        /// <summary>
        /// Derives trim days from how far ELOS grew over its base, caps trim and ELOS, and moves
        /// the atypical code up by 10 when the stay exceeds trim.
        /// </summary>
        private void UC62271()
        {
            // Base trim 12 with base ELOS 4 and running ELOS 6 gives 18.
            trim_Days = base_Trim * (elos_Days / base_ELOS);
            // Division can leave a value such as 17.9999999; adding 0.1 lets the floor below give
            // 18 rather than 17.
            if (trim_Days.ToString().Contains(".999999")) trim_Days = trim_Days + 0.1M;
            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }
            // Trim is raised to the base first and then floored, and never exceeds 200.
            trim_Days = Math.Floor(trim_Days);
            if (trim_Days > 200)
                trim_Days = 200;

            //'ELOS validation, maximum cap of 20
            //if greater than 100 changed to 100

            if (elos_Days > 100) elos_Days = 100;
            // Base ELOS 3 with running ELOS 75 gives a factor of 25, cut to 20, so ELOS becomes
            // 60.
            decimal ELOS_Factor = elos_Days / base_ELOS;
            if (ELOS_Factor > 20) ELOS_Factor = 20;
            // The ELOS never drops below the base.
            elos_Days = base_ELOS * ELOS_Factor;
            if (elos_Days < base_ELOS)
            {
                elos_Days = base_ELOS;
            }
            elos_Days = ROUND(elos_Days, 1);

            // "00" becomes "10" and "01" to "07" become "11" to "17", the outlier codes that
            // UC62273 sends to UC62275.
            if (total_LOS_Days > trim_Days)
                ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
        }

        /// <summary>
        /// Typical cases still coded "00" (within trim) get their final RIW here; every other code
        /// goes through UC62273.
        /// </summary>
        private void UC62272()
        {
            if (ip_RIW_ATypical_Code == "00")
            {
                // The RIW is kept between the out-of-hospital factor and 35 times base: base 1.2
                // with a running 50 gives a ratio of 41.67, cut to 35, so 42.0000.
                ip_RIW = ROUND(Math.Max(base_RIW * Math.Min((ip_RIW / base_RIW), 35), (base_RIW * interv_OOH_IP_RIW_FACTOR)), 4);
                if (ip_RIW > 99)
                    ip_RIW = 99;
                ip_PerDiem = ROUND(perDiem, 4);
                // The total factor is taken against the base RIW rounded to four places.
                ip_RI_Total_Factor = ROUND(ip_RIW / ROUND(base_RIW, 4), 4);
                TYPICAL_IP_RIW = ip_RIW;
            }
            else
            {
                UC62273();
            }
        }

        /// <summary>
        /// Records the typical RIW, then looks up the day group and the atypical factors by MCC
        /// partition and code and computes the atypical RIW. A missing group row gives code "75", a
        /// missing factor row "76", and either stops the pipeline.
        /// </summary>
        private void UC62273()
        {
            // Same bounds as the typical case in UC62272, so it can be compared with the final
            // atypical RIW.
            TYPICAL_IP_RIW = ROUND(Math.Max(base_RIW * Math.Min((ip_RIW / base_RIW), 35), (base_RIW * interv_OOH_IP_RIW_FACTOR)), 4);
            if (TYPICAL_IP_RIW > 99)
            {
                TYPICAL_IP_RIW = 99;
            }
            using (DataView dvLosGrouper = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code))
            {
                if (dvLosGrouper.Count != 0)
                {
                    total_LOS_Days_Min = Convert.ToDecimal(dvLosGrouper[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                    total_LOS_Days_Max = Convert.ToDecimal(dvLosGrouper[0]["TOTAL_LOS_DAYS_MAX"].ToString());

                    // For codes "01" to "07" the day group is the whole stay; for outlier codes it
                    // is the days past trim: a 30-day stay with trim 18 gives 12.
                    if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && (ip_RIW_ATypical_Code.Length == 2))
                        plos_Group = (decimal)total_LOS_Days;
                    else
                        plos_Group = (decimal)total_LOS_Days - trim_Days;

                    // Only the upper bound of the day group is applied.
                    if (plos_Group > total_LOS_Days_Max)
                        plos_Group = total_LOS_Days_Max;


                    using (DataView dvAtypicalRiw = cmgDataAccess.ATypical_RIW2015(methodology_Year, mcc_Partition_Code, comorbidity_Level.ToString(),
                        FLAGGED_INTERV_STATUS_CODE.ToString(), ip_RIW_ATypical_Code, plos_Group))
                    {
                        if (dvAtypicalRiw.Count != 0)
                        {
                            atypical_PD_Factor = Convert.ToDecimal(dvAtypicalRiw[0]["ATYPICAL_PD_FACTOR"].ToString());
                            atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(dvAtypicalRiw[0]["ATYPICAL_OPD_FACTOR"].ToString());
                            UC62273_17();
                        }
                        else
                        {
                            elos_RIW_RETURN_CODE = "76";
                            UC62274();
                        }
                    }
                }
                else
                {
                    elos_RIW_RETURN_CODE = "75";
                    UC62274();
                }
            }
        }

        /// <summary>
        /// Codes "01" to "07" get a per-diem-based RIW here; the outlier codes go to UC62275.
        /// </summary>
        private void UC62273_17()
        {
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && (ip_RIW_ATypical_Code.Length == 2))
            {
                // The per diem growth from factors, capped at 35, becomes the total factor.
                decimal pd_fact = perDiem / base_PerDiem;
                if (pd_fact > 35)
                    pd_fact = 35;
                ip_RI_Total_Factor = ROUND(pd_fact, 10);
                // Base per diem 0.25 grown to 0.3 gives a factor of 1.2; an atypical factor of 0.9
                // then gives a per diem of 0.27.
                ip_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                // A 5-day stay at 0.27 gives 1.35, capped at 99, stored as RIW 1.3500.
                decimal rem_per_Diem = ip_PerDiem * (decimal)total_LOS_Days;
                if (rem_per_Diem > 99)
                    rem_per_Diem = 99;

                ip_RIW = ROUND(rem_per_Diem, 4);

                ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);
                ip_PerDiem = ROUND(ip_PerDiem, 4);
            }
            else
            {
                UC62275();
            }
        }

        /// <summary>
        /// Zeroes the RIW outputs, sets level "8" and ends the pipeline, leaving ELOS and trim days
        /// as they were.
        /// </summary>
        private void UC62274()
        {
            ip_PerDiem = 0.0M;
            ip_RI_Level = "8";
            ip_RI_Total_Factor = 0.0M;
            ip_RIW = 0.0M;
            TYPICAL_IP_RIW = 0.0M;
            IsExit = true;
        }

        /// <summary>
        /// Outlier RIW: the running RIW plus the days beyond ELOS paid at the outlier per diem,
        /// compared with the same sum built from base values.
        /// </summary>
        private void UC62275()
        {
            // RIW 1.5, 30 days against ELOS 10, outlier per diem 0.1 and factor 1 give 3.5.
            fact_RIW = ip_RIW + (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
            // Base RIW 1.2, base ELOS 8 and base outlier per diem 0.09 give 3.18, capped at 2000.
            decimal a = base_RIW + (total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
            if (a > 2000)
                a = 2000;
            non_Fact_RIW = ROUND(a, 4);

            // When factors did not raise the RIW above base, the factored sum is used as it is;
            // otherwise it is held between the base sum and 35 times it, so 3.5 stays 3.5.
            if (ip_RIW <= base_RIW)
            {
                ip_RIW = ROUND(fact_RIW, 4);
            }
            else
            {
                decimal riw_value = fact_RIW;

                if (riw_value < non_Fact_RIW) riw_value = non_Fact_RIW;
                if (riw_value > (non_Fact_RIW * 35)) riw_value = non_Fact_RIW * 35;

                ip_RIW = ROUND(riw_value, 4);
            }
            if (ip_RIW > 2000)
                ip_RIW = 2000;

            // 3.5 against 3.18 gives a total factor of 1.1006.
            ip_RI_Total_Factor = ROUND(ip_RIW, 4) / ROUND(non_Fact_RIW, 4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);

            // The day counts cancel, leaving outlier per diem times the atypical factor; when the
            // stay equals ELOS the per diem keeps whatever value it held.
            if (total_LOS_Days - elos_Days != 0)
                ip_PerDiem = ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor / (total_LOS_Days - elos_Days));
            ip_PerDiem = ROUND(ip_PerDiem, 4);

        }

        /// <summary>
        /// Looks up the level code for the total factor; a missing row gives level "8" and return
        /// code "77" but does not stop anything, since this is the last step.
        /// </summary>
        private void UC62276()
        {
            using (DataView dvIpRiLevel = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor))
            {
                if (dvIpRiLevel.Count != 0)
                {
                    ip_RI_Level = dvIpRiLevel[0]["IP_RI_LEVEL_CODE"].ToString();
                    // For codes "01" to "07" with no out-of-hospital interventions, level "0" is
                    // raised to "1".
                    if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RI_Level == "0" && intervention_OOH_Count == 0)
                    {
                        ip_RI_Level = "1";
                    }
                }
                else
                {
                    ip_RI_Level = "8";
                    elos_RIW_RETURN_CODE = "77";
                }
            }
        }

        /// <summary>
        /// Loads the average stay and percentile figures for the CMG and final level; when no row
        /// is found or the lookup throws, the fields keep their previous values.
        /// </summary>
        private void Erw_Percentil()
        {
            try
            {
                using (DataView dvPercentile = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level))
                {
                    if (dvPercentile.Count != 0)
                    {
                        AverageAcuteLOS = dvPercentile[0]["AverageAcuteLOS"].ToString();
                        Acute_LOS_10th_Percentile = dvPercentile[0]["CMGTenthPercent"].ToString();
                        Acute_LOS_25th_Percentile = dvPercentile[0]["CMGTwentyFifthPercent"].ToString();
                        Acute_LOS_50th_Percentile = dvPercentile[0]["CMGFiftiethPercent"].ToString();
                    }
                }
            }
            catch
            {
            }
        }

        #region Error Handling

        /// <summary>
        /// Stores the message on the holding object.
        /// </summary>
        private void CalculationError(string CalcError)
        {
            cmgDataHolding.CalculationError = CalcError;
        }

        /// <summary>
        /// True only when int.Parse accepts the text, so null, empty, decimal text such as "12.5"
        /// or values out of int range give false; leading or trailing spaces and a sign are
        /// accepted.
        /// </summary>
        private bool IsNumeric(string s)
        {
            try
            {
                int i = int.Parse(s);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #endregion

        #region Property procedures

        /// <summary>
        /// These properties only read and write the p-prefixed backing fields, with no checks or
        /// rounding.
        /// </summary>
        decimal base_Trim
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
        decimal trim_Days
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

        decimal base_ELOS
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

        decimal elos_Days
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
        decimal ip_RIW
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

        decimal base_RIW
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

        /// <summary>
        /// Wraps plos_Group, which UC62273 sets directly.
        /// </summary>
        decimal los_Group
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
        #endregion

        #region RIW_Dollar Method
        /// <summary>
        /// Multiplies the cost per RIW by the final RIW and rounds to cents: 5000 times 1.2346
        /// gives "6173.00". An empty or unparsable cost gives "0.00".
        /// </summary>
        string CalRIWDollar()
        {
            string RIWDollar = "0";
            decimal CostPerRIW;

            CostPerRIW = 0.0M;
            if (!(string.IsNullOrEmpty(cmgDataHolding.CostPerRIW)))
            {
                try
                {
                    // TryParse already sets the cost to 0 on failure.
                    decimal.TryParse(cmgDataHolding.CostPerRIW, out CostPerRIW);
                }
                catch (Exception)
                {
                    CostPerRIW = 0.0M;
                }
            }
            // Decimal.Round rounds a midpoint to the even cent.
            RIWDollar = Decimal.Round((CostPerRIW) * ip_RIW, 2).ToString();

            return RIWDollar;
        }
        #endregion

        /// <summary>
        /// Rounds half away from the even digit for positive values: Decimal.Round would take
        /// 2.12345 to 2.1234, and this adds 0.0001 to give 2.1235. Values that are not exact
        /// midpoints keep the Decimal.Round result.
        /// </summary>
        decimal ROUND(decimal value, int pos)
        {
            string str;
            int indx;
            string rstr;
            string sOve;

            str = value.ToString();

            // When the value's text has no ".", such as a whole number, the Decimal.Round result
            // is returned as it is.
            indx = str.IndexOf(".");
            decimal rrs = Decimal.Round(value, pos); ;

            try
            {
                if (!(indx <= -1))
                {
                    // A tie is taken to be a "5" in the first dropped position; with 2.123451
                    // Decimal.Round already rounds up, so the comparison below fails and nothing
                    // is added.
                    if ((str.Length > (indx + 1 + pos))
                        && ((str.Substring((indx + 1 + pos), 1)) == "5"))
                    {
                        rstr = rrs.ToString();

                        // Equal strings mean Decimal.Round rounded down to the even digit, so one
                        // unit in the last kept place is added.
                        if (rstr == str.Substring(0, (indx + pos + 1)))
                        {
                            // Builds one unit in the last kept place: for pos 4 the text is
                            // "0.0001".
                            sOve = "0.00000000000000000".Substring(0, (pos + 1)) + "1";
                            rrs += decimal.Parse(sOve);
                        }
                    }

                }
            }
            catch
            {
                indx = 0;
            }
            return rrs;
        }
    }
}
