/*
 * Computes, for one inpatient case, an expected length of stay (ELOS), a trim point, a resource
 * intensity weight with its per diem and level, and a dollar value, and writes them back to the
 * shared GlobalDataHolding object. The constructor does all the work. It copies the case fields
 * and removes duplicate flagged categories, then enters a chain of Erw steps in which each step
 * tests one condition and calls the next. Base values from MainDataAccess are multiplied by
 * successive factor lookups, then bounded and priced by a typical, per-diem or outlier formula. An
 * excluded case or an empty lookup sets fixed codes and jumps to Erw000, which formats and stores
 * the outputs.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// An instance runs its whole calculation in the constructor and keeps every intermediate value
    /// in fields, so each object serves one case.
    /// </summary>
    internal class CalculatorELOSRIW2008
    {
        /// <summary>
        /// Source of every lookup table used below. Each lookup returns a DataView and only its
        /// first row is read, except in CheckFactorInteraction, which walks every row.
        /// </summary>
        private DataAccess.MainDataAccess cmgDataAccess; 
        /// <summary>
        /// Holds the case input and receives the results: Erw000 and CalRIWDollar write the outputs
        /// back into it, and TestCalculation can overwrite some of its inputs.
        /// </summary>
        private Interface.GlobalDataHolding cmgDataHolding; 
        /// <summary>
        /// Ratio of the final weight to its reference value (base_RIW, non_Fact_RIW or a per-diem
        /// ratio, depending on the path). Erw054 maps it to ip_RI_Level, and excluded and error
        /// paths set it to 0.
        /// </summary>
        private decimal ip_RI_Total_Factor;
        /// <summary>
        /// Level code written out. "8" marks an excluded case or a failed lookup, "1" and "0" are
        /// also set directly, and other values come from the IP_RI_Level table.
        /// </summary>
        private string ip_RI_Level;
        /// <summary>
        /// Backing fields for the private properties near the end of the class. Those properties
        /// add no logic, so the field and its property always hold the same value.
        /// </summary>
        private decimal pip_RIW;
        /// <summary>
        /// Outlier weight built in Erw052 from the adjusted RIW and the adjusted outlier per diem.
        /// Erw102 keeps it or clamps it against non_Fact_RIW.
        /// </summary>
        private decimal fact_RIW;
        /// <summary>
        /// Behind RIW: the working weight, seeded with base_RIW in Erw014 and multiplied by each
        /// factor row found. ip_RIW receives the value that is finally output.
        /// </summary>
        private decimal pRIW;
        private decimal pbase_RIW;
        /// <summary>
        /// Behind elos_Days: seeded with the base ELOS, scaled by the same factors as RIW, then
        /// bounded in Erw041 and Erw044.
        /// </summary>
        private decimal pelos_Days;
        /// <summary>
        /// Per diem written out. It is assigned in Erw047 and in the per-diem branch of Erw052;
        /// excluded and lookup-failure paths set it to 0.
        /// </summary>
        private decimal ip_RI_PerDiem;
        /// <summary>
        /// Behind trim_Days: the day count past which a stay counts as an outlier, or 997, 998 or
        /// 999 on invalid, excluded or unmatched cases.
        /// </summary>
        private decimal ptrim_Days;
        /// <summary>
        /// Case type: "00" typical, "01" to "07" transfer and discharge types chosen in Erw005 to
        /// Erw013, "08" for a CMG above 989, plus 10 added in Erw045 when the stay passes trim;
        /// "97", "98" and "99" mark invalid, excluded or unmatched cases.
        /// </summary>
        private string ip_RIW_ATypical_Code;
        /// <summary>
        /// Return code written out. It is "00" when every lookup on the path found a row; otherwise
        /// 70 to 77 tells which lookup came back empty.
        /// </summary>
        private string elos_RIW_RTC;
        private decimal pbase_ELOS;
        private decimal pbase_Trim;
        /// <summary>
        /// Unadjusted per diems from the base table. They are kept apart from perDiem and
        /// outlier_PerDiem because Erw052 divides by base_PerDiem and builds non_Fact_RIW from
        /// base_Outlier_PerDiem.
        /// </summary>
        private decimal base_PerDiem;
        private decimal base_Outlier_PerDiem;
        /// <summary>
        /// Working per diems, multiplied by the same factor rows as RIW and elos_Days.
        /// </summary>
        private decimal perDiem;
        private decimal outlier_PerDiem;                
        /// <summary>
        /// Per diem derived inside the calculation (Erw015, Erw020, Erw053) and used by Erw016. It
        /// is separate from ip_RI_PerDiem, which is the value Erw000 writes out.
        /// </summary>
        private decimal ip_PerDiem;        
        /// <summary>
        /// Stay in days, or -1 when the text could not be read as a 16-bit number.
        /// </summary>
        private int total_LOS_Days;      
        /// <summary>
        /// Out-of-hospital intervention count. Zero skips the OOH lookup and fixes its weight
        /// factor at 1.
        /// </summary>
        private int intervention_OOH_Count;       
        private string methodology_Year;  
        private string cmg_Age_Category_Code;  
        private string cmg_Code;  
        private string mcc_Code; 
        private string mcc_Partition_Code;
        /// <summary>
        /// Event count code, compared as text: Erw019 treats "1", "8" or "18" as no adjustment, and
        /// the event steps act on "2", "3" or "23".
        /// </summary>
        private string interv_Event_Cnt_Code;
        /// <summary>
        /// Comorbidity level as text: "0", "8" or "08" means no adjustment in Erw019, and
        /// substrings of "1234" select a comorbidity factor row.
        /// </summary>
        private string comorbidity_Level;
        /// <summary>
        /// Flagged intervention count code. 0 or 8 means no adjustment, 1 to 6 apply flagged
        /// factors, and 2 to 6 also apply interaction type "5".
        /// </summary>
        private int flagged_Interv_Cnt_Code;
        /// <summary>
        /// Distinct non-empty flagged categories, filled by PreCalc in first-seen order; only the
        /// first Total_falgged_intervention slots hold values.
        /// </summary>
        private string[] flagged_Interv_Category_Code = new string[20];
        /// <summary>
        /// Number of distinct categories found by PreCalc. It bounds the loop in Erw025 and is what
        /// FLAGGED_INTERV_TOTAL_CNT conditions compare against.
        /// </summary>
        private int Total_falgged_intervention;
        /// <summary>
        /// Raw category array taken from the holding object. The array created here is replaced in
        /// InitilizeCalculation, and PreCalc reads its first 20 entries.
        /// </summary>
        private string[] flagged_interv_Category_Code = new string[20];
        /// <summary>
        /// Day range of the LOS group row loaded in Erw048; Erw050 caps los_Group at the maximum.
        /// </summary>
        private decimal total_LOS_Days_Min;
        private decimal total_LOS_Days_Max;
        /// <summary>
        /// Behind los_Group: the day count sent to the atypical table. It is either the whole stay
        /// or the days beyond trim.
        /// </summary>
        private decimal plos_Group;
        /// <summary>
        /// Outlier weight built from base values only, without case factors. Erw102 uses it as the
        /// floor for fact_RIW and 35 times it as the ceiling, and Erw053 divides by it.
        /// </summary>
        private decimal non_Fact_RIW;
        /// <summary>
        /// Multipliers from the atypical table that Erw052 applies to the outlier per diem and to
        /// the per diem.
        /// </summary>
        private decimal atypical_Outlier_Perdiem_Factor;
        private decimal atypical_PD_Factor;
        /// <summary>
        /// CMG length-of-stay statistics copied as text by Erw_Percentil. They stay null when that
        /// lookup finds no row or fails.
        /// </summary>
        private string AverageAcuteLOS;
        private string Acute_LOS_10th_Percentile;
        private string Acute_LOS_25th_Percentile;
        private string Acute_LOS_50th_Percentile;
        /// <summary>
        /// OOH weight factor, 1 when there are no OOH interventions. Erw046 also uses it to set the
        /// lowest weight allowed for a typical case.
        /// </summary>
        private decimal interv_OOH_IP_RIW_FACTOR;
        private decimal COMORBIDITY_LEVEL_CODE;
        private decimal FLAGGED_INTERV_CNT_CODE;

        /// <summary>
        /// Runs the full calculation, so dh1 must already hold the case when the object is created,
        /// and holds the results once the constructor returns.
        /// </summary>
        public CalculatorELOSRIW2008(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            // Must come after both assignments, because it reads the holding object and the chain
            // it starts issues lookups.
            InitilizeCalculation();
        }
        /// <summary>
        /// Copies the case fields into working fields, builds the distinct flagged-category list,
        /// then starts the Erw chain. PreCalc must run before Erw001 because Erw025 and
        /// CheckFactorInteraction read its result.
        /// </summary>
        private void InitilizeCalculation()
        {      
            // A non-numeric length of stay, or one outside the Int16 range, is held here as -1,
            // so that Erw004 tags the case with code 97.
            short losDays;
            total_LOS_Days = Int16.TryParse(cmgDataHolding.LengthOfStay, out losDays) ? losDays : -1;
            // Convert.ToInt32 turns a null count into 0, which Erw017 treats as no out-of-hospital
            // interventions.
            intervention_OOH_Count = Convert.ToInt32(cmgDataHolding.OOHCount);
            methodology_Year = cmgDataHolding.GrouperYear;            
            cmg_Age_Category_Code = cmgDataHolding.AgeCategoryCode;
            cmg_Code = cmgDataHolding.CMGValue;
            mcc_Code = cmgDataHolding.MCCValue;
            mcc_Partition_Code = cmgDataHolding.MCCPartitionCode;
            interv_Event_Cnt_Code = cmgDataHolding.IntervEventCntCode;     
            comorbidity_Level = cmgDataHolding.Comorbidity_Level;
            // A null code converts to 0, which fails every "1 to 6" test and so skips all
            // flagged-intervention steps.
            flagged_Interv_Cnt_Code = Convert.ToInt16 (cmgDataHolding.FlaggedIntervCountCode);
            flagged_interv_Category_Code = cmgDataHolding.FlaggedInterventionCategoryCode;
            PreCalc();
            Erw001();
        }
        
        /// <summary>
        /// Each non-empty source entry goes into the next free slot of the distinct list unless an
        /// equal value is already there. Example: a source of {"A","B","A",null,...} gives
        /// {"A","B"} and a count of 2. When the count code is 0 or less, nothing is copied and the
        /// count is 0.
        /// </summary>
        private void PreCalc()
        {                     
            string cmp; 
            
            int r_num = 0;
            if (flagged_Interv_Cnt_Code > 0)
            {
                for (int i = 0; i < 20; i++)
                {
                    cmp = flagged_interv_Category_Code[i];

                    // Null and empty entries are passed over without using a slot.
                    if (String.IsNullOrEmpty(cmp))
                    { }
                    else
                    {
                        // Scans all 20 destination slots. Unfilled slots are null, so they cannot
                        // equal a non-empty cmp.
                        for (int l = 0; l < 20; l++)
                        {
                            // Setting cmp to null marks a duplicate. The remaining comparisons in
                            // this scan are then against null and only set it to null again.
                            if (flagged_Interv_Category_Code[l] == cmp)
                                cmp = null;
                        }

                        if (cmp != null)
                        {
                            flagged_Interv_Category_Code[r_num] = cmp;
                            r_num++;
                        }
                    }
                }
            }

            Total_falgged_intervention = r_num;
        }
        
        /// <summary>
        /// Reloads the age category, comorbidity, event count and flagged count for the case UID
        /// from the Test_Data table. It updates both the working fields and the holding object, and
        /// changes nothing when no row comes back.
        /// </summary>
        private void TestCalculation()
        {

            string _valueParam;
            string _fieldsParam;

            _fieldsParam = "Comorbidity, CMGAgeCat, FlaggedIntervCountCode, IntervEventCountCode";
            _valueParam = cmgDataHolding.UID;
            DataView tempDV =  cmgDataAccess.Test_Data(_valueParam, _fieldsParam);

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
        /// Final step of each path. It rounds ELOS to one decimal and the weight to four, formats
        /// the outputs as fixed-width text, prices the weight and adds the CMG percentile figures.
        /// </summary>
        private void Erw000()
        {
            
            elos_Days = decimal.Round(elos_Days, 1);
            ip_RIW = ROUND(ip_RIW, 4);
                                                
            // Zero-padded to five characters: 7.3 becomes "007.3", and the excluded-case 0 becomes
            // "000.0".
            cmgDataHolding.ELOS = elos_Days.ToString("0.0").PadLeft(5, '0').ToString();
            cmgDataHolding.IP_RI_PerDiem = Convert.ToDouble(ip_RI_PerDiem);
            // Trim is already whole after Erw042; 14 becomes "014", and the error values 997 to
            // 999 keep three digits.
            cmgDataHolding.TRIM = trim_Days.ToString("0").PadLeft(3, '0').ToString();
            // Four decimals padded to nine characters, so 1.2345 becomes "0001.2345".
            cmgDataHolding.RIWValue = ip_RIW.ToString("0.0000").PadLeft(9, '0').ToString();
            cmgDataHolding.IP_RIW_ATypical_Code = ip_RIW_ATypical_Code;
            cmgDataHolding.IP_RI_Level = ip_RI_Level;
            cmgDataHolding.IP_RI_Total_Factor = Convert.ToDouble(ip_RI_Total_Factor);
            cmgDataHolding.ELOS_RIW_RTC = elos_RIW_RTC;
            // Must follow the rounding above, because CalRIWDollar multiplies by the current
            // ip_RIW.
            cmgDataHolding.RIWDollarValue = CalRIWDollar();

            // Percentile failures are swallowed, so they cannot undo or block the outputs already
            // written.
            try
            {
                Erw_Percentil();
                cmgDataHolding.CMG_AverageAcuteLOS = AverageAcuteLOS;
                cmgDataHolding.CMG_10th_Percentile = Acute_LOS_10th_Percentile;
                cmgDataHolding.CMG_25th_Percentile = Acute_LOS_25th_Percentile;
                cmgDataHolding.CMG_50th_Percentile = Acute_LOS_50th_Percentile;
            }
            catch
            { }
             
        }
        /// <summary>
        /// The level is "1" only when the OOH-adjusted weight equals the base weight exactly; any
        /// other ratio, such as 1.2, gives "0".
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
        /// Picks the outlier weight. When the case factors left RIW at or below base_RIW, fact_RIW
        /// is used as it is; otherwise it is held between non_Fact_RIW and 35 times non_Fact_RIW.
        /// Example: a fact_RIW of 3.5 with a non_Fact_RIW of 2.76 stays 3.5, and a fact_RIW of 2.0
        /// would rise to 2.76.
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
                decimal newip_RIW = fact_RIW;
                if (newip_RIW < non_Fact_RIW) newip_RIW = non_Fact_RIW;
                if (newip_RIW > non_Fact_RIW * 35) newip_RIW = non_Fact_RIW * 35;
                ip_RIW = ROUND(newip_RIW,4);
                Erw053();
            }
        }
        /// <summary>
        /// First of three exclusion tests. Each exclusion sets the same values (code 98, trim 998,
        /// level 8, RTC 00) and skips every lookup.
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
                Erw002();          

        }
        /// <summary>
        /// Second exclusion test, on the entry code.
        /// </summary>
        private void Erw002()
        {
            //ELOSRIW108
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
                Erw003();

        }
        /// <summary>
        /// Third exclusion test, on the discharge disposition.
        /// </summary>
        private void Erw003()
        {
            //ELOSRIW109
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
                Erw004();

        }
        /// <summary>
        /// Rejects a stay that does not parse as Int32, or that parsed to a negative value or to -1
        /// in InitilizeCalculation, with code 97 and trim 997.
        /// </summary>
        private void Erw004()
        {
            //ELOSRIW111
            if (!(IsNumeric(cmgDataHolding.LengthOfStay)) || total_LOS_Days < 0)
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
                // Starting codes for a valid case. The transfer steps may replace the type, and
                // Erw045 adds 10 to it.
                ip_RIW_ATypical_Code = "00";
                elos_RIW_RTC = "00";
                Erw005();
            }

        }
        /// <summary>
        /// A CMG above 989 takes the short "08" route through Erw015 and Erw016. A non-numeric CMG
        /// counts as 0 and goes on to the transfer tests.
        /// </summary>
        private void Erw005()
        {
            //ELOSRIW112
            int temp_MCC;

            if (!int.TryParse(cmgDataHolding.CMGValue, out temp_MCC))
                temp_MCC = 0;

            if (temp_MCC > 989)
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
        /// Splits on transfer-in. With transfer-in the type is "05" when the case also transfers
        /// out, else "06" or "07" by disposition, else "01". Without transfer-in it is "02", "03"
        /// or "04", or the "00" from Erw004 stays.
        /// </summary>
        private void Erw006()
        {
            //ELOSRIW113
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
            //ELOSRIW114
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
            //ELOSRIW115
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
            //ELOSRIW116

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
            //ELOSRIW118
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
            //ELOSRIW119
            if (cmgDataHolding.DischargeDisp =="06")
            {
                ip_RIW_ATypical_Code = "03";
                Erw014();
            }
            else
            {
                Erw013();
            }


        }
        /// <summary>
        /// Both branches go to Erw014. When the disposition is not "07", the type keeps the "00"
        /// set in Erw004.
        /// </summary>
        private void Erw013()
        {
            //ELOSRIW120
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
        /// Loads the base values for the year, CMG and age category and seeds the working values.
        /// With no row, the case ends with code 99, trim 999 and RTC 70.
        /// </summary>
        private void Erw014()
        {
                       
           
            DataView asof_BASE_ELOS_RIWDv = cmgDataAccess.Base_ELOS_RIW (methodology_Year, cmg_Code, 
                        cmg_Age_Category_Code);
            if (asof_BASE_ELOS_RIWDv.Count != 0)
            {
                base_ELOS  = Convert.ToDecimal(asof_BASE_ELOS_RIWDv[0]["BASE_ELOS_DAYS"].ToString());
                base_Trim = Convert.ToDecimal(asof_BASE_ELOS_RIWDv[0]["BASE_TRIM_DAYS"].ToString());
                base_RIW = Convert.ToDecimal(asof_BASE_ELOS_RIWDv[0]["BASE_IP_RIW"].ToString());
                base_PerDiem = Convert.ToDecimal(asof_BASE_ELOS_RIWDv[0]["BASE_PD"].ToString());
                base_Outlier_PerDiem = Convert.ToDecimal(asof_BASE_ELOS_RIWDv[0]["BASE_OPD"].ToString());
                // The working copies start at base. The factor steps multiply these, while the
                // base_ fields stay fixed for the later caps and ratios.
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
        /// Only "08" cases take the base trim and base per diem and skip every factor step.
        /// </summary>
        private void Erw015()
        {
            //ELOSRIW134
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
        /// For "08" cases the weight is per diem times days when the stay is shorter than the base
        /// ELOS, otherwise the full base weight. Example: a per diem of 0.2 with 3 days against an
        /// ELOS of 5 gives 0.6. The level is set to "1" without a table lookup.
        /// </summary>
        private void Erw016()
        {
            //ELOSRIW136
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
        /// <summary>
        /// Without OOH interventions, the factor that Erw046 later uses as a floor is set to 1.
        /// </summary>
        private void Erw017()
        {
            //ELOSRIW137
                if (intervention_OOH_Count == 0)
            {
                interv_OOH_IP_RIW_FACTOR = 1;
               
                Erw019();
            }
            else
            {
                Erw018();
            }

        }
        /// <summary>
        /// Applies the OOH factors to the base-seeded values. RIW is taken from ip_RIW, which still
        /// equals base_RIW here, so the factor replaces the base rather than compounding. An empty
        /// lookup ends the case with RTC 71.
        /// </summary>
        private void Erw018()
        {
            //ELOSRIW138
            DataView asof_INTERV_OOH_RIWDv = cmgDataAccess.Interv_OOH_RIW(methodology_Year, cmg_Code, 
                cmg_Age_Category_Code, cmgDataHolding.OOHCategory);

            if (asof_INTERV_OOH_RIWDv.Count != 0)
            {

                interv_OOH_IP_RIW_FACTOR = Convert.ToDecimal(asof_INTERV_OOH_RIWDv[0]["INTERV_OOH_IP_RIW_FACTOR"].ToString());
                decimal INTERV_OOH_PD_FACTOR = Convert.ToDecimal(asof_INTERV_OOH_RIWDv[0]["INTERV_OOH_PD_FACTOR"].ToString());
                decimal INTERV_OOH_OPD_FACTOR = Convert.ToDecimal(asof_INTERV_OOH_RIWDv[0]["INTERV_OOH_OPD_FACTOR"].ToString());

                     RIW = ip_RIW * interv_OOH_IP_RIW_FACTOR;
                     perDiem = perDiem * INTERV_OOH_PD_FACTOR;
                     outlier_PerDiem = outlier_PerDiem * INTERV_OOH_OPD_FACTOR;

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
        /// String.Contains tests substrings. Comorbidity "0", "8" or "08", a flagged count of 0 or
        /// 8, and an event code of "1", "8" or "18" all pass. When all three pass, the case has no
        /// adjusting factor and takes the short route through Erw020.
        /// </summary>
        private void Erw019()
        {
            //ELOSRIW141
            if ("08".Contains(comorbidity_Level) && comorbidity_Level.Length > 0 && "08".Contains(flagged_Interv_Cnt_Code.ToString()) && flagged_Interv_Cnt_Code.ToString().Length > 0 && "18".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)
            {
                Erw020();
            }
            else
            {
                Erw022();
            }            
           
        }
        /// <summary>
        /// A typical case within its base trim keeps the base ELOS and trim and the OOH-adjusted
        /// weight, and ends in Erw021. Any other case skips all factor lookups and goes straight to
        /// the bounds in Erw041.
        /// </summary>
        private void Erw020()
        {
            //ELOSRIW142
            if ( ip_RIW_ATypical_Code == "00" && total_LOS_Days <= base_Trim) 
            {
                elos_Days = base_ELOS;
                trim_Days = base_Trim;
                ip_RIW = RIW;
                ip_PerDiem= perDiem;
                
                Erw021();
            }
            else 
                Erw041();

           
        }
        /// <summary>
        /// Without OOH interventions the factor is exactly 1. With them it is ip_RIW / base_RIW,
        /// for example 1.2 / 1.0 = 1.2, which Erw101 turns into level "0".
        /// </summary>
        private void Erw021()
        {
            //ELOSRIW143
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
        /// Comorbidity codes that are substrings of "1234", such as "2", pick up a comorbidity
        /// factor row. Others go on to the flagged-intervention test.
        /// </summary>
        private void Erw022()
        {
            //ELOSRIW145
            if ("1234".Contains(comorbidity_Level)  && comorbidity_Level.Length > 0)
            {
                Erw023();
            }
            else
            {
                Erw024();
            }
        }
        /// <summary>
        /// Multiplies ELOS, weight and both per diems by the comorbidity factors. An empty lookup
        /// ends the case with RTC 72.
        /// </summary>
        private void Erw023()
        {
            //ELOSRIW145
            DataView asof_COMORB_ELOS_RIWDv = cmgDataAccess.Comorbidity_ELOS_RIW(methodology_Year, cmg_Code,
               cmg_Age_Category_Code, comorbidity_Level);

            if (asof_COMORB_ELOS_RIWDv.Count != 0)
            {
                decimal COMORBIDITY_ELOS_FACTOR = Convert.ToDecimal(asof_COMORB_ELOS_RIWDv[0]["COMORBIDITY_ELOS_FACTOR"].ToString());
                decimal COMORBIDITY_IP_RIW_FACTOR = Convert.ToDecimal(asof_COMORB_ELOS_RIWDv[0]["COMORBIDITY_IP_RIW_FACTOR"].ToString());
                decimal COMORBIDITY_PD_FACTOR = Convert.ToDecimal(asof_COMORB_ELOS_RIWDv[0]["COMORBIDITY_PD_FACTOR"].ToString());
                decimal COMORBIDITY_OPD_FACTOR = Convert.ToDecimal(asof_COMORB_ELOS_RIWDv[0]["COMORBIDITY_OPD_FACTOR"].ToString());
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
        /// <summary>
        /// Count codes 1 to 6 apply one factor row per distinct category. Other codes, including 0
        /// and 8, go on to the event test.
        /// </summary>
        private void Erw024()
        {
            //ELOSRIW146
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
        /// Applies one factor row per distinct category, so a category listed twice counts once.
        /// The factors compound: ELOS factors of 1.1 and 1.2 give 1.32 times the ELOS.
        /// </summary>
        private void Erw025()
        {
            //ELOSRIW147
            // The first lookup that fails has set the error values; Erw000 writes them out and the
            // calculation stops.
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
        /// Applies one category's factors to the working values. It returns true only when the
        /// lookup found no row, after setting the RTC 73 error values; the caller must then end the
        /// case through Erw000.
        /// </summary>
        public bool Erw026(int index)
        {
            bool status = false;
            DataView asof_FLAG_INTERV_ELOS_RIWDv = cmgDataAccess.Flagged_Interv_ELOS_RIW(methodology_Year, cmg_Code,
                      cmg_Age_Category_Code, flagged_Interv_Category_Code[index]);

            if (asof_FLAG_INTERV_ELOS_RIWDv.Count != 0)
            {
                decimal FLAGGED_INTERV_ELOS_FACTOR = Convert.ToDecimal(asof_FLAG_INTERV_ELOS_RIWDv[0]["FLAGGED_INTERV_ELOS_FACTOR"].ToString());
                decimal FLAGGED_INTERV_IP_RIW_FACTOR = Convert.ToDecimal(asof_FLAG_INTERV_ELOS_RIWDv[0]["FLAGGED_INTERV_IP_RIW_FACTOR"].ToString());
                decimal FLAGGED_INTERV_PD_FACTOR = Convert.ToDecimal(asof_FLAG_INTERV_ELOS_RIWDv[0]["FLAGGED_INTERV_PD_FACTOR"].ToString());
                decimal FLAGGED_INTERV_OPD_FACTOR = Convert.ToDecimal(asof_FLAG_INTERV_ELOS_RIWDv[0]["FLAGGED_INTERV_OPD_FACTOR"].ToString());
                elos_Days = elos_Days * FLAGGED_INTERV_ELOS_FACTOR;
                RIW = RIW * FLAGGED_INTERV_IP_RIW_FACTOR;
                perDiem = perDiem * FLAGGED_INTERV_PD_FACTOR;
                outlier_PerDiem = outlier_PerDiem * FLAGGED_INTERV_OPD_FACTOR;
                status = false;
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
                status = true;
                   
            }
            return status;
        }
        /// <summary>
        /// Event codes "2", "3" or "23" add the event factors. Either way the case then passes
        /// through the interaction steps.
        /// </summary>
        private void Erw027()
        {
            //ELOSRIW150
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
        /// Multiplies the working values by the event factors. An empty lookup ends the case with
        /// RTC 74.
        /// </summary>
        private void Erw028()
        {
            //ELOSRIW151
            DataView asof_INTERV_EVENT_ELOS_RIWDv = cmgDataAccess.Interv_Event_ELOS_RIW(methodology_Year, cmg_Code,
                     cmg_Age_Category_Code, interv_Event_Cnt_Code);

            if (asof_INTERV_EVENT_ELOS_RIWDv.Count != 0)
            {

                decimal INTERV_EVENT_ELOS_FACTOR = Convert.ToDecimal(asof_INTERV_EVENT_ELOS_RIWDv[0]["INTERV_EVENT_ELOS_FACTOR"].ToString());
                decimal INTERV_EVENT_IP_RIW_FACTOR = Convert.ToDecimal(asof_INTERV_EVENT_ELOS_RIWDv[0]["INTERV_EVENT_IP_RIW_FACTOR"].ToString());
                decimal INTERV_EVENT_PD_FACTOR = Convert.ToDecimal(asof_INTERV_EVENT_ELOS_RIWDv[0]["INTERV_EVENT_PD_FACTOR"].ToString());
                decimal INTERV_EVENT_OPD_FACTOR = Convert.ToDecimal(asof_INTERV_EVENT_ELOS_RIWDv[0]["INTERV_EVENT_OPD_FACTOR"].ToString());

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
        /// Applies every row of an interaction table whose nine name/value conditions all match the
        /// case. Matching rows compound, and a table with no rows changes nothing. Columns are read
        /// by position, so the table must keep the conditions in columns 3 to 20 and the ELOS,
        /// weight, per diem and outlier multipliers in 21 to 24.
        /// </summary>
        private void CheckFactorInteraction(DataView tempDV)
        {

            if (tempDV.Count != 0)
            {

                // Each condition is a name column followed by its value column. Example:
                // COMORBIDITY_LEVEL_CODE with "2" in columns 3 and 4, and empty names elsewhere,
                // applies the row only when comorbidity_Level is "2".
                int Intxn_ELOS_FACTOR_NAME_COL = 3;
                int Intxn_ELOS_FACTOR_VALUE_COL = 4;
                int Intxn_IP_RIW_FACTOR_NAME_COL = 5;
                int Intxn_IP_RIW_FACTOR_VALUE_COL = 6;
                int Intxn_PD_FACTOR_NAME_COL = 7;
                int Intxn_PD_FACTOR_VALUE_COL = 8;
                int Intxn_OPD_FACTOR_NAME_COL = 9;
                int Intxn_OPD_FACTOR_VALUE_COL = 10;
                int Intxn_THRESH_FACTOR_NAME_COL = 11;
                int Intxn_THRESH_FACTOR_VALUE_COL = 12;
                int Intxn_PT_FACTOR_NAME_COL = 13;
                int Intxn_PT_FACTOR_VALUE_COL = 14;
                int Ext_ELOS_FACTOR_NAME_COL = 15;
                int Ext_ELOS_FACTOR_VALUE_COL = 16;
                int Ext_IP_RIW_FACTOR_NAME_COL = 17;
                int Ext_IP_RIW_FACTOR_VALUE_COL = 18;

                int Ext_PD_FACTOR_NAME_COL = 19;
                int Ext_PD_FACTOR_VALUE_COL = 20;

                int ELOS_FACTOR_COL = 21;
                int IP_RIW_FACTOR_COL = 22;
                int PD_FACTOR_COL = 23;
                int OPD_FACTOR_COL = 24;


                for (int i = 0; i < tempDV.Count; i++)
                {
                    bool ELOSIntxn = false;
                    bool RIWIntxn = false;
                    bool PDIntxn = false;
                    bool OPDIntxn = false;
                    bool ThreshIntxn = false;
                    bool PTEnabledIntxn = false;
                    bool ELOSExtg = false;
                    bool RIWExtg = false;
                    bool PDExtg = false;



                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_ELOS_FACTOR_NAME_COL].ToString(),
                        tempDV[i][Intxn_ELOS_FACTOR_VALUE_COL].ToString()))
                        ELOSIntxn = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_IP_RIW_FACTOR_NAME_COL].ToString(),
                                   tempDV[i][Intxn_IP_RIW_FACTOR_VALUE_COL].ToString()))
                        RIWIntxn = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_PD_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Intxn_PD_FACTOR_VALUE_COL].ToString()))
                        PDIntxn = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_OPD_FACTOR_NAME_COL].ToString(),
                                   tempDV[i][Intxn_OPD_FACTOR_VALUE_COL].ToString()))
                        OPDIntxn = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_THRESH_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Intxn_THRESH_FACTOR_VALUE_COL].ToString()))
                        ThreshIntxn = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Intxn_PT_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Intxn_PT_FACTOR_VALUE_COL].ToString()))
                        PTEnabledIntxn = true;


                    if (CheckFactorInteractionVariables(tempDV[i][Ext_ELOS_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Ext_ELOS_FACTOR_VALUE_COL].ToString()))
                        ELOSExtg = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Ext_IP_RIW_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Ext_IP_RIW_FACTOR_VALUE_COL].ToString()))
                        RIWExtg = true;

                    if (CheckFactorInteractionVariables(tempDV[i][Ext_PD_FACTOR_NAME_COL].ToString(),
                                  tempDV[i][Ext_PD_FACTOR_VALUE_COL].ToString()))
                        PDExtg = true;

                    // All nine pairs must match. The threshold and PT pairs only gate the row; no
                    // value of theirs is applied.
                    if ( (ELOSIntxn && RIWIntxn != false &&  PDIntxn != false && OPDIntxn != false  && ThreshIntxn != false && 
                        PTEnabledIntxn != false && ELOSExtg != false && RIWExtg != false && PDExtg != false )
                        )
                    {
                        // Each matching row scales the values left by the row before it.
                        elos_Days = elos_Days * Convert.ToDecimal(tempDV[i][ELOS_FACTOR_COL].ToString());
                        RIW = RIW * Convert.ToDecimal(tempDV[i][IP_RIW_FACTOR_COL].ToString());
                        perDiem = perDiem * Convert.ToDecimal(tempDV[i][PD_FACTOR_COL].ToString());
                        outlier_PerDiem = outlier_PerDiem * Convert.ToDecimal(tempDV[i][OPD_FACTOR_COL].ToString());
                    }

                }

            }



        }
        /// <summary>
        /// Tests one condition. An empty name always matches, a listed name matches when its case
        /// value equals VarValue as text, and any other name fails.
        /// </summary>
        private bool CheckFactorInteractionVariables(string VarName, string VarValue)
        {
            bool isMatch = false;

            switch (VarName)
            {
                case "":
                    isMatch = true;
                    break;
                case "CMG_CODE":
                    if (cmg_Code == VarValue)
                        isMatch = true; 
                    break;
                case "COMORBIDITY_LEVEL_CODE":
                    if (comorbidity_Level == VarValue)
                        isMatch = true;  
                    break;
                case "FI_CARDIOVERSION_FLAG":
                    if (cmgDataHolding.FI_CARDIOVERSION_FLAG == VarValue)
                        isMatch = true;  
                    break;
                case "FI_CELL_SAVER_FLAG":
                    if (cmgDataHolding.FI_CELL_SAVER_FLAG == VarValue)
                        isMatch = true;  
                    break;
                case "FI_CHEMOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_CHEMOTHERAPY_FLAG == VarValue)
                        isMatch = true;  
                    break;
                case "FI_DIALYSIS_FLAG":
                    if (cmgDataHolding.FI_DIALYSIS_FLAG == VarValue)
                        isMatch = true;  
                    break;
                case "FI_FEEDING_TUBE_FLAG":
                    if (cmgDataHolding.FI_FEEDING_TUBE_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_HEART_RESUSCITATION_FLAG":
                    if (cmgDataHolding.FI_HEART_RESUSCITATION_FLAG == VarValue)
                        isMatch = true; 
                    break;

                case "FI_MECH_VENTILATION_GE96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_MECH_VENTILATION_LT96_FLAG":
                    if (cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_PARACENTESIS_FLAG":
                    if (cmgDataHolding.FI_PARACENTESIS_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_PARENTERAL_NUTRITION_FLAG":
                    if (cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_PLEUROCENTESIS_FLAG":
                    if (cmgDataHolding.FI_PLEUROCENTESIS_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_RADIOTHERAPY_FLAG":
                    if (cmgDataHolding.FI_RADIOTHERAPY_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_TRACHEOSTOMY_FLAG":
                    if (cmgDataHolding.FI_TRACHEOSTOMY_FLAG == VarValue)
                        isMatch = true;  
                    break;

                case "FI_VASCULAR_ACCESS_DEVICE_FLAG":
                    if (cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG == VarValue)
                        isMatch = true;  
                    break;

                // Compares the distinct-category count from PreCalc, not the count code, as text:
                // a count of 2 matches "2" but not "02".
                case "FLAGGED_INTERV_TOTAL_CNT":
                    if(Total_falgged_intervention.ToString() == VarValue)
                        isMatch = true;  
                    break;

                case "INTERV_EVENT_CNT_CODE":
                    if(interv_Event_Cnt_Code ==VarValue)
                        isMatch = true;  
                    break;

                case "MCC_CODE":
                    if(mcc_Code ==  VarValue)
                        isMatch = true;  
                    break;

                case "MCC_PARTITION_CODE":
                    if(mcc_Partition_Code == VarValue)
                        isMatch = true;  
                    break;
            }
         
            return isMatch;
        }

        /// <summary>
        /// Type "1" rows apply only when comorbidity, flagged-intervention and event factors are
        /// all present. The steps through Erw038 then test each pair and the two-or-more flagged
        /// case, and every type that qualifies is applied in turn.
        /// </summary>
        private void Erw029()
        {
            //ELOSRIW152
            if ("1234".Contains(comorbidity_Level)  && comorbidity_Level.Length > 0 && flagged_Interv_Cnt_Code >= 1 && (flagged_Interv_Cnt_Code <= 6 && ("23".Contains(interv_Event_Cnt_Code.ToString()) && interv_Event_Cnt_Code.ToString().Length > 0)))
            {
                
                Erw030();
            }
            else
            {
                Erw031();
            }
        } 
        /// <summary>
        /// No empty-table error here: a missing interaction table leaves the values unchanged.
        /// </summary>
        private void Erw030()
        {
            //ELOSRIW153
            DataView asof_FACTOR_INTXN_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year,"1");

            CheckFactorInteraction(asof_FACTOR_INTXN_ELOS_RIWDv);

            Erw031();
           
        }
        /// <summary>
        /// Type "2": comorbidity together with an event count.
        /// </summary>
        private void Erw031()
        {
            //ELOSRIW154
            if ("1234".Contains(comorbidity_Level) && comorbidity_Level.ToString().Length > 0 &&  ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0))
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
            //ELOSRIW155
            DataView asof_FACTOR_INTXN_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "2");            

            CheckFactorInteraction(asof_FACTOR_INTXN_ELOS_RIWDv);
             
            Erw033();
        } 
        /// <summary>
        /// Type "3": flagged interventions together with an event count.
        /// </summary>
        private void Erw033()
        {
            //ELOSRIW156
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("23".Contains(interv_Event_Cnt_Code) && interv_Event_Cnt_Code.ToString().Length > 0))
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
            //ELOSRIW157
            DataView asof_FACTOR_INTXN_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "3");

            CheckFactorInteraction(asof_FACTOR_INTXN_ELOS_RIWDv);

            Erw035();
        }
        /// <summary>
        /// Type "4": flagged interventions together with comorbidity.
        /// </summary>
        private void Erw035()
        {
            //ELOSRIW158
            if (flagged_Interv_Cnt_Code >= 1 && flagged_Interv_Cnt_Code <= 6 && ("1234".Contains(comorbidity_Level) && comorbidity_Level.Length > 0))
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
            //ELOSRIW159
            DataView asof_FACTOR_INTXN_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "4");
            CheckFactorInteraction(asof_FACTOR_INTXN_ELOS_RIWDv); 
            Erw037();
        } 
        /// <summary>
        /// Type "5": two to six flagged interventions.
        /// </summary>
        private void Erw037()
        {
            //ELOSRIW160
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
            //ELOSRIW161
            DataView asof_FLAG_TWO_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "5");

            CheckFactorInteraction(asof_FLAG_TWO_ELOS_RIWDv);

            Erw039();
        }
        /// <summary>
        /// Only cases whose type is not "00" apply type "6" rows. At this point the type has not
        /// yet had 10 added.
        /// </summary>
        private void Erw039()
        {
            //ELOSRIW162
            if (ip_RIW_ATypical_Code == "00")
               Erw041();
            else
                Erw040();
        } 
        private void Erw040()
        {
            //ELOSRIW163
            DataView asof_ATYPICAL_ELOS_RIWDv = cmgDataAccess.Factor_Interaction_ELOS_RIW(methodology_Year, "6");

            CheckFactorInteraction(asof_ATYPICAL_ELOS_RIWDv); 
            Erw041();

        }

        /// <summary>
        /// Bounds the adjusted ELOS to between 1 and 20 times the base ELOS, then rounds it to one
        /// decimal. Example: a base of 4 with an adjusted 90 gives 80, and an adjusted 3 gives 4.
        /// </summary>
        private void Erw041()
        {
            //ELOSRIW164
            if (elos_Days / base_ELOS > 20)
            {
                elos_Days = base_ELOS * 20;
            }
            else
            {
                // Below the cap the value is kept, rewritten through the same ratio.
                elos_Days = base_ELOS * (elos_Days / base_ELOS);        
            }

            if (elos_Days < base_ELOS)
            {
                elos_Days = base_ELOS;
            }
            elos_Days = decimal.Round(elos_Days, 1);
            Erw042();

        }
        /// <summary>
        /// Scales the base trim by the same ratio as ELOS, not below the base trim, then drops the
        /// fraction. Example: a base trim of 10 with a base ELOS of 4 and an ELOS of 6 gives 15.
        /// </summary>
        private void Erw042()
        {
            //ELOSRIW165
            trim_Days = base_Trim * (elos_Days / base_ELOS);
            // Division can leave a value such as 14.9999999; adding 0.1 stops Math.Floor from
            // losing a day, so it gives 15.
            if (trim_Days.ToString().Contains(".999999")) 
                trim_Days = trim_Days + decimal .Parse ("0.1");


            if (trim_Days < base_Trim)
            {
                trim_Days = base_Trim;
            }            
            trim_Days = Math.Floor(trim_Days);           

            Erw043();
        }
        /// <summary>
        /// Trim is capped at 200 days.
        /// </summary>
        private void Erw043()
        {
            //ELOSRIW167
            if (trim_Days > 200)
                trim_Days = 200;

            Erw044();

        }
        /// <summary>
        /// ELOS is capped only after Erw042 used it, so trim comes from the uncapped value.
        /// </summary>
        private void Erw044()
        {
            //ELOSRIW166
            if (elos_Days > 100)
               elos_Days = 100;
            Erw045();

        }       
        /// <summary>
        /// A stay longer than trim becomes an outlier by adding 10 to the type: "00" becomes "10"
        /// and "03" becomes "13". "08" cases never reach this step.
        /// </summary>
        private void Erw045()
        {
            //ELOSRIW168
                if (total_LOS_Days > trim_Days)
                  ip_RIW_ATypical_Code = Convert.ToString(Convert.ToInt16(ip_RIW_ATypical_Code) + 10);
            Erw046();           
        }
        /// <summary>
        /// For typical stays, the weight is RIW capped at 35 times base_RIW and raised to at least
        /// base_RIW times the OOH factor. Example: a base of 1.0 with an RIW of 40 gives 35; an OOH
        /// factor of 1.3 with an RIW of 1.1 gives 1.3.
        /// </summary>
        private void Erw046()
        {
            //ELOSRIW169
            if (ip_RIW_ATypical_Code == "00")
            {
                decimal NEWRIW = RIW / base_RIW;
                 
                if (NEWRIW >35)
                    NEWRIW = 35;
                                           
                ip_RIW=base_RIW * NEWRIW;

                // interv_OOH_IP_RIW_FACTOR is 1 when the out-of-hospital count is zero, and
                // otherwise holds the factor read in Erw018.
                if( ip_RIW < base_RIW * interv_OOH_IP_RIW_FACTOR)
                {
                    ip_RIW = base_RIW * interv_OOH_IP_RIW_FACTOR;
                }
                 
                    ip_RIW = ROUND(ip_RIW,4);
               
                Erw047(); 
                
             }
            else
            {
                Erw048();
            } 
        }
        /// <summary>
        /// Caps the weight at 99, copies the adjusted per diem, and sets the factor to weight over
        /// base, e.g. 1.5 / 1.2 = 1.25.
        /// </summary>
        private void Erw047()
        { 
            
            //ELOSRIW170
            if (ip_RIW > 99)
                ip_RIW =99;           

            ip_RI_PerDiem = perDiem;
          
            // base_RIW is rounded to eight places before the division.
            ip_RI_Total_Factor = ROUND((ip_RIW / decimal.Round (base_RIW ,8)), 4);
            
            Erw054();
        }
        /// <summary>
        /// For per-diem and outlier cases, loads the LOS group range for the MCC partition and
        /// type. An empty result ends with RTC 75 but keeps the ELOS, trim and type already
        /// derived.
        /// </summary>
        private void Erw048()
        {
            //ELOSRIW171
            DataView asof_LOS_GROUPDv = cmgDataAccess.LOS_Group(methodology_Year, mcc_Partition_Code, ip_RIW_ATypical_Code);

            if (asof_LOS_GROUPDv.Count != 0)
            {
                total_LOS_Days_Min = Convert.ToDecimal(asof_LOS_GROUPDv[0]["TOTAL_LOS_DAYS_MIN"].ToString());
                total_LOS_Days_Max = Convert.ToDecimal(asof_LOS_GROUPDv[0]["TOTAL_LOS_DAYS_MAX"].ToString());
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
        /// The "~"-joined list plus the length test matches exactly the types 01 to 07, which use
        /// the whole stay. Outlier types 10 to 17 use the days past trim: 30 days with a trim of 20
        /// gives 10.
        /// </summary>
        private void Erw049()
        {
            //ELOSRIW172
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
                los_Group = total_LOS_Days;
            else
                los_Group = total_LOS_Days - trim_Days;

            Erw050();

        }  
        /// <summary>
        /// Caps the day count sent to the atypical table at the group maximum, so 45 with a maximum
        /// of 30 becomes 30.
        /// </summary>
        private void Erw050()
        {
            //ELOSRIW174
            if( los_Group > total_LOS_Days_Max)
                los_Group = total_LOS_Days_Max; 

            Erw051();
        }
        /// <summary>
        /// Looks up the per diem and outlier per diem multipliers for the partition, comorbidity,
        /// flagged count, type and day count. An empty result ends with RTC 76.
        /// </summary>
        private void Erw051()
        {
            DataView asof_Atypical_RIWDv = cmgDataAccess.ATypical_RIW2008(methodology_Year,mcc_Partition_Code,comorbidity_Level.ToString(), flagged_Interv_Cnt_Code.ToString(),
                 ip_RIW_ATypical_Code, los_Group);

            if (asof_Atypical_RIWDv.Count != 0)
            {
                atypical_PD_Factor = Convert.ToDecimal(asof_Atypical_RIWDv[0]["ATYPICAL_PD_FACTOR"].ToString());
                atypical_Outlier_Perdiem_Factor = Convert.ToDecimal(asof_Atypical_RIWDv[0]["ATYPICAL_OPD_FACTOR"].ToString()); 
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
        /// For positive values, rounds to four places with halves going up. decimal.Round rounds
        /// halves to even, so when the fifth decimal is 5 and that result equals the value cut at
        /// four places, 0.0001 is added. Example: 1.23445 gives 1.2344 and then 1.2345, while
        /// 1.23455 already gives 1.2346. The fifth-place check matches the pos of 4 that every call
        /// here passes.
        /// </summary>
        private decimal ROUND(decimal value, int pos)
        {
            string stVal = value.ToString();
            string stRESULT;
            int f = stVal.IndexOf(".");
            decimal retVal=  decimal.Round(value, pos);
            try
            {
                if (f > -1)
                {
                    if (stVal.Substring(f + 5, 1) == "5")
                    {
                        stRESULT = retVal.ToString();
                        if (stRESULT == stVal.Substring(0, f + 5))
                        {
                            retVal = (retVal + decimal.Parse("0.0001"));
                        }
                    }
                }
                
            }
            catch
            {
                // A value with fewer than five decimals makes Substring throw, and the plain
                // decimal.Round result is kept.
                f = 0;
            }
             return retVal;
        }

        /// <summary>
        /// Types 01 to 07 are paid by per diem. The adjusted-to-base per diem ratio, capped at 35,
        /// becomes the total factor, and the weight is that per diem times days, capped at 99.
        /// Example: a perDiem of 0.3 with a base of 0.25, an atypical factor of 1.1 and 5 days
        /// gives a factor of 1.2, a per diem of 0.33 and a weight of 1.65.
        /// </summary>
        private void Erw052()
        {
            //ELOSRIW177
              if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code) && ip_RIW_ATypical_Code.Length == 2)
               {
                    decimal NEWPD = perDiem / base_PerDiem;
                    if (NEWPD > 35)
                        NEWPD = 35;
                    ip_RI_Total_Factor = ROUND(NEWPD, 4);
                    ip_RI_PerDiem = base_PerDiem * ip_RI_Total_Factor * atypical_PD_Factor;
                    ip_RI_PerDiem = ROUND(ip_RI_PerDiem, 4);
                    decimal TempRIW = (ip_RI_PerDiem * total_LOS_Days);
                    if (TempRIW > 99)
                        TempRIW = 99;
                    ip_RIW = ROUND(TempRIW,4);

                    Erw054();
               }
              else
                {
                    // For outliers, the weight is the adjusted RIW plus the days beyond ELOS at
                    // the adjusted outlier per diem; non_Fact_RIW repeats this from base values
                    // and is capped at 2000. Example: an RIW of 1.5, 30 days, an ELOS of 10, an
                    // outlier per diem of 0.1 and a factor of 1 give 3.5. A base of 1.0, a base
                    // ELOS of 8 and a base outlier of 0.08 give 2.76.
                    fact_RIW = RIW + (total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
                    decimal TempRIW = base_RIW + (total_LOS_Days - base_ELOS) * base_Outlier_PerDiem * atypical_Outlier_Perdiem_Factor;
                    if (TempRIW > 2000)
                        TempRIW = 2000;
                    non_Fact_RIW = ROUND(TempRIW,4);

                    Erw102();
               }

            }

        /// <summary>
        /// Caps the outlier weight at 2000 and sets the factor to weight over non_Fact_RIW, e.g.
        /// 3.5 / 2.76 gives 1.2681 after rounding.
        /// </summary>
        private void Erw053()
        {
            //ELOSRIW183
            if (ip_RIW > 2000)
                ip_RIW = 2000;

            ip_RI_Total_Factor = decimal.Round(ip_RIW,4) / decimal.Round(non_Fact_RIW,4);
            ip_RI_Total_Factor = ROUND(ip_RI_Total_Factor, 4);

            // Skipped when the stay equals ELOS, which would make the divisor zero; ip_PerDiem
            // then keeps its earlier value. Otherwise the days cancel, leaving the outlier per
            // diem times the atypical factor.
            if(total_LOS_Days - elos_Days !=0)
                ip_PerDiem = ((total_LOS_Days - elos_Days) * outlier_PerDiem * atypical_Outlier_Perdiem_Factor) / (total_LOS_Days - elos_Days);

            ip_PerDiem = ROUND(ip_PerDiem, 4);

            Erw054();
        }
        /// <summary>
        /// Maps the total factor to a level code through the year's IP_RI_Level table. With no row
        /// the level becomes "8" and RTC 77, and the other outputs stay as computed.
        /// </summary>
        private void Erw054()
        {
            
            DataView asof_IP_RI_LEVELDv = cmgDataAccess.IP_RI_Level(methodology_Year, ip_RI_Total_Factor);
            if (asof_IP_RI_LEVELDv.Count != 0)
            {
                ip_RI_Level = asof_IP_RI_LEVELDv[0]["IP_RI_LEVEL_CODE"].ToString();
                Erw055();
            }
            else
            {
                ip_RI_Level = "8";
                elos_RIW_RTC = "77";
                Erw000();
            }

        }
        /// <summary>
        /// A case of type 01 to 07 whose factor maps to level "0" and that has no OOH interventions
        /// is raised to level "1". "00" and "10" to "17" are not substrings of the list, so only 01
        /// to 07 pass.
        /// </summary>
        private void Erw055()
        {
            //ELOSRIW186
            if ("01~02~03~04~05~06~07".Contains(ip_RIW_ATypical_Code)
               && ip_RI_Level == "0" && intervention_OOH_Count == 0)
            {
                ip_RI_Level = "1";
                Erw000();

            }
            else
            {
                Erw000();

            }
        }
        /// <summary>
        /// Reads the CMG's average LOS and its 10th, 25th and 50th percentile days for the year and
        /// the final level. With no row, or on any error, the earlier values stay.
        /// </summary>
        private void Erw_Percentil()
        {

            try
            {
                DataView asof_IP_PercentilDv = cmgDataAccess.CMG_Percentile(methodology_Year, cmg_Code, ip_RI_Level);
                if (asof_IP_PercentilDv.Count != 0)
                {
                    AverageAcuteLOS = asof_IP_PercentilDv[0]["AverageAcuteLOS"].ToString();
                    Acute_LOS_10th_Percentile = asof_IP_PercentilDv[0]["CMGTenthPercent"].ToString();
                    Acute_LOS_25th_Percentile = asof_IP_PercentilDv[0]["CMGTwentyFifthPercent"].ToString();
                    Acute_LOS_50th_Percentile = asof_IP_PercentilDv[0]["CMGFiftiethPercent"].ToString();
                }
            }
            catch
            { }
          

        }
        private void CalculationError(string CalcError)
        {

            cmgDataHolding.CalculationError = CalcError;
        }
      
        /// <summary>
        /// True only when Int32.Parse accepts the text: "12" passes, while "12.5", empty and null
        /// fail.
        /// </summary>
        private Boolean IsNumeric(string s)
        {
            try
            {
                Int32.Parse(s);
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
        /// The dollar value is the rounded weight times a per-weight cost for the institution,
        /// rounded to cents; for example, a cost of 5000 with a weight of 1.2345 gives "6172.50".
        /// Is30 selects which hospital lookup and column supply the cost. A non-numeric institution
        /// number returns "0", and a missing or unreadable cost gives a zero amount.
        /// </summary>
        private string CalRIWDollar()
        {

            string RIWDol = "0";
            decimal ip_cog = 0;

            if (IsNumeric(cmgDataHolding.InstNumber))
            {
                if (!(cmgDataHolding.Is30))
                {
                    DataView tempTable = cmgDataAccess.SearchHospital(cmgDataHolding.InstNumber);
                    if (tempTable.Count > 0)
                    {
                        try
                        {
                            ip_cog = Convert.ToDecimal(tempTable[0]["CostPerRiw"].ToString());
                        }
                        catch (Exception)
                        {
                            ip_cog = 0;
                        }
                    }
                }
                else
                {
                    DataView tempTable = cmgDataAccess.SearchHospital_30(cmgDataHolding.InstNumber);
                    if (tempTable.Count > 0)
                    {
                        try
                        {
                            ip_cog = Convert.ToDecimal(tempTable[0]["KeyValue"].ToString());
                        }
                        catch (Exception)
                        {
                            ip_cog = 0;
                        }
                    }
                }

                RIWDol = decimal.Round((ip_cog * ip_RIW), 2).ToString();
            }

            return RIWDol;
        }
    }
}
