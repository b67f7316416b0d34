/*
 * Sets the enable, require and clear state of NACRS project data fields 5 through 18 for each
 * occurrence, driven mainly by the project number of that same occurrence. Each public override
 * takes parallel lists indexed by occurrence number minus one, then either checks a single
 * occurrence or walks every entry in projectNumbers, handing each result to stateResults.Include.
 * The private check methods start from the baseline result of CheckProjectDataField and adjust
 * FieldEnabled, FieldStatus and ClearValue for project numbers "065", "100", "150" and "960".
 * Several rules also read sibling fields of the same occurrence, such as field 1, 7, 11, 12 or 15,
 * using whatever ValidateValue those hold when the edit runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Contains code required to perform NACRS edits and rules based on Ontario requirements
    /// </summary>
    public partial class NACRS_StateMethods2013 : LORLANIX.EditsRules.NACRS_StateMethodsBase
    {
        #region ProjectDataField 5

        /// <summary>
        /// Occurrence numbers are 1-based. A positive value checks only that occurrence, zero
        /// checks every occurrence, and a negative value adds nothing to stateResults. Every list
        /// argument must hold an entry at index occurrenceNumber - 1, or the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override void NACRS_ProjectDataField5(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                // For occurrenceNumber 3, element [2] of both lists is used. The project number
                // and field are paired only by list position, so both lists must be ordered by
                // occurrence.
                stateResults.Include(CheckNACRS_ProjectDataField5(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                // The loop follows projectNumbers, so one result is included per project number
                // entry. Each f.OccurrenceNumber, not the loop position, picks the paired field 5
                // entry, so every occurrence number must be at least 1 and within the range of
                // projectDataField5s.
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField5(f.OccurrenceNumber, f, projectDataField5s[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Project number "065" short-circuits before the baseline check runs and returns a fresh
        /// disabled, not-required result tagged "FK31208". Any other project number keeps the
        /// CheckProjectDataField result unless the value is "150".
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
        {
            #region 7.11.0
            /// Project Number = 065 - ProjectDataField5 disabled and not required
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK31208", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            #endregion

            #region 7.9.6
            /// Project Number = "150" – In Year Totals field enabled as Required
            IStateResult R = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A CIHIError from the baseline check is returned unchanged, so the "150" rule below
            // cannot replace the error status with SystemRequire.
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;
            // ValidateValue is compared as an exact string. "150" matches, but " 150" or "150.0"
            // would not and would leave the baseline state in place.
            if (projectNumber.ValidateValue == "150")
            {
                // This mutates the baseline result object rather than building a new one, so any
                // other state the baseline check set, such as ClearValue, is carried through.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 5

        #region ProjectDataField 6

        /// <summary>
        /// Uses the same dispatch as field 5, pairing projectNumbers with projectDataField6s by
        /// occurrence number.
        /// </summary>
        public override void NACRS_ProjectDataField6(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField6(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField6(f.OccurrenceNumber, f, projectDataField6s[f.OccurrenceNumber - 1]));
                }
            }
        }

        /// <summary>
        /// Mirrors field 5 with the tag "FK31209". "065" returns a new disabled result without
        /// calling the baseline check, and "150" turns a non-error baseline into an enabled,
        /// required field.
        /// </summary>
        private IStateResult CheckNACRS_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
        {
            #region 7.11.0
            /// Project Number = 065 - ProjectDataField6 disabled and not required
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK31209", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            #endregion

            #region 7.9.6
            /// Project Number = "150" – In Year Negative Adjustments field enabled as Required
            IStateResult R = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
            // An error status takes priority over the "150" requirement, in the same way as for
            // field 5.
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;
            if (projectNumber.ValidateValue == "150")
            {
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 6

        #region ProjectDataField 7

        /// <summary>
        /// provinceCode is one value shared by every occurrence, while projectDataField1s supplies
        /// the per-occurrence value read by the "100" rule.
        /// </summary>
        public override void NACRS_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string provinceCode, List<IFieldEdit> projectNumbers,
                                            List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField7(occurrenceNumber, provinceCode, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField7(f.OccurrenceNumber, provinceCode, f, projectDataField7s[f.OccurrenceNumber - 1], projectDataField1s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField7(int occurrenceNumber, string provinceCode, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1)
        {
            // Field 7 has no "065" branch, so the baseline check always runs first, and its
            // CIHIError status wins over both require rules.
            IStateResult R = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;

            #region 7.9.6
            /// Project Number = "150" – CCSB Acceptance field enabled as Required
            if (projectNumber.ValidateValue == "150"
            /// ProvinceCode = ON and Project Number = "100" and Service Category Code = "N" – CCSB Acceptance field enabled as Required - 7.10.16
                || (provinceCode == "ON" && projectNumber.ValidateValue == "100"
                    && projectDataField1.ValidateValue.ToUpper() == "N"))
            {
                // Reached when the project is "150", or when the province is exactly "ON" (a
                // case-sensitive compare), the project is "100" and field 1 is "N" after ToUpper.
                // Example: "ON", "100", "n" gives SystemRequire and Enable. "on", "100", "N" keeps
                // the baseline.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 7

        #region ProjectDataField 8

        /// <summary>
        /// Field 7 entries feed both the disable rule and the require rule of field 8, and
        /// provinceCode applies to every occurrence.
        /// </summary>
        public override void NACRS_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string provinceCode,
                                                    List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField8(occurrenceNumber, provinceCode, projectNumbers[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField8(f.OccurrenceNumber, provinceCode, f, projectDataField8s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField8(int occurrenceNumber, string provinceCode, IFieldEdit projectNumber, IFieldEdit projectDataField8, IFieldEdit projectDataField7)
        {
            // The baseline comes first, and an error returns before any project-number rule can
            // change enablement or clear the value.
            IStateResult R = CheckProjectDataField(projectDataField8, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;
            #region 7.9.6
            /// Project Number = "065" and CCSB Acceptance = "N" - CCSB Rejection Date field disabled and clear value
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                // Only enablement and the clear flag change here. FieldStatus keeps whatever the
                // baseline check set.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            /// Project Number = "150" or (ProvinceCode = ON and Project Number = "100" and CCSB Acceptance = "Y") – CCSB Rejection Date field enabled as Required.
            else if (projectNumber.ValidateValue == "150" || (provinceCode == "ON" && projectNumber.ValidateValue == "100" && projectDataField7.ValidateValue.ToUpper() == "Y"))
            {
                // As the else branch, this runs only when the "065"/"N" case did not match.
                // Example: "ON", "100", field 7 "y" gives required and enabled. "ON", "100", field
                // 7 "N" keeps the baseline, because the disable branch needs project "065".
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 8

        #region ProjectDataField 9
        /// <summary>
        /// Field 7 entries are passed per occurrence because field 9's "065" rule depends on them.
        /// </summary>
        public override void NACRS_ProjectDataField9(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                    List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField9(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField9(f.OccurrenceNumber, f, projectDataField9s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField9(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField9, IFieldEdit projectDataField7)
        {
            // An error baseline returns before either project-number block.
            IStateResult R = CheckProjectDataField(projectDataField9, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;

            #region 7.9.6
            /// Project Number = "065" and CCSB Acceptance = "N" - Expanded Approved box and Reason field disabled and clear value
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                // The "065" and "150" blocks are separate ifs, but one project number cannot equal
                // both strings, so at most one applies and their order does not change the result.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            #endregion

            #region 7.9.6
            /// Project Number = "150" – Expanded Approved box field enabled as Required.
            if (projectNumber.ValidateValue == "150")
            {
                // For "150", field 7 is not consulted, so the field becomes required whatever
                // field 7 holds.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }

            #endregion

            return R;
        }
        #endregion ProjectDataField 9

        #region ProjectDataField 10

        /// <summary>
        /// Dispatches field 10 with its paired field 7 entries by occurrence number.
        /// </summary>
        public override void NACRS_ProjectDataField10(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                            List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField10(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField10s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField10(f.OccurrenceNumber, f, projectDataField10s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField10(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField10, IFieldEdit projectDataField7)
        {
            // An error baseline returns before the "065", "150" and "960" rules.
            IStateResult R = CheckProjectDataField(projectDataField10, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;

            #region 7.9.6
            /// Project Number = "065" and CCSB Acceptance = "N" - Not Approved box field disabled and clear value
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                // ToUpper makes a lowercase "n" in field 7 disable and clear field 10 as well.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            #endregion

            #region 7.9.6
            /// Project Number = "150" – Not Approved box field enabled as Required.
            if (projectNumber.ValidateValue == "150")
            {
                // This leaves ClearValue as the baseline set it.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            /// Project Number = "960" - field disabled and cleared - 7.11.0
            if (projectNumber.ValidateValue == "960")
            {
                // The three project-number rules need different values, so at most one fires. For
                // "960", the field is disabled and cleared while FieldStatus stays as the baseline
                // set it.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            return R;
        }

        #endregion ProjectDataField 10

        #region ProjectDataField 11

        /// <summary>
        /// Dispatches field 11 with its paired field 7 entries by occurrence number.
        /// </summary>
        public override void NACRS_ProjectDataField11(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField11(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField11(f.OccurrenceNumber, f, projectDataField11s[f.OccurrenceNumber - 1], projectDataField7s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField11(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField11, IFieldEdit projectDataField7)
        {
            // An error baseline returns before either rule below.
            IStateResult R = CheckProjectDataField(projectDataField11, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (R.FieldStatus == eFieldStatus.CIHIError)
                return R;

            #region 7.9.6
            /// Project Number = "065" and CCSB Acceptance = "N" - Code Removed box field disabled and clear value
            if (projectNumber.ValidateValue == "065" && projectDataField7.ValidateValue.ToUpper() == "N")
            {
                // This fires only for "065" with field 7 "N" or "n". FieldStatus stays from the
                // baseline.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            #endregion

            #region 7.9.6
            /// Project Number = "150" – Code Removed box field enabled as Required
            if (projectNumber.ValidateValue == "150")
            {
                // Here field 11 is required for every "150" occurrence. Fields 12 to 14 then read
                // field 11's exact value "0" to relax their own requirement.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 11

        #region ProjectDataField 12

        /// <summary>
        /// Field 11 entries are passed per occurrence because field 12's rule depends on them.
        /// </summary>
        public override void NACRS_ProjectDataField12(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField12(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField12(f.OccurrenceNumber, f, projectDataField12s[f.OccurrenceNumber - 1], projectDataField11s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField12(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField12, IFieldEdit projectDataField11)
        {
            // There is no CIHIError early return here. The baseline result flows straight into the
            // "150" rule, whose FieldStatus assignment replaces whatever status the baseline check
            // set.
            IStateResult R = CheckProjectDataField(projectDataField12, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project Number = "150" and Total Code Removed field = 0 - in-Period Write Off disabled and not required
            if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // Field 11 must read exactly "0". "0" disables the field and drops the
                // requirement, while "00", "0.00" or an empty value leaves the baseline state in
                // place. ClearValue is not touched, so an existing value is not cleared here.
                R.FieldStatus = eFieldStatus.None;
                R.FieldEnabled = eFieldEnabled.Disable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 12

        #region ProjectDataField 13

        /// <summary>
        /// Both field 11 and field 12 entries are forwarded, because the check uses one for the
        /// "150" rule and the other for the "065" rule.
        /// </summary>
        public override void NACRS_ProjectDataField13(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField13(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField13s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField13(f.OccurrenceNumber, f, projectDataField13s[f.OccurrenceNumber - 1], projectDataField11s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField13(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField13, IFieldEdit projectDataField11, IFieldEdit projectDataField12)
        {
            // There is no error short-circuit, so both rules below apply to the baseline result
            // whatever its status.
            IStateResult R = CheckProjectDataField(projectDataField13, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project Number = "065" and Expanded Approved box =  "N" - In Period Expanded disabled and value cleared
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                // The "065" rule reads field 12, not field 7, and matches "N" in either case. It
                // disables and clears but leaves FieldStatus unchanged.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            /// Project Number = "150" and Total Code Removed field = 0 - In-Period Expanded disabled and not required
            if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // These two ifs never both fire because they need different project numbers. With
                // "150" and field 11 "0", status becomes None and ClearValue keeps its baseline
                // setting.
                R.FieldStatus = eFieldStatus.None;
                R.FieldEnabled = eFieldEnabled.Disable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 13

        #region ProjectDataField 14

        /// <summary>
        /// Each list argument is indexed by the same occurrenceNumber - 1, so all five field lists
        /// must cover every occurrence in projectNumbers.
        /// </summary>
        public override void NACRS_ProjectDataField14(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField11s,
                                                        List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField17s,
                                                        List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField14(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField11s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField14(f.OccurrenceNumber, f, projectDataField14s[f.OccurrenceNumber - 1], projectDataField11s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField14(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField11, IFieldEdit projectDataField15, IFieldEdit projectDataField17, IFieldEdit projectDataField12)
        {
            // The baseline result is adjusted by the two rules below without an error
            // short-circuit.
            IStateResult R = CheckProjectDataField(projectDataField14, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project Number = "065" and Expanded Approved box = "N" - Location Code disabled and value cleared
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                // Example: project "065" with field 12 "n" gives disabled with the value cleared,
                // and status as the baseline set it.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            /// Project Number = "150" and Total Code Removed field = 0 - Location Code disabled and not required
            if (projectNumber.ValidateValue == "150" && projectDataField11.ValidateValue == "0")
            {
                // The "0" compare is exact, the same as for fields 12 and 13, so only a literal
                // "0" in field 11 relaxes this field.
                R.FieldStatus = eFieldStatus.None;
                R.FieldEnabled = eFieldEnabled.Disable;
            }

            #endregion

            return R;
        }

        #endregion ProjectDataField 14

        #region ProjectDataField 15
        /// <summary>
        /// Forwards field 15 with its paired fields 14, 17 and 12 for each occurrence.
        /// </summary>
        public override void NACRS_ProjectDataField15(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField14s,
                                                        List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField15(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField15(f.OccurrenceNumber, f, projectDataField15s[f.OccurrenceNumber - 1], projectDataField14s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField15(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField15, IFieldEdit projectDataField14, IFieldEdit projectDataField17, IFieldEdit projectDataField12)
        {
            // Unlike the earlier fields, the error check sits inside the "150" condition below
            // instead of returning early, so the "065" rule still applies to an error baseline.
            IStateResult R = CheckProjectDataField(projectDataField15, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project Number = "065" and Expanded Approved box = "N" - In Period Case Description disabled and value cleared
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                // When this matches, the else branch below is skipped, so clearing takes
                // precedence for "065".
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            /// Project DataField 15 should remain enabled and required when it contains a value and Project Number = 150
            else if (R.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" && projectDataField15.Left(1).Length > 0)
            {
                // This is driven by field 15's own value. With project "150", a non-error baseline
                // and a non-empty Left(1), the field is forced enabled and required. An empty
                // field 15 under "150" keeps the baseline state.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 15

        #region ProjectDataField 16

        /// <summary>
        /// Field 15 and field 12 entries are forwarded per occurrence because field 16's rules read
        /// both.
        /// </summary>
        public override void NACRS_ProjectDataField16(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField12s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField16(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField12s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField16(f.OccurrenceNumber, f, projectDataField16s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1], projectDataField12s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField16(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField15, IFieldEdit projectDataField12)
        {
            // There is no early return, so every rule below runs against the baseline result.
            IStateResult R = CheckProjectDataField(projectDataField16, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project Number = "065" and Expanded Approved box = "N" - Expanded Case Description disabled and value cleared
            if (projectNumber.ValidateValue == "065" && projectDataField12.ValidateValue.ToUpper() == "N")
            {
                // This is a separate if, not an else. The "150" rules below still run afterwards,
                // but they need "150" while this needs "065", so the two never combine.
                R.FieldEnabled = eFieldEnabled.Disable;
                R.ClearValue = true;
            }

            /// Project DataField 16 should remain enabled and required if Project DataField 15 contains a Location Code value and Project Number = 150
            if (R.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" && projectDataField15.Left(1).Length > 0)
            {
                // This depends on field 15, not on field 16's own value. Example: project "150",
                // field 15 non-empty and a non-error baseline give enabled and required.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            /// Project DataField 16 should become optional and disabled if Project DataField 15 is blank and Project Number = 150
            else if (projectNumber.ValidateValue == "150" && projectDataField15.Left(1).Length == 0)
            {
                // Reached for "150" when Left(1) of field 15 is empty, whatever the baseline
                // status, so FieldStatus becomes None even over an error. "150" with a non-empty
                // field 15 and a CIHIError baseline matches neither branch and keeps the error.
                R.FieldStatus = eFieldStatus.None;
                R.FieldEnabled = eFieldEnabled.Disable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 16

        #region ProjectDataField 17

        /// <summary>
        /// Field 14 and field 15 entries are forwarded per occurrence alongside field 17.
        /// </summary>
        public override void NACRS_ProjectDataField17(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField17(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    stateResults.Include(CheckNACRS_ProjectDataField17(f.OccurrenceNumber, f, projectDataField17s[f.OccurrenceNumber - 1], projectDataField14s[f.OccurrenceNumber - 1], projectDataField15s[f.OccurrenceNumber - 1]));
                }
            }
        }

        private IStateResult CheckNACRS_ProjectDataField17(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField17, IFieldEdit projectDataField14, IFieldEdit projectDataField15)
        {
            // Field 17 has no "065" rule. Only "150" changes the baseline, and the outcome is
            // chosen by whether field 15 is blank.
            IStateResult R = CheckProjectDataField(projectDataField17, occurrenceNumber, projectNumber.SystemValueAsInt);

            #region 7.9.6
            /// Project DataField 17 should remain enabled and required as only an entry is created if Project DataField 15 contains a Location Code value and Project Number = 150
            if (R.FieldStatus != eFieldStatus.CIHIError && projectNumber.ValidateValue == "150" && projectDataField15.Left(1).Length > 0)
            {
                // Example: project "150" with a non-empty field 15 and a non-error baseline gives
                // SystemRequire and Enable.
                R.FieldStatus = eFieldStatus.SystemRequire;
                R.FieldEnabled = eFieldEnabled.Enable;
            }
            /// Project DataField 17 should become optional and disabled if Project DataField 15 is blank and Project Number = 150
            else if (projectNumber.ValidateValue == "150" && projectDataField15.Left(1).Length == 0)
            {
                // For "150" with an empty field 15, the field is disabled and not required
                // regardless of the baseline status. ClearValue is left as the baseline set it.
                R.FieldStatus = eFieldStatus.None;
                R.FieldEnabled = eFieldEnabled.Disable;
            }
            #endregion

            return R;
        }

        #endregion ProjectDataField 17

        #region ProjectDataField 18

        /// <summary>
        /// Dispatches field 18 the same way as the other fields, pairing each occurrence's project
        /// number with its field 18 and field 17 entries.
        /// </summary>
        public override void NACRS_ProjectDataField18(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers,
                                                        List<IFieldEdit> projectDataField18s, List<IFieldEdit> projectDataField17s)
        {
            if (occurrenceNumber > 0)
            {   //Code to edit 1 occurrence
                stateResults.Include(CheckNACRS_ProjectDataField18(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField18s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {   //Code to edit all occurrences
                foreach (IFieldEdit f in projectNumbers)
                {
                    // As in every loop above, f.OccurrenceNumber - 1 must be a valid index into
                    // both projectDataField18s and projectDataField17s.
                    stateResults.Include(CheckNACRS_ProjectDataField18(f.OccurrenceNumber, f, projectDataField18s[f.OccurrenceNumber - 1], projectDataField17s[f.OccurrenceNumber - 1]));
                }
            }
        }
        #endregion ProjectDataField 18
    }
}
