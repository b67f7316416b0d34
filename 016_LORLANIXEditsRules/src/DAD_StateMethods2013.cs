/*
 * Works out, field by field, whether an entry field should be enabled or disabled, and returns an
 * IStateResult built from a fixed key string for that field. Each method overrides one in
 * DAD_StateMethods0000 and decides only from its arguments: flags, province and institution-type
 * strings, and the current values of related fields, read through IFieldEdit.ValidateValue or
 * Left. The class keeps no state of its own, so a result reflects the other fields' values at the
 * moment of the call and goes stale when they change. Every result passes 1 and eFieldStatus.None,
 * so only the enable state and the optional trailing true argument vary. Two methods can return
 * null instead of a result.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods2013 : DAD_StateMethods0000
    {
        /// <summary>
        /// Holds no fields itself; the cached look-ups go straight to the base constructor, and
        /// nothing in the methods below reads them.
        /// </summary>
        internal DAD_StateMethods2013(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// The abstract-profile flag is tested first, so when it is true isFileCreate is never read
        /// and may hold anything. Otherwise its ValidateValue must be non-null because ToUpper is
        /// called on it. "y" and "Y" both disable the field, and any other value, including empty,
        /// enables it.
        /// </summary>
        public override IStateResult DAD_InstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10014", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

            }
            else
            {
                if (isFileCreate.ValidateValue.ToUpper() == "Y")
                {
                    // This disabled result omits the trailing true that the profile branch passes,
                    // so the two disabled outcomes do not produce identical results.
                    return new cStateResult("FK10014", 1, eFieldEnabled.Disable, eFieldStatus.None);
                }
                else
                {
                    return new cStateResult("FK10014", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        /// <summary>
        /// Batch year, period, number and abstract number take no inputs and return Disable on
        /// every call, without the trailing true argument. Coder number below is the fixed Enable
        /// case.
        /// </summary>
        public override IStateResult DAD_BatchYear()
        {
            return new cStateResult("FK10015", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }
        public override IStateResult DAD_BatchPeriod()
        {
            return new cStateResult("FK10016", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }
        public override IStateResult DAD_BatchNumber()
        {
            return new cStateResult("FK10017", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }
        public override IStateResult DAD_AbstractNumber()
        {
            return new cStateResult("FK10018", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }
        public override IStateResult DAD_CoderNumber()
        {
            return new cStateResult("FK10019", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// The entry-code and admission-category test runs before the province is looked at, so
        /// entry code "s" with category "A" disables the field for any province. Both
        /// ValidateValues must be non-null. When that test fails, every province value, including
        /// null (which a C# string switch sends to default), yields Enable.
        /// </summary>
        public override IStateResult DAD_RegisterNumber(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "R")
            {
                return new cStateResult("FK10022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            switch (submittingProvince)
            {
                case "NB":
                case "ON":
                case "YT":
                    return new cStateResult("FK10022", 1, eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10022", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_SecondChartRegisterNumber()
        {
            return new cStateResult("FK10023", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        public override IStateResult DAD_HealthCareNumber()
        {
            return new cStateResult("FK10102", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Matching is exact and case-sensitive with no ToUpper. "ON" enables the version field,
        /// while "on", empty or any other code disables it with the trailing true. A null
        /// ValidateValue also reaches default instead of throwing, because a string switch treats
        /// null as unmatched.
        /// </summary>
        public override IStateResult DAD_HCNVersion(IFieldEdit hcnProvince)
        {
            switch (hcnProvince.ValidateValue)
            {
                case "ON":
                    return new cStateResult("FK10103", 1, eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10103", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        public override IStateResult DAD_HCNProvince()
        {
            return new cStateResult("FK10107", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Both comparisons upper-case the value, so "r", "R", "s" and "S" all disable the field.
        /// Every other category, including empty, enables it. ValidateValue must be non-null.
        /// </summary>
        public override IStateResult DAD_ResponsibleForPayment(IFieldEdit admissionCategory)
        {
            if (admissionCategory.ValidateValue.ToUpper() == "R" || admissionCategory.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK10108", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10108", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_PostalCode()
        {
            return new cStateResult("FK10104", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// The decision is driven first by province. The listed Atlantic, territorial and western
        /// codes enable the field outright. Only NS looks at entry code and admission category. AB
        /// and ON test institutionType, but both of their branches give Enable. Any code not
        /// listed, or null, is disabled.
        /// </summary>
        public override IStateResult DAD_ResidenceCode(string submittingProvince, string institutionType,
            IFieldEdit entryCode, IFieldEdit admissionCategory)
        {
            switch (submittingProvince)
            {
                case "NF": case "NB": case "NT": case "NU":
                    return new cStateResult("FK10105", 1,
                    eFieldEnabled.Enable, eFieldStatus.None);
                case "MB": case "YT": case "PE": case "SK": case "BC":
                    return new cStateResult("FK10105", 1,
                    eFieldEnabled.Enable, eFieldStatus.None);
                // For NS the test matches the register-number rule: entry code "S" or admission
                // category "R", case-insensitive. For example, NS with category "r" is disabled,
                // and NS with entry "A" and category "A" is enabled.
                case "NS":
                    if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "R")
                    {
                        return new cStateResult("FK10105", 1,
                        eFieldEnabled.Disable, eFieldStatus.None, true);
                    }
                    else
                    {
                        return new cStateResult("FK10105", 1,
                        eFieldEnabled.Enable, eFieldStatus.None);
                    }
                case "AB": case "ON":
                    if (institutionType == "1")
                    {
                        return new cStateResult("FK10105", 1,
                        eFieldEnabled.Enable, eFieldStatus.None);
                    }
                    else
                    {
                        return new cStateResult("FK10105", 1,
                        eFieldEnabled.Enable, eFieldStatus.None);
                    }
                // Reached by null and by every province code not named above. For example, "QC"
                // returns Disable with the trailing true.
                default:
                    return new cStateResult("FK10105", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        public override IStateResult DAD_Gender()
        {
            return new cStateResult("FK10106", 1, eFieldEnabled.Enable,
                    eFieldStatus.None);
        }
        public override IStateResult DAD_BirthDate()
        {
            return new cStateResult("FK10109", 1, eFieldEnabled.Enable,
                    eFieldStatus.None);
        }
        /// <summary>
        /// Uses plain case-sensitive string equality against one exact value. A differently
        /// formatted string with the same digits, an empty string, or any other date leaves the
        /// field enabled.
        /// </summary>
        public override IStateResult DAD_BirthDateEstimated(IFieldEdit birthDate)
        {
            if (birthDate.ValidateValue == "9999/09/01")
            {
                return new cStateResult("FK10113", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10113", 1,
                    eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// Every provinceCode, MB or otherwise, and null, returns the same Enable result.
        /// </summary>
        public override IStateResult DAD_LastName(string provinceCode)
        {
            switch (provinceCode)
            {
                case "MB":
                    return new cStateResult("FK10115", 1, eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10115", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// Every provinceCode, MB or otherwise, and null, returns the same Enable result.
        /// </summary>
        public override IStateResult DAD_FirstName(string provinceCode)
        {
            switch (provinceCode)
            {
                case "MB":
                    return new cStateResult("FK10117", 1, eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10117", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// The branches are checked in order. Any entry code "S" enables weight, whatever the
        /// institution number. Otherwise entry code "N" or an age under 29 days enables it, but
        /// only if birthDate passes cCommonMethods.IsDate. Everything else falls to the disabled
        /// result at the end.
        /// </summary>
        public override IStateResult DAD_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate)
        {
            if (institutionNumber.Left(1) == "6" && entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK10502", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else if (entryCode.ValidateValue.ToUpper() == "S")
            {
                return new cStateResult("FK10502", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
            else if (entryCode.ValidateValue.ToUpper() == "N" || ageDays < 29)
            {
                // A qualifying record whose birth date fails IsDate leaves this block without
                // returning. For example, entry "A", ageDays 10 and a non-date birth date ends up
                // disabled.
                if (cCommonMethods.IsDate(birthDate.ValidateValue))
                {
                    return new cStateResult("FK10502", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
            // Shared exit for every case the branches above did not enable, including the nested
            // IsDate failure, so there is no separate else for it.
            return new cStateResult("FK10502", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        /// <summary>
        /// Ancillary fields 11 to 14 and 16 to 27 all follow this shape with their own key. When
        /// the value Left(1) returns on the institution number is "9", the field is disabled with
        /// the trailing true. Any other value, including empty, enables it.
        /// </summary>
        public override IStateResult DAD_AncillaryField11(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10211", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10211", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField12(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10212", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10212", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField13(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10213", 1, eFieldEnabled.Disable, eFieldStatus.None,true);
            }
            else
            {
                return new cStateResult("FK10213", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField14(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10214", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10214", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// Unlike its neighbours, ancillary field 15 returns Enable for every institution number,
        /// including those starting with "9".
        /// </summary>
        public override IStateResult DAD_AncillaryField15(IFieldEdit institutionNumber)
        {
            string test = institutionNumber.Left(1);
            return new cStateResult("FK10215", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        public override IStateResult DAD_AncillaryField16(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10216", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10216", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField17(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10217", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10217", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField18(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10218", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10218", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField19(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10219", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10219", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField20(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10220", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10220", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField21(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10221", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10221", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField22(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10222", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10222", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField23(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10223", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10223", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField24(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10224", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10224", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField25(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10225", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10225", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField26(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10226", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10226", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        public override IStateResult DAD_AncillaryField27(IFieldEdit institutionNumber)
        {
            if (institutionNumber.Left(1) == "9")
            {
                return new cStateResult("FK10227", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10227", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }


        /// <summary>
        /// The abstract-profile flag decides first and disables the date. When the flag is false,
        /// every moduleID, CurrentDAD or any other, gives Enable.
        /// </summary>
        public override IStateResult DAD_AdmitDate(bool isAbstractProfile, eModuleID moduleID)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10302", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                switch (moduleID)
                {
                    case eModuleID.CurrentDAD:
                        return new cStateResult("FK10302", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK10302", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        public override IStateResult DAD_AdmitTime()
        {
            return new cStateResult("FK10303", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Entry code "N" (either case) disables the field before the patient service is read.
        /// Otherwise the first two characters from cCommonMethods.Left decide: "54" or "89"
        /// disables and anything else enables.
        /// </summary>
        public override IStateResult DAD_InstitutionFrom(IFieldEdit entryCode, IFieldEdit mainPatientService)
        {
            if (entryCode.ValidateValue.ToUpper() == "N")
            {
                return new cStateResult("FK10304", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                // Example: a main patient service of "5401" gives "54" and is disabled; "5501"
                // gives "55" and is enabled. The prefix is compared as text, so a service value
                // shorter than two characters cannot match either code.
                if (cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" || cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "89")
                {
                    return new cStateResult("FK10304", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                else
                {
                    return new cStateResult("FK10304", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        public override IStateResult DAD_AdmitCategory()
        {
            return new cStateResult("FK10305", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        public override IStateResult DAD_EntryCode()
        {
            return new cStateResult("FK10306", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        public override IStateResult DAD_AdmitAmbulance()
        {
            return new cStateResult("FK10307", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// Institution type is checked before entry code. Any non-empty type other than "1"
        /// disables the field. institutionType must be non-null because its Length is read.
        /// submittingProvince is accepted but not consulted.
        /// </summary>
        public override IStateResult DAD_ReAdmitCode(string submittingProvince, string institutionType, IFieldEdit entryCode)
        {
            // An empty institutionType fails the Length test and is treated like "1". For example,
            // type "" with entry "s" is disabled, and type "" with entry "N" is enabled.
            if (institutionType.Length > 0 && institutionType != "1")
            {
                return new cStateResult("FK10308", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                if (entryCode.ValidateValue.ToUpper() == "S")
                {
                    return new cStateResult("FK10308", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                else
                {
                    return new cStateResult("FK10308", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        /// <summary>
        /// Returns a disabled result unless the entry code is "E" (either case) and the institution
        /// type is exactly "1". After that, a non-empty time-left value enables the date. Without a
        /// time, the first institution-number value decides.
        /// </summary>
        public override IStateResult DAD_DatePatientLeftED(string submittingProvince, string institutionType, IFieldEdit timePatientLeftED, IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK10309", 1,
                eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                if (institutionType != "1")
                {
                    return new cStateResult("FK10309", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                else
                {
                    // Any non-empty time string enables the date, whether or not the time is a
                    // valid time. The date and time fields enable each other this way.
                    if (timePatientLeftED.ValidateValue.Length > 0)
                    {
                        return new cStateResult("FK10309", 1,
                        eFieldEnabled.Enable, eFieldStatus.None);
                    }
                    else
                    {
                        // With no time entered, institution numbers whose Left(1) value is "5",
                        // "6" or "9" still enable the date. For example, entry "E", type "1",
                        // empty time and institution "3…" matches nothing here and falls through
                        // to null.
                        if ((institutionNumber.Left(1) == "5" || institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9") && (institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E"))
                        {
                            return new cStateResult("FK10309", 1,
                            eFieldEnabled.Enable, eFieldStatus.None);
                        }
                    }
                }
            }
            // Null is the result when entry is "E", type is "1", the time is empty and the
            // institution-number test fails. Callers must handle a null IStateResult as well as a
            // populated one.
            return null;
        }
        /// <summary>
        /// This mirrors the date rule: entry "E" and type "1" are required, and then a non-empty
        /// date enables the time. There is no institution-number fallback, so an empty date under
        /// those conditions returns null.
        /// </summary>
        public override IStateResult DAD_TimePatientLeftED(string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK10310", 1,
                eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                if (institutionType != "1")
                {
                    return new cStateResult("FK10310", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                else
                {
                    if (datePatientLeftED.ValidateValue.Length > 0)
                    {
                        return new cStateResult("FK10310", 1,
                        eFieldEnabled.Enable, eFieldStatus.None);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Both wait-time results are fixed at Disable without the trailing true, whatever the ED
        /// dates and times hold.
        /// </summary>
        public override IStateResult DAD_WaitTimeED()
        {
            return new cStateResult("FK10311", 1,
            eFieldEnabled.Disable, eFieldStatus.None);
        }
        public override IStateResult DAD_WaitTimeEDHours()
        {
            return new cStateResult("FK10318", 1,
            eFieldEnabled.Disable, eFieldStatus.None);
        }
        /// <summary>
        /// The abstract-profile flag is checked before the module. A profile disables the date with
        /// the trailing true. Otherwise every moduleID, CurrentDAD or any other, returns Enable.
        /// </summary>
        public override IStateResult DAD_DischargeDate(bool isAbstractProfile, eModuleID moduleID)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10402", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                switch (moduleID)
                {
                    case eModuleID.CurrentDAD:
                        return new cStateResult("FK10402", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK10402", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        /// <summary>
        /// Same shape as discharge date: profile first, then Enable for any moduleID. The date and
        /// time therefore share their enable state for the same inputs.
        /// </summary>
        public override IStateResult DAD_DischargeTime(bool isAbstractProfile, eModuleID moduleID)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10403", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                switch (moduleID)
                {
                    case eModuleID.CurrentDAD:
                        return new cStateResult("FK10403", 1, eFieldEnabled.Enable, eFieldStatus.None);
                    default:
                        return new cStateResult("FK10403", 1, eFieldEnabled.Enable, eFieldStatus.None);
                }
            }
        }
        /// <summary>
        /// Matches exact two-character strings with no trimming or case change. "05" to "09" and
        /// "12" disable the field, while "5", "10", "11", empty or any other value enables it.
        /// </summary>
        public override IStateResult DAD_InstitutionTo(IFieldEdit dischargeDisposition)
        {
            if (dischargeDisposition.ValidateValue == "05" || dischargeDisposition.ValidateValue == "06" ||
                dischargeDisposition.ValidateValue == "07" || dischargeDisposition.ValidateValue == "08" ||
                dischargeDisposition.ValidateValue == "09" || dischargeDisposition.ValidateValue == "12")
            {
                return new cStateResult("FK10404", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10404", 1,
                    eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// Disposition has no inputs and is always enabled, so it can always be filled in to drive
        /// the institution-to rule above.
        /// </summary>
        public override IStateResult DAD_DischargeDisposition()
        {
            return new cStateResult("FK10405", 1,
            eFieldEnabled.Enable, eFieldStatus.None);
        }
        /// <summary>
        /// The decision is handed to CheckMaternalNewborn, which receives every argument unchanged,
        /// including both diagnosis lists. Only its integer result is used here.
        /// </summary>
        public override IStateResult DAD_MaternalNewbornChart(string institutionType, IFieldEdit entryCode,
            IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            int canadianInstitutionFlag = CheckMaternalNewborn(institutionType, entryCode, admissionCategory,
                diagnosisCodes, diagnosisTypes);
            // A flag of 0 disables the chart field with the trailing true. A flag of 1 and any
            // other value, negative or larger, both give Enable.
            switch (canadianInstitutionFlag)
            {
                case 0:
                    return new cStateResult("FK10024", 1,
                     eFieldEnabled.Disable, eFieldStatus.None, true);
                case 1:
                    return new cStateResult("FK10024", 1,
                     eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10024", 1,
                     eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
        /// <summary>
        /// This calls CheckMaternalNewborn with the same arguments and applies the same
        /// 0-versus-other mapping as the chart method. Given identical inputs, newborn discharge
        /// date and maternal/newborn chart are enabled or disabled together.
        /// </summary>
        public override IStateResult DAD_NewbornDischargeDate(string institutionType, IFieldEdit entryCode,
            IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            int canadianInstitutionFlag = CheckMaternalNewborn(institutionType, entryCode, admissionCategory,
                diagnosisCodes, diagnosisTypes);
            switch (canadianInstitutionFlag)
            {
                case 0:
                    return new cStateResult("FK10409", 1,
                     eFieldEnabled.Disable, eFieldStatus.None, true);
                case 1:
                    return new cStateResult("FK10409", 1,
                     eFieldEnabled.Enable, eFieldStatus.None);
                default:
                    return new cStateResult("FK10409", 1,
                     eFieldEnabled.Enable, eFieldStatus.None);
            }
        }
    }
}
