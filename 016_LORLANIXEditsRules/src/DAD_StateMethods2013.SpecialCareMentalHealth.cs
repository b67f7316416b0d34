using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Handles 2013 Specific State Formulas
    /// </summary>
    public partial class DAD_StateMethods2013 : DAD_StateMethods0000
    {

        #region State Functions
        #region Canadian Institute for Health Information 2013

        /// <summary>
        /// Service Component Unit Number...For the primary unit the valid value is "1".
        /// Do not submit other unit numbers for mental health.
        /// </summary>
        /// <returns>Returns the State Result for Service Component Unit Number.</returns>
        public override void DAD_SCUNumber(IStateResults stateResults, int occurrenceNumber, eModuleType moduleType, string institutionType, List<IFieldEdit> scuNumbers)
        {
            // A positive occurrence number checks that single occurrence. Zero checks every SCU
            // number in the list, each under its own OccurrenceNumber. A negative number adds
            // nothing to stateResults. This method never indexes scuNumbers, so a positive
            // occurrence number does not need to be within the list's range.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUNumber(occurrenceNumber, moduleType, institutionType));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUNumber(f.OccurrenceNumber, moduleType, institutionType));
        }
        /// <summary>
        /// Checks DAD SCU Number. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="moduleType">The value submission type.</param>
        /// <param name="institutionType">The institution type.</param>
        /// <returns>Returns the State Result for DAD SCU Number</returns>
        private IStateResult CheckDAD_SCUNumber(int occurrenceNumber, eModuleType moduleType, string institutionType)
        {
            // The order of these tests matters. The administrative module wins over everything
            // else. Next, a non-empty institution type other than "1" closes the field for every
            // occurrence. Only occurrence 1 at institution type "1" is Optional. Any later
            // occurrence, or an empty institution type, falls to the last branch: the field stays
            // enabled but with Blank status. For example, occurrence 2 at type "1" is enabled and
            // Blank, while occurrence 1 with an empty type is also enabled and Blank.
            if (moduleType == eModuleType.Quality )
                return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (institutionType != "1" && institutionType.Length > 0)
                return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (occurrenceNumber == 1 && institutionType == "1")
                return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SCU Admit Date...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Admit Date.</returns>
        public override void DAD_SCUAdmitDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Occurrence numbers are 1-based, so occurrence n reads scuNumbers[n - 1]. The list
            // must hold at least n entries or the indexer throws. In the zero case, each entry is
            // checked under its own OccurrenceNumber, not under its position in the list.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUAdmitDate(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUAdmitDate(f.OccurrenceNumber, f));
        }
        /// <summary>
        /// Checks the SCU Admit Date. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Admit Date.</returns>
        private IStateResult CheckDAD_SCUAdmitDate(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // The admit date follows the SCU number of the same occurrence. An empty SCU number or
            // "99" disables the date with Blank status. Any other SCU number, including one not
            // otherwise validated here, leaves it enabled and Optional.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11404", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else return new cStateResult("FK11404", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SCU Admit Time...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Admit Time.</returns>
        public override void DAD_SCUAdmitTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing as the admit date: occurrence n reads
            // scuNumbers[n - 1], and zero walks the whole list.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUAdmitTime(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUAdmitTime(f.OccurrenceNumber, f));
        }

        /// <summary>
        /// Checks the SCU Admit Time. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Admit Time.</returns>
        private IStateResult CheckDAD_SCUAdmitTime(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // This follows the same rule as the admit date: an empty SCU number or "99" disables
            // the field and blanks it. Otherwise the field is enabled and Optional.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11405", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else return new cStateResult("FK11405", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SCU Discharge Date...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Discharge Date.</returns>
        public override void DAD_SCUDischargeDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing: occurrence n reads scuNumbers[n - 1], and zero
            // walks every entry.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDischargeDate(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDischargeDate(f.OccurrenceNumber, f));
        }
        /// <summary>
        /// Checks the SCU Discharge Date. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Discharge Date.</returns>
        private IStateResult CheckDAD_SCUDischargeDate(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // This follows the same rule as the admit date and time, under key FK11406.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11406", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else  return new cStateResult("FK11406", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SCU Discharge Time...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Discharge Time.</returns>
        public override void DAD_SCUDischargeTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing: occurrence n reads scuNumbers[n - 1], and zero
            // walks every entry.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDischargeTime(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDischargeTime(f.OccurrenceNumber, f));
        }

        /// <summary>
        /// Checks the SCU Discharge Time.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Discharge Time.</returns>
        private IStateResult CheckDAD_SCUDischargeTime(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // This follows the same rule as the other SCU dates and times, under key FK11407.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11407", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else return new cStateResult("FK11407", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Days...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD Days.</returns>
        public override void DAD_SCUDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing: occurrence n reads scuNumbers[n - 1], and zero
            // walks every entry.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDays(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDays(f.OccurrenceNumber, f));
        }

        /// <summary>
        /// Checks the SCU Days.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Days.</returns>
        private IStateResult CheckDAD_SCUDays(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // Unlike the SCU dates and times, days use status None rather than Blank or Optional
            // in both branches. Only the enabled state follows the SCU number: an empty SCU number
            // or "99" makes the field not available.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11408", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else  return new cStateResult("FK11408", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Hours...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Hours.</returns>
        public override void DAD_SCUHours(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing: occurrence n reads scuNumbers[n - 1], and zero
            // walks every entry.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUHours(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUHours(f.OccurrenceNumber, f));
        }

        /// <summary>
        /// Checks the SCU Hours. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Hours.</returns>
        private IStateResult CheckDAD_SCUHours(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // Like days, hours keep status None in both branches, and only the enabled state
            // depends on an empty SCU number or "99".
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11409", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else return new cStateResult("FK11409", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// SCU Diagnosis Code...This field may be blank.
        /// </summary>
        /// <returns>Returns the State Result for DAD SCU Diagnosis Code.</returns>
        public override void DAD_SCUDiagCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // This uses the same 1-based indexing: occurrence n reads scuNumbers[n - 1], and zero
            // walks every entry.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDiagCode(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDiagCode(f.OccurrenceNumber, f));
        }

        /// <summary>
        /// Checks the SCU Diagnosis Code.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="scuNumber">The SCU number.</param>
        /// <returns>Returns the State Result for DAD SCU Diagnosis Code.</returns>
        private IStateResult CheckDAD_SCUDiagCode(int occurrenceNumber, IFieldEdit scuNumber)
        {
            // Like days and hours, the diagnosis code keeps status None. An empty SCU number or
            // "99" disables it.
            if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
                return new cStateResult("FK11410", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            else return new cStateResult("FK11410", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Referral Source...Do not submit for non MH.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y' AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Referral Source.</returns>
        public override IStateResult DAD_ReferralSource(string mentalHealthFlag, string provinceCode)
        {
            // All the flag-and-province rule for this field lives in CheckMentalHealthIndicator.
            // This method only supplies the field key.
            return CheckMentalHealthIndicator("FK11602", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Admit Method...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y' AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Admit Method.</returns>
        public override IStateResult DAD_AdmitMethod(string mentalHealthFlag, string provinceCode)
        {
            // This delegates to the shared mental-health check, with this field's key.
            return CheckMentalHealthIndicator("FK11603", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Legal Status Change...Do not submit for non mental health.
        /// mental_health_flag = '1'
        /// </summary>
        /// <returns>Returns the State Result for DAD Legal Status Change.</returns>
        public override IStateResult DAD_LegalStatusChange(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            // Only the flag and province code reach the shared check. The institution type and
            // patient services are accepted for the override signature, but they do not affect the
            // result.
            return CheckMentalHealthIndicator("FK11604", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Absent Without Leave Flag...Do not submit for non mental health.
        /// mental_health_flag = '1'
        /// </summary>
        /// <returns>Returns the State Result for DAD Absent Without Leave Flag.</returns>
        public override IStateResult DAD_AWOL(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // The discharge disposition is tested first. Any disposition other than "06" disables
            // the field whatever the flag says. With "06", flag "1" enables the field with Blank
            // status. A flag that is neither "0" nor "1", such as an empty one, enables it but
            // leaves the status as None. This field has a single occurrence, so it is always
            // reported as occurrence 1.
            if (dischargeDisposition.ValidateValue != "06" || mentalHealthFlag == "0")
                return new cStateResult("FK11605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (mentalHealthFlag == "1")
                return new cStateResult("FK11605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK11605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Suicide Attempt Flag...Do not submit for non mental health.
        /// mental_health_flag = '1'
        /// </summary>
        /// <returns>Returns the State Result for DAD Suicide Attempt Flag.</returns>
        public override IStateResult DAD_Suicide(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // This has the same shape as the AWOL rule, but it keys on disposition "07". Any other
            // disposition, or flag "0", disables the field. With "07", flag "1" gives Blank status
            // and any other flag gives None.
            if (dischargeDisposition.ValidateValue != "07" || mentalHealthFlag == "0")
                return new cStateResult("FK11606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (mentalHealthFlag == "1")
                return new cStateResult("FK11606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK11606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Previous Psychiatric Admit...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y' AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Previous Psychiatric Admit.</returns>
        public override IStateResult DAD_PreviousPsychiatricAdmit(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            // As with legal status change, the institution type and patient services are unused.
            // Only the flag and province code decide the result.
            return CheckMentalHealthIndicator("FK11607", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Referred To...Do not submit for non mental health.
        /// </summary>
        /// <returns>Returns the State Result for DAD Referred To.</returns>
        public override IStateResult DAD_ReferredTo(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
            // The field stays enabled only for dispositions "01" through "05" and "12". Any other
            // disposition, or flag "0", disables it. Within those dispositions, flag "1" sets
            // Blank status and any other flag value sets None. For example, disposition "04" with
            // flag "1" is enabled and Blank, while "06" with flag "1" is not available.
            if ((dischargeDisposition.ValidateValue != "01" && dischargeDisposition.ValidateValue != "02" && dischargeDisposition.ValidateValue != "03" && dischargeDisposition.ValidateValue != "04" && dischargeDisposition.ValidateValue != "05" && dischargeDisposition.ValidateValue != "12") || mentalHealthFlag == "0")
                return new cStateResult("FK11608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (mentalHealthFlag == "1")
                return new cStateResult("FK11608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK11608", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// ECT Treatment...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y' AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD ECT Treatment.</returns>
        public override IStateResult DAD_ECTTreatment(string mentalHealthFlag, string provinceCode)
        {
            // This delegates to the shared mental-health check, with this field's key.
            return CheckMentalHealthIndicator("FK11609", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Number ECT Treatment...
        /// set to 0 if no ECT treatments. Do not submit for non mental health.
        /// </summary>
        /// <returns>Returns the State Result for DAD Number ECT Treatments.</returns>
        public override IStateResult DAD_NumberECT(string mentalHealthFlag, IFieldEdit ectTreatment, string institutionType, IFieldEdit numECTTreatments)
        {
            // ECT treatment "1" disables the count, and so does flag "0". A non-empty ECT value
            // other than "1" together with flag "1" enables it with Blank status. An empty ECT
            // value, or a flag other than "0" or "1", falls to the last branch: the field is
            // enabled and its status is left as None. The institution type and the current count
            // are not read.
            if (ectTreatment.ValidateValue == "1" || mentalHealthFlag == "0")
                return new cStateResult("FK11610", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            else if (ectTreatment.ValidateValue.Length > 0 && ectTreatment.ValidateValue != "1" && mentalHealthFlag == "1")
                return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            else
                return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// Education...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y'
        ///      AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Education.</returns>
        public override IStateResult DAD_Education(string mentalHealthFlag, string provinceCode)
        {
            // This delegates to the shared mental-health check, with this field's key.
            return CheckMentalHealthIndicator("FK11611", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Employment Status...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y' AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Employment Status.</returns>
        public override IStateResult DAD_EmploymentStatus(string mentalHealthFlag, string provinceCode)
        {
            // This delegates to the shared mental-health check, with this field's key.
            return CheckMentalHealthIndicator("FK11612", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Financial Support...Do not submit for non mental health.
        /// mental_health_flag = '1' AND OPS_Appendix_1.applies_to = 'Y'
        ///    AND NACRS_Appendix_1.Applies_To = 'Y'
        /// </summary>
        /// <returns>Returns the State Result for DAD Financial Support.</returns>
        public override IStateResult DAD_FinancialSupport(string mentalHealthFlag, string provinceCode)
        {
            // This delegates to the shared mental-health check, with this field's key.
            return CheckMentalHealthIndicator("FK11613", mentalHealthFlag, provinceCode);
        }

        /// <summary>
        /// Project Data Field 1
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="instutionType">The institution type.</param>
        /// <param name="institutionNumber">The institution number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField1">The project DF1.</param>
        /// <returns>Returns the State Result for Project Data Field 1.</returns>
        public override void DAD_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s)
        {
            // The project number list and the data field list are parallel. Occurrence n reads
            // entry n - 1 from both. In the zero case, each project number's OccurrenceNumber
            // picks the matching data field. Every project number therefore needs an entry at that
            // position in projectDataField1s, or the indexer throws.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField1(occurrenceNumber, instutionType,
                                        institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField1(f.OccurrenceNumber, instutionType,
                                institutionNumber, f, projectDataField1s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 1. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="instutionType">The institution type.</param>
        /// <param name="institutionNumber">The institution number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField1">The project DF1.</param>
        /// <returns>Returns the State Result for Project Data Field 1.</returns>
        private IStateResult CheckDAD_ProjectDataField1(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField1)
        {
            // The shared project check gives the baseline state for this project number.
            // Everything after this can only relax that state, never tighten it.
            IStateResult result = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);
            // A Required result is returned unchanged, so none of the project-specific overrides
            // below can make a required field optional.
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // Because && binds tighter than ||, this reads as: "150", or ("100" with institution
            // number Left(1) equal to "5" and institution type "1"), or "019". For example,
            // project "100" at institution type "2" gets no override.
            if (projectNumber.ValidateValue == "150" || 
                (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" ||
                projectNumber.ValidateValue == "019"))
            {
                // This changes the result object that CheckProjectDataField returned. It does not
                // build a new result, so the key and occurrence stay as the shared check set them.
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 2
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField2">The project DF2.</param>
        /// <returns>Returns the State Result for Project Data Field 2.</returns>
        public override void DAD_ProjectDataField2(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s)
        {
            // This uses the same parallel-list rule as data field 1: occurrence n reads entry n -
            // 1 from both lists, and zero pairs each project number with the data field at its
            // OccurrenceNumber - 1.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField2(occurrenceNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField2(f.OccurrenceNumber, f, projectDataField2s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 2. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField2">The project DF2.</param>
        /// <returns>Returns the State Result for Project Data Field 2.</returns>
        private IStateResult CheckDAD_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
        {
            // Project "065" closes this field before the shared check runs, so neither the
            // Required guard nor the overrides apply to it.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK11705", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            // The baseline state comes from the shared project check. A Required result then
            // returns unchanged.
            IStateResult result = CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // Unlike data field 1, project "100" gets no override here. Only "150" and "019" make
            // the field Optional and enabled.
            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 3...This field may be blank.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField3">The project DF3.</param>
        /// <returns>Returns the State Result for Project Data Field 3.</returns>
        public override void DAD_ProjectDataField3(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s)
        {
            // This uses the same parallel-list indexing as data field 2.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField3(occurrenceNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField3(f.OccurrenceNumber, f, projectDataField3s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 3. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField3">The project DF3.</param>
        /// <returns>Returns the State Result for Project Data Field 3.</returns>
        private IStateResult CheckDAD_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
        {
            // Project "065" closes this field outright, before the shared check runs.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK11706", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult result = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // Only projects "150" and "019" relax a non-Required baseline to Optional and enabled.
            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 4...This field may be blank.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField4">The project DF4.</param>
        /// <returns>Returns the State Result for Project Data Field 4.</returns>
        public override void DAD_ProjectDataField4(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s)
        {
            // This uses the same parallel-list indexing as data field 2.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField4(occurrenceNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField4(f.OccurrenceNumber, f, projectDataField4s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 4. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField4">The project DF4.</param>
        /// <returns>Returns the State Result for Project Data Field 4.</returns>
        private IStateResult CheckDAD_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4)
        {
            // Project "065" closes this field outright, before the shared check runs.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK11707", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult result = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // Only projects "150" and "019" relax a non-Required baseline to Optional and enabled.
            if (projectNumber.ValidateValue == "150" || projectNumber.ValidateValue == "019")
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 5...This field may be blank.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField5">The project DF5.</param>
        /// <returns>Returns the State Result for Project Data Field 5.</returns>
        public override void DAD_ProjectDataField5(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s)
        {
            // This uses the same parallel-list indexing as data field 2.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField5(occurrenceNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField5(f.OccurrenceNumber, f, projectDataField5s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 5.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField5">The project DF5.</param>
        /// <returns>Returns the State Result for Project Data Field 5.</returns>
        private IStateResult CheckDAD_ProjectDataField5(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField5)
        {
            // Project "065" closes this field outright, before the shared check runs.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK11708", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult result = CheckProjectDataField(projectDataField5, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // From field 5 on, project "019" no longer gets the override. Only "150" relaxes the
            // field here.
            if (projectNumber.ValidateValue == "150")
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 6...This field may be blank.
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField6">The project DF6.</param>
        /// <returns>Returns the State Result for Project Data Field 6.</returns>
        public override void DAD_ProjectDataField6(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s)
        {
            // This uses the same parallel-list indexing as data field 2.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField6(occurrenceNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField6s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField6(f.OccurrenceNumber, f, projectDataField6s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 6. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField6">The project DF6.</param>
        /// <returns>Returns the State Result for Project Data Field 6.</returns>
        private IStateResult CheckDAD_ProjectDataField6(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField6)
        {
            // Project "065" closes this field outright, before the shared check runs.
            if (projectNumber.ValidateValue == "065")
                return new cStateResult("FK11709", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false);
            IStateResult result = CheckProjectDataField(projectDataField6, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // As with field 5, only project "150" relaxes a non-Required baseline.
            if (projectNumber.ValidateValue == "150")
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        /// <summary>
        /// Project Data Field 7
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="instutionType">The institution type.</param>
        /// <param name="institutionNumber">The institution number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField7">The project DF7.</param>
        /// <param name="projectDataField1">The project DF1.</param>
        /// <returns>Returns the State Result for Project Data Field 7.</returns>
        public override void DAD_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s)
        {
            // Three parallel lists are indexed by the same occurrence: project numbers, data field
            // 7 and data field 1. In the zero case, both data field lists need an entry at each
            // project number's OccurrenceNumber - 1.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField7(occurrenceNumber, instutionType, institutionNumber,
                                        projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField7(f.OccurrenceNumber, instutionType, institutionNumber,
                                                f, projectDataField7s[f.OccurrenceNumber - 1], projectDataField1s[f.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Checks Project Data Field 7. 
        /// </summary>
        /// <param name="occurrenceNumber">The occurrence number.</param>
        /// <param name="instutionType">The institution type.</param>
        /// <param name="institutionNumber">The institution number.</param>
        /// <param name="projectNumber">The project number.</param>
        /// <param name="projectDataField7">The project DF7.</param>
        /// <param name="projectDataField1">The project DF1.</param>
        /// <returns>Returns the State Result for Project Data Field 7.</returns>
        private IStateResult CheckDAD_ProjectDataField7(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField1)
        {
            // Unlike fields 2 to 6, project "065" gets no early exit here. It goes through the
            // shared check like any other project.
            IStateResult result = CheckProjectDataField(projectDataField7, occurrenceNumber, projectNumber.SystemValueAsInt);
            if (result.FieldStatus == eFieldStatus.SystemRequire)
                return result;
            // Project "100" is relaxed only when all of these hold: the institution number's
            // Left(1) is "5", the institution type is "1", and data field 1 of the same occurrence
            // is "N". The ToUpper call makes "n" count as well. For example, "100" at such an
            // institution with data field 1 set to "Y" keeps the baseline state.
            if (projectNumber.ValidateValue == "150" || (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && projectDataField1.ValidateValue.ToUpper() == "N"))
            {
                result.FieldStatus = eFieldStatus.None;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }
        #endregion Canadian Institute for Health Information 2013
        #endregion State Functions
    }
}
