namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess.Cache.LookUps;
    using LORLANIX.Utility;

    /// <summary>
    /// Attribute State Logic for SDS2013.
    /// </summary>
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
        // Occurrence the single-occurrence state results are reported on (the first).
        private const int cPrimaryOccurrence = 1;
        /// <summary>
        /// Initializes a new instance of the <see cref="SDS_StateMethods2013"/> class.
        /// </summary>
        /// <param name="cachedLookUps"></param>
        internal SDS_StateMethods2013(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }

        /// <summary>
        /// Maps a profile element's code letter to an enabled/status pair for the given field.
        /// Codes "C", "E", "HE", "HR" and "HW" leave the field editable with the matching status;
        /// any other code, including an empty or unknown one, disables the field with Normal
        /// status. The result always ends with true, unlike most enabled results in this class,
        /// which end with false.
        /// </summary>
        private IStateResult SDS_BasicOption(ICoreController coreController, IModuleElement moduleElement, string basicOption, eProfileElement basicOptionState)
        {
            eFieldEnabled isEnabled;
            eFieldStatus status;

            // The lookup key is basicOptionState, read from this record's profile element links.
            // The code is compared exactly, so a lower-case code such as "c" falls to the disabled
            // default.
            switch (coreController.CoreControlDetail.Profile.GetProfileElement(moduleElement.RecordProfileLinks.ProfileElementLinks, basicOptionState))
            {
                case "C":
                    isEnabled = eFieldEnabled.Enable;
                    status = eFieldStatus.SystemRequire;
                    break;
                case "E":
                    isEnabled = eFieldEnabled.Enable;
                    status = eFieldStatus.SystemRequire;
                    break;
                case "HE":
                    isEnabled = eFieldEnabled.Enable;
                    status = eFieldStatus.SystemRequire;
                    break;
                case "HR":
                    isEnabled = eFieldEnabled.Enable;
                    status = eFieldStatus.SystemRequire;
                    break;
                case "HW":
                    isEnabled = eFieldEnabled.Enable;
                    status = eFieldStatus.CIHIWarn;
                    break;
                default:
                    isEnabled = eFieldEnabled.Disable;
                    status = eFieldStatus.None;
                    break;
            }

            return new cStateResult(basicOption, cPrimaryOccurrence, isEnabled, status, true);
        }

        #region SDS_StateMethodsBase overrides ==============================================================
        public override IStateResult SDS_AbstractProfileName(bool isAbstractProfile)
        {
            // The profile name is editable only when the record is an abstract profile. The last
            // constructor flag is false here and true when the field is disabled.
            if (isAbstractProfile)
            {
                return new cStateResult("FK29996", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK29996", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult SDS_RegionID(int regionCount, bool isAbstractProfile, IFieldEdit hospitalID)
        {
            if (!isAbstractProfile)
            {
                return new cStateResult("FK20012", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None);
            }

            eFieldEnabled isEnabled = eFieldEnabled.Enable;

            // A region is editable only while no hospital is chosen. A hospital value that parses
            // to a number greater than zero locks the region.
            if (cCommonMethods.ParseLong(hospitalID.SystemValue) > 0)
            {
                isEnabled = eFieldEnabled.Disable;
            }

            return new cStateResult("FK20012", cPrimaryOccurrence, isEnabled, eFieldStatus.None);
        }

        public override IStateResult SDS_HospitalID(int hospitalCount, bool isAbstractProfile, IFieldEdit regionID)
        {
            if (!isAbstractProfile)
            {
                return new cStateResult("FK20013", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None);
            }

            eFieldEnabled isEnabled = eFieldEnabled.Enable;

            // The mirror of SDS_RegionID: a region value that parses to a number greater than zero
            // locks the hospital. When both hold values, both end up disabled.
            if (cCommonMethods.ParseLong(regionID.SystemValue) > 0)
            {
                isEnabled = eFieldEnabled.Disable;
            }

            return new cStateResult("FK20013", cPrimaryOccurrence, isEnabled, eFieldStatus.None);
        }

        /// <summary>
        /// This method is called to check the state of the chart number
        /// </summary>
        /// <param name="isAbstractProfile"></param>
        /// <returns></returns>
        public override IStateResult SDS_ChartNumber(bool isAbstractProfile)
        {
            // Both branches disable the chart number. They differ only in status and in the last
            // constructor flag.
            if (isAbstractProfile)
            {
                return new cStateResult("FK20020", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // If it is not AbstractProfile, then disable the field.
                return new cStateResult("FK20020", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the state of the institution number
        /// </summary>
        /// <param name="isAbstractProfile"></param>
        /// <returns></returns>
        public override IStateResult SDS_InstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK20014", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // When file creation is flagged "Y", in any case, the institution number is locked to
            // the value already set.
            if (isFileCreate.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK20014", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
            }
            else
            {
                return new cStateResult("FK20014", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the state of the Batch Year
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_BatchYear()
        {
            return new cStateResult("FK20015", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// This method is called to check the state of the Batch Period 
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_BatchPeriod()
        {
            return new cStateResult("FK20016", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// This method is called to check the state of the Batch Number
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_BatchNumber()
        {
            return new cStateResult("FK20017", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// This method is called to Abstract Number 
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_AbstractNumber()
        {
            return new cStateResult("FK20018", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// This method is called to Coder Number 
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_CoderNumber()
        {
            return new cStateResult("FK20019", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
        }

        /// <summary>
        /// This method is called to check the state of the Register Number
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_RegisterNumber(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            // An entry code of "S" or an admission category of "R" disables the register number
            // before any province rule is applied. These tests are case-insensitive, while the
            // province comparison below is exact.
            if ((entryCode.ValidateValue.ToUpper() == "S") || (admissionCategory.ValidateValue.ToUpper() == "R"))
            {
                return new cStateResult("FK20022", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            // These three provinces get ConditionalRequired. Every other province, including an
            // empty one, gets Required.
            if ((submittingProvince == "NB") || (submittingProvince == "ON") || (submittingProvince == "YT"))
            {
                return new cStateResult("FK20022", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            return new cStateResult("FK20022", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the Register Number
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_SecondChartRegisterNumber()
        {
            return new cStateResult("FK20023", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the SDS_HealthCareNumber
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_HealthCareNumber()
        {
            return new cStateResult("FK20102", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the SDS_HCNVersion
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_HCNVersion(IFieldEdit hcnProvince)
        {
            // The comparison is exact and case-sensitive. Only the upper-case value "ON" enables
            // the version field; a lower-case "on" disables it.
            if (hcnProvince.ValidateValue == "ON")
            {
                return new cStateResult("FK20103", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK20103", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// This method is called to check the state of the SDS_HCNProvince
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_HCNProvince()
        {
            return new cStateResult("FK20107", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// This method is called to check the state of the Responsible for Payment
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_ResponsibleForPayment(IFieldEdit admissionCategory)
        {
            // Either "R" or "S" admission category, in any case, disables responsible-for-payment.
            if ((admissionCategory.ValidateValue.ToUpper() == "R") || (admissionCategory.ValidateValue.ToUpper() == "S"))
            {
                return new cStateResult("FK20108", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            else
            {
                return new cStateResult("FK20108", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        /// <summary>
        /// This method is called to check the state of the Post Code
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_PostalCode()
        {
            return new cStateResult("FK20104", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the Residence Code
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_ResidenceCode(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            switch (submittingProvince)
            {
                case "NF":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "NB":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "NT":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "NU":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "MB":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "YT":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "PE":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "SK":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                case "BC":
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

                // Nova Scotia disables residence code under the same "S" entry or "R" category
                // condition that disables register number. Every other value leaves the field
                // conditionally required.
                case "NS":
                    if ((entryCode.ValidateValue.ToUpper() != "S") && (admissionCategory.ValidateValue.ToUpper() != "R"))
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }
                    else
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
                    }

                case "AB":
                    // institutionType is compared as the string "1". Any other value, including an
                    // empty string, takes the Required branch.
                    if (institutionType == "1")
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }
                    else
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }

                case "ON":
                    if (institutionType == "1")
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }
                    else
                    {
                        return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }

                // Any province not listed, including an empty one, disables residence code with
                // Required status.
                default:
                    return new cStateResult("FK20105", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
        }

        /// <summary>
        /// This method is called to check the state of the SDS_Gender
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_Gender()
        {
            return new cStateResult("FK20106", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the SDS_BirthDate
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_BirthDate()
        {
            return new cStateResult("FK20109", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of the Estimated Birth Date
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_BirthDateEstimated(IFieldEdit birthDate)
        {
            // Only this exact birth-date string disables the estimated flag. Any other value,
            // including an empty one, leaves the flag editable.
            if (birthDate.ValidateValue == "9999/09/01")
            {
                return new cStateResult("FK20113", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            else
            {
                return new cStateResult("FK20113", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        /// <summary>
        /// This method is called to check the state of the Last Name.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_LastName(string provinceCode)
        {
            if (provinceCode == "MB")
            {
                return new cStateResult("FK20115", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK20115", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// This method is called to check the state of the First Name.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_FirstName(string provinceCode)
        {
            if (provinceCode == "MB")
            {
                return new cStateResult("FK20117", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK20117", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// This method is called to check the state of the Weight in grams.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            // The order of the tests matters. Entry code "S" wins over the newborn test, so an "S"
            // record with ageDays under 29 still comes out Required and enabled.
            if (entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK20502", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if ((entryCode.ValidateValue.ToUpper() == "N") || (ageDays < 29))
            {
                if (cCommonMethods.IsDate(birthDate.ValidateValue))
                {
                    return new cStateResult("FK20502", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            else if ((institutionNumber.Left(1) == "6") && (entryCode.ValidateValue.ToUpper() == "S"))
            {
                return new cStateResult("FK20502", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            return new cStateResult("FK20502", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        /// <summary>
        /// This method is called to check the state of Admit Date
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_AdmitDate(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK20302", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK20302", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the state of Admit Time
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_AdmitTime(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK20303", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK20303", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the state of Service Facility 1/Transfer From Patient Service(Hospital #1),Entry Code.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_InstitutionFrom(IFieldEdit entryCode, IFieldEdit mainPatientService)
        {
            if (entryCode.ValidateValue.ToUpper() == "N")
            {
                return new cStateResult("FK20304", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            // Either of these two main patient service values disables institution-from, just as
            // an "N" entry code does above.
            if ((mainPatientService.ValidateValue == "54") || (mainPatientService.ValidateValue == "89"))
            {
                return new cStateResult("FK20304", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            return new cStateResult("FK20304", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of Admit Category 
        /// Positions 3-4
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_AdmitCategory()
        {
            return new cStateResult("FK20305", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of Entry Code
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_EntryCode()
        {
            return new cStateResult("FK20306", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of Admit by Ambulance
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_AdmitAmbulance()
        {
            return new cStateResult("FK20307", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the State of Readmit Code
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_ReAdmitCode(string submittingProvince, string institutionType, IFieldEdit entryCode)
        {
            // Readmit code is editable only for institution type "1" with an entry code other than
            // "S".
            if (institutionType != "1")
            {
                return new cStateResult("FK20308", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            if (entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK20308", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            return new cStateResult("FK20308", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the state of Date Patient Left ED
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_DatePatientLeftED(string submittingProvince, string institutionType, IFieldEdit timePatientLeftED, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            // The date left ED is used only for an "E" entry code at institution type "1";
            // anything else disables it.
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK20309", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            if (institutionType != "1")
            {
                return new cStateResult("FK20309", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            if (timePatientLeftED.ValidateValue.Length > 0)
            {
                return new cStateResult("FK20309", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            if ((institutionNumber.Left(1) == "5") || (institutionNumber.Left(1) == "6") || (institutionNumber.Left(1) == "9"))
            {
                // Always true at this point, because the two early returns above already guarantee
                // an "E" entry code and institution type "1". Only the institution-number prefix
                // decides this branch.
                if ((institutionType == "1") && (entryCode.ValidateValue.ToUpper() == "E"))
                {
                    return new cStateResult("FK20309", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }

            // Returns null rather than a result when the entry code is "E", the institution type
            // is "1", the time-left field is empty and the institution number does not start with
            // 5, 6 or 9. Callers must accept a null state.
            return null;
        }

        /// <summary>
        /// This method is called to check the state of Time Patient Left ED
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_TimePatientLeftED(string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            // The same "E" entry code and institution type "1" gate as the date left ED.
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK20310", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            if (institutionType != "1")
            {
                return new cStateResult("FK20310", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            // The date and time left ED each become ConditionalRequired once the other one holds a
            // value. Filling either field changes the state of its partner.
            if (datePatientLeftED.ValidateValue.Length > 0)
            {
                return new cStateResult("FK20310", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            // Returns null when the entry code is "E", the institution type is "1" and the
            // date-left field is empty. Callers must handle a null state just as they do for the
            // date field.
            return null;
        }

        /// <summary>
        /// This method is called to check the state of ED wait time
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_WaitTimeED()
        {
            return new cStateResult("FK20311", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.None);
        }

        /// <summary>
        /// This method checks the state of the Discharge Date.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_DischargeDate(bool isAbstractProfile)
        {
            // isAbstractProfile is ignored here, so the result is the same for both profile kinds.
            return new cStateResult("FK20402", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method checks the state of the Discharge Time.
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_DischargeTime(bool isAbstractProfile)
        {
            // isAbstractProfile is ignored here, as it is for the discharge date.
            return new cStateResult("FK20403", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the State of EIP - Facility (To)
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_InstitutionTo(IFieldEdit dischargeDisposition)
        {
            // Any of these dispositions disables institution-to. Values are compared as two-digit
            // strings, so "5" does not match "05".
            if ((dischargeDisposition.ValidateValue == "05") || (dischargeDisposition.ValidateValue == "06") || (dischargeDisposition.ValidateValue == "07") || (dischargeDisposition.ValidateValue == "08") || (dischargeDisposition.ValidateValue == "09") || (dischargeDisposition.ValidateValue == "12"))
            {
                return new cStateResult("FK20404", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            else
            {
                return new cStateResult("FK20404", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        /// <summary>
        /// This method is called to check the State of EIP - Discharge Disposition
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_DischargeDisposition()
        {
            return new cStateResult("FK20405", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the State of EIP - Maternal/Newborn Chart Number
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_MaternalNewbornChart(string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // CheckMaternalNewborn's result is handled as 0 for disabled, 1 for
            // ConditionalRequired, and any other value for enabled Required.
            switch (CheckMaternalNewborn(institutionType, entryCode, admissionCategory, diagnosisCodes, diagnosisTypes))
            {
                case 0:
                    return new cStateResult("FK20024", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
                case 1:
                    return new cStateResult("FK20024", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                default:
                    return new cStateResult("FK20024", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        /// <summary>
        /// This method is called to check the State of EIP - Discharge Date of Newborn
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_NewbornDischargeDate(string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // In this method case 1 and the default give the same enabled Required result. Only 0
            // disables the field.
            switch (CheckMaternalNewborn(institutionType, entryCode, admissionCategory, diagnosisCodes, diagnosisTypes))
            {
                case 0:
                    return new cStateResult("FK20409", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
                case 1:
                    return new cStateResult("FK20409", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                default:
                    return new cStateResult("FK20409", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        /// <summary>
        /// This method is called to check the State of Unique Lifetime Identifier
        /// </summary>
        /// <returns></returns>
        public override IStateResult SDS_UniqueLifetimeID(string submittingProvince, IFieldEdit admissionCategory)
        {
            if (submittingProvince != "AB")
            {
                return new cStateResult("FK20505", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }

            // For Alberta, the identifier is ExpectedRequired unless the admission category is
            // "S", "R" or "C", in any case. Those three categories, and every other province, give
            // HideRequired.
            if ((admissionCategory.ValidateValue.ToUpper() != "S") && (admissionCategory.ValidateValue.ToUpper() != "R") && (admissionCategory.ValidateValue.ToUpper() != "C"))
            {
                return new cStateResult("FK20505", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
            else
            {
                return new cStateResult("FK20505", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the State of Glasgow Coma Scale
        /// </summary>
        /// <param name="ageYears"></param>
        /// <param name="diagnosisCodes"></param>
        /// <returns></returns>
        public override IStateResult SDS_GlasgowComaScale(string ageYears, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            bool isRequired = false;
            string diagCode;
            string diagType;

            // Each diagnosis code is paired with its type by OccurrenceNumber - 1. This assumes
            // diagnosisTypes holds at least as many entries as the highest occurrence number, with
            // occurrences starting at 1; otherwise the index throws.
            foreach (var v in diagnosisCodes)
            {
                diagCode = v.Left(3);
                diagType = diagnosisTypes[v.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diagCode == "S06")
                {
                    // One "S06" code with a qualifying type is enough to set isRequired. Later
                    // codes never reset it, so the order of the list does not matter.
                    if ((diagType == "M") || (diagType == "1") || (diagType == "2") || (diagType == "W") || (diagType == "X") || (diagType == "Y"))
                    {
                        isRequired = true;
                    }
                }
            }

            if (!isRequired)
            {
                return new cStateResult("FK20504", cPrimaryOccurrence, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            else if (isRequired && (cCommonMethods.ParseInteger(ageYears) > 3))
            {
                return new cStateResult("FK20504", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            return new cStateResult("FK20504", cPrimaryOccurrence, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// This method is called to check the State of Transfer Patient Code
        /// </summary>
        /// <returns></returns>
        public override void SDS_PatientService(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> transferDays)
        {
            // A positive occurrenceNumber evaluates only that occurrence, reading transferDays at
            // index occurrenceNumber - 1, so the list must reach that index. Zero evaluates every
            // entry, and a negative value adds no result at all.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_PatientService(occurrenceNumber, transferDays[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var v in transferDays)
                {
                    stateResults.Include(CheckSDS_PatientService(v.OccurrenceNumber, v));
                }
            }
        }

        /// <summary>
        /// This method is called to check the State of Transfer Patient Code
        /// </summary>
        /// <returns></returns>
        private IStateResult CheckSDS_PatientService(int occurrenceNumber, IFieldEdit transferDay)
        {
            // The first occurrence is always ConditionalRequired. Any later one becomes
            // ConditionalRequired only once its paired transfer day holds a value.
            if ((occurrenceNumber == 1) || (transferDay.ValidateValue.Length > 0))
            {
                return new cStateResult("FK20903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK20903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the Length Of Stay
        /// </summary>
        /// <returns></returns>
        public override void SDS_TransferDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patientServices)
        {
            // Same selection rule as SDS_PatientService: a positive value picks one occurrence by
            // index occurrenceNumber - 1, zero processes all of them, and a negative value does
            // nothing.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_TransferDays(occurrenceNumber, patientServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var v in patientServices)
                {
                    stateResults.Include(CheckSDS_TransferDays(v.OccurrenceNumber, v));
                }
            }
        }

        /// <summary>
        /// This method is called to check the Length Of Stay
        /// </summary>
        /// <returns></returns>
        private IStateResult CheckSDS_TransferDays(int occurrenceNumber, IFieldEdit patientService)
        {
            // Unlike patient service, the first occurrence of transfer days is never
            // ConditionalRequired. Only occurrences from 2 up with a filled patient service
            // qualify.
            if ((occurrenceNumber >= 2) && (patientService.ValidateValue.Length > 0))
            {
                return new cStateResult("FK20905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK20905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }

        /// <summary>
        /// This method is called to check the Provider Type
        /// </summary>
        /// <returns></returns>
        public override void SDS_ProviderType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            // Same selection rule as the other per-occurrence methods, with the provider number
            // list indexed by occurrenceNumber - 1.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckSDS_ProviderType(occurrenceNumber, providerNumbers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var v in providerNumbers)
                {
                    stateResults.Include(CheckSDS_ProviderType(v.OccurrenceNumber, v));
                }
            }
        }

        /// <summary>
        /// This method is called to check the Provider Type
        /// </summary>
        /// <returns></returns>
        private IStateResult CheckSDS_ProviderType(int occurrenceNumber, IFieldEdit providerNumber)
        {
            // The first provider type is always ConditionalRequired, and later ones become so only
            // once their paired provider number is filled.
            if ((occurrenceNumber == 1) || (providerNumber.ValidateValue.Length > 0))
            {
                return new cStateResult("FK21003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK21003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
            }
        }
        #endregion
    }
}
