/*
 * Computes the PURS score for one module, only for four module IDs, and leaves it in the PURS
 * property that cCalcGrouperOutcomeScales copies after calling Execute. Execute reads item fields,
 * one of them from a key that depends on the module ID, maps each value to a small item score and
 * sums the scores. For CurrentCCRS_05, one item is derived instead from an earlier record found by
 * cCheckPreviousFiscalQuarterCCRS, and without such a record PURS stays empty. Any blank required
 * field also leaves PURS empty.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;

namespace LORLANIX.ModuleManagement
{
    public class cCalcGrouperPURS
    {
        //---------------------------------------------------------------------
        internal cCalcGrouperPURS(IModule module)
        {
            Module = module;
            Clear();
        }
        
        //---------------------------------------------------------------------
        IModule Module { get; set; }

        //---------------------------------------------------------------------
        private int M2a_Prev { get; set; }
        
        //---------------------------------------------------------------------
        private int M2b_Prev { get; set; }
        
        //---------------------------------------------------------------------
        private int Ax_Prev { get; set; }

        //---------------------------------------------------------------------
        public string PURS { get; set; }
        
        //---------------------------------------------------------------------
        public void Execute()
        {
            Clear();
            // Starting from an empty string means every early return below leaves PURS empty.
            PURS = "";

            // apply only to MDS 2.0 Assessment (SCI/NH/HC), and MDS 3.0 NH/SNF Assessment
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_01 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_02 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_03 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_05)
            {
                return;
            }

            // Both keys go to the earlier-record lookup below.
            long linkKey = Module.ModuleDataAccess.LinkKey;
            long assessmentKey = Module.ModuleDataAccess.RecordKey;

            // following are required field
            string a1 = cCommonMethods.GetFieldValidValue(Module, "FK201202", 1);
            string a2 = cCommonMethods.GetFieldValidValue(Module, "FK201103", 1);
            string a3 = cCommonMethods.GetFieldValidValue(Module, "FK201107", 1);
            string a4 = cCommonMethods.GetFieldValidValue(Module, "FK201712", 1);
            string a5 = cCommonMethods.GetFieldValidValue(Module, "FK201432", 1);
            string a6 = cCommonMethods.GetFieldValidValue(Module, "FK201415", 1);
            string a7 = cCommonMethods.GetFieldValidValue(Module, "FK201721", 1);
            string a8 = "";
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                a8 = cCommonMethods.GetFieldValidValue(Module, "FK201514", 1);
            }
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                a8 = cCommonMethods.GetFieldValidValue(Module, "FK201515", 1);
            }
            // Any blank required field stops the calculation. Trim makes values made only of
            // whitespace count as blank.
            if (a1.Trim().Length == 0 ||
                a2.Trim().Length == 0 ||
                a3.Trim().Length == 0 ||
                a8.Trim().Length == 0 ||
                a4.Trim().Length == 0 ||
                a5.Trim().Length == 0 ||
                a6.Trim().Length == 0)
            {
                return;
            }
            if (a7.Trim().Length == 0 && Module.ModuleElement.ModuleID != eModuleID.CurrentCCRS_05)   // M30-M34.C optional in MDS3.0
            {
                return;
            }

            // The record's own date is used for the lookup when it is a valid date. Otherwise
            // today's date, formatted by GetDateFormatWithBackSlash, is used.
            string iso_current_date = cCommonMethods.GetFieldValidValue(Module, "FK200007", 1);
            if (!cCommonMethods.IsDate(iso_current_date))
            {
                iso_current_date = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
            }
            
            // Each item score starts at 0, so a value outside the listed digits adds nothing to
            // the sum.
            int m2_score = 0;
            int m3a_score = 0;
            int m3b_score = 0;
            int ma_score = 0;
            int m3c_score = 0;
            int m4a_score = 0;
            int m4b_score = 0;
            Ax_Prev = 0;    // we use this prev-Ax value to alter the eventual calculation of PURS, depending on condition
            string previousM2a;
            string previousM2b;
            // A positive return means an earlier record was found. Its two out values are parsed,
            // and Ax_Prev is set to 1.
            if (cCheckPreviousFiscalQuarterCCRS.Execute(linkKey, assessmentKey, iso_current_date, out previousM2a, out previousM2b) > 0)
            {
                M2a_Prev = cCommonMethods.ParseInteger(previousM2a);
                M2b_Prev = cCommonMethods.ParseInteger(previousM2b);

                Ax_Prev = 1;
            }

            if (a1 == "0" || a1 == "1")
            {
                m2_score = 0;
            }
            else if (a1 == "2" || a1 == "3" || a1 == "4")
            {
                m2_score = 1;
            }

            if (a2 == "0" || a2 == "1" || a2 == "2")
            {
                m3a_score = 0;
            }
            else if (a2 == "3" || a2 == "4" || a2 == "8")
            {
                m3a_score = 1;
            }

            if (a3 == "0" || a3 == "1" || a3 == "2")
            {
                m3b_score = 0;
            }
            else if (a3 == "3" || a3 == "4" || a3 == "8")
            {
                m3b_score = 1;
            }

            // a8 values "0" and "9" score 0, and "1" scores 1.
            if (a8 == "0" || a8 == "9")
            {
                ma_score = 0;
            }
            else if (a8 == "1")
            {
                ma_score = 1;
            }

            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                if (a7 == "0")
                {
                    m3c_score = 0;
                }
                else if (a7 == "1")
                {
                    m3c_score = 2;
                }
            }

            // For CurrentCCRS_05 this item comes from the earlier record: 2 when a4 is "0" and
            // M2a_Prev is above 0, otherwise 0. With no earlier record it becomes -1, which blocks
            // the sum below.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                if (Ax_Prev == 1)
                {
                    if (a4 == "0" && M2a_Prev > 0)
                    {
                        m3c_score = 2;
                    }
                    else
                    {
                        m3c_score = 0;
                    }
                }
                else
                {
                    m3c_score = -1;
                }
            }

            if (a5 == "0" || a5 == "1")
            {
                m4a_score = 0;
            }
            else if (a5 == "2")
            {
                m4a_score = 1;
            }

            if (a6 == "0")
            {
                m4b_score = 0;
            }
            else if (a6 == "1")
            {
                m4b_score = 1;
            }

            // compute purs score
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_02 ||
                Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_03)
            {
                // Example: a1="3", a2="4", a3="1", a8="1", a7="1", a5="2" and a6="0" give
                // 1+1+0+1+2+1+0 = 6.
                PURS = (m2_score + m3a_score + m3b_score + ma_score + m3c_score + m4a_score + m4b_score).ToString();
                return;
            }
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_05)
            {
                // A -1 marker leaves PURS empty instead of entering the sum.
                if (m3c_score == -1)
                {
                    PURS = "";
                    return;
                }
                PURS = (m2_score + m3a_score + m3b_score + ma_score + m3c_score + m4a_score + m4b_score).ToString();
            }
        }

        //---------------------------------------------------------------------
        private void Clear()
        {

        }
    }
}
