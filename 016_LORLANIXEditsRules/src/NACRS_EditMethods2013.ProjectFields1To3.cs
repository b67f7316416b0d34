/*
 * Runs a family of edit rules over repeated groups of project fields. Each group is one
 * occurrence, stored at the same position across several parallel lists. Each public override
 * either checks one occurrence (a positive, one-based occurrenceNumber) or scans all of them
 * (zero), passing that occurrence's fields to a private Check method. A Check method either
 * creates a message for its edit code with the fields involved and returns true, or registers the
 * code as not applicable and returns false; a scan stops at the first true. The project 150 checks
 * join fields 3 to 10 into one slash-separated date string before testing it.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        //146a10
        public override void ProjectField1_146a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1, List<IFieldEdit> projectFields2)
        {
            // A positive occurrenceNumber is one-based, so it is shifted down by one to index the
            // parallel lists. Each list must hold at least that many entries, or the list indexer
            // throws.
            if (occurrenceNumber > 0)
            {
                // The returned flag is ignored here: only one occurrence is checked, so there is
                // nothing further to stop.
                CheckProjectField1_146a10(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields1[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
                return;
            }
            // Zero means check every occurrence. A negative value matches neither branch, so the
            // method returns without creating a message or a not-applicable key.
            if (occurrenceNumber == 0)
            {
                // Pairs fields by each project number's own OccurrenceNumber, not by its position
                // in the list. For example, a project number with OccurrenceNumber 3 is checked
                // with projectFields1[2] and projectFields2[2]. Every OccurrenceNumber must lie
                // between 1 and the list counts.
                foreach (IFieldEdit f in  projectNumbers)
                {
                    bool result = CheckProjectField1_146a10(messages, ambulatoryModuleLevel, f, projectFields1[f.OccurrenceNumber - 1], projectFields2[f.OccurrenceNumber - 1]);
                    // Stops at the first occurrence that raised 146a10. Later occurrences are not
                    // checked and add no further not-applicable keys.
                    if (result) { return; }
                }
                return;
            }
        }
        /// <summary>
        /// Returns true only after creating a 146a10 message; every other path registers the key as
        /// not applicable. ValidateValue.Length is read on all three fields, so each ValidateValue
        /// must be non-null once the earlier conditions pass.
        /// </summary>
        private bool CheckProjectField1_146a10(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2)
        {
            // Applies only outside module levels ED1 and ED2, only when the project number is
            // exactly "280", and only when both fields hold something. An empty first field with a
            // filled second one is the case 146a11 reports instead.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "280" && projectField1.ValidateValue.Length > 0 && projectField2.ValidateValue.Length > 0)
            {
                // One field failing IsAlphaNumber is enough to raise the edit.
                if (!cCommonMethods.IsAlphaNumber(projectField1.ValidateValue) || !cCommonMethods.IsAlphaNumber(projectField2.ValidateValue))
                {
                    // All three fields are attached, including a field that passed, so the message
                    // refers to the whole group.
                    messages.Create("146a10", new IFieldEdit[] { projectNumber, projectField1, projectField2 });
                    return true;
                }
            }
            // Also reached when the conditions apply and both values pass IsAlphaNumber, so not
            // applicable here covers a passing check too.
            messages.AddNotApplicableMessageKey("146a10");
            return false;
        }
        //146a11
        public override void ProjectField1_146a11(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields1, List<IFieldEdit> projectFields2)
        {
            // Same dispatch as the 146a10 wrapper: a positive value means one occurrence, zero
            // means scan all of them, and a negative value means nothing.
            if (occurrenceNumber > 0)
            {
                CheckProjectField1_146a11(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields1[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // As in 146a10, the fields are picked by each project number's OccurrenceNumber
                // minus one.
                foreach (IFieldEdit f in  projectNumbers)
                {
                    bool result = CheckProjectField1_146a11(messages, ambulatoryModuleLevel, f, projectFields1[f.OccurrenceNumber - 1], projectFields2[f.OccurrenceNumber - 1]);
                    // The first occurrence that raises 146a11 ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField1_146a11(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2)
        {
            // Fires for project "280" outside ED1 and ED2 when the second field is filled but the
            // first is empty. For example, field1 "" and field2 "X" raise 146a11, while both empty
            // or both filled do not.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "280" && projectField1.ValidateValue.Length == 0 && projectField2.ValidateValue.Length > 0)
            {
                messages.Create("146a11", new IFieldEdit[] { projectNumber, projectField1, projectField2 });
                return true;
            }
            // Reached for every occurrence that does not fire, so a full scan with no hit
            // registers the key once per occurrence.
            messages.AddNotApplicableMessageKey("146a11");
            return false;
        }
        //147a05
        public override void ProjectField2_147a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2)
        {
            // ambulatoryModuleLevel is passed through, but the 147a05 check ignores it.
            if (occurrenceNumber > 0)
            {
                CheckProjectField2_147a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields2[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in  projectNumbers)
                {
                    // Only the second project field list is needed, indexed by the project
                    // number's OccurrenceNumber minus one.
                    bool result = CheckProjectField2_147a05(messages, ambulatoryModuleLevel, f, projectFields2[f.OccurrenceNumber - 1]);
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField2_147a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2)
        {
            // Has no module level or project number value condition. Any occurrence with an empty
            // project number and a filled second field fails; for example, "" and "5" raise
            // 147a05.
            if (projectNumber.ValidateValue.Length == 0 && projectField2.ValidateValue.Length > 0)
            {
                messages.Create("147a05", new IFieldEdit[] { projectNumber, projectField2 });
                return true;
            }
            messages.AddNotApplicableMessageKey("147a05");
            return false;
        }
        //148a01
        public override void ProjectField3_148a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6, 
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10)
        {
            // The eight lists for fields 3 to 10 are all indexed by the same occurrence, so they
            // must stay aligned with projectNumbers.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a01(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], 
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Each list is indexed by this project number's OccurrenceNumber minus one,
                    // exactly as in the single-occurrence branch.
                    bool result = CheckProjectField3_148a01(messages, ambulatoryModuleLevel, f, 
                        projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], projectFields10[f.OccurrenceNumber - 1]);
                    // The first occurrence with a missing field ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
            IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10)
        {
            // Only project number "150" outside ED1 and ED2 is checked; any other value goes
            // straight to not applicable.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // Any single empty field among 3 to 10 is enough. For example, seven filled fields
                // and an empty field 9 raise 148a01.
                if (projectField3.ValidateValue.Length == 0 || projectField4.ValidateValue.Length == 0 || projectField5.ValidateValue.Length == 0 || projectField6.ValidateValue.Length == 0 ||
                    projectField7.ValidateValue.Length == 0 || projectField8.ValidateValue.Length == 0 || projectField9.ValidateValue.Length == 0 || projectField10.ValidateValue.Length == 0)
                {
                    // All nine fields are attached, not only the empty ones.
                    messages.Create("148a01", new IFieldEdit[] { projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10 });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("148a01");
            return false;
        }
        private string GetProject150_ReferralReceivedDate(IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
            IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10)
        {
            // Joins fields 3 to 6, then 7 to 8, then 9 to 10, with a slash between the groups. For
            // example, "2","0","1","3","0","4","1","5" gives "2013/04/15". Lengths are not
            // checked: an empty field 10 gives "2013/04/1", and the caller's IsDate call decides
            // whether that is accepted.
            return projectField3.ValidateValue + projectField4.ValidateValue + projectField5.ValidateValue + projectField6.ValidateValue + "/" + 
                projectField7.ValidateValue + projectField8.ValidateValue + "/" + projectField9.ValidateValue + projectField10.ValidateValue;
        }
        private string GetProject150_OtherDate(IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20,
            IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
        {
            // Uses the same four-two-two layout with slashes as the referral received date, but
            // builds it from fields 17 to 24.
            return projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue + "/" +
                projectField21.ValidateValue + projectField22.ValidateValue + "/" + projectField23.ValidateValue + projectField24.ValidateValue;
        }
        //148a02
        public override void ProjectField3_148a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6,
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10)
        {
            // Same one-occurrence-or-all dispatch as 148a01, with the same eight aligned field
            // lists.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a02(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in  projectNumbers)
                {
                    bool result = CheckProjectField3_148a02(messages, ambulatoryModuleLevel, f, projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], projectFields10[f.OccurrenceNumber - 1]);
                    // The first occurrence whose joined date is rejected ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
            IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10)
        {
            // Same gate as 148a01: project "150" outside ED1 and ED2.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                // Empty fields still produce a string here, just a shorter one. Depending on what
                // IsDate accepts, the same occurrence can raise both 148a01 and 148a02.
                string received_date = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // The edit fires on any string IsDate rejects, whatever the cause.
                if (!cCommonMethods.IsDate(received_date))
                {
                    messages.Create("148a02", new IFieldEdit[] { projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10 });
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("148a02");
            return false;
        }
        //148a05
        public override void ProjectField3_148a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3)
        {
            // Only field 3 is needed for this edit, so just two lists are passed.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a05(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectFields3[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    bool result = CheckProjectField3_148a05(messages, ambulatoryModuleLevel, f, projectFields3[f.OccurrenceNumber - 1]);
                    // The first occurrence that raises 148a05 ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField3)
        {
            // Mirrors 147a05 for field 3: a filled field 3 without a project number fails,
            // whatever the module level or project number value.
            if (projectNumber.ValidateValue.Length == 0 && projectField3.ValidateValue.Length > 0)
            {
                messages.Create("148a05", new IFieldEdit[] { projectNumber, projectField3 });
                return true;
            }
            messages.AddNotApplicableMessageKey("148a05");
            return false;
        }
        //148a06
        public override void ProjectField3_148a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields2, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6,
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10,
            List<IFieldEdit> interventionDates)
        {
            // interventionDates is passed whole rather than per occurrence, because field 2 of
            // each occurrence selects which entry to compare.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields2[occurrenceNumber - 1],
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], 
                    projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], 
                    projectFields10[occurrenceNumber - 1],
                    interventionDates);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Field 2 and fields 3 to 10 come from this project number's occurrence, while
                    // the intervention date list is shared by all occurrences.
                    bool result = CheckProjectField3_148a06(messages, ambulatoryModuleLevel, f,
                        projectFields2[f.OccurrenceNumber - 1],
                        projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], 
                        projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], 
                        projectFields10[f.OccurrenceNumber - 1],
                        interventionDates);
                    // The first occurrence that raises 148a06 ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2,
            IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, 
            IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10,
            List<IFieldEdit> interventionDates)
        {
            // Same project "150" gate outside ED1 and ED2 as the other 148 edits.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                string project150_referralReceivedDate = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // Only a referral date that IsDate accepts is compared. A rejected one is left to
                // 148a02 and ends here as not applicable.
                if (cCommonMethods.IsDate(project150_referralReceivedDate))
                {
                    // Field 2 is parsed as a zero-based index into the shared interventionDates
                    // list.
                    int interventionDatesIdex = cCommonMethods.ParseInteger(projectField2.ValidateValue);
                    // The value "M" overrides the parsed number and always selects entry 0.
                    if (projectField2.ValidateValue == "M")
                    {
                        interventionDatesIdex = 0;
                    }
                    // Holds the empty string whenever the index cannot be used, so an out-of-range
                    // index never reaches the list indexer here.
                    string interventionDate = "";
                    // The index must be in range and the entry non-null. For example, field 2 "3"
                    // with a three-entry list is out of range, since valid indexes run 0 to 2, and
                    // interventionDate stays empty.
                    if (interventionDatesIdex >= 0 && interventionDatesIdex < interventionDates.Count && interventionDates[interventionDatesIdex] is not null)
                    {
                        interventionDate = interventionDates[interventionDatesIdex].ValidateValue;
                    }
                    // The && chain means DateDiffCompare runs only once the intervention date
                    // passes IsDate. The edit fires when DateDiffCompare(referral date,
                    // intervention date) is negative, following that method's sign convention.
                    if (cCommonMethods.IsDate(interventionDate) && cCommonMethods.DateDiffCompare(project150_referralReceivedDate, interventionDate) < 0)
                    {
                        // The message names field 2 and the selected intervention date entry, so a
                        // reader can see which entry field 2 chose.
                        messages.Create("148a06", new IFieldEdit[] {
                            projectNumber, projectField2,
                            projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, 
                            interventionDates[interventionDatesIdex]
                        });
                        return true;
                    }
                }
            }
            // Reached when the gate fails, when either date is rejected, or when the comparison is
            // not negative.
            messages.AddNotApplicableMessageKey("148a06");
            return false;
        }
        //148a07
        public override void ProjectField3_148a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6,
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10,
            IFieldEdit arrivalDate)
        {
            // arrivalDate is one field shared by every occurrence; each occurrence's referral date
            // is compared against it.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], 
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1],
                    arrivalDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in  projectNumbers)
                {
                    bool result = CheckProjectField3_148a07(messages, ambulatoryModuleLevel, f,
                        projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], projectFields10[f.OccurrenceNumber - 1],
                        arrivalDate);
                    // The first occurrence whose referral date fails the comparison ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
            IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
            IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10,
            IFieldEdit arrivalDate)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                string project150_referralReceivedDate = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // All three conditions must hold: the referral date passes IsDate, the arrival
                // date passes IsDate, and DateDiffCompare(referral, arrival) is negative. The &&
                // chain keeps DateDiffCompare from running on a rejected date.
                if (cCommonMethods.IsDate(project150_referralReceivedDate) && cCommonMethods.IsDate(arrivalDate.ValidateValue) && cCommonMethods.DateDiffCompare(project150_referralReceivedDate, arrivalDate.ValidateValue) < 0)
                {
                    // The shared arrivalDate field is attached alongside the occurrence's own
                    // fields.
                    messages.Create("148a07", new IFieldEdit[] {
                            projectNumber, 
                            projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, 
                            arrivalDate
                        });
                    return true;
                }
            }
            // A referral or arrival date that IsDate rejects is reported as not applicable here,
            // not as a failure.
            messages.AddNotApplicableMessageKey("148a07");
            return false;
        }
        //148a08
        public override void ProjectField3_148a08(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6,
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10,
            IFieldEdit registrationDate)
        {
            // Same pattern as 148a07, but a single registrationDate is shared by every occurrence.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a08(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], 
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1],
                    registrationDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in  projectNumbers)
                {
                    bool result = CheckProjectField3_148a08(messages, ambulatoryModuleLevel, f,
                        projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], projectFields10[f.OccurrenceNumber - 1],
                        registrationDate);
                    // The first occurrence that raises 148a08 ends the scan.
                    if (result) { return; }
                }
                return;
            }
        }
        private bool CheckProjectField3_148a08(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber,
            IFieldEdit projectField3, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
            IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10,
            IFieldEdit registrationDate)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && projectNumber.ValidateValue == "150")
            {
                string project150_referralReceivedDate = GetProject150_ReferralReceivedDate(projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                // Same three-part test as 148a07, with registrationDate in place of the arrival
                // date: both dates must pass IsDate and DateDiffCompare(referral, registration)
                // must be negative.
                if (cCommonMethods.IsDate(project150_referralReceivedDate) && cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.DateDiffCompare(project150_referralReceivedDate, registrationDate.ValidateValue) < 0)
                {
                    messages.Create("148a08", new IFieldEdit[] {
                            projectNumber, 
                            projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, 
                            registrationDate
                        });
                    return true;
                }
            }
            // Registered as not applicable for every occurrence that does not fire, including
            // those outside project "150".
            messages.AddNotApplicableMessageKey("148a08");
            return false;
        }
        //148a09
        public override void ProjectField3_148a09(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectFields3, List<IFieldEdit> projectFields4, List<IFieldEdit> projectFields5, List<IFieldEdit> projectFields6,
            List<IFieldEdit> projectFields7, List<IFieldEdit> projectFields8, List<IFieldEdit> projectFields9, List<IFieldEdit> projectFields10,
            IFieldEdit triageDate)
        {
            // Follows the same dispatch as the other project 150 edits, with a single triageDate
            // shared by every occurrence.
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_148a09(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
                    projectFields3[occurrenceNumber - 1], projectFields4[occurrenceNumber - 1], projectFields5[occurrenceNumber - 1], projectFields6[occurrenceNumber - 1],
                    projectFields7[occurrenceNumber - 1], projectFields8[occurrenceNumber - 1], projectFields9[occurrenceNumber - 1], projectFields10[occurrenceNumber - 1],
                    triageDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in projectNumbers)
                {
                    // Fields 3 to 10 come from this project number's occurrence, while triageDate
                    // is the same for every iteration.
                    bool result = CheckProjectField3_148a09(messages, ambulatoryModuleLevel, f,
                        projectFields3[f.OccurrenceNumber - 1], projectFields4[f.OccurrenceNumber - 1], projectFields5[f.OccurrenceNumber - 1], projectFields6[f.OccurrenceNumber - 1],
                        projectFields7[f.OccurrenceNumber - 1], projectFields8[f.OccurrenceNumber - 1], projectFields9[f.OccurrenceNumber - 1], projectFields10[f.OccurrenceNumber - 1],
                        triageDate);
                    // The first occurrence that raises the edit ends the scan, so at most one
                    // message is created per call.
                    if (result) { return; }
                }
                return;
            }
        }

    }
}
