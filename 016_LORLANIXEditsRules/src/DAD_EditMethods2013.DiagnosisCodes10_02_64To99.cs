using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region DiagnosisCode

        //- Rule: Type of diagnosis (updated for March 15, 2002 ICD-10-CA release)
        //- If MDDXCD = Other diagnosis (XDDXCDnn) (Type 5), XDDXCDnn not equal MDDXCD
        //- MDDXCD = Diagnosis code of main condition
        //- Notes:
        //-    Fields highlighted:      XDDXCDnn and XDDTYPnn x 15
        //-    Multiple occurrences in a single run: Yes
        public override void DiagnosisCode_10_02_64(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, IFieldEdit mainDiagnosisCode)
        {
            // Occurrence 1 is the main diagnosis slot, so this rule checks only occurrences 2 and
            // up; a specific occurrence N maps to list index N - 1.
            if (occurrenceNumber > 1)
            {
                // Single-occurrence mode: the caller asks about one slot, so only that slot's code
                // and type are checked and the result is not used.
                CheckDiagnosisCode_10_02_64(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], mainDiagnosisCode);
                return;
            }

            // Occurrence 0 means check every slot; a negative value, and occurrence 1 here, fall
            // through and produce no message at all.
            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    // Skips the main diagnosis slot itself, which would otherwise always equal
                    // mainDiagnosisCode and raise a false match.
                    if (diagnosisCode.OccurrenceNumber <= 1) continue;
                    // Stops at the first slot that raises the message, so a record reports this
                    // rule at most once in the all-slots mode.
                    if (CheckDiagnosisCode_10_02_64(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], mainDiagnosisCode)) return;
                }
            }
        }
        /// <summary>
        /// Returns true when the message was raised; every call that does not raise it records the
        /// rule key as not applicable, so in the all-slots mode the key can be recorded several
        /// times before a hit.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_64(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, IFieldEdit mainDiagnosisCode)
        {
            // Type 5 combined with a code identical to the main diagnosis code raises the error;
            // the code comparison is exact and case-sensitive, while the type is upper-cased
            // first.
            if (diagnosisType.ValidateValue.ToUpper() == "5"
                && diagnosisCode.ValidateValue == mainDiagnosisCode.ValidateValue)
            {
                messages.Create("10 02 64", mainDiagnosisCode, diagnosisCode, diagnosisType);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 64");
            return false;
        }

        //- Rule: Certain conditions - Immediate Newborn MDADCAT = N, XDDTYPnn = System Generated)
        //- If Admit Category = N ( newborn)
        //- And MDDDXFLG = V character of XDDXCDnn ( for diagnosis(es) of certain conditions)
        //- Then XDDTYPnn = Type = W (updated for March 15, 2002 ICD-10-CA release)
        //- Notes:
        //- Related priority list:
        //- Fields highlighted:        MDDDXFLG; XDDXCDnn and XDDTYPnn
        //- Messages suppressed:       No
        //- Multiple occurrences in a single run:        Yes
        public override void DiagnosisCode_10_02_81(IMessages messages, int occurrenceNumber, IFieldEdit admitCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Unlike 10 02 64, occurrence 1 is included here, so the main slot is checked as well.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_81(messages, admitCategory, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    // The type list is indexed by the code's own OccurrenceNumber, not its
                    // position in the list, so both lists must be laid out so that index N - 1
                    // holds occurrence N.
                    if (CheckDiagnosisCode_10_02_81(messages, admitCategory, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1])) return;
                }
            }
        }
        /// <summary>
        /// Raises an error when the code's lookup flag is "3" and the type does not match what the
        /// admit category requires: type "0" for category N, type "3" for any other category.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_81(IMessages messages, IFieldEdit admitCategory, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            bool typeMismatch = false;

            // A code with no lookup row gets an empty flag, which never matches "3", so unknown
            // codes are treated as not applicable instead of failing.
            var diagnosisFlagRow = GetDiagnosisRow(diagnosisCode);
            if ((diagnosisFlagRow?.DxTypeFlag ?? "") == "3")
            {
                if (admitCategory.ValidateValue == "N")
                {
                    if (diagnosisType.ValidateValue != "0")
                    {
                        typeMismatch = true;
                    }
                }
                else
                {
                    if (diagnosisType.ValidateValue != "3")
                    {
                        typeMismatch = true;
                    }
                }
            }

            if (typeMismatch)
            {
                messages.Create("10 02 81", diagnosisCode, diagnosisType);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 81");
            return false;
        }

        //- Rule: Injuries -MDDDXFLG =F (MDADCAT N, XDDTYP nn N)(updated for March 15, 2002 ICD-10-CA release)
        //- If (Admit Category, MDADCAT, is not Newborn) AND (diagnosis flag, MDDDXFLG, for the Main Problem or Other is F) .
        //- Then Type of Diagnosis is W or X or Y (10-pt, W or Y) X
        //- EXCEPT when the diagnosis is Codes Start with  CI 'FZ'-'FZZZ'
        //- OR Codes Start with  CI 'T50'-'T509'
        //- OR Codes Start with  CI 'T50900'-'T50916'
        //- OR Codes Start with  CI 'T50920'
        //- OR Codes Start with  CI 'T50940'-'T50956'
        //- OR when 1st 6 chars  (MDDDXFLG) are F859 , F8595 and Type is X
        //- OR MDDDXFLG = V and diagnosis code is present on Appendix K list in MED.DiagnosisType_Appendix_K table
        //XDDXCD1 <> 'F8595'
        //- OR when 1st 3 chars (MDDDXFLG) are F81

        //- Note:  run twice.  Once with main problem, once for  Other diagnosis fields
        //- Effective April 1, 2004 - MQ DAD  effective Apr/04 - update the exception as follows.
        //except when the diagnosis is Codes
        //Start with  CI 'FZ'-'FZZZ'
        //Start with  CI 'T50'-'T509'
        //Start with  CI 'T50900'-'T50916'
        //Start with  CI 'T50920'
        //Start with  CI 'T50940'-'T50956'
        //When 1st 6 chars  of MDDDXFLG are F859 , F8595 and Type is X
        //((MDDDXFLG =  V and diagnosis code is present on Appendix K list in MED.DiagnosisType_Appendix_K table))
        //DiagnosisCode_10_02_82
        //DiagnosisCode_10_02_83
        //- Rules: 10-02-82 (for Type 1 and 2 = error),83 (type 1 and 2 = warning)
        public override void DiagnosisCode_10_02_82(IMessages messages, int occurrenceNumber, IFieldEdit admitCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Same dispatch as 10 02 81: occurrence N checks slot N - 1, and 0 checks every slot
            // until the first hit.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_82(messages, admitCategory, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_82(messages, admitCategory, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1])) return;
                }
            }
        }
        /// <summary>
        /// Raises the error for a flag "6" code whose type is not one of the accepted values; types
        /// "3", "6" and "0" skip the lookup entirely.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_82(IMessages messages, IFieldEdit admitCategory, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            bool typeMismatch = false;

            // This outer filter already excludes "0", "3" and "6", so the inner type tests below
            // are always true when reached; the effective rule is flag "6" and any other type.
            if (diagnosisType.ValidateValue != "3" && diagnosisType.ValidateValue != "6" && diagnosisType.ValidateValue != "0")  //W or X or Y (10-pt, W or Y) X
            {
                var diagnosisFlagRow = GetDiagnosisRow(diagnosisCode);
                // Codes missing from the lookup give an empty flag and never raise this message.
                if ((diagnosisFlagRow?.DxTypeFlag ?? "") == "6")
                {
                    if (admitCategory.ValidateValue == "N")
                    {
                        if (diagnosisType.ValidateValue != "0")
                        {
                            typeMismatch = true;
                        }
                    }
                    else
                    {
                        if (diagnosisType.ValidateValue != "3" && diagnosisType.ValidateValue != "6")
                        {
                            typeMismatch = true;
                        }
                    }
                }
            }

            if (typeMismatch)
            {
                messages.Create("10 02 82", diagnosisCode, diagnosisType);
                return true;
            }

            messages.AddNotApplicableMessageKey("10 02 82");

            return false;
        }

        //- Rule: Unrelated complications with Type C2 as Other Diagnosis (updated for March 15, 2002 ICD-10-CA release)
        //- If MDDXCD, or main diagnosis, is  A-BIII.  (Codes A through B19, B2031, B21 through B27 (or B24), B80, B99, C46, C81 through C96, J12 through J18)
        //- and
        //XDDXCD<> B24 (or B2031 ?)
        //- and
        //- any XDDTYP<> Type 3
        //- then error if XDDXCD= B24(or B2031 ?)
        //- Notes:
        //Variables/Fields highlighted: XDDXCD, XDDTYP  , MDDXCD
        //Multiple occurrences in a single run: No
        public override void DiagnosisCode_10_02_88(IMessages messages, int occurrenceNumber, IFieldEdit mainDiagnosisCode, List<IFieldEdit> diagnosisCodes)
        {
            // As in 10 02 64, the main slot (occurrence 1) is excluded, since the check compares
            // other diagnoses against the main one.
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisCode_10_02_88(messages, diagnosisCodes[occurrenceNumber - 1], mainDiagnosisCode);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (diagnosisCode.OccurrenceNumber <= 1) continue;
                    if (CheckDiagnosisCode_10_02_88(messages, diagnosisCode, mainDiagnosisCode)) return;
                }
            }
        }
        /// <summary>
        /// Raises the error when the main diagnosis falls in one of the listed three-character
        /// ranges and this other diagnosis starts with B24.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_88(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit mainDiagnosisCode)
        {
            // Only the first three characters are used, e.g. "B2031" gives "B20", with letter "B"
            // and number 20.
            string mainDiagnosis = mainDiagnosisCode.Left(3);

            string letter = cCommonMethods.SubString(mainDiagnosis, 0, 1);
            // A non-numeric second and third character gives whatever ParseInteger returns for bad
            // input, which then decides the range tests for B, C and J.
            int firstNumbers = cCommonMethods.ParseInteger(cCommonMethods.SubString(mainDiagnosis, 1, 2));

            // B ranges accepted: B00-B19, B25-B49, B58-B64 and B99; C46 alone; C81-C96; J12-J18;
            // and every code starting with A.
            if (letter == "A"
                || (letter == "B" && ((firstNumbers <= 19 || (firstNumbers >= 25 && firstNumbers <= 49) || (firstNumbers >= 58 && firstNumbers <= 64)) || (mainDiagnosis == "B99")))
                || (mainDiagnosis == "C46")
                || (letter == "C" && firstNumbers >= 81 && firstNumbers <= 96)
                || (letter == "J" && firstNumbers >= 12 && firstNumbers <= 18))
            {
                // Error - Type C2 is the Other Diagnosis
                if (diagnosisCode.Left(3) == "B24")
                {
                    messages.Create("10 02 88", mainDiagnosisCode, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 88");

            return false;
        }

        //- Rule: Type C1 Should Not be 3 with R75 or Z21 (updated for March 15, 2002 ICD-10-CA release)
        //- IF:    ICD-10-CA Liason 12 Mar 2002
        //- Any of XDDXCDnn  = R75 or Z21
        //- and
        //- Same occurrence of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //- prior to this episode of care, but clinical evaluation of person current encounter)
        //- and
        //- XDDXCDnn=  <>  B24 or <>  B2031 ?
        //- and the Main Diagnosis = B24  (or B2031 ?)
        //- Then error
        //- Notes:
        //- Fields highlighted: XDDXCDnn and XDDTYPnn
        //- Messages suppressed:  No
        //- Multiple occurrences in a single run:  Yes
        public override void DiagnosisCode_10_02_89(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_89(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_89(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Scans the whole record, not just the given slot: the error needs some code starting with
        /// B24 and some R75 or Z21 code whose type is in the listed set. The given slot is only
        /// used to attach the message.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_89(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            bool hasB24 = false;
            bool hasR75OrZ21 = false;
            foreach (var code in diagnosisCodes)
            {
                string diagnosis = code.Left(3);
                // Types are upper-cased, so "m" and "M" both count; the type list must be indexed
                // by occurrence, as elsewhere.
                string diagnosisType = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();
                // Error - Type C2 is the Other Diagnosis
                if (code.Left(3) == "B24")
                {
                    // The flags stay set across loop iterations, so the B24 code and the R75/Z21
                    // code may be in any order and in different slots. The message then attaches
                    // the slot where the second of the two was found.
                    hasB24 = true;
                }
                if ((diagnosis == "R75" || diagnosis == "Z21") && (diagnosisType == "M" || diagnosisType == "1" || diagnosisType == "2" || diagnosisType == "3" || diagnosisType == "W" || diagnosisType == "X" || diagnosisType == "Y"))
                {
                    hasR75OrZ21 = true;
                }
                // Because the scan is independent of diagnosisCode, in the all-slots mode the
                // first call already decides the result for the whole record.
                if (hasB24 && hasR75OrZ21)
                {
                    messages.Create("10 02 89", diagnosisCode, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 89");

            return false;
        }

        //- Rule: Diabetes mellitus with skin ulcer or necrosis (updated for March 15, 2002 ICD-10-CA release)
        //- IF:    ICD-10-CA Liason 12 Mar 2002
        //- Any of XDDXCDnn  = E10 - E14
        //-  and Same occurrence of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //- prior to this episode of care, but clinical evaluation of person current encounter)
        //- and any XDDXCDnn <> R730
        //- and MDDXCD =  R739
        //- Then error
        //- Notes:
        //- Fields highlighted: XDDXCDnn and XDDTYPnn
        //- Messages suppressed:  No
        //- Multiple occurrences in a single run:  Yes
        public override void DiagnosisCode_10_02_90(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_90(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_90(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot holds an E10-E14 code with a listed type and any slot holds R730
        /// or R739 with a listed type.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_90(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            string diagnosisCodeValue = diagnosisCode.Left(3);
            string diagnosisTypeValue = diagnosisType.ValidateValue.ToUpper();
            // Types M, 1, 2, 3, W, X and Y form the set compared against the upper-cased type
            // values.
            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };

            // Error - Type C2 is the Other Diagnosis
            if (diagnosisCodeValue == "E10" || diagnosisCodeValue == "E11" || diagnosisCodeValue == "E12" || diagnosisCodeValue == "E13" || diagnosisCodeValue == "E14")
            {
                if (validTypes.Contains(diagnosisTypeValue))
                {
                    foreach (var code in diagnosisCodes)
                    {
                        // The four-character prefix is compared, so "R7300" matches "R730"; a code
                        // shorter than four characters cannot match.
                        string codeValue = code.Left(4);
                        string codeTypeValue = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();
                        if (codeValue == "R730" || codeValue == "R739")
                        {
                            if (validTypes.Contains(codeTypeValue))
                            {
                                messages.Create("10 02 90", diagnosisCode, diagnosisType, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 90");

            return false;
        }

        //- Rule: Diabetes mellitus with  ketoacidosis coded independent of type of diabetes mellites
        //¨(updated for March 15, 2002 ICD-10-CA release)
        //- IF:    ICD-10-CA Liason 12 Mar 2002
        //- Any of XDDXCDnn  = E109,E119,E139,E149 (non specific diabetes tyoe)
        //- and
        //- Same occurrence of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //- prior to this episode of care, but clinical evaluation of person current encounter)
        //- and any XDDXCDnn<>E10,E11,E13 or E14  (Coding criteria met used specific diabetes)
        //- AND Same occurrencce of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //- Then error
        //-
        //¨1) Notes:
        //- Fields highlighted: XDBXCDnn and XDDTYPnn
        //- Messages suppressed:  No
        //- Multiple occurrences in a single run:  Yes
        public override void DiagnosisCode_10_02_91(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_91(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_91(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot holds E109, E119, E139 or E149 with a listed type and another slot
        /// holds a code starting with E10, E11, E13 or E14 with a listed type.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_91(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            string diagnosisCodeValue = diagnosisCode.Left(4);
            string diagnosisTypeValue = diagnosisType.ValidateValue.ToUpper();
            int occurrenceNumber = diagnosisCode.OccurrenceNumber;

            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };

            // Error - Type C2 is the Other Diagnosis
            if (diagnosisCodeValue == "E109" || diagnosisCodeValue == "E119" || diagnosisCodeValue == "E139" || diagnosisCodeValue == "E149")
            {
                if (validTypes.Contains(diagnosisTypeValue))
                {
                    foreach (var code in diagnosisCodes)
                    {
                        string codeValue = code.Left(3);
                        string codeTypeValue = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();
                        int diagOccurence = code.OccurrenceNumber;

                        // Excludes the slot being checked, which would otherwise match itself,
                        // e.g. E109 also starts with E10.
                        if (occurrenceNumber != diagOccurence && (codeValue == "E10" || codeValue == "E11" || codeValue == "E13" || codeValue == "E14"))
                        {
                            if (validTypes.Contains(codeTypeValue))
                            {
                                messages.Create("10 02 91", diagnosisCode, diagnosisType, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 91");

            return false;
        }

        //- Rule: Hemorrhagic stroke not defined as ischemic
        //¨(updated for March 15, 2002 ICD-10-CA release)
        //¨IF:    ICD-10-CA Liason 12 Mar 2002
        //- Any of XDDXCDnn  = I60,I61,I62,I63 or I64
        //- and two letters or numbers = (Equal to)    for
        //- MDDXCD or (Main Diagnosis Code)
        //- and Same occurrence of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //- prior to this episode of care, but clinical evaluation of person current encounter)
        //- and any XDDXCDnn <> I64 or <>  I640 or <>  I641 or <>  I642 or?
        //- AND <> I648 or  <> I649 Then error
        //- AND Same occurrencce of XDDTYPnn = M,1,2,3,W,X or Y (Findings or certain conditions diagnosed
        //-
        //- Notes:
        //- Fields highlighted: XDDXCDnn, XDDTYPnn, MDDXCD
        //- Messages suppressed:  No
        //- Multiple occurrences in a single run:  Yes
        public override void DiagnosisCode_10_02_92(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_92(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_92(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot starts with I60-I64 with a listed type and another slot holds G459
        /// with a listed type.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_92(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
            string diagnosisCodeValue = diagnosisCode.Left(3);
            string diagnosisTypeValue = diagnosisType.ValidateValue.ToUpper();

            // Error - Type C2 is the Other Diagnosis
            if (diagnosisCodeValue == "I60" || diagnosisCodeValue == "I61" || diagnosisCodeValue == "I62" || diagnosisCodeValue == "I63" || diagnosisCodeValue == "I64")
            {
                if (validTypes.Contains(diagnosisTypeValue))
                {
                    foreach (var code in diagnosisCodes)
                    {
                        // Comparing by OccurrenceNumber skips the slot under check even if the
                        // same field object were listed twice.
                        if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                        {
                            string codeValue = code.Left(4);
                            string codeTypeValue = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();

                            if (codeValue == "G459" && validTypes.Contains(codeTypeValue))
                            {
                                messages.Create("10 02 92", diagnosisCode, diagnosisType, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 92");

            return false;
        }

        //- MDDXCD = A, A1, A2, A3, A4
        //- Any of XDDXCDnn = J040
        //- Any of  XDDXCDnn = J370 and XDDTYPnn <> 3
        //- Error
        //- Notes:
        //- 1) A, A1, A2, A3, A4 - mean the first characters of MDDXCD are any combination of the letters
        //- and numbers
        //- CI:  MDDDXFLG - Main problem only
        //- CI:  MDDXCD - main diagnosis code
        //- CI:  XDDXCDnn - diagnosis code of other conditions (10 occurrences)
        //- CI XDDTYPnn - diagnosis type of other conditions (10 occurrences)
        //- Notes:
        //- Fields highlighted:     MDDDXFLG = V; XXDXCDnn, XDDTYPnn
        //- Messages suppressed:    No.
        //- Multiple occurrences in a single run:         Yes ( on XXDDXCDnn)
        //- /**/ /**/ /**/ /**/
        //- Rule:  Laryngotracheitis vs. Laryngitis
        //- Notes:
        //- 1. This hard coded rule is Lseg5 specific and is based on rule 10-02-93-A in the Logic Driven Edit Manual. 2.I don't
        //- think this rule can be turned on or off. 3. Other MQ DAD rules 93-A thru 95 may be added in the future as per DAD
        //- manual.
        public override void DiagnosisCode_10_02_93_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_93_A(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_93_A(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot holds J040 and another slot holds J370 with a type other than "3";
        /// the type of the J040 slot is not looked at.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_93_A(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(4) == "J040")
            {
                foreach (var code in diagnosisCodes)
                {
                    // The type test is exact and not upper-cased, and an empty type counts as not
                    // "3", so it raises the error.
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber && code.Left(4) == "J370" && diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue != "3")
                    {
                        messages.Create("10 02 93A", diagnosisCode, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 93A");
            return false;
        }

        //- MDDXCD = A, A1, A2, A3, A4
        //- Any of XDDXCDnn = J041
        //- Any of  XDDXCDnn = J42 and XDDTYPnn <> 3
        //- Error
        //- Notes:
        //- 1) A, A1, A2, A3, A4 - mean the first characters of MDDXCD are any combination
        //- of the letters and numbers
        //- CI:  MDDDXFLG - Main problem only
        //- CI:  MDDXCD = main diagnosis code
        //- CI:  XDDXCDnn =  diagnosis code of other condiiton (10 occurrences)
        //- CI:  XDDTYPnn = diagnosis type of other condition (10 occurrences)
        //- Notes:
        //- Fields highlighted:     MDDDXFLG = V; XXDXCDnn, XDDTYPnn
        //- Messages suppressed:    No.
        //- Multiple occurrences in a single run:         Yes ( on XXDDXCDnn)
        public override void DiagnosisCode_10_02_93_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_93_B(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_93_B(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Same pattern as 93A with J041 here and any J42 code in another slot; only the first
        /// three characters of the other code are compared.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_93_B(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(4) == "J041")
            {
                foreach (var code in diagnosisCodes)
                {
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber && code.Left(3) == "J42" && diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue != "3")
                    {
                        messages.Create("10 02 93B", diagnosisCode, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 93B");
            return false;
        }

        //- MDDXCD = A, A1, A2, A3, A4
        //- Any of XDDXCDnn = J042
        //- Any of  XDDXCDnn = J371 and XDDTYPnn <> 3
        //- Error
        //- Notes:
        //- 1) A, A1, A2, A3, A4 - mean the first characters of MDDXCD are any combination
        //- of the letters and numbers
        //- CI:  MDDDXFLG - Main problem only
        //- CI:   MDDXCD - main diagnosis code
        //- CI:  XDDXCDnn - diagnosis code of other condition (10 occurrences)
        //- CI:  XDDTYPnn - diagnosis
        //- Notes:
        //- Fields highlighted:     MDDDXFLG = V; XXDXCDnn, XDDTYPnn
        //- Messages suppressed:    No.
        //- Multiple occurrences in a single run:         Yes ( on XXDDXCDnn)
        public override void DiagnosisCode_10_02_93_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_93_C(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_93_C(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Same pattern as 93A: J042 here with J371 elsewhere whose type is not "3".
        /// </summary>
        private bool CheckDiagnosisCode_10_02_93_C(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(4) == "J042")
            {
                foreach (var code in diagnosisCodes)
                {
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber && code.Left(4) == "J371" && diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue != "3")
                    {
                        messages.Create("10 02 93C", diagnosisCode, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 93C");
            return false;
        }

        //- MDDXCD = A, A1, A2, A3, A4
        //- Any of XDDXCDnn = K810
        //- Any of  XDDXCDnn = K811 and XDDTYPnn <> 3
        //- Error
        //- Notes:
        //- 1) A, A1, A2, A3, A4 - mean the first characters of MDDXCD are any combination
        //- of the letters and numbers
        //- CI:  MDDDXFLG - Main problem only
        //- CI:  MDDXCD - main diagnosis code
        //- CI:  XDDXCDnn - diagnosis code of other condition (10 occurrences)
        //- CI:  XDDTYPnn - diagnosis
        //- Notes:
        //- Fields highlighted:     MDDDXFLG = V; XXDXCDnn, XDDTYPnn
        //- Messages suppressed:    No.
        //- Multiple occurrences in a single run:         Yes ( on XXDDXCDnn)
        public override void DiagnosisCode_10_02_93_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_93_D(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_93_D(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Same pattern as 93A: K810 here with K811 elsewhere whose type is not "3".
        /// </summary>
        private bool CheckDiagnosisCode_10_02_93_D(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(4) == "K810")
            {
                foreach (var code in diagnosisCodes)
                {
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber && code.Left(4) == "K811" && diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue != "3")
                    {
                        messages.Create("10 02 93D", diagnosisCode, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 93D");
            return false;
        }

        //- Rule: Diagnosis J44 vs J41-J45
        //- if any of XDDXCDnn (diagnosis field other than main diagnosis field) = J44
        //- and any XDDXCDnn together with MDDXCD = any one of the following codes:
        //- J41, J42, J43, J45
        //- and XDDTYPnn <> 3
        //- and MDDDXFLG = F (Main diagnostic field on DAD record does not contain direct entry data)
        //- Then:
        //- Then :   E_ Error - warning for 2013version, Type C1 should be 3
        //- Notes:  Highlight all those three fields
        //- mul run  = y - on XDDTYPnn ,  if any one of them=3.
        //- OK with corespondent CI.
        //- Email, 9 nov 05
        //- Rule: Diagnosis J44 vs J41-J45
        //- if any of XDDXCDnn (diagnosis field other than main diagnosis field) = J44
        //- and any XDDXCDnn together with MDDXCD = any one of the following codes:
        //- J41, J42, J43, J45
        //- and XDDTYPnn <> 3
        //- and MDDDXFLG = F (Main diagnostic field on DAD record does not contain direct entry data)
        //- Then:
        //- Then :   E_ Error - warning for 2013version, Type C1 should be 3
        //- Notes:  Highlight all those three fields
        //- mul run  = y - on XDDTYPnn ,  if any one of them=3.
        //- OK with corespondent CI.
        public override void DiagnosisCode_10_02_94(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_94(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_94(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot starts with J44 with a listed type and another slot starts with
        /// J41, J42, J43 or J45 with a listed type; the main diagnosis flag is not consulted.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_94(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };

            string diagnosisCodeValue = diagnosisCode.Left(3);
            string diagnosisTypeValue = diagnosisType.ValidateValue.ToUpper();

            if (diagnosisCodeValue == "J44" && validTypes.Contains(diagnosisTypeValue))
            {
                foreach (var code in diagnosisCodes)
                {
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    {
                        string codeValue = code.Left(3);
                        string codeTypeValue = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();

                        if (codeValue == "J41" || codeValue == "J42" || codeValue == "J43" || codeValue == "J45")
                        {
                            if (validTypes.Contains(codeTypeValue))
                            {
                                messages.Create("10 02 94", diagnosisCode, diagnosisType, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                                return true;
                            }
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 94");

            return false;
        }

        //- Rule: Bronchitis, NOS vs Chronic obstructive pulmonary disease.
        //- If  there is a code with 3 chars in the XDDXCDnn field
        //- that is  J60, J61, J62, J63, J64, J65, J66, J67, J68, or J70 AND
        //- the XDDTYPnn field has Type 3 or 6
        //- (B, C, M, P, Q, R, 1, 2, 3, W, X or Y) AND
        //- there is a code with 3 chars in the XDDXCDnn field
        //- that is  J44  AND
        //- the XDDTYPnn field has Type 3 or 6
        //- (B, C, M, P, Q, R, 1, 2, 3, W, X or Y).
        //- Then     *E (Error)
        //- #(Type C1 should not be 3 or 6
        //- when there is a Code starting with J60, J61, J62,
        //- J63, J64, J65, J66, J67, J68 or J70  (Interdependency))
        //-
        public override void DiagnosisCode_10_02_99(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_99(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_99(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        /// <summary>
        /// Errors when this slot starts with one of J60-J68 or J70 with a listed type and another
        /// slot starts with J44 with a listed type.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_99(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            string diagnosisCodeValue = diagnosisCode.Left(3);
            string diagnosisTypeValue = diagnosisType.ValidateValue.ToUpper();
            // J69 is not in the set, so a J69 code never triggers this rule.
            HashSet<string> codes1 = new HashSet<string> { "J60", "J61", "J62", "J63", "J64", "J65", "J66", "J67", "J68", "J70" };
            HashSet<string> validTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };

            if (codes1.Contains(diagnosisCodeValue) && validTypes.Contains(diagnosisTypeValue))
            {
                foreach (var code in diagnosisCodes)
                {
                    if (code.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    {
                        string codeValue = code.Left(3);
                        string codeTypeValue = diagnosisTypes[code.OccurrenceNumber - 1].ValidateValue.ToUpper();

                        if (codeValue == "J44" && validTypes.Contains(codeTypeValue))
                        {
                            messages.Create("10 02 99", diagnosisCode, diagnosisType, code, diagnosisTypes[code.OccurrenceNumber - 1]);
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 02 99");

            return false;
        }

        // Rule: Diagnosis Ped asthma and Well-child care
        // if any of XDDXCDnn = J45 Ped asthma
        // and any XDDXCDnn = Z001 or Z002 with age <5
        // then E_ error - change Type C1 so it cannot = 3
        // Note - Z001 and Z002 (well child check up) are often entered by mistake instead of
        // the code for the child g2l visit - We are almost always making a mistake assigning
        // so early. Pleas bunp def to E!
        // Notes:  Fields Highlighted:  Any of XDDXCDnn = J45; XXDXCDnn =  Z001 or Z002; and XXBDOB, XXADDAT and calculated age
        // Multiple run on XDDTTPnn = y
        public override void DiagnosisCode_10_02_95(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Dispatches like the other rules, but the age condition in the rule text is not part
            // of these arguments; the type list is handed on with the codes.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_95(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                foreach (var diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_95(messages, diagnosisCode, diagnosisCodes, diagnosisTypes)) return;
                }
            }
        }
        #endregion        
    }
}
