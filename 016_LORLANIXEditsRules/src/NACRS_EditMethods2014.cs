/*
 * Overrides edit checks inherited from NACRS_EditMethods2013. Each check reads field values and
 * either records a numbered message through IMessages.Create, passing the fields involved, or
 * records that key as not applicable. Repeating fields share one pattern: a public method takes
 * occurrenceNumber, where a positive number checks a single 1-based entry, zero walks the entries
 * and stops at the first that raises the message, and a negative number does nothing. Private
 * Check helpers return true only when they created a message. Several overrides have empty bodies,
 * so those edits record nothing here.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class NACRS_EditMethods2014 : NACRS_EditMethods2013
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create instances; the
        /// lookups go straight to the base class.
        /// </summary>
        internal NACRS_EditMethods2014(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {

        }

        /// <summary>
        /// A positive occurrenceNumber is 1-based: a value of 3 checks problemCodes[2]. A number
        /// past the end makes the List indexer throw. When walking all entries with zero, each
        /// entry that passes adds a not-applicable key before the loop moves on, so one call can
        /// add that key several times and then also create 45a14.
        /// </summary>
        public override void ProblemCode_45a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_45a14(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], visitDisposition);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_45a14(messages, ambulatoryModuleLevel, problemCode, visitDisposition) == true) { return; }
                }
            }
        }
        /// <summary>
        /// Left(n) compares the first n characters of the code, so "R9601" matches the "R960"
        /// prefix and "I4619" matches "I461". Module level "CLT" never raises this edit.
        /// </summary>
        private bool CheckProblemCode_45a14(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, IFieldEdit visitDisposition)
        {

            if (ambulatoryModuleLevel != "CLT"
                && (problemCode.Left(3) == "R95"
                || problemCode.Left(4) == "R960"
                || problemCode.Left(4) == "R961"
                || problemCode.Left(3) == "R98"
                || problemCode.Left(3) == "R99"
                || problemCode.Left(6) == "O95001"
                || problemCode.Left(6) == "O95002"
                || problemCode.Left(6) == "O95003"
                || problemCode.Left(6) == "O95004"
                || problemCode.Left(4) == "O960"
                || problemCode.Left(4) == "O961"
                || problemCode.Left(4) == "O969"
                || problemCode.Left(4) == "I461"))
            {
                // A matching problem code is accepted only with visit disposition "10" or "11".
                // Any other value, including an empty one, raises 45a14.
                if (visitDisposition.ValidateValue != "10"
                    && visitDisposition.ValidateValue != "11")
                {
                    messages.Create("45a14", new IFieldEdit[] { problemCode, visitDisposition });
                    return true;
                }
            }
            // Reached both when the prefix test fails and when the disposition is one of the two
            // accepted values.
            messages.AddNotApplicableMessageKey("45a14");
            return false;
        }
        /// <summary>
        /// The body is empty, so this edit creates no message and adds no not-applicable key.
        /// </summary>
        public override void BloodTransfusionIndicator_5705(IMessages messages, string ambulatoryModuleLevel, IFieldEdit bloodTransfusedIndicator, IFieldEdit redCellComponent, IFieldEdit plateletComponent, IFieldEdit plasmaComponent, IFieldEdit albuminComponent, IFieldEdit otherBloodComponent, IFieldEdit autologousBloodTransfusion)
        {
        }

        public override void BloodTransfusionIndicator_5708(IMessages messages, string ambulatoryModuleLevel, IFieldEdit bloodTransfusionIndicator, IFieldEdit autologousBloodTransfusion)
        {
            // The ToUpper calls make the test case-insensitive: at level "ED3", an indicator of
            // "n" with an autologous value of "y" raises 5708. Levels "ED1" and "ED2" never raise
            // it.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2"
                && bloodTransfusionIndicator.ValidateValue.ToUpper() == "N"
                && autologousBloodTransfusion.ValidateValue.ToUpper() == "Y")
            {
                messages.Create("5708", new IFieldEdit[] { bloodTransfusionIndicator, autologousBloodTransfusion });
                return;
            }
            messages.AddNotApplicableMessageKey("5708");
        }
        /// <summary>
        /// The body is empty, so this edit records nothing.
        /// </summary>
        public override void AutologousBloodTransfusion_6301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit bloodTransfusionIndicator, IFieldEdit autologousBloodTransfusion, IFieldEdit reportingProvince)
        {

        }
        /// <summary>
        /// The body is empty, so this edit records nothing.
        /// </summary>
        public override void AutologousBloodTransfusion_6305(IMessages messages, string ambulatoryModuleLevel, IFieldEdit autologousBloodTransfusion, IFieldEdit redCellComponent, IFieldEdit plateletComponent, IFieldEdit plasmaComponent, IFieldEdit albuminComponent, IFieldEdit otherBloodComponent)
        {
        }
        /// <summary>
        /// Uses the same occurrence pattern as ProblemCode_45a14: a positive value picks one
        /// 1-based entry and zero stops at the first failure.
        /// </summary>
        public override void ProjectNumber_145a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_145a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectNumber_145a02(messages, ambulatoryModuleLevel, projectNumber) == true) { return; }
                }
            }
        }
        private bool CheckProjectNumber_145a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber)
        {
            // An empty project number passes. Only a non-empty value that cCommonMethods.IsNumber
            // rejects raises 145a02.
            if (projectNumber.ValidateValue.Length > 0
                    && !cCommonMethods.IsNumber(projectNumber.ValidateValue))
            {
                messages.Create("145a02", new IFieldEdit[] { projectNumber });
                return true;
            }

            messages.AddNotApplicableMessageKey("145a02");
            return false;
        }

        /// <summary>
        /// The three ProjectField2 edits 80a01, 80a02 and 80a06 have empty bodies and record
        /// nothing.
        /// </summary>
        public override void ProjectField2_80a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
        }
        public override void ProjectField2_80a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
        }
        public override void ProjectField2_80a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> interventionCodes)
        {
        }
        /// <summary>
        /// In the zero case, each project number is paired with
        /// projectFields2[projectNumber.OccurrenceNumber - 1] instead of the loop position. This
        /// relies on every number's OccurrenceNumber being 1-based and within the range of
        /// projectFields2.
        /// </summary>
        public override void ProjectField2_147a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_147a01(messages, ambulatoryModuleLevel, projectNumber, projectFields2[projectNumber.OccurrenceNumber - 1]) == true) { return; }
                }
            }

        }
        private bool CheckProjectField2_147a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            // Raises 147a01 only when the project number is exactly "150", field 2 is empty, and
            // the level is neither "ED1" nor "ED2".
            if (ambulatoryModuleLevel != "ED1"
                            && ambulatoryModuleLevel != "ED2"
                            && projectNumber.ValidateValue == "150"
                            && (projectField2.ValidateValue.Length == 0))
            {
                messages.Create("147a01", new IFieldEdit[] { projectNumber, projectField2 });
                return true;
            }
            messages.AddNotApplicableMessageKey("147a01");
            return false;
        }
        /// <summary>
        /// Uses the same pairing by OccurrenceNumber as ProjectField2_147a01.
        /// </summary>
        public override void ProjectField2_147a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_147a02(messages, ambulatoryModuleLevel, projectNumber, projectFields2[projectNumber.OccurrenceNumber - 1]) == true) { return; }
                }
            }
        }
        private bool CheckProjectField2_147a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            // The set is built again on every call. Values are compared after ToUpper, so "m" is
            // accepted like "M".
            HashSet<string> validProjectField2 = new HashSet<string>()
                    {
                        "M", "1","2","3","4","5","6","7","8","9"
                    };
            if (ambulatoryModuleLevel != "ED1"
                        && ambulatoryModuleLevel != "ED2"
                        && projectNumber.ValidateValue == "150"
                        && projectField2.ValidateValue.Length > 0
                        && !(validProjectField2.Contains(projectField2.ValidateValue.ToUpper())))
            {
                messages.Create("147a02", new IFieldEdit[] { projectNumber, projectField2 });
                return true;
            }
            messages.AddNotApplicableMessageKey("147a02");
            return false;
        }

        /// <summary>
        /// The whole interventionCodes list goes to each check, because field 2 selects an entry
        /// from it by position.
        /// </summary>
        public override void ProjectField2_147a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1], interventionCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    if (CheckProjectField2_147a06(messages, ambulatoryModuleLevel, projectNumber, projectFields2[projectNumber.OccurrenceNumber - 1], interventionCodes) == true) { return; }
                }
            }
        }
        private bool CheckProjectField2_147a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2, List<IFieldEdit> interventionCodes)
        {
            if (ambulatoryModuleLevel != "ED1"
                        && ambulatoryModuleLevel != "ED2"
                        && projectNumber.ValidateValue == "150")
            {
                // Field 2 becomes a 0-based index into interventionCodes. For example, "3" selects
                // interventionCodes[3], the fourth entry.
                int projectField2ForInterventionCode = cCommonMethods.ParseInteger(projectField2.ValidateValue);
                // "M" selects the first entry, index 0. The test is case-sensitive, unlike 147a02.
                if (projectField2.ValidateValue == "M")
                {
                    projectField2ForInterventionCode = 0;
                }
                string validateInterventionCode = "";
                // An index outside the list, or a null slot, leaves the code empty, so it
                // raises 147a06 the same as a blank intervention code.
                if (projectField2ForInterventionCode >= 0 && interventionCodes.Count > projectField2ForInterventionCode
                    && interventionCodes[projectField2ForInterventionCode] != null)
                {
                    validateInterventionCode = interventionCodes[projectField2ForInterventionCode].ValidateValue;
                }

                // The message carries the project number and field 2, not the intervention code
                // field.
                if (validateInterventionCode.Length == 0)
                {
                    messages.Create("147a06", new IFieldEdit[] { projectNumber, projectField2 });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("147a06");
            return false;
        }


        /// <summary>
        /// The four edits 93a03, 94a03, 95a03 and 96a03 for project fields 14 to 17 have empty
        /// bodies and record nothing.
        /// </summary>
        public override void ProjectField14_93a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields14)
        {
        }

        public override void ProjectField15_94a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields15)
        {
        }
        public override void ProjectField16_95a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields16)
        {
        }
        public override void ProjectField17_96a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectFields17)
        {
        }
        public override void VisitMISFunctionalCentreAccountCode_W1302(IMessages messages, string ambulatoryModuleLevel, long misCodeOriginal, IFieldEdit visitMISFunctionalCentreAccountCode, IFieldEdit fileCreateFlag)
        {
            // An original code of zero skips the edit. The comparison uses the parsed SystemValue,
            // not ValidateValue: an original of 71100 against a SystemValue of "71200" raises
            // W1302 when the file-create flag starts with "Y".
            if (misCodeOriginal != 0
                && fileCreateFlag.Left(1)=="Y"
                && misCodeOriginal != cCommonMethods.ParseLong(visitMISFunctionalCentreAccountCode.SystemValue))
            {
                messages.Create("W1302", new IFieldEdit[] { visitMISFunctionalCentreAccountCode });
                return;
            }
            messages.AddNotApplicableMessageKey("W1302");
        }

        public override void ON_PresentingComplaint_136a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit presentingComplaint1, IFieldEdit reportingProvince)
        {
            // Applies only at level "ED3" with reporting province "ON". Both the created key and
            // the not-applicable key carry the "ON" prefix, not the bare "136a04".
            if (ambulatoryModuleLevel=="ED3" && reportingProvince.ValidateValue=="ON"
                && presentingComplaint1.ValidateValue.Length==0)
            {
                messages.Create("ON136a04", new IFieldEdit[] { presentingComplaint1 });
                return;
            }
            messages.AddNotApplicableMessageKey("ON136a04");
        }
    }
}
