/*
 * Applies the 2021 versions of diagnosis-prefix, pandemic-code, project-number and
 * main-patient-service rules on top of DAD_EditMethods2020, and turns several inherited
 * project-field, residence-code and patient-service rules into empty overrides. The helper
 * CheckIsInRangeA00T98 decides whether a code falls in the A00 to T98 range, and the prefix rules
 * 10.1.05.D, 10.2.16.X and 10.2.16.Y all treat that range or exact U073 as the codes a prefix of 7
 * belongs on. Per-occurrence rules use the same dispatch as the 2020 class, while the 10.2.16 and
 * 7.1.5x rules take no occurrence number and evaluate the record once. Each non-empty rule either
 * calls messages.Create or registers its key as not applicable.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules not overridden here come from DAD_EditMethods2020 and its bases.
    /// </summary>
    public class DAD_EditMethods2021 : DAD_EditMethods2020 // AG
    {
        internal DAD_EditMethods2021(CachedLookUps cachedLookUps) : base(cachedLookUps) { }
        /*
        ****************************
        * EDITS & RULES: 2021 (AG) *
        ****************************
        */
        #region Common Methods

        public static void AddMessageFields(List<IFieldEdit> msgFields, IMessage message)
        {
            // To incorporate fields to the messages, in order to show the fields in the validation window
            for (int idx = 0; idx < msgFields.Count; idx++)
            {
                // Each field is wrapped in a new cMessageField, in list order, and added through
                // Include on the message's MessageFields.
                message.MessageFields.Include(new cMessageField(msgFields[idx]));
            }
        }
        /// <summary>
        /// Builds a new list of the letters A through T on every call; CheckIsInRangeA00T98 uses it
        /// for the first-letter test.
        /// </summary>
        private static List<string> GetDiagnosisRange_A00T98() { return new List<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T" }; }
        /// <summary>
        /// Returns true for a non-empty code whose first letter, upper-cased, is A through T,
        /// except that a T code whose SubString(1, 2) parses above 98 is rejected. Example: S720
        /// and lowercase s720 pass, while U073, Z992 and an empty value fail.
        /// </summary>
        public bool CheckIsInRangeA00T98(IFieldEdit diagnosisCode)
        {
            List<string> diagnosisRangeA00T98 = GetDiagnosisRange_A00T98();

            if (diagnosisCode.ValidateValue.Length > 0)
            {
                string diagnosisCodeLeft1 = diagnosisCode.Left(1).ToUpper();

                if (diagnosisRangeA00T98.Contains(diagnosisCodeLeft1))
                {
                    int diagnosisCodeSubs2 = cCommonMethods.ParseInteger(diagnosisCode.SubString(1, 2));

                    if ((diagnosisCodeLeft1 == "A" && diagnosisCodeSubs2 < 0) || (diagnosisCodeLeft1 == "T" && diagnosisCodeSubs2 > 98))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        #endregion
        #region 10.1.05.D
        /// <summary>
        /// Flags a diagnosis with prefix 7 whose code is neither in A00 to T98 nor exactly U073. In
        /// the all-occurrences walk, each code's OccurrenceNumber picks its prefix, so the two
        /// lists must be aligned.
        /// </summary>
        public override void DiagnosisPrefix_10_01_05_D(IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> diagnosisPrefixes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisPrefix_10_01_05_D(messages, diagnosisPrefixes[occurrenceNumber - 1], diagnosisCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisPrefix_10_01_05_D(messages, diagnosisPrefixes[diagnosisCode.OccurrenceNumber - 1], diagnosisCode))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckDiagnosisPrefix_10_01_05_D(IMessages messages, IFieldEdit diagnosisPrefix, IFieldEdit diagnosisCode)
        {
            bool exceptionFound = false;
            List<IFieldEdit> msgFields = new List<IFieldEdit>();

            // Example: prefix 7 with S720 or U073 passes, prefix 7 with Z992 raises the message,
            // and any other prefix passes whatever the code.
            exceptionFound = CheckIsInRangeA00T98(diagnosisCode) || (diagnosisCode.ValidateValue == "U073");

            if ((diagnosisPrefix.ValidateValue == "7") && !exceptionFound)
            {
                messages.Create("10_01_05_D", diagnosisCode, diagnosisPrefix);
                return true;
            }
            messages.AddNotApplicableMessageKey("10_01_05_D");
            return false;
        }
        #endregion

        #region 10.2.16.X
        
        /// <summary>
        /// Record-level rule: raised when some diagnosis has prefix 7 on an A00 to T98 or U073 code
        /// and no diagnosis is exactly U074. Only the first such prefix and its code go into the
        /// message.
        /// </summary>
        public override void DiagnosisCode_10_02_16_X(IMessages messages, List<IFieldEdit> diagnosisPrefixes, List<IFieldEdit> diagnosisCodes)
        {
            bool firstCondition = false;
            bool secondCondition = false;
            List<IFieldEdit> msgFields = new List<IFieldEdit>();
            int occurrence = 0;

            // Obtain the prefix code if the diagnostic has a valid prefix
            foreach (IFieldEdit diagnosisPrefix in diagnosisPrefixes)
            {
                // Get diagnostic occurrence
                occurrence = diagnosisPrefix.OccurrenceNumber - 1;
                
                // firstCondition is reassigned for each prefix, so after the loop it is true only
                // if the loop broke on a match.
                firstCondition = ((CheckIsInRangeA00T98(diagnosisCodes[occurrence])) || (diagnosisCodes[occurrence].ValidateValue == "U073"))
                    && (diagnosisPrefix.ValidateValue == "7");

                if (firstCondition)
                {
                    msgFields.Add(diagnosisPrefix);
                    msgFields.Add(diagnosisCodes[occurrence]);
                    break;
                }
            }

            // Verify if a diagnosis code of a phase 3 pandemic exists
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Exact match on the whole value, whereas 10.2.16.Y compares Left(5).
                if (diagnosisCode.ValidateValue == "U074")
                {
                    secondCondition = true;
                    break;
                }
            }

            // Example: prefix 7 on S720 with no U074 anywhere raises the message; adding a U074
            // diagnosis suppresses it.
            if (firstCondition && !secondCondition)
            {
                messages.Create("10_02_16_X", msgFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("10_02_16_X");
            }
        }

        #endregion

        #region 10.2.16.Y

        /// <summary>
        /// Reverse of 10.2.16.X: raised when a U074 diagnosis exists but no diagnosis has prefix 7
        /// on an A00 to T98 or U073 code. Each code's prefix is read at OccurrenceNumber - 1.
        /// </summary>
        public override void DiagnosisCode_10_02_16_Y(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisPrefix)
        {
            bool firstCondition = false;
            List<IFieldEdit> msgFields = new List<IFieldEdit>();

            // Verify if a diagnosis code of a phase 3 pandemic exists
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Eg.: U074_SEVERE_ACUTE_RESPIRATORY_SYNDROME_DUE_TO_OTHER_SPECIFIED_CORONAVIRUS
                if (diagnosisCode.Left(5) == "U074")
                {
                    firstCondition = true;
                    break;
                }
            }

            bool secondCondition = false;
            string diagnosisCodeValidateValue = "";

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                diagnosisCodeValidateValue = diagnosisCode.ValidateValue;
                // Every scanned code is added before the test, and the message is created only
                // when the loop finished without a match, so it then lists every diagnosis code.
                msgFields.Add(diagnosisCode);

                if ((CheckIsInRangeA00T98(diagnosisCode) || (diagnosisCodeValidateValue == "U073")))
                {
                    if (diagnosisPrefix[diagnosisCode.OccurrenceNumber - 1].ValidateValue == "7")
                    {
                        secondCondition = true;
                        break;
                    }
                }
            }

            if (firstCondition && !secondCondition)
            {
                messages.Create("10_02_16_Y", msgFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("10_02_16_Y");
            }
        }

        #endregion

        #region 16.99.50
        /// <summary>
        /// Flags a research project number whose institution number starts with the wrong
        /// character.
        /// </summary>
        public override void ProjectNumber_16_99_50(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, IFieldEdit institutionNumber)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_16_99_50(messages, projectNumbers[occurrenceNumber - 1], institutionNumber);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectNumber_16_99_50(messages, projectNumber, institutionNumber))
                        break;  // Exception found, no need to keep on going through the entire list
                }
            }
        }
        private bool CheckProjectNumber_16_99_50(IMessages messages, IFieldEdit projectNumber, IFieldEdit institutionNumber)
        {
            bool exception = false;

            // Validation only occurs if the project number is numeric and is a research base project (project number greater than or equal to 500 are QCC projects)
            if (projectNumber.ValidateValue.Length > 0 && cCommonMethods.IsNumber(projectNumber.ValidateValue) == true
                && cCommonMethods.ParseInteger(projectNumber.ValidateValue) < 500)
            {
                string institutionNumberLeft1_Str = institutionNumber.Left(1);

                // Only projects 101, 225, 303, 306, 311, 360 and 400 require a first character;
                // other numeric values under 500 pass. Example: project 303 with institution 21001
                // passes and with 31001 raises the message; project 225 accepts institutions
                // starting with 7 or 9.
                switch (cCommonMethods.ParseInteger(projectNumber.ValidateValue))
                {
                    case 303:
                    case 306:   // Institutions number starting with 2
                        if (institutionNumberLeft1_Str != "2") exception = true;
                    break;
                    case 360:
                    case 400:   // Institution number starting with 3
                        if (institutionNumberLeft1_Str != "3") exception = true;
                    break;
                    case 225:   // Institution number starting with 7 or 9
                        if (institutionNumberLeft1_Str != "7" && institutionNumberLeft1_Str != "9") exception = true;
                    break;
                    case 311:   // Institution number starting with 8
                        if (institutionNumberLeft1_Str != "8") exception = true;
                    break;
                    case 101:   // Institution number starting with 9
                        if ((institutionNumberLeft1_Str != "9")) exception = true;
                        break;
                }
            }

            if (exception)
            {
                messages.Create("16 99 50", institutionNumber, projectNumber);
                return true;
            }
            messages.AddNotApplicableMessageKey("16 99 50");
            return false;
        }
        #endregion

        #region 7.1.55
        /// <summary>
        /// Raised for institution numbers starting with 3, N, V or Y when the institution type is
        /// 1, the main patient service starts with 54 and the entry code is anything but N in
        /// either case. The early return keeps the not-applicable key from also being added.
        /// </summary>
        public override void MainPatientService_07_01_55(IMessages messages, string institutionType,
            IFieldEdit mainPatientService, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            string institutionNumberLeft1 = institutionNumber.Left(1);

            if (institutionNumberLeft1 == "3" || institutionNumberLeft1 == "N" || institutionNumberLeft1 == "V" || institutionNumberLeft1 == "Y")
            {
                if (institutionType == "1" && cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" &&
                        entryCode.ValidateValue.ToUpper() != "N")
                {
                    messages.Create("07 01 55_2021", mainPatientService, institutionNumber, entryCode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("07 01 55_2021");

        }
        #endregion

        #region 7.1.54
        
        /// <summary>
        /// Companion of 7.1.55 for institution numbers starting with a digit from the listed set,
        /// with the extra condition ageDays &gt; 1, so a one-day-old patient is not flagged. An
        /// institution number starting with 4, or with a letter other than N, V or Y, matches
        /// neither rule.
        /// </summary>
        public override void MainPatientService_07_01_54(IMessages messages, string institutionType, int ageDays,
            IFieldEdit mainPatientService, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            HashSet<string> institutionNumberLeft1 = new HashSet<string> { "0", "1", "2", "5", "6", "7", "8", "9" };
            string institutionNumLeft1Str = institutionNumber.Left(1);

            if (institutionNumberLeft1.Contains(institutionNumLeft1Str))
            {
                if (institutionType == "1" && cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" && ageDays > 1 && entryCode.ValidateValue.ToUpper() != "N")
                {
                    messages.Create("07 01 54_2021", mainPatientService, institutionNumber, entryCode);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("07 01 54_2021");
        }

        #endregion
        #region 16.01.05
        /// <summary>
        /// Empty override: rule 16.01.05 creates no message and registers no not-applicable key
        /// here, and the base version is not called.
        /// </summary>
        public override void BC_ProjectField1_16_01_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, 
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }
        #endregion

        #region 16.02.05
        /// <summary>
        /// Same empty override as 16.01.05, for rule 16.02.05.
        /// </summary>
        public override void BC_ProjectField2_16_02_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, 
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }
        #endregion

        #region 16.03.05
        /// <summary>
        /// Same empty override as 16.01.05, for rule 16.03.05.
        /// </summary>
        public override void BC_ProjectField3_16_03_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, 
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }
        #endregion

        #region 16.04.05
        /// <summary>
        /// Same empty override as 16.01.05, for rule 16.04.05.
        /// </summary>
        public override void BC_ProjectField4_16_04_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }
        #endregion

        #region 16.05.05
        /// <summary>
        /// Same empty override as 16.01.05, for rule 16.05.05.
        /// </summary>
        public override void BC_ProjectField5_16_05_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, 
            List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
        {
        }
        #endregion

        #region 3.3.16
        /// <summary>
        /// Empty override: rule 3.3.16 produces neither a message nor a not-applicable key here.
        /// </summary>
        public override void AB_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, 
            IFieldEdit residenceCode, string institutionType)
        {
        }
        #endregion

        #region 7.1.52
        /// <summary>
        /// Empty override: rule 7.1.52 produces neither a message nor a not-applicable key here.
        /// </summary>
        public override void AB_MainPatientService_07_01_52(IMessages messages, 
            IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit mainPatientService)
        {
        }
        #endregion
    }
}
