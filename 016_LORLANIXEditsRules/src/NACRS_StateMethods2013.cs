/*
 * Decides, for one field at a time, whether it is enabled, which requirement status it carries
 * (none, system-required or CIHIWarn) and whether its value is to be blanked, and returns that as
 * a cStateResult keyed by field key and occurrence number. The inputs all come from the caller:
 * the profile and its CD-key permissions through ICoreController, flags such as isAbstractProfile,
 * module-level and care-group strings, the record type, and the current ValidateValue or
 * SystemValue of related fields. The methods shown read no fields of their own, so their call
 * order does not matter. Several pairs read each other's values, so one field's result shifts when
 * its partner changes: arrival date and time, triage date and time, and region and hospital ID.
 * Some overrides return null instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
    {
        #region Constructor

        /// <summary>
        /// Constructor for NACRS_StateMethods2013.
        /// </summary>
        internal NACRS_StateMethods2013(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }

        #endregion

        #region Basic Option

        /// <summary>
        /// Basic Option.
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="moduleElement"></param>
        /// <param name="basicOption"></param>
        /// <param name="basicOptionState"></param>
        /// <returns></returns>
        private IStateResult NACRS_BasicOption(ICoreController coreController, IModuleElement moduleElement, string basicOption, eProfileElement basicOptionState)
        {
            // The profile element found for basicOptionState picks the outcome. Any string not
            // listed in a case goes to the default and disables the field. Only enabled and status
            // vary between cases.
            eFieldEnabled enabled;
            eFieldStatus status;

            switch (coreController.CoreControlDetail.Profile.GetProfileElement(moduleElement.RecordProfileLinks.ProfileElementLinks, basicOptionState))
            {
                // C is the only setting that makes the option system-required. E, HE and HR all
                // enable it with no status.
                case "C": // Core
                    enabled = eFieldEnabled.Enable;
                    status = eFieldStatus.SystemRequire;
                    break;
                case "E":
                    enabled = eFieldEnabled.Enable;
                    status = eFieldStatus.None;
                    break;
                case "HE":
                    enabled = eFieldEnabled.Enable;
                    status = eFieldStatus.None;
                    break;
                case "HR":
                    enabled = eFieldEnabled.Enable;
                    status = eFieldStatus.None;
                    break;
                // HW is the only setting that enables the option while attaching the CIHIWarn
                // status instead of a requirement.
                case "HW":
                    enabled = eFieldEnabled.Enable;
                    status = eFieldStatus.CIHIWarn;
                    break;
                default: // N or missing
                    enabled = eFieldEnabled.Disable;
                    status = eFieldStatus.None;
                    break;
            }

            // basicOption becomes the result's field key. The last argument is true for every
            // profile setting, unlike most results here, which pass false when the field is
            // enabled.
            return new cStateResult(basicOption, 1, enabled, status, true);
        }

        #endregion

        #region CheckBloodFields

        /// <summary>
        /// Checks to see if the fields that follow should be initialized or not.
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        protected override IStateResult CheckBloodFields(string fieldKey, IModule module)
        {
            // The defaults leave the field disabled with no status. isValueBlank starts false and
            // becomes true only for the nine keys tested next, so outside the first branch below
            // the blank flag depends on fieldKey alone.
            bool isValueBlank = false;
            eFieldEnabled enabled = eFieldEnabled.Disable;
            eFieldStatus status = eFieldStatus.None;

            // if we're dealing with one of the supplied fields
            if (fieldKey == "FK30924" ||
                fieldKey == "FK30928" ||
                fieldKey == "FK30932" ||
                fieldKey == "FK30940" ||
                fieldKey == "FK30944" ||
                fieldKey == "FK30948" ||
                fieldKey == "FK30936" ||
                fieldKey == "FK30952" ||
                fieldKey == "FK30956")
            {
                isValueBlank = true;
            }

            // Each indicator is read at occurrence 1. Every comparison below uppercases
            // ValidateValue first, so "y" counts as yes just like "Y".
            IFieldEdit bld_BloodIssuedBloodProductIndicator = module.Fields["FK30902"].FieldEdit(1);
            IFieldEdit bld_BloodIssuedPackedRedBloodCellIndicator = module.Fields["FK30903"].FieldEdit(1);
            IFieldEdit bld_BloodIssuedPlasmaIndicator = module.Fields["FK30907"].FieldEdit(1);
            IFieldEdit bld_BloodIssuedCryoprecipitateIndicator = module.Fields["FK30911"].FieldEdit(1);
            IFieldEdit bld_BloodIssuedRedBloodCellLeukoreducedIndicator = module.Fields["FK30915"].FieldEdit(1);
            IFieldEdit bld_BloodIssuedPlateletLeukoreducedIndicator = module.Fields["FK30919"].FieldEdit(1);

            // if blood issued blood product indicator is NOT set to yes
            if (bld_BloodIssuedBloodProductIndicator.ValidateValue.ToUpper() != "Y")
            {
                // When the main blood-product indicator FK30902 is anything but Y, the field stays
                // disabled and is blanked whatever its key.
                status = eFieldStatus.None;
                isValueBlank = true;
            }
            else if (bld_BloodIssuedPackedRedBloodCellIndicator.ValidateValue.ToUpper() != "Y" &&
                      bld_BloodIssuedPlasmaIndicator.ValidateValue.ToUpper() != "Y" &&
                      bld_BloodIssuedCryoprecipitateIndicator.ValidateValue.ToUpper() != "Y" &&
                      bld_BloodIssuedRedBloodCellLeukoreducedIndicator.ValidateValue.ToUpper() != "Y" &&
                      bld_BloodIssuedPlateletLeukoreducedIndicator.ValidateValue.ToUpper() != "Y")
            {
                // This branch runs when FK30902 is Y but none of the five product indicators is Y.
                // Example: key FK30924, FK30902 "y" and all five others "N" gives Enable,
                // SystemRequire and blank true. With FK30903 "Y" instead, the else branch runs.
                enabled = eFieldEnabled.Enable;
                status = eFieldStatus.SystemRequire;
            }
            else
            {
                // At least one product indicator is Y, so enabled keeps its Disable default and
                // the blank flag still comes from the key list.
                status = eFieldStatus.None;
            }

            return new cStateResult(fieldKey, 1, enabled, status, isValueBlank);
        }

        #endregion

        #region Set Expired Information Field

        /// <summary>
        /// Sets the information for the field.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fieldKey"></param>
        /// <returns></returns>
        protected override IStateResult SetExpiredInformationField(IModule module, string fieldKey)
        {
            // The field is enabled and keeps its value only when FK30409 at occurrence 1 holds
            // exactly "10" or "11". Contains compares whole strings with case and spacing intact.
            // Example: "10" enables; "12", " 10" or an empty value disables the field and marks it
            // blank.
            IFieldElement mobOperationProcedurePerformedToResolveMOBProvided = module.GetFieldElement("FK30409", 1);
            List<string> obstetricInterventions = new List<string> { "10", "11" };

            if (mobOperationProcedurePerformedToResolveMOBProvided.ValidateValue.Length > 0 && obstetricInterventions.Contains(mobOperationProcedurePerformedToResolveMOBProvided.ValidateValue))
            {
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        #endregion

        #region ZENVAFEN Methods

        /// <summary>
        /// ZENVAFEN Title.
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="fieldKey"></param>
        /// <returns></returns>
        private IStateResult NACRS_ZENVAFEN_Title(ICoreController coreController, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Disable;

            // Enabled when the profile's CD-key permission for eModuleID.CurrentZENVAFEN_Register
            // is anything other than NONE. The blank flag is false in both outcomes, so the
            // title's value is kept even while disabled.
            if (coreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] != eCDKeyPermission.NONE)
            {
                enabled = eFieldEnabled.Enable;
            }

            return new cStateResult(fieldKey, 1, enabled, eFieldStatus.None, false);
        }

        /// <summary>
        /// ZENVAFEN Visit Fields.
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="zenvafenVisitInfo"></param>
        /// <returns></returns>
        private IStateResult NACRS_ZENVAFEN_VisitFields(string fieldKey, IFieldEdit zenvafenVisitInfo)
        {
            eFieldEnabled enabled = eFieldEnabled.Disable;
            bool isValueBlank = true;

            // Visit fields are enabled and keep their values only when zenvafenVisitInfo's
            // SystemValue parses to a number above zero. In every other case they are disabled and
            // marked blank.
            if (cCommonMethods.ParseLong(zenvafenVisitInfo.SystemValue) > 0)
            {
                enabled = eFieldEnabled.Enable;
                isValueBlank = false;
            }

            return new cStateResult(fieldKey, 1, enabled, eFieldStatus.None, isValueBlank);
        }

        /// <summary>
        /// Chemo Drug Delivery Fields.
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="stateResults"></param>
        /// <param name="occurrenceNumber"></param>
        /// <param name="zenvafenChemo"></param>
        /// <param name="drugDeliveryOcc"></param>
        private void NACRS_ZENVAFEN_DrugDeliveryFields(string fieldKey, IStateResults stateResults, int occurrenceNumber, IFieldEdit zenvafenChemo, IFieldEdits drugDeliveryOcc)
        {
            eFieldEnabled enabled = eFieldEnabled.Disable;
            bool isValueBlank = true;

            // Any non-empty ValidateValue on zenvafenChemo enables the drug-delivery field and
            // keeps its value. An empty one disables it and marks it blank.
            if (zenvafenChemo.ValidateValue.Length > 0)
            {
                enabled = eFieldEnabled.Enable;
                isValueBlank = false;
            }

            // Results go into stateResults instead of being returned. A positive occurrenceNumber
            // yields one result for that occurrence. Zero yields one result per entry in
            // drugDeliveryOcc, all with the same enabled and blank state. A negative number adds
            // nothing.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(new cStateResult(fieldKey, occurrenceNumber, enabled, eFieldStatus.None, isValueBlank));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit drugDeliveryOccurrence in drugDeliveryOcc)
                {
                    stateResults.Include(new cStateResult(fieldKey, drugDeliveryOccurrence.OccurrenceNumber, enabled, eFieldStatus.None, isValueBlank));
                }
            }
        }

        /// <summary>
        /// ZENVAFEN Radiation Fields.
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="zenvafenRadiationReview"></param>
        /// <returns></returns>
        private IStateResult NACRS_ZENVAFEN_RadiationFields(string fieldKey, IFieldEdit zenvafenRadiationReview)
        {
            eFieldEnabled enabled = eFieldEnabled.Disable;
            bool isValueBlank = true;

            // Only the exact string "R" enables the field. This test is case-sensitive, unlike the
            // Y checks in CheckBloodFields, so "r" leaves the field disabled and blanked.
            if (zenvafenRadiationReview.ValidateValue == "R")
            {
                enabled = eFieldEnabled.Enable;
                isValueBlank = false;
            }

            return new cStateResult(fieldKey, 1, enabled, eFieldStatus.None, isValueBlank);
        }

        #endregion

        #region Abstract Profile Name

        /// <summary>
        /// FK39996 is enabled with its value kept under an abstract profile. Otherwise it is
        /// disabled and marked blank.
        /// </summary>
        public override IStateResult NACRS_AbstractProfileName(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK39996", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK39996", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        #endregion

        #region Region ID

        /// <summary>
        /// Under a non-abstract profile FK30012 is disabled, but its value is not marked blank.
        /// Under an abstract profile it stays enabled until hospitalID's SystemValue parses above
        /// zero. NACRS_HospitalID applies the same rule against regionID, so filling either one
        /// disables the other. Example: a hospital ID of "15" disables the region field.
        /// </summary>
        public override IStateResult NACRS_RegionID(int regionCount, bool isAbstractProfile, IFieldEdit hospitalID)
        {
            if (!isAbstractProfile)
            {
                return new cStateResult("FK30012", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            else
            {
                eFieldEnabled enabled = eFieldEnabled.Enable;

                if (cCommonMethods.ParseLong(hospitalID.SystemValue) > 0)
                {
                    enabled = eFieldEnabled.Disable;
                }

                return new cStateResult("FK30012", 1, enabled, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Hospital ID

        /// <summary>
        /// Mirrors NACRS_RegionID for FK30013: a regionID SystemValue that parses above zero
        /// disables the hospital field. No branch marks the value blank.
        /// </summary>
        public override IStateResult NACRS_HospitalID(int hospitalCount, bool isAbstractProfile, IFieldEdit regionID)
        {
            if (!isAbstractProfile)
            {
                return new cStateResult("FK30013", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            else
            {
                eFieldEnabled enabled = eFieldEnabled.Enable;

                if (cCommonMethods.ParseLong(regionID.SystemValue) > 0)
                {
                    enabled = eFieldEnabled.Disable;
                }

                return new cStateResult("FK30013", 1, enabled, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Reporting Facility Province

        public override IStateResult NACRS_ReportingFacilityProvince()
        {
            // FK30014 gets a fixed disabled state with its value kept. FK30016, FK30017 and
            // FK30020 below return the same fixed shape for their own keys.
            return new cStateResult("FK30014", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion

        #region Reporting Facility Number

        /// <summary>
        /// An abstract profile disables FK30015 and marks it blank. Otherwise the field is disabled
        /// but kept when isFileCreate's SystemValue is exactly "4002", and enabled for any other
        /// value, including an empty one.
        /// </summary>
        public override IStateResult NACRS_ReportingFacilityNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK30015", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                if (isFileCreate.SystemValue == "4002") //AmbulatoryCare
                {
                    return new cStateResult("FK30015", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK30015", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
        }

        #endregion

        #region Submission Fiscal Year

        public override IStateResult NACRS_SubmissionFiscalYear()
        {
            return new cStateResult("FK30016", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion

        #region Submission Period

        public override IStateResult NACRS_SubmissionPeriod()
        {
            return new cStateResult("FK30017", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion

        #region Last File Created Date

        public override IStateResult NACRS_LastFileCreatedDate()
        {
            // Returning null means no state result is produced for this field. The other overrides
            // in this class that return null behave the same way.
            return null;
        }

        #endregion

        #region CIHI Return Status

        public override IStateResult NACRS_CIHIReturnStatus()
        {
            return null;
        }

        #endregion

        #region Abstract Identification Number

        public override IStateResult NACRS_AbstractIdentificationNumber()
        {
            return new cStateResult("FK30020", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion

        #region Coder Number

        public override IStateResult NACRS_CoderNumber(string ambulatoryModuleLevel)
        {
            // FK30021 comes back enabled and system-required whatever ambulatoryModuleLevel holds.
            return new cStateResult("FK30021", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region Chart Number

        /// <summary>
        /// FK30022 is disabled in both cases. The profile flag only decides whether its value is
        /// marked blank (abstract profile) or kept.
        /// </summary>
        public override IStateResult NACRS_ChartNumber(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK30022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK30022", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Volume Number

        public override IStateResult NACRS_VolumeNumber()
        {
            return null;
        }

        #endregion

        #region Register Number

        public override IStateResult NACRS_RegisterNumber() 
        {
            return null;
        }

        #endregion

        #region Second Chart Register Number

        public override IStateResult NACRS_SecondChartRegisterNumber()
        {
            return null;
        }

        #endregion

        #region Input Date

        public override IStateResult NACRS_InputDate()
        {
            return null;
        }

        #endregion

        #region Input Time

        public override IStateResult NACRS_InputTime()
        {
            return null;
        }

        #endregion

        #region Input Coder Number

        public override IStateResult NACRS_InputCoderNumber()
        {
            return null;
        } 
        
        #endregion

        #region Finish Date

        public override IStateResult NACRS_FinishDate()
        {
            return null;
        }

        #endregion

        #region Finish Time

        public override IStateResult NACRS_FinishTime() 
        {
            return null;
        }

        #endregion

        #region Ambulatory Care Type Code

        public override IStateResult NACRS_AmbulatoryCareTypeCode()
        {
            return null;
        }

        #endregion

        #region Ambulatory Care Group

        public override IStateResult NACRS_AmbulatoryCareGroup()
        {
            return null;
        }

        #endregion

        #region Health Care Number

        public override IStateResult NACRS_HealthCareNumber()
        {
            // FK30102 is enabled and system-required with no conditions. HCN province, postal
            // code, gender and birth date below return the same fixed state for their keys.
            return new cStateResult("FK30102", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region HCN Version

        /// <summary>
        /// The version field is enabled only when hcnProvince's ValidateValue is exactly "ON". Any
        /// other value, including an empty or lowercase one, disables it and marks it blank, so
        /// moving away from that province flags any version already entered for blanking.
        /// </summary>
        public override IStateResult NACRS_HCNVersion(IFieldEdit hcnProvince)
        {
            if (hcnProvince.ValidateValue == "ON")
            {
                return new cStateResult("FK30103", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30103", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        #endregion

        #region HCN Province

        public override IStateResult NACRS_HCNProvince()
        {
            return new cStateResult("FK30104", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region Responsibility Payment

        /// <summary>
        /// For any module level other than "CLT", including an empty one, FK30105 is
        /// system-required. "CLT" drops the requirement, and the field stays enabled in both cases.
        /// NACRS_AdmitAmbulance follows the same pattern for FK30202.
        /// </summary>
        public override IStateResult NACRS_ResponsibilityPayment(string ambulatoryModuleLevel)
        {
            if (ambulatoryModuleLevel != "CLT")
            {
                return new cStateResult("FK30105", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30105", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Postal Code

        public override IStateResult NACRS_PostalCode()
        {
            return new cStateResult("FK30106", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region Residence Code

        /// <summary>
        /// The residence code is system-required only when the level is not "CLT" and provinceCode
        /// is one of the six listed codes. Example: a non-CLT level with "NS" makes it required.
        /// "CLT" with "NS", or any level with "BC", leaves it enabled with no status.
        /// </summary>
        public override IStateResult NACRS_ResidenceCode(string ambulatoryModuleLevel, string provinceCode)
        {
            if (ambulatoryModuleLevel != "CLT" &&
                (provinceCode == "NL" || provinceCode == "NS" || provinceCode == "NB" ||
                 provinceCode == "ON" || provinceCode == "NT" || provinceCode == "NU"))
            {
                return new cStateResult("FK30107", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30107", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Gender

        public override IStateResult NACRS_Gender()
        {
            return new cStateResult("FK30108", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region Birth Date

        public override IStateResult NACRS_BirthDate()
        {
            return new cStateResult("FK30109", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion

        #region Birth Date Estimated

        /// <summary>
        /// The estimated flag is disabled and marked blank only when birthDate's ValidateValue
        /// equals that exact literal text. Any other value, including an empty one, leaves it
        /// enabled with no status.
        /// </summary>
        public override IStateResult NACRS_BirthDateEstimated(IFieldEdit birthDate)
        {
            if (birthDate.ValidateValue == "9999/09/01")
            {
                return new cStateResult("FK30110", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK30110", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Living Arrangement

        /// <summary>
        /// Whatever moduleID holds, FK30111 is enabled with no status and its value is kept.
        /// NACRS_HighestLevelEducation, NACRS_AmbulanceCallNumber and NACRS_InstitutionFrom give
        /// the same result for their own keys.
        /// </summary>
        public override IStateResult NACRS_LivingArrangement(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30111", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30111", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Residence Type

        public override IStateResult NACRS_ResidenceType(eModuleID moduleID)
        {
            return null;
        }

        #endregion

        #region Highest Level Education

        public override IStateResult NACRS_HighestLevelEducation(eModuleID moduleID)
        {
           if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30113", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30113", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Marital Status

        public override IStateResult NACRS_MaritalStatus()
        {
            return null;
        }

        #endregion

        #region Language Code

        public override IStateResult NACRS_LanguageCode()
        {
            return null;
        }

        #endregion

        #region Occupation

        public override IStateResult NACRS_Occupation()
        {
            return null;
        }

        #endregion

        #region Patient Last Name

        public override IStateResult NACRS_LastName()
        {
            return null;
        }

        #endregion

        #region Patient Middle Name

        public override IStateResult NACRS_MiddleName()
        {
            return null;
        }

        #endregion

        #region Patient First Name

        public override IStateResult NACRS_FirstName()
        {
            return null;
        }

        #endregion

        #region Patient Maiden Name

        public override IStateResult NACRS_MaidenName()
        {
            return null;
        }

        #endregion

        #region Age Group

        public override IStateResult NACRS_AgeGroup()
        {
            return null;
        }

        #endregion

        #region Age Code

        public override IStateResult NACRS_AgeCode()
        {
            return null;
        }

        #endregion

        #region Age Number

        public override IStateResult NACRS_AgeNumber()
        {
            return null;
        }

        #endregion

        #region Admitted In Ambulance

        public override IStateResult NACRS_AdmitAmbulance(string ambulatoryModuleLevel)
        {
            if (ambulatoryModuleLevel != "CLT")
            {
                return new cStateResult("FK30202", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Ambulance Call Number

        public override IStateResult NACRS_AmbulanceCallNumber(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Arrival Date

        /// <summary>
        /// Arrival date and time require each other. For record types other than DS, CL and CLT,
        /// FK30204 becomes system-required once arrival time FK30205 at occurrence 1 has any text.
        /// Example: another record type with time "1430" makes the date required, and with an empty
        /// time the date is enabled with no status. Record type "CL" never makes it required.
        /// </summary>
        public override IStateResult NACRS_ArrivalDate(IModule module)
        {
            IFieldElement ed_ArrivalTime = module.GetFieldElement("FK30205", 1);
            // The record type is compared as an exact, case-sensitive string against the three
            // exempt codes.
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType == "DS" || recordType == "CL" || recordType == "CLT")
            {
                return new cStateResult("FK30204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                if (ed_ArrivalTime.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30204", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
        }

        #endregion

        #region Arrival Time

        /// <summary>
        /// Mirrors NACRS_ArrivalDate: FK30205 is required once FK30204 has text, with the same
        /// three exempt record types. Each reads the other's current value, so entering either one
        /// makes its partner required on the next evaluation.
        /// </summary>
        public override IStateResult NACRS_ArrivalTime(IModule module)
        {
            IFieldElement ed_ArrivalDate = module.GetFieldElement("FK30204", 1);
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType == "DS" || recordType == "CL" || recordType == "CLT")
            {
                return new cStateResult("FK30205", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                if (ed_ArrivalDate.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30205", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK30205", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
        }

        #endregion

        #region Triage Date

        public override IStateResult NACRS_TriageDate(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit triageTime)
        {
            int edVisitDisposition;

            //Convert visitDisposition ValidateValue to an integer
            edVisitDisposition = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);

            // This gate disables and blanks triage date when the care group is not "ED", the ED
            // visit indicator is "0", or the disposition text is exactly "02". The "02" test
            // compares the raw string, so "2" passes this gate. It still falls outside the numeric
            // ranges below, because it parses to 2.
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK30206", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if ((edVisitIndicator.ValidateValue == "1") && (edVisitDisposition == 1 || (edVisitDisposition >= 3 && edVisitDisposition <= 15)) ||
                       (triageTime.ValidateValue.Length > 0))
            {
                // && binds tighter than ||, so this test reads: (indicator "1" and disposition 1
                // or 3 to 15) or triage time non-empty. Example: indicator "1" with disposition
                // "07" parses to 7, so the date is required. Indicator "1" with disposition "16"
                // and no time gives enabled with no status. Any filled triage time makes the date
                // required once past the gate.
                return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryCareGroup == "ED")
            {
                // Cases past both tests end enabled with no status and the value kept.
                return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Triage Time

        /// <summary>
        /// Mirrors NACRS_TriageDate for FK30207, with triageDate as the partner field. Triage date
        /// and time therefore require each other through the last clause of the second test.
        /// </summary>
        public override IStateResult NACRS_TriageTime(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit triageDate)
        {
            int edVisitDisposition;

            //Convert visitDisposition ValidateValue to an integer
            edVisitDisposition = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);

            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if ((edVisitIndicator.ValidateValue == "1") && (edVisitDisposition == 1 || (edVisitDisposition >= 3 && edVisitDisposition <= 15)) ||
                       (triageDate.ValidateValue.Length > 0))
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Triage Arrival Difference

        public override IStateResult NACRS_TriageArrivalDifference()
        {
            return null;
        }

        #endregion

        #region Triage Level

        /// <summary>
        /// Uses the same disable-and-blank gate as triage date and time. A requirement comes only
        /// from indicator "1" together with disposition 1 or 3 to 15; no partner field's value can
        /// force it. Example: indicator "1" with disposition "16" falls through to enabled with no
        /// status.
        /// </summary>
        public override IStateResult NACRS_TriageLevel(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit triageLevel)
        {
            int edVisitDisposition;

            //Convert visitDisposition ValidateValue to an integer
            edVisitDisposition = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);

            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "02")
            {
                return new cStateResult("FK30209", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (edVisitIndicator.ValidateValue == "1")
            {
                if (edVisitDisposition == 1 || (edVisitDisposition >= 3 && edVisitDisposition <= 15))
                {
                    return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }

            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            
            return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion

        #region Registration Date

        /// <summary>
        /// An abstract profile disables FK30210 and marks it blank. Any other profile leaves it
        /// enabled with no status.
        /// </summary>
        public override IStateResult NACRS_RegistrationDate(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK30210", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK30210", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Registration Time

        /// <summary>
        /// An abstract profile disables FK30211 and marks it blank. For any other profile the field
        /// is enabled with no status, whatever ambulatoryModuleLevel holds.
        /// </summary>
        public override IStateResult NACRS_RegistrationTime(bool isAbstractProfile, string ambulatoryModuleLevel)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK30211", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                if (ambulatoryModuleLevel == "CLT")
                {
                    return new cStateResult("FK30211", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK30211", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
        }

        #endregion

        #region Referral Source

        /// <summary>
        /// Referral source is system-required only when moduleID is eModuleID.None and the care
        /// group is exactly "ED". Every other combination leaves it enabled with no status.
        /// </summary>
        public override IStateResult NACRS_ReferralSource(eModuleID moduleID, string ambulatoryCareGroup)
        {
            if (moduleID == eModuleID.None && ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30212", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30212", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Referring Institution Province

        public override IStateResult NACRS_InstitutionFrom(eModuleID moduleID)
        {
            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK30213", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK30213", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion

        #region Ambulance Arrival Date

        /// <summary>
        /// The result depends on admitAmbulance and ambulanceArrivalTime. The "N" test runs first,
        /// so a filled arrival time cannot make the date required once admission by ambulance is
        /// "N". Example: admit "Y" with time "0915" makes the date required. An empty admit value
        /// with an empty time gives enabled with no status. Admit "N" with any time gives disabled
        /// and blanked.
        /// </summary>
        public override IStateResult NACRS_AmbulanceArrivalDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit admitAmbulance, IFieldEdit ambulanceArrivalTime, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit ambulanceArrivalDate)
        {
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30214", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ambulanceArrivalTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        } 
        #endregion
    }
}
