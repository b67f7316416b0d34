/*
 * Assigns a DPG code to one case and fills in its weight, return code and description on the
 * shared GlobalDataHolding, reading reference tables through MainDataAccess. The constructor runs
 * the whole calculation: it resets the working fields, walks the decision chain from DPG001, then
 * formats the weight and fetches the description. For institution type "1", a run of screening
 * checks sends many cases to "3100", and the cases that pass join type "A" in two championing
 * passes: first the lowest-ranked anaesthetic technique, then the lowest-ranked primary DPG among
 * eligible interventions. The winner may be refined through a split table. Steps call each other
 * directly and share their results through private fields, and most paths end in DPG024, which
 * reads the weight and return code for the chosen DPG.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;


namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Each instance computes one case. DPG001 does not reset the working fields itself, because
    /// InitilizeCalculation does that before calling it.
    /// </summary>
    class CalculatorDPG2009
    {
        /// <summary>
        /// Source of every table lookup: assignment, split, DPG, primary rank, anaesthetic
        /// technique and exclusion.
        /// </summary>
        private MainDataAccess dpgDataAccess;
        /// <summary>
        /// Carries the case's inputs in and its DPG, DPGRIW, DPGRIWReturn and DPGDescription out.
        /// </summary>
        private GlobalDataHolding dpgDataHolding;

        private string DPG_PRIMARY_CODE=""; //* Primary DPG code currently being held as the best answer
        private string DPG_INVALID_FLAG=""; //Y = Invalid
        private string DPG_INTERV_CODE="";
        private string DPG_LOCATION_ATTRIBUTE_CODE="";
        private string DPG_STATUS_ATTRIBUTE_CODE="";
        private string DPG_EXTENT_ATTRIBUTE_CODE="";
        private string DPG_ANESTHETIC_CODE="";
        private string DPG_ANESTHETIC_FLAG=""; //Y/N. Is this record affected by a co-occuring anaesthetic?
        private string DPG_LOW_RANK="";
        private string LOW_ANESTHETIC_RANK = ""; //* Anaesthetic rank currently being held as the best answer
        private string LOW_INTERV_CODE = ""; //* Intervention code currently being held as the best answer
        private string LOW_LOCATION = "";
        private string LOW_ANESTHETIC_FLAG = "";
        private string LOW_ANESTETIC_TECHNIQUE = "";
        private string LOW_DPG_RANK = ""; //* DPG Rank currently being held as the best answer
        private string LOW_DPG = ""; //* Primary DPG code currently being held to form a split
        /// <summary>
        /// CURRENT_* fields hold the candidate under test until DPG116 decides whether it replaces
        /// the LOW_* best answer.
        /// </summary>
        private string CURRENT_DPG_RANK = "";
        private string CURRENT_ANESTHETIC_RANK = "";
        private string CURRENT_INTERV_CODE = "";
        private string CURRENT_DPG = "";
        private string CURRENT_LOCATION = "";
        private string CURRENT_ANESTHETIC_FLAG = "";
        private string CURRENT_ANESTHETIC_TECHNIQUE = "";
        /// <summary>
        /// Space-joined list of every primary DPG already ranked, so a DPG reached through a second
        /// intervention is not ranked twice.
        /// </summary>
        private string DPG_PRIMARY_CODE_PROCESSED = "";
        /// <summary>
        /// Both flags start false and are set only after their loops finish, by DPG300 and DPG600.
        /// </summary>
        private bool EXIT_ANEST_LOOP;
        private bool EXIT_INTV_LOOP;
        


        public CalculatorDPG2009(MainDataAccess da1, GlobalDataHolding dh1)
        {
            dpgDataHolding = dh1;
            dpgDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            // Class code "0" is a key in the assignment and exclusion lookups, so it must be set
            // before DPG001 runs.
            dpgDataHolding.CLASS_CODE = "0";

            DPG_PRIMARY_CODE = "";
            DPG_INVALID_FLAG = "";
            DPG_INTERV_CODE = "";
            DPG_LOCATION_ATTRIBUTE_CODE = "";
            DPG_STATUS_ATTRIBUTE_CODE = "";
            DPG_EXTENT_ATTRIBUTE_CODE = "";
            DPG_ANESTHETIC_CODE = "";

            // 999 and 99 are sentinels above any real rank, so the first ranked candidate always
            // wins. DPG120 tests the literal "999" to detect that no intervention produced a DPG.
            LOW_DPG_RANK = "999";
            LOW_ANESTHETIC_RANK = "99";
            LOW_INTERV_CODE = "";
            LOW_LOCATION = "";
            LOW_ANESTHETIC_FLAG = "";
            LOW_ANESTETIC_TECHNIQUE = "";
            LOW_DPG = "";

            CURRENT_DPG_RANK = "999";
            CURRENT_ANESTHETIC_RANK = "99";
            CURRENT_INTERV_CODE = "";
            CURRENT_DPG = "";
            CURRENT_LOCATION = "";
            CURRENT_ANESTHETIC_FLAG = "";
            CURRENT_ANESTHETIC_TECHNIQUE = "";
            DPG_PRIMARY_CODE_PROCESSED = "";

            EXIT_ANEST_LOOP = false;
            EXIT_INTV_LOOP = false;

            // The description lookup in FinalizeRoutine reads the final DPG, so it must run after
            // the chain has settled it.
            DPG001();

            FinalizeRoutine();
        }

        private void FinalizeRoutine()
        {
            // Pads the weight to four integer and four decimal places, e.g. "1.5" becomes
            // "0001.5000" and "0" becomes "0000.0000".
            decimal calc = Convert.ToDecimal(dpgDataHolding.DPGRIW);
            dpgDataHolding.DPGRIW = Convert.ToString(calc.ToString("0000.0000"));

            DPGDescription();
        }

        private void CalculationError(String CalcError)
        {
            dpgDataHolding.CalculationError = CalcError;
        }

        /// <summary>
        /// Empty end point. Reaching it just returns control back up the chain of calls.
        /// </summary>
        private void DPG0OO()
        {

        }

        public void DPG001()
        {
            // Type "1" goes through the screening checks first. Any other type goes to DPG016,
            // which lets only "A" continue.
            if (dpgDataHolding.InstType == "1")
            {
                DPG0O2();
            }
            else
            {
                DPG016();
            }
        }

        private void DPG0O2()
        {
            if (dpgDataHolding.EntryCode == "S")
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O3();
            }
        }

        private void DPG0O3()
        {
            if (dpgDataHolding.EntryCode == "N")
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O4();
            }

        }

        private void DPG0O4()
        {
            // A stay of 4 or more days is grouped as "3100".
            if (Convert.ToInt16(dpgDataHolding.LengthOfStay) > 3)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O5();
            }
        }

        private void DPG0O5()
        {
            // Comorbidity levels 2 through 7 go to "3100". Levels 0, 1, 8 and above continue.
            if (Convert.ToInt16(dpgDataHolding.Comorbidity_Level) > 1 && Convert.ToInt16(dpgDataHolding.Comorbidity_Level) < 8)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O5A();
            }
        }

        private void DPG0O5A()
        {
            // Codes of six or more characters are tested for a leading "O" with "1" or "2" at
            // index 5, and for a "Z37" prefix.
            if (dpgDataHolding.GetDiagnosisCodes[0] != null && dpgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                if (((dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O") && ((dpgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2") || (dpgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1"))) || (dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 3) == "Z37"))
                {
                    dpgDataHolding.DPG = "3100";
                    DPG024();
                }
                else
                {
                    DPG0O6();
                }

            }
            else
            {
                // This branch handles codes of 3 to 5 characters, since length 6 is handled above.
                // A null code or one shorter than 3 goes straight on, which avoids Substring
                // throwing.
                if (dpgDataHolding.GetDiagnosisCodes[0] != null && dpgDataHolding.GetDiagnosisCodes[0].Length <= 6 && dpgDataHolding.GetDiagnosisCodes[0].Length >= 3)
                {
                    if (dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 3) == "Z37")
                    {
                        dpgDataHolding.DPG = "3100";
                        DPG024();
                    }
                    else
                    {
                        DPG0O6();
                    }
                }
                else
                {
                    DPG0O6();
                }
            }
        }

        private void DPG0O6()
        {
            // CMG values of 990 and above go to "3100".
            if (Convert.ToInt16(dpgDataHolding.CMGValue) > 989)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O7();
            }
        }

        private void DPG0O7()
        {
            // Goes to "3100" when the stay exceeds the acute stay, e.g. a stay of 3 against an
            // acute stay of 2 gives 1 > 0.
            if (Convert.ToInt16(dpgDataHolding.LengthOfStay) - Convert.ToInt16(dpgDataHolding.AcuteLOS) > 0)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O8();
            }
        }

        private void DPG0O8()
        {
            // This is a string comparison, not a numeric one: "06" sorts after "05" and goes to
            // "3100", and so does "5", because '5' sorts after '0'.
            if (String.Compare(dpgDataHolding.DischargeDisp, "05") > 0)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG0O9();
            }
        }

        private void DPG0O9()
        {
            // A transfer flag of "1" in either direction goes to "3100".
            if (String.Compare(dpgDataHolding.TransferTo, "1") == 0 || String.Compare(dpgDataHolding.TransferFrom, "1") == 0)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG012();
            }
        }

        private void DPG012()
        {
            // Only the first intervention slot is checked. An empty slot means no procedure, so
            // the case goes to "3100".
            if (dpgDataHolding.GetinterventionCodes[0] == null || dpgDataHolding.GetinterventionCodes[0] == "")
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG015();
            }
        }

        private void DPG015()
        {
            // Only the first intervention's out-of-hospital flag is checked here. Later slots are
            // filtered one by one in DPG112.
            if (String.Compare(dpgDataHolding.GetIntervOOHCodes[0], "Y") == 0 || String.Compare(dpgDataHolding.OOHReturnCode, "01") == 0)
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
            else
            {
                DPG017();
            }
        }

        private void DPG016()
        {
            // Types other than "1" and "A" go straight to "3100".
            if (dpgDataHolding.InstType == "A")
            {
                DPG017();
            }
            else
            {
                dpgDataHolding.DPG = "3100";
                DPG024();
            }
        }

        private void DPG017()
        {
            // For type "1" this branch cannot be taken, because DPG012 already rejected an empty
            // first slot. An empty slot here therefore leads through DPG120 and DPG122 to "3999"
            // for type "A".
            if (dpgDataHolding.GetinterventionCodes[0] == null || dpgDataHolding.GetinterventionCodes[0] == "")
            {
                DPG_INVALID_FLAG = "Y";
                DPG120(0);
            }
            else
            {
                DPG100();
            }
        }

        private void DPG020(int Index)
        {
            // First tries the assignment table on the intervention code alone, leaving location,
            // status and extent blank.
            DataView tempDataView =
            dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear, dpgDataHolding.CLASS_CODE, dpgDataHolding.GetinterventionCodes[Index],
                "", "", "");

            if (tempDataView.Count > 0)
            {
                CURRENT_INTERV_CODE = dpgDataHolding.GetinterventionCodes[Index];
                CURRENT_DPG = tempDataView[0]["PRIMARY_DPG_CODE"].ToString();
                CURRENT_LOCATION = "";
                CURRENT_ANESTHETIC_FLAG = tempDataView[0]["ANESTHETIC_FLAG"].ToString();

                DPG114(Index);
            }
            else
            {
                DPG021(Index);
            }
            



        }

        private void DPG021(int Index)
        {
            // Second try adds the intervention's location code. If neither lookup matches, the
            // intervention is passed over.
            DataView tempDataView =
            dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear, dpgDataHolding.CLASS_CODE, dpgDataHolding.GetinterventionCodes[Index],
                "", dpgDataHolding.GetIntervLocCodes[Index], "");

            if (tempDataView.Count > 0)
            {
                CURRENT_INTERV_CODE = dpgDataHolding.GetinterventionCodes[Index];
                CURRENT_DPG = tempDataView[0]["PRIMARY_DPG_CODE"].ToString();
                CURRENT_LOCATION = "";
                CURRENT_ANESTHETIC_FLAG = tempDataView[0]["ANESTHETIC_FLAG"].ToString();

                DPG114(Index);
            }
            else
            {
                DPG400();
            }
        }

        private void DPG022(int Index)
        {
            // With no anaesthetic effect, the best primary DPG becomes the final DPG as it is.
            // Otherwise DPG121 may refine it through the split table.
            if (DPG_ANESTHETIC_FLAG != "Y")
            {
                dpgDataHolding.DPG = LOW_DPG;
                DPG024();
            }
            else
            {
                DPG121(Index);
            }
        }

        private void DPG023()
        {
            // Looks up the split DPG for the winning primary DPG and anaesthetic technique. The
            // technique is "" if no anaesthetic code was present.
            DataView tempDataView =
            dpgDataAccess.SearchDpgSplit09Table(dpgDataHolding.GrouperYear, LOW_DPG, LOW_ANESTETIC_TECHNIQUE);

            if (tempDataView.Count > 0)
            {
                dpgDataHolding.DPG = tempDataView[0]["DPG_CODE"].ToString();
                DPG024();
            }
            else
            {
                // A missing split row ends with "3999", weight 0 and return code "94". DPG024 is
                // not called here.
                dpgDataHolding.DPG = "3999";
                dpgDataHolding.DPGRIW = "0";
                dpgDataHolding.DPGRIWReturn = "94";
                DPG0OO();
            }
            
        }

        private void DPG024()
        {
            
            // Terminal lookup for every assigned DPG. An unknown DPG becomes "3999" with weight 0
            // and return code "92".
            DataView tempDataView =
            dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear,dpgDataHolding.DPG);

            if (tempDataView.Count > 0)
            {
                dpgDataHolding.DPGRIW = tempDataView[0]["DPG_RIW"].ToString();
                dpgDataHolding.DPGRIWReturn = tempDataView[0]["DPG_RETURN_CODE"].ToString();
                DPG0OO();
            }
            else
            {
                dpgDataHolding.DPG = "3999";
                dpgDataHolding.DPGRIW = "0";
                dpgDataHolding.DPGRIWReturn = "92";
                DPG0OO();
            }
        }

        private void DPGDescription()
        {

            // Runs after the chain, so it describes whatever DPG was finally set, including the
            // "3999" and "3100" fallbacks. If there is no row, the description is set to "".
            DataView tempDataView =
            dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear, dpgDataHolding.DPG);

            if (tempDataView.Count > 0)
                dpgDataHolding.DPGDescription = tempDataView[0]["DPG_LONG_E_DESC"].ToString();
            else
                dpgDataHolding.DPGDescription = "";
        }

        //**** Championing Two Procedure Codes with Anaesthesia ****
        private void DPG100()
        {
            //* Reset array index
            int Index = 0;

            //**** Find codes with valid Anaesthesia Types ****
            for (Index = 0; Index <= dpgDataHolding.GetIntervAnestCodes.GetUpperBound(0); Index++)
            {
                // Null or empty anaesthetic slots are skipped, so gaps in the array are allowed.
                if (dpgDataHolding.GetIntervAnestCodes[Index] != null && !EXIT_ANEST_LOOP && dpgDataHolding.GetIntervAnestCodes[Index].Length > 0)
                {
                    DPG101(Index);
                }
            }

            Index = 0;
            // The anaesthetic winner must be known before DPG105, because DPG113 checks each
            // intervention against LOW_ANESTETIC_TECHNIQUE.
            DPG300();
            DPG105();
        }


        private void DPG101(int Index)
        {
            DataView tempDataView =
            dpgDataAccess.SearchAnestheticTechTable(dpgDataHolding.GetIntervAnestCodes[Index]);

            if (tempDataView.Count > 0)
            {
                CURRENT_ANESTHETIC_RANK = tempDataView[0]["anesthetic_technique_rank"].ToString();
                DPG102(Index);
            }
            else
            {
                // A technique missing from the table gets rank 98. This still beats the starting
                // 99, and DPG121 later treats a winning 98 as invalid.
                CURRENT_ANESTHETIC_RANK = "98";
                DPG102(Index);
            }
        }

        private void DPG102(int Index)
        {
            // Ranks are compared as integers with a strict less-than, so ties keep the earlier
            // code. For ranks 5, 3, 3 the second code wins.
            if (Convert.ToInt32(CURRENT_ANESTHETIC_RANK) < Convert.ToInt32(LOW_ANESTHETIC_RANK) & Index >= 0)
            {
                LOW_ANESTHETIC_RANK = CURRENT_ANESTHETIC_RANK;
                LOW_ANESTETIC_TECHNIQUE = dpgDataHolding.GetIntervAnestCodes[Index];
                DPG200();
            }
            else
            {
                DPG200();
            }
        }

        //************ Championing 20 Procedure Codes (without anaesthesia) ****************
        private void DPG105()
        {
            int Index = 0;

            // Blank or whitespace-only intervention slots are skipped. Each remaining code passes
            // the filters DPG110 to DPG113 before it is ranked.
            for (Index = 0; Index <= dpgDataHolding.GetinterventionCodes.GetUpperBound(0); Index++)
            {
                if (dpgDataHolding.GetinterventionCodes[Index] != null && dpgDataHolding.GetinterventionCodes[Index].Trim() != "" && !EXIT_INTV_LOOP)
                {
                    DPG110(Index);
                }
            }

            Index = 0;
            DPG600();
            // Always decides using slot index 0. The index only matters in DPG120's call chain,
            // and none of those steps read an intervention slot.
            DPG120(Index);
        }

        private void DPG110(int Index)
        {
            // A code of all "Z" characters records the invalid flag and is not ranked. The flag
            // only affects the outcome if no other intervention yields a DPG.
            if (dpgDataHolding.GetinterventionCodes[Index] == "ZZZZZZZZZZ")
            {
                DPG_INVALID_FLAG = "Y";
                DPG_INTERV_CODE = dpgDataHolding.GetinterventionCodes[Index];
                DPG_LOCATION_ATTRIBUTE_CODE = "";
                DPG_ANESTHETIC_CODE = "";
                
               
                DPG400();
            }
            else
            {
                DPG111(Index);
            }
        }

        private void DPG111(int Index)
        {
            // Interventions with status "A" are not ranked.
            if (dpgDataHolding.GetIntervStatusCodes[Index] == "A") DPG400();
            else DPG112(Index);
        }

        private void DPG112(int Index)
        {
            // Out-of-hospital interventions are not ranked.
            if (dpgDataHolding.GetIntervOOHCodes[Index] == "Y") DPG400();
            else DPG113(Index);
        }

        private void DPG113(int Index)
        {
            // An intervention excluded in combination with the winning anaesthetic technique is
            // not ranked.
            DataView tempDataView =
            dpgDataAccess.SearchAnestheticExclusionTable(dpgDataHolding.GrouperYear, dpgDataHolding.CLASS_CODE, dpgDataHolding.GetinterventionCodes[Index],
                LOW_ANESTETIC_TECHNIQUE);

            if (tempDataView.Count > 0)
            {
                DPG400();
            }
            else
            {
                DPG020(Index);
            }
        }

        private void DPG114(int Index)
        {
            // This is a substring search on the space-joined list, so an empty CURRENT_DPG always
            // counts as already processed.
            if (DPG_PRIMARY_CODE_PROCESSED.Contains(CURRENT_DPG))
            {
                DPG400();
            }
            else
            {
                DPG115(Index);
            }
        }

        private void DPG115(int Index)
        {
            
            // Fetches the rank of the candidate's primary DPG. A lower number is preferred.
            DataView tempDataView =
                dpgDataAccess.SearchPrimaryDPGTable(dpgDataHolding.GrouperYear, CURRENT_DPG);

            if (tempDataView.Count > 0)
            {
                CURRENT_DPG_RANK = tempDataView[0]["primary_dpg_rank"].ToString();
                DPG116(Index);
            }
            else
            {
                // An unranked primary DPG sets the "3999" fallback with return code "99" and skips
                // the candidate. Later steps in DPG120 set the outputs again.
                dpgDataHolding.DPG = "3999";
                dpgDataHolding.DPGRIW = "0";
                dpgDataHolding.DPGRIWReturn = "99";
                DPG400();
            }
            
        }

        private void DPG116(int Index)
        {
            // Integer comparison with strict less-than: for ranks 40, 15, 15 on different DPGs,
            // the 15 seen first is kept.
            if (Convert.ToInt32(CURRENT_DPG_RANK) < Convert.ToInt32(LOW_DPG_RANK))
            {
                LOW_DPG_RANK = CURRENT_DPG_RANK;
                LOW_DPG = CURRENT_DPG;
                LOW_INTERV_CODE = CURRENT_INTERV_CODE;
                LOW_LOCATION = CURRENT_LOCATION;
                LOW_ANESTHETIC_FLAG = CURRENT_ANESTHETIC_FLAG;
                // The DPG is recorded whether or not it wins, so DPG114 skips later interventions
                // mapping to the same DPG.
                DPG_PRIMARY_CODE_PROCESSED = DPG_PRIMARY_CODE_PROCESSED + " " + CURRENT_DPG;
                DPG400();

            }
            else
            {
                DPG_PRIMARY_CODE_PROCESSED = DPG_PRIMARY_CODE_PROCESSED + " " + CURRENT_DPG;
                DPG400();
            }
        }

        private void DPG120(int Index)
        {
            // Rank still "999" means no intervention produced a ranked DPG. The outcome then
            // depends only on the invalid flag.
            if (LOW_DPG_RANK == "999")
            {
                DPG120A(Index);
            }
            else
            {
                // Copies the best candidate into the DPG_* result fields that DPG022 reads.
                DPG_PRIMARY_CODE = LOW_DPG;
                DPG_INTERV_CODE = LOW_INTERV_CODE;
                DPG_LOCATION_ATTRIBUTE_CODE = LOW_LOCATION;
                DPG_STATUS_ATTRIBUTE_CODE = "";
                DPG_EXTENT_ATTRIBUTE_CODE = "";
                DPG_ANESTHETIC_CODE = LOW_ANESTETIC_TECHNIQUE;
                DPG_ANESTHETIC_FLAG = LOW_ANESTHETIC_FLAG;
                DPG022(Index);
            }


        }

        private void DPG120A(int Index)
        {
            if (DPG_INVALID_FLAG == "Y")
            {
                DPG122(Index);
            }
            else
            {
                // Valid interventions that produced no DPG give "3000".
                dpgDataHolding.DPG = "3000";
                DPG024();
            }
            
        }

        private void DPG121(int Index)
        {
            // A winning technique of rank 98 is unknown to the technique table, so no split can be
            // formed and the case is handled as invalid.
            if (LOW_ANESTHETIC_RANK == "98")
            {
                DPG122(Index);
            }
            else
            {
                DPG023();
            }
        }

        private void DPG122(int Index)
        {
            // An invalid case gives "3999" for type "A" and "3100" otherwise, and both still go
            // through DPG024 for weight and return code.
            if (dpgDataHolding.InstType == "A")
            {
                DPG_INVALID_FLAG = "Y"; 
                dpgDataHolding.DPG = "3999";
                DPG024();
            }
            else
            {
                DPG_INVALID_FLAG = "Y"; 
                dpgDataHolding.DPG = "3100";
                DPG024();
                
            }
        }

        #region "Utilities"
        private void DPG200()
        {
        }

        private void DPG300()
        {
            // Called only after the anaesthetic loop has finished.
            EXIT_ANEST_LOOP = true;
        }

        private void DPG400()
        {
        }

        private void DPG600()
        {
            // Called only after the intervention loop has finished.
            EXIT_INTV_LOOP = true;
        }
        #endregion
    }
}
