/*
 * Validates the fields of admission and discharge records, one edit rule per public override. Most
 * rules first read the record type and module stage and return without recording anything when the
 * rule does not apply. Otherwise they read field values by key through GetFieldElement or
 * GetFieldEdit, then either create a message naming the rule code and the offending fields, or
 * register the code as not applicable. Several rules hand the decision to shared base-class
 * helpers, and two ask cVALREFEN_DataAccessMethods whether a matching admission or discharge
 * record already exists.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;
using LORLANIX.Common;
using LORLANIX.EditsRules.VALREFEN;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        public override void RetiredDisability_l_000550(IMessages messages, IModule module)
        {
            // The record type decides both whether the rule runs and which block of field keys and
            // which error-code prefix it uses below.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            // Returning here records neither a message nor a not-applicable key, so other record
            // types leave no trace of this rule.
            if (recordType != "AA" && recordType != "DA" &&
                recordType != "FA")
            {
                return;
            }

            var moduleID = module.ModuleElement.ModuleID;
            // Interim and post modules are skipped the same way, with no not-applicable key, so
            // only the remaining module stages are checked.
            if (IsInterim(moduleID) || IsPost(moduleID))
            {
                return;
            }

            // The default code is always replaced below, because the record-type guard above
            // admits only AA, DA and FA, and each has its own branch. With DA, for example, the
            // code becomes "18l_000550".
            string errorCode = "l_000550";
            // These start as null but are all assigned in exactly one of the three branches below,
            // so the dereferences after the branches cannot meet a null from here.
            IFieldElement fkFullTimeOnDisability = null;
            IFieldElement fkPartTimeOnDisability = null;
            IFieldElement fkStudent100Percent = null;
            IFieldElement fkStudentPartTime = null;
            IFieldElement fkStudentSummerHolidays = null;
            // Each record type has its own key range: AA uses FK1006xx, DA uses FK1007xx and FA
            // uses FK1008xx. The same offsets are used in each range.
            if (recordType == "AA")
            {
                errorCode = "17l_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100611", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100620", 1);
                fkStudent100Percent = module.GetFieldElement("FK100621", 1);
                fkStudentPartTime = module.GetFieldElement("FK100622", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100623", 1);
            }
            else if (recordType == "DA")
            {
                errorCode = "18l_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100711", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100720", 1);
                fkStudent100Percent = module.GetFieldElement("FK100721", 1);
                fkStudentPartTime = module.GetFieldElement("FK100722", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100723", 1);
            }
            else if (recordType == "FA")
            {
                errorCode = "78l_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100811", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100820", 1);
                fkStudent100Percent = module.GetFieldElement("FK100821", 1);
                fkStudentPartTime = module.GetFieldElement("FK100822", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100823", 1);
            }

            // ValidateValue is compared as a raw string below, so only the exact text "0" counts
            // as unset. A blank value counts as set.
            string fullTimeOnDisability = fkFullTimeOnDisability.ValidateValue;
            string partTimeOnDisability = fkPartTimeOnDisability.ValidateValue;
            string student100Percent = fkStudent100Percent.ValidateValue;
            string studentPartTime = fkStudentPartTime.ValidateValue;
            string studentSummerHolidays = fkStudentSummerHolidays.ValidateValue;

            // When the part-time student flag is "1", each of the other four flags must be exactly
            // "0". For example, "1" with the others "0", "0", "" and "0" raises the message,
            // because the blank is not "0".
            if (studentPartTime.Length > 0 && studentPartTime == "1")
            {
                if (fullTimeOnDisability != "0" ||
                    partTimeOnDisability != "0" ||
                    student100Percent != "0" ||
                    studentSummerHolidays != "0")
                {
                    // All five fields are attached so each one can be flagged. The return stops
                    // the not-applicable key from also being added.
                    messages.Create(errorCode, fkFullTimeOnDisability, fkPartTimeOnDisability, fkStudent100Percent,
                        fkStudentPartTime,
                        fkStudentSummerHolidays);
                    return;
                }
            }

            // Reached when the student flag is not "1", or when it is "1" and all four other flags
            // are "0".
            messages.AddNotApplicableMessageKey(errorCode);
        }

        public override void None_m_000550(IMessages messages, IModule module)
        {
            // The guards repeat those of RetiredDisability_l_000550: AA, DA and FA only, and no
            // interim or post modules, with no key recorded on early return.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "AA" && recordType != "DA" &&
                recordType != "FA")
            {
                return;
            }

            var moduleID = module.ModuleElement.ModuleID;
            if (IsInterim(moduleID) || IsPost(moduleID))
            {
                return;
            }

            // Replaced by "17m_000550", "18m_000550" or "78m_000550" according to the record type.
            // The guard above makes one of the branches certain.
            string errorCode = "m_000550";
            IFieldElement fkFullTimeOnDisability = null;
            IFieldElement fkPartTimeOnDisability = null;
            IFieldElement fkRetired = null;
            IFieldElement fkVoluntaryUnemployed = null;
            IFieldElement fkInvoluntaryUnemployed = null;
            IFieldElement fkHomemaker = null;
            IFieldElement fkInInstitution = null;
            IFieldElement fkCompensationClaimPresent = null;
            IFieldElement fkNone = null;
            IFieldElement fkStudent100Percent = null;
            IFieldElement fkStudentPartTime = null;
            IFieldElement fkStudentSummerHolidays = null;
            IFieldElement fkNoVocationalStatus = null;
            // Thirteen fields are read per record type, using offsets 11 to 23 of that type's key
            // range.
            if (recordType == "AA")
            {
                errorCode = "17m_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100611", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100612", 1);
                fkRetired = module.GetFieldElement("FK100613", 1);
                fkVoluntaryUnemployed = module.GetFieldElement("FK100614", 1);
                fkInvoluntaryUnemployed = module.GetFieldElement("FK100615", 1);
                fkHomemaker = module.GetFieldElement("FK100616", 1);
                fkInInstitution = module.GetFieldElement("FK100617", 1);
                fkCompensationClaimPresent = module.GetFieldElement("FK100618", 1);
                fkNone = module.GetFieldElement("FK100619", 1);
                fkStudent100Percent = module.GetFieldElement("FK100620", 1);
                fkStudentPartTime = module.GetFieldElement("FK100621", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100622", 1);
                fkNoVocationalStatus = module.GetFieldElement("FK100623", 1);
            }
            else if (recordType == "DA")
            {
                errorCode = "18m_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100711", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100712", 1);
                fkRetired = module.GetFieldElement("FK100713", 1);
                fkVoluntaryUnemployed = module.GetFieldElement("FK100714", 1);
                fkInvoluntaryUnemployed = module.GetFieldElement("FK100715", 1);
                fkHomemaker = module.GetFieldElement("FK100716", 1);
                fkInInstitution = module.GetFieldElement("FK100717", 1);
                fkCompensationClaimPresent = module.GetFieldElement("FK100718", 1);
                fkNone = module.GetFieldElement("FK100719", 1);
                fkStudent100Percent = module.GetFieldElement("FK100720", 1);
                fkStudentPartTime = module.GetFieldElement("FK100721", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100722", 1);
                fkNoVocationalStatus = module.GetFieldElement("FK100723", 1);
            }
            else if (recordType == "FA")
            {
                errorCode = "78m_000550";
                fkFullTimeOnDisability = module.GetFieldElement("FK100811", 1);
                fkPartTimeOnDisability = module.GetFieldElement("FK100812", 1);
                fkRetired = module.GetFieldElement("FK100813", 1);
                fkVoluntaryUnemployed = module.GetFieldElement("FK100814", 1);
                fkInvoluntaryUnemployed = module.GetFieldElement("FK100815", 1);
                fkHomemaker = module.GetFieldElement("FK100816", 1);
                fkInInstitution = module.GetFieldElement("FK100817", 1);
                fkCompensationClaimPresent = module.GetFieldElement("FK100818", 1);
                fkNone = module.GetFieldElement("FK100819", 1);
                fkStudent100Percent = module.GetFieldElement("FK100820", 1);
                fkStudentPartTime = module.GetFieldElement("FK100821", 1);
                fkStudentSummerHolidays = module.GetFieldElement("FK100822", 1);
                fkNoVocationalStatus = module.GetFieldElement("FK100823", 1);
            }

            string fullTimeOnDisability = fkFullTimeOnDisability.ValidateValue;
            string partTimeOnDisability = fkPartTimeOnDisability.ValidateValue;
            string retired = fkRetired.ValidateValue;
            string voluntaryUnemployed = fkVoluntaryUnemployed.ValidateValue;
            string involuntaryUnemployed = fkInvoluntaryUnemployed.ValidateValue;
            string homemaker = fkHomemaker.ValidateValue;
            string inInstitution = fkInInstitution.ValidateValue;
            string compensationClaimPresent = fkCompensationClaimPresent.ValidateValue;
            string none = fkNone.ValidateValue;
            string student100Percent = fkStudent100Percent.ValidateValue;
            string studentPartTime = fkStudentPartTime.ValidateValue;
            string studentSummerHolidays = fkStudentSummerHolidays.ValidateValue;
            string noVocationalStatus = fkNoVocationalStatus.ValidateValue;
            // A "1" in the last field requires all twelve other fields to be exactly "0". Any
            // other value, including blank, raises one message that lists all thirteen fields.
            if (noVocationalStatus.Length > 0 && noVocationalStatus == "1")
            {
                if (fullTimeOnDisability != "0" ||
                    partTimeOnDisability != "0" ||
                    retired != "0" ||
                    voluntaryUnemployed != "0" ||
                    involuntaryUnemployed != "0" ||
                    homemaker != "0" ||
                    inInstitution != "0" ||
                    compensationClaimPresent != "0" ||
                    none != "0" ||
                    student100Percent != "0" ||
                    studentPartTime != "0" ||
                    studentSummerHolidays != "0")
                {
                    messages.Create(errorCode, fkFullTimeOnDisability, fkPartTimeOnDisability, fkRetired,
                        fkVoluntaryUnemployed, fkInvoluntaryUnemployed, fkHomemaker,
                        fkInInstitution, fkCompensationClaimPresent, fkNone, fkStudent100Percent, fkStudentPartTime,
                        fkStudentSummerHolidays, fkNoVocationalStatus);
                    return;
                }
            }

            // Added when the last field is not "1", or when it is "1" and all twelve others are
            // "0".
            messages.AddNotApplicableMessageKey(errorCode);
        }

        public override void PaidFull_18a_000020(IMessages messages, IModule module)
        {
            // These 18a to 18m wrappers each run only for DA records. Each passes one field,
            // FK100711 to FK100723 in order, with its own rule code to CheckVocationStatus_000020,
            // which decides whether to record a message.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Unlike the 000550 rules, these wrappers do not skip interim or post modules, so any
            // such filtering belongs to the helper.
            IFieldElement field = module.GetFieldElement("FK100711", 1);
            CheckVocationStatus_000020(messages, "18a_000020", field);
        }

        public override void PaidPart_18b_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern as 18a, with the next key in sequence.
            IFieldElement field = module.GetFieldElement("FK100712", 1);
            CheckVocationStatus_000020(messages, "18b_000020", field);
        }

        public override void PaidAdjusted_18c_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100713 pairs with rule code 18c.
            IFieldElement field = module.GetFieldElement("FK100713", 1);
            CheckVocationStatus_000020(messages, "18c_000020", field);
        }

        public override void UnpaidFull_18d_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100714 pairs with rule code 18d.
            IFieldElement field = module.GetFieldElement("FK100714", 1);
            CheckVocationStatus_000020(messages, "18d_000020", field);
        }

        public override void UnpaidPart_18e_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100715 pairs with rule code 18e.
            IFieldElement field = module.GetFieldElement("FK100715", 1);
            CheckVocationStatus_000020(messages, "18e_000020", field);
        }

        public override void UnpaidAdjusted_18f_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100716 pairs with rule code 18f.
            IFieldElement field = module.GetFieldElement("FK100716", 1);
            CheckVocationStatus_000020(messages, "18f_000020", field);
        }

        public override void StudentFull_18g_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100717 pairs with rule code 18g.
            IFieldElement field = module.GetFieldElement("FK100717", 1);
            CheckVocationStatus_000020(messages, "18g_000020", field);
        }

        public override void StudentPart_18h_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100718 pairs with rule code 18h.
            IFieldElement field = module.GetFieldElement("FK100718", 1);
            CheckVocationStatus_000020(messages, "18h_000020", field);
        }

        public override void StudentAdjusted_18i_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100719 pairs with rule code 18i.
            IFieldElement field = module.GetFieldElement("FK100719", 1);
            CheckVocationStatus_000020(messages, "18i_000020", field);
        }

        public override void Unemployed_18j_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100720 pairs with rule code 18j.
            IFieldElement field = module.GetFieldElement("FK100720", 1);
            CheckVocationStatus_000020(messages, "18j_000020", field);
        }

        public override void RetiredAge_18k_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100721 pairs with rule code 18k.
            IFieldElement field = module.GetFieldElement("FK100721", 1);
            CheckVocationStatus_000020(messages, "18k_000020", field);
        }

        public override void RetiredDisability_18l_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100722 pairs with rule code 18l.
            IFieldElement field = module.GetFieldElement("FK100722", 1);
            CheckVocationStatus_000020(messages, "18l_000020", field);
        }

        public override void None_18m_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "DA")
            {
                return;
            }

            // Same pattern: key FK100723 pairs with rule code 18m, the last key in the DA range.
            IFieldElement field = module.GetFieldElement("FK100723", 1);
            CheckVocationStatus_000020(messages, "18m_000020", field);
        }

        public override void ReasonForDischarge_18_001780(IMessages messages, IModule module)
        {
            // The rule is gated only on the module being a discharge, not on the record type.
            var moduleID = module.ModuleElement.ModuleID;
            if (!IsDischarge(moduleID))
            {
                return;
            }

            IFieldElement reasonForDischarge = module.GetFieldElement("FK100915", 1);
            List<IFieldElement> list = null;

            // Only reason "8" forbids post-discharge vocational status entries. With any other
            // reason, the rule goes straight to not applicable.
            if (reasonForDischarge.ValidateValue == "8")
            {
                // Post Discharge Hospital Vocational Status levels 1a - 1m
                list = GetPostDischargeHospitalVocationalStatusList(module);
                // The first non-blank field raises a single message that carries every field in
                // the list, then returns. A list whose fields are all blank falls through to not
                // applicable.
                foreach (IFieldElement fieldElement in list)
                {
                    if (fieldElement.ValidateValue.Length > 0)
                    {
                        messages.Create("001780", list.ToArray());
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("001780");
        }

        public override void AdmissionClass_19A_000560(IMessages messages, IModule module)
        {
            // This rule needs both an AA or DA record type and an admission or discharge module.
            // Failing either returns without recording anything.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA" && recordType != "DA")
            {
                return;
            }

            var moduleID = module.ModuleElement.ModuleID;
            if (!IsAdmission(moduleID) && !IsDischarge(moduleID))
            {
                return;
            }

            IFieldElement admissionClass = module.GetFieldElement("FK100902", 1);

            // The record type is passed on so the helper can vary its check for AA and DA records.
            Check_AdmissionClass_000560(messages, recordType, admissionClass);
        }

        public override void AdmissionClass_19A_000570(IMessages messages, IModule module)
        {
            // The rule is gated on a discharge module alone, without a record-type check.
            var moduleID = module.ModuleElement.ModuleID;
            if (!IsDischarge(moduleID))
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkDateRequestedForAdmission = module.GetFieldElement("FK100908", 1);
            IFieldElement fkRehabDischargeDate = module.GetFieldElement("FK100905", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;
            string dateRequestedForAdmission = fkDateRequestedForAdmission.ValidateValue;
            string rehabDischargeDate = fkRehabDischargeDate.ValidateValue;
            // Class "2" with two valid dates raises the message when DateDiffDays gives less than
            // 4. A result of 3 is flagged and 4 is not, and negative results are also flagged. If
            // either date fails IsDate, the rule is not applicable.
            if (admissionClass == "2" && cCommonMethods.IsDate(dateRequestedForAdmission) &&
                cCommonMethods.IsDate(rehabDischargeDate) &&
                (cCommonMethods.DateDiffDays(dateRequestedForAdmission, rehabDischargeDate) < 4))
            {
                messages.Create("000570", fkAdmissionClass, fkDateRequestedForAdmission, fkRehabDischargeDate);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000570");
            }
        }

        public override void AdmissionClass_19A_000580(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            // FK100905 is read here as the date ready, the same key that rule 000570 reads as the
            // discharge date.
            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkDateRequestedForAdmission = module.GetFieldElement("FK100908", 1);
            IFieldElement fkDateReady = module.GetFieldElement("FK100905", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;
            string dateRequestedForAdmission = fkDateRequestedForAdmission.ValidateValue;
            string dateReady = fkDateReady.ValidateValue;

            // Either condition below can set the flag on its own. Both being true still produces
            // only one message.
            bool runError = false;
            // This error only applies for admission class 4
            if (admissionClass == "4")
            {
                // Date ready for admission is missing
                if (dateReady.Length == 0)
                {
                    runError = true;
                }

                // Number of days between the two dates is greater than 3
                if (cCommonMethods.IsDate(dateRequestedForAdmission) && cCommonMethods.IsDate(dateReady) &&
                    cCommonMethods.DateDiffDays(dateRequestedForAdmission, dateReady) > 3)
                {
                    runError = true;
                }
            }

            if (runError)
            {
                messages.Create("000580", fkAdmissionClass, fkDateRequestedForAdmission, fkDateReady);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000580");
            }
        }

        public override void AdmissionClass_19A_002100_Admission(IMessages messages, IModule module)
        {
            Boolean createError = false;
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // The admission class is read through GetFieldEdit rather than GetFieldElement, and
            // that same object is attached to the message.
            IFieldEdit fkAdmissionClass = module.GetFieldEdit("FK100902", 1);
            // The identifier is parsed before the record-type check, so it is read for every
            // record type, including those that then return.
            long fkSwiftUniqueIdentifier =
                cCommonMethods.ParseLong(module.GetFieldEdit("FK100006", 1).ValidateValue);


            // Only AA records continue. The early return records no key.
            if (recordType != "AA")
            {
                return;
            }

            // if q16 is Y do NOT allow q19A = 4
            if (module.GetFieldEdit("FK102405", 1).ValidateValue == "Y")
            {
                if (fkAdmissionClass.ValidateValue == "4")
                {
                    // The outcome rests on a database lookup for the parsed identifier. Without a
                    // "Y" in FK102405 and class "4", no query is made and the rule is not
                    // applicable.
                    createError = cVALREFEN_DataAccessMethods.CheckRehabDischargeRecordExists_19A_Admission(
                        fkSwiftUniqueIdentifier);
                }
            }

            if (createError)
            {
                messages.Create("002100", fkAdmissionClass);
            }
            else
            {
                messages.AddNotApplicableMessageKey("002100");
            }
        }

        public override void
            AdmissionClass_19A_000640_Discharge(
            IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // As in rule 002100, the identifier is parsed before the record-type gate.
            long fkSwiftUniqueIdentifier =
                cCommonMethods.ParseLong(module.GetFieldEdit("FK100006", 1).ValidateValue);
            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);


            if (recordType != "DA")
            {
                return;
            }

            // For a DA record, a matching admission record found by the data-access query raises
            // 000640 on the admission class field. Otherwise the rule is not applicable.
            if (cVALREFEN_DataAccessMethods.CheckRehabAdmissionRecordExists_19A_Discharge(fkSwiftUniqueIdentifier))
            {
                messages.Create("000640", fkAdmissionClass);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000640");
            }
        }

        public override void Readmission_19B_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkReadmissionFlag = module.GetFieldElement("FK100903", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;
            string readmissionFlag = fkReadmissionFlag.ValidateValue;

            // Only class "3" with a non-blank flag is checked, and the flag must then be "0" or
            // "1". For example, class "3" with flag "2" raises the message. A blank flag, or any
            // other class, is not applicable here.
            if ((admissionClass == "3") && readmissionFlag.Length > 0 &&
                readmissionFlag != "1" && readmissionFlag != "0")
            {
                // The generic "VALREFEN_0_1" message is filled in with the field's user header, with
                // the rule code used as the key.
                messages.Create("VALREFEN_0_1", "19B_000020", fkReadmissionFlag.FieldDetail.UserHeader, 0,
                    fkReadmissionFlag);
            }
            else
            {
                messages.AddNotApplicableMessageKey("19B_000020");
            }
        }

        public override void Readmission_19B_000600(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkReadmissionFlag = module.GetFieldElement("FK100903", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;

            // Complements 19B_000020: any non-blank readmission flag with a class other than "3"
            // is an error. A blank class counts as not "3".
            if ((fkReadmissionFlag.ValidateValue.Length > 0) && (admissionClass != "3"))
            {
                messages.Create("000600", fkReadmissionFlag, fkAdmissionClass);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000600");
            }
        }

        public override void ReadmissionPlanned_19C_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkReadmissionFlag = module.GetFieldElement("FK100903", 1);
            IFieldElement fkReadmissionPlannedFlag = module.GetFieldElement("FK100904", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;
            string readmissionFlag = fkReadmissionFlag.ValidateValue;
            string readmissionPlannedFlag = fkReadmissionPlannedFlag.ValidateValue;

            // The value check runs either when class is "3" with readmission "1", or when a
            // planned flag is present at all.
            if ((admissionClass == "3" && readmissionFlag == "1") || readmissionPlannedFlag.Length > 0)
            {
                // A blank planned flag fails this test too. So class "3" with readmission "1" and
                // no planned flag raises the message, which means the planned flag is required in
                // that case.
                if ((readmissionPlannedFlag != "0") && (readmissionPlannedFlag != "1"))
                {
                    messages.Create("VALREFEN_0_1", "19C_000020",
                        fkReadmissionPlannedFlag.FieldDetail.UserHeader, 0, fkReadmissionPlannedFlag,
                        fkReadmissionFlag, fkAdmissionClass);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("19C_000020");
        }

        public override void ReadmissionPlanned_19C_000610(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkReadmissionFlag = module.GetFieldElement("FK100903", 1);
            IFieldElement fkReadmissionPlannedFlag = module.GetFieldElement("FK100904", 1);


            string admissionClass = fkAdmissionClass.ValidateValue;
            string readmissionFlag = fkReadmissionFlag.ValidateValue;
            string readmissionPlannedFlag = fkReadmissionPlannedFlag.ValidateValue;
            bool runError = false;

            // Class "3" allows a planned flag only when the readmission flag is "1". For example,
            // readmission "0" with planned "1" raises the error.
            if (admissionClass == "3")
            {
                // readmission flag must be yes when class 3
                if (readmissionFlag != "1" && readmissionPlannedFlag.Length > 0)
                {
                    runError = true;
                }
            }
            else if (admissionClass == "1" || admissionClass == "2" || admissionClass == "4" || admissionClass == "5")
            {
                // readmission planned flag is not allowed when class is not 3
                if (readmissionPlannedFlag.Length > 0)
                {
                    runError = true;
                }
            }


            if (runError)
            {
                messages.Create("000610", fkReadmissionPlannedFlag, fkReadmissionFlag, fkAdmissionClass);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000610");
            }
        }

        public override void DateReadyAdmissionKnown_20A_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkDateReadyForAdmissionFlag = module.GetFieldElement("FK100906", 1);
            string dateReadyForAdmissionFlag = fkDateReadyForAdmissionFlag.ValidateValue;

            // A blank flag is allowed. Any other value must be "0" or "1", so "2" or "Y" raises
            // the generic message.
            if (dateReadyForAdmissionFlag.Length > 0 &&
                dateReadyForAdmissionFlag != "0" &&
                dateReadyForAdmissionFlag != "1")
            {
                messages.Create("VALREFEN_0_1", "20A_000020",
                    fkDateReadyForAdmissionFlag.FieldDetail.UserHeader, 0,
                    fkDateReadyForAdmissionFlag);
            }
            else
            {
                messages.AddNotApplicableMessageKey("20A_000020");
            }
        }

        public override void DateReadyAdmission_20B_000620(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkDateReadyForAdmissionFlag = module.GetFieldElement("FK100906", 1);
            IFieldElement fkDateReady = module.GetFieldElement("FK100907", 1);

            string dateReadyForAdmissionFlag = fkDateReadyForAdmissionFlag.ValidateValue;
            string dateReady = fkDateReady.ValidateValue;
            // A date ready may only be given when the flag is "1" or blank. For example, flag "0"
            // with a date raises 000620, while a blank flag with a date is not applicable.
            if (dateReadyForAdmissionFlag.Length > 0 && dateReadyForAdmissionFlag != "1" &&
                dateReady.Length > 0)
            {
                messages.Create("000620", fkDateReadyForAdmissionFlag, fkDateReady);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000620");
            }
        }

        public override void DateReadyInvalid_20B_000040(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkDateReady = module.GetFieldElement("FK100907", 1);

            // The rule code passed here is written with a lowercase "b", unlike the method name.
            CheckIsInvalidDate_000040(messages, "20b_000040", fkDateReady);
        }

        public override void DateReadyInvalid_20B_000630(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkRequestedForAdmissionDate = module.GetFieldElement("FK100908", 1);
            IFieldElement fkDateReady = module.GetFieldElement("FK100907", 1);

            string requestedForAdmissionDate = fkRequestedForAdmissionDate.ValidateValue;
            string dateReady = fkDateReady.ValidateValue;
            // No IsDate check comes before this call, unlike rules 000570 and 000580. A negative
            // result from DateDiffCompare raises 000630, and blank or malformed dates are handled
            // as DateDiffCompare handles them.
            if (cCommonMethods.DateDiffCompare(dateReady, requestedForAdmissionDate) < 0)
            {
                messages.Create("000630", fkDateReady, fkRequestedForAdmissionDate);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000630");
            }
        }

        public override void AdmissionDate_21_000510(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkRequestedForAdmissionDate = module.GetFieldElement("FK100908", 1);

            // The field key is passed as a string alongside its element, so the helper can use the
            // key as well as the value.
            CheckIsValidDate_000510(messages, module, "21_000510", "FK100908",
                fkRequestedForAdmissionDate);
        }

        public override void ReferralSource_22_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkReferralSource = module.GetFieldElement("FK100909", 1);
            string referralSource = fkReferralSource.ValidateValue;

            // Matching is exact and case-sensitive, so "1" is rejected although "01" is accepted.
            // The list is rebuilt on every call.
            List<string> validSource = new List<string>
            {
                "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "97", "-50", "-70"
            };

            // A blank source is treated as not applicable, not as invalid.
            if (referralSource.Length > 0 &&
                !validSource.Contains(referralSource))
            {
                messages.Create("22_000020", fkReferralSource);
            }
            else
            {
                messages.AddNotApplicableMessageKey("22_000020");
            }
        }

        public override void ReferralSource_22_000650(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkAdmissionClass = module.GetFieldElement("FK100902", 1);
            IFieldElement fkReferralSource = module.GetFieldElement("FK100909", 1);

            string admissionClass = fkAdmissionClass.ValidateValue;
            string referralSource = fkReferralSource.ValidateValue;

            // For class "5", a given referral source must be "04" or "05". For example, class "5"
            // with source "03" raises 000650, while a blank source is not applicable.
            if (admissionClass == "5" && referralSource.Length > 0 &&
                referralSource != "04" && referralSource != "05")
            {
                messages.Create("000650", fkReferralSource, fkAdmissionClass);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000650");
            }
        }

        public override void ReferralProvince_23A_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkReferralProvince = module.GetFieldElement("FK100910", 1);
            string referralProvince = fkReferralProvince.ValidateValue;

            // List.Contains uses ordinal string equality, so lowercase codes such as "on" are
            // rejected here as well as by the uppercase rule 23A_000023.
            List<string> validProvince = new List<string>
            {
                "NL",
                "PE",
                "NS",
                "NB",
                "QC",
                "ON",
                "MB",
                "SK",
                "AB",
                "BC",
                "NT",
                "YT",
                "NU",
                "-50",
                "-70",
                "-90"
            };

            // A blank province is not applicable.
            if (referralProvince.Length > 0 && !validProvince.Contains(referralProvince))
            {
                messages.Create("23A_000020", fkReferralProvince);
            }
            else
            {
                messages.AddNotApplicableMessageKey("23A_000020");
            }
        }

        public override void ReferralProvince_23A_000023(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            // Reads FK100910, the same key that 23A_000020 checks against the province list.
            IFieldElement fkReferralProvinceFacilityNumber = module.GetFieldElement("FK100910", 1);

            // The decision rests with the shared uppercase helper, under this rule's own code.
            CheckIsUpperCase_000023(messages, "23A_000023", fkReferralProvinceFacilityNumber);
        }

        public override void ReferralSourceFacilityNumber_23B_000023(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkReferralSourceFacilityNumber = module.GetFieldElement("FK100911", 1);

            // Same helper as 23A_000023, applied to the facility-number field FK100911.
            CheckIsUpperCase_000023(messages, "23B_000023", fkReferralSourceFacilityNumber);
        }

        public override void ReferralSourceFacilityNumber_23B_000680(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkReferralSource = module.GetFieldElement("FK100909", 1);
            IFieldElement fkReferralSourceFacilityNumber = module.GetFieldElement("FK100911", 1);
            IFieldElement fkFacilityNumber = module.GetFieldElement("FK100104", 1);

            string referralSource = fkReferralSource.ValidateValue;
            string referralSourceFacilityNumber = fkReferralSourceFacilityNumber.ValidateValue;
            string facilityNumber = fkFacilityNumber.ValidateValue;
            // With source "03" or "05", the referral facility must differ from the record's own
            // facility (FK100104). Two blank values compare equal and so also raise the message.
            if ((referralSource == "03" || referralSource == "05")
                && referralSourceFacilityNumber == facilityNumber)
            {
                messages.Create("000680", fkReferralSource, fkReferralSourceFacilityNumber, fkFacilityNumber);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000680");
            }
        }

        public override void ReferralSourceFacilityNumber_23B_000690(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            IFieldElement fkReferralProvinceFacilityNumber = module.GetFieldElement("FK100910", 1);
            IFieldElement fkReferralSourceFacilityNumber = module.GetFieldElement("FK100911", 1);

            string referralProvinceFacilityNumber = fkReferralProvinceFacilityNumber.ValidateValue;
            string referralSourceFacilityNumber = fkReferralSourceFacilityNumber.ValidateValue;
            // When the province value is non-blank and IsNegativeValue_50_70_90 accepts it, the
            // referral facility number must be exactly "99999". Any other value, including blank,
            // raises 000690.
            if (referralProvinceFacilityNumber.Length > 0
                && IsNegativeValue_50_70_90(referralProvinceFacilityNumber)
                && referralSourceFacilityNumber != "99999")
            {
                messages.Create("000690", fkReferralProvinceFacilityNumber, fkReferralSourceFacilityNumber);
            }
            else
            {
                messages.AddNotApplicableMessageKey("000690");
            }
        }

        public override void ReferralSourceFacilityNumber_23B_000690_PROV(IMessages messages, IModule module)
        {
            // This variant has no record-type check of its own. It reports under the same code
            // "000690" through the shared helper.
            CheckReferralSourceFacilityNumber_23B_000690(module, messages, "000690");
        }

        public override void RP_ProvincePlan_24A_000020(IMessages messages, IModule module)
        {
            // The wrapper does no record-type check. It passes the module so the helper can read
            // more fields, along with the payment field FK101021.
            CheckResponsibilityForPayment_000020(messages, module, "24A_000020",
                module.GetFieldElement("FK101021", 1));
        }

        public override void RP_PELRARO_WSIB_24B_000020(IMessages messages, IModule module)
        {
            // Same pattern as 24A, with field FK101022 and rule code 24B_000020.
            CheckResponsibilityForPayment_000020(messages, module, "24B_000020",
                module.GetFieldElement("FK101022", 1));
        }
    }
}
