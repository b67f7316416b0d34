/*
 * Applies Ontario-specific edits to an ambulatory care record and supplies empty overrides for
 * many other provincial and general edits. Each active edit reads the ValidateValue of the fields
 * it is given. It then does exactly one of two things per check: it creates a message under its
 * edit code, citing the fields involved, or it records that code as not applicable. The repeating
 * project-number edits are split in two. A public method picks which occurrences to test, and a
 * private Check method tests one occurrence and returns true when it raised the error. The empty
 * overrides record nothing in messages, neither an error nor a not-applicable key.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Collections.Generic;
    using ClassInterfaces;
    using Common;

    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// There must be a Physician Initial Assessment Date that occurs before the Non-Physician Initial Assessment Date.
        /// </summary>
        public override void ON_NonPhysicianInitialAssessmentDate_13307(IMessages messages,
            string ambulatoryModuleLevel,
            string ambulatoryCareGroup,
            IFieldEdit dateNonPhysicianInitialAssessment,
            IFieldEdit timeNonPhysicianInitialAssessment,
            IFieldEdit datePhysicianInitialAssessment,
            IFieldEdit timePhysicianInitialAssessment,
            IFieldEdit mainProviderType,
            IFieldEdit mainProviderService,
            IFieldEdit reportingProvince
          )
        {
            // The edit only considers module levels other than DS and CL, and only when both
            // assessment dates pass IsDate. If either date is missing or malformed, control falls
            // through to the not-applicable key below.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && cCommonMethods.IsDate(dateNonPhysicianInitialAssessment.ValidateValue) &&
                cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue))
            {
                // The error is only possible when at least one of the two times fails IsTime. When
                // both times are valid, this edit records itself as not applicable.
                if (!cCommonMethods.IsTime(timeNonPhysicianInitialAssessment.ValidateValue) ||
                    !cCommonMethods.IsTime(timePhysicianInitialAssessment.ValidateValue))
                {
                    // The province is upper-cased here, so "on" also matches; the other edits in
                    // this file compare "ON" exactly. Provider type must be "M" and the parsed
                    // service must lie in 0..130 inclusive, so 130 qualifies and 131 does not. The
                    // fault fires only when DateDiffCompare of the non-physician date against the
                    // physician date returns a negative value.
                    if (reportingProvince.ValidateValue.ToUpper() == "ON" &&
                        mainProviderType.ValidateValue == "M" &&
                        cCommonMethods.ParseLong(mainProviderService.ValidateValue) >= 0 &&
                        cCommonMethods.ParseLong(mainProviderService.ValidateValue) <= 130 &&
                        cCommonMethods.DateDiffCompare(dateNonPhysicianInitialAssessment.ValidateValue, datePhysicianInitialAssessment.ValidateValue) < 0)
                    {
                        // Every field involved is cited so each one can be flagged. The return
                        // skips the not-applicable key, so a single call records the error or the
                        // key, never both.
                        messages.Create("ON13307", dateNonPhysicianInitialAssessment, timeNonPhysicianInitialAssessment, datePhysicianInitialAssessment, timePhysicianInitialAssessment, mainProviderType, mainProviderService, reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON13307");
        }

        /// <summary>
        /// For ON records outside ED1/ED2 with care group ED or DS, at least one project number
        /// must equal "100". Otherwise ON145a08 is raised once for the whole list. Records that
        /// fail the outer conditions get the not-applicable key.
        /// </summary>
        public override void ON_ProjectNumber_145a08(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, List<IFieldEdit> projectNumbers, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && reportingProvince.ValidateValue == "ON")
            {
                if (ambulatoryCareGroup == "ED" || ambulatoryCareGroup == "DS")
                {
                    // Linear search that stops at the first "100". Duplicates of "100" make no
                    // difference, and the comparison is exact, so a value such as " 100" does not
                    // count.
                    bool found = false;
                    foreach (IFieldEdit projectNumber in projectNumbers)
                    {
                        if (projectNumber.ValidateValue == "100")
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        // The message is anchored to the first project number, so the list must
                        // hold at least one entry whenever this branch is reached.
                        messages.Create("ON145a08", projectNumbers[0], reportingProvince);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON145a08");
        }

        /// <summary>
        /// Dispatches edit ON146a08 by occurrence number. A positive value tests just that one
        /// occurrence, and zero tests every occurrence in turn. A negative value matches neither
        /// branch and records nothing.
        /// </summary>
        public override void ON_ProjectDataField1_146a08(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s, IFieldEdit reportingProvince)
        {
          if (occurrenceNumber > 0)
          {
            // Occurrence numbers are 1-based, so occurrence 3 reads index 2 of both lists. The two
            // lists must therefore be aligned and long enough.
            this.CheckON_ProjectDataField1_146a08(messages, ambulatoryModuleLevel, ambulatoryCareGroup, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1], reportingProvince);
          }
          else if (occurrenceNumber == 0)
          {
            // Each project number's own OccurrenceNumber selects its data field. The loop stops at
            // the first occurrence that raises the error. Every occurrence tested before it adds
            // the not-applicable key, so that key can be added several times, even in a call that
            // ends with an error.
            foreach (IFieldEdit projectNumber in projectNumbers)
            {
              if (this.CheckON_ProjectDataField1_146a08(messages, ambulatoryModuleLevel, ambulatoryCareGroup, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1], reportingProvince))
              {
                break;
              }
            }
          }
        }

        /// <summary>
        /// Tests one occurrence. The error fires when project number is "100" and data field 1 is
        /// empty (length 0). Any other value in field 1 passes this edit.
        /// </summary>
        private bool CheckON_ProjectDataField1_146a08(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit projectNumber, IFieldEdit projectDataField1, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && reportingProvince.ValidateValue == "ON")
            {
                if (ambulatoryCareGroup == "ED" || ambulatoryCareGroup == "DS")
                {
                    if (projectNumber.ValidateValue == "100" && projectDataField1.ValidateValue.Length == 0)
                    {
                        messages.Create("ON146a08", projectNumber, projectDataField1, reportingProvince);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON146a08");
            return false;
        }

        /// <summary>
        /// Same dispatch pattern as ON146a08, but it drives the Y/N content check for data field 1.
        /// </summary>
        public override void ON_ProjectDataField1_146a09(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s, IFieldEdit reportingProvince)
        {
          if (occurrenceNumber > 0)
          {
            this.CheckON_ProjectDataField1_146a09(messages, ambulatoryModuleLevel, ambulatoryCareGroup, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1], reportingProvince);
          }
          else if (occurrenceNumber == 0)
          {
            foreach (IFieldEdit projectNumber in projectNumbers)
            {
              if (this.CheckON_ProjectDataField1_146a09(messages, ambulatoryModuleLevel, ambulatoryCareGroup, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1], reportingProvince))
              {
                break;
              }
            }
          }
        }

        /// <summary>
        /// The Length &gt; 0 guard makes an empty data field 1 not applicable here, since ON146a08
        /// reports that case. A non-empty value must be exactly "Y" or "N", so "y" or "YES" raises
        /// ON146a09 when project number is "100" and care group is ED or DS.
        /// </summary>
        private bool CheckON_ProjectDataField1_146a09(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit projectNumber, IFieldEdit projectDataField1, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                projectDataField1.ValidateValue.Length > 0 &&
                reportingProvince.ValidateValue == "ON")
            {
                if ((ambulatoryCareGroup == "ED" || ambulatoryCareGroup == "DS") &&
                    projectNumber.ValidateValue == "100" &&
                    projectDataField1.ValidateValue != "Y" &&
                    projectDataField1.ValidateValue != "N")
                {
                    messages.Create("ON146a09", projectNumber, projectDataField1, reportingProvince);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("ON146a09");
            return false;
        }

        /// <summary>
        /// Dispatches ON152a06 over three parallel lists, all indexed by the same 1-based
        /// occurrence.
        /// </summary>
        public override void ON_ProjectDataField7_152a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s, List<IFieldEdit> projectDataField7s, IFieldEdit reportingProvince)
        {
          if (occurrenceNumber > 0)
          {
            this.CheckON_ProjectDataField7_152a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], reportingProvince);
          }
          else if (occurrenceNumber == 0)
          {
            // Stops at the first occurrence that raises ON152a06; earlier occurrences each add the
            // not-applicable key.
            foreach (IFieldEdit projectNumber in projectNumbers)
            {
              if (this.CheckON_ProjectDataField7_152a06(messages, ambulatoryModuleLevel, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1], projectDataField7s[projectNumber.OccurrenceNumber - 1], reportingProvince))
              {
                break;
              }
            }
          }
        }

        /// <summary>
        /// Data field 7 becomes mandatory Y/N once project "100" has data field 1 set to "N". There
        /// is no care-group test and no emptiness guard, so an empty field 7 is an error. For
        /// example, field1 "N" with field7 "" raises the error, while field1 "Y" makes the edit not
        /// applicable whatever field 7 holds.
        /// </summary>
        private bool CheckON_ProjectDataField7_152a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectDataField1, IFieldEdit projectDataField7, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                reportingProvince.ValidateValue == "ON" &&
                projectNumber.ValidateValue == "100" &&
                projectDataField1.ValidateValue == "N" &&
                projectDataField7.ValidateValue != "Y" &&
                projectDataField7.ValidateValue != "N")
            {
                messages.Create("ON152a06", projectNumber, projectDataField1, projectDataField7, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON152a06");
            return false;
        }

        /// <summary>
        /// Same occurrence dispatch, applied to data fields 7 and 8 of each project occurrence.
        /// </summary>
        public override void ON_ProjectDataField8_153a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField8s, IFieldEdit reportingProvince)
        {
          if (occurrenceNumber > 0)
          {
            this.CheckON_ProjectDataField8_153a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectDataField7s[occurrenceNumber - 1], projectDataField8s[occurrenceNumber - 1], reportingProvince);
          }
          else if (occurrenceNumber == 0)
          {
            foreach (IFieldEdit projectNumber in projectNumbers)
            {
              if (this.CheckON_ProjectDataField8_153a06(messages, ambulatoryModuleLevel, projectNumber, projectDataField7s[projectNumber.OccurrenceNumber - 1], projectDataField8s[projectNumber.OccurrenceNumber - 1], reportingProvince))
              {
                break;
              }
            }
          }
        }

        /// <summary>
        /// Continues the chain from ON152a06. When field 7 is "Y" on project "100", field 8 must be
        /// exactly "Y" or "N", and an empty field 8 is reported. A field 7 of "N" or anything else
        /// leaves field 8 unchecked.
        /// </summary>
        private bool CheckON_ProjectDataField8_153a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectDataField7, IFieldEdit projectDataField8, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                reportingProvince.ValidateValue == "ON" &&
                projectNumber.ValidateValue == "100" &&
                projectDataField7.ValidateValue == "Y" &&
                projectDataField8.ValidateValue != "Y" &&
                projectDataField8.ValidateValue != "N")
            {
                messages.Create("ON153a06", projectNumber, projectDataField7, projectDataField8, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON153a06");
            return false;
        }

        /// <summary>
        /// Same occurrence dispatch, pairing data field 1 with data field 9.
        /// </summary>
        public override void ON_ProjectDataField9_154a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s, List<IFieldEdit> projectDataField9s, IFieldEdit reportingProvince)
        {
          if (occurrenceNumber > 0)
          {
            this.CheckON_ProjectDataField9_154a06(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1], projectDataField9s[occurrenceNumber - 1], reportingProvince);
          }
          else if (occurrenceNumber == 0)
          {
            foreach (IFieldEdit projectNumber in projectNumbers)
            {
              if (this.CheckON_ProjectDataField9_154a06(messages, ambulatoryModuleLevel, projectNumber, projectDataField1s[projectNumber.OccurrenceNumber - 1], projectDataField9s[projectNumber.OccurrenceNumber - 1], reportingProvince))
              {
                break;
              }
            }
          }
        }

        /// <summary>
        /// Unlike fields 7 and 8, field 9 is optional: an empty value is not applicable. A value is
        /// only checked when project is "100" and field 1 is "N", and it must then be exactly "Y"
        /// or "N".
        /// </summary>
        private bool CheckON_ProjectDataField9_154a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectDataField1, IFieldEdit projectDataField9, IFieldEdit reportingProvince)
        {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
                projectDataField9.ValidateValue.Length > 0 &&
                reportingProvince.ValidateValue == "ON" &&
                projectNumber.ValidateValue == "100" &&
                projectDataField1.ValidateValue == "N" &&
                projectDataField9.ValidateValue != "Y" &&
                projectDataField9.ValidateValue != "N")
            {
                messages.Create("ON154a06", projectNumber, projectDataField1, projectDataField9, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON154a06");
            return false;
        }

        /// <summary>
        /// Empty body. For this edit, a call adds nothing to messages, so no error and no
        /// not-applicable key appear for ON136a04.
        /// </summary>
        public override void ON_PresentingComplaint_136a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit presentingComplaint1, IFieldEdit reportingProvince)
        {
        }

        /// <summary>
        /// The health care number overrides from here on take the number, the issuing province and
        /// the reporting province but read none of them, so each call leaves messages unchanged.
        /// </summary>
        public override void NL_HealthCareNumber_0208(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void PE_HealthCareNumber_0210(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void NS_HealthCareNumber_0212(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        /// <summary>
        /// Although this override receives an occurrence number and a list of problem codes, it
        /// inspects neither.
        /// </summary>
        public override void NS_ProblemCode_4512(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit reportingProvince)
        {
        }

        public override void NB_HealthCareNumber_0214(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit responsibilityForPayment, IFieldEdit reportingProvince)
        {
        }

        public override void QC_HealthCareNumber_0215(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        /// <summary>
        /// Receives eight parallel project data field lists plus project numbers, but the body is
        /// empty, so no ON159a03 outcome is recorded.
        /// </summary>
        public override void ON_ProjectDataField14_159a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit reportingProvince, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s)
        {
        }

        public override void MB_HealthCareNumber_0220(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void SK_HealthCareNumber_0221(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void AB_HealthCareNumber_0223(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void AB_InstitutionFrom_3207(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionFrom, IFieldEdit reportingFacilityAmbulatoryCareNumber, IFieldEdit reportingProvince)
        {
        }

        public override void AB_InstitutionTo_3309(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit reportingFacilityAmbulatoryCareNumber, IFieldEdit reportingProvince)
        {
        }

        /// <summary>
        /// Both Alberta provider-type overrides here and the institution overrides above record
        /// nothing for their edits.
        /// </summary>
        public override void AB_ProviderType_40a08(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mainProviderType, IFieldEdit visitDisposition, IFieldEdit reportingProvince)
        {
        }

        public override void AB_ProviderType_40a09(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> providerServices, IFieldEdit reportingProvince)
        {
        }

        public override void BC_HealthCareNumber_0224(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void BC_ClinicalDecisionUnitFlag_12203(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit edVisitIndicator, IFieldEdit reportingProvince)
        {
        }

        public override void NT_HealthCareNumber_0225(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void NT_ResidenceCode_0610(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince)
        {
        }

        public override void YT_HealthCareNumber_0227(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void NU_HealthCareNumber_0230(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince)
        {
        }

        public override void NU_ResidenceCode_0611(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince)
        {
        }

        /// <summary>
        /// The disposition and left-ED date overrides take date and time pairs but compare none of
        /// them, so no outcome for these codes is recorded.
        /// </summary>
        public override void DispositionDate_11410(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
        }

        public override void DispositionDate_11411(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
        }

        public override void DatePatientLeftED_11619(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
        {
        }

        public override void DatePatientLeftED_11620(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
        {
        }

        /// <summary>
        /// Empty. Visit disposition and the diagnosis list go unread.
        /// </summary>
        public override void VisitDisposition_3505(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition, List<IFieldEdit> diagnosisCodes)
        {
        }

        // Had to deprecate this edit.
        public override void InstitutionTo_3911(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit institutionTo)
        {
        }

        /// <summary>
        /// Empty like its neighbour above. Neither institution-to nor visit disposition is read,
        /// and nothing is recorded.
        /// </summary>
        public override void InstitutionTo_3912(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit visitDisposition)
        {
        }

        public override void ProviderService_41a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProviderService, IFieldEdit visitDisposition, IFieldEdit providerType)
        {
        }

        /// <summary>
        /// The remaining problem-code, intervention and cluster overrides are all empty bodies that
        /// ignore their occurrence numbers and field lists.
        /// </summary>
        public override void MainProblemCode_4414(string ambulatoryModuleLevel, IMessages messages, IFieldEdit mainProblemCode, IFieldEdit visitDisposition)
        {
        }

        public override void ProblemCode_4452(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes, List<IFieldEdit> interventionCodes)
        {
        }

        public override void ProblemCode_4453(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition)
        {
        }

        public override void MainProblem_4454(IMessages messages, int occurrenceNumber, IFieldEdit problemCode, IFieldEdit problemPrefix)
        {
        }

        public override void MainProblem_4455(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, IFieldEdit mainProblemCode, IFieldEdit mainProblemPrefix, List<IFieldEdit> problemCodes)
        {
        }

        /// <summary>
        /// Empty. The problem code and prefix lists are passed in but never examined.
        /// </summary>
        public override void ProblemCode_45a50_45i50(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
        }

        public override void ProblemCode_45a51_45i51(IMessages messages, int occurrenceNumber, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
        }

        public override void ProblemCode_45a52_45i52(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
        }

        public override void InterventionCode_4617(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
        }

        public override void InterventionCode_4618(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> problemCodes, List<IFieldEdit> problemPrefixes)
        {
        }

        public override void InterventionCode_4619(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> problemCodes)
        {
        }

        public override void InterventionAttributeLocation_4908(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeLocations, List<IFieldEdit> interventionCodes)
        {
        }

        public override void InterventionAttributeStatus_4809(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses)
        {
        }

        public override void ProblemCode_45a47(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
        }

        /// <summary>
        /// Empty. Problem codes and problem clusters arrive as lists, but no message or
        /// not-applicable key is recorded for this edit.
        /// </summary>
        public override void ProblemCode_12708(IMessages messages, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemClusters)
        {
        }

        public override void ProblemCluster_127a12(IMessages messages, string ambulatoryModuleLevel, List<IFieldEdit> problemCodes, List<IFieldEdit> problemClusters)
        {
        }
    }
}
