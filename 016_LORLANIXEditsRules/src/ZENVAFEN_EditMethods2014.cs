/*
 * Applies one year's set of field edit rules to a record: health card number and version, card
 * province, gender, postal code, diagnosis and topography codes, TNM staging prefixes, and dates
 * compared against birth or first visit dates. Each public rule with a body reads the fields'
 * ValidateValue or SystemValue and ends in exactly one call on the shared IMessages: Create with a
 * message key and the fields involved when the rule fails, or AddNotApplicableMessageKey with the
 * same key otherwise. Several rules query lookup DataSets or the base class's diagnosis row. Date
 * rules share one private comparison helper, and health card rules share a private hospital
 * province mapping.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Overrides the base rule set. The caller picks a rule by calling its method, and that rule's
    /// message key ends up either created or marked not applicable in the same IMessages instance.
    /// </summary>
    public class ZENVAFEN_EditMethods2014 : ZENVAFEN_EditMethodsBase
    {
        /// <summary>
        /// Internal, so instances are created only inside this assembly, and the lookup cache is
        /// handed on to the base class.
        /// </summary>
        internal ZENVAFEN_EditMethods2014(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        #region HCN

        /// <summary>
        /// A non-blank version code is flagged when the card province is anything but "ON",
        /// including a blank province.
        /// </summary>
        public override void HCNVersion_HCNProvince(IMessages messages, IFieldEdit HCNVersion, IFieldEdit HCNProvince)
        {
            // Trim is used only for the emptiness test. The province must equal "ON" exactly, so
            // "on" or " ON" also count as other provinces.
            if ((HCNVersion.ValidateValue.Trim().Length > 0) && (HCNProvince.ValidateValue != "ON"))
                messages.Create("HCNVersion_Province", HCNVersion, HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCNVersion_Province");
        }

        /// <summary>
        /// Flags a version code entered together with the single-character health number "0". Any
        /// other number, or a blank version, is not applicable.
        /// </summary>
        public override void HCNVersion_HCN(IMessages messages, IFieldEdit HCNVersion, IFieldEdit HCN)
        {
            if ((HCNVersion.ValidateValue.Trim().Length > 0) && (HCN.ValidateValue == ("0")))
                messages.Create("HCNVersion_HCN", HCNVersion, HCN);
            else
                messages.AddNotApplicableMessageKey("HCNVersion_HCN");
        }

        /// <summary>
        /// For Ontario cards, the first and, when present, second character of the version code
        /// must each pass IsAlphaNumber. Either one failing gives a single "HCNVersion_Alpha"
        /// message.
        /// </summary>
        public override void HCNVersion_Check_Alpha(IMessages messages, IFieldEdit HCNVersion, IFieldEdit HCNProvince)
        {
            Boolean messageGenerated = false;

            // Both the blank-version and the non-Ontario cases leave messageGenerated false, so
            // they fall through to the not-applicable branch.
            if ((HCNVersion.ValidateValue.Trim().Length > 0) && (HCNProvince.ValidateValue == "ON"))
            {
                // The raw value is indexed here, not the trimmed one, so a leading space is the
                // character that gets tested.
                if (!(cCommonMethods.IsAlphaNumber(HCNVersion.ValidateValue.Substring(0, 1))))
                {
                    messageGenerated = true;
                }
                else if ((HCNVersion.ValidateValue.Trim().Length > 1) && (!(cCommonMethods.IsAlphaNumber(HCNVersion.ValidateValue.Substring(1, 1)))))
                {
                    messageGenerated = true;
                }
            }

            if (messageGenerated)
                messages.Create("HCNVersion_Alpha", HCNVersion, HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCNVersion_Alpha");
        }

        /// <summary>
        /// Rejects an uppercase "I" or "O" in either of the first two version characters on Ontario
        /// cards. For example, "AI" is flagged and "AB" is not. Lowercase letters are not matched.
        /// </summary>
        public override void HCNVersion_Check_IO(IMessages messages, IFieldEdit HCNVersion, IFieldEdit HCNProvince)
        {
            // A version needs at least two non-blank characters before both positions are read.
            // Shorter values and other provinces are not applicable.
            if ((HCNVersion.ValidateValue.Trim().Length > 1) && (HCNProvince.ValidateValue == "ON"))
            {
                String v1 = HCNVersion.ValidateValue.Substring(0, 1);
                String v2 = HCNVersion.ValidateValue.Substring(1, 1);

                if ((v1 == "I") || (v1 == "O") || (v2 == "I") || (v2 == "O"))
                    messages.Create("HCNVersion_IO", HCNVersion, HCNProvince);
                else
                    messages.AddNotApplicableMessageKey("HCNVersion_IO");
            }
            else
            {
                messages.AddNotApplicableMessageKey("HCNVersion_IO");
            }
        }

        /// <summary>
        /// Applies only to Ontario numbers of exactly 10 characters after trimming. Any other
        /// length belongs to the other HCN rules.
        /// </summary>
        public override void HCN_Check_9(IMessages messages, IFieldEdit HCN, IFieldEdit HCNProvince)
        {
            if ((HCN.ValidateValue.Trim().Length == 10) && (HCNProvince.ValidateValue == "ON"))
            {
                // Flags a leading "0" or the all-nines number. For example, "0123456789" and
                // "9999999999" are flagged, and "1234567890" is not.
                if ((HCN.ValidateValue.Substring(0, 1) == "0") || (HCN.ValidateValue == "9999999999"))
                    messages.Create("HCN_9", HCN, HCNProvince);
                else
                    messages.AddNotApplicableMessageKey("HCN_9");
            }
            else
            {
                messages.AddNotApplicableMessageKey("HCN_9");
            }
        }

        /// <summary>
        /// Handles single-character health numbers, which act as codes rather than real numbers.
        /// Only "0", "1", "8" and "9" are accepted as codes, and "0" has extra checks against the
        /// hospital's province.
        /// </summary>
        public override void HCN_Check_0(IMessages messages, IFieldEdit HCN, IFieldEdit HCNProvince, String hospitalProvince)
        {
            Boolean messageGenerated = false;

            // Values of any other length, including empty, are not applicable here.
            if (HCN.ValidateValue.Length == 1)
            {
                // The value has exactly one character, so IndexOf finds it only if it is one of
                // the four listed codes. For example, "5" is flagged.
                if ("0189".IndexOf(HCN.ValidateValue) < 0)
                {
                    messageGenerated = true;
                }
                else if (HCN.ValidateValue == "0")
                {
                    // "0" is refused for a card province of "CA", or when the hospital code maps
                    // to "SK" (hospital code "7").
                    if ((HCNProvince.ValidateValue == "CA") || (GetProvinceBaseHospitalSetting(hospitalProvince) == "SK"))
                    {
                        messageGenerated = true;
                    }
                }
                // This check runs regardless of the branch above. "0" is also flagged when the
                // mapped hospital province differs from the card province. For example, hospital
                // "5" maps to "ON", which passes with card province "ON" and is flagged with "QC".
                // An unmapped hospital code maps to "", so any non-blank card province is flagged.
                if ((HCN.ValidateValue == "0") && (GetProvinceBaseHospitalSetting(hospitalProvince) != HCNProvince.ValidateValue))
                {
                    messageGenerated = true;
                }
            }

            if (messageGenerated)
                messages.Create("HCN_0", HCN, HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCN_0");
        }

        /// <summary>
        /// Complements HCN_Check_0 for the codes "1" and "8", and uses the same hospital province
        /// mapping.
        /// </summary>
        public override void HCN_Check_1_8(IMessages messages, IFieldEdit HCN, IFieldEdit HCNProvince, String hospitalProvince)
        {
            // Codes 1 and 8 are flagged only when the mapped hospital province value equals the card
            // province. Every other case is not applicable.
            if ((HCN.ValidateValue == "1") || (HCN.ValidateValue == "8"))
            {
                // For example, hospital code "5" maps to "ON", so "1" with card province "ON" is
                // flagged, and "1" with "MB" is not applicable.
                if (GetProvinceBaseHospitalSetting(hospitalProvince) == HCNProvince.ValidateValue)
                    messages.Create("HCN_1_8", HCN, HCNProvince);
                else
                    messages.AddNotApplicableMessageKey("HCN_1_8");
            }
            else
            {
                messages.AddNotApplicableMessageKey("HCN_1_8");
            }
        }

        /// <summary>
        /// Province "99" is flagged for any non-empty health number except the codes "1" and "8".
        /// For example, "0" with "99" is flagged.
        /// </summary>
        public override void HCN_HCNProvince_99(IMessages messages, IFieldEdit HCN, IFieldEdit HCNProvince)
        {
            if ((HCN.ValidateValue.Length > 0) && (HCN.ValidateValue != "1") && (HCN.ValidateValue != "8") && (HCNProvince.ValidateValue == "99"))
                messages.Create("HCN_99", HCN, HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCN_99");
        }

        public override void HCN_HCNProvince(IMessages messages, IFieldEdit HCN, IFieldEdit HCNProvince)
        {
            // Only numbers longer than one character go to the provincial validator, so the
            // single-character codes handled above never reach it. The message is raised when the
            // validator returns false for the number and card province pair.
            if ((HCN.ValidateValue.Length > 1) && (!(cHealthCareNumberProvincialValidations.Execute(HCN.ValidateValue, HCNProvince.ValidateValue))))
                messages.Create("HCN_HCNProvince", HCN, HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCN_HCNProvince");
        }

        #endregion

        #region PersonalInformation

        /// <summary>
        /// The card province must be blank or one of the two-character codes in the list. Any other
        /// non-blank length is rejected.
        /// </summary>
        public override void HCNProvince_Check_Code(IMessages messages, IFieldEdit HCNProvince)
        {
            Boolean messageGenerated = false;

            // The length test uses the trimmed value, but the lookup uses the raw value. So " ON"
            // passes the length test, is then not found, and is flagged.
            if (HCNProvince.ValidateValue.Trim().Length == 2)
            {
                // The lookup is a substring search over the pipe-separated list, so a
                // two-character value is accepted when it appears anywhere in that text.
                if ("NL|PE|NS|NB|QC|ON|MB|SK|AB|BC|NT|YT|NU|99|CA".IndexOf(HCNProvince.ValidateValue) < 0)
                    messageGenerated = true;
            }
            else if ((HCNProvince.ValidateValue.Trim().Length != 2) && (HCNProvince.ValidateValue.Trim().Length > 0))
            {
                // The first condition is always true here, because the two-character case was
                // handled above. So any non-blank value of another length is flagged.
                messageGenerated = true;
            }

            if (messageGenerated)
                messages.Create("HCNProvince", HCNProvince);
            else
                messages.AddNotApplicableMessageKey("HCNProvince");
        }

        /// <summary>
        /// A non-blank gender is accepted when it occurs within "M|F|O", so "M", "F" and "O" pass
        /// and "X" is flagged.
        /// </summary>
        public override void Gender_Check_Code(IMessages messages, IFieldEdit gender)
        {
            if ((gender.ValidateValue.Trim().Length > 0) && ("M|F|O".IndexOf(gender.ValidateValue) < 0))
                messages.Create("Gender", gender);
            else
                messages.AddNotApplicableMessageKey("Gender");
        }

        /// <summary>
        /// Checks six-character Canadian codes. One group of starting letters is refused, and the
        /// letter and digit pattern is tested through the field's Left, SubString and Right
        /// helpers. Both checks set the same flag, so a value failing both still gives one message.
        /// </summary>
        public override void PostalCode_Canada_1_3_5(IMessages messages, IFieldEdit postalCode)
        {
            Boolean messageGenerated = false;

            // Other lengths are not applicable. PostalCode_Length and the US and short-code rules
            // cover them.
            if (postalCode.ValidateValue.Length == 6)
            {
                // These first letters raise the message even when the letter and digit pattern is
                // otherwise correct.
                switch (postalCode.Left(1))
                {
                    case "D":
                    case "F":
                    case "I":
                    case "O":
                    case "Q":
                    case "U":
                    case "W":
                    case "Z":
                        messageGenerated = true;
                        break;
                }

                // The letter tests and the number tests apply to alternating positions of the
                // code.
                if (
                    (!(cCommonMethods.IsAlpha(postalCode.Left(1)))) ||
                    (!(cCommonMethods.IsAlpha(postalCode.SubString(2, 1)))) ||
                    (!(cCommonMethods.IsAlpha(postalCode.SubString(4, 1)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.SubString(1, 1)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.SubString(3, 1)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.Right(1)))))
                {
                    messageGenerated = true;
                }
            }

            if (messageGenerated)
                messages.Create("PostalCode_Canada_1_3_5", postalCode);
            else
                messages.AddNotApplicableMessageKey("PostalCode_Canada_1_3_5");
        }

        /// <summary>
        /// Checks the same six-character form again, looking only at the three digit positions, so
        /// a code can fail this rule without failing the letter checks.
        /// </summary>
        public override void PostalCode_Canada_2_4_6(IMessages messages, IFieldEdit postalCode)
        {
            if (postalCode.ValidateValue.Length == 6)
            {
                if (
                    (!(cCommonMethods.IsNumber(postalCode.SubString(1, 1)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.SubString(3, 1)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.SubString(5, 1)))))
                {
                    messages.Create("PostalCode_Canada_2_4_6", postalCode);
                }
                else
                    messages.AddNotApplicableMessageKey("PostalCode_Canada_2_4_6");
            }
            else
            {
                messages.AddNotApplicableMessageKey("PostalCode_Canada_2_4_6");
            }
        }

        /// <summary>
        /// Covers the two US forms: five digits, or five digits, a hyphen and four digits. Other
        /// lengths are not applicable.
        /// </summary>
        public override void PostalCode_US(IMessages messages, IFieldEdit postalCode)
        {
            Boolean messageGenerated = false;

            // A five-character value must be all digits for IsNumber. For example, "1234A" is
            // flagged.
            if ((postalCode.ValidateValue.Length == 5) && (!(cCommonMethods.IsNumber(postalCode.ValidateValue))))
            {
                messageGenerated = true;
            }
            else if (postalCode.ValidateValue.Length == 10)
            {
                // IndexOf returns the first hyphen, so "12345-6789" passes (hyphen at 5, "12345"
                // and "6789" numeric), and "1234-56789" fails on the hyphen position.
                if (
                    (postalCode.ValidateValue.IndexOf("-") != 5) ||
                    (!(cCommonMethods.IsNumber(postalCode.ValidateValue.Substring(0, 5)))) ||
                    (!(cCommonMethods.IsNumber(postalCode.ValidateValue.Substring(6, 4)))))
                {
                    messageGenerated = true;
                }
            }

            if (messageGenerated)
                messages.Create("PostalCode_US", postalCode);
            else
                messages.AddNotApplicableMessageKey("PostalCode_US");
        }

        /// <summary>
        /// A two-character postal code is accepted only as one of the listed province, state or
        /// special codes. For example, "XX" is flagged. Other lengths are not applicable.
        /// </summary>
        public override void PostalCode_Mini(IMessages messages, IFieldEdit postalCode)
        {
            Boolean messageGenerated = false;

            if (postalCode.ValidateValue.Length == 2)
            {
                // The match is exact and case-sensitive, so "on" falls to the default branch and
                // is flagged.
                switch (postalCode.ValidateValue)
                {
                    case "NL":
                    case "PE":
                    case "NS":
                    case "NB":
                    case "QC":
                    case "ON":
                    case "MB":
                    case "SK":
                    case "AB":
                    case "BC":
                    case "NT":
                    case "YT":
                    case "NU":
                    case "US":
                    case "AL":
                    case "AK":
                    case "AZ":
                    case "AR":
                    case "CA":
                    case "CO":
                    case "CT":
                    case "DE":
                    case "DC":
                    case "FL":
                    case "GA":
                    case "HI":
                    case "ID":
                    case "IL":
                    case "IN":
                    case "IA":
                    case "KS":
                    case "KY":
                    case "LA":
                    case "ME":
                    case "MD":
                    case "MA":
                    case "MI":
                    case "MN":
                    case "MS":
                    case "MO":
                    case "MT":
                    case "NE":
                    case "NV":
                    case "NH":
                    case "NJ":
                    case "NM":
                    case "NY":
                    case "NC":
                    case "ND":
                    case "OH":
                    case "OK":
                    case "OR":
                    case "PA":
                    case "RI":
                    case "SC":
                    case "SD":
                    case "TN":
                    case "TX":
                    case "UT":
                    case "VT":
                    case "VA":
                    case "WA":
                    case "WV":
                    case "WI":
                    case "WY":
                    case "OC":
                    case "99":
                        messageGenerated = false;
                        break;
                    default:
                        messageGenerated = true;
                        break;
                }
            }

            if (messageGenerated)
                messages.Create("PostalCode_Mini", postalCode);
            else
                messages.AddNotApplicableMessageKey("PostalCode_Mini");
        }

        /// <summary>
        /// The allowed lengths 2, 5, 6 and 10 are exactly the lengths the other postal rules
        /// examine. An empty value (length 0) is flagged here, and the length is taken without
        /// trimming.
        /// </summary>
        public override void PostalCode_Length(IMessages messages, IFieldEdit postalCode)
        {
            if ((postalCode.ValidateValue.Length != 2) && (postalCode.ValidateValue.Length != 6) && (postalCode.ValidateValue.Length != 5) && (postalCode.ValidateValue.Length != 10))
                messages.Create("PostalCode_Length", postalCode);
            else
                messages.AddNotApplicableMessageKey("PostalCode_Length");
        }

        #endregion

        #region General

        /// <summary>
        /// A non-blank diagnosis code must start with "C" or "D". The first character of the raw
        /// value is used, so a leading space is flagged.
        /// </summary>
        public override void DiagnosisCode_Check_Code(IMessages messages, IFieldEdit diagnosisCode)
        {
            if ((diagnosisCode.ValidateValue.Trim().Length > 0) && ("CD".IndexOf(diagnosisCode.ValidateValue.Substring(0, 1)) < 0))
                messages.Create("DiagnosisCode", diagnosisCode);
            else
                messages.AddNotApplicableMessageKey("DiagnosisCode");
        }

        /// <summary>
        /// Both date rules in this group delegate to the shared comparison, each under its own
        /// message key.
        /// </summary>
        public override void DeathDate_Birthdate(IMessages messages, IFieldEdit deathDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, deathDate, birthdate, "DeathDate");
        }

        public override void RegistrationDate_Birthdate(IMessages messages, IFieldEdit registrationDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, registrationDate, birthdate, "RegistrationDate");
        }

        /// <summary>
        /// Compares the registration date with a first visit date read from a lookup keyed by the
        /// chart and institution numbers, which are parsed from their SystemValue as longs.
        /// </summary>
        public override void RegistrationDate_FirstVisitDate(IMessages messages, IFieldEdit registrationDate, IFieldEdit chartNumber, IFieldEdit institutionNumber)
        {
            // Stays empty when the lookup returns null or no rows. An empty string fails IsDate,
            // so the rule then ends as not applicable.
            String value = "";

            // The using block disposes the DataSet once the first column of the first row has been
            // copied out as text.
            using (System.Data.DataSet set = cGetZENVAFEN_FirstVisitDate.Execute((LORLANIX.Common.cCommonMethods.ParseLong(chartNumber.SystemValue)), (LORLANIX.Common.cCommonMethods.ParseLong(institutionNumber.SystemValue))))
            {
                if ((set != null) && (set.Tables[0].Rows.Count > 0))
                {
                    value = set.Tables[0].Rows[0][0].ToString();
                }
            }

            // Uses the string overload, so only the registration date field is attached to any
            // message.
            CompareDateFirstOneLess(messages, registrationDate, value, "RegistrationDate_VH");
        }

        public override void InitialDiagnosisDate_BirthDate(IMessages messages, IFieldEdit initialDiagnosisDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, initialDiagnosisDate, birthdate, "InitialDiagnosisDate_BT");
        }

        /// <summary>
        /// Unlike most rules, this one fires on absence: a date that is blank after trimming raises
        /// the message.
        /// </summary>
        public override void InitialDiagnosisDate_Blank(IMessages messages, IFieldEdit initialDiagnosisDate)
        {
            if (initialDiagnosisDate.ValidateValue.Trim().Length == 0)
                messages.Create("InitialDiagnosisDate_Blank", initialDiagnosisDate);
            else
                messages.AddNotApplicableMessageKey("InitialDiagnosisDate_Blank");
        }

        /// <summary>
        /// Compares the gender restriction stored on the diagnosis lookup row with the patient's
        /// gender. Only codes whose SystemValue parses above zero are checked, and only when gender
        /// is non-blank.
        /// </summary>
        public override void DiagnosisCode_Gender(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit gender)
        {
            Boolean messageGenerated = false;

            if ((cCommonMethods.ParseLong(diagnosisCode.SystemValue) > 0) && (gender.ValidateValue.Trim().Length > 0))
            {
                // A missing row or missing restriction becomes "", which skips the checks just
                // like the unrestricted value "A".
                String v = GetDiagnosisRow(diagnosisCode)?.Gender ?? "";
                // The four restriction values below act as rules. "M" and "F" require that exact
                // gender, "N" refuses "F", and "G" refuses "M". For example, restriction "M" with
                // gender "O" is flagged. Any other restriction value raises nothing.
                if ((v != "A") && (v.Trim().Length > 0))
                {
                    if ((v == "N") && (gender.ValidateValue == "F"))
                    {
                        messageGenerated = true;
                    }
                    else if ((v == "M") && (gender.ValidateValue != "M"))
                    {
                        messageGenerated = true;
                    }
                    else if ((v == "G") && (gender.ValidateValue == "M"))
                    {
                        messageGenerated = true;
                    }
                    else if ((v == "F") && (gender.ValidateValue != "F"))
                    {
                        messageGenerated = true;
                    }
                }
            }
            if (messageGenerated)
                messages.Create("DiagnosisCode_Gender", diagnosisCode, gender);
            else
                messages.AddNotApplicableMessageKey("DiagnosisCode_Gender");
        }

        /// <summary>
        /// Reads the gender restriction for the topography code from the third column of the first
        /// lookup row. "M" or "F" there requires that exact patient gender. Anything else, or no
        /// rows, is not applicable.
        /// </summary>
        public override void Topography_Gender(IMessages messages, IFieldEdit topography, IFieldEdit gender)
        {
            Boolean errorState = false;

            if ((topography.ValidateValue.Trim().Length > 0) && (gender.ValidateValue.Trim().Length > 0))
            {
                using (System.Data.DataSet set = cGetZENVAFEN_TopographyGender.Execute((topography.ValidateValue)))
                {
                    if ((set != null) && (set.Tables[0].Rows.Count > 0))
                    {
                        if ((set.Tables[0].Rows[0][2].ToString() == "M") && (gender.ValidateValue != "M"))
                        {
                            errorState = true;
                        }
                        else if ((set.Tables[0].Rows[0][2].ToString() == "F") && (gender.ValidateValue != "F"))
                        {
                            errorState = true;
                        }
                    }
                }
            }

            if (errorState)
                messages.Create("topographyCode_Gender", topography, gender);
            else
                messages.AddNotApplicableMessageKey("topographyCode_Gender");
        }

        /// <summary>
        /// The lookup lists the lateralities allowed for the topography code, one per row in the
        /// third column. The entered value must match one of them.
        /// </summary>
        public override void Topography_Laterality(IMessages messages, IFieldEdit topography, IFieldEdit lateralit)
        {
            Boolean errorState = false;

            if ((topography.ValidateValue.Trim().Length > 0) && (lateralit.ValidateValue.Trim().Length > 0))
            {
                using (System.Data.DataSet set = cGetZENVAFEN_TopographyLateralit.Execute((topography.ValidateValue)))
                {
                    if ((set != null) && (set.Tables[0].Rows.Count > 0))
                    {
                        // The flag is raised only once at least one row exists, so a code with no
                        // laterality rows is not applicable. For example, rows "1" and "2" with
                        // laterality "3" is flagged.
                        errorState = true;
                        for (int index = 0; index < set.Tables[0].Rows.Count; index++)
                        {
                            if (set.Tables[0].Rows[index][2].ToString() == lateralit.ValidateValue)
                            {
                                errorState = false;
                                break;
                            }
                        }
                    }
                }
            }

            if (errorState)
                messages.Create("topographyCode_Lateralit", topography, lateralit);
            else
                messages.AddNotApplicableMessageKey("topographyCode_Lateralit");
        }

        /// <summary>
        /// Each row the lookup returns for the topography and morphology pair marks the pair as
        /// incompatible.
        /// </summary>
        public override void Topography_Morphology_Incompatibility(IMessages messages, IFieldEdit topography, IFieldEdit morphology)
        {
            if ((topography.ValidateValue.Trim().Length > 0) && (morphology.ValidateValue.Trim().Length > 0))
            {
                using (System.Data.DataSet set = cGetZENVAFEN_TopographyMorphology_Incompatible.Execute((topography.ValidateValue), (morphology.ValidateValue)))
                {
                    if ((set != null) && (set.Tables[0].Rows.Count > 0))
                    {
                        messages.Create("topographyCode_Morphology", topography, morphology);
                        // Returning here skips the not-applicable call below, so the key gets only
                        // the created message.
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("topographyCode_Morphology");
        }

        public override void FirstTreatDate_Birthdate(IMessages messages, IFieldEdit firstTreatDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, firstTreatDate, birthdate, "FirstTreatDate");
        }

        #endregion

        #region Staging

        /// <summary>
        /// Each staging rule in this region checks only the first character of the raw value: "T",
        /// "N" or "M" according to the field. Blank values are not applicable. For example, "X1" in
        /// a T field is flagged.
        /// </summary>
        public override void ClinicalStageAtDiagnosis_T_Check_Code(IMessages messages, IFieldEdit clinicalStageDiagnosisT)
        {
            if ((clinicalStageDiagnosisT.ValidateValue.Trim().Length > 0) && (clinicalStageDiagnosisT.ValidateValue.Substring(0, 1) != "T"))
                messages.Create("ClinicalStageDiagnosisT", clinicalStageDiagnosisT);
            else
                messages.AddNotApplicableMessageKey("ClinicalStageDiagnosisT");
        }

        /// <summary>
        /// Has an empty body, so a call records neither a message nor a not-applicable key for this
        /// field.
        /// </summary>
        public override void ClinicalStageAtDiagnosis_T_Check_Value(IMessages messages, IFieldEdit clinicalStageDiagnosisT)
        {
        }

        public override void ClinicalStageAtDiagnosis_N_Check_Code(IMessages messages, IFieldEdit clinicalStageDiagnosisN)
        {
            if ((clinicalStageDiagnosisN.ValidateValue.Trim().Length > 0) && (clinicalStageDiagnosisN.ValidateValue.Substring(0, 1) != "N"))
                messages.Create("ClinicalStageDiagnosisN", clinicalStageDiagnosisN);
            else
                messages.AddNotApplicableMessageKey("ClinicalStageDiagnosisN");
        }

        public override void ClinicalStageAtDiagnosis_M_Check_Code(IMessages messages, IFieldEdit clinicalStageDiagnosisM)
        {
            if ((clinicalStageDiagnosisM.ValidateValue.Trim().Length > 0) && (clinicalStageDiagnosisM.ValidateValue.Substring(0, 1) != "M"))
                messages.Create("ClinicalStageDiagnosisM", clinicalStageDiagnosisM);
            else
                messages.AddNotApplicableMessageKey("ClinicalStageDiagnosisM");
        }

        /// <summary>
        /// Empty body, like the other value checks in this region: no key is recorded.
        /// </summary>
        public override void ClinicalStageAtDiagnosis_M_Check_Value(IMessages messages, IFieldEdit clinicalStageDiagnosisM)
        {
        }

        public override void PathStageAtDiagnosis_T_Check_Code(IMessages messages, IFieldEdit pathStageDiagnosisT)
        {
            if ((pathStageDiagnosisT.ValidateValue.Trim().Length > 0) && (pathStageDiagnosisT.ValidateValue.Substring(0, 1) != "T"))
                messages.Create("PathStageDiagnosisT", pathStageDiagnosisT);
            else
                messages.AddNotApplicableMessageKey("PathStageDiagnosisT");
        }

        /// <summary>
        /// Empty body, so nothing is added to messages for this call.
        /// </summary>
        public override void PathStageAtDiagnosis_T_Check_Value(IMessages messages, IFieldEdit pathStageDiagnosisT)
        {
        }

        public override void PathStageAtDiagnosis_N_Check_Code(IMessages messages, IFieldEdit pathStageDiagnosisN)
        {
            if ((pathStageDiagnosisN.ValidateValue.Trim().Length > 0) && (pathStageDiagnosisN.ValidateValue.Substring(0, 1) != "N"))
                messages.Create("PathStageDiagnosisN", pathStageDiagnosisN);
            else
                messages.AddNotApplicableMessageKey("PathStageDiagnosisN");
        }

        public override void PathStageAtDiagnosis_M_Check_Code(IMessages messages, IFieldEdit pathStageDiagnosisM)
        {
            if ((pathStageDiagnosisM.ValidateValue.Trim().Length > 0) && (pathStageDiagnosisM.ValidateValue.Substring(0, 1) != "M"))
                messages.Create("PathStageDiagnosisM", pathStageDiagnosisM);
            else
                messages.AddNotApplicableMessageKey("PathStageDiagnosisM");
        }

        /// <summary>
        /// Empty body, so no key is recorded.
        /// </summary>
        public override void PathStageAtDiagnosis_M_Check_Value(IMessages messages, IFieldEdit pathStageDiagnosisM)
        {
        }

        public override void PostTherapy_T_Check_Code(IMessages messages, IFieldEdit postTherapyT)
        {
            if ((postTherapyT.ValidateValue.Trim().Length > 0) && (postTherapyT.ValidateValue.Substring(0, 1) != "T"))
                messages.Create("PostTherapyT", postTherapyT);
            else
                messages.AddNotApplicableMessageKey("PostTherapyT");
        }

        /// <summary>
        /// Empty body, so no key is recorded.
        /// </summary>
        public override void PostTherapy_T_Check_Value(IMessages messages, IFieldEdit postTherapyT)
        {
        }

        public override void PostTherapy_N_Check_Code(IMessages messages, IFieldEdit postTherapyN)
        {
            if ((postTherapyN.ValidateValue.Trim().Length > 0) && (postTherapyN.ValidateValue.Substring(0, 1) != "N"))
                messages.Create("PostTherapyN", postTherapyN);
            else
                messages.AddNotApplicableMessageKey("PostTherapyN");
        }

        public override void PostTherapy_M_Check_Code(IMessages messages, IFieldEdit postTherapyM)
        {
            if ((postTherapyM.ValidateValue.Trim().Length > 0) && (postTherapyM.ValidateValue.Substring(0, 1) != "M"))
                messages.Create("PostTherapyM", postTherapyM);
            else
                messages.AddNotApplicableMessageKey("PostTherapyM");
        }

        /// <summary>
        /// Empty body, so no key is recorded.
        /// </summary>
        public override void PostTherapy_M_Check_Value(IMessages messages, IFieldEdit postTherapyM)
        {
        }

        public override void ExtentClinical_T_Check_Code(IMessages messages, IFieldEdit extentClinicalT)
        {
            if ((extentClinicalT.ValidateValue.Trim().Length > 0) && (extentClinicalT.ValidateValue.Substring(0, 1) != "T"))
                messages.Create("ExtentClinicalT", extentClinicalT);
            else
                messages.AddNotApplicableMessageKey("ExtentClinicalT");
        }

        public override void ExtentClinical_N_Check_Code(IMessages messages, IFieldEdit extentClinicalN)
        {
            if ((extentClinicalN.ValidateValue.Trim().Length > 0) && (extentClinicalN.ValidateValue.Substring(0, 1) != "N"))
                messages.Create("ExtentClinicalN", extentClinicalN);
            else
                messages.AddNotApplicableMessageKey("ExtentClinicalN");
        }

        public override void ExtentClinical_M_Check_Code(IMessages messages, IFieldEdit extentClinicalM)
        {
            if ((extentClinicalM.ValidateValue.Trim().Length > 0) && (extentClinicalM.ValidateValue.Substring(0, 1) != "M"))
                messages.Create("ExtentClinicalM", extentClinicalM);
            else
                messages.AddNotApplicableMessageKey("ExtentClinicalM");
        }

        public override void ExtentPath_T_Check_Code(IMessages messages, IFieldEdit extentPathT)
        {
            if ((extentPathT.ValidateValue.Trim().Length > 0) && (extentPathT.ValidateValue.Substring(0, 1) != "T"))
                messages.Create("ExtentPathT", extentPathT);
            else
                messages.AddNotApplicableMessageKey("ExtentPathT");
        }

        public override void ExtentPath_N_Check_Code(IMessages messages, IFieldEdit extentPathN)
        {
            if ((extentPathN.ValidateValue.Trim().Length > 0) && (extentPathN.ValidateValue.Substring(0, 1) != "N"))
                messages.Create("ExtentPathN", extentPathN);
            else
                messages.AddNotApplicableMessageKey("ExtentPathN");
        }

        public override void ExtentPath_M_Check_Code(IMessages messages, IFieldEdit extentPathM)
        {
            if ((extentPathM.ValidateValue.Trim().Length > 0) && (extentPathM.ValidateValue.Substring(0, 1) != "M"))
                messages.Create("ExtentPathM", extentPathM);
            else
                messages.AddNotApplicableMessageKey("ExtentPathM");
        }

        #endregion

        #region Meddiets

        /// <summary>
        /// Each referral rule below compares its referral date with the birth date through the
        /// shared helper. Only the message key differs from one rule to the next.
        /// </summary>
        public override void ReferralDate_MedicalOncologist_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefMedicalOncologist");
        }

        public override void ReferralDate_RadiationOncologist_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefRadiationOncologist");
        }

        public override void ReferralDate_SurgicalOncologist_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefSurgicalOncologist");
        }

        public override void ReferralDate_PalliativeCareProgram_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefPalliativeCareProgram");
        }

        public override void ReferralDate_SocialWork_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefSocialWork");
        }

        public override void ReferralDate_NutritionalTherapy_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefNutritionalTherapy");
        }

        public override void ReferralDate_Physiotherapy_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefPhysiotherapy");
        }

        public override void ReferralDate_Psychiatry_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefPsychiatry");
        }

        public override void ReferralDate_Psychology_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefPsychology");
        }

        public override void ReferralDate_OccupationalTherapy_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefOccupationalTherapy");
        }

        public override void ReferralDate_SpeechPathology_Birthdate(IMessages messages, IFieldEdit referralDate, IFieldEdit birthdate)
        {
            CompareDateFirstOneLess(messages, referralDate, birthdate, "RefSpeechPathology");
        }

        #endregion

        #region private

        /// <summary>
        /// Raises messageKey only when both values pass IsDate and DateDiffCompare of the first
        /// against the second is positive. A blank or unparsable date on either side makes the key
        /// not applicable, and both fields are attached to the message.
        /// </summary>
        private void CompareDateFirstOneLess(IMessages messages, IFieldEdit firstDate, IFieldEdit secondDate, string messageKey)
        {
            if (
                  (cCommonMethods.IsDate(firstDate.ValidateValue) && cCommonMethods.IsDate(secondDate.ValidateValue)) &&
                  (cCommonMethods.DateDiffCompare(firstDate.ValidateValue, secondDate.ValidateValue) > 0)
              )
                messages.Create(messageKey, firstDate, secondDate);
            else
                messages.AddNotApplicableMessageKey(messageKey);
        }

        /// <summary>
        /// Same test as above, with the second date given as plain text, for example from a lookup.
        /// Only the first field is attached because the second has no IFieldEdit.
        /// </summary>
        private void CompareDateFirstOneLess(IMessages messages, IFieldEdit firstDate, string secondDate, string messageKey)
        {
            if ((cCommonMethods.IsDate(firstDate.ValidateValue) && cCommonMethods.IsDate(secondDate)) &&
                (cCommonMethods.DateDiffCompare(firstDate.ValidateValue, secondDate) > 0))
                messages.Create(messageKey, firstDate);
            else
                messages.AddNotApplicableMessageKey(messageKey);
        }

        /// <summary>
        /// Maps a one-character hospital province code to the two-letter province abbreviation used
        /// on health cards. For example, "5" gives "ON" and "V" gives "NU". Any other value,
        /// including null (which matches no case), gives "", and the HCN rules compare that against
        /// the card province.
        /// </summary>
        private string GetProvinceBaseHospitalSetting(string hospitalProvince)
        {
            string retValue = "";

            switch (hospitalProvince)
            {
                case "N":
                    retValue = "NT";
                    break;
                case "V":
                    retValue = "NU";
                    break;
                case "Y":
                    retValue = "YT";
                    break;
                case "0":
                    retValue = "NL";
                    break;
                case "1":
                    retValue = "PE";
                    break;
                case "2":
                    retValue = "NS";
                    break;
                case "3":
                    retValue = "NB";
                    break;
                case "4":
                    retValue = "QC";
                    break;
                case "5":
                    retValue = "ON";
                    break;
                case "6":
                    retValue = "MB";
                    break;
                case "7":
                    retValue = "SK";
                    break;
                case "8":
                    retValue = "AB";
                    break;
                case "9":
                    retValue = "BC";
                    break;
            }

            return retValue;
        }

        #endregion
    }
}
