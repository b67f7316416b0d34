/*
 * Evaluates warning rules on date, time and ambulance fields, and rules that apply only when the
 * reporting province is "ON", against the ValidateValue of each IFieldEdit passed in. Every public
 * method tests one rule and reports through the shared IMessages. A method either creates a
 * message that names the rule and the fields involved and then returns, or records the rule's key
 * as not applicable. The methods that take lists check either one occurrence or every occurrence,
 * through a private Check helper that returns whether it raised a message. Most rules first skip
 * certain ambulatoryModuleLevel values before testing any field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase {
        /// <summary>
        /// All four date and time values must parse before any difference is taken, so a missing or
        /// malformed part silently makes the rule not applicable. The dates and times are joined
        /// with a space into one timestamp string per event. No Math.Abs is applied, so only a
        /// DateDiffHours result above 72 in the direction returned for disposition-then-left raises
        /// W11602; an equally large gap of the opposite sign does not.
        /// </summary>
        public override void DatePatientLeftED_W11602(IMessages messages, string ambulatoryModuleLevel, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit dispositionDate, IFieldEdit dispositionTime) {
            if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) && cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsTime(timePatientLeftED.ValidateValue) && cCommonMethods.DateDiffHours(dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue, datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue) > (double)72) {
                messages.Create("W11602", datePatientLeftED, timePatientLeftED, dispositionDate, dispositionTime);
                return;
            }
            messages.AddNotApplicableMessageKey("W11602");
        }

        /// <summary>
        /// The rule fires only when all of these hold: province is exactly "ON",
        /// admit-via-ambulance is "A", "G" or "C", the ED visit indicator is "1", and the arrival
        /// date is empty. No module level is excluded here. The emptiness test is Length == 0, so a
        /// value made only of spaces counts as present.
        /// </summary>
        public override void AmbulanceArrivalDate_W11801(IMessages messages, string ambulatoryModuleLevel, IFieldEdit AmbulanceArrivalDate, IFieldEdit reportingProvince, IFieldEdit admitViaAmbulance, IFieldEdit EDVisitIndicator) {
            if (reportingProvince.ValidateValue == "ON" && (admitViaAmbulance.ValidateValue == "A" || admitViaAmbulance.ValidateValue == "G" || admitViaAmbulance.ValidateValue == "C") && (EDVisitIndicator.ValidateValue == "1" && AmbulanceArrivalDate.ValidateValue.Length == 0)) {
                messages.Create("W11801", AmbulanceArrivalDate, admitViaAmbulance, reportingProvince, EDVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("W11801");
        }

        /// <summary>
        /// This rule is the same test as W11801, applied to the arrival time field instead of the
        /// arrival date. The province comparison is case-sensitive, so "on" does not trigger it.
        /// </summary>
        public override void AmbulanceArrivalTime_W11901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit AmbulanceArrivalTime, IFieldEdit reportingProvince, IFieldEdit admitViaAmbulance, IFieldEdit EDVisitIndicator) {
            if (reportingProvince.ValidateValue == "ON" && (admitViaAmbulance.ValidateValue == "A" || admitViaAmbulance.ValidateValue == "G" || admitViaAmbulance.ValidateValue == "C") && (EDVisitIndicator.ValidateValue == "1" && AmbulanceArrivalTime.ValidateValue.Length == 0)) {
                messages.Create("W11901", AmbulanceArrivalTime, admitViaAmbulance, reportingProvince, EDVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("W11901");
        }

        /// <summary>
        /// Levels "DS", "CL" and "CLT" are excluded first. The rule then needs all four date and
        /// time values to be valid, and raises W12001 only when DateDiffCompare of the
        /// transfer-of-care timestamp against the initial assessment timestamp is negative. W12003
        /// covers the case where either time is missing.
        /// </summary>
        public override void AmbulanceTransferCareDate_W12001(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate, IFieldEdit ambulanceTransferCareTime, IFieldEdit physicalInitialAssessmentDate, IFieldEdit physicalInitialAssessmentTime) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (cCommonMethods.IsDate(ambulanceTransferCareDate.ValidateValue) && cCommonMethods.IsTime(ambulanceTransferCareTime.ValidateValue) && cCommonMethods.IsDate(physicalInitialAssessmentDate.ValidateValue)) && (cCommonMethods.IsTime(physicalInitialAssessmentTime.ValidateValue) && cCommonMethods.DateDiffCompare(ambulanceTransferCareDate.ValidateValue + " " + ambulanceTransferCareTime.ValidateValue, physicalInitialAssessmentDate.ValidateValue + " " + physicalInitialAssessmentTime.ValidateValue) < 0)) {
                messages.Create("W12001", ambulanceTransferCareDate, ambulanceTransferCareTime, physicalInitialAssessmentDate, physicalInitialAssessmentTime);
                return;
            }
            messages.AddNotApplicableMessageKey("W12001");
        }

        /// <summary>
        /// This rule uses the same preconditions as W12001, but it is symmetric. Math.Abs makes the
        /// order of the two timestamps irrelevant, so a gap of more than 24 hours on either side
        /// raises W12002. For example, a difference of -25 becomes 25 and fires, while exactly 24
        /// does not, because the test is strictly greater than.
        /// </summary>
        public override void AmbulanceTransferCareDate_W12002(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate, IFieldEdit ambulanceTransferCareTime, IFieldEdit physicalInitialAssessmentDate, IFieldEdit physicalInitialAssessmentTime) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (cCommonMethods.IsDate(ambulanceTransferCareDate.ValidateValue) && cCommonMethods.IsTime(ambulanceTransferCareTime.ValidateValue) && cCommonMethods.IsDate(physicalInitialAssessmentDate.ValidateValue)) && (cCommonMethods.IsTime(physicalInitialAssessmentTime.ValidateValue) && Math.Abs(cCommonMethods.DateDiffHours(ambulanceTransferCareDate.ValidateValue + " " + ambulanceTransferCareTime.ValidateValue, physicalInitialAssessmentDate.ValidateValue + " " + physicalInitialAssessmentTime.ValidateValue)) > (double)24)) {
                messages.Create("W12002", ambulanceTransferCareDate, ambulanceTransferCareTime, physicalInitialAssessmentDate, physicalInitialAssessmentTime);
                return;
            }
            messages.AddNotApplicableMessageKey("W12002");
        }

        /// <summary>
        /// This is the date-only counterpart of W12001. Both dates must be valid, and at least one
        /// of the two times must be invalid or missing, so this rule and W12001 can never both fire
        /// on the same record. Only the date strings are compared, with no time appended.
        /// </summary>
        public override void AmbulanceTransferCareDate_W12003(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate, IFieldEdit ambulanceTransferCareTime, IFieldEdit physicalInitialAssessmentDate, IFieldEdit physicalInitialAssessmentTime) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (cCommonMethods.IsDate(ambulanceTransferCareDate.ValidateValue) && cCommonMethods.IsDate(physicalInitialAssessmentDate.ValidateValue) && (!cCommonMethods.IsTime(ambulanceTransferCareTime.ValidateValue) || !cCommonMethods.IsTime(physicalInitialAssessmentTime.ValidateValue)) && cCommonMethods.DateDiffCompare(ambulanceTransferCareDate.ValidateValue, physicalInitialAssessmentDate.ValidateValue) < 0)) {
                messages.Create("W12003", ambulanceTransferCareDate, ambulanceTransferCareTime, physicalInitialAssessmentDate, physicalInitialAssessmentTime);
                return;
            }
            messages.AddNotApplicableMessageKey("W12003");
        }

        /// <summary>
        /// This is the date-only counterpart of W12002, used when either time is unusable. The
        /// absolute day difference must exceed 1. For example, dates two days apart give 2 and
        /// fire, while consecutive days give 1 and do not.
        /// </summary>
        public override void AmbulanceTransferCareDate_W12004(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareDate, IFieldEdit ambulanceTransferCareTime, IFieldEdit physicalInitialAssessmentDate, IFieldEdit physicalInitialAssessmentTime) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (cCommonMethods.IsDate(ambulanceTransferCareDate.ValidateValue) && cCommonMethods.IsDate(physicalInitialAssessmentDate.ValidateValue) && (!cCommonMethods.IsTime(ambulanceTransferCareTime.ValidateValue) || !cCommonMethods.IsTime(physicalInitialAssessmentTime.ValidateValue)) && Math.Abs(cCommonMethods.DateDiffDays(ambulanceTransferCareDate.ValidateValue, physicalInitialAssessmentDate.ValidateValue)) > (double)1)) {
                messages.Create("W12004", ambulanceTransferCareDate, ambulanceTransferCareTime, physicalInitialAssessmentDate, physicalInitialAssessmentTime);
                return;
            }
            messages.AddNotApplicableMessageKey("W12004");
        }

        /// <summary>
        /// This rule applies the same ambulance, province, ED indicator and empty-field test as
        /// W11801, here to the transfer-of-care date. Unlike W11801, it also excludes levels "DS",
        /// "CL" and "CLT".
        /// </summary>
        public override void AmbulanceTransferCareDate_W12005(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCarDate, IFieldEdit reportingProvince, IFieldEdit admitViaAmbulance, IFieldEdit edVisitIndicator) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (reportingProvince.ValidateValue == "ON" && (admitViaAmbulance.ValidateValue == "A" || admitViaAmbulance.ValidateValue == "G" || admitViaAmbulance.ValidateValue == "C") && (edVisitIndicator.ValidateValue == "1" && ambulanceTransferCarDate.ValidateValue.Length == 0))) {
                messages.Create("W12005", ambulanceTransferCarDate, admitViaAmbulance, reportingProvince, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("W12005");
        }

        /// <summary>
        /// This rule mirrors W12005 for the transfer-of-care time field. It uses the same level
        /// exclusions and the same admit codes "A", "G" and "C".
        /// </summary>
        public override void AmbulanceTransferCareTime_W12101(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulanceTransferCareTime, IFieldEdit reportingProvience, IFieldEdit admitViaAmbulance, IFieldEdit edVisitIndicator) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" && (reportingProvience.ValidateValue == "ON" && (admitViaAmbulance.ValidateValue == "A" || admitViaAmbulance.ValidateValue == "G" || admitViaAmbulance.ValidateValue == "C") && (edVisitIndicator.ValidateValue == "1" && ambulanceTransferCareTime.ValidateValue.Length == 0))) {
                messages.Create("W12101", ambulanceTransferCareTime, admitViaAmbulance, reportingProvience, edVisitIndicator);
                return;
            }
            messages.AddNotApplicableMessageKey("W12101");
        }

        /// <summary>
        /// Both province values are upper-cased before comparison, so "on" and "ON" both qualify. A
        /// health card number of exactly "0" is skipped before the provincial validator runs. The
        /// rule fires only when cHealthCareNumberProvincialValidations.Execute returns false for
        /// the number and issuing province. The message is created with the shared "HCN_Invalid"
        /// key together with the rule key "ON0217".
        /// </summary>
        public override void ON_HealthCareNumber_0217(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince) {
            if (reportingProvince.ValidateValue.ToUpper() == "ON" && provinceIssuingHCN.ValidateValue.ToUpper() == "ON" && healthCareNumber.ValidateValue != "0" && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)) {
                messages.Create("HCN_Invalid", "ON0217", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON0217");
        }

        /// <summary>
        /// The number must have more than one non-blank character. The untrimmed number is then
        /// joined to the trimmed version code and tested as one string by IsAlphaNumber. For
        /// example, number "1234567890" with version " AB " is tested as "1234567890AB". Both
        /// fields are reported in the message, so a bad version code alone can trigger it.
        /// </summary>
        public override void ON_HealthCareNumber_0218(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit healthCareVersion, IFieldEdit reportingProvince) {
            if (reportingProvince.ValidateValue.ToUpper() == "ON" && provinceIssuingHCN.ValidateValue.ToUpper() == "ON" && healthCareNumber.ValidateValue.Trim().Length > 1 && !cCommonMethods.IsAlphaNumber(healthCareNumber.ValidateValue + healthCareVersion.ValidateValue.Trim())) {
                messages.Create("HCN_Invalid", "ON0218", "", 0, healthCareNumber, healthCareVersion, provinceIssuingHCN, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON0218");
        }

        /// <summary>
        /// This rule is an exact, untrimmed string match against that single value. Surrounding
        /// spaces or a different length will not match, and the rule then records ON0219 as not
        /// applicable.
        /// </summary>
        public override void ON_HealthCareNumber_0219(IMessages messages, string ambulatoryModuleLevel, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit reportingProvince) {
            if (reportingProvince.ValidateValue.ToUpper() == "ON" && provinceIssuingHCN.ValidateValue.ToUpper() == "ON" && healthCareNumber.ValidateValue == "9999999999") {
                messages.Create("HCN_Invalid", "ON0219", "", 0, healthCareNumber, provinceIssuingHCN, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON0219");
        }

        /// <summary>
        /// Only level "CLT" is excluded. The province test is case-sensitive, and an empty
        /// residence code raises the message.
        /// </summary>
        public override void ON_ResidenceCode_0605(IMessages messages, string ambulatoryModuleLevel, IFieldEdit residenceCode, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel != "CLT" && reportingProvince.ValidateValue == "ON" && residenceCode.ValidateValue.Length == 0) {
                messages.Create("ON0605", residenceCode, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON0605");
        }

        /// <summary>
        /// Levels "CLT", "ED1" and "ED2" are excluded. Among the rest, an Ontario record with an
        /// empty registration number raises ON1104. Here the province is upper-cased before
        /// comparison.
        /// </summary>
        public override void ON_AmbulatoryRegistrationNumber_1104(IMessages messages, string ambulatoryModuleLevel, IFieldEdit ambulatoryRegistrationNumber, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel != "CLT" && ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && (reportingProvince.ValidateValue.ToUpper() == "ON" && ambulatoryRegistrationNumber.ValidateValue.Length == 0)) {
                messages.Create("ON1104", ambulatoryRegistrationNumber, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON1104");
        }

        /// <summary>
        /// Outside levels "ED1" and "ED2", this rule flags an Ontario record whose institution-to
        /// value is exactly one of the two listed codes. No trimming or numeric parsing is applied.
        /// </summary>
        public override void ON_InstitutionTo_3910(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && (reportingProvince.ValidateValue == "ON" && (institutionTo.ValidateValue == "59949" || institutionTo.ValidateValue == "59950"))) {
                messages.Create("ON3910", institutionTo, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON3910");
        }

        /// <summary>
        /// A positive occurrenceNumber checks only that one occurrence, treating the number as
        /// 1-based, so 1 reads index 0 of both lists. Zero checks every service in turn and stops
        /// at the first occurrence that raises a message. A negative number records nothing,
        /// neither a message nor a not-applicable key. The two lists must be aligned by position,
        /// or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public override void ON_ProviderService_41a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes, IFieldEdit reportingProvince) {
            if (occurrenceNumber > 0) {
                CheckON_ProviderService_41a07(messages, ambulatoryModuleLevel, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1], reportingProvince);
                return;
            }
            if (occurrenceNumber == 0) {
                foreach (IFieldEdit field in providerServices) {
                    // The matching provider type is found through the field's own
                    // OccurrenceNumber, not through the loop position. Each occurrence checked
                    // before a match also adds the not-applicable key.
                    if (CheckON_ProviderService_41a07(messages, ambulatoryModuleLevel, field, providerTypes[field.OccurrenceNumber - 1], reportingProvince)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The helper returns true only when it created the ON41a07 message, which is what lets the
        /// caller's loop stop early. The rule needs Ontario, provider type "P" and provider service
        /// "30000", at any level other than "ED1" or "ED2".
        /// </summary>
        private bool CheckON_ProviderService_41a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerService, IFieldEdit providerType, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && (reportingProvince.ValidateValue == "ON" && providerType.ValidateValue == "P" && providerService.ValidateValue == "30000")) {
                messages.Create("ON41a07", providerService, providerType, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON41a07");
            return false;
        }

        /// <summary>
        /// This method uses the same single-occurrence-or-all dispatch as ON41a07. The problem
        /// prefix and problem code are paired by occurrence. The whole interventionCodes list is
        /// passed to every check, rather than one element of it.
        /// </summary>
        public override void ON_ProblemPrefix_4308(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> problemPrefixes, List<IFieldEdit> problemCodes, List<IFieldEdit> interventionCodes, IFieldEdit reportingProvince) {
            if (occurrenceNumber > 0) {
                CheckON_ProblemPrefix_4308(messages, ambulatoryModuleLevel, ambulatoryCareGroup, problemPrefixes[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1], interventionCodes, reportingProvince);
                return;
            }
            if (occurrenceNumber == 0) {
                foreach (IFieldEdit field in problemPrefixes) {
                    if (CheckON_ProblemPrefix_4308(messages, ambulatoryModuleLevel, ambulatoryCareGroup, field, problemCodes[field.OccurrenceNumber - 1], interventionCodes, reportingProvince)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only level "DS" with care group "DS" applies. For it, a problem code whose first five
        /// characters are "R1950" with a prefix other than "V" triggers a scan of every
        /// intervention code. The first intervention that matches any listed pattern is reported,
        /// together with the prefix and code. If the outer condition fails, or no intervention
        /// matches, the key is recorded as not applicable.
        /// </summary>
        private bool CheckON_ProblemPrefix_4308(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit problemPrefix, IFieldEdit problemCode, List<IFieldEdit> interventionCodes, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel == "DS" && reportingProvince.ValidateValue == "ON" && (ambulatoryCareGroup == "DS" && problemCode.Left(5) == "R1950" && problemPrefix.ValidateValue != "V")) {
                foreach (IFieldEdit field in interventionCodes) {
                    string prefix9 = field.Left(9);
                    string prefix7 = field.Left(7);
                    string prefix6 = field.Left(6);
                    // Three prefix lengths are tested: nine, seven and six characters. For
                    // example, an intervention starting "2NM70B" matches through the six-character
                    // list even though no nine-character entry covers it. An intervention code
                    // shorter than a listed pattern cannot equal that pattern.
                    if (prefix9 == "2NK70BABJ" || prefix9 == "2NK70BDBK" || (prefix9 == "2NK70BNBJ" || prefix9 == "2NK71BABJ") || (prefix9 == "2NK71BDBK" || prefix9 == "2NK71BRBJ" || prefix9 == "2NK71BTBK") || (prefix7 == "1NK87BA" || prefix7 == "1NM59BA" || prefix7 == "1NM87BA" || (prefix7 == "1NQ59BA" || prefix7 == "1NQ87BA") || (prefix7 == "2NQ71BA" || prefix7 == "2NQ71BR" || prefix7 == "2NT70BA" || prefix7 == "2NT71BA")) || (prefix6 == "2NM70B" || prefix6 == "2NM71B" || prefix6 == "2NQ70B")) {
                        messages.Create("ON4308", field, problemPrefix, problemCode);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("ON4308");
            return false;
        }

        /// <summary>
        /// This method uses the same occurrence dispatch as the other list-based rules. Each
        /// duration is paired with the intervention location at the same 1-based occurrence.
        /// </summary>
        public override void ON_DurationIntervention_5106(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> durationInterventions, List<IFieldEdit> interventionLocations, IFieldEdit reportingProvince) {
            if (occurrenceNumber > 0) {
                CheckON_DurationIntervention_5106(messages, ambulatoryModuleLevel, ambulatoryCareGroup, durationInterventions[occurrenceNumber - 1], interventionLocations[occurrenceNumber - 1], reportingProvince);
                return;
            }
            if (occurrenceNumber == 0) {
                foreach (IFieldEdit field in durationInterventions) {
                    if (CheckON_DurationIntervention_5106(messages, ambulatoryModuleLevel, ambulatoryCareGroup, field, interventionLocations[field.OccurrenceNumber - 1], reportingProvince)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The rule applies only when both the module level and the care group are "DS" and the
        /// province is exactly "ON". An intervention location of "01" with an empty duration then
        /// raises ON5106.
        /// </summary>
        private bool CheckON_DurationIntervention_5106(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit durationIntervention, IFieldEdit interventionLocation, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel == "DS" && reportingProvince.ValidateValue == "ON" && (ambulatoryCareGroup == "DS" && interventionLocation.ValidateValue == "01" && durationIntervention.ValidateValue.Length == 0)) {
                messages.Create("ON5106", durationIntervention, interventionLocation, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON5106");
            return false;
        }

        /// <summary>
        /// This method uses the same dispatch pattern, with amcareTypeCode passed through unchanged
        /// to every check.
        /// </summary>
        public override void ON_DurationIntervention_5107(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, string amcareTypeCode, List<IFieldEdit> durationInterventions, List<IFieldEdit> interventionLocations, IFieldEdit reportingProvince) {
            if (occurrenceNumber > 0) {
                CheckON_DurationIntervention_5107(messages, ambulatoryModuleLevel, amcareTypeCode, durationInterventions[occurrenceNumber - 1], interventionLocations[occurrenceNumber - 1], reportingProvince);
                return;
            }
            if (occurrenceNumber == 0) {
                foreach (IFieldEdit field in durationInterventions) {
                    if (CheckON_DurationIntervention_5107(messages, ambulatoryModuleLevel, amcareTypeCode, field, interventionLocations[field.OccurrenceNumber - 1], reportingProvince)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This rule is the "CL" counterpart of ON5106. It requires care type code "31" and
        /// intervention location "08", and raises ON5107 when the duration is empty.
        /// </summary>
        private bool CheckON_DurationIntervention_5107(IMessages messages, string ambulatoryModuleLevel, string amcareTypeCode, IFieldEdit durationIntervention, IFieldEdit interventionLocation, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel == "CL" && reportingProvince.ValidateValue == "ON" && (amcareTypeCode == "31" && interventionLocation.ValidateValue == "08" && durationIntervention.ValidateValue.Length == 0)) {
                messages.Create("ON5107", durationIntervention, interventionLocation, reportingProvince);
                return true;
            }
            messages.AddNotApplicableMessageKey("ON5107");
            return false;
        }

        /// <summary>
        /// Levels "DS", "CL" and "CLT" are excluded. For the remaining Ontario records with ED
        /// indicator "1", an empty clinical decision unit flag raises a message. The first argument
        /// to Create is "12203", while the not-applicable key is "ON12203".
        /// </summary>
        public override void ON_ClinicalDecisionUnitFlag_12203(IMessages messages, string ambulatoryModuleLevel, IFieldEdit clinicalDecisionUnitFlag, IFieldEdit edVisitIndicator, IFieldEdit reportingProvince) {
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && (ambulatoryModuleLevel != "CLT" && reportingProvince.ValidateValue.ToUpper() == "ON" && (edVisitIndicator.ValidateValue == "1" && clinicalDecisionUnitFlag.ValidateValue.Length == 0))) {
                messages.Create("12203", "ON12203", "", 0, clinicalDecisionUnitFlag, edVisitIndicator, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON12203");
        }

        public override void ON_NonPhysicianInitialAssessmentDate_13304(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit dateNonPhysicianInitialAssessment, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit mainProviderType, IFieldEdit mainProviderService, IFieldEdit reportingProvince) {
            // These are the visit disposition codes that qualify for the rule. The values "02" and
            // "03" are not in the set, and lookups are exact, case-sensitive string matches. The
            // set is rebuilt on every call.
            HashSet<string> hashSet = new HashSet<string>() {
                "01",
                "04",
                "05",
                "06",
                "07",
                "08",
                "09",
                "10",
                "11",
                "12",
                "13",
                "14",
                "15"
            };
            // Only levels "DS" and "CL" are excluded here, so "CLT" records still reach the check
            // below. Excluded levels go straight to the not-applicable key.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL") {
                long serviceCode = cCommonMethods.ParseLong(mainProviderService.ValidateValue);
                // The main provider must be type "M". Its parsed service code must be 11001 or
                // 11003, or fall in 1000–1009 or 1012–1014, so 1010 and 1011 are left out. For
                // example, "1013" parses to 1013 and qualifies. The care group must be "ED", and
                // the message is raised only when the non-physician assessment date is empty.
                if (ambulatoryCareGroup == "ED" && reportingProvince.ValidateValue.ToUpper() == "ON" && (edVisitIndicator.ValidateValue == "1" && hashSet.Contains(visitDisposition.ValidateValue) && (mainProviderType.ValidateValue == "M" && (serviceCode == 11001L || serviceCode == 11003L || (serviceCode >= 1000L && serviceCode <= 1009L || serviceCode >= 1012L && serviceCode <= 1014L))) && dateNonPhysicianInitialAssessment.ValidateValue.Length == 0)) {
                    messages.Create("ON13304", dateNonPhysicianInitialAssessment, visitDisposition, mainProviderType, mainProviderService, reportingProvince);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("ON13304");
        }

        public override void ON_NonPhysicianInitialAssessmentDate_13306(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit dateNonPhysicianInitialAssessment, IFieldEdit timeNonPhysicianInitialAssessment, IFieldEdit datePhysicianInitialAssessment, IFieldEdit timePhysicianInitialAssessment, IFieldEdit mainProviderType, IFieldEdit mainProviderService, IFieldEdit reportingProvince) {
            // All four assessment date and time values must be valid. The provider must be type
            // "M" with a parsed service code from 0 to 130 inclusive. The rule fires when
            // DateDiffCompare of the non-physician timestamp against the physician timestamp is
            // negative. Every field used, seven in all, is attached to the message.
            if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && (cCommonMethods.IsDate(dateNonPhysicianInitialAssessment.ValidateValue) && cCommonMethods.IsTime(timeNonPhysicianInitialAssessment.ValidateValue) && cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue)) && (cCommonMethods.IsTime(timePhysicianInitialAssessment.ValidateValue) && (reportingProvince.ValidateValue.ToUpper() == "ON" && mainProviderType.ValidateValue == "M" && (cCommonMethods.ParseLong(mainProviderService.ValidateValue) >= 0L && cCommonMethods.ParseLong(mainProviderService.ValidateValue) <= 130L) && cCommonMethods.DateDiffCompare(dateNonPhysicianInitialAssessment.ValidateValue + " " + timeNonPhysicianInitialAssessment.ValidateValue, datePhysicianInitialAssessment.ValidateValue + " " + timePhysicianInitialAssessment.ValidateValue) < 0))) {
                messages.Create("ON13306", dateNonPhysicianInitialAssessment, timeNonPhysicianInitialAssessment, datePhysicianInitialAssessment, timePhysicianInitialAssessment, mainProviderType, mainProviderService, reportingProvince);
                return;
            }
            messages.AddNotApplicableMessageKey("ON13306");
        }
    }
}
