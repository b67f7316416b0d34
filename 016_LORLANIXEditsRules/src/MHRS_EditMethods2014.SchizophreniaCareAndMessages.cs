/*
 * Applies data edit rules to one assessment module. Each rule reads field values through the cc
 * helpers and compares values, dates, fiscal years or day counts. It then either adds an error or
 * warning to messages, with the fields involved attached, or records that rule's key as not
 * applicable. Most rules first check the record's A setting and return without adding anything
 * when it doesn't match. Two rules look up an earlier date for the same bed/hospital key and
 * record key, and the duplicate-code rule checks every occurrence of one repeated field. The
 * nested MessageHelper class offers shortcuts for building messages in the same shape the rules
 * build by hand.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

using cc = LORLANIX.Common.cCommonMethods;
using cm = LORLANIX.Utility.cMessage;
using cmf = LORLANIX.Utility.cMessageField;

using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_EditMethods2014 : MHRS_EditMethodsBase
    {
        /// <summary>
        /// Checks that X131 (FK302408) is blank when the current A1 date and the A1 date from
        /// GetMHRSLatestA1 fall in the same fiscal year. It runs only for records whose A setting
        /// is Q or C.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002570(IMessages messages, IModule module)
        {
            string sADate = module.ModuleElement.RecordElement[eRecordSettingKey.A];

            if (sADate != "Q" && sADate != "C") return;

            string sMHRSLatestA1 = "";
            int iFiscalYear1 = 0;
            int iFiscalYear2 = 0;

            IFieldElement fkBedHospital = cc.GetFieldElement(module, "FK300006", 1);

            long lMRecordKey = module.ModuleDataAccess.RecordKey;
            IFieldElement fkA1 = cc.GetFieldElement(module, "FK300601", 1);
            IFieldElement fkDaysAwayFromBedPreviousFisYr = cc.GetFieldElement(module, "FK302408", 1);
            string sDaysAwayFromBedPreviousFisYr = cc.GetFieldValidValue(fkDaysAwayFromBedPreviousFisYr);
            
            // The lookup takes the bed/hospital field parsed as a long, this module's record key
            // and the current A1 value, in that order. Its result is tested with IsDate before
            // use, so a non-date result leaves the first fiscal year at 0.
            sMHRSLatestA1 = GetMHRSLatestA1(cc.ParseLong(Common.cCommonMethods.GetFieldValidValue(fkBedHospital)), lMRecordKey, Common.cCommonMethods.GetFieldValidValue(fkA1));

            // Both fiscal years start at 0 and stay 0 for a value that isn't a date. If neither
            // date parses, 0 equals 0 and the two count as the same year.
            if (cc.IsDate(sMHRSLatestA1))
                iFiscalYear1 = cc.GetFiscalYear(sMHRSLatestA1);
            if (cc.IsDate(cc.GetFieldValidValue(fkA1)))
                iFiscalYear2 = cc.GetFiscalYear(cc.GetFieldValidValue(fkA1));

            // A non-blank X131 with matching fiscal years is an error. Every other case, including
            // a blank X131, only records the key as not applicable.
            if (sDaysAwayFromBedPreviousFisYr.Length > 0 && iFiscalYear1 == iFiscalYear2)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "X131_002570", "X131_002570", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year must be blank if A1 Assessment Reference Dates of the patient's current and last assessments are in the same fiscal year.");

                mesErrorLog.MessageFields.Include(new cmf(fkDaysAwayFromBedPreviousFisYr));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002570");
            }
        }

        /// <summary>
        /// Requires X131 when X130 (FK302407) is above zero and CC1 (FK300401) and A1 fall in
        /// different fiscal years. It runs only when the record's A setting is A. Together with
        /// X131_002600, which covers the same-year case, it decides on X131 from the CC1/A1 fiscal
        /// years.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002590(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.A] != "A") return;

            int iFiscalYear1 = 0;
            int iFiscalYear2 = 0;

            IFieldElement fkA1 = cc.GetFieldElement(module, "FK300601", 1);
            IFieldElement fkCC1 = cc.GetFieldElement(module, "FK300401", 1);
            IFieldElement fkTotalDaysAwayFromBed = cc.GetFieldElement(module, "FK302407", 1);
            IFieldElement fkDaysAwayFromBedPreviousFisYr = cc.GetFieldElement(module, "FK302408", 1);

            string sTotalDaysAwayFromBed = cc.GetFieldValidValue(fkTotalDaysAwayFromBed);
            string sDaysAwayFromBedPreviousFisYr = cc.GetFieldValidValue(fkDaysAwayFromBedPreviousFisYr);
            string sCC1Date = cc.GetFieldValidValue(fkCC1);

            // A CC1 or A1 value that isn't a date leaves its fiscal year at 0. So one valid date
            // and one invalid date count as different years, which can trigger this error.
            if (cc.IsDate(sCC1Date))
                iFiscalYear1 = cc.GetFiscalYear(sCC1Date);

            if (cc.IsDate(cc.GetFieldValidValue(fkA1)))
                iFiscalYear2 = cc.GetFiscalYear(cc.GetFieldValidValue(fkA1));

            // All three conditions must hold. For example, X130 = 5, CC1 and A1 in different
            // fiscal years and a blank X131 gives an error, while X130 = 0 records the key as not
            // applicable.
            if (cc.ParseInteger(sTotalDaysAwayFromBed) > 0 
                && iFiscalYear1 != iFiscalYear2
                && sDaysAwayFromBedPreviousFisYr.Length == 0)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "X131_002590", "X131_002590", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year cannot be blank if X130 > 0 and CC1 Date Stay Began and A1 Assessment Reference Date occur in different fiscal years.");

                mesErrorLog.MessageFields.Include(new cmf(fkA1));
                mesErrorLog.MessageFields.Include(new cmf(fkTotalDaysAwayFromBed));
                mesErrorLog.MessageFields.Include(new cmf(fkDaysAwayFromBedPreviousFisYr));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002590");
            }
        }

        /// <summary>
        /// Requires X131 to be blank when CC1 and A1 fall in the same fiscal year, for records
        /// whose A setting is A. X130 is attached to the message but is not part of the test.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002600(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.A] != "A") return;

            int iFiscalYear1 = 0;
            int iFiscalYear2 = 0;

            IFieldElement fkA1 = cc.GetFieldElement(module, "FK300601", 1);
            IFieldElement fkCC1 = cc.GetFieldElement(module, "FK300401", 1);
            IFieldElement fkTotalDaysAwayFromBed = cc.GetFieldElement(module, "FK302407", 1);
            IFieldElement fkDaysAwayFromBedPreviousFisYr = cc.GetFieldElement(module, "FK302408", 1);
            string sDaysAwayFromBedPreviousFisYr = cc.GetFieldValidValue(fkDaysAwayFromBedPreviousFisYr);

            string sCC1Date = cc.GetFieldValidValue(fkCC1);

            if (cc.IsDate(sCC1Date))
                iFiscalYear1 = cc.GetFiscalYear(sCC1Date);

            if (cc.IsDate(cc.GetFieldValidValue(fkA1)))
                iFiscalYear2 = cc.GetFiscalYear(cc.GetFieldValidValue(fkA1));

            // As in the other fiscal-year checks, two non-date values both give 0 and count as the
            // same year, so a non-blank X131 is then flagged.
            if (iFiscalYear1 == iFiscalYear2
                 && sDaysAwayFromBedPreviousFisYr.Length > 0)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "X131_002600", "X131_002600", "Invalid X131 Days Away from Bed in Previous Fiscal Year.  X131 Days Away from Bed in Previous Fiscal "
                    + "Year must be blank if CC1 Date Stay Began and A1 Assessment Reference Date occur in the same "
                    + "fiscal year.");

                mesErrorLog.MessageFields.Include(new cmf(fkA1));
                mesErrorLog.MessageFields.Include(new cmf(fkTotalDaysAwayFromBed));
                mesErrorLog.MessageFields.Include(new cmf(fkDaysAwayFromBedPreviousFisYr));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002600");
            }
        }

        /// <summary>
        /// Requires a DSM-5 code (FK302294, occurrence 1) when the discharge reason is 1 and the
        /// stay, less days away from bed, exceeds 6 days. It runs only when the record's A setting
        /// is D.
        /// </summary>
        public override void DSM5_CodeA_Q2a_000401(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.A] != "D") return;

            bool bError = false;

            // This field is fetched with module.GetFieldElement rather than cc.GetFieldElement,
            // and its ValidateValue is read directly.
            IFieldElement fkValidationOverride = module.GetFieldElement("FK300113");
            IFieldElement fkDSM5Code = cc.GetFieldElement(module, "FK302294", 1);
            IFieldElement fkCC1 = cc.GetFieldElement(module, "FK300401", 1);
            IFieldElement fkDischargeDate = cc.GetFieldElement(module, "FK302405", 1);
            IFieldElement fkDischargeReason = cc.GetFieldElement(module, "FK302406", 1);
            IFieldElement fkTotalDaysAwayFromBed = cc.GetFieldElement(module, "FK302407", 1);
            
            string sDischargeReason = cc.GetFieldValidValue(fkDischargeReason);
            string sTotalDaysAwayFromBed = cc.GetFieldValidValue(fkTotalDaysAwayFromBed);
            string sCC1 = cc.GetFieldValidValue(fkCC1);
            string sDischargeDate = cc.GetFieldValidValue(fkDischargeDate);
            string sDSM5Code = cc.GetFieldValidValue(fkDSM5Code);

            // The rule only applies when the FK300113 value is N or C; any other value leaves
            // bError false and records the key as not applicable.
            if (fkValidationOverride.ValidateValue == "N"
                || fkValidationOverride.ValidateValue == "C")
            {
                if (sDischargeReason == "1"
                    && cc.IsDate(sDischargeDate)
                    && cc.IsDate(sCC1))
                {
                    // A non-numeric X130 leaves days away at 0, so the whole day count from CC1 to
                    // discharge is compared with 6.
                    double dDaysAwayFromBed = 0;

                    if (cc.IsNumber(sTotalDaysAwayFromBed))
                    {
                        dDaysAwayFromBed = cc.ParseInteger(sTotalDaysAwayFromBed);
                    }

                    // For example, a day count of 19 from CC1 to the discharge date with X130 = 10
                    // gives 19 - 10 = 9, which is above 6. With a blank DSM-5 code this is an
                    // error; with X130 = 13 the result is 6, which does not exceed 6 and passes.
                    if (cc.DateDiffDays(sCC1, sDischargeDate) - dDaysAwayFromBed > 6
                        && sDSM5Code.Length == 0)
                    {
                        bError = true;
                    }
                }
            }

            if (bError)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "Q2a_000401", "Q2a_000401", "Missing Data. Data element cannot be blank when X90 Discharge Reason = 1 and Length of Stay (X80 Discharge Date - CC1 Date Stay Began) - X130 Total Days Away from Bed > 6.");

                mesErrorLog.MessageFields.Include(new cmf(fkDischargeReason));
                mesErrorLog.MessageFields.Include(new cmf(fkDischargeDate));
                mesErrorLog.MessageFields.Include(new cmf(fkCC1));
                mesErrorLog.MessageFields.Include(new cmf(fkTotalDaysAwayFromBed));
                mesErrorLog.MessageFields.Include(new cmf(fkDSM5Code));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q2a_000401");
            }
        }

        /// <summary>
        /// Requires A3a (FK300603) to be 5 whenever X9a (FK300605) holds a code from 1 to 9. It
        /// runs only when the record's A setting is A or S.
        /// </summary>
        public override void StatusAtTimeOfAdmission_A3a_003120(IMessages messages, IModule module)
        {
            string sADate = module.ModuleElement.RecordElement[eRecordSettingKey.A];

            if (sADate != "A" && sADate != "S") return;

            // Contains does an exact string match, so only the single characters 1 to 9 trigger
            // the check. A blank value or any other text is not in the list and records the key as
            // not applicable.
            List<string> lstList = new List<string>();
            lstList.Add("1");
            lstList.Add("2");
            lstList.Add("3");
            lstList.Add("4");
            lstList.Add("5");
            lstList.Add("6");
            lstList.Add("7");
            lstList.Add("8");
            lstList.Add("9");

            IFieldElement fkSourceOfAdmission = cc.GetFieldElement(module, "FK300605", 1);
            IFieldElement fkInpatientStatus1 = cc.GetFieldElement(module, "FK300603", 1);
            
            string sSourceOfAdmission = cc.GetFieldValidValue(fkSourceOfAdmission);
            string sInpatientStatus1 = cc.GetFieldValidValue(fkInpatientStatus1);

            if (lstList.Contains(sSourceOfAdmission)
                && sInpatientStatus1 != "5")
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "A3a_003120", "A3a_003120", "Invalid A3a Inpatient Status at Time of Admission. If X9a = 1-9 then A3a must = 5.");

                mesErrorLog.MessageFields.Include(new cmf(fkSourceOfAdmission));
                mesErrorLog.MessageFields.Include(new cmf(fkInpatientStatus1));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3a_003120");
            }
        }

        /// <summary>
        /// Requires A3b (FK300604) to be 5 whenever X9b (FK300606) holds a code from 1 to 9. This
        /// rule has no A-setting check and runs for every record.
        /// </summary>
        public override void StatusAtTimeOfAssessment_A3b_003120(IMessages messages, IModule module)
        {
            List<string> lstList = new List<string>();
            lstList.Add("1");
            lstList.Add("2");
            lstList.Add("3");
            lstList.Add("4");
            lstList.Add("5");
            lstList.Add("6");
            lstList.Add("7");
            lstList.Add("8");
            lstList.Add("9");

            IFieldElement fkOriginForAssessment = cc.GetFieldElement(module, "FK300606", 1);
            IFieldElement fkInpatientStatus2 = cc.GetFieldElement(module, "FK300604", 1);

            string sOriginForAssessment = cc.GetFieldValidValue(fkOriginForAssessment); 
            string sInpatientStatus2 = cc.GetFieldValidValue(fkInpatientStatus2);

            if (lstList.Contains(sOriginForAssessment)
                && sInpatientStatus2 != "5")
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "A3b_003130", "A3b_003130", "Invalid A3b Inpatient Status at Time of Assessment. If X9b = 1-9 then A3b must = 5.");

                mesErrorLog.MessageFields.Include(new cmf(fkOriginForAssessment));
                mesErrorLog.MessageFields.Include(new cmf(fkInpatientStatus2));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3b_003130");
            }
        }

        /// <summary>
        /// Checks that X75 (FK302404) does not exceed the day count between the last assessment
        /// date and the current A1. It runs when the record's A setting is Q, D or C.
        /// </summary>
        public override void DaysInAlternativeLevelOfCare_X75_001671(IMessages messages, IModule module)
        {
            string sADate = module.ModuleElement.RecordElement[eRecordSettingKey.A];

            if (sADate != "Q" && sADate != "D" && sADate != "C") return;

            int iActualDays = 0;
            int iDays = 0;
            string sA1Last = "";
            bool bError = false;

            IFieldElement fkBedHospital = cc.GetFieldElement(module, "FK300006", 1);
            IFieldElement fkDaysInALC = cc.GetFieldElement(module, "FK302404", 1);
            IFieldElement fkA1 = cc.GetFieldElement(module, "FK300601", 1);

            string sBedHospital = Common.cCommonMethods.GetFieldValidValue(fkBedHospital);
            string sDaysInALC = Common.cCommonMethods.GetFieldValidValue(fkDaysInALC);
            string sA1 = Common.cCommonMethods.GetFieldValidValue(fkA1);

            if (cc.IsNumber(sDaysInALC))
                iDays = cc.ParseInteger(sDaysInALC);
            // The last assessment date is looked up only when the current A1 is a date. The lookup
            // takes the bed/hospital key as a long, the current A1 and this record key, in that
            // order.
            if (cc.IsDate(sA1))
                sA1Last = GetMHRSLastAssessmentDate(cc.ParseLong(sBedHospital), sA1, module.ModuleDataAccess.RecordKey);

            // If either date is missing or invalid, iActualDays stays 0, so any positive X75 is
            // flagged. For example, with a gap of 90 days, X75 = 95 is an error and X75 = 90
            // passes.
            if (cc.IsDate(sA1) && cc.IsDate(sA1Last))
                iActualDays = cc.ParseInteger(Common.cCommonMethods.DateDiffDays(sA1Last, sA1));

            // A blank or non-numeric X75 leaves iDays at 0, so an error then needs iActualDays
            // below zero.
            if (iDays > iActualDays)
            {
                bError = true;
            }

            if (bError == true)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "X75_001671", "X75_001671", "Invalid X75 Days in Alternative Level of Care.  X75 must be less than or equal to the number of days between the Assessment Reference Date of the patient's current and last assessment on a quarterly, discharge or change-in-status assessment.");

                mesErrorLog.MessageFields.Include(new cmf(fkDaysInALC));
                mesErrorLog.MessageFields.Include(new cmf(fkA1));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X75_001671");
            }
        }

        /// <summary>
        /// Checks X75 against the day count from FK300401 (the same key the other rules call CC1)
        /// to A1. It runs only when the record's A setting is A or S.
        /// </summary>
        public override void DaysInAlternativeLevelOfCare_X75_001675(IMessages messages, IModule module)
        {
            string sADate = module.ModuleElement.RecordElement[eRecordSettingKey.A];

            if (sADate != "A" && sADate != "S") return;

            int iActualDays = 0;
            int iDays = 0;

            IFieldElement fkDaysInALC = cc.GetFieldElement(module, "FK302404", 1);
            IFieldElement fkA1Arrival = cc.GetFieldElement(module, "FK300601", 1);
            IFieldElement fkAMonth = cc.GetFieldElement(module, "FK300401", 1);

            string sADateMonth = Common.cCommonMethods.GetFieldValidValue(fkAMonth);
            string sDaysInALC = Common.cCommonMethods.GetFieldValidValue(fkDaysInALC);
            string sA1 = Common.cCommonMethods.GetFieldValidValue(fkA1Arrival);

            if (cc.IsNumber(sDaysInALC))
                iDays = cc.ParseInteger(sDaysInALC);
            // Both values must be dates for a day count to be taken; otherwise iActualDays stays 0
            // and any positive X75 is an error. For example, a 30-day gap allows X75 up to 30.
            if (cc.IsDate(sA1) && cc.IsDate(sADateMonth))
                iActualDays = cc.ParseInteger(Common.cCommonMethods.DateDiffDays(sADateMonth, sA1));

            if (iDays > iActualDays)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "X75_001675", "X75_001675", "Invalid X75 Days in Alternative Level of Care. X75 must be less than or equal to the number of days between the Assessment Reference Date and Admission Date on an admission or short stay assessment.");

                mesErrorLog.MessageFields.Include(new cmf(fkDaysInALC));
                mesErrorLog.MessageFields.Include(new cmf(fkAMonth));
                mesErrorLog.MessageFields.Include(new cmf(fkA1Arrival));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X75_001675");
            }
        }

        /// <summary>
        /// Warns when the FK300409 value is anything other than 1 while FK302222 is 1. A blank
        /// FK300409 also counts as not 1.
        /// </summary>
        public override void DSM_Not_Applicable_Q1v_002861(IMessages messages, IModule module)
        {
            IFieldElement fkSubstanceUsePrimaryDiagnosisCode = cc.GetFieldElement(module, "FK300409", 1);
            string sSubstanceUsePrimaryDiagnosisCode = cc.GetFieldValidValue(fkSubstanceUsePrimaryDiagnosisCode);
            IFieldElement fkReasonForAdmissionForensicAssessment = cc.GetFieldElement(module, "FK302222", 1);
            string sReasonForAdmissionForensicAssessment = cc.GetFieldValidValue(fkReasonForAdmissionForensicAssessment);

            if (sSubstanceUsePrimaryDiagnosisCode != "1"
                && sReasonForAdmissionForensicAssessment == "1")
            {
                IMessage mesWarningLog = new cm(eMessageType.Warning, "Q1v_002861", "Q1v_002861", "Suspicious Q1v DSM - Not applicable.  Q1v coded as 1 and CC2h Reason for Admission - Forensic Assessment not coded as 1.");
                mesWarningLog.MessageFields.Include(new cmf(fkSubstanceUsePrimaryDiagnosisCode));
                mesWarningLog.MessageFields.Include(new cmf(fkReasonForAdmissionForensicAssessment));

                messages.Include(mesWarningLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q1v_002861");
            }
        }

        /// <summary>
        /// Runs the uniqueness check once for each occurrence of FK302294. Each occurrence
        /// therefore adds its own warning or not-applicable key, so the same key can be recorded
        /// several times.
        /// </summary>
        public override void DSM_Codes_MustBeUnique_Q2_002911(IMessages messages, IModule module)
        {
            foreach(IFieldElement dSM5Code in module.Fields["FK302294"].FieldElements)
            {
                Check_DSM_Codes_MustBeUnique(messages, module, cc.GetFieldElement(module, "FK302294", dSM5Code.OccurrenceNumber));
            }
        }

        /// <summary>
        /// Warns on one DSM-5 occurrence when another occurrence holds the same value. A blank
        /// occurrence is never flagged.
        /// </summary>
        private void Check_DSM_Codes_MustBeUnique(IMessages messages, IModule module, IFieldElement dSM5Code)
        {
            bool bWarning = false;

            if (cc.GetFieldValidValue(dSM5Code).Length > 0)
            {
                foreach (IFieldElement dSM5CodeOther in module.Fields["FK302294"].FieldElements)
                {
                    // Comparing occurrence numbers keeps an occurrence from matching itself. For
                    // example, with occurrences 1, 2 and 3 holding X, Y and X, occurrences 1 and 3
                    // each get a warning and occurrence 2 records the key as not applicable.
                    if (dSM5Code.ValidateValue.Length > 0
                        && dSM5Code.OccurrenceNumber != dSM5CodeOther.OccurrenceNumber
                        && dSM5CodeOther.ValidateValue == dSM5Code.ValidateValue)
                    {
                        bWarning = true;
                    }
                }
            }

            if (bWarning)
            {
                IMessage mesWarningLog = new cm(eMessageType.Warning, "Q2a_Q2f_002911", "Q2a_Q2f_002911", "Suspicious Q2a-Q2f. Q2a - Q2f contain duplicate DSM-5 diagnostic codes.");
                // Only the occurrence being checked is attached, so each duplicate is reported
                // against its own field.
                mesWarningLog.MessageFields.Include(new cmf(dSM5Code));

                messages.Include(mesWarningLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q2a_Q2f_002911");
            }
        }

        public override void Intent_D1b_000621(IMessages messages, IModule module)
        {

        }

        public override void Code_MustBeValid_DSM5_002660(IMessages messages, IModule module)
        {

        }
        public override void DischargeHomeCareServices_X141_20760(IMessages messages, IModule module)
        {

        }
        public override void DischargeHomeCareServices_X141_20770(IMessages messages, IModule module)
        {

        }

        public override void SchizophreniaPrimaryDiagnosis_X160_02700(IMessages messages, IModule module)
        {

        }

        public override void SchizophreniaPrimaryDiagnosis_X160_02710(IMessages messages, IModule module)
        {

        }

        public override void LongActingInjectableMedication_X161_02720(IMessages messages, IModule module)
        {

        }

        public override void LongActingInjectableMedication_X161_02730(IMessages messages, IModule module)
        {

        }

        public override void LongActingInjectableMedication_X161_2800(IMessages messages, IModule module)
        {

        }

        public override void TreatmentResistant_X162_02740(IMessages messages, IModule module)
        {

        }

        public override void TreatmentResistant_X162_02750(IMessages messages, IModule module)
        {

        }

        public override void TreatmentResistant_X162_02810(IMessages messages, IModule module)
        {

        }

        public override void TreatmentWithClozapine_X163_02760(IMessages messages, IModule module)
        {

        }

        public override void TreatmentWithClozapine_X163_02770(IMessages messages, IModule module)
        {

        }
        public override void TreatmentResistant_X163_02820(IMessages messages, IModule module)
        {

        }

        public override void CarePlanSent_X164_02780(IMessages messages, IModule module)
        {

        }

        public override void CarePlanSent_X164_02790(IMessages messages, IModule module)
        {

        }

        public override void CarePlanSent_X164_02830(IMessages messages, IModule module)
        {

        }

        /// <summary>
        /// Requires the IAR consent flag (FK303801) for records in fiscal year 2012 or later,
        /// unless the profile's SubmitIAR permission is FULL.
        /// </summary>
        public override void IAR_ConsentFlag(IMessages messages, IModule module)
        {
            bool bError = false;
            IFieldElement fkconcentFlag = cc.GetFieldElement(module, "FK303801", 1);

            // Trim makes a value made only of whitespace count as blank. All three conditions must
            // hold for the error.
            if (module.ModuleElement.RecordElement.FiscalYear >= 2012
                && fkconcentFlag.ValidateValue.Trim().Length == 0
                && module.CoreController.CoreControlDetail.Profile.ProfileCDKey.SubmitIAR != eCDKeyPermission.FULL)
            {
                bError = true;
            }

            if (bError)
            {
                IMessage mesErrorLog = new cm(eMessageType.Error, "IAR_ConsentFlag", "IAR_ConsentFlag", "The IAR consent flag is a mandatory field to allow Health Service Providers (HSP) access to all of your visit assessments");
                mesErrorLog.MessageFields.Include(new cmf(fkconcentFlag));

                messages.Include(mesErrorLog);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IAR_ConsentFlag");
            }
        }

        /// <summary>
        /// Builds messages in the same way the rules do by hand: one message type, one key used
        /// twice, the text, and one message field per field element. AddError and AddWarning also
        /// add the message to messages, while Error and Warning only return it.
        /// </summary>
        private class MessageHelper
        {
            public static void AddError(IMessages messages
                , string messageKey, string message
                , params IFieldElement[] fields)
            {
                var messageError = Create(eMessageType.Error
                    , messageKey, messageKey, message, fields);
                messages.Include(messageError);
            }

            public static void AddWarning(IMessages messages
                , string messageKey, string message
                , params IFieldElement[] fields)
            {
                var messageWarning = Create(eMessageType.Warning
                    , messageKey, messageKey, message, fields);
                messages.Include(messageWarning);
            }

            public static IMessage Error(string messageKey, string message
                , params IFieldElement[] fields)
            {
                var messageError = Create(eMessageType.Error, messageKey
                    , messageKey, message, fields);
                return messageError;
            }

            public static IMessage Warning(string messageKey, string message
                , params IFieldElement[] fields)
            {
                var messageWarning = Create(eMessageType.Warning, messageKey
                    , messageKey, message, fields);
                return messageWarning;
            }

            /// <summary>
            /// The key is passed both as the message key and as the message number, matching the
            /// rules, which pass the same string twice.
            /// </summary>
            private static IMessage Create(eMessageType messageType
                    , string messageKey, string messageNumber, string message
                    , params IFieldElement[] fields)
            {
                var newMessage = new cm(messageType, messageKey, messageNumber
                    , message);
                AddFields(newMessage, fields);
                return newMessage;
            }

            public static void AddFields(IMessage message
                , params IFieldElement[] fields)
            {
                // A null array adds no fields. Calling with no field arguments passes an empty
                // array, so the loop simply does nothing.
                if (fields == null) { return; }

                foreach (var field in fields)
                {
                    message.MessageFields.Include(new cmf(field));
                }
            }
        }
    }
}
