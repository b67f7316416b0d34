/*
 * Classifies one assessment record: Execute reads coded answers through
 * cCommonMethods.GetFieldValidValue, builds derived scores in steps A01 to A10, and lets B01
 * choose a category and fill three candidate group IDs. It then keeps one ID by length of stay and
 * looks up that ID's group and CMI in the LU_SCIPP tables. The scores live in private string
 * properties, start empty, and stay empty when an input they need is blank or not numeric. Later
 * steps read the properties that earlier steps set, so the call order in Execute matters. Category
 * branches whose inputs are missing fall back to the ID "49".
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds the state for one classification run. Execute overwrites SCIPP_ID and Category every
    /// time, so one instance can be reused for successive records of the same module.
    /// </summary>
    public class cCalcGrouperSCIPP
    {
        /// <summary>
        /// Stores the module whose fields every calculation reads. Clear is called here and again
        /// at the start of each Execute.
        /// </summary>
        internal cCalcGrouperSCIPP(IModule module)
        {
            this.Module = module;
            Clear();
        }

        private IModule Module { get; set; }

        /// <summary>
        /// Intermediate scores built by the A steps. Each holds a digit string, or stays empty when
        /// its inputs were incomplete. Later steps test them with Trim().Length or
        /// cCommonMethods.IsNumber before parsing them.
        /// </summary>
        private string N_CPS_IMPAIRMENT { get; set; }
        private string N_CPS_SEVERE { get; set; }
        private string CPS_mh { get; set; }
        private string ABS_mh { get; set; }
        private string DRS_MH { get; set; }
        private string G1_LOCOMOTION { get; set; }
        private string ADL_HIER_MH { get; set; }
        private string IADL_MH { get; set; }
        private string CURR_VIOL_SUM { get; set; }
        private string CURR_VIOL { get; set; }
        private string CARE_RISK { get; set; }
        private string VIOLENCE_RISK { get; set; }
        private string SELF_INJURY_RISK { get; set; }
        private string BEHAVIOUR_RISK { get; set; }
        private string RISK_INDICATOR { get; set; }
        private string SELF_INJURY_ADMIT { get; set; }
        private string SELF_INJURY_ADMIT_DESPAIR { get; set; }
        private string PSYCHOTIC_AFFECTIVE_IND { get; set; }
        private string N_DANGER_ITEMS { get; set; }
        private string DANGER_TO_OTHERS { get; set; }
        private string BEHAVIOUR_DISTURBANCE { get; set; }
        private string N_HEALTH_PROBLEMS { get; set; }
        /// <summary>
        /// Candidate group IDs for the three length-of-stay bands. B01 resets all three to "49" and
        /// the chosen category method overwrites some or all of them. Execute then copies exactly
        /// one of them into SCIPP_ID.
        /// </summary>
        private string SCIPP_1_TO_5 { get; set; }
        private string SCIPP_6_TO_730 { get; set; }
        private string SCIPP_731_PLUS { get; set; }
        /// <summary>
        /// Admission-side value of field FK300502. It is read through GetAdmissionFieldValue once
        /// per Execute and used only by the category 1 and category 3 trees.
        /// </summary>
        private string dd2 { get; set; }
        /// <summary>
        /// Outputs of Execute. SCIPP_ID and Category are assigned on every run, while Group and CMI
        /// change only when the database lookup returns a row.
        /// </summary>
        public string SCIPP_ID { get; set; }
        public string Category { get; set; }
        public string Group { get; set; }
        public string CMI { get; set; }

        /// <summary>
        /// Runs the whole classification in order: derived scores first, then category selection,
        /// then the choice of stay-length band, and finally the database lookup.
        /// </summary>
        public void Execute(IModule module)
        {
            Clear();
            // Fetched before the A steps because the category methods read dd2 directly. A blank
            // value sends the category 1 six-to-730 band and both later category 3 bands to "49".
            dd2 = GetAdmissionFieldValue("FK300502");

            // The A steps share state through properties. A02 sets ABS_mh for A09, A04 sets
            // ADL_HIER_MH for A06, and A05 sets CURR_VIOL for A06 and CURR_VIOL_SUM for A09. B01
            // reads many of these, so reordering the calls changes the results.
            A01_CPS_MH();
            A02_ABS_MH();
            A03_DRS_MH();
            A04_ADL_AND_IADL_MH();
            A05_CURRENT_VIOLENCE();
            A06_RISK_INDICATORS();
            A07_SELF_INJURY();
            A08_PSYCHOTIC_AFFECTIVE_IND();
            A09_BEHAVIOUR_ITEMS();
            A10_HEALTH_PROBLEMS();
            B01_SET_SCIPP_CATEGORY();

            // Length of stay in days. It stays 0 when either date is missing or is not a date, and
            // 0 lands in the last band below.
            int d5 = 0;
            string d1 = cCommonMethods.GetFieldValidValue(Module, "FK300401", 1);
            string d6 = cCommonMethods.GetFieldValidValue(Module, "FK300601", 1);

            if (cCommonMethods.IsDate(d1) && cCommonMethods.IsDate(d6))
            {
                // The +1 makes the count inclusive. A day difference of 0 gives 1, and a
                // difference of 5 gives 6, which moves the record from the first band into the
                // second.
                double d = cCommonMethods.DateDiffDays(d1, d6) + 1;
                d5 = cCommonMethods.ParseInteger(d.ToString());
            }

            // Band choice: 1 to 5 days picks SCIPP_1_TO_5, and 6 to 730 picks SCIPP_6_TO_730.
            // Anything else, including 0, a negative count or more than 730, picks SCIPP_731_PLUS.
            // For example, d5 = 731 and an unset d5 of 0 both take the last band.
            if (1 <= d5 && d5 <= 5)
            {
                SCIPP_ID = SCIPP_1_TO_5;
            }
            else if (6 <= d5 && d5 <= 730)
            {
                SCIPP_ID = SCIPP_6_TO_730;
            }
            else
            {
                SCIPP_ID = SCIPP_731_PLUS;
            }

            // Must run after SCIPP_ID is chosen, because the lookup is keyed on it.
            SetSCIPP_CMI();
        }

        private void Clear()
        {
        }

        #region A01 CPS & MH

        /// <summary>
        /// Derives CPS_mh as a level from 0 to 6 out of four coded fields. Values 5 and 4 of
        /// FK301103 decide the top levels directly; otherwise the level follows the impairment and
        /// severity counts. CPS_mh stays empty if any of the four fields is blank.
        /// </summary>
        private void A01_CPS_MH()
        {
            string CPS_p32a = cCommonMethods.GetFieldValidValue(Module, "FK301101", 1);
            string CPS_p39i = cCommonMethods.GetFieldValidValue(Module, "FK301205", 1);
            string CPS_e1 = cCommonMethods.GetFieldValidValue(Module, "FK301103", 1);
            string CPS_vd2 = cCommonMethods.GetFieldValidValue(Module, "FK301303", 1);

            // Both counts are refreshed before the blank check, even when CPS_mh ends up empty.
            // Once control passes the check below, e1 and vd2 are non-blank, so both counts are
            // digit strings there.
            setA01_CPS_N_IMPAIRMENT();
            setA01_CPS_N_SEVERE();

            CPS_mh = "";

            // p39i is only consulted by the e1 = 4 rule, yet a blank p39i still leaves CPS_mh
            // empty.
            if (CPS_p32a.Trim().Length == 0 || CPS_p39i.Trim().Length == 0 || CPS_e1.Trim().Length == 0 || CPS_vd2.Trim().Length == 0)
            {
                return;
            }

            // e1 = 5 gives the top level 6 on its own, whatever the counts are.
            if (CPS_e1 == "5")
            {
                CPS_mh = "6";
                return;
            }

            // With e1 = 4, a p39i of 6 or 8 gives 6 and a p39i from 0 to 5 gives 5. Any other p39i
            // value does not return here and falls through to the count rules below.
            if (CPS_e1 == "4")
            {
                if (CPS_p39i == "6" || CPS_p39i == "8")
                {
                    CPS_mh = "6";
                    return;
                }
                else if (CPS_p39i == "0" || CPS_p39i == "1" || CPS_p39i == "2" || CPS_p39i == "3" || CPS_p39i == "4" || CPS_p39i == "5")
                {
                    CPS_mh = "5";
                    return;
                }
            } 

            // Example: p32a = 1, e1 = 3 and vd2 = 2 give 3 impairments and 1 severe item, so
            // CPS_mh is "3". With vd2 = 4 instead, the severe count becomes 2 and CPS_mh is "4".
            if (N_CPS_IMPAIRMENT == "2" || N_CPS_IMPAIRMENT == "3")
            {
                if (N_CPS_SEVERE == "2")
                {
                    CPS_mh = "4";
                    return;
                }
                else if (N_CPS_SEVERE == "1")
                {
                    CPS_mh = "3";
                    return;
                }
                else
                {
                    CPS_mh = "2";
                    return;
                }
            }

            if (N_CPS_IMPAIRMENT == "1")
            {
                CPS_mh = "1";
                return;
            }

            // Reached only when the impairment count is 0, because counts 1, 2 and 3 all return
            // above.
            CPS_mh = "0";
        }

        /// <summary>
        /// Counts, from 0 to 3, how many of p32a, e1 and vd2 fall in their impaired ranges. The
        /// count stays empty when any of the three fields is blank.
        /// </summary>
        private void setA01_CPS_N_IMPAIRMENT()
        {
            string CPS_p32a = cCommonMethods.GetFieldValidValue(Module, "FK301101", 1);
            string CPS_e1 = cCommonMethods.GetFieldValidValue(Module, "FK301103", 1);
            string CPS_vd2 = cCommonMethods.GetFieldValidValue(Module, "FK301303", 1);

            N_CPS_IMPAIRMENT = "";

            if (CPS_p32a.Trim().Length == 0 || CPS_e1.Trim().Length == 0 || CPS_vd2.Trim().Length == 0)
            {
                return;
            }

            int pCount = 0;

            if (CPS_p32a == "1")
            {
                pCount += 1;
            }

            if (CPS_e1 == "1" || CPS_e1 == "2" || CPS_e1 == "3")
            {
                pCount += 1;
            }

            if (CPS_vd2 == "1" || CPS_vd2 == "2" || CPS_vd2 == "3" || CPS_vd2 == "4")
            {
                pCount += 1;
            }

            N_CPS_IMPAIRMENT = pCount.ToString();
        }

        /// <summary>
        /// Counts, from 0 to 2, how many of these hold: e1 = 3, and vd2 equal to 3 or 4. A01 treats
        /// a count of 2 as the most severe case.
        /// </summary>
        private void setA01_CPS_N_SEVERE()
        {
            string CPS_e1 = cCommonMethods.GetFieldValidValue(Module, "FK301103", 1);
            string CPS_vd2 = cCommonMethods.GetFieldValidValue(Module, "FK301303", 1);

            N_CPS_SEVERE = "";

            if (CPS_e1.Trim().Length == 0 || CPS_vd2.Trim().Length == 0)
            {
                return;
            }

            int pCount = 0;

            if (CPS_e1 == "3")
            {
                pCount += 1;
            }

            if (CPS_vd2 == "3" || CPS_vd2 == "4")
            {
                pCount += 1;
            }

            N_CPS_SEVERE = pCount.ToString();
        }
        #endregion

        #region A02 ABS & MH

        /// <summary>
        /// Sums four numeric fields into ABS_mh. If any one of them is not a number, the score
        /// stays empty, which later sends category 2 and category 7 to "49" and leaves the
        /// danger-to-others flag empty.
        /// </summary>
        private void A02_ABS_MH()
        {
            ABS_mh = "";

            string ABS_pb1 = cCommonMethods.GetFieldValidValue(Module, "FK301002", 1);
            string ABS_pb2 = cCommonMethods.GetFieldValidValue(Module, "FK301003", 1);
            string ABS_pb3 = cCommonMethods.GetFieldValidValue(Module, "FK301004", 1);
            string ABS_pb5 = cCommonMethods.GetFieldValidValue(Module, "FK301006", 1);

            if (cCommonMethods.IsNumber(ABS_pb1) && cCommonMethods.IsNumber(ABS_pb2) && cCommonMethods.IsNumber(ABS_pb3) && cCommonMethods.IsNumber(ABS_pb5))
            {
                int pTotal = cCommonMethods.ParseInteger(ABS_pb1) + cCommonMethods.ParseInteger(ABS_pb2) 
                    + cCommonMethods.ParseInteger(ABS_pb3) + cCommonMethods.ParseInteger(ABS_pb5);

                ABS_mh = pTotal.ToString(); 
            }
        }
        #endregion

        #region A03 DRS & MH

        /// <summary>
        /// Scores seven fields with setA03_DRS_Loop, so DRS_MH ranges from 0 to 14; later rules
        /// therefore use "3 to 14" as an at-least-3 test. Every field must pass IsNumber first, or
        /// DRS_MH stays empty.
        /// </summary>
        private void A03_DRS_MH()
        {
            DRS_MH = "";

            string DRS_e5g = cCommonMethods.GetFieldValidValue(Module, "FK300701", 1);
            string DRS_e5h = cCommonMethods.GetFieldValidValue(Module, "FK300702", 1);
            string DRS_e5j = cCommonMethods.GetFieldValidValue(Module, "FK300704", 1);
            string DRS_e5o = cCommonMethods.GetFieldValidValue(Module, "FK300715", 1);
            string DRS_e5p = cCommonMethods.GetFieldValidValue(Module, "FK300716", 1);
            string DRS_e5x = cCommonMethods.GetFieldValidValue(Module, "FK300729", 1);
            string DRS_e5y = cCommonMethods.GetFieldValidValue(Module, "FK300730", 1);

            if (cCommonMethods.IsNumber(DRS_e5g) && cCommonMethods.IsNumber(DRS_e5h) && cCommonMethods.IsNumber(DRS_e5j) &&
                cCommonMethods.IsNumber(DRS_e5o) && cCommonMethods.IsNumber(DRS_e5p) && cCommonMethods.IsNumber(DRS_e5x) && cCommonMethods.IsNumber(DRS_e5y))
            {
                int pTotal = 0;

                pTotal += setA03_DRS_Loop(DRS_e5g);
                pTotal += setA03_DRS_Loop(DRS_e5h);
                pTotal += setA03_DRS_Loop(DRS_e5j);
                pTotal += setA03_DRS_Loop(DRS_e5o);
                pTotal += setA03_DRS_Loop(DRS_e5p);
                pTotal += setA03_DRS_Loop(DRS_e5x);
                pTotal += setA03_DRS_Loop(DRS_e5y);

                DRS_MH = pTotal.ToString();
            }
        }

        /// <summary>
        /// Maps 3 to 2, 2 to 1, and anything else to 0. Example: values 3, 2, 0, 1, 3, 2, 0 score
        /// 2+1+0+0+2+1+0 = 6.
        /// </summary>
        private int setA03_DRS_Loop(string value)
        {
            if (value == "3")
            {
                return 2;
            }
            else if (value == "2")
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region A04 ADL & IADL MH

        /// <summary>
        /// Locomotion must be set first, because setA04_ADL_HIER reads G1_LOCOMOTION.
        /// </summary>
        private void A04_ADL_AND_IADL_MH()
        {
            setA04_G1_LOCOMOTION();
            setA04_ADL_HIER();
            setA04_IADL();
        }

        /// <summary>
        /// Takes FK301202 when it holds a code from 0 to 6; otherwise falls back to FK301203 if
        /// that is non-blank. When both fail, the value stays empty, and ADL_HIER_MH then stays
        /// empty too.
        /// </summary>
        private void setA04_G1_LOCOMOTION()
        {
            G1_LOCOMOTION = "";
            string G_1bd = cCommonMethods.GetFieldValidValue(Module, "FK301202", 1);
            string G_1bb = cCommonMethods.GetFieldValidValue(Module, "FK301203", 1);

            if (G_1bd == "0" || G_1bd == "1" || G_1bd == "2" || G_1bd == "3" || G_1bd == "4" || G_1bd == "5" || G_1bd == "6")
            {
                G1_LOCOMOTION = G_1bd;
                return;
            }

            if (G_1bb.Trim().Length > 0)
            {
                G1_LOCOMOTION = G_1bb;
            }
        }

        /// <summary>
        /// Produces a hierarchy level from 0 to 6 out of four items, checked from the highest level
        /// down so the first matching rule wins. Level 6 needs all four items at 6 or 8. Level 5
        /// needs locomotion or G_1ba at 6 or 8. Lower levels test codes 4 to 5, then G_1ae or G_1da
        /// at 4 to 8, then any 3, then any 2.
        /// </summary>
        private void setA04_ADL_HIER()
        {
            ADL_HIER_MH = "";

            string G_1ae = cCommonMethods.GetFieldValidValue(Module, "FK301201", 1);
            string G_1da = cCommonMethods.GetFieldValidValue(Module, "FK301204", 1);
            string G_1ba = cCommonMethods.GetFieldValidValue(Module, "FK301205", 1);

            if (G_1ae.Trim().Length > 0 && G1_LOCOMOTION.Trim().Length > 0 && G_1da.Trim().Length > 0 && G_1ba.Trim().Length > 0) 
            {
                if (G_1ae == "6" || G_1ae == "8")
                {
                    if (G1_LOCOMOTION == "6" || G1_LOCOMOTION == "8")
                    {
                        if (G_1da == "6" || G_1da == "8")
                        {
                            if (G_1ba == "6" || G_1ba == "8")
                            {
                                ADL_HIER_MH = "6";
                                return;
                            }
                        }
                    }
                }

                // Example: G_1ae = 6, locomotion = 8, G_1da = 2 and G_1ba = 1 miss level 6 because
                // G_1da is not 6 or 8, so the record lands here at level 5.
                if (G1_LOCOMOTION == "6" || G1_LOCOMOTION == "8" || G_1ba == "6" || G_1ba == "8")
                {
                    ADL_HIER_MH = "5";
                    return;
                }

                if (G1_LOCOMOTION == "4" || G1_LOCOMOTION == "5" || G_1ba == "4" || G_1ba == "5")
                {
                    ADL_HIER_MH = "4";
                    return;
                }

                // Only G_1ae and G_1da can reach level 3 here. Locomotion or G_1ba at 4 or 5 has
                // already returned level 4 above.
                if (G_1ae == "4" || G_1ae == "5" || G_1ae == "6" || G_1ae == "8" || G_1da == "4" || G_1da == "5" || G_1da == "6" || G_1da == "8")
                {
                    ADL_HIER_MH = "3";
                    return;
                }

                if (G_1ae == "3" || G1_LOCOMOTION == "3" || G_1da == "3" || G_1ba == "3")
                {
                    ADL_HIER_MH = "2";
                    return;
                }

                if (G_1ae == "2" || G1_LOCOMOTION == "2" || G_1da == "2" || G_1ba == "2")
                {
                    ADL_HIER_MH = "1";
                    return;
                }

                ADL_HIER_MH = "0";
            }
        }

        /// <summary>
        /// Sums five items, each scored at its own value when it is 1 to 6 and at 0 otherwise,
        /// giving IADL_MH from 0 to 30. A blank in any item leaves IADL_MH empty.
        /// </summary>
        private void setA04_IADL()
        {
            IADL_MH = "";
            string G_1ca = cCommonMethods.GetFieldValidValue(Module, "FK301206", 1);
            string G_1cb = cCommonMethods.GetFieldValidValue(Module, "FK301207", 1);
            string G_1cc = cCommonMethods.GetFieldValidValue(Module, "FK301208", 1);
            string G_1cf = cCommonMethods.GetFieldValidValue(Module, "FK301209", 1);
            string G_1ch = cCommonMethods.GetFieldValidValue(Module, "FK301210", 1);

            if (G_1ca.Trim().Length > 0 && G_1cb.Trim().Length > 0 && G_1cc.Trim().Length > 0
                && G_1cf.Trim().Length > 0 && G_1ch.Trim().Length > 0)
            {
                int pTotal = 0;
                pTotal += setA04_IADL_Loop(G_1ca);
                pTotal += setA04_IADL_Loop(G_1cb);
                pTotal += setA04_IADL_Loop(G_1cc);
                pTotal += setA04_IADL_Loop(G_1cf);
                pTotal += setA04_IADL_Loop(G_1ch);

                IADL_MH = pTotal.ToString();
            }
        }

        /// <summary>
        /// Example: a 6 scores 6 and a 3 scores 3, while a 0 or an 8 scores 0.
        /// </summary>
        private int setA04_IADL_Loop(string value)
        {
            if ((value == "1" || value == "2" || value == "3" || value == "4" || value == "5" || value == "6"))
            {
                return cCommonMethods.ParseInteger(value);
            }

            return 0;
        }
        #endregion

        #region A05 CURRENT VIOLENCE

        /// <summary>
        /// Reduces the violence count to a flag: "1" if at least one of the four items was at 4 or
        /// 5, "0" if none was, and empty when the count is not a number.
        /// </summary>
        private void A05_CURRENT_VIOLENCE()
        {
            CURR_VIOL = "";

            setA05_CURR_VIOL_SUM();

            if (cCommonMethods.IsNumber(CURR_VIOL_SUM))
            {
                CURR_VIOL = "0";

                if (cCommonMethods.ParseInteger(CURR_VIOL_SUM) > 0)
                {
                    CURR_VIOL = "1";
                }
            }
        }

        /// <summary>
        /// Counts how many of four fields hold 4 or 5, giving 0 to 4. DANGER_TO_OTHERS later treats
        /// a count of 3 or more as dangerous.
        /// </summary>
        private void setA05_CURR_VIOL_SUM()
        {
            CURR_VIOL_SUM = "";

            string CV_i1a = cCommonMethods.GetFieldValidValue(Module, "FK300611", 1);
            string CV_j1aa = cCommonMethods.GetFieldValidValue(Module, "FK300906", 1);
            string CV_j1ad = cCommonMethods.GetFieldValidValue(Module, "FK300907", 1);
            string CV_j1ae = cCommonMethods.GetFieldValidValue(Module, "FK300908", 1);

            if (CV_i1a.Trim().Length > 0 && CV_j1aa.Trim().Length > 0 && CV_j1ad.Trim().Length > 0 && CV_j1ae.Trim().Length > 0)
            {
                int pTotal = 0;

                if (CV_i1a == "4" || CV_i1a == "5")
                {
                    pTotal += 1;
                }

                if (CV_j1aa == "4" || CV_j1aa == "5")
                {
                    pTotal += 1;
                }

                if (CV_j1ad == "4" || CV_j1ad == "5")
                {
                    pTotal += 1;
                }

                if (CV_j1ae == "4" || CV_j1ae == "5")
                {
                    pTotal += 1;
                }

                CURR_VIOL_SUM = pTotal.ToString();
            }
        }

        #endregion

        #region A06 RISK INDICATORS

        /// <summary>
        /// Combines four sub-flags into RISK_INDICATOR: "1" if any of them is "1", "0" if all are
        /// set and none is "1", and empty if any is empty. It relies on ADL_HIER_MH from A04 and
        /// CURR_VIOL from A05 already being set.
        /// </summary>
        private void A06_RISK_INDICATORS()
        {
            RISK_INDICATOR = "";

            setA06_CARE_RISK();
            setA06_VIOLENCE_RISK();
            setA06_BEHAVIOUR_RISK();
            setA06_SELF_INJURY_RISK();

            if (CARE_RISK.Trim().Length > 0 && VIOLENCE_RISK.Trim().Length > 0 && SELF_INJURY_RISK.Trim().Length > 0
                && BEHAVIOUR_RISK.Trim().Length > 0)
            {
                if (CARE_RISK == "1" || VIOLENCE_RISK == "1" || SELF_INJURY_RISK == "1" || BEHAVIOUR_RISK == "1")
                {
                    RISK_INDICATOR = "1";
                    return;
                }

                RISK_INDICATOR = "0";
            }
        }

        /// <summary>
        /// An ADL_HIER_MH of 3 or more marks care risk. For example, a hierarchy of 2 gives "0" and
        /// a hierarchy of 5 gives "1".
        /// </summary>
        private void setA06_CARE_RISK()
        {
            CARE_RISK = "";

            if (cCommonMethods.IsNumber(ADL_HIER_MH))
            {
                CARE_RISK = "0";

                if (cCommonMethods.ParseInteger(ADL_HIER_MH) >= 3)
                {
                    CARE_RISK = "1";
                }
            }
        }

        /// <summary>
        /// Current violence is tested first, then FK300909 = 1. Both inputs must be non-blank, even
        /// when CURR_VIOL alone would decide the result.
        /// </summary>
        private void setA06_VIOLENCE_RISK()
        {
            VIOLENCE_RISK = "";

            string OE_j4b = cCommonMethods.GetFieldValidValue(Module, "FK300909", 1);

            if (CURR_VIOL.Trim().Length > 0 && OE_j4b.Trim().Length > 0)
            {
                if (CURR_VIOL == "1")
                {
                    VIOLENCE_RISK = "1";
                    return;
                }

                if (OE_j4b == "1")
                {
                    VIOLENCE_RISK = "1";
                    return;
                }

                VIOLENCE_RISK = "0";
            }
        }

        /// <summary>
        /// Reads FK301003, the same field A02 sums as ABS_pb2. A value of 2 or 3 sets the flag.
        /// </summary>
        private void setA06_BEHAVIOUR_RISK()
        {
            BEHAVIOUR_RISK = "";

            string value = cCommonMethods.GetFieldValidValue(Module, "FK301003", 1);

            if (value.Trim().Length > 0)
            {
                if (value == "2" || value == "3")
                {
                    BEHAVIOUR_RISK = "1";
                    return;
                }

                BEHAVIOUR_RISK = "0";
            }
        }

        /// <summary>
        /// Three rules are tried in order: j5a1 of 4 or 5 together with j5c1 = 1, then j5e from 3
        /// to 5, then j5f = 1. For example, j5a1 = 5 with j5c1 = 0 does not qualify on its own, so
        /// the later rules decide.
        /// </summary>
        private void setA06_SELF_INJURY_RISK()
        {
            SELF_INJURY_RISK = "";

            string OE_j5a1 = cCommonMethods.GetFieldValidValue(Module, "FK300901", 1);
            string OE_j5c1 = cCommonMethods.GetFieldValidValue(Module, "FK300902", 1);
            string OE_j5e = cCommonMethods.GetFieldValidValue(Module, "FK300903", 1);
            string OE_j5f = cCommonMethods.GetFieldValidValue(Module, "FK300904", 1);

            if (OE_j5a1.Trim().Length > 0 && OE_j5c1.Trim().Length > 0 && OE_j5e.Trim().Length > 0 && OE_j5f.Trim().Length > 0)
            {
                if (OE_j5a1 == "4" || OE_j5a1 == "5")
                {
                    if (OE_j5c1 == "1")
                    {
                        SELF_INJURY_RISK = "1";
                        return;
                    }
                }

                if (OE_j5e == "3" || OE_j5e == "4" || OE_j5e == "5")
                {
                    SELF_INJURY_RISK = "1";
                    return;
                }

                if (OE_j5f == "1")
                {
                    SELF_INJURY_RISK = "1";
                    return;
                }

                SELF_INJURY_RISK = "0";
            }
        }
        #endregion

        #region A07 SELF INJURY

        /// <summary>
        /// The despair score starts from SELF_INJURY_ADMIT, so the admit score must be set first.
        /// </summary>
        private void A07_SELF_INJURY()
        {
            setA07_SELF_INJURY_ADMIT();
            setA07_SELF_INJURY_ADMIT_DESPAIR();
        }

        /// <summary>
        /// Points: when j5c1 = 1, j5a1 adds 3 (for 4 to 5), 2 (for 2 to 3) or 1 (for 1). Then j5e
        /// from 3 to 5 adds 1, j5f = 1 adds 1, and admission field FK300402 = 1 adds 1, giving 0 to
        /// 6. Example: j5c1 = 1, j5a1 = 2, j5e = 4, j5f = 0 and b14b = 1 give 2+1+0+1 = 4.
        /// </summary>
        private void setA07_SELF_INJURY_ADMIT()
        {
            SELF_INJURY_ADMIT = "";

            string OE_j5a1 = cCommonMethods.GetFieldValidValue(Module, "FK300901", 1);
            string OE_j5c1 = cCommonMethods.GetFieldValidValue(Module, "FK300902", 1);
            string OE_j5e = cCommonMethods.GetFieldValidValue(Module, "FK300903", 1);
            string OE_j5f = cCommonMethods.GetFieldValidValue(Module, "FK300904", 1);
            // Read through GetAdmissionFieldValue, so a blank here may be filled from the
            // admission assessment before the blank check below.
            string OE_b14b = GetAdmissionFieldValue("FK300402");

            if (OE_j5a1.Trim().Length > 0 && OE_j5c1.Trim().Length > 0 && OE_j5e.Trim().Length > 0 && OE_j5f.Trim().Length > 0 && OE_b14b.Trim().Length > 0)
            {
                int pValue = 0;

                if (OE_j5c1 == "1")
                {
                    if (OE_j5a1 == "4" || OE_j5a1 == "5")
                    {
                        pValue += 3;
                    }

                    if (OE_j5a1 == "2" || OE_j5a1 == "3")
                    {
                        pValue += 2;
                    }

                    if (OE_j5a1 == "1")
                    {
                        pValue += 1;
                    }
                }

                if (OE_j5e == "3" || OE_j5e == "4" || OE_j5e == "5")
                {
                    pValue += 1;
                }

                if (OE_j5f == "1")
                {
                    pValue += 1;
                }

                if (OE_b14b == "1")
                {
                    pValue += 1;
                }

                SELF_INJURY_ADMIT = pValue.ToString();
            }
        }

        /// <summary>
        /// Starts from the admit score and, for each of two fields, adds 2 for a value of 3 and 1
        /// for a value of 2, so the result ranges from 0 to 10. Example: admit 4 with j1oa = 3 and
        /// j1rc = 2 gives 4+2+1 = 7. An empty admit score keeps this score empty.
        /// </summary>
        private void setA07_SELF_INJURY_ADMIT_DESPAIR()
        {
            SELF_INJURY_ADMIT_DESPAIR = "";

            string OE_j1oa = cCommonMethods.GetFieldValidValue(Module, "FK300707", 1);
            string OE_j1rc = cCommonMethods.GetFieldValidValue(Module, "FK300725", 1);

            if (OE_j1oa.Trim().Length > 0 && OE_j1rc.Trim().Length > 0 && cCommonMethods.IsNumber(SELF_INJURY_ADMIT))
            {
                int pValue = cCommonMethods.ParseInteger(SELF_INJURY_ADMIT);

                if (OE_j1oa == "3")
                {
                    pValue += 2;
                }

                if (OE_j1oa == "2")
                {
                    pValue += 1;
                }

                if (OE_j1rc == "3")
                {
                    pValue += 2;
                }

                if (OE_j1rc == "2")
                {
                    pValue += 1;
                }

                SELF_INJURY_ADMIT_DESPAIR = pValue.ToString();
            }
        }
        #endregion

        #region A08 PSYCHOTIC AFFECTIVE IND
        /// <summary>
        /// Scores six items as 2, 1 or 0 each, giving 0 to 12. The category 1 long-stay rules and
        /// the category 3 rules split on this total.
        /// </summary>
        private void A08_PSYCHOTIC_AFFECTIVE_IND()
        {
            PSYCHOTIC_AFFECTIVE_IND = "";

            string OE_j1ma = cCommonMethods.GetFieldValidValue(Module, "FK300713", 1);
            string OE_j1na = cCommonMethods.GetFieldValidValue(Module, "FK300714", 1);
            string OE_j1zh = cCommonMethods.GetFieldValidValue(Module, "FK300721", 1);
            string OE_j1zi = cCommonMethods.GetFieldValidValue(Module, "FK300722", 1);
            string OE_j1zj = cCommonMethods.GetFieldValidValue(Module, "FK300723", 1);
            string OE_j1zk = cCommonMethods.GetFieldValidValue(Module, "FK300724", 1);

            if (OE_j1ma.Trim().Length > 0 && OE_j1na.Trim().Length > 0 && OE_j1zh.Trim().Length > 0 
                && OE_j1zi.Trim().Length > 0 && OE_j1zj.Trim().Length > 0 && OE_j1zk.Trim().Length > 0)
            {
                int pValue = 0;

                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1ma);
                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1na);
                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1zh);
                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1zi);
                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1zj);
                pValue += setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(OE_j1zk);

                PSYCHOTIC_AFFECTIVE_IND = pValue.ToString();
            }
        }

        /// <summary>
        /// Uses the same mapping as setA03_DRS_Loop: 3 becomes 2, 2 becomes 1, and anything else 0.
        /// </summary>
        private int setA08_PSYCHOCTIC_AFFECTIVE_IND_Loop(string value)
        {
            if (value == "3")
            {
                return 2;
            }
            else if (value == "2")
            {
                return 1;
            }
            
            return 0;
        }
        #endregion

        #region A09 BEHAVIOUR ITEMS
        /// <summary>
        /// N_DANGER_ITEMS must be set before DANGER_TO_OTHERS, which reads it together with ABS_mh
        /// and CURR_VIOL_SUM.
        /// </summary>
        private void A09_BEHAVIOUR_ITEMS()
        {
            setA09_N_DANGER_ITEMS();
            setA09_DANGER_TO_OTHERS();
            setA09_BEHAVIOUR_DISTURBANCE();
        }

        /// <summary>
        /// Counts five groups, each adding at most 1 however many of its items match, so the result
        /// is 0 to 5. All nine fields must be non-blank, or the count stays empty.
        /// </summary>
        private void setA09_N_DANGER_ITEMS()
        {
            N_DANGER_ITEMS = "";
            string OE_j1sa1 = cCommonMethods.GetFieldValidValue(Module, "FK300708", 1);
            string OE_j1sc1 = cCommonMethods.GetFieldValidValue(Module, "FK300709", 1);
            string OE_j1sh = cCommonMethods.GetFieldValidValue(Module, "FK300712", 1);
            string OE_j1zk = cCommonMethods.GetFieldValidValue(Module, "FK300723", 1);
            string OE_j1zq = cCommonMethods.GetFieldValidValue(Module, "FK300730", 1);
            string OE_j1zs = cCommonMethods.GetFieldValidValue(Module, "FK300733", 1);
            string OE_pb2 = cCommonMethods.GetFieldValidValue(Module, "FK301002", 1);
            string OE_pb4 = cCommonMethods.GetFieldValidValue(Module, "FK301006", 1);
            string feb_j5g = cCommonMethods.GetFieldValidValue(Module, "FK302005", 1);

            if (OE_j1sa1.Trim().Length > 0 && OE_j1sc1.Trim().Length > 0 && OE_j1sh.Trim().Length > 0 
                && OE_j1zk.Trim().Length > 0 && OE_j1zq.Trim().Length > 0 && OE_j1zs.Trim().Length > 0
                && OE_pb2.Trim().Length > 0 && OE_pb4.Trim().Length > 0 && feb_j5g.Trim().Length > 0)
            {
                int pValue = 0;

                if (OE_j1sa1 == "1" || OE_j1sa1 == "2" || OE_j1sa1 == "3" || OE_j1sc1 == "1" || OE_j1sc1 == "2" || OE_j1sc1 == "3" || OE_j1sh == "1" || OE_j1sh == "2" || OE_j1sh == "3")
                {
                    pValue += 1;
                }

                if (OE_j1zk == "1" || OE_j1zk == "2" || OE_j1zk == "3")
                {
                    pValue += 1;
                }

                if (OE_j1zs == "1" || OE_j1zs == "2" || OE_j1zs == "3")
                {
                    pValue += 1;
                }

                if (OE_pb4 == "1" || OE_pb4 == "2" || OE_pb4 == "3")
                {
                    pValue += 1;
                }

                // This last group mixes rules: j1zq or pb2 at 1 to 3, or j5g exactly 1.
                if (OE_j1zq == "1" || OE_j1zq == "2" || OE_j1zq == "3" || feb_j5g == "1" || OE_pb2 == "1" || OE_pb2 == "2" || OE_pb2 == "3")
                {
                    pValue += 1;
                }

                N_DANGER_ITEMS = pValue.ToString();
            }
        }

        /// <summary>
        /// Any one of these sets "1": ABS_mh at 6 or more, CURR_VIOL_SUM at 3 or more, or all five
        /// danger groups present. Example: ABS_mh 4, a violence count of 3 and 2 danger items give
        /// "1" through the violence count.
        /// </summary>
        private void setA09_DANGER_TO_OTHERS()
        {
            DANGER_TO_OTHERS = "";

            if (cCommonMethods.IsNumber(ABS_mh) && cCommonMethods.IsNumber(CURR_VIOL_SUM) && cCommonMethods.IsNumber(N_DANGER_ITEMS))
            {
                if (cCommonMethods.ParseInteger(ABS_mh) >= 6 || cCommonMethods.ParseInteger(CURR_VIOL_SUM) >= 3 || N_DANGER_ITEMS == "5")
                {
                    DANGER_TO_OTHERS = "1";
                    return;
                }

                DANGER_TO_OTHERS = "0";
            }
        }

        /// <summary>
        /// Flags "1" when FK301008 is 1 or 2, or when any of the other seven fields is 1 to 3. All
        /// eight fields must be non-blank, or the flag stays empty, which sends the category 1
        /// short-stay band to "49".
        /// </summary>
        private void setA09_BEHAVIOUR_DISTURBANCE()
        {
            BEHAVIOUR_DISTURBANCE = "";

            string OE_pb1a = cCommonMethods.GetFieldValidValue(Module, "FK301001", 1);
            string OE_pb2 = cCommonMethods.GetFieldValidValue(Module, "FK301002", 1);
            string OE_pb3 = cCommonMethods.GetFieldValidValue(Module, "FK301003", 1);
            string OE_pb4 = cCommonMethods.GetFieldValidValue(Module, "FK301004", 1);
            string OE_pb4b = cCommonMethods.GetFieldValidValue(Module, "FK301005", 1);
            string OE_pb4d = cCommonMethods.GetFieldValidValue(Module, "FK301006", 1);
            string OE_pb4e = cCommonMethods.GetFieldValidValue(Module, "FK301007", 1);
            string OE_pb4a = cCommonMethods.GetFieldValidValue(Module, "FK301008", 1);

            if (OE_pb1a.Trim().Length > 0 && OE_pb2.Trim().Length > 0 && OE_pb3.Trim().Length > 0 
                && OE_pb4.Trim().Length > 0 && OE_pb4b.Trim().Length > 0 && OE_pb4d.Trim().Length > 0 
                && OE_pb4e.Trim().Length > 0 && OE_pb4a.Trim().Length > 0)
            {
                if (OE_pb4a == "1" || OE_pb4a == "2")
                {
                    BEHAVIOUR_DISTURBANCE = "1";
                    return;
                }

                if (OE_pb1a == "1" || OE_pb1a == "2" || OE_pb1a == "3" || OE_pb2 == "1" || OE_pb2 == "2" || OE_pb2 == "3"
                                || OE_pb3 == "1" || OE_pb3 == "2" || OE_pb3 == "3" || OE_pb4 == "1" || OE_pb4 == "2" || OE_pb4 == "3"
                                || OE_pb4b == "1" || OE_pb4b == "2" || OE_pb4b == "3" || OE_pb4d == "1" || OE_pb4d == "2" || OE_pb4d == "3"
                                || OE_pb4e == "1" || OE_pb4e == "2" || OE_pb4e == "3")
                {
                    BEHAVIOUR_DISTURBANCE = "1";
                    return;
                }

                BEHAVIOUR_DISTURBANCE = "0";
            }
        }
        #endregion

        #region A10 HEALTH PROBLEMS
        /// <summary>
        /// Counts how many of seventeen health items are coded 1 or 2, giving 0 to 17. Any blank
        /// item leaves the count empty, which sends both later category 3 bands to "49".
        /// </summary>
        private void A10_HEALTH_PROBLEMS()
        {
            N_HEALTH_PROBLEMS = "";

            string OE_j2a3 = cCommonMethods.GetFieldValidValue(Module, "FK301401", 1);
            string OE_j2c = cCommonMethods.GetFieldValidValue(Module, "FK301402", 1);
            string OE_j2e3 = cCommonMethods.GetFieldValidValue(Module, "FK301403", 1);
            string OE_j2l = cCommonMethods.GetFieldValidValue(Module, "FK301404", 1);
            string OE_j2h3 = cCommonMethods.GetFieldValidValue(Module, "FK301405", 1);
            string OE_j2j3 = cCommonMethods.GetFieldValidValue(Module, "FK301406", 1);
            string OE_j2m = cCommonMethods.GetFieldValidValue(Module, "FK301407", 1);
            string OE_j2q = cCommonMethods.GetFieldValidValue(Module, "FK301408", 1);
            string OE_j2t = cCommonMethods.GetFieldValidValue(Module, "FK301409", 1);
            string OE_j2u = cCommonMethods.GetFieldValidValue(Module, "FK301410", 1);
            string OE_j2d = cCommonMethods.GetFieldValidValue(Module, "FK301411", 1);
            string OE_j2ae = cCommonMethods.GetFieldValidValue(Module, "FK301412", 1);
            string OE_j2ya = cCommonMethods.GetFieldValidValue(Module, "FK301413", 1);
            string OE_j2yb = cCommonMethods.GetFieldValidValue(Module, "FK301414", 1);
            string OE_j2yc = cCommonMethods.GetFieldValidValue(Module, "FK301415", 1);
            string OE_j2yd = cCommonMethods.GetFieldValidValue(Module, "FK301416", 1);
            string OE_j2yf = cCommonMethods.GetFieldValidValue(Module, "FK301417", 1);

            if (OE_j2a3.Trim().Length > 0 && OE_j2c.Trim().Length > 0 && OE_j2e3.Trim().Length > 0 && OE_j2l.Trim().Length > 0
                && OE_j2h3.Trim().Length > 0 && OE_j2j3.Trim().Length > 0 && OE_j2m.Trim().Length > 0 && OE_j2q.Trim().Length > 0
                && OE_j2t.Trim().Length > 0 && OE_j2u.Trim().Length > 0 && OE_j2d.Trim().Length > 0 && OE_j2ae.Trim().Length > 0
                && OE_j2ya.Trim().Length > 0 && OE_j2yb.Trim().Length > 0 && OE_j2yc.Trim().Length > 0 && OE_j2yd.Trim().Length > 0
                && OE_j2yf.Trim().Length > 0)
            {
                int p_Total = 0;

                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2a3);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2c);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2e3);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2l);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2h3);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2j3);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2m);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2q);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2t);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2u);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2d);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2ae);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2ya);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2yb);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2yc);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2yd);
                p_Total += setA10_HEALTH_PROBLEMS_Loop(OE_j2yf);

                N_HEALTH_PROBLEMS = p_Total.ToString();
            }
        }

        /// <summary>
        /// Codes 1 and 2 each count as one problem; every other code counts as none.
        /// </summary>
        private int setA10_HEALTH_PROBLEMS_Loop(string value)
        {
            if (value == "1" || value == "2")
            {
                return 1;
            }

            return 0;
        }
        #endregion

        #region B01 SET SCIPP CATEGORY
        /// <summary>
        /// Picks the category by testing diagnosis fields in a fixed order, where the first match
        /// wins, then calls that category's method to fill the band IDs. Example: with pMode1a1 = 2
        /// and feb_j4b1j = 1, category 1 is chosen and category 2 is never tested.
        /// </summary>
        private void B01_SET_SCIPP_CATEGORY()
        {
            // These defaults stay in place for any band the chosen category method does not
            // assign.
            SCIPP_1_TO_5 = "49";
            SCIPP_6_TO_730 = "49";
            SCIPP_731_PLUS = "49";

            string OE_OTA = cCommonMethods.GetFieldValidValue(Module, "FK300111", 1);
            string pMode1a = cCommonMethods.GetFieldValidValue(Module, "FK302201", 1);
            string pMode1a1 = cCommonMethods.GetFieldValidValue(Module, "FK302202", 1);
            string pMode1b = cCommonMethods.GetFieldValidValue(Module, "FK302203", 1);
            string pMode1c = cCommonMethods.GetFieldValidValue(Module, "FK302204", 1);
            string pMode1d = cCommonMethods.GetFieldValidValue(Module, "FK302205", 1);
            string pMode1e = cCommonMethods.GetFieldValidValue(Module, "FK302206", 1);
            string pMode1f = cCommonMethods.GetFieldValidValue(Module, "FK302207", 1);
            string feb_j4b = cCommonMethods.GetFieldValidValue(Module, "FK302208", 1);
            string feb_j4i = cCommonMethods.GetFieldValidValue(Module, "FK302209", 1);
            string feb_j4d = cCommonMethods.GetFieldValidValue(Module, "FK302210", 1);
            string feb_j4i1 = cCommonMethods.GetFieldValidValue(Module, "FK302211", 1);
            string feb_j4b1a = cCommonMethods.GetFieldValidValue(Module, "FK302212", 1);
            string feb_j4b1b = cCommonMethods.GetFieldValidValue(Module, "FK302213", 1);
            string feb_j4b1e = cCommonMethods.GetFieldValidValue(Module, "FK302214", 1);
            string feb_j4b1f = cCommonMethods.GetFieldValidValue(Module, "FK302215", 1);
            string feb_j4b1i = cCommonMethods.GetFieldValidValue(Module, "FK302216", 1);
            string feb_j4b1j = cCommonMethods.GetFieldValidValue(Module, "FK302217", 1);
            string feb_j4b1k = cCommonMethods.GetFieldValidValue(Module, "FK302218", 1);
            string feb_j4b1q = cCommonMethods.GetFieldValidValue(Module, "FK302219", 1);
            string feb_j4b1m = cCommonMethods.GetFieldValidValue(Module, "FK302220", 1);
            string feb_j4b1s = cCommonMethods.GetFieldValidValue(Module, "FK302221", 1);
            string feb_j4b1w = cCommonMethods.GetFieldValidValue(Module, "FK302222", 1);

            // Short stay needs FK300111 = 7, feb_j4b1w other than 1, and at least one non-blank
            // value among the twenty-one fields listed below. Any value counts there, including 0,
            // and feb_j4b1w itself is not in that list.
            if (OE_OTA == "7" && feb_j4b1w != "1") // !1
            {
                if (pMode1a.Trim().Length > 0 || pMode1a1.Trim().Length > 0 || pMode1b.Trim().Length > 0 || pMode1c.Trim().Length > 0
                    || pMode1d.Trim().Length > 0 || pMode1e.Trim().Length > 0 || pMode1f.Trim().Length > 0
                    || feb_j4b.Trim().Length > 0 || feb_j4i.Trim().Length > 0 || feb_j4d.Trim().Length > 0
                    || feb_j4i1.Trim().Length > 0 || feb_j4b1a.Trim().Length > 0 || feb_j4b1b.Trim().Length > 0
                    || feb_j4b1e.Trim().Length > 0 || feb_j4b1f.Trim().Length > 0 || feb_j4b1i.Trim().Length > 0
                    || feb_j4b1j.Trim().Length > 0 || feb_j4b1k.Trim().Length > 0 || feb_j4b1q.Trim().Length > 0
                    || feb_j4b1m.Trim().Length > 0 || feb_j4b1s.Trim().Length > 0)
                {
                    Category = "0 - Short Stay";
                    CAT_0_SHORT_STAY_ASSESSMENTS();
                    return;
                }
            }

            // In this test and the ones after it, a code from 1 to 3 counts as the diagnosis being
            // present.
            if (pMode1a1 == "1" || pMode1a1 == "2" || pMode1a1 == "3") // CAT1
            {
                Category = "1 - Schizophrenia and Other Psychotic Disorders";
                CAT_1_SCHIZOPHRENIA_1_TO_5();
                CAT_1_SCHIZOPHRENIA_6_TO_730();
                CAT_1_SCHIZOPHRENIA_731_PLUS();
                return;
            }

            if (feb_j4b1j == "1" || feb_j4b1j == "2" || feb_j4b1j == "3") //CAT2
            {
                Category = "2 - Neurocognitive Disorders";
                CAT_2_COGNITIVE_DISORDERS();
                return;
            }

            if (pMode1b == "1" || pMode1b == "2" || pMode1b == "3"
                || pMode1c == "1" || pMode1c == "2" || pMode1c == "3")
            {
                Category = "3 - Bipolar and Depressive Disorders";
                CAT_3_MOOD_DISORDERS_1_TO_5();
                CAT_3_MOOD_DISORDERS_6_PLUS();
                return;
            }

            if (feb_j4b1k == "1" || feb_j4b1k == "2" || feb_j4b1k == "3") // CAT4
            {
                Category = "4 - Personality Disorders";
                CAT_4_PERSONALITY_DISORDERS();
                return;
            }

            if (feb_j4d == "1" || feb_j4d == "2" || feb_j4d == "3") // CAT5
            {
                Category = "5 - Feeding and Eating Disorders";
                CAT_5_EATING_DISORDERS();
                return;
            }

            // Inside this branch the record becomes category 6 or category 7 and never reaches the
            // later tests. So a feb_j4b1i match without substance indicators also skips the
            // category 9 check.
            if (feb_j4b1i == "1" || feb_j4b1i == "2" || feb_j4b1i == "3") // CAT6
            {
                string weJm30 = cCommonMethods.GetFieldValidValue(Module, "FK300801", 1);
                string weJm1 = cCommonMethods.GetFieldValidValue(Module, "FK300802", 1);
                string weJm5 = cCommonMethods.GetFieldValidValue(Module, "FK300803", 1);
                string weJm7 = cCommonMethods.GetFieldValidValue(Module, "FK300804", 1);
                string weJm11 = cCommonMethods.GetFieldValidValue(Module, "FK300805", 1);
                string weJm13 = cCommonMethods.GetFieldValidValue(Module, "FK300806", 1);
                string weJm17 = cCommonMethods.GetFieldValidValue(Module, "FK300807", 1);
                string weJm31 = cCommonMethods.GetFieldValidValue(Module, "FK300814", 1);

                // Substance indicators are FK300801 = 3, any of six fields at 2 to 5, or FK300814
                // = 0; a single match is enough.
                if (weJm30 == "3" || (weJm1 == "2" || weJm1 == "3" || weJm1 == "4" || weJm1 == "5")
                    || (weJm5 == "2" || weJm5 == "3" || weJm5 == "4" || weJm5 == "5")
                    || (weJm7 == "2" || weJm7 == "3" || weJm7 == "4" || weJm7 == "5")
                    || (weJm11 == "2" || weJm11 == "3" || weJm11 == "4" || weJm11 == "5")
                    || (weJm13 == "2" || weJm13 == "3" || weJm13 == "4" || weJm13 == "5")
                    || (weJm17 == "2" || weJm17 == "3" || weJm17 == "4" || weJm17 == "5")
                    || weJm31 == "0")
                {

                    Category = "6 - Substance Related and Addictive Disorders";
                    CAT_6_SUBSTANCE_USE_DISORDERS();
                    return;
                }

                Category = "7 - Other Disorders";
                CAT_7_OTHER_DISORDERS();
                return;
            }

            // Covers the remaining diagnosis fields; a code from 1 to 3 in any of them gives
            // category 7.
            if (pMode1a == "1" || pMode1a == "2" || pMode1a == "3"
                || pMode1d == "1" || pMode1d == "2" || pMode1d == "3"
                || pMode1e == "1" || pMode1e == "2" || pMode1e == "3"
                || pMode1f == "1" || pMode1f == "2" || pMode1f == "3"
                || feb_j4b == "1" || feb_j4b == "2" || feb_j4b == "3"
                || feb_j4i == "1" || feb_j4i == "2" || feb_j4i == "3"
                || feb_j4i1 == "1" || feb_j4i1 == "2" || feb_j4i1 == "3"
                || feb_j4b1b == "1" || feb_j4b1b == "2" || feb_j4b1b == "3"
                || feb_j4b1a == "1" || feb_j4b1a == "2" || feb_j4b1a == "3"
                || feb_j4b1e == "1" || feb_j4b1e == "2" || feb_j4b1e == "3"
                || feb_j4b1s == "1" || feb_j4b1s == "2" || feb_j4b1s == "3"
                || feb_j4b1q == "1" || feb_j4b1q == "2" || feb_j4b1q == "3"
                || feb_j4b1f == "1" || feb_j4b1f == "2" || feb_j4b1f == "3"
                || feb_j4b1m == "1" || feb_j4b1m == "2" || feb_j4b1m == "3")
            {
                Category = "7 - Other Disorders";
                CAT_7_OTHER_DISORDERS();
                return;
            }

            // Reached only when no diagnosis rule above has matched.
            if (feb_j4b1w == "1")
            {
                Category = "9 - Not Mental Health";
                CAT_9_NOT_MENTAL_HEALTH();
                return;
            }

            // Category 8 leaves every band at "49".
            Category = "8 - Ungroupable";
            CAT_8_UNGROUPABLE();
        }
        #endregion

        #region Cat0 Short Stay Assessments

        /// <summary>
        /// Repeats the FK300111 = 7 test that B01 has already passed before calling this method,
        /// and sets all three bands to "48".
        /// </summary>
        private void CAT_0_SHORT_STAY_ASSESSMENTS()
        {
            string OE_OTA = cCommonMethods.GetFieldValidValue(Module, "FK300111", 1);

            if (OE_OTA == "7") //OA7
            {
                SCIPP_1_TO_5 = "48";
                SCIPP_6_TO_730 = "48";
                SCIPP_731_PLUS = "48";
            }
        }
        #endregion

        #region Cat1 Schizophrenia
        /// <summary>
        /// An empty BEHAVIOUR_DISTURBANCE, which marks incomplete inputs, gives "49"; "1" gives
        /// "1", and "0" gives "2".
        /// </summary>
        private void CAT_1_SCHIZOPHRENIA_1_TO_5()
        {
            if (BEHAVIOUR_DISTURBANCE != "0" && BEHAVIOUR_DISTURBANCE != "1")
            {
                SCIPP_1_TO_5 = "49";
                return;
            }

            if (BEHAVIOUR_DISTURBANCE == "1")
            {
                SCIPP_1_TO_5 = "1";
                return;
            }
            else
            {
                SCIPP_1_TO_5 = "2";
            }
        }

        /// <summary>
        /// Decision tree for the 6-to-730 band, tested from the top down. The order is: danger to
        /// others, then OE_b2e = 4 split by CPS_mh, then DRS of 3 or more split by two fields, then
        /// CPS_mh = 0, then dd2 of 0 to 2 split by IADL, then the despair score. The int values are
        /// parsed before the blank check but used only after it.
        /// </summary>
        private void CAT_1_SCHIZOPHRENIA_6_TO_730()
        {
            int DRS = cCommonMethods.ParseInteger(DRS_MH);
            int IADL = cCommonMethods.ParseInteger(IADL_MH);
            int SELF_INJURY = cCommonMethods.ParseInteger(SELF_INJURY_ADMIT_DESPAIR);
            string OE_j5b = cCommonMethods.GetFieldValidValue(Module, "FK300716", 1);
            string OE_j4c = cCommonMethods.GetFieldValidValue(Module, "FK301201", 1);
            string OE_b2e = "";
            // The field read for OE_b2e depends on the record's fiscal year compared against the
            // cutoff in this condition. CAT_7_OTHER_DISORDERS repeats the same switch, and the two
            // must change together.
            if (Module.ModuleElement.RecordElement.FiscalYear < 2026)
            {
                OE_b2e = cCommonMethods.GetFieldValidValue(Module, "FK302231", 1);
            }
            else
            {
                OE_b2e = cCommonMethods.GetFieldValidValue(Module, "FK302260", 1);
            }

            // A blank in any of these nine inputs sends the band to "49" before any rule runs.
            if (CPS_mh.Trim().Length == 0 || DANGER_TO_OTHERS.Trim().Length == 0 || DRS_MH.Trim().Length == 0 
                || IADL_MH.Trim().Length == 0 || SELF_INJURY_ADMIT_DESPAIR.Trim().Length == 0 || dd2.Trim().Length == 0
                || OE_j5b.Trim().Length == 0 || OE_j4c.Trim().Length == 0 || OE_b2e.Trim().Length == 0)
            {
                SCIPP_6_TO_730 = "49";
                return;
            }

            if (DANGER_TO_OTHERS == "1")
            {
                SCIPP_6_TO_730 = "3";
                return;
            }

            // With code 4, a CPS_mh from 1 to 6 gives "4" and a CPS_mh of "0" gives "5". CPS_mh is
            // known to be non-blank here, so no other value can occur.
            if (OE_b2e == "4")
            {
                if (CPS_mh == "1" || CPS_mh == "2" || CPS_mh == "3" || CPS_mh == "4" || CPS_mh == "5" || CPS_mh == "6")
                {
                    SCIPP_6_TO_730 = "4";
                    return;
                }
                else
                {
                    SCIPP_6_TO_730 = "5";
                    return;
                }
            }

            // DRS_MH is at most 14, so this is a test for 3 or more. Example, once the rules above
            // have passed: DRS 5 with OE_j4c = 0 and OE_j5b = 3 gives "7".
            if (3 <= DRS && DRS <= 14)
            {
                if (OE_j4c == "1" || OE_j4c == "2" || OE_j4c == "3" || OE_j4c == "4" || OE_j4c == "5" || OE_j4c == "6" || OE_j4c == "8")
                {
                    SCIPP_6_TO_730 = "6";
                    return;
                }
                else if (OE_j5b == "2" || OE_j5b == "3")
                {
                    SCIPP_6_TO_730 = "7";
                    return;
                }
                else
                {
                    SCIPP_6_TO_730 = "8";
                    return;
                }
            }

            if (CPS_mh == "0")
            {
                SCIPP_6_TO_730 = "9";
                return;
            }

            // Example: dd2 = 1 with IADL 20 gives "11". With dd2 = 3 the record moves on to the
            // despair test, where a score of 0 gives "13".
            if (dd2 == "0" || dd2 == "1" || dd2 == "2")
            {
                if (0 <= IADL && IADL <= 13)
                {
                    SCIPP_6_TO_730 = "10";
                    return;
                }
                else
                {
                    SCIPP_6_TO_730 = "11";
                    return;
                }
            }

            // SELF_INJURY_ADMIT_DESPAIR is at most 10, so this is a test for a score of at least
            // 1.
            if (1 <= SELF_INJURY && SELF_INJURY <= 10)
            {
                SCIPP_6_TO_730 = "12";
                return;
            }

            SCIPP_6_TO_730 = "13";
        }

        /// <summary>
        /// Long-stay tree: danger to others gives "14", hierarchy 2 to 6 gives "15", hierarchy 1
        /// gives "16", and a psychotic score of 0 to 2 gives "17"; otherwise "18". Example: danger
        /// "0", hierarchy "0" and a psychotic score of 5 give "18".
        /// </summary>
        private void CAT_1_SCHIZOPHRENIA_731_PLUS()
        {
            if (ADL_HIER_MH.Trim().Length == 0 || DANGER_TO_OTHERS.Trim().Length == 0 
                || PSYCHOTIC_AFFECTIVE_IND.Trim().Length == 0)
            {
                SCIPP_731_PLUS = "49";
                return;
            }

            if (DANGER_TO_OTHERS == "1")
            {
                SCIPP_731_PLUS = "14";
                return;
            }

            if (ADL_HIER_MH == "2" || ADL_HIER_MH == "3" || ADL_HIER_MH == "4" || ADL_HIER_MH == "5" || ADL_HIER_MH == "6")
            {
                SCIPP_731_PLUS = "15";
                return;
            }

            if (ADL_HIER_MH == "1")
            {
                SCIPP_731_PLUS = "16";
                return;
            }

            if (PSYCHOTIC_AFFECTIVE_IND == "0" || PSYCHOTIC_AFFECTIVE_IND == "1" || PSYCHOTIC_AFFECTIVE_IND == "2")
            {
                SCIPP_731_PLUS = "17";
                return;
            }

            SCIPP_731_PLUS = "18";
        }
        #endregion

        #region CAT 2 COGNITIVE DISORDERS

        /// <summary>
        /// One result fills all three bands. With ADL 2 to 6, DRS of 3 or more gives "19", then ABS
        /// 3 to 12 gives "20", and otherwise "21"; ADL 0 or 1 gives "22". Example: ADL 4, DRS 1 and
        /// ABS 7 give "20".
        /// </summary>
        private void CAT_2_COGNITIVE_DISORDERS()
        {
            if (cCommonMethods.IsNumber(ADL_HIER_MH) && cCommonMethods.IsNumber(DRS_MH) && cCommonMethods.IsNumber(ABS_mh))
            {
                int ADL = cCommonMethods.ParseInteger(ADL_HIER_MH);
                int DRS = cCommonMethods.ParseInteger(DRS_MH);
                int ABS = cCommonMethods.ParseInteger(ABS_mh);

                if (2 <= ADL && ADL <= 6)
                {
                    if (3 <= DRS && DRS <= 14)
                    {
                        SCIPP_1_TO_5 = "19";
                        SCIPP_6_TO_730 = "19";
                        SCIPP_731_PLUS = "19";
                        return;
                    }
                    else if (3 <= ABS && ABS <= 12)
                    {
                        SCIPP_1_TO_5 = "20";
                        SCIPP_6_TO_730 = "20";
                        SCIPP_731_PLUS = "20";
                        return;
                    }
                    else
                    {
                        SCIPP_1_TO_5 = "21";
                        SCIPP_6_TO_730 = "21";
                        SCIPP_731_PLUS = "21";
                        return;
                    }
                }
                else
                {
                    SCIPP_1_TO_5 = "22";
                    SCIPP_6_TO_730 = "22";
                    SCIPP_731_PLUS = "22";
                    return;
                }
            }
            else
            {
                SCIPP_1_TO_5 = "49";
                SCIPP_6_TO_730 = "49";
                SCIPP_731_PLUS = "49";
            }
        }
        #endregion

        #region CAT3 MOOD DISORDERS

        /// <summary>
        /// Fills only the 1-to-5 band; the 6-plus method fills the other two. A psychotic score of
        /// 1 to 12 gives "23" with an admit self-injury score of 2 to 6 and "24" with any other
        /// admit score. A psychotic score of 0 gives "25".
        /// </summary>
        private void CAT_3_MOOD_DISORDERS_1_TO_5()
        {
            int pValue = cCommonMethods.ParseInteger(PSYCHOTIC_AFFECTIVE_IND);
            int sValue = cCommonMethods.ParseInteger(SELF_INJURY_ADMIT);

            // Guards the values parsed above, which mean nothing when either score is empty.
            if (!cCommonMethods.IsNumber(PSYCHOTIC_AFFECTIVE_IND) || !cCommonMethods.IsNumber(SELF_INJURY_ADMIT))
            {
                SCIPP_1_TO_5 = "49";
                return;
            }

            if (1 <= pValue && pValue <= 12)
            {
                if (2 <= sValue && sValue <= 6)
                {
                    SCIPP_1_TO_5 = "23";
                    return;
                }

                SCIPP_1_TO_5 = "24";
                return;
            }

            SCIPP_1_TO_5 = "25";
        }

        /// <summary>
        /// Fills the 6-to-730 and 731-plus bands with the same ID. Tests run in this order:
        /// psychotic score 4 to 12 split by CPS_mh 2 to 6; IADL 1 to 30 split by health problems,
        /// then by CPS_mh; self-injury risk split by dd2; health problems 1 to 17; otherwise "34".
        /// Example: psychotic 3, IADL 0, risk "1" and dd2 "2" give "31".
        /// </summary>
        private void CAT_3_MOOD_DISORDERS_6_PLUS()
        {
            int pIADL = cCommonMethods.ParseInteger(IADL_MH);
            int pCPS = cCommonMethods.ParseInteger(CPS_mh);
            int pPSYCHO = cCommonMethods.ParseInteger(PSYCHOTIC_AFFECTIVE_IND);
            int pProbleam = cCommonMethods.ParseInteger(N_HEALTH_PROBLEMS);

            // SELF_INJURY_RISK and dd2 are checked here even though they matter only on later
            // branches, so a blank in either sends both bands to "49".
            if (!cCommonMethods.IsNumber(IADL_MH) || !cCommonMethods.IsNumber(CPS_mh)
                || !cCommonMethods.IsNumber(PSYCHOTIC_AFFECTIVE_IND) || !cCommonMethods.IsNumber(SELF_INJURY_RISK)
                || !cCommonMethods.IsNumber(N_HEALTH_PROBLEMS) || !cCommonMethods.IsNumber(dd2))
            {
                SCIPP_6_TO_730 = "49";
                SCIPP_731_PLUS = "49";
                return;
            }

            if (4 <= pPSYCHO && pPSYCHO <= 12)
            {
                if (2 <= pCPS && pCPS <= 6)
                {
                    SCIPP_6_TO_730 = "26";
                    SCIPP_731_PLUS = "26";
                    return;
                }
                else
                {
                    SCIPP_6_TO_730 = "27";
                    SCIPP_731_PLUS = "27";
                    return;
                }   
            }
            else if (1 <= pIADL && pIADL <= 30)
            {
                if (1 <= pProbleam && pProbleam <= 17)
                {
                    if (2 <= pCPS && pCPS <= 6)
                    {
                        SCIPP_6_TO_730 = "28";
                        SCIPP_731_PLUS = "28";
                        return;
                    }
                    else
                    {
                        SCIPP_6_TO_730 = "29";
                        SCIPP_731_PLUS = "29";
                        return;
                    }
                }
                else
                {
                    SCIPP_6_TO_730 = "30";
                    SCIPP_731_PLUS = "30";
                    return; 
                }
            }
            else if (SELF_INJURY_RISK == "1")
            {
                if (dd2 == "2" || dd2 == "3")
                {
                    SCIPP_6_TO_730 = "31";
                    SCIPP_731_PLUS = "31";
                    return;
                }
                else
                {
                    SCIPP_6_TO_730 = "32";
                    SCIPP_731_PLUS = "32";
                    return;
                }
            }
            else if (1 <= pProbleam && pProbleam <= 17)
            {
                SCIPP_6_TO_730 = "33";
                SCIPP_731_PLUS = "33";
                return;
            }
            else
            {
                SCIPP_6_TO_730 = "34";
                SCIPP_731_PLUS = "34";
                return;
            }
        }
        #endregion

        #region CAT4 PERSONALITY DISORDERS
        /// <summary>
        /// Any of the three fields coded 1 to 5 gives "35" for all bands, and none gives "36". A
        /// blank in any of them gives "49".
        /// </summary>
        private void CAT_4_PERSONALITY_DISORDERS()
        {
            string pWe4sd = cCommonMethods.GetFieldValidValue(Module, "FK301513", 1);
            string pWe4sb = cCommonMethods.GetFieldValidValue(Module, "FK301514", 1);
            string pWe4c = cCommonMethods.GetFieldValidValue(Module, "FK301515", 1);

            if (pWe4sd.Trim().Length > 0 && pWe4sb.Trim().Length > 0 && pWe4c.Trim().Length > 0)
            {
                if (pWe4sd == "1" || pWe4sd == "2" || pWe4sd == "3" || pWe4sd == "4" || pWe4sd == "5" 
                    || pWe4sb == "1" || pWe4sb == "2" || pWe4sb == "3" || pWe4sb == "4" || pWe4sb == "5"
                    || pWe4c == "1" || pWe4c == "2" || pWe4c == "3" || pWe4c == "4" || pWe4c == "5")
                {
                    SCIPP_1_TO_5 = "35";
                    SCIPP_6_TO_730 = "35";
                    SCIPP_731_PLUS = "35";
                    return;
                }
                else
                {
                    SCIPP_1_TO_5 = "36";
                    SCIPP_6_TO_730 = "36";
                    SCIPP_731_PLUS = "36";
                    return;
                }
            }
            else
            {
                SCIPP_1_TO_5 = "49";
                SCIPP_6_TO_730 = "49";
                SCIPP_731_PLUS = "49";
                return;
            }
        }
        #endregion

        #region CAT5 EATING DISORDERS
        /// <summary>
        /// Eating disorders need no further inputs; every band gets "37".
        /// </summary>
        private void CAT_5_EATING_DISORDERS()
        {
            SCIPP_1_TO_5 = "37";
            SCIPP_6_TO_730 = "37";
            SCIPP_731_PLUS = "37";
        }
        #endregion

        #region Cat6 Substance Use Disorders
        /// <summary>
        /// Needs all three fields non-blank. If feb_j4b1am is 1 or 2, or FK302014 is 1, then
        /// FK300907 at 1 to 5 gives "38" and any other value "39"; otherwise the result is "40".
        /// FK300907 is the same field A05 counts for current violence.
        /// </summary>
        private void CAT_6_SUBSTANCE_USE_DISORDERS()
        {
            string cJE1q3ai = cCommonMethods.GetFieldValidValue(Module, "FK300907", 1);
            string feb_j4b1am = cCommonMethods.GetFieldValidValue(Module, "FK302009", 1);
            string cJE1k3bj = cCommonMethods.GetFieldValidValue(Module, "FK302014", 1);

            if (cJE1q3ai.Trim().Length > 0 && feb_j4b1am.Trim().Length > 0 && cJE1k3bj.Trim().Length > 0)
            {
                if (feb_j4b1am == "1" || feb_j4b1am == "2" || cJE1k3bj == "1")
                {
                    if (cJE1q3ai == "1" || cJE1q3ai == "2" || cJE1q3ai == "3" || cJE1q3ai == "4" || cJE1q3ai == "5")
                    {
                        SCIPP_1_TO_5 = "38";
                        SCIPP_6_TO_730 = "38";
                        SCIPP_731_PLUS = "38";
                        return;
                    }
                    else
                    {
                        SCIPP_1_TO_5 = "39";
                        SCIPP_6_TO_730 = "39";
                        SCIPP_731_PLUS = "39";
                        return;
                    }
                }
                else
                {
                    SCIPP_1_TO_5 = "40";
                    SCIPP_6_TO_730 = "40";
                    SCIPP_731_PLUS = "40";
                    return;
                }
            }
            else
            {
                SCIPP_1_TO_5 = "49";
                SCIPP_6_TO_730 = "49";
                SCIPP_731_PLUS = "49";
            }
        }
        #endregion

        #region Cat7 Other Disorders
        /// <summary>
        /// A risk indicator of "1" splits on ABS 2 to 12 ("41"), then on a despair score of 3 to 10
        /// ("42"), and otherwise gives "43". Without risk, OE_b2e = 4 gives "44". The two remaining
        /// outcomes give the 731-plus band a different ID from the shorter bands.
        /// </summary>
        private void CAT_7_OTHER_DISORDERS()
        {
            int pABS = cCommonMethods.ParseInteger(ABS_mh);
            int pRISK = cCommonMethods.ParseInteger(RISK_INDICATOR);
            int pSELF_INJURY = cCommonMethods.ParseInteger(SELF_INJURY_ADMIT_DESPAIR);
            string OE_j5i1 = cCommonMethods.GetFieldValidValue(Module, "FK300734", 1);
            string OE_b2e = "";

            if (Module.ModuleElement.RecordElement.FiscalYear < 2026)
            {
                OE_b2e = cCommonMethods.GetFieldValidValue(Module, "FK302231", 1);
            }
            else
            {
                OE_b2e = cCommonMethods.GetFieldValidValue(Module, "FK302260", 1);
            }

            if (cCommonMethods.IsNumber(ABS_mh) && RISK_INDICATOR.Trim().Length > 0 
                && cCommonMethods.IsNumber(SELF_INJURY_ADMIT_DESPAIR) && OE_j5i1.Trim().Length > 0 && OE_b2e.Trim().Length > 0)
            {
                if (RISK_INDICATOR == "1")
                {
                    if (2 <= pABS && pABS <= 12)
                    {
                        SCIPP_1_TO_5 = "41";
                        SCIPP_6_TO_730 = "41";
                        SCIPP_731_PLUS = "41";
                        return;
                    }
                    else if (3 <= pSELF_INJURY && pSELF_INJURY <= 10)
                    {
                        SCIPP_1_TO_5 = "42";
                        SCIPP_6_TO_730 = "42";
                        SCIPP_731_PLUS = "42";
                        return;
                    }
                    else
                    {
                        SCIPP_1_TO_5 = "43";
                        SCIPP_6_TO_730 = "43";
                        SCIPP_731_PLUS = "43";
                        return;
                    }
                }

                if (OE_b2e == "4")
                {
                    SCIPP_1_TO_5 = "44";
                    SCIPP_6_TO_730 = "44";
                    SCIPP_731_PLUS = "44";
                    return;
                }
                else if (OE_j5i1 == "1" || OE_j5i1 == "2")
                {
                    SCIPP_1_TO_5 = "45";
                    SCIPP_6_TO_730 = "45";
                    SCIPP_731_PLUS = "47";
                    return;
                }

                // Example: risk "0", OE_b2e = 1 and OE_j5i1 = 0 end here with "46", "46" and "47".
                SCIPP_1_TO_5 = "46";
                SCIPP_6_TO_730 = "46";
                SCIPP_731_PLUS = "47";
                return;
            }
            else
            {
                SCIPP_1_TO_5 = "49";
                SCIPP_6_TO_730 = "49";
                SCIPP_731_PLUS = "49";
                return;
            }
        }
        #endregion

        #region Cat 8 UnGroupable
        /// <summary>
        /// Category 8 has no inputs and keeps every band at "49".
        /// </summary>
        private void CAT_8_UNGROUPABLE() 
        {
            SCIPP_1_TO_5 = "49";
            SCIPP_6_TO_730 = "49";
            SCIPP_731_PLUS = "49";
        }
        #endregion

        #region Cat 9 Not Mental Health
        /// <summary>
        /// Reached only when feb_j4b1w = 1 and no diagnosis rule matched; all bands get "50".
        /// </summary>
        private void CAT_9_NOT_MENTAL_HEALTH()
        {
            SCIPP_1_TO_5 = "50";
            SCIPP_6_TO_730 = "50";
            SCIPP_731_PLUS = "50";
        }
        #endregion

        /// <summary>
        /// Looks up the group label and CMI for SCIPP_ID by joining LU_SCIPP to LU_SCIPP_Values,
        /// restricted to the year from GetSCIPP_FiscalYear. SCIPP_ID only ever holds the numeric
        /// strings assigned by the category methods, which the Int32 parameter expects.
        /// </summary>
        private void SetSCIPP_CMI()
        {
            int fYear = GetSCIPP_FiscalYear();
            string cmdText = " select s.SGroup, v.CMI from LU_SCIPP s inner join LU_SCIPP_Values v on s.RecordID = v.RecordID where s.RecordID = @rID and v.FiscalYear = @fYear ";

            ICommand cmd = new cCommand(eCommandType.TextStatement, cmdText, "");
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, this.SCIPP_ID));
            cmd.Parameters.Include(new cParameter("@fYear", DbType.Int32, 0, fYear));

            var d = cDataAccess.GetInstance().RetrieveStatement(cmd);

            // A using block accepts a null reference and then disposes nothing, so the null test
            // inside is still reached. When there is no result or no row, Group and CMI keep the
            // values they already had.
            using (d)
            {
                if (d == null)
                {
                    return;
                }
                else if (d.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    // Only the first row is used: column 0 is SGroup and column 1 is CMI, matching
                    // the select order.
                    Group = d.Tables[0].Rows[0][0].ToString();
                    CMI = d.Tables[0].Rows[0][1].ToString();
                }
            }
        }

        /// <summary>
        /// Returns a fixed year rather than the record's fiscal year, so every lookup reads the
        /// LU_SCIPP_Values rows for that one year.
        /// </summary>
        private int GetSCIPP_FiscalYear()
        {
            _ = this.Module.ModuleElement.RecordElement.FiscalYear;

            return 2018;
        }

        /// <summary>
        /// Returns the module's own value for the key. When that value is blank and the module ID's
        /// hash code is neither of the two listed values, it returns the value from the linked
        /// admission assessment instead.
        /// </summary>
        private string GetAdmissionFieldValue(string key)
        {
            string tValue = cCommonMethods.GetFieldValidValue(Module, key, 1);

            if (tValue.Trim().Length == 0 && Module.ModuleElement.ModuleID.GetHashCode() != 300001 && Module.ModuleElement.ModuleID.GetHashCode() != 300000)
            {
                // The admission record is located through the reference in FK300006, together with
                // the key's own table, column and lookup layout from Module.Fields.
                long eReference = cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(Module, "FK300006", 1));

                string tTableName = Module.Fields[key].FieldDetail.TableName;
                int tLayoutID = Module.Fields[key].FieldDetail.LookUpLayout;
                string columnName = Module.Fields[key].FieldDetail.ColumnName;

                tValue = cGetAdmissionAssessmentValue.Execute(eReference, tTableName, columnName, tLayoutID.ToString());
            }

            return tValue;
        }
    }
}
