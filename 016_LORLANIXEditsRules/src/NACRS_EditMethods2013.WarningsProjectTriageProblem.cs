/*
 * Runs warning-level edits on a single NACRS record by overriding members of
 * NACRS_EditMethodsBase, with every outcome reported through the IMessages instance passed in. The
 * ProjectField overrides return without reading their arguments. The active edits cover triage
 * level, the physician's initial assessment against registration, institution-to, and pairs of
 * problem codes. Each active edit ends in one of two ways: it calls messages.Create with the
 * fields involved, or it records its key with AddNotApplicableMessageKey. The problem-code edits
 * share one shape: a public override chooses either a single 1-based occurrence or a loop over all
 * codes, and a private Check helper returns true only when it created the message, which ends the
 * loop. Date and time validity and date differences come from cCommonMethods.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;


namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        #region Field6-W1510

        /// <summary>
        /// Overrides the base edit with a body that returns at once, so this edit creates no
        /// message and records no not-applicable key for this class. None of the lists is read, so
        /// null or empty lists do not change the outcome. The other ProjectField overrides here
        /// that only return behave the same way.
        /// </summary>
        public override void ProjectField6_151a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField6_151a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s)
        {
            return;
        }

        #endregion Field6-W1510

        #region Field7-W1520

        public override void ProjectField7_152a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField7s)
        {
            return;
        }

        #endregion Field7-W1520

        #region Field8-W1530

        public override void ProjectField8_153a12(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField8_153a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s)
        {
            return;
        }

        #endregion Field8-W1530

        #region Field9-W1540

        public override void ProjectField9_154a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField9s)
        {
            return;
        }

        #endregion Field9-W1540

        #region Field10-W1550

        public override void ProjectField10_155a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField10_155a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s)
        {
            return;
        }

        #endregion Field10-W1550

        #region Field11-W1560

        /// <summary>
        /// This override has no return statement, but an empty void body ends the same way and also
        /// reports nothing.
        /// </summary>
        public override void ProjectField11_156a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s)
        {
        }

        #endregion Field11-W1560

        #region Field12-W1570

        public override void ProjectField12_157a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers)
        {
            return;                
        }

        /// <summary>
        /// The visitDisposition argument is not read, so it has no effect on the result, just like
        /// the lists.
        /// </summary>
        public override void ProjectField12_157a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, IFieldEdit visitDisposition)
        {
            return;
        }

        public override void ProjectField12_157a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s)
        {
            return;                   
        }

        #endregion Field12-W1570

        #region Field13-W1580

        /// <summary>
        /// Takes the lists for project fields 13 through 20 plus the project numbers, but reads
        /// none of them, so their contents do not matter.
        /// </summary>
        public override void ProjectField13_158a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        /// <summary>
        /// The extra dispositionDate argument is not read either.
        /// </summary>
        public override void ProjectField13_158a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s,
            List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s,
            List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers,
            IFieldEdit dispositionDate)
        {
            return;
        }

        public override void ProjectField13_158a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s)
        {
            return;
        }

        public override void ProjectField14_159a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField14s)
        {
            return;
        }
        
        public override void ProjectField15_160a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField15s)
        {
            return;
        }
        
        public override void ProjectField16_161a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField16s)
        {
            return;
        }
        
        public override void ProjectField17_162a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField17s)
        {
            return;
        }
        
        public override void ProjectField18_163a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField18s)
        {
            return;
        }
        
        public override void ProjectField19_164a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField19s)
        {
            return;
        }
        
        public override void ProjectField20_165a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField20s)
        {
            return;
        }

        #endregion Field13-W1580

        #region Field21-W1660

        public override void ProjectField21_166a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectNumbers)
        {
            return;         
        }

        public override void ProjectField21_166a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s)
        {
            return; 
        }

        public override void ProjectField22_167a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField22s)
        {
            return;
        }

        #endregion Field21-W1660

        #region Field23-W1680

        public override void ProjectField23_168a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers)
        {
            return;
        }

        public override void ProjectField23_168a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s)
        {
            return;
        }

        public override void ProjectField24_169a14(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField24s)
        {
            return;
        }

        #endregion Field23-W1680

        #region TriageLevel-V250

        /// <summary>
        /// Creates W2601, citing triage level and visit disposition, only when all three hold: the
        /// module level is not DS, CL or CLT; the triage level is exactly "1"; and the disposition
        /// is one of the six listed codes. Any other combination records W2601 as not applicable.
        /// For example, level ED1 with triage "1" and disposition "03" creates the warning. The
        /// same record with disposition "06", or with triage "2", is marked not applicable.
        /// </summary>
        public override void TriageLevel_W2601(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel, IFieldEdit visitDisposition)
        {
            // The set is rebuilt on every call. Matching is exact ordinal string equality, so a
            // disposition must arrive with its leading zero, as "01" and not "1".
            HashSet<string> dispositionsTriageApplies = new HashSet<string> { "01", "02", "03", "04", "05", "15"};

            // The module-level tests come first and short-circuit the rest, so for DS, CL or CLT
            // the triage and disposition values are never read. For every other level, triageLevel
            // and visitDisposition must be non-null objects because their ValidateValue is read.
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                triageLevel.ValidateValue == "1" &&
                dispositionsTriageApplies.Contains(visitDisposition.ValidateValue) == true)
            {
                messages.Create("W2601", new IFieldEdit[] { triageLevel, visitDisposition });
            }
            else
            {
                messages.AddNotApplicableMessageKey("W2601");
            }
        }

        #endregion TriageLevel-V250

        #region Field29-W2901

        /// <summary>
        /// Handles records in which registration and the physician's initial assessment each have a
        /// valid date and a valid time. Each date and time pair is joined as date, a space, then
        /// time, and compared with DateDiffCompare. W2901 is created under subkey W2901A, citing
        /// all six fields, when the result is positive. Every other path records W2901A as not
        /// applicable. DatePhysicianInitialAssessment_W2901_B requires at least one time to be
        /// invalid, so the two methods never both create a message for the same inputs.
        /// </summary>
        public override void DatePhysicianInitialAssessment_W2901_A(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel, IFieldEdit visitDisposition, IFieldEdit datePhysicalInitialAssessment, IFieldEdit timePhysicalInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            // Fourteen disposition codes, 01 through 15 without 11. A match here brings the record
            // into scope even when the triage level is 1 or 2.
            HashSet<string> dispositionsTriageApplies = new HashSet<string> {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "12", "13", "14", "15"};

            // only if date and time are OK when checking if signed by a physician ever
            if (ambulatoryModuleLevel != "DS" && 
                ambulatoryModuleLevel != "CL" && 
                ambulatoryModuleLevel != "CLT" && 
                cCommonMethods.IsDate(registrationDate.ValidateValue) == true &&
                cCommonMethods.IsTime(registrationTime.ValidateValue) == true &&
                cCommonMethods.IsDate(datePhysicalInitialAssessment.ValidateValue) == true &&
                cCommonMethods.IsTime(timePhysicalInitialAssessment.ValidateValue) == true)
            {
                // Either condition is enough. Triage 3, 4 or 5 qualifies whatever the disposition,
                // and a listed disposition qualifies whatever the triage. For example, triage "1"
                // with disposition "11" fails both tests and is marked not applicable.
                if (triageLevel.ValidateValue == "3" ||
                    triageLevel.ValidateValue == "4" ||
                    triageLevel.ValidateValue == "5" ||
                    dispositionsTriageApplies.Contains(visitDisposition.ValidateValue) == true)
                {
                    // registration date plus time is later then field 10 signed by physician date + time, thus invalid condition
                    if (cCommonMethods.DateDiffCompare(datePhysicalInitialAssessment.ValidateValue + " " + timePhysicalInitialAssessment.ValidateValue,
                            registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 0)
                    {
                        // The created message carries the main key W2901 and the subkey W2901A,
                        // while the not-applicable branches record only the subkey. The fields are
                        // cited in this order: triage, disposition, physician time, physician
                        // date, registration time, registration date.
                        messages.Create("W2901", "W2901A", "",0, new IFieldEdit[]{ triageLevel, visitDisposition, timePhysicalInitialAssessment, datePhysicalInitialAssessment, registrationTime, registrationDate});
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("W2901A");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("W2901A");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("W2901A");
            }
        }

        /// <summary>
        /// Covers the records that DatePhysicianInitialAssessment_W2901_A skips: both dates are
        /// valid but at least one time is missing or invalid, so only the dates are compared. It
        /// uses the same module-level exclusions, the same fourteen-code disposition set and the
        /// same triage 3 to 5 rule. It creates W2901 under subkey W2901B, and every other path
        /// records W2901B as not applicable.
        /// </summary>
        public override void DatePhysicianInitialAssessment_W2901_B(IMessages messages, string ambulatoryModuleLevel, IFieldEdit triageLevel, IFieldEdit visitDisposition, IFieldEdit datePhysicalInitialAssessment, IFieldEdit timePhysicalInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            HashSet<string> dispositionsTriageApplies = new HashSet<string> {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "12", "13", "14", "15"};

            // only if date and time are OK when checking if signed by a physician on the same day
            if (ambulatoryModuleLevel != "DS" && 
                ambulatoryModuleLevel != "CL" && 
                ambulatoryModuleLevel != "CLT" && 
                cCommonMethods.IsDate(registrationDate.ValidateValue) == true &&
                cCommonMethods.IsDate(datePhysicalInitialAssessment.ValidateValue) == true)
            {
                // with times all dates must be full
                if (cCommonMethods.IsTime(registrationTime.ValidateValue) == false ||
                    cCommonMethods.IsTime(timePhysicalInitialAssessment.ValidateValue) == false )
                {

                
                    // This is the same in-scope rule as in DatePhysicianInitialAssessment_W2901_A.
                    // Triage 3, 4 or 5, or a disposition in the fourteen-code set, is enough on
                    // its own.
                    if (triageLevel.ValidateValue == "3" ||
                        triageLevel.ValidateValue == "4" ||
                        triageLevel.ValidateValue == "5" ||
                        dispositionsTriageApplies.Contains(visitDisposition.ValidateValue) == true)
                    {
                        // registration date is later then the by-physician-signed date, thus invalid condition
                        if (cCommonMethods.DateDiffCompare(registrationDate.ValidateValue, datePhysicalInitialAssessment.ValidateValue) < 0)
                        {
                            // DateDiffCompare receives the registration date first and the
                            // physician date second, the reverse of the W2901_A order. The warning
                            // fires on a negative result instead of a positive one. Both time
                            // fields are still cited, even though at least one of them failed
                            // IsTime.
                            messages.Create("W2901", "W2901B", "", 0,new IFieldEdit[]{triageLevel, visitDisposition, timePhysicalInitialAssessment, datePhysicalInitialAssessment, registrationTime, registrationDate});
                        }
                        else
                        {
                            messages.AddNotApplicableMessageKey("W2901B");
                        }
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("W2901B");
                    }
                }
                else
                {
                    // Reached when both times are valid. That record belongs to
                    // DatePhysicianInitialAssessment_W2901_A, so this method only records W2901B
                    // as not applicable.
                    messages.AddNotApplicableMessageKey("W2901B");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("W2901B");
            }
        }

        #endregion Field29-W2901

        #region Field30-W2902

        /// <summary>
        /// Day-level check for records whose registration date and physician assessment date are
        /// both valid but where at least one time is not. Records with both times valid go to
        /// DatePhysicianInitialAssessment_W2903, which measures hours instead. W2902 is created
        /// when DateDiffDays, given the registration date first, returns more than 1, and the
        /// message cites both dates and both times. For example, a result of 2 creates the warning,
        /// while 1, 0 or a negative result records W2902 as not applicable.
        /// </summary>
        public override void DatePhysicianInitialAssessment_W2902(IMessages messages, string ambulatoryModuleLevel, IFieldEdit datePhysicianInitialAssessment, IFieldEdit timePhysicianInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            // only if date and time are OK when checking if signed by a physician 1 day or less later
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue))
            {
                // with times all dates must be full
                if (cCommonMethods.IsTime(registrationTime.ValidateValue) == false || cCommonMethods.IsTime(timePhysicianInitialAssessment.ValidateValue) == false )
                {
                    // one day or less later, thus invalid condition
                    if (cCommonMethods.DateDiffDays(registrationDate.ValidateValue, datePhysicianInitialAssessment.ValidateValue) > 1)
                    {
                        messages.Create("W2902", new IFieldEdit[]{datePhysicianInitialAssessment, timePhysicianInitialAssessment, registrationTime, registrationDate});
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("W2902");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("W2902");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("W2902");
            }
        }
        #endregion Field30-W2902

        #region Field31-W2903

        /// <summary>
        /// Hour-level counterpart of DatePhysicianInitialAssessment_W2902, used only when
        /// registration and physician assessment each have a valid date and a valid time. Each pair
        /// is joined as date, a space, then time, and passed to DateDiffHours with the registration
        /// value first. W2903 is created when the result exceeds 24. A result of 25 creates the
        /// warning, while exactly 24 records W2903 as not applicable. So does any record at level
        /// DS, CL or CLT, or any record that fails a validity check.
        /// </summary>
        public override void DatePhysicianInitialAssessment_W2903(IMessages messages, string ambulatoryModuleLevel, IFieldEdit datePhysicianInitialAssessment, IFieldEdit timePhysicianInitialAssessment, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
            // only if dates are OK when checking if signed by a physician >24 hours later
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(registrationDate.ValidateValue) == true &&
                cCommonMethods.IsTime(registrationTime.ValidateValue) == true &&
                cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue) == true &&
                cCommonMethods.IsTime(timePhysicianInitialAssessment.ValidateValue) == true)
            {
                // more than 24 hours hours later, thus invalid condition
                if (cCommonMethods.DateDiffHours(registrationDate.ValidateValue + " " + registrationTime.ValidateValue,
                        datePhysicianInitialAssessment.ValidateValue + " " + timePhysicianInitialAssessment.ValidateValue) > 24)
                {
                    messages.Create("W2903", new IFieldEdit[]{datePhysicianInitialAssessment, timePhysicianInitialAssessment, registrationTime, registrationDate});
                }
                else
                {
                    messages.AddNotApplicableMessageKey("W2903");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("W2903");
            }
        }
        #endregion Field31-W2903

        #region Field39-W3901

        /// <summary>
        /// Warns when a record outside levels ED1 and ED2 has disposition 08, 09 or 15 but an empty
        /// institution-to value, citing both fields. A non-empty value, any other disposition, or
        /// level ED1 or ED2 records W3901 as not applicable. This edit excludes ED1 and ED2, unlike
        /// the triage and assessment edits above, which exclude DS, CL and CLT.
        /// </summary>
        public override void InstitutionTo_W3901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit institutionTo)
        {
            //following dispositions can have institution to
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (visitDisposition.ValidateValue == "08" || visitDisposition.ValidateValue == "09" || visitDisposition.ValidateValue == "15")
                {
                    // Emptiness is judged by Length alone, so ValidateValue must not be null here.
                    // A value made only of spaces counts as present and suppresses the warning.
                    if (institutionTo.ValidateValue.Length == 0)
                    {
                        messages.Create("W3901", new IFieldEdit[]{visitDisposition, institutionTo});
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("W3901");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("W3901");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("W3901");
            }
        }

        #endregion Field39-W3901

        #region Field44-W4402

        /// <summary>
        /// occurrenceNumber selects the mode. A positive value checks only the code at that 1-based
        /// position against the whole list; 3 reads problemCodes[2], and a value past the end makes
        /// the List indexer throw. Zero checks each code in turn and stops at the first one whose
        /// helper created the message. A negative value matches neither branch, so nothing is
        /// created or recorded.
        /// </summary>
        public override void ProblemCode_W4402(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_W4402(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // multi occurrance, loop through...
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    // In loop mode, every code checked before a match also records W4402 as not
                    // applicable. A match on the third code therefore leaves two not-applicable
                    // records followed by one created message. With no match, each code records
                    // the key once, and an empty list records nothing at all.
                    if (CheckProblemCode_W4402(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        // found a match so no point going through the rest
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only after creating W4402. The trigger code's Left(3) must be A41. The
        /// whole list, trigger included, is then scanned for an entry whose Left(3) is J13, J14,
        /// J15 or J18, and the first such entry in list order is cited together with the trigger.
        /// </summary>
        private bool CheckProblemCode_W4402(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (problemCode.Left(3) == "A41")
                {
                    foreach (IFieldEdit GeneralProblemCode in problemCodes)
                    {
                        if (GeneralProblemCode.Left(3) == "J13" || 
                            GeneralProblemCode.Left(3) == "J14" || 
                            GeneralProblemCode.Left(3) == "J15" || 
                            GeneralProblemCode.Left(3) == "J18")
                        {
                            messages.Create("W4402", new IFieldEdit[]{ GeneralProblemCode, problemCode});

                            // no point going through rest of problemCodes
                            return true;
                        }
                    }
                }                
            }
            // Reached on every path that did not create the message: level ED1 or ED2, a trigger
            // whose Left(3) is not A41, or a trigger with no partner. The loop in
            // ProblemCode_W4402 relies on the false return to move on to the next code.
            messages.AddNotApplicableMessageKey("W4402");
            return false;
        }

        #endregion Field44-W4402

        #region Field44-W4403

        /// <summary>
        /// Same occurrence handling as ProblemCode_W4402. A positive number checks one 1-based
        /// entry, zero loops until the first created message, and a negative number does nothing.
        /// </summary>
        public override void ProblemCode_W4403(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_W4403(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // multi occurrance, loop through...
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_W4403(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        // found a match so no point going through the rest
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Skips levels ED1, ED2 and CLT. A code is a trigger when its Left(3) is in the one-entry
        /// set, its Left(4) is in the nineteen-entry set, or its Left(5) is in the three-entry set.
        /// The list is then scanned for the first entry whose Left(4) is K920, K921 or K922; that
        /// entry is cited with the trigger and the check returns true.
        /// </summary>
        private bool CheckProblemCode_W4403(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                // The three Left values are taken once, and each is looked up only in the set
                // built for its own length. A Left(4) value such as K250 is never tested against
                // the five-character entries.
                string conditionCode3 = problemCode.Left(3);
                string conditionCode4 = problemCode.Left(4);
                string conditionCode5 = problemCode.Left(5);

                HashSet<string> guideline12b3List_4 = new HashSet<string> {"A09"};
                HashSet<string> guideline12b3List_5 = new HashSet<string> {
                    "I983",
                    "K226",
                    "K250",
                    "K252",
                    "K254",
                    "K256",
                    "K260",
                    "K262",
                    "K264",
                    "K266",
                    "K270",
                    "K272",
                    "K274",
                    "K276",
                    "K280",
                    "K282",
                    "K284",
                    "K286",
                    "K290",
                };
                HashSet<string> guideline12b3List_6 = new HashSet<string> {
                    "K3180",                        
                    "K5520",
                    "K6380",
                };

                // The three lookups are alternatives, so a match at any one length is enough. All
                // three sets are rebuilt on every call.
                if (guideline12b3List_4.Contains(conditionCode3) || 
                    guideline12b3List_5.Contains(conditionCode4) || 
                    guideline12b3List_6.Contains(conditionCode5))
                {
                    foreach (IFieldEdit GeneralProblemCode in problemCodes)
                    {
                        string generalCondCode4 = GeneralProblemCode.Left(4);

                        if (generalCondCode4 == "K920" || 
                            generalCondCode4 == "K921" || 
                            generalCondCode4 == "K922")
                        {
                            // take the first one and stop.
                            messages.Create("W4403", new IFieldEdit[]{ GeneralProblemCode, problemCode});
                            return true;
                        }
                    }
                }
            }
            // Recorded for the excluded levels, for non-trigger codes and for triggers with no
            // K920, K921 or K922 partner. The false return keeps the caller's loop going.
            messages.AddNotApplicableMessageKey("W4403");

            return false;
        }

        #endregion Field44-W4403

        #region Field44-W4404

        /// <summary>
        /// Unlike the other problem-code edits, the single-entry mode starts at occurrence 2. A
        /// number above 1 checks problemCodes[occurrenceNumber - 1] against the main problem. A
        /// value of 1, 0 or any negative number loops over the whole list and stops at the first
        /// created message, so a negative number is not ignored here.
        /// </summary>
        public override void ProblemCode_W4404(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 1)
            {
                CheckProblemCode_W4404(messages, ambulatoryModuleLevel, mainProblem, problemCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber <= 1)
            {
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_W4404(messages, ambulatoryModuleLevel, mainProblem, problemCode))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs one problem code with the main problem instead of scanning a list. Outside ED1,
        /// ED2 and CLT, a code whose Left(3) is K52, A08 or A09, or whose Left(4) is A059, creates
        /// W4404 when the main problem's Left(4) is E860. The main problem is the same on every
        /// loop pass, so the first qualifying code in list order is the one cited.
        /// </summary>
        private bool CheckProblemCode_W4404(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit problemCode)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string Left3 = problemCode.Left(3);
                string Left4 = problemCode.Left(4);
                string Left5 = problemCode.Left(5);

                if (Left3 == "K52" || Left4 == "A059" || Left3 == "A08" || Left3 == "A09")
                {
                    if (mainProblem.Left(4) == "E860")
                    {
                        messages.Create("W4404", new IFieldEdit[]{mainProblem, problemCode});
                        return true;
                    }
                }                
            }
            messages.AddNotApplicableMessageKey("W4404");
            return false;
        }

        #endregion Field44-W4404

        #region Field44-W4405

        /// <summary>
        /// Same occurrence handling as ProblemCode_W4402: one 1-based entry for a positive number,
        /// a loop stopping at the first message for zero, nothing for a negative number.
        /// </summary>
        public override void ProblemCode_W4405(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_W4405(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // multi occurrance, loop through...
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_W4405(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        // found a match so no point going through the rest
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A trigger whose Left(3) is E10, E11, E13 or E14 is compared with the other entries in
        /// the list. The first entry whose Left(4) is E109, E119, E139 or E149 is cited with it.
        /// E12 is not a trigger here, although CheckProblemCode_W4407 accepts it.
        /// </summary>
        private bool CheckProblemCode_W4405(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string Left3 = problemCode.Left(3);

                if (Left3 == "E10" || Left3 == "E11" || Left3 == "E13" || Left3 == "E14")
                {
                    foreach (IFieldEdit GeneralProblemCode in problemCodes)
                    {
                        // Entries are told apart by OccurrenceNumber, so a trigger is never paired
                        // with itself. Any two entries that share an occurrence number are also
                        // never paired with each other.
                        if (problemCode.OccurrenceNumber != GeneralProblemCode.OccurrenceNumber)
                        {
                            string generalCondCode4 = GeneralProblemCode.Left(4);

                            if (generalCondCode4 == "E109" || 
                                generalCondCode4 == "E119" ||
                                generalCondCode4 == "E139" || 
                                generalCondCode4 == "E149")
                            {
                                messages.Create("W4405", new IFieldEdit[]{ GeneralProblemCode, problemCode});

                                // take the first one and stop.
                                return true;
                            }
                        }
                    }
                }                
            }
            messages.AddNotApplicableMessageKey("W4405");
            return false;
        }

        #endregion Field44-W4405

        #region Field44-W4407

        /// <summary>
        /// Same occurrence handling as ProblemCode_W4402, delegating each chosen code to
        /// CheckProblemCode_W4407.
        /// </summary>
        public override void ProblemCode_W4407(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_W4407(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // multi occurrance, loop through...
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_W4407(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        // found a match so no point going through the rest
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Triggers on a Left(3) of E10 through E14, E12 included, and cites the first entry whose
        /// Left(5) is R4029. Unlike CheckProblemCode_W4405, the scan does not skip the trigger's
        /// own entry. Levels ED1, ED2 and CLT record the not-applicable key at once.
        /// </summary>
        private bool CheckProblemCode_W4407(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string Left3 = problemCode.Left(3);

                if (Left3 == "E10" || Left3 == "E11" || Left3 == "E12" || Left3 == "E13" || Left3 == "E14")
                {
                    foreach (IFieldEdit GeneralProblemCode in problemCodes)
                    {
                        string generalCondCode5 = GeneralProblemCode.Left(5);

                        if (generalCondCode5 == "R4029")
                        {
                            messages.Create("W4407", new IFieldEdit[]{ GeneralProblemCode, problemCode });
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("W4407");
            return false;
        }

        #endregion Field44-W4407

        #region Field44-W4408

        /// <summary>
        /// Same occurrence handling as ProblemCode_W4402, delegating each chosen code to
        /// CheckProblemCode_W4408.
        /// </summary>
        public override void ProblemCode_W4408(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProblemCode_W4408(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // multi occurrance, loop through...
                foreach (IFieldEdit problemCode in problemCodes)
                {
                    if (CheckProblemCode_W4408(messages, ambulatoryModuleLevel, problemCode, problemCodes))
                    {
                        // found a match so no point going through the rest
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Triggers on a Left(3) of I60 through I64 and cites the first entry in the list whose
        /// Left(4) is G459. Levels ED1, ED2 and CLT, any other trigger value, or a missing G459
        /// entry all record W4408 as not applicable and return false.
        /// </summary>
        private bool CheckProblemCode_W4408(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string Left3 = problemCode.Left(3);

                if (Left3 == "I60" || Left3 == "I61" || Left3 == "I62"
                    || Left3 == "I63" || Left3 == "I64")
                {
                    foreach (IFieldEdit GeneralProblemCode in problemCodes)
                    {
                        string generalCondCode4 = GeneralProblemCode.Left(4);

                        if (generalCondCode4 == "G459")
                        {
                            // take the first one and stop.
                            messages.Create("W4408", new IFieldEdit[]{ GeneralProblemCode, problemCode});
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("W4408");
            return false;
        }

        #endregion Field44-W4408

        #region Field45-W45a04

        /// <summary>
        /// Runs once per record, not per occurrence. Outside ED1, ED2 and CLT, when the main
        /// problem's Left(3) is in the first set, the problem codes are scanned for an entry that
        /// meets three conditions: its OccurrenceNumber is above 1, its Left(3) is in the second
        /// set, and its SubString(5, 1) value is not "9". The first such entry creates W45a04,
        /// citing only the main problem. Every other outcome records W45a04 as not applicable
        /// exactly once.
        /// </summary>
        public override void ProblemCode_W45a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
            {
                string mainProblem3 = mainProblem.Left(3);

                // Nine three-character values, O00 through O08. Only a main problem whose Left(3)
                // is one of them starts the scan.
                HashSet<string> mainProb3List_1 = new HashSet<string>
			    {
				    "O00",
				    "O01",
				    "O02",
				    "O03",
				    "O04",
				    "O05",
				    "O06",
				    "O07",
				    "O08",
			    };

                // Forty-five three-character values. Entries whose Left(3) is missing here, such
                // as O60, never count as partners.
                HashSet<string> mainProb3List_2 = new HashSet<string> {
                    "O10", 
                    "O11", 
                    "O12", 
                    "O13", 
                    "O14", 
                    "O15", 
                    "O16", 
                    "O21", 
                    "O22", 
                    "O23", 
                    "O24", 
                    "O25", 
                    "O26",
                    "O27", 
                    "O28", 
                    "O30", 
                    "O31", 
                    "O32", 
                    "O33", 
                    "O34", 
                    "O35", 
                    "O36", 
                    "O37", 
                    "O38", 
                    "O39", 
                    "O40", 
                    "O41", 
                    "O42",
                    "O43", 
                    "O44", 
                    "O45", 
                    "O61", 
                    "O62", 
                    "O63", 
                    "O64", 
                    "O65", 
                    "O66", 
                    "O70", 
                    "O71", 
                    "O74", 
                    "O75", 
                    "O89", 
                    "O95", 
                    "O98",
                    "O99"
                };


                // A main problem outside the first set skips the loop entirely and goes straight
                // to the not-applicable record.
                if (mainProb3List_1.Contains(mainProblem3))
                {
                    foreach (IFieldEdit problemCode in problemCodes)
                    {
                        // Entries at occurrence 1 or lower are skipped, so the code in the first
                        // position never counts as a partner, even when it differs from the main
                        // problem.
                        if (problemCode.OccurrenceNumber > 1)
                        {
                            string left3 = problemCode.Left(3);
                            // SubString(5, 1) is read only for entries past occurrence 1. When it
                            // returns "9", the entry is excluded even if its Left(3) is in the
                            // second set; any other returned value lets the entry through.
                            string char5 = problemCode.SubString(5, 1);

                            if (mainProb3List_2.Contains(left3) && char5 != "9")
                            {
                                messages.Create("W45a04", new IFieldEdit[]{ mainProblem });
                                // Returning here skips the not-applicable record below, so one
                                // call yields either the warning or the not-applicable key, never
                                // both.
                                return;
                            }
                        }
                    }
                }               
            }
            messages.AddNotApplicableMessageKey("W45a04");
            return;
        }

        #endregion Field45-W45a04
    }
}
