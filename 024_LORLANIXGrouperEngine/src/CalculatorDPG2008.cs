/*
 * Assigns a DPG code, its weight (DPGRIW), return code and description for one record held in the
 * shared GlobalDataHolding, reading Tables D, E and F through MainDataAccess. Construction runs
 * the whole calculation as a chain of routines, each testing one condition and either calling the
 * next routine or setting a DPG and jumping to the Table F lookup. Acute records (InstType "1")
 * and ambulatory records ("A") take separate screening chains that meet at the Table D lookup, and
 * any other type gets 3100 at once. Every path ends in DPGOOO, which formats the weight and loads
 * the description.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
    class CalculatorDPG2008
    {
        /// <summary>
        /// Supplies the Table D, E and F searches; every query passes the record's GrouperYear.
        /// </summary>
        private DataAccess.MainDataAccess dpgDataAccess;
        /// <summary>
        /// Shared record: the routines read their inputs from it and write DPG, DPGRIW,
        /// DPGRIWReturn and DPGDescription back into it.
        /// </summary>
        private Interface.GlobalDataHolding dpgDataHolding;
        /// <summary>
        /// Set from the first Table D row in DPGO20 or DPGO21 and read by DPGO22 to decide whether
        /// the anesthetic split in Table E applies.
        /// </summary>
        private string DPGAnestheticFlag;
        /// <summary>
        /// Primary DPG from the same Table D row; DPGO22 assigns it directly, or DPGO23 uses it as
        /// the key into Table E.
        /// </summary>
        private string DPG_PRIMARY_CODE;

        public CalculatorDPG2008(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            dpgDataHolding = dh1;
            dpgDataAccess = da1;
            // The whole grouping runs here, so the results are in the holding object as soon as
            // the constructor returns.
            InitilizeCalculation();
        }
        private void InitilizeCalculation()
        {
            // CLASS_CODE is written to the shared holding before the chain starts because DPGO20
            // and DPGO21 pass it to the Table D search.
            dpgDataHolding.CLASS_CODE = "0";
            DPG_PRIMARY_CODE = "";
            DPGOO1();
            // Every path through DPGOO1 already ends in DPGOOO, which runs FinalizeRoutine; this
            // second call reformats the already formatted weight and reloads the description,
            // leaving both as they were.
            FinalizeRoutine();
        }
        private void FinalizeRoutine()
        {
            // Parses the weight written by DPGO24 or DPGO23: "0.8532" becomes 0.8532 and is stored
            // back as "0000.8532", and the "0" set on a failed lookup becomes "0000.0000".
            decimal Temp=Convert.ToDecimal(dpgDataHolding.DPGRIW);
            dpgDataHolding.DPGRIW = Convert.ToString(Temp.ToString("0000.0000"));
            // The description is looked up only after the final DPG is settled, since the later
            // routines can still overwrite DPG with 3999.
            DPGDescription();
        }
        private void CalculationError(string CalcError)
        {
            dpgDataHolding.CalculationError = CalcError;
        }

        //OOO Routine
        private void DPGOOO()
        {
            FinalizeRoutine();
        }

        //OO1 Routine
        public void DPGOO1()
        {
            // InstType "1" takes the acute screening chain; anything else goes to DPGO16, which
            // accepts only ambulatory "A".
            if (dpgDataHolding.InstType == "1")//Acute
            {
                DPGOO2();
            }
            else
            {
                DPGO16();
            }
        }
        //OO2 Routine
        private void DPGOO2()
        {
            // Each screening step below follows the same pattern: a failing record gets DPG 3100
            // and goes straight to the Table F lookup in DPGO24, and a passing one moves on to the
            // next step.
            if (dpgDataHolding.EntryCode == "S")//Boarder and Stillborn
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO3();
            }
        }
        //OO3 Routine
        private void DPGOO3()
        {
            if (dpgDataHolding.EntryCode == "N")//Newborn
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO4();
            }
        }
        //OO4 Routine
        private void DPGOO4()
        {
            // LengthOfStay is parsed as a 16-bit integer, so a non-numeric value throws
            // FormatException; a stay of 4 or more days is not grouped.
            if (Convert.ToInt16(dpgDataHolding.LengthOfStay) > 3)
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO5();
            }
        }
        //OO5 Routine
        private void DPGOO5()
        {
            // Only comorbidity levels 2 to 7 stop grouping; "0", "1" and "8" go on to the
            // diagnosis check.
            if (Convert.ToInt16(dpgDataHolding.Comorbidity_Level) > 1 && Convert.ToInt16(dpgDataHolding.Comorbidity_Level) < 8)//2-7
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO5A();
            }
        }
        //OO5A
        private void DPGOO5A()
        {
            // Codes of six or more characters are tested on their first and sixth characters and
            // on the Z37 prefix; codes of three to five characters are tested on the prefix only,
            // and null or shorter codes go straight on to DPGOO6.
            if (dpgDataHolding.GetDiagnosisCodes[0] != null && dpgDataHolding.GetDiagnosisCodes[0].Length >= 6)
            {
                // && binds tighter than ||, so this reads (starts with "O" and sixth character "1"
                // or "2") or starts with "Z37"; for example, "O60102" and "Z37000" both stop here,
                // while "O60103" goes on.
                if (dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 1) == "O" && (dpgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "2" || dpgDataHolding.GetDiagnosisCodes[0].Substring(5, 1) == "1") || (dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 3) == "Z37"))
                {
                    dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                    DPGO24();
                }
                else
                {
                    DPGOO6();
                }
            }
            else if (dpgDataHolding.GetDiagnosisCodes[0] != null && dpgDataHolding.GetDiagnosisCodes[0].Length <= 6 && dpgDataHolding.GetDiagnosisCodes[0].Length >= 3)
            {
                // Length 6 is already caught above, so this branch sees lengths 3 to 5, and only
                // the Z37 prefix can stop them.
                if (dpgDataHolding.GetDiagnosisCodes[0].Substring(0, 3) == "Z37")
                {
                    dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                    DPGO24();
                }
                else
                {
                    DPGOO6();
                }
            }
            else
            {
                DPGOO6();
            }
        }
        //OO6 Routine
        private void DPGOO6()
        {
            // CMG values above 989 are not grouped: 990 gives 3100, while 989 continues.
            if (Convert.ToInt16(dpgDataHolding.CMGValue) > 989)
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO7();
            }
        }
        //OO7 Routine
        private void DPGOO7()
        {
            // Stops when the stay exceeds AcuteLOS: a stay of 3 with AcuteLOS 2 gives 1 and is set
            // to 3100, while a stay equal to AcuteLOS continues.
            if (Convert.ToInt16(dpgDataHolding.LengthOfStay) - Convert.ToInt16(dpgDataHolding.AcuteLOS) > 0)
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGOO8();
            }
        }
        //OO8 Routine
        private void DPGOO8()
        {
            // string.Compare orders the codes as text, so "01" to "05" continue while "06" and
            // higher stop; a one-digit "5" sorts after "05" and stops, and a null disposition
            // sorts first and continues.
            if (string.Compare(dpgDataHolding.DischargeDisp, "05") <= 0)
            {
                DPGOO9();
            }
            else
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
        }
        //OO9 Routine
        private void DPGOO9()
        {
            // A transfer flag of "1" in either direction stops grouping.
            if (string.Compare(dpgDataHolding.TransferTo, "1") == 0 || string.Compare(dpgDataHolding.TransferFrom, "1") == 0)
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO10();
            }
        }
        //O10 Routine
        private void DPGO10()
        {
            // Partition "I" requires the first intervention to match InterventionUsed; other
            // partitions only require that a first intervention exists.
            if (string.Compare(dpgDataHolding.MCCPartitionCode, "I") == 0)
            {
                DPGO11();
            }
            else
            {
                DPGO12();
            }
        }
        //O11 Routine
        private void DPGO11()
        {
            // Both paths meet at DPGO13, so from here to the Table D lookup only the first entry
            // of GetinterventionCodes is judged.
            if (dpgDataHolding.InterventionUsed != dpgDataHolding.GetinterventionCodes[0])
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO13();
            }
        }
        //O12 Routine
        private void DPGO12()
        {
            // Whitespace-only codes count as missing here, while DPGO14 rejects only the exact
            // empty string.
            if (dpgDataHolding.GetinterventionCodes[0] == null || dpgDataHolding.GetinterventionCodes[0].Trim() == "")
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO13();
            }
        }
        //O13 Routine
        private void DPGO13()
        {
            // A first intervention with status "A" stops grouping here, as it does on the
            // ambulatory path in DPGO18.
            if (dpgDataHolding.GetIntervStatusCodes[0] == "A")
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO14();
            }
        }
        //O14 Routine
        private void DPGO14()
        {
            if (dpgDataHolding.GetinterventionCodes[0] == "")
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO15();
            }
        }
        //O15 Routine
        private void DPGO15()
        {
            // An out-of-hospital indicator "Y" on the first intervention, or an OOH return code of
            // "01", stops grouping; otherwise the acute record reaches the Table D lookup.
            if (string.Compare(dpgDataHolding.GetIntervOOHCodes[0], "Y") == 0 || string.Compare(dpgDataHolding.OOHReturnCode, "01") == 0)
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO20();
            }
        }
        //O16 Routine
        private void DPGO16()
        {
            // Institution types other than "1" and "A" are set to 3100 without further checks.
            if (dpgDataHolding.InstType == "A")//Ambulatory
            {
                DPGO17();
            }
            else
            {
                dpgDataHolding.DPG = "3100"; //Non grouped DPG Code
                DPGO24();
            }
        }
        //O17 Routine
        private void DPGO17()
        {
            // The ambulatory path uses 3999 rather than 3100 when the first intervention is null,
            // has status "A" or is empty; a whitespace-only code passes these checks and goes on
            // to Table D.
            if (dpgDataHolding.GetinterventionCodes[0] == null)
            {
                dpgDataHolding.DPG = "3999"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO18();
            }
        }
        //O18 Routine
        private void DPGO18()
        {
            if (dpgDataHolding.GetIntervStatusCodes[0] == "A")
            {
                dpgDataHolding.DPG = "3999"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO19();
            }
        }
        //O19 Routine
        private void DPGO19()
        {
            if (dpgDataHolding.GetinterventionCodes[0] == "")
            {
                dpgDataHolding.DPG = "3999"; //Non grouped DPG Code
                DPGO24();
            }
            else
            {
                DPGO20();
            }
        }
        //O20 Routine - Table D
        private void DPGO20()
        {
            //Level 1 search criteria in Table D is intervention code. If not found, level 2 is searched.
            //Level 2 search criteria is intervention code and intervention location code
            DataView WorkingTableD = dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear, dpgDataHolding.CLASS_CODE, dpgDataHolding.GetinterventionCodes[0], "", "", "");
            // Only the first matching row is used, and its anesthetic flag decides in DPGO22
            // whether Table E must refine the primary DPG.
            if (WorkingTableD.Count != 0)
            {
                DPG_PRIMARY_CODE = WorkingTableD[0]["PRIMARY_DPG_CODE"].ToString();
                DPGAnestheticFlag = WorkingTableD[0]["ANESTHETIC_FLAG"].ToString();
                DPGO22();
            }
            else
            {
                DPGO21();
            }
        }
        //O21 Routine
        private void DPGO21()
        {
            // The fifth search argument carries the first intervention's location code; with no
            // match at either level, the DPG becomes 3000 and is still weighted through Table F.
            DataView WorkingTableD = dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear, dpgDataHolding.CLASS_CODE, dpgDataHolding.GetinterventionCodes[0], "", dpgDataHolding.GetIntervLocCodes[0], "");
            if (WorkingTableD.Count != 0)
            {
                DPG_PRIMARY_CODE = WorkingTableD[0]["PRIMARY_DPG_CODE"].ToString();
                DPGAnestheticFlag = WorkingTableD[0]["ANESTHETIC_FLAG"].ToString();
                DPGO22();
            }
            else
            {
                dpgDataHolding.DPG = "3000";
                DPGO24();
            }
        }
        //O22 Routine
        private void DPGO22()
        {
            // Any flag value other than "Y", including an empty one, makes the primary DPG final.
            if (DPGAnestheticFlag != "Y")
            {
                dpgDataHolding.DPG = DPG_PRIMARY_CODE;
                DPGO24();
            }
            else
            {
                DPGO23();
            }
        }
        //O23 Routine - Table E
        private void DPGO23()
        {
            // Table E is keyed by the primary DPG and the first intervention's anesthetic code,
            // and its first row gives the split DPG.
            DataView WorkingTableE = dpgDataAccess.SearchDpgSplitTable(dpgDataHolding.GrouperYear, DPG_PRIMARY_CODE, dpgDataHolding.GetIntervAnestCodes[0]);
            if (WorkingTableE.Count != 0)
            {
                dpgDataHolding.DPG = WorkingTableE[0]["DPG_CODE"].ToString();
                DPGO24();
            }
            else
            {
                // A failed split skips Table F: 3999 gets weight "0" and return code "92"
                // directly, which FinalizeRoutine formats as "0000.0000".
                dpgDataHolding.DPG = "3999";
                dpgDataHolding.DPGRIW = "0";
                dpgDataHolding.DPGRIWReturn = "92";
                DPGOOO();
            }
        }
        //O24 Routine - Table F
        private void DPGO24()
        {
            // Table F gives the weight and return code for whatever DPG the chain set, including
            // 3100, 3000 and 3999.
            DataView WorkingTableF = dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear, dpgDataHolding.DPG);
            if (WorkingTableF.Count != 0)
            {
                dpgDataHolding.DPGRIW = WorkingTableF[0]["DPG_RIW"].ToString();
                dpgDataHolding.DPGRIWReturn = WorkingTableF[0]["DPG_RETURN_CODE"].ToString();
                DPGOOO();
            }
            else
            {
                // A DPG missing from Table F is replaced by 3999 with weight "0" and return code
                // "93", against "92" for a failed Table E split.
                dpgDataHolding.DPG = "3999";
                dpgDataHolding.DPGRIW = "0";
                dpgDataHolding.DPGRIWReturn = "93";
                DPGOOO();
            }
        }
        private void DPGDescription()
        {
            // Repeats the Table F search for the final DPG to fetch its long description; a DPG
            // missing from the table leaves the description empty.
            DataView WorkingTableF = dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear, dpgDataHolding.DPG);
            if (WorkingTableF.Count != 0)
                dpgDataHolding.DPGDescription = WorkingTableF[0]["DPG_LONG_E_DESC"].ToString();
            else
                dpgDataHolding.DPGDescription = "";
        }
    }
}
