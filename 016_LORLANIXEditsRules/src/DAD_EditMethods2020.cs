/*
 * Applies the 2020 versions of several diagnosis, cluster and patient-service edit rules by
 * overriding methods inherited from DAD_EditMethods2019, and leaves every other rule to the base
 * chain. Most public overrides share one dispatch shape: a positive occurrenceNumber checks only
 * that one-based occurrence, zero walks every entry and stops at the first hit, and a negative
 * value checks nothing. Each private Check method either calls messages.Create with its rule key
 * and the fields involved and returns true, or registers the key through
 * AddNotApplicableMessageKey and returns false. Parallel lists are matched by position, so the
 * entry for occurrence n is read at index n - 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules not overridden below keep the DAD_EditMethods2019 behaviour; rule 12.2.8 becomes an
    /// empty override that records neither a message nor a not-applicable key.
    /// </summary>
    public class DAD_EditMethods2020 : DAD_EditMethods2019 // PG
    {
        /// <summary>
        /// Only passes the lookup cache up the constructor chain; this class keeps no state of its
        /// own.
        /// </summary>
        internal DAD_EditMethods2020(CachedLookUps cachedLookUps) : base(cachedLookUps) { }
        /*
        ****************************
        * EDITS & RULES: 2020 (PG) *
        ****************************
        */
        #region 12.2.8
        public override void AB_SpecialCareUnit_13_02_8(IMessages messages, IFieldEdit institutionNumber, IFieldEdit specialCareUnit)
        {
            // Edit & Rule 12.2.8 has been removed from the 2020 (PG) specs
        }
        #endregion

        #region 10.3.52
        /// <summary>
        /// Flags a diagnosis that carries one of the listed cause codes but has no cluster value.
        /// In the all-occurrences walk, each cluster's own OccurrenceNumber picks its code, so
        /// diagnosisCodes needs an entry at OccurrenceNumber - 1 for every cluster.
        /// </summary>
        public override void DiagnosisCluster_10_03_52(IMessages messages, int occurrenceNumber,
        List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_52(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCluster in diagnosisClusters)
                {
                    if (CheckDiagnosisCluster_10_03_52(messages, diagnosisCluster, diagnosisCodes[diagnosisCluster.OccurrenceNumber - 1]))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        /// <summary>
        /// The code's two-, three- and four-character prefixes are all tested against one set, so
        /// entries of different lengths can match: Y450 hits through Y4, Y831 through Y83, and U077
        /// through its four characters.
        /// </summary>
        private bool CheckDiagnosisCluster_10_03_52(IMessages messages, IFieldEdit diagnosisCluster, IFieldEdit diagnosisCode)
        {
            string code3 = diagnosisCode.Left(3);
            // This takes two characters, so two-character set entries such as "Y4" match here.
            string code3D = diagnosisCode.Left(2);
            string code4 = diagnosisCode.Left(4);

            HashSet<string> codes = new HashSet<string> { "U077", "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7", "Y80", "Y81", "Y82", "Y83", "Y84" };

            // Only a cluster that is blank after trimming can fail; a cluster with any text, or a
            // code outside the set, falls through to the not-applicable key.
            if (diagnosisCluster.ValidateValue.Trim().Length == 0)
            {
                if (codes.Contains(code3) || codes.Contains(code3D) || codes.Contains(code4))
                {
                    // Returning here skips the not-applicable key, so one call yields either the
                    // message or the key, never both.
                    messages.Create("10 03 52_2020", diagnosisCluster, diagnosisCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("10 03 52_2020");
            return false;
        }
        #endregion

        #region 10.3.54
        /// <summary>
        /// Flags a cause-coded diagnosis whose cluster holds no diagnosis with a non-cause code.
        /// Dispatch mirrors 10.3.52, but the full cluster and code lists are passed so the check
        /// can inspect the diagnosis's cluster mates.
        /// </summary>
        public override void DiagnosisCluster_10_03_54(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_54(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisClusters, diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCluster in diagnosisClusters)
                {
                    if (CheckDiagnosisCluster_10_03_54(messages, diagnosisCluster, diagnosisCodes[diagnosisCluster.OccurrenceNumber - 1], diagnosisClusters, diagnosisCodes))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckDiagnosisCluster_10_03_54(IMessages messages, IFieldEdit diagnosisCluster, IFieldEdit diagnosisCode,
        List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            string diagnosisPropValue2D = diagnosisCode.Left(2);
            string diagnosisPropValue3D = diagnosisCode.Left(3);
            string diagnosisPropValue4D = diagnosisCode.Left(4);
            HashSet<string> diagnosisCauseCodes = new HashSet<string> { "U077", "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7", "Y80", "Y81", "Y82", "Y83", "Y84" };

            // A diagnosis without a cause code is not checked and gets the not-applicable key.
            if (diagnosisCauseCodes.Contains(diagnosisPropValue2D) || diagnosisCauseCodes.Contains(diagnosisPropValue3D) || diagnosisCauseCodes.Contains(diagnosisPropValue4D))
            {
                int causeOri = 0;

                // Check for at least one non-cause ORI diagnosis in the diagnosis cluster
                foreach (IFieldEdit diagnosisClusterTmp in diagnosisClusters)
                {
                    // Retrieve 2 Digit, 3 Digit, and 4 Digit to check if they are not cause codes
                    string diagnosisDescTmp2D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(2);
                    string diagnosisDescTmp3D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(3);
                    string diagnosisDescTmp4D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(4);

                    // Cluster membership is exact, untrimmed string equality of ValidateValue, so
                    // blank clusters group with each other; the current diagnosis is compared with
                    // itself too, but as it holds a cause code it never adds to the count.
                    // Example: clusters A,A with codes Y450 and S720 give a count of 1 and no
                    // message; clusters A,A with Y450 and Y831 give 0, so the message is raised.
                    if ((diagnosisClusterTmp.ValidateValue == diagnosisCluster.ValidateValue) &&
                        (!diagnosisCauseCodes.Contains(diagnosisDescTmp2D)) &&
                        (!diagnosisCauseCodes.Contains(diagnosisDescTmp3D)) &&
                        (!diagnosisCauseCodes.Contains(diagnosisDescTmp4D)))
                    {
                        causeOri++;
                    }
                }

                if (causeOri < 1)
                {
                    messages.Create("10 03 54_2020", diagnosisCluster, diagnosisCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("10 03 54_2020");
            return false;
        }
        #endregion

        #region 10.3.55
        /// <summary>
        /// Mirror of 10.3.54: flags a non-cause diagnosis in a non-blank cluster when no diagnosis
        /// in that cluster carries a cause code.
        /// </summary>
        public override void DiagnosisCluster_10_03_55(IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCluster_10_03_55(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisClusters, diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCluster in diagnosisClusters)
                {
                    if (CheckDiagnosisCluster_10_03_55(messages, diagnosisCluster, diagnosisCodes[diagnosisCluster.OccurrenceNumber - 1], diagnosisClusters, diagnosisCodes))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckDiagnosisCluster_10_03_55(IMessages messages, IFieldEdit diagnosisCluster, IFieldEdit diagnosisCode,
            List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            // Clusters blank after trimming are not checked here, the opposite of 10.3.52, which
            // checks only blank ones.
            if (diagnosisCluster.ValidateValue.Trim().Length > 0)
            {
                string diagnosisPropValue2D = diagnosisCode.Left(2);
                string diagnosisPropValue3D = diagnosisCode.Left(3);
                string diagnosisPropValue4D = diagnosisCode.Left(4);
                HashSet<string> diagnosisCauseCodes = new HashSet<string> { "U077", "U82", "U83", "U84", "Y4", "Y5", "Y6", "Y7", "Y80", "Y81", "Y82", "Y83", "Y84" };

                if ((!diagnosisCauseCodes.Contains(diagnosisPropValue2D)) &&
                    (!diagnosisCauseCodes.Contains(diagnosisPropValue3D)) &&
                    (!diagnosisCauseCodes.Contains(diagnosisPropValue4D)))
                {
                    int causeOri = 0;

                    // Check for at least one cause ORI diagnosis in the diagnosis cluster
                    foreach (IFieldEdit diagnosisClusterTmp in diagnosisClusters)
                    {
                        // Find diagnostics to compare
                        if (diagnosisClusterTmp.ValidateValue == diagnosisCluster.ValidateValue)
                        {
                            // Get 2 Digit, 3 Digit, and 4 Digit of the code of the diagnosis to then check if they are cause codes
                            string diagnosisDescTmp2D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(2);
                            string diagnosisDescTmp3D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(3);
                            string diagnosisDescTmp4D = diagnosisCodes[diagnosisClusterTmp.OccurrenceNumber - 1].Left(4);

                            // Example: cluster B holding S720 and Y450 counts one cause code
                            // through Y4, so S720 passes; if cluster B held only S720 and K359,
                            // the count stays 0 and S720 is reported.
                            if ((diagnosisCauseCodes.Contains(diagnosisDescTmp2D)) ||
                                (diagnosisCauseCodes.Contains(diagnosisDescTmp3D)) ||
                                (diagnosisCauseCodes.Contains(diagnosisDescTmp4D)))
                            {
                                causeOri++;
                            }
                        }
                    }

                    if (causeOri < 1)
                    {
                        messages.Create("10 03 55_2020", diagnosisCluster, diagnosisCode);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("10 03 55_2020");
            return false;
        }
        #endregion

        #region 10.3.75B
        /// <summary>
        /// Flags a diagnosis coded Y60 to Y84 or exactly U077 that shares a non-blank cluster with
        /// another diagnosis carrying a code from a narrower cause set.
        /// </summary>
        public override void DiagnosisCluster_10_03_75_B(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
                CheckDiagnosisCluster_10_03_75_B(messages, diagnosisClusters[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1], diagnosisClusters, diagnosisCodes);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCluster in diagnosisClusters)
                {
                    if (CheckDiagnosisCluster_10_03_75_B(messages, diagnosisCluster, diagnosisCodes[diagnosisCluster.OccurrenceNumber - 1], diagnosisClusters, diagnosisCodes))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckDiagnosisCluster_10_03_75_B(IMessages messages, IFieldEdit diagnosisCluster, IFieldEdit diagnosisCode,
            List<IFieldEdit> diagnosisClusters, List<IFieldEdit> diagnosisCodes)
        {
            bool causeOriSameCluster = false;
            // Reported fields are collected in order: the current code and cluster first, then the
            // first matching pair from the same cluster.
            List<IFieldEdit> msgFields = new List<IFieldEdit>();

            if (diagnosisCluster.ValidateValue.Trim().Length > 0)
            {
                string diagnosisCodeLeft1 = diagnosisCode.Left(1);
                int diagnosisCodeLeft2 = cCommonMethods.ParseInteger(diagnosisCode.SubString(1, 2));

                // Unlike the prefix sets used elsewhere, this test reads the leading letter and
                // the integer parsed from SubString(1, 2), so a Y code whose digits parse to 60
                // through 84 qualifies, while U077 must equal the whole ValidateValue.
                if ((diagnosisCodeLeft1 == "Y" && (diagnosisCodeLeft2 >= 60 && diagnosisCodeLeft2 <= 84)) || (diagnosisCode.ValidateValue == "U077"))
                {
                    if (diagnosisCluster.ValidateValue.Length > 0)
                    {
                        msgFields.Add(diagnosisCode);
                        msgFields.Add(diagnosisCluster);

                        // Narrower than the set in 10.3.52: Y4, Y5 and the U8x entries are absent,
                        // so a partner coded Y450 does not complete a pair.
                        HashSet<string> causeOri = new HashSet<string> { "U077", "Y6", "Y7", "Y80", "Y81", "Y82", "Y83", "Y84" };

                        foreach (IFieldEdit field in diagnosisClusters)
                        {
                            // Obtain the cause ORI diagnosis cluster and code in order to show the pair in the message
                            if (field.OccurrenceNumber != diagnosisCluster.OccurrenceNumber && field.ValidateValue == diagnosisCluster.ValidateValue)
                            {
                                string diagnosisDescTmp2D = diagnosisCodes[field.OccurrenceNumber - 1].Left(2);
                                string diagnosisDescTmp3D = diagnosisCodes[field.OccurrenceNumber - 1].Left(3);
                                string diagnosisDescTmp4D = diagnosisCodes[field.OccurrenceNumber - 1].Left(4);

                                if (causeOri.Contains(diagnosisDescTmp2D) || causeOri.Contains(diagnosisDescTmp3D) || causeOri.Contains(diagnosisDescTmp4D))
                                {
                                    // A cause ORI pair was found, add it to the message fields
                                    causeOriSameCluster = true;
                                    msgFields.Add(diagnosisCodes[field.OccurrenceNumber - 1]);  // Pair
                                    msgFields.Add(field);   // Pair
                                    // Only the first partner found is reported, so the message
                                    // carries at most four fields.
                                    break;
                                }
                            }
                        }

                        if (causeOriSameCluster)
                        {
                            messages.Create("10 03 75B_2020", msgFields.ToArray());
                            return true;
                        }
                    }
                }
            }

            messages.AddNotApplicableMessageKey("10 03 75B_2020");
            return false;
        }
        #endregion

        #region 10.0.51
        
        /// <summary>
        /// Flags a record that has an S or T code, or one of the listed three-character codes, but
        /// no external-cause code whose diagnosis type is 9.
        /// </summary>
        public override void DiagnosisCode_10_00_51(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                // The check scans the whole diagnosisCodes list whichever code is passed, so both
                // branches give the same result; occurrence 0 reads diagnosisCodes[0] and so needs
                // a non-empty list.
                CheckDiagnosisCode_10_00_51(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                CheckDiagnosisCode_10_00_51(messages, diagnosisCodes[0], diagnosisCodes, diagnosisTypes);
            }
        }
        private bool CheckDiagnosisCode_10_00_51(IMessages messages, IFieldEdit diagnosisCode,
        List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            bool firstCondition = false;
            bool secondCondition = false;

            string propValue1D = "";
            string propValue3D = "";

            List<IFieldEdit> msgFields = new List<IFieldEdit>();
            HashSet<string> startingSecondCondition = new HashSet<string> { "E89", "G97", "H59", "H95", "I97", "J95", "K91", "M96", "N99" };

            // Only the first qualifying code is kept for the message.
            foreach (IFieldEdit field in diagnosisCodes)
            {
                propValue1D = field.Left(1);
                propValue3D = field.Left(3);

                if (propValue1D == "S" || propValue1D == "T" || startingSecondCondition.Contains(propValue3D))
                {
                    firstCondition = true;
                    msgFields.Add(field);
                    break;
                }
            }

            if (firstCondition)
            {
                foreach (IFieldEdit field in diagnosisCodes)
                {
                    string fieldPropValue1D = field.Left(1);
                    string fieldPropValue4D = field.Left(4);
                    // A qualifying cause code is U077 by its first four characters, or a V code
                    // whose parsed digits are 1 to 99, a W or X code with 0 to 99, or a Y code
                    // with 0 to 98. Example: with S720 present, a qualifying W code of type 9
                    // suppresses the message, while the same code of any other type does not.
                    int fieldPropValue2D = cCommonMethods.ParseInteger(field.SubString(1, 2));

                    if ( fieldPropValue4D == "U077" || (fieldPropValue1D == "V" && (fieldPropValue2D >= 1 && fieldPropValue2D <= 99)) ||
                            ((fieldPropValue1D == "W" || fieldPropValue1D == "X") && (fieldPropValue2D >= 0 && fieldPropValue2D <= 99)) ||
                            (fieldPropValue1D == "Y" && (fieldPropValue2D >= 0 && fieldPropValue2D <= 98)))
                    {
                        // The type is read at the cause code's occurrence position, so
                        // diagnosisTypes must be aligned with diagnosisCodes.
                        if (diagnosisTypes[field.OccurrenceNumber - 1].ValidateValue == "9")
                        {
                            secondCondition = true;
                            break;
                        }
                    }
                }

                if (firstCondition && !secondCondition)
                {
                    messages.Create("10 00 51_2020", msgFields.ToArray());
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("10 00 51_2020");
            return false;
        }
        #endregion

        #region 7.1.8
        
        /// <summary>
        /// Flags a main patient service starting with 76 at an institution whose number starts with
        /// 9 but is not in the listed set.
        /// </summary>
        public override void BC_MainPatientService_07_01_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientService)
        {
            if (occurrenceNumber > 0)
                CheckBC_MainPatientService_07_01_08(messages, institutionNumber, patientService[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit patientSer in patientService)
                {
                    if (CheckBC_MainPatientService_07_01_08(messages, institutionNumber, patientSer))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckBC_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService)
        {
            // Institution numbers not starting with 9 are never checked. Example: 90105 with
            // service 7601 passes because it is listed; 90999 with 7601 raises the message; 90999
            // with 5401 does not.
            if (institutionNumber.Left(1) == "9")
            {
                // Array of valid institution numbers
                HashSet<string> instNumbers = new HashSet<string> { "90105", "90136", "90202", "90301", "90302", "90303", "90401", "90501", "90601", "90603", "90604", "90703",
                "94114", "94119", "90102", "90112", "90116", "90131", "90135", "94118" };

                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "76" && !instNumbers.Contains(institutionNumber.ValidateValue))
                {
                    messages.Create("BC07 01 08", institutionNumber, patientService);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("BC07 01 08");
            return false;
        }
        #endregion
    }
}
