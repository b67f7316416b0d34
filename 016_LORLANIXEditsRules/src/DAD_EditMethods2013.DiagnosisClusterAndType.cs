using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// 10.02.95 If Diagnostic code is J80 and there is another diagnostic code J96 with a Diagnostic type of  M,1,2,3,W,X,Y.
        ///       An error message will occur; the display includes both codes and the diagnosis type.
        /// </summary>
        private bool CheckDiagnosisCode_10_02_95(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode,
                                                            List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes,
                                                            List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes)
        {
            // Only the first three characters are compared, so any J80 subcode (for example
            // "J80X") triggers the search.
            if (diagnosisCode.Left(3) == "J80")
            {
                // Compared after ToUpper, so a lower-case "w" matches "W" as well.
                HashSet<string> validValues = new HashSet<string>() { "M", "1", "2", "3", "W", "X", "Y" };
                foreach (IFieldEdit nextDiagnosisCode in diagnosisCodes)
                {
                    // Skips the J80 entry itself, so a record needs a second, separate J96 entry
                    // to fire the error.
                    if (nextDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    {
                        // OccurrenceNumber is 1-based and the type lists run parallel to the code
                        // lists, so occurrence 3 reads diagnosisTypes[2]. A type list shorter than
                        // the code list throws here.
                        string value = diagnosisTypes[nextDiagnosisCode.OccurrenceNumber-1].ValidateValue.ToUpper();
                        // The type is read before the J96 test, so every other occurrence needs a
                        // matching type entry, even when its code is not J96.
                        if (nextDiagnosisCode.Left(3) == "J96" && validValues.Contains(value))
                        {
                            messages.Create("10 02 95", diagnosisCode, nextDiagnosisCode, diagnosisTypes[nextDiagnosisCode.OccurrenceNumber - 1]);
                            // Stops at the first J96 match, so at most one message is raised per
                            // J80 entry.
                            return true;
                        }
                    }
                }
            }
            // Reached both when the code is not J80 and when no qualifying J96 exists.
            messages.AddNotApplicableMessageKey("10 02 95");
            return false;
        }



        /// <summary>
        /// 10.02.97A If (Main) Intervention Code is 1VG53AM and the main diagnosis code is M16.* 
        ///         A warning message will occur; the display includes both fields.
        /// </summary>
        public override void MainDiagnosisCode_10_02_97_A(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisCode, LORLANIX.ClassInterfaces.IFieldEdit mainInterventionCode)
        {
            // Matches on the five-character stem only, so any 1VG53 intervention qualifies, not
            // just the full code named in the summary.
            if (mainInterventionCode.Left(5) == "1VG53" &&
            mainDiagnosisCode.Left(3) == "M16")
            {
                messages.Create("10 02 97A", mainDiagnosisCode, mainInterventionCode);
                return;
            }
            messages.AddNotApplicableMessageKey("10 02 97A");
        }


        /// <summary>
        /// 10.02.97B  If (Main) Intervention Code is 1VA53AM and the main Diagnosis Code is M17.* 
        ///         Then give the following message:
        ///  A warning message will occur; the display includes both fields.
        /// </summary>
        public override void MainDiagnosisCode_10_02_97_B(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisCode, LORLANIX.ClassInterfaces.IFieldEdit mainInterventionCode)
        {
            // Matches on the five-character stem only, so any 1VA53 intervention qualifies, not
            // just the full code named in the summary.
            if (mainInterventionCode.Left(5) == "1VA53" &&
                mainDiagnosisCode.Left(3) == "M17")
            {
                messages.Create("10 02 97B", mainDiagnosisCode, mainInterventionCode);
                return;
            }
            messages.AddNotApplicableMessageKey("10 02 97B");
        }

        /// <summary>
        /// 10.02.98 Diagnosis Code – On an occasion where the main diagnosis code is an obstetrical code of O00 to O08 any secondary diagnosis of 
        /// O10 to O16, O21 to O28, O30 to O45, O61 to O66, O70, O71, O74, O75, O89, O95, O98 and O99 must have an extension of “9” for unspecified.  
        /// Error and not accepted
        /// </summary>
        public override void DiagnosisCode_10_02_98(IMessages messages, int occurrenceNumber, LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisCode, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            // Occurrence 1 is the main diagnosis and is never checked against itself. Values above
            // 1 check just that secondary entry.
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisCode_10_02_98(messages, mainDiagnosisCode, diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            // Zero means check the whole record. Occurrence 1 records nothing here, not even a
            // not-applicable key.
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisCode in diagnosisCodes)
                {
                    // Skips the main diagnosis entry so only secondaries are compared with it.
                    if (nextDiagnosisCode.OccurrenceNumber > 1)
                    {
                        // Stops at the first failing secondary, so one record raises at most one
                        // 10 02 98 message.
                        if (CheckDiagnosisCode_10_02_98(messages, mainDiagnosisCode, nextDiagnosisCode))
                        {
                            return;
                        }
                    }
                }
            }
        }
        private bool CheckDiagnosisCode_10_02_98(IMessages messages,  LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisCode, 
                                                 LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // Only the category (first three characters) of the main code decides whether the rule
            // applies. For example, "O034" gives "O03".
            string mainCode = mainDiagnosisCode.Left(3);

            HashSet<string> validOccurrenceValues = new HashSet<string>() { "O00", "O01", "O02", "O03", "O04", "O05", "O06", "O07", "O08" };
            // Repeats the secondary-only guard so that direct calls with occurrence 1 fall through
            // to not-applicable.
            if (diagnosisCode.OccurrenceNumber > 1 &&
                validOccurrenceValues.Contains(mainCode))
            {
                

                // The extension is the single character at position 5 as the SubString helper
                // counts it. That is the sixth character if the helper is zero-based. A secondary
                // with no character there compares unequal to "9" and fails.
                string exendedValue = diagnosisCode.SubString(5, 1);
                string occurrenceValue = diagnosisCode.Left(3);
                HashSet<string> validValues = new HashSet<string>() { "O10", "O11", "O12", "O13", "O14", "O15", "O16", 
                                                                      "O21", "O22", "O23", "O24", "O25", "O26", "O27", "O28",
                                                                      "O30", "O31", "O32", "O33", "O34", "O35", "O36", "O37", "O38", "O39", "O40", "O41", "O42", "O43", "O44", "O45", 
                                                                      "O61", "O62", "O63", "O64", "O65", "O66", "O70", "O71", "O74", "O75", "O89", "O95", "O98", "O99" };
                // The category must be in the listed obstetric set and the extension must be
                // exactly "9". Other O categories never fail this rule.
                if (validValues.Contains(occurrenceValue) &&
                    exendedValue != "9")
                {
                    messages.Create("10 02 98", mainDiagnosisCode, diagnosisCode);
                    return true;
                }
            }
            // Each secondary that passes records not-applicable, so a full-record scan may add
            // this key several times before an error is found.
            messages.AddNotApplicableMessageKey("10 02 98");
            return false;

        }

        /// <summary>
        /// 10.03.05   Diagnosis Cluster - Diagnosis Code is labelled invalid, if the Diagnosis Cluster is:  Anything  but an uppercase A through Y or 
        ///     blank the current record not accepted and the display will highlight the Diagnosis Cluster. 
        /// </summary>
        public override void DiagnosisCluster_10_03_05(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters)
        {
            // Unlike the diagnosis-code rules, occurrence 1 is checked too, because every cluster
            // field is validated.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_05(messages, diagnosisClusters[occurrenceNumber - 1]);
                return;
            }
            // Zero scans every cluster and stops at the first invalid one.
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                    {
                        if (CheckDiagnosisCluster_10_03_05(messages, nextDiagnosisCluster))
                        {
                            return;
                        }
                    }
            }
        }
        private bool CheckDiagnosisCluster_10_03_05(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCluster)
        {
            // A blank or whitespace-only cluster passes. A non-blank value fails unless
            // IsAlphaUpper accepts it. The separate Z test also fails "Z" and "z", so an
            // upper-case Z is rejected even though it is a letter.
            if (((diagnosisCluster.ValidateValue.Trim().Length > 0) && 
                 (!cCommonMethods.IsAlphaUpper(diagnosisCluster.ValidateValue))) ||
                diagnosisCluster.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("10 03 05", diagnosisCluster);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 03 05");
            return false;
        }

        /// <summary>
        /// 10.03.53 Diagnosis Cluster Without Diagnosis Code – If the cluster value is populated and the corresponding diagnosis code has no data then 
        ///     display an error and the record will not be accepted. 
        /// </summary>
        public override void DiagnosisCluster_10_03_53(IMessages messages, int occurrenceNumber,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Cluster and code lists are indexed in parallel by the 1-based occurrence, so
                // cluster 4 pairs with diagnosisCodes[3].
                CheckDiagnosisCluster_10_03_53(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                {
                    // The code is looked up through the cluster's own OccurrenceNumber, not the
                    // loop position, so clusters need not be listed in order.
                    if (CheckDiagnosisCluster_10_03_53(messages, nextDiagnosisCluster, diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber-1]))
                    {
                        return;
                    }
                }
            }
        }
        private bool CheckDiagnosisCluster_10_03_53(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCluster, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // The code is tested untrimmed and the cluster trimmed. A code holding only spaces
            // therefore counts as present, while a cluster holding only spaces counts as empty.
            if (diagnosisCode.ValidateValue.Length == 0 &&
                   diagnosisCluster.ValidateValue.Trim().Length > 0)
            {
                messages.Create("10 03 53", diagnosisCluster, diagnosisCode);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 03 53");
            return false;
       }

        /// <summary>
        ///  10.03.52   Diagnosis Cluster - For the external cause code of: U82, U83, U84, Y4 – Y7, Y80 – Y84: The diagnosis must have a diagnosis cluster 
        ///     populated or Marked as Invalid. 
        /// </summary>
        public override void DiagnosisCluster_10_03_52(IMessages messages, int occurrenceNumber, 
                                                               List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_52(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                {
                    if (CheckDiagnosisCluster_10_03_52(messages, nextDiagnosisCluster, diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Applies only when the cluster is blank, and then only to the external-cause codes listed
        /// below.
        /// </summary>
        private bool CheckDiagnosisCluster_10_03_52(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCluster, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
           
            // Both prefixes are tested because the set mixes two-character entries (Y4–Y7) with
            // three-character ones. For example, "Y450" matches on "Y4", and "Y810" matches on
            // "Y81". "Y850" matches neither, since "Y8" alone is not in the set.
            string twoCharCode = diagnosisCode.Left(2);
            string threeCharCode = diagnosisCode.Left(3);

            HashSet<string> validCodes = new HashSet<string>() { "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7",
                                                                      "Y80", "Y81", "Y82", "Y83", "Y84" };
            // A whitespace-only cluster counts as blank here.
            if (diagnosisCluster.ValidateValue.Trim().Length == 0 )
            {
                if (validCodes.Contains(twoCharCode) || validCodes.Contains(threeCharCode))
                {
                    messages.Create("10 03 52", diagnosisCluster, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 03 52");
            return false;
        }

        /// <summary>
        ///  10.03.54   Diagnosis Cluster - For a the external cause codes of: U82, U83, U84, Y4 – Y7, Y80 – Y84 at least one of all other diagnosis code 
        ///     clusters must have the same value, or be defined as “inconsistent with Diagnosis Code” (clear diagnosis cluster field) 
        /// </summary>
        public override void DiagnosisCluster_10_03_54(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_54(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisClusters, diagnosisCodes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                {
                     if (CheckDiagnosisCluster_10_03_54(messages, nextDiagnosisCluster, diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber - 1],
                                                        diagnosisClusters, diagnosisCodes))
                     {
                           return;
                     }
                }
             }
           }
        /// <summary>
        /// For an external-cause code, at least one other occurrence must share its cluster value
        /// and carry a code outside the external-cause set.
        /// </summary>
        private bool CheckDiagnosisCluster_10_03_54(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCluster, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode,
                                                    List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            
            string twoCharCode = diagnosisCode.Left(2);
            string threeCharCode = diagnosisCode.Left(3);

            HashSet<string> validCodes = new HashSet<string>() { "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7",
                                                                      "Y80", "Y81", "Y82", "Y83", "Y84" };
            // Same two- and three-character prefix test as rule 10.03.52. Codes outside the set
            // are not applicable.
            if (validCodes.Contains(twoCharCode) || validCodes.Contains(threeCharCode))
            {
                int count = 0;
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                {
                    // Skips the entry itself so it cannot count as its own partner.
                    if (nextDiagnosisCluster.OccurrenceNumber != diagnosisCluster.OccurrenceNumber)
                    {
                        string twoCharCodecompare = diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber-1].Left(2);
                        string threeCharCodeCompare = diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber-1].Left(3);
                        // Cluster values are compared exactly, with no trimming or case folding,
                        // so "a" and "A" do not pair. A blank cluster can pair with another blank
                        // cluster.
                        if (nextDiagnosisCluster.ValidateValue == diagnosisCluster.ValidateValue &&
                            validCodes.Contains(twoCharCodecompare) == false && validCodes.Contains(threeCharCodeCompare) == false)
                            {
                                count++;
                            }
                    }
                }
                // With a single diagnosis, or with no partner found, the count stays 0 and the
                // error is raised.
                if (count < 1)
                {
                   messages.Create("10 03 54", diagnosisCluster, diagnosisCode);
                   return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 03 54");
            return false;
        }

        /// <summary>
        ///      10.03.55  Diagnosis Cluster - For other diagnosis code clusters which are populated at least one of the other Diagnosis Code(s) must have a code in
        ///      • U82 
        ///      • U83 
        ///      • U84 
        ///      • Y4 – Y7 
        ///      • Y80 – Y84
        ///      If the above coding condition is not observed the current record will NOT be accepted and the message will be displayed.
        /// </summary>
        public override void DiagnosisCluster_10_03_55(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_55(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisClusters, diagnosisCodes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Unlike the other full-record scans, this loop ignores the result and does not
                // stop, so every failing cluster raises its own message.
                foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                {
                    CheckDiagnosisCluster_10_03_55(messages, nextDiagnosisCluster, diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber - 1],
                                                           diagnosisClusters, diagnosisCodes);
                }
            }
        }
        /// <summary>
        /// The reverse of 10.03.54: a populated cluster on a non-external-cause code needs some
        /// entry with the same cluster value whose code is in the external-cause set.
        /// </summary>
        private bool CheckDiagnosisCluster_10_03_55(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCluster, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode,
                                             List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisClusters, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            // Blank clusters are not applicable, whatever their code.
            if (diagnosisCluster.ValidateValue.Trim().Length > 0)
            {
                string twoCharCode = diagnosisCode.Left(2);
                string threeCharCode = diagnosisCode.Left(3);

                HashSet<string> validCodes = new HashSet<string>() { "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7",
                                                                      "Y80", "Y81", "Y82", "Y83", "Y84" };
                // Entries whose own code is external-cause are left to 10.03.54.
                if (validCodes.Contains(twoCharCode) == false && validCodes.Contains(threeCharCode) == false)
                {
                    int count = 0;
                    foreach (IFieldEdit nextDiagnosisCluster in diagnosisClusters)
                    {
                        // The entry itself is not excluded, but because its own code is outside
                        // the set it can never add to the count.
                        if (nextDiagnosisCluster.ValidateValue == diagnosisCluster.ValidateValue)
                        {
                            string twoCharCodecompare = diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber - 1].Left(2);
                            string threeCharCodeCompare = diagnosisCodes[nextDiagnosisCluster.OccurrenceNumber - 1].Left(3);

                            if (validCodes.Contains(twoCharCodecompare) || validCodes.Contains(threeCharCodeCompare))
                            {
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    // No external-cause entry shares this cluster value, so the error is raised.
                    if (count < 1)
                    {
                        messages.Create("10 03 55", diagnosisCluster, diagnosisCode);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 03 55");
            return false;

        }

        /// <summary>
        ///  10.04.59A - If at least one diagnosis type must be = W (death) and there are no diagnosis types with the value of W The diagnosis Type 
        ///     Value of W requires at least one Diagnosis Type value of  W the current record is NOT accepted and the message is displayed. 
        /// </summary>
        public override void DiagnosisType_10_04_59_A(IMessages messages, int occurrenceNumber,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_59_A(messages, diagnosisTypes[occurrenceNumber - 1], transferTypes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                     if (CheckDiagnosisType_10_04_59_A(messages, diagnosisType, transferTypes))
                     {
                         return;
                     }
                }
             }
        }
        /// <summary>
        /// Looks only at the diagnosis type being checked. If it is W, the rule requires a W among
        /// transferTypes.
        /// </summary>
        private bool CheckDiagnosisType_10_04_59_A(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            bool containsW = false;
            // Case-insensitive: "w" is treated as W.
            if (diagnosisType.ValidateValue.ToUpper() == "W")
            {
                foreach (IFieldEdit nextDiagnosisType in transferTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "W")
                    {
                        containsW = true;
                    }
                }
                // An empty transferTypes list always fails a W type.
                if (!containsW)
                {
                    messages.Create("10 04 59A", diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 59A");
            return false;
        }

        /// <summary>
        ///   10.04.60A -  More than one Diagnosis Type of W (death) is reported for this case 
        ///   Only one diagnosis may be reported with the diagnosis type W.
        /// </summary>
        public override void DiagnosisType_10_04_60_A(IMessages messages,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            // The W count is only taken when transferTypes holds a W. Otherwise the rule is not
            // applicable, however many W diagnosis types exist.
            bool containsW = false;
            List<IFieldEdit> errorFields = new List<IFieldEdit>();

            foreach (IFieldEdit nextDiagnosisType in transferTypes)
            {
                if (nextDiagnosisType.ValidateValue.ToUpper() == "W")
                {
                    containsW = true;
                    // The matching transfer fields are added before the diagnosis fields, so the
                    // message highlights both kinds.
                    errorFields.Add(nextDiagnosisType);
                }
            }
            if (containsW)
            {
                int wcount = 0;
                foreach (IFieldEdit nextDiagnosisType in diagnosisTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "W")
                    {
                        wcount += 1;
                        errorFields.Add(nextDiagnosisType);
                    }
                 }
                 // One W diagnosis type is allowed. Two or more raise a single message listing
                 // every W field found.
                 if (wcount > 1 )
                 {
                    messages.Create("10 04 60A", errorFields.ToArray());
                    return;
                 }
             }
             messages.AddNotApplicableMessageKey("10 04 60A");
         }

        /// <summary>
        ///   10.04.52  HSMR - Code of T31 or T32 must have a type 3 
        /// </summary>
        public override void DiagnosisType_10_04_52(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_52(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit nextDiagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_52(messages, nextDiagnosisType, diagnosisCodes[nextDiagnosisType.OccurrenceNumber - 1]))
                     {
                        return;
                     }
                }
             }
        }
        /// <summary>
        /// Applies only to T31 and T32 categories. The message is created when the type is anything
        /// other than exactly "3".
        /// </summary>
        private bool CheckDiagnosisType_10_04_52(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType,  LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // Only the first three characters are compared, so every T31 and T32 subcode is
            // covered.
            if (diagnosisCode.Left(3) == "T31"  || diagnosisCode.Left(3) == "T32" )
            {
                if (diagnosisType.ValidateValue != "3") 
                {
                    messages.Create("10 04 52", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 52");
            return false;
        }


        /// <summary>
        ///   10.04.59B - If at least one Diagnosis Type must be = X (injury) And There is no Diagnosis Type with the value of X    
        ///   The Diagnosis Type value of X requires at least one Diagnosis Type value of X
        /// </summary>
        public override void DiagnosisType_10_04_59_B(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_59_B(messages, diagnosisTypes[occurrenceNumber - 1], transferTypes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_59_B(messages, diagnosisType, transferTypes))
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as 10.04.59A, using X: an X diagnosis type requires an X among
        /// transferTypes.
        /// </summary>
        private bool CheckDiagnosisType_10_04_59_B(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            bool containsX = false;
            if (diagnosisType.ValidateValue.ToUpper() == "X")
            {
                foreach (IFieldEdit nextDiagnosisType in transferTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "X")
                    {
                        containsX = true;
                    }
                }
                if (!containsX)
                {
                    messages.Create("10 04 59B", diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 59B");
            return false;
        }

        /// <summary>
        ///  10.04.60B - More than one Diagnosis Type of X (injury) is reported for this case 
        ///       Only one diagnosis may be reported with the diagnosis type X.
        /// </summary>
        public override void DiagnosisType_10_04_60_B(IMessages messages,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            // Same structure as 10.04.60A, using X. Transfer X fields open the check and are
            // included in the highlighted fields.
            List<IFieldEdit> errorFields = new List<IFieldEdit>();

            bool containsX = false;
            foreach (IFieldEdit nextDiagnosisType in transferTypes)
            {
                if (nextDiagnosisType.ValidateValue.ToUpper() == "X")
                {
                    containsX = true;
                    errorFields.Add(nextDiagnosisType);
                }
            }
            if (containsX)
            {
                int xcount = 0;
                foreach (IFieldEdit nextDiagnosisType in diagnosisTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "X")
                    {
                        xcount += 1;
                        errorFields.Add(nextDiagnosisType);
                    }
                }
                // One X diagnosis type is allowed. Two or more raise one message listing all X
                // fields.
                if (xcount > 1)
                {
                    messages.Create("10 04 60B", errorFields.ToArray());
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 60B");
        }

        /// <summary>
        ///  10.04.59C - If the current record is Marked as transferred in (Marked as  Y in the Transfer Field) and at least one diagnosis must be = Y (transfer) 
        ///     and there are no diagnosis types with the value of Y 
        ///     The diagnosis Type Value of  Y requires at least one Diagnosis Type value of  Y 
        /// </summary>
        public override void DiagnosisType_10_04_59_C(IMessages messages, int occurrenceNumber,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_59_C(messages, diagnosisTypes[occurrenceNumber - 1], transferTypes);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_59_C(messages, diagnosisType, transferTypes))
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as 10.04.59A, using Y: a Y diagnosis type requires a Y among transferTypes.
        /// </summary>
        private bool CheckDiagnosisType_10_04_59_C(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            bool containsY = false;
            if (diagnosisType.ValidateValue.ToUpper() == "Y")
            {
                foreach (IFieldEdit nextDiagnosisType in transferTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "Y")
                    {
                        containsY = true;
                    }
                }
                if (!containsY)
                {
                    messages.Create("10 04 59C", diagnosisType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 59C");
            return false;
        }

        /// <summary>
        ///    10.04.60C - More than one Diagnosis Type of Y (transfer) is reported for this case
        ///           The record has been marked as transferred in (The Transfer Field is populated with a Y) 
        ///           Only one diagnosis may be reported with the diagnosis type Y. 
        /// </summary>
        public override void DiagnosisType_10_04_60_C(IMessages messages,  List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes,List<LORLANIX.ClassInterfaces.IFieldEdit> transferTypes)
        {
            // Same structure as 10.04.60A, using Y. Without a transfer Y, the rule is not
            // applicable.
            List<IFieldEdit> errorFields = new List<IFieldEdit>();
            bool containsY = false;
            foreach (IFieldEdit nextDiagnosisType in transferTypes)
            {
                if (nextDiagnosisType.ValidateValue.ToUpper() == "Y")
                {
                    containsY = true;
                    errorFields.Add(nextDiagnosisType);
                }
            }
            if (containsY)
            {
                int ycount = 0;
                foreach (IFieldEdit nextDiagnosisType in diagnosisTypes)
                {
                    if (nextDiagnosisType.ValidateValue.ToUpper() == "Y")
                    {
                        ycount += 1;
                        errorFields.Add(nextDiagnosisType);
                    }
                }
                // One Y diagnosis type is allowed. Two or more raise one message listing all Y
                // fields.
                if (ycount > 1)
                {
                    messages.Create("10 04 60C", errorFields.ToArray());
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 60C");
        }

        /// <summary>
        /// 10.04.53A  Diagnosis Type  Without Diagnosis Code – If the diagnosis type has been assigned then display an error and the record will NOT be accepted. 
        /// </summary>
        public override void DiagnosisType_10_04_53_A(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes,
                                            List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisPrefixes, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Types, prefixes and codes are three parallel lists indexed by the same 1-based
                // occurrence.
                CheckDiagnosisType_10_04_53_A(messages, diagnosisTypes[occurrenceNumber - 1],
                                              diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_53_A(messages, diagnosisType,
                                                   diagnosisPrefixes[diagnosisType.OccurrenceNumber - 1],
                                                   diagnosisCodes[diagnosisType.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }
     
        private bool CheckDiagnosisType_10_04_53_A(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, LORLANIX.ClassInterfaces.IFieldEdit diagnosisPrefix,
                                                        LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // The error needs an empty prefix (after trimming), an empty code (untrimmed) and a
            // non-empty type (untrimmed). A type of only spaces therefore still fires.
            if (diagnosisPrefix.ValidateValue.Trim().Length == 0 && diagnosisCode.ValidateValue.Length == 0
                && diagnosisType.ValidateValue.Length > 0)
            {
                messages.Create("10 04 53A", diagnosisType, diagnosisPrefix, diagnosisCode);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 04 53A");
            return false;
        }

        /// <summary>
        ///   10.04  A populated main diagnosis code must have a diagnosis type of M.
        /// </summary>
        public override void DiagnosisType_10_04(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisCode,  LORLANIX.ClassInterfaces.IFieldEdit mainDiagnosisType)
        {
            // An untrimmed code length is used, so a code of spaces counts as populated. The type
            // is compared case-insensitively.
            if (mainDiagnosisCode.ValidateValue.Length != 0 && mainDiagnosisType.ValidateValue.ToUpper() != "M")
            {
                messages.Create("10 04", mainDiagnosisCode, mainDiagnosisType);
                return;
            }
            messages.AddNotApplicableMessageKey("10 04");
        }

        /// <summary>
        ///   10.04.05A  If any secondary Diagnosis type are populated and it is not = to a valid value M,1,2,3,4,5,6,9,0,W,X,Y then display an error message and the current record will not be accepted.
        /// </summary>
        public override void DiagnosisType_10_04_05_A(IMessages messages,int occurrenceNumber,
                                                              List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_05_A(messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_05_A(messages, diagnosisType,diagnosisCodes[diagnosisType.OccurrenceNumber - 1]))
                    
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckDiagnosisType_10_04_05_A(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // Contains is case-sensitive and the type is not upper-cased, so "m", "w", "x" or "y"
            // fail. A blank type on a populated code also fails.
            HashSet<string> validValues = new HashSet<string>() { "M", "1", "2", "3", "4", "5", "6", "9", "0", "W", "X", "Y" };
            // Rows with a blank or whitespace-only code are not applicable, whatever their type.
            if (diagnosisCode.ValidateValue.Trim().Length > 0 && validValues.Contains(diagnosisType.ValidateValue)==false)
            {
                messages.Create("10 04 05A", diagnosisType);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 04 05A");
            return false;
        }

        /// <summary>
        ///   10.04.05B  If any  Diagnosis type is more than 1 (secondary diagnosis) and equal to M (Main) then display an error message and the current record 
        ///             will not be accepted.
        /// </summary>
        public override void DiagnosisType_10_04_05_B(IMessages messages,  int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes)
        {
            // Occurrence 1 is the main diagnosis, where M is expected, so it is never checked.
            // Direct calls with occurrence 1 record nothing.
            if (occurrenceNumber > 1)
            {
                CheckDiagnosisType_10_04_05_B(messages, diagnosisTypes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    // During a full scan, only secondary positions are tested for M.
                    if (diagnosisType.OccurrenceNumber > 1)
                    {
                        if (CheckDiagnosisType_10_04_05_B(messages, diagnosisType))
                        {
                            return;
                        }
                    }
                }
            }
        }

        private bool CheckDiagnosisType_10_04_05_B(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType)
        {
            // Case-insensitive: "m" on a secondary is also an error.
            if (diagnosisType.ValidateValue.ToUpper() == "M")
            {
                messages.Create("10 04 05B", diagnosisType);
                return true;
            }
            messages.AddNotApplicableMessageKey("10 04 05B");
            return false;
        }
        /// <summary>
        /// 10.04.61  Z36 (antenatal screening) (Z37 outcome of delivery ) must be type of 1 or 2  
        /// </summary>
        public override void DiagnosisType_10_04_61(IMessages messages,  int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber >  0)
            {
                CheckDiagnosisType_10_04_61( messages, diagnosisTypes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_61(messages, diagnosisType, diagnosisCodes[diagnosisType.OccurrenceNumber - 1]))
                    {
                        return;
                    }
                }
            }
        }

        private bool CheckDiagnosisType_10_04_61(IMessages messages, LORLANIX.ClassInterfaces.IFieldEdit diagnosisType, LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode)
        {
           
            // Compares the four-character subcategory, so "Z3700" gives "Z370". Z36 codes, and
            // Z378 (absent from the set), are never matched.
            string compareCode = diagnosisCode.Left(4);
            string compareValue = diagnosisType.ValidateValue.ToUpper();
            
            HashSet<string> validCodes = new HashSet<string>() { "Z370" ,"Z371" ,"Z372" ,"Z373" ,"Z374" ,"Z375" ,"Z376" ,"Z377" ,"Z379" } ;
            if (validCodes.Contains(compareCode))
            {
                // Type values are upper-cased, though only the digits 1 and 2 matter here.
                if (compareValue == "1" || compareValue == "2")
                {
                    messages.Create("10 04 61", diagnosisType, diagnosisCode);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("10 04 61");
            return false;
        }

        /// <summary>
        ///  10.04.62 Diagnosis Type inconsistent with  ICD code (duplicate of 10.04.52)   HSMR/SMR code of T31 or T32 must have a type 3 
        /// </summary>
        public override void DiagnosisType_10_04_62(IMessages messages, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> diagnosisTypes)
        {
            // Same occurrence convention as the other rules: above 0 checks one entry, 0 scans all
            // and stops at the first error.
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisType_10_04_62(messages, diagnosisTypes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisType in diagnosisTypes)
                {
                    if (CheckDiagnosisType_10_04_62(messages, diagnosisType))
                    {
                        return;
                    }
                }
            }
        }
        
    }
}
