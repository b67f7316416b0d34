/*
 * Builds the display state of abstract fields: each public override returns a cStateResult with a
 * fixed field key, an empty value, an enabled or disabled setting, a status and a final flag. The
 * setting and status are chosen from the arguments, such as the abstract-profile flag, the
 * submitting province, the institution type, or the entry code, admission category and institution
 * number read from IFieldEdit values. The protected Check helpers are separate predicates. They
 * report whether any field in a group has a non-empty ValidateValue. The class keeps no state of
 * its own, so the methods can be called in any order.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create it. The cached lookups go
        /// straight to the base class and nothing else is stored here.
        /// </summary>
        internal DAD_StateMethods0000(CachedLookUps cachedLookUps)
            : base(cachedLookUps)
        {
        }

        /// <summary>
        /// Turns a profile setting for one basic option into a field state keyed by basicOption.
        /// The profile lookup takes the module element's profile element links and the requested
        /// profile element, and returns a code string that the switch maps to an enabled setting
        /// and a status.
        /// </summary>
        private IStateResult DAD_BasicOption(ICoreController coreController, IModuleElement moduleElement, string basicOption, eProfileElement basicOptionState)
        {
            eFieldEnabled fieldEnabled;
            eFieldStatus fieldStatus;
            // A null or unlisted code matches no case and falls to default, because a C# string
            // switch never matches null against a literal.
            switch (coreController.CoreControlDetail.Profile.GetProfileElement(moduleElement.RecordProfileLinks.ProfileElementLinks, basicOptionState))
            {
                case "C":
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.None;
                    break;
                case "E":
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.SystemRequire;
                    break;
                // "HE" and "HR" give the same result, an enabled field with CIHIError status. Only
                // "HW" yields CIHIWarn.
                case "HE":
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.CIHIError;
                    break;
                case "HR":
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.CIHIError;
                    break;
                case "HW":
                    fieldEnabled = eFieldEnabled.Enable;
                    fieldStatus = eFieldStatus.CIHIWarn;
                    break;
                // Any other code, including an empty string, disables the field with no status.
                default:
                    fieldEnabled = eFieldEnabled.Disable;
                    fieldStatus = eFieldStatus.None;
                    break;
            }
            // Every branch returns an empty value with the final flag set to true. Only the
            // enabled setting and the status vary with the profile code.
            return new cStateResult(basicOption, (int)eFieldValue.Empty, fieldEnabled, fieldStatus, true);
        }

        /// <summary>
        /// Returns true as soon as one of the five fields holds a non-empty ValidateValue. For
        /// example, an empty previous-term field with "2" in previous live birth gives true. Each
        /// ValidateValue is read with .Length directly, so all five must be non-null. The || chain
        /// stops at the first non-empty field.
        /// </summary>
        protected bool CheckReprodFieldsObs(IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth)
        {
            if (previousTerm.ValidateValue.Length > 0 || previousPreTerm.ValidateValue.Length > 0
                || previousSpontaneous.ValidateValue.Length > 0 || previousTherapeutic.ValidateValue.Length > 0
                || previousLiveBirth.ValidateValue.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckReprodFieldsObs, except that gestationalAge takes the place of
        /// previousLiveBirth. True if any of the five values is non-empty.
        /// </summary>
        protected bool CheckReprodfieldsTA(IFieldEdit previousTerm, IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge)
        {
            if (previousTerm.ValidateValue.Length > 0 || previousPreTerm.ValidateValue.Length > 0
                || previousSpontaneous.ValidateValue.Length > 0 || previousTherapeutic.ValidateValue.Length > 0
                || gestationalAge.ValidateValue.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the first five characters of the intervention code and checks them against a fixed
        /// list. A code that begins with one of the listed five-character prefixes and continues
        /// with more characters still returns true, because only the prefix is compared.
        /// </summary>
        protected bool CheckCJRRIntervention(IFieldEdit interventionCode)
        {
            string interventionPrefix = cCommonMethods.Left(interventionCode.ValidateValue, 5);
            // The list is rebuilt on every call. Contains uses ordinal string equality, so the
            // prefix must match exactly, including case.
            List<string> interventionCodes = new List<string>() { "1VA53", "1SQ53", "1VG53", "1VP53" };
            if (interventionCodes.Contains(interventionPrefix))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any of the eleven fields is non-empty. This covers the joint identifier, the
        /// side, the four cement fields, the component and the four manufacturer fields, so it is
        /// true whenever CheckSideComponents, CheckCementStickerInfo or
        /// CheckManufacturerStickerInfo would be true for the same fields.
        /// </summary>
        protected bool CheckGroup20CJRR(IFieldEdit jointIdentifierCJRR, IFieldEdit side, IFieldEdit cement, IFieldEdit cementOTH, IFieldEdit cementProductNumber, IFieldEdit cementLotNumber, IFieldEdit component, IFieldEdit manufacturer, IFieldEdit manufacturerOTH, IFieldEdit manufacturerProductNumber, IFieldEdit manufacturerLotNumber)
        {
            if (jointIdentifierCJRR.ValidateValue.Length > 0 || side.ValidateValue.Length > 0 || cement.ValidateValue.Length > 0 || cementOTH.ValidateValue.Length > 0 || cementProductNumber.ValidateValue.Length > 0 || cementLotNumber.ValidateValue.Length > 0|| component.ValidateValue.Length > 0|| manufacturer.ValidateValue.Length > 0|| manufacturerOTH.ValidateValue.Length > 0|| manufacturerProductNumber.ValidateValue.Length > 0|| manufacturerLotNumber.ValidateValue.Length > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when the side field's ValidateValue has at least one character. Whitespace
        /// counts as content.
        /// </summary>
        protected bool CheckSideComponents(IFieldEdit side)
        {
            if (side.ValidateValue.Length > 0)
            {
                return true;
            }
            else 
            { 
            return false;
            }

        }
        /// <summary>
        /// True if any of the four cement fields holds a non-empty value, read in order and
        /// stopping at the first non-empty one.
        /// </summary>
        protected bool CheckCementStickerInfo(IFieldEdit cement, IFieldEdit cementOTH, IFieldEdit cementProductNumber, IFieldEdit cementLotNumber)
        {
            if (cement.ValidateValue.Length > 0 || cementOTH.ValidateValue.Length > 0 || cementProductNumber.ValidateValue.Length > 0 || cementLotNumber.ValidateValue.Length > 0 )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True if any of the four manufacturer fields holds a non-empty value. Like the other
        /// helpers, it needs non-null ValidateValue strings.
        /// </summary>
        protected bool CheckManufacturerStickerInfo(IFieldEdit manufacturer, IFieldEdit manufacturerOTH, IFieldEdit manufacturerProductNumber, IFieldEdit manufacturerLotNumber)
        {
            if (manufacturer.ValidateValue.Length > 0 || manufacturerOTH.ValidateValue.Length > 0 || manufacturerProductNumber.ValidateValue.Length > 0 || manufacturerLotNumber.ValidateValue.Length > 0 )
            {
                return true;
            }
            return false;
        }

        #region DAD_RuleGroup USE ONLY
        /// <summary>
        /// An abstract profile enables the field with final flag false. Otherwise the field is
        /// disabled with final flag true. The status is None either way.
        /// </summary>
        public override IStateResult DAD_AbstractProfileName(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK19996", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK19996", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Outside an abstract profile the region field is always disabled. Inside one, it stays
        /// enabled unless a hospital has already been chosen, so region and hospital exclude each
        /// other.
        /// </summary>
        public override IStateResult DAD_RegionID(int regionCount, bool isAbstractProfile, IFieldEdit hospitalID)
        {
            if (isAbstractProfile == false)
            {
                return new cStateResult("FK10012",(int)eFieldValue.Empty, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            eFieldEnabled eFieldEnabled = eFieldEnabled.Enable;
            // The hospital's SystemValue is parsed as a long. For example, "12" parses to 12,
            // which is greater than 0, so the region field is disabled. A value of 0 keeps it
            // enabled.
            if (cCommonMethods.ParseLong(hospitalID.SystemValue) > 0)
            {
                eFieldEnabled = eFieldEnabled.Disable;
            }
            return new cStateResult("FK10012", (int)eFieldValue.Empty, eFieldEnabled, eFieldStatus.None, false);
        }

        /// <summary>
        /// Mirror of DAD_RegionID. Here a region SystemValue that parses above zero disables the
        /// hospital field, and regionCount and hospitalCount are not read.
        /// </summary>
        public override IStateResult DAD_HospitalID(int hospitalCount, bool isAbstractProfile, IFieldEdit regionID)
        {
            if (isAbstractProfile == false)
            {
                return new cStateResult("FK10013", ((int)eFieldValue.Empty), LORLANIX.ClassInterfaces.eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            eFieldEnabled eFieldEnabled = eFieldEnabled.Enable;
            if (cCommonMethods.ParseLong(regionID.SystemValue) > 0)
            {
                eFieldEnabled = eFieldEnabled.Disable;
            }
            return new cStateResult("FK10013", (int)eFieldValue.Empty, eFieldEnabled, eFieldStatus.None,false);
        }

        /// <summary>
        /// The chart number is disabled in both cases. Only the final flag changes: true for an
        /// abstract profile, false otherwise.
        /// </summary>
        public override IStateResult DAD_ChartNumber(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10020", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK10020", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Same shape as DAD_ChartNumber. isFileCreate is accepted but not read, so only
        /// isAbstractProfile affects the final flag.
        /// </summary>
        public override IStateResult DAD_InstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10014", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK10014", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The batch year, period and number and the abstract number all return a disabled,
        /// system-required state with final flag false, whatever the input.
        /// </summary>
        public override IStateResult DAD_BatchYear()
        {

            return new cStateResult("FK10015", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_BatchPeriod()
        {

            return new cStateResult("FK10016", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_BatchNumber()
        {

            return new cStateResult("FK10017", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// Same fixed disabled, system-required result as the batch fields, under its own key.
        /// </summary>
        public override IStateResult DAD_AbstractNumber()
        {

            return new cStateResult("FK10018", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
        }

        /// <summary>
        /// The coder number is always enabled with no status. No argument can change this.
        /// </summary>
        public override IStateResult DAD_CoderNumber()
        {

            return new cStateResult("FK10019", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Decides the register number state from the entry code, the admission category and the
        /// province. The first matching check wins.
        /// </summary>
        public override IStateResult DAD_RegisterNumber(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            // This check runs before the province checks, so entry code "s" or "S", or category
            // "R", disables the field in any province. For example, province "ON" with entry code
            // "s" gives disabled and system-required with final flag true.
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "R")
            {
                return new cStateResult("FK10022", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            // Only the exact uppercase codes "NB", "ON" and "YT" make the field optional but
            // enabled. institutionType is not read.
            if (submittingProvince == "NB" || submittingProvince == "ON" || submittingProvince == "YT")
            {
                return new cStateResult("FK10022", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Every other province, including an empty or lowercase code, gets an enabled,
            // system-required field.
            return new cStateResult("FK10022", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_SecondChartRegisterNumber()
        {
            return new cStateResult("FK10023", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_HealthCareNumber()
        {
            return new cStateResult("FK10102", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The comparison is case-sensitive and has no ToUpper call, so only an exact "ON" enables
        /// the version field as system-required. "on" or an empty value disables it with final flag
        /// true.
        /// </summary>
        public override IStateResult DAD_HCNVersion(IFieldEdit hcnProvince)
        {
            if (hcnProvince.ValidateValue == "ON")
            {
                return new cStateResult("FK10103", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK10103", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_HCNProvince()
        {
            return new cStateResult("FK10107", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The field is enabled unless the admission category, compared case-insensitively, is "R"
        /// or "S". For example, "r" disables the field with SystemRequire and final flag true, and
        /// "U" or an empty value enables it.
        /// </summary>
        public override IStateResult DAD_ResponsibleForPayment(IFieldEdit admissionCategory)
        {
            if ((admissionCategory.ValidateValue.ToUpper() != "R") && (admissionCategory.ValidateValue.ToUpper() != "S"))
            {
                return new cStateResult("FK10108", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK10108", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        public override IStateResult DAD_PostalCode()
        {


            return new cStateResult("FK10104", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Chooses the residence code state by submitting province. Each case returns directly, so
        /// no two groups combine.
        /// </summary>
        public override IStateResult DAD_ResidenceCode(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            // The match is exact and case-sensitive. A lowercase or unknown province code falls to
            // default and disables the field.
            switch (submittingProvince)
            {
                case "NF":
                case "NB":
                case "NT":
                case "NU":
                    return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                case "MB":
                case "YT":
                case "PE":
                case "SK":
                case "BC":
                    return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                case "NS":
                    // Nova Scotia enables the field unless the entry code is "S" or the admission
                    // category is "R", both compared case-insensitively. Either one disables it
                    // with final flag true.
                    if (entryCode.ValidateValue.ToUpper() != "S" && admissionCategory.ValidateValue.ToUpper() != "R")
                    {
                        return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                    return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
                case "AB":
                case "ON":
                    // For the two provinces in this group, institution type "1" makes the field
                    // optional. Any other type, including an empty one, makes it system-required
                    // but still enabled.
                    if (institutionType == "1")
                    {
                        return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                    }
                    return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                // Provinces not listed above, for example "QC", get a disabled, system-required
                // field with final flag true.
                default:
                    return new cStateResult("FK10105", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
        }

        public override IStateResult DAD_Gender()
        {
            return new cStateResult("FK10106", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);

        }

        public override IStateResult DAD_BirthDate()
        {


            return new cStateResult("FK10109", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// Only an exact match on the literal birth date string disables the estimated flag. Any
        /// other text, including an empty or invalid date, leaves it enabled. Both results are
        /// system-required.
        /// </summary>
        public override IStateResult DAD_BirthDateEstimated(IFieldEdit birthDate)
        {
            if (birthDate.ValidateValue == "9999/09/01")
            {
                return new cStateResult("FK10113", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10113", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        public override IStateResult DAD_LastName(string provinceCode)
        {

            if (provinceCode == "MB")
            {
                return new cStateResult("FK10115", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK10115", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult DAD_FirstName(string provinceCode)
        {
            if (provinceCode == "MB")
            {
                return new cStateResult("FK10117", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK10117", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// Chooses the weight field state from the entry code, the age in days and the birth date,
        /// testing them in order and returning on the first match.
        /// </summary>
        public override IStateResult DAD_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            // Entry code "S", in either case, enables the weight as system-required before any age
            // check runs.
            if (entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK10502", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }

            // A newborn entry code or an age under 29 days enables the field only if the birth
            // date parses as a date. For example, ageDays 10 with a valid birth date gives enabled
            // with no status. ageDays 10 with an unparseable date skips this branch and is
            // disabled at the end.
            if (entryCode.ValidateValue.ToUpper() == "N" || ageDays < 29)
            {
                if (cCommonMethods.IsDate(birthDate.ValidateValue))
                {
                    return new cStateResult("FK10502", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }

            if (institutionNumber.Left(1) == "6" && entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK10502", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Any case not caught above, for example ageDays 400 with entry code "A", disables the
            // weight with SystemRequire and final flag true.
            return new cStateResult("FK10502", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);

        }

        /// <summary>
        /// Ancillary fields 11 to 27 share one pattern. An institution number whose first character
        /// is "9" disables the field with final flag true. Any other first character enables it.
        /// All results are system-required.
        /// </summary>
        public override IStateResult DAD_AncillaryField11(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10211", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10211", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField12(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10212", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10212", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField13(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10213", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }

            return new cStateResult("FK10213", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField14(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10214", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10214", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField15(IFieldEdit institutionNumber)
        {
            institutionNumber.Left(1);

            // Returns an enabled, system-required state whatever the institution number holds.
            return new cStateResult("FK10215", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField16(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10216", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10216", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_AncillaryField17(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10217", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10217", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// Same "9"-prefix rule as field 11, under key FK10218.
        /// </summary>
        public override IStateResult DAD_AncillaryField18(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10218", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10218", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField19(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10219", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10219", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField20(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10220", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10220", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField21(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10221", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10221", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField22(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10222", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10222", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField23(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10223", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10223", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField24(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10224", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10224", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// Same "9"-prefix rule. An institution number beginning with "9" disables this field.
        /// </summary>
        public override IStateResult DAD_AncillaryField25(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10225", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10225", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        public override IStateResult DAD_AncillaryField26(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10226", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10226", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// Last of the ancillary fields, following the same first-character rule.
        /// </summary>
        public override IStateResult DAD_AncillaryField27(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10227", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10227", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// An abstract profile disables the admit date with final flag true. Otherwise it is
        /// enabled with no status for every module ID.
        /// </summary>
        public override IStateResult DAD_AdmitDate(bool isAbstractProfile, eModuleID moduleID)
        {

            if (isAbstractProfile)
            {
                return new cStateResult("FK10302", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            if (moduleID == eModuleID.None)
            {
                return new cStateResult("FK10302", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK10302", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult DAD_AdmitTime()
        {
            return new cStateResult("FK10303", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Disables the institution-from field when the entry code is "N", in either case, or when
        /// the main patient service starts with "54" or "89". For example, service "5401" disables
        /// it and "5301" leaves it enabled and system-required.
        /// </summary>
        public override IStateResult DAD_InstitutionFrom(IFieldEdit entryCode, IFieldEdit mainPatientService)
        {
            if (entryCode.ValidateValue.ToUpper() == "N")
            {
                return new cStateResult("FK10304", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            // The prefix is computed twice from the same value. The two comparisons are
            // independent, so either prefix alone triggers the disabled result.
            if (cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" || cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "89")
            {
                return new cStateResult("FK10304", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
            }
            return new cStateResult("FK10304", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        public override IStateResult DAD_AdmitCategory()
        {
            // will always be editable no matter the province
            return new cStateResult("FK10305", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult DAD_EntryCode()
        {
            // will always be editable no matter the province
            return new cStateResult("FK10306", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// The ambulance field is always enabled with no status and final flag false.
        /// </summary>
        public override IStateResult DAD_AdmitAmbulance()
        {
            return new cStateResult("FK10307", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion DAD_RuleGroup USE ONLY



    }
}
