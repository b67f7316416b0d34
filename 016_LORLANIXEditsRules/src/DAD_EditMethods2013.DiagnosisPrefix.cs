/*
 * Runs rule checks on diagnosis prefixes and diagnosis codes, and each check reports to the shared
 * IMessages either a message under its rule key or that key as not applicable. Most public
 * overrides take an occurrence number. A positive value checks only that 1-based entry of the
 * field lists, zero checks each entry in turn and stops at the first that raises a message, and a
 * negative value does nothing. The private Check helpers hold the rule logic and return true only
 * when they created a message, which is what lets the zero-occurrence loops stop early. Related
 * fields such as types, codes and intervention values are read from their own lists at
 * OccurrenceNumber - 1, so those lists must line up by position with the list being walked.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013  : DAD_EditMethodsBase
    {
        /// <summary>
        /// Raises 10 00 80 when this code's Left(5) value is R9430 or R9431 and no other occurrence
        /// has a Left(3) of I21 or I22, or a Left(4) of I240, with a type in the set below.
        /// Example: R9430 at occurrence 1 with I219 of type 1 at occurrence 2 is not applicable,
        /// but the same pair with type 4 raises the message. Any other code goes straight to not
        /// applicable.
        /// </summary>
        private bool CheckDiagnosisCode_10_00_80(IMessages messages, IFieldEdit diagnosisCode, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes)
        {
            string diag = diagnosisCode.Left(5);

            if (diag == "R9430" || diag == "R9431")
            {
                // Types are upper-cased before lookup, so a lowercase w, x or y also counts.
                HashSet<string> types = new HashSet<string>() { "M", "1", "2", "3", "W", "X", "Y" };

                bool cardiacArrest = false;

                foreach (IFieldEdit otherDiagnosisCode in diagnosisCodes)
                {
                    // The occurrence under check is skipped by number, so its own code can never
                    // satisfy the search.
                    if (otherDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    { 
                        string diag5 = otherDiagnosisCode.Left(4);
                        string diag3 = otherDiagnosisCode.Left(3);
                        // This lookup expects the type for occurrence n at index n - 1, and a
                        // shorter list throws ArgumentOutOfRangeException.
                        string diagType = diagnosisTypes[otherDiagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
     
                        if (diag3 == "I21" || diag3 == "I22" || diag5 == "I240")
                        { 
                            if(types.Contains(diagType))
                            { 
                                cardiacArrest = true;
                                // One qualifying companion diagnosis is enough, so the scan stops
                                // here.
                                break;
                            }
                        }
                    }
                }
                // Still false when no companion matched, including when diagnosisCodes holds only
                // this occurrence.
                if (!cardiacArrest)
                {
                    messages.Create("10 00 80", new IFieldEdit[] { diagnosisCode});
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 00 80");
            return false;
        }
        /// <summary>
        /// A positive occurrenceNumber is used as a 1-based index to check one prefix. Zero checks
        /// each prefix in list order until one raises 10 01 05A, and each prefix checked before
        /// that hit records the not-applicable key.
        /// </summary>
        public override void DiagnosisPrefix_10_01_05_A(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_05_A(messages, diagnosisPrefixes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_05_A(messages, diagnosisPrefix))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 05A for a non-empty prefix that both IsAlpha and IsNumber reject, or for Z
        /// in either case. An empty prefix fails both tests, so it is not applicable.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_05_A(IMessages messages, IFieldEdit diagnosisPrefix)
        {

            if ((diagnosisPrefix.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(diagnosisPrefix.ValidateValue) && !cCommonMethods.IsNumber(diagnosisPrefix.ValidateValue)) ||
                diagnosisPrefix.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("10 01 05A", new IFieldEdit[] { diagnosisPrefix });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 01 05A");
            return false;
        }

        /// <summary>
        /// Uses the same dispatch as the other prefix rules, and institutionType is passed
        /// unchanged to each check.
        /// </summary>
        public override void DiagnosisPrefix_10_01_08(IMessages messages, int occurrenceNumber, string institutionType, List< IFieldEdit> diagnosisPrefixes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_08(messages, institutionType, diagnosisPrefixes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_08(messages, institutionType, diagnosisPrefix))
                    {
                        break;
                    }
                }
            }
        }

        private bool CheckDiagnosisPrefix_10_01_08(IMessages messages, string institutionType, IFieldEdit diagnosisPrefix)
        {

            // Prefixes 5 and 6 raise 10 01 08 for any institution type other than 1, and under
            // type 1 this rule is always not applicable. The comparison is exact, so an empty or
            // padded type counts as other than 1.
            if (institutionType != "1")
            {
                if (diagnosisPrefix.ValidateValue == "5" || diagnosisPrefix.ValidateValue == "6")
                {
                    messages.Create("10 01 08", new IFieldEdit[] { diagnosisPrefix });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 01 08");
            return false;
        }

        /// <summary>
        /// The matching code is taken by position: the same index in single mode, and the prefix's
        /// own OccurrenceNumber in loop mode. For this reason the two lists must be aligned.
        /// </summary>
        public override void DiagnosisPrefix_10_01_51(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes, List< IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_51(messages, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_51(messages, diagnosisPrefix, diagnosisCodes[diagnosisPrefix.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 51 when a prefix is present but the code at the same occurrence is empty,
        /// and both fields are attached to the message.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_51(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode)
        {
            if (diagnosisCode.ValidateValue.Length == 0 && diagnosisPrefix.ValidateValue.Length != 0)
            {
                messages.Create("10 01 51", new IFieldEdit[] { diagnosisPrefix, diagnosisCode });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 01 51");
            return false;
        }

        /// <summary>
        /// The single disposition field is shared by every prefix checked.
        /// </summary>
        public override void DiagnosisPrefix_10_01_52(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes, IFieldEdit dischargeDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_52(messages, diagnosisPrefixes[occurrenceNumber - 1], dischargeDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_52(messages, diagnosisPrefix, dischargeDisposition))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 52 when the prefix is C or c and the disposition is not exactly 07. A
        /// disposition of 7 without the leading zero still raises it.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_52(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit dischargeDisposition)
        {
            if ((diagnosisPrefix.ValidateValue.ToUpper() == "C") && dischargeDisposition.ValidateValue != "07")
            {
                messages.Create("10 01 52", new IFieldEdit[] { diagnosisPrefix, dischargeDisposition });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 01 52");
            return false;
        }

        /// <summary>
        /// Code and type are looked up by position for each prefix, as in 10 01 51.
        /// </summary>
        public override void DiagnosisPrefix_10_01_05_B(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_05_B(messages, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_05_B(messages, diagnosisPrefix, diagnosisCodes[diagnosisPrefix.OccurrenceNumber - 1], diagnosisTypes[diagnosisPrefix.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 05B only when all three conditions hold: the code's Left(1) is O, the type
        /// is 2, and the prefix is 5 or 6. Example: prefix 5, code O601 and type 2 fire, while the
        /// same with type 1 is not applicable here.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_05_B(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode, IFieldEdit diagnosisType)
        {
            if (diagnosisCode.Left(1) == "O" && diagnosisType.ValidateValue == "2")
            {
                if (diagnosisPrefix.ValidateValue == "5" || diagnosisPrefix.ValidateValue == "6")
                {
                    messages.Create("10 01 05B", new IFieldEdit[] { diagnosisPrefix, diagnosisCode, diagnosisType });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 01 05B");
            return false;
        }

        public override void DiagnosisPrefix_10_01_53(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes, List< IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_53(messages, diagnosisPrefixes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_53(messages, diagnosisPrefix, diagnosisTypes[diagnosisPrefix.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prefix 5 or 6 with any type other than 2 raises 10 01 53, and that includes an empty
        /// type. A 5 or 6 prefix on type 2 with an O code is left to 10 01 05B instead.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_53(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisType)
        {
            if (diagnosisPrefix.ValidateValue == "5" || diagnosisPrefix.ValidateValue == "6")
            {
                if (diagnosisType.ValidateValue != "2")
                {
                    messages.Create("10 01 53", new IFieldEdit[] { diagnosisPrefix, diagnosisType });
                    return true;
                }
            }          
            messages.AddNotApplicableMessageKey("10 01 53");
            return false;
        }

        /// <summary>
        /// The intervention lists are passed whole to each check, because one diagnosis is compared
        /// against every intervention.
        /// </summary>
        public override void DiagnosisPrefix_10_01_54(IMessages messages, int occurrenceNumber, string institutionType, List< IFieldEdit> diagnosisPrefixes, List<IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, List< IFieldEdit> interventionLocations, List< IFieldEdit> oOHIndicators, List< IFieldEdit> interventionCodes, List< IFieldEdit> interventionEpisodeStartDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_54(messages, institutionType, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], interventionLocations, oOHIndicators, interventionCodes, interventionEpisodeStartDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    // In loop mode the scan stops at the first prefix that raises 10 01 54, so
                    // each call produces at most one such message.
                    if (CheckDiagnosisPrefix_10_01_54(messages, institutionType, diagnosisPrefix, diagnosisCodes[diagnosisPrefix.OccurrenceNumber - 1], diagnosisTypes[diagnosisPrefix.OccurrenceNumber - 1], interventionLocations, oOHIndicators, interventionCodes, interventionEpisodeStartDate))
                    {
                        break;
                    } 
                }
            }
        }

        /// <summary>
        /// Raises 10 01 54 when five conditions hold: institution type 1, diagnosis type 2, a code
        /// whose Left(1) is not O, a prefix other than 5 or 6, and at least one qualifying
        /// intervention. An intervention qualifies with location 01 or 08, or with indicator Y and
        /// a Left(5) code of 3IP10, 1IJ50 or 1IJ57. The message carries the indicator and code of
        /// the first qualifying intervention.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_54(IMessages messages, string institutionType, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List< IFieldEdit> interventionLocations, List< IFieldEdit> oOHIndicators, List< IFieldEdit> interventionCodes, List< IFieldEdit> interventionEpisodeStartDate)
        {
            if (institutionType == "1" 
                && diagnosisType.ValidateValue == "2" 
                && diagnosisCode.Left(1) != "O"
                && diagnosisPrefix.ValidateValue != "5"
                && diagnosisPrefix.ValidateValue != "6" )
            {
                // Indicator and code are reached at OccurrenceNumber - 1, so those lists must be
                // aligned with the locations. With no interventions the loop does nothing and the
                // rule is not applicable.
                foreach (IFieldEdit intervention in interventionLocations)
                {
                    string intNum = interventionCodes[intervention.OccurrenceNumber - 1].Left(5);
                    // Location 01 or 08 matches whatever the indicator is. The indicator test
                    // needs Y exactly, not y.
                    if (intervention.ValidateValue == "01" || intervention.ValidateValue == "08" ||
                       (oOHIndicators[intervention.OccurrenceNumber - 1].ValidateValue == "Y" && (intNum == "3IP10" || intNum == "1IJ50" || intNum == "1IJ57")))
                    {
                        messages.Create("10 01 54", new IFieldEdit[] { diagnosisPrefix, diagnosisCode, diagnosisType, oOHIndicators[intervention.OccurrenceNumber - 1], interventionCodes[intervention.OccurrenceNumber - 1] });
                        return true;
                    } 
                }
            }

            messages.AddNotApplicableMessageKey("10 01 54");
            return false;
        }

        public override void DiagnosisPrefix_10_01_55(IMessages messages, int occurrenceNumber, string institutionType, List< IFieldEdit> diagnosisPrefixes, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, List< IFieldEdit> interventionLocations, List< IFieldEdit> oOHIndicators, List< IFieldEdit> interventionCodes, List< IFieldEdit> interventionEpisodeStartDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_55(messages, institutionType, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], interventionLocations, oOHIndicators, interventionCodes, interventionEpisodeStartDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_55(messages, institutionType, diagnosisPrefix, diagnosisCodes[diagnosisPrefix.OccurrenceNumber - 1], diagnosisTypes[diagnosisPrefix.OccurrenceNumber - 1], interventionLocations, oOHIndicators, interventionCodes, interventionEpisodeStartDate))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 55 for institution type 1, diagnosis type 2, a code whose Left(1) is not O,
        /// and a prefix of 5 or 6, unless some intervention qualifies. An intervention qualifies
        /// with location 01 or 08, or with indicator Y and a Left(5) code of 3IP10, 1IJ50 or 1IJ57.
        /// This mirrors 10 01 54, which fires for the other prefixes when such an intervention
        /// exists.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_55(IMessages messages, string institutionType, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List< IFieldEdit> interventionLocations, List< IFieldEdit> oOHIndicators, List< IFieldEdit> interventionCodes, List< IFieldEdit> interventionEpisodeStartDate)
        {
            if (institutionType == "1"
                && diagnosisType.ValidateValue == "2"
                && diagnosisCode.Left(1) != "O")
            {
                if (diagnosisPrefix.ValidateValue == "5" || diagnosisPrefix.ValidateValue == "6" )
                {
                    bool isSurgicalInpatientOrDayCare = false;
                    // Stays true until some intervention qualifies, and decides the result once
                    // the loop ends.
                    bool noReductions = true;

                    // These lists are indexed directly by i rather than by OccurrenceNumber. The
                    // date, indicator and code lists must therefore be at least as long as
                    // interventionLocations.
                    for (int i = 0; i < interventionLocations.Count; i++)
                    { 
                        if (cCommonMethods.IsDate(interventionEpisodeStartDate[i].ValidateValue))
                        { 
                            isSurgicalInpatientOrDayCare = false;
                        }

                        // A location of 01 or 08 qualifies on its own and ends the scan.
                        if (interventionLocations[i].ValidateValue == "01" || interventionLocations[i].ValidateValue == "08")
                        { 
                            noReductions = false;
                        }
                        else if(oOHIndicators[i].ValidateValue == "Y")
                        { 
                            // The indicator is only considered when the location is not 01 or 08.
                            // Once set, the flag carries over to later interventions unless the
                            // start-date test above clears it.
                            isSurgicalInpatientOrDayCare = true;
                        }
                 
                        // Example: a single intervention with location 02, indicator Y and code
                        // 3IP10AA sets the flag, matches the code and clears noReductions. The
                        // loop then breaks and 10 01 55 is not applicable.
                        if (isSurgicalInpatientOrDayCare && noReductions)
                        { 
                            string intNum = interventionCodes[i].Left(5);
                            if (intNum == "3IP10" || intNum == "1IJ50" || intNum == "1IJ57")
                            {
                                noReductions = false;
                            }
                        }

                        if (!noReductions)
                        { 
                            break;
                        }
                    }

                    // With no interventions at all this stays true, so a qualifying 5 or 6 prefix
                    // raises the message.
                    if (noReductions)
                    {
                        messages.Create("10 01 55", new IFieldEdit[] { diagnosisPrefix, diagnosisCode, diagnosisType });
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("10 01 55");
            return false;
        }

        public override void DiagnosisPrefix_10_01_05_C(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisPrefixes, List< IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_05_C(messages, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
                {
                    if (CheckDiagnosisPrefix_10_01_05_C(messages, diagnosisPrefix, diagnosisCodes[diagnosisPrefix.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 01 05C when the prefix is 8 and the code at the same occurrence is anything
        /// but exactly Z515, including an empty code. A longer code such as Z5151 also raises it,
        /// because the whole value is compared.
        /// </summary>
        private bool CheckDiagnosisPrefix_10_01_05_C(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode)
        {
            if (diagnosisPrefix.ValidateValue.ToUpper() == "8" && diagnosisCode.ValidateValue != "Z515")
            {
                messages.Create("10 01 05C", new IFieldEdit[] { diagnosisPrefix, diagnosisCode });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 01 05C");
            return false;
        }

        /// <summary>
        /// Runs only for occurrence 0, 1 or 2, since the check reads just the entries that
        /// GetFieldEdit returns for occurrences 1 and 2. Any other number leaves neither a message
        /// nor a not-applicable key.
        /// </summary>
        public override void DiagnosisCode_10_02_79(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber == 0 || occurrenceNumber == 1 || occurrenceNumber == 2)
            {
                CheckDiagnosisCode_10_02_79(messages, GetFieldEdit(diagnosisCodes, 1), GetFieldEdit(diagnosisCodes, 2), GetFieldEdit(diagnosisTypes, 2));
            } 
        }

        /// <summary>
        /// Raises 10 02 79 when the main code's Left(3) is B24 and the second diagnosis fails to
        /// qualify. It fails when the code is absent or empty, when its Left(3) is also B24, or
        /// when its type is 0, 3, 4 or 5. Example: main B24 with a second J189 of type 1 is not
        /// applicable, while the same with type 3 fires and attaches the main code, second code and
        /// second type.
        /// </summary>
        private void CheckDiagnosisCode_10_02_79(IMessages messages, IFieldEdit mainDiagnosisCode, IFieldEdit secondDiagnosisCode, IFieldEdit secondDiagnosisType)
        {
            // Collects the fields to attach to the message, and which fields are added depends on
            // which ones exist.
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();
  
            bool fire = false;

            if (mainDiagnosisCode.Left(3) == "B24")
            {
                bool hivAroCondition = false;
                // When no second code exists, hivAroCondition stays false, so the message fires
                // with only the main code attached.
                if (secondDiagnosisCode != null)
                {
                    hivAroCondition = true;

                    fieldEdits.Add(mainDiagnosisCode);
                    fieldEdits.Add(secondDiagnosisCode);

                    if (secondDiagnosisType != null)
                    {
                        fieldEdits.Add(secondDiagnosisType);
                    }

                    if (hivAroCondition && ( secondDiagnosisCode.ValidateValue.Length == 0 
                        || secondDiagnosisCode.Left(3) == "B24"
                        || secondDiagnosisType.ValidateValue == "3"
                        || secondDiagnosisType.ValidateValue == "4"
                        || secondDiagnosisType.ValidateValue == "5"
                        || secondDiagnosisType.ValidateValue == "0"))
                    {
                        hivAroCondition = false;
                    }
                    
                }
                else
                {
                    fieldEdits.Add(mainDiagnosisCode);
                }

                if (!hivAroCondition)
                {
                    fire = true;
                }
            }

            // A main code whose Left(3) is not B24 leaves fire false, so the rule is reported not
            // applicable.
            if (fire)
            {
                messages.Create("10 02 79", fieldEdits.ToArray());
            }
            else
            { 
                messages.AddNotApplicableMessageKey("10 02 79"); 
            }
        }

        /// <summary>
        /// Raises 10 00 53 when any of the seven staging fields is filled but no diagnosis
        /// qualifies. A diagnosis qualifies with a Left(1) of C, or a Left(3) in D00 to D09,
        /// together with an upper-cased type of M, 1, W, X or Y. With every staging field empty the
        /// rule is not applicable whatever the diagnoses are. All seven fields are attached,
        /// including empty ones.
        /// </summary>
        public override void DiagnosisCode_10_00_53(IMessages messages, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, IFieldEdit clinicalTumor, IFieldEdit clinicalNode, IFieldEdit clinicalMetastasis, IFieldEdit pathologicalTumor, IFieldEdit pathologicalNode, IFieldEdit pathologicalMetastasis, IFieldEdit summaryStage)
        {
            if (clinicalTumor.ValidateValue.Length != 0 || clinicalNode.ValidateValue.Length != 0 || clinicalMetastasis.ValidateValue.Length != 0 ||
                pathologicalTumor.ValidateValue.Length != 0 || pathologicalNode.ValidateValue.Length != 0 || pathologicalMetastasis.ValidateValue.Length != 0 ||
                summaryStage.ValidateValue.Length != 0)
            {
                HashSet<string> dxCasesRange = new HashSet<string>() { "D00", "D01", "D02", "D03", "D04", "D05", "D06", "D07", "D08", "D09" };
                bool cancerAsPriority = false;
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    string diag3 = diagnosisCode.Left(3);
                    string diag1 = diagnosisCode.Left(1);
                    // The type is found at OccurrenceNumber - 1, so diagnosisTypes must be aligned
                    // with diagnosisCodes.
                    string diagType = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    if (diag1 == "C" || dxCasesRange.Contains(diag3))
                    {
                        // Types 2 and 3 are not in this test, so a qualifying code of type 2 still
                        // leaves the message firing.
                        if (diagType == "M" || diagType == "1" || diagType == "W" || diagType == "X" || diagType == "Y")
                        {
                            cancerAsPriority = true;
                            break;
                        }
                    }
                }
                if (!cancerAsPriority)
                {
                    // Returning here skips the not-applicable key below, the same split the
                    // boolean checks make.
                    messages.Create("10 00 53", new IFieldEdit[] { clinicalTumor, clinicalNode, clinicalMetastasis, pathologicalTumor, pathologicalNode, pathologicalMetastasis, summaryStage });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("10 00 53");
        }

        /// <summary>
        /// Raises 10 02 16 when the main diagnosis code is empty, and reports not applicable
        /// otherwise.
        /// </summary>
        public override void MainDiagnosisCode_10_02_16(IMessages messages, IFieldEdit mainDiagnosisCode)
        {
            if (mainDiagnosisCode.ValidateValue.Length == 0)
            {
                messages.Create("10 02 16", new IFieldEdit[] { mainDiagnosisCode });
                return;
            }
            messages.AddNotApplicableMessageKey("10 02 16");
        }

        /// <summary>
        /// Raises 10 02 16A for entry code N with gestational age 1 to 27 when no diagnosis with
        /// Left(4) P072 has type M, 1, W, X or Y. The message attaches the first code and first
        /// type, so both lists must be non-empty when it fires.
        /// </summary>
        public override void DiagnosisCode_10_02_16_A(IMessages messages, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, IFieldEdit entryCode, IFieldEdit gestationalAge)
        {
            // A non-numeric or empty age leaves gAge at 0, which is outside both age ranges, so
            // the rule is not applicable.
            int gAge = 0;

            if (cCommonMethods.IsNumber(gestationalAge.ValidateValue))
            {
                gAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            }

            if (entryCode.ValidateValue == "N" && gAge >= 1 && gAge <= 27)
            {
                HashSet<string> diagTypes = new HashSet<string>() { "M", "1", "W", "X", "Y" };
                int FSAcrossdiagTypesCount = 0;
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    string diagType = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    if (diagnosisCode.Left(4) == "P072" && diagTypes.Contains(diagType))
                    {
                        // Only zero versus non-zero matters, and the count is not read for
                        // anything else.
                        FSAcrossdiagTypesCount++;
                    }
                }
                if (FSAcrossdiagTypesCount == 0)
                {
                    messages.Create("10 02 16A", new IFieldEdit[] { diagnosisCodes[0], diagnosisTypes[0], entryCode, gestationalAge });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 16A");
        }

        /// <summary>
        /// Works like 10 02 16A, but for ages 28 to 36 and Left(4) P073. Example: entry N, age 30
        /// and a single diagnosis P072 of type M raise 10 02 16B, because P072 is not the value
        /// this rule looks for.
        /// </summary>
        public override void DiagnosisCode_10_02_16_B(IMessages messages, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, IFieldEdit entryCode, IFieldEdit gestationalAge)
        {
            int gAge = 0;

            if (cCommonMethods.IsNumber(gestationalAge.ValidateValue))
            {
                gAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            }

            // The entry code is compared without upper-casing, so a lowercase n does not qualify.
            if (entryCode.ValidateValue == "N" && gAge >= 28 && gAge <= 36)
            {
                HashSet<string> diagTypes = new HashSet<string>() { "M", "1", "W", "X", "Y" };
                int FSAcrossdiagTypesCount = 0;
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    string diagType = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    if (diagnosisCode.Left(4) == "P073" && diagTypes.Contains(diagType))
                    {
                        FSAcrossdiagTypesCount++;
                    }
                }
                if (FSAcrossdiagTypesCount == 0)
                {
                    messages.Create("10 02 16B", new IFieldEdit[] { diagnosisCodes[0], diagnosisTypes[0], entryCode, gestationalAge });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 02 16B");
        }

        public override void DiagnosisCode_10_02_62(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, IFieldEdit entryCode)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_62(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], entryCode);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_62(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], entryCode))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raises 10 02 62 for a Left(3) of P95 with type M, 1, 2, 3, W, X or Y when the entry code
        /// is not S in either case. Example: P95 of type 1 with entry N fires, while entry s is not
        /// applicable.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_62(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, IFieldEdit entryCode)
        {
            HashSet<string> diagTypes = new HashSet<string>() { "M", "1", "2", "3","W", "X", "Y" };
            string newDiagType = diagnosisType.ValidateValue.ToUpper();
            if (diagnosisCode.Left(3) == "P95" && diagTypes.Contains(newDiagType) && entryCode.ValidateValue.ToUpper() != "S")
            {
                messages.Create("10 02 62", new IFieldEdit[] { diagnosisCode, diagnosisType, entryCode });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 62");
            return false;
        }

        public override void DiagnosisCode_10_02_63(IMessages messages, int occurrenceNumber, List< IFieldEdit> diagnosisCodes, List< IFieldEdit> diagnosisTypes, IFieldEdit dischargeDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_02_63(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], dischargeDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_02_63(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], dischargeDisposition))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Raises 10 02 63 when the code matches the set by Left(4) or Left(3), its type is 1, 2,
        /// 3, W, X or Y, and the disposition is not exactly 07. Unlike 10 02 62, type M is left out
        /// of this set.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_63(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, IFieldEdit dischargeDisposition)
        {
            HashSet<string> diagTypes = new HashSet<string>() {"1", "2", "3","W", "X", "Y" };
            // The set mixes four- and three-character entries, which is why both Left(4) and
            // Left(3) are tested. R960 matches through Left(4), and a code starting R99 matches
            // through Left(3).
            HashSet<string> relatedDiagCodes = new HashSet<string>() { "I461", "R960", "R961", "O95", "O96", "O97", "R95", "R98", "R99" };
            string diag4 = diagnosisCode.Left(4);
            string diag3 = diagnosisCode.Left(3);
            string newDiagType = diagnosisType.ValidateValue.ToUpper();

            if ((relatedDiagCodes.Contains(diag4) || relatedDiagCodes.Contains(diag3)) && diagTypes.Contains(newDiagType) && dischargeDisposition.ValidateValue != "07")
            {
                messages.Create("10 02 63", new IFieldEdit[] { diagnosisCode, diagnosisType, dischargeDisposition });
                return true;
            }
            messages.AddNotApplicableMessageKey("10 02 63");
            return false;
        }

    }
}
