/*
 * Decides, for each field of an abstract, whether it is enabled and how strictly it is required.
 * Each rule returns a cStateResult that carries a fixed field code, an occurrence number, an
 * eFieldEnabled value, an eFieldStatus value and a final boolean flag. Each public override
 * compares provinceCode and the ValidateValue strings of its IFieldEdit inputs with literal codes
 * and returns at the first branch that matches. Most rules enable a field only when provinceCode
 * is "MB". The obstetric, newborn and mental-health rules pass patientServices to
 * CheckPatientService… methods, which this class does not define. The three repeating-field
 * methods return nothing; they add one or more results to a caller-supplied IStateResults through
 * private helpers.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// No fields are declared, so calls share no state and may come in any order. Each call builds and
/// returns a new result object.
/// </summary>
public class MADE_DAD_StateMethods2015 : MADE_StateMethodsBase
{
#region Edits
    /// <summary>
    /// The constructor is internal, so only code in the same assembly can create an instance.
    /// </summary>
    internal MADE_DAD_StateMethods2015() { }

    /// <summary>
    /// Every province gets the field enabled. Only "MB" makes it SystemRequire with flag false; any
    /// other value, null included, gets status None with flag true. The == comparison is ordinal
    /// and case-sensitive, so "mb" counts as another province.
    /// </summary>
    public override IStateResult MADE_AbstractType(string provinceCode)
    {
        if (provinceCode == "MB")
        {
            return new cStateResult("FK10602", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else
        {
            return new cStateResult("FK10602", 1, eFieldEnabled.Enable, eFieldStatus.None, true);
        }
    }

    /// <summary>
    /// Required only when provinceCode is "MB" and responsiblePayment holds "03"; every other
    /// combination disables the field. Because &amp;&amp; stops at a false left side,
    /// responsiblePayment is read only for "MB".
    /// </summary>
    public override IStateResult MADE_DeclarationNumber(
        string provinceCode,
        IFieldEdit responsiblePayment)
    {

        if (provinceCode == "MB" &&
            responsiblePayment.ValidateValue == "03")
        {
            return new cStateResult("FK10603", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK10603", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Enabled and required only for "MB" with entryCode exactly "E"; otherwise the field is
    /// disabled with flag true. For example, "MB" with "e" is disabled.
    /// </summary>
    public override IStateResult MADE_ERArrivalDate(
        string provinceCode,
        IFieldEdit entryCode,
        IFieldEdit institutionNumber,
        string institutionType)
    {

        if (provinceCode == "MB" && entryCode.ValidateValue == "E")    
        {
            return new cStateResult("FK10604", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK10604", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same rule as MADE_ERArrivalDate under its own code, so the arrival date and time
    /// switch on and off together. Keeping them in step means editing both methods.
    /// </summary>
    public override IStateResult MADE_ERArrivalTime(
        string provinceCode,
        IFieldEdit entryCode,
        IFieldEdit institutionNumber,
        string institutionType)
    {

        if (provinceCode == "MB" && entryCode.ValidateValue == "E")
        {
            return new cStateResult("FK10605", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK10605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Returns one of four outcomes. Another province gives Disable/None. For "MB", a listed
    /// institutionFrom code gives Enable/None, another non-empty value gives Enable/SystemRequire,
    /// and an empty value gives Enable/None. Example: "MB" with "62999" is optional, "MB" with
    /// "12345" is required.
    /// </summary>
    public override IStateResult MADE_TransferFromFacility(
        string provinceCode,
        IFieldEdit institutionFrom)
    {

        // Outside "MB" the field is disabled before institutionFrom is read, so its value has no
        // effect there.
        if (provinceCode != "MB")
        {
            return new cStateResult("FK10606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        // The listed codes must match exactly, as whole strings. A match returns before the length
        // test below, so these non-empty values stay optional.
        switch (institutionFrom.ValidateValue)
        {
            case "61999": case "62999": case "69899": case  "69799": case  "69699": case  "69599": case  "69499": case  "69399":

                return new cStateResult("FK10606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

        }

        // Any other non-empty value makes the field required. An empty string and a listed code
        // end in the same optional result.
        if (institutionFrom.ValidateValue.Length > 0)
        {
            return new cStateResult("FK10606", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else
        {
            return new cStateResult("FK10606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
    }

    /// <summary>
    /// dispositionCode picks one of three branches. "01" or "02" consult institutionTo; "03" or
    /// "04" enable the field as optional; any other value, "" included, disables it. Example:
    /// disposition "02" with institutionTo "69499" gives Enable/None, and with "10001" gives
    /// Enable/SystemRequire.
    /// </summary>
    public override IStateResult MADE_TransferToFacility(
        string provinceCode,
        IFieldEdit dispositionCode,
        IFieldEdit institutionTo)
    {
        if (provinceCode != "MB")
        {
            return new cStateResult("FK10607", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        if (dispositionCode.ValidateValue == "01" || dispositionCode.ValidateValue == "02")
        {
            // Uses the same code list as MADE_TransferFromFacility, but here the default is
            // SystemRequire, and that default covers an empty institutionTo. In the From rule an
            // empty value stays optional.
            switch (institutionTo.ValidateValue)
            {
                case "61999":
                case "62999":
                case "69899":
                case "69799":
                case "69699":
                case "69599":
                case "69499":
                case "69399":

                    return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                default:
                    return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

            }
        }
        else if (dispositionCode.ValidateValue == "03" || dispositionCode.ValidateValue == "04")
        {
            // For "03" and "04" the field is enabled but optional, and institutionTo is not
            // consulted.
            return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        else
        {
            return new cStateResult("FK10607", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
    }

    /// <summary>
    /// The institution prefix is tested before the province, so a prefix other than "60", "65" or
    /// "66" disables the field even for "MB". Within those prefixes, only "MB" with a mental-health
    /// patient service makes the field required. Every other path returns the same disabled result
    /// with flag true.
    /// </summary>
    public override IStateResult MADE_Elopements(
        string provinceCode,
        IFieldEdit admitCategory,
        IFieldEdit institutionNumber,
        List<IFieldEdit> patientServices)
    {
        // Left(2) is called up to three times on the same field, and each result is compared by
        // ordinal string equality. For example, prefix "65" passes on to the next tests, while
        // "61" is disabled at once.
        if (institutionNumber.Left(2) != "60" && institutionNumber.Left(2) != "65" && institutionNumber.Left(2) != "66")
        {
            return new cStateResult("FK10608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        // The mental-health check runs only when the prefix passes. It also runs before the
        // province branches, so for "MB" it alone decides between required and disabled.
        if (provinceCode == "MB" && CheckPatientServiceMentalHealth(patientServices))
        {
            return new cStateResult("FK10608", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else if (provinceCode == "MB")
        {
            switch (admitCategory.ValidateValue)
            {
                case "R":  
                case "S": 
                    break;
                default:
                    return new cStateResult("FK10608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK10608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        else
        {
            return new cStateResult("FK10608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

    }

    /// <summary>
    /// Follows the same decision tree as MADE_Elopements under its own field code. A prefix outside
    /// "60", "65" and "66" disables the field; then "MB" plus a mental-health service makes it
    /// required; otherwise it is disabled.
    /// </summary>
    public override IStateResult MADE_LeaveCertificates(
        string provinceCode,
        IFieldEdit admitCategory,
        IFieldEdit institutionNumber,
        List<IFieldEdit> patientServices)
    {

        if (institutionNumber.Left(2) != "60" && institutionNumber.Left(2) != "65" && institutionNumber.Left(2) != "66")
        {
            return new cStateResult("FK10609", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        if (provinceCode == "MB" && CheckPatientServiceMentalHealth(patientServices))
        {
            return new cStateResult("FK10609", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else if (provinceCode == "MB")
        {
            switch (admitCategory.ValidateValue)
            {
                case "R":
                case "S":
                    break;
                default:
                    return new cStateResult("FK10609", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK10609", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        else
        {
            return new cStateResult("FK10609", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
    }

    /// <summary>
    /// Required only for "MB" when dispositionCode is "07" or "09". Every other disposition leaves
    /// the nested if and reaches the shared disabled return; for example, "MB" with "08" is
    /// disabled.
    /// </summary>
    public override IStateResult MADE_Autopsy(
        string provinceCode,
        IFieldEdit dispositionCode)
    {
        if(provinceCode == "MB")
        {
            if(dispositionCode.ValidateValue == "07" || dispositionCode.ValidateValue == "09")
            {
                return new cStateResult("FK10610", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        
        return new cStateResult("FK10610", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Both returns give Enable/None with flag false. Whatever the inputs, this rule never disables
    /// the field or makes it required.
    /// </summary>
    public override IStateResult MADE_PrimaryAddress(
        string provinceCode,
        IFieldEdit responsiblePayment)
    {

        if (provinceCode == "MB" &&
            responsiblePayment.ValidateValue == "03")
        {
            return new cStateResult("FK10704", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK10704", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
    }

    /// <summary>
    /// Like MADE_PrimaryAddress, every path gives Enable/None with flag false, here under its own
    /// field code.
    /// </summary>
    public override IStateResult MADE_PrimaryAddress2(
        string provinceCode,
        IFieldEdit responsiblePayment)
    {
        // edit alters but does not clear field
        if (provinceCode == "MB" &&
            responsiblePayment.ValidateValue == "03")
        {
            return new cStateResult("FK10705", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK10705", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
    }

    /// <summary>
    /// Enables the field as optional only for "MB", responsiblePayment "03" and an hcnProvince
    /// outside the listed four. Every other case is disabled with flag true. Example: "MB", "03"
    /// and "ON" is disabled; "MB", "03" and "QC" is enabled.
    /// </summary>
    public override IStateResult MADE_HealthInsuranceExpiryDate(
        string provinceCode,
        IFieldEdit hcnProvince,
        IFieldEdit responsiblePayment)
    {
        if (provinceCode == "MB" && responsiblePayment.ValidateValue == "03")
        {
            // The four listed codes break out of the switch and reach the disabled return at the
            // end. Unlisted values, an empty string included, enable the field through the default
            // case.
            switch (hcnProvince.ValidateValue)
            {
                case "MB":
                case "AB":
                case "BC":
                case "ON":
                    break;
                default:
                    return new cStateResult("FK10709", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        return new cStateResult("FK10709", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// For "MB", either an obstetric delivery service or an undelivered obstetric service enables
    /// the field as optional. The delivery check runs first, but both branches give the same
    /// result.
    /// </summary>
    public override IStateResult MADE_AnestheticLabor(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        else if (provinceCode == "MB" && CheckPatientServiceObsUnDelivered(patientServices))
        {
            return new cStateResult("FK12002", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12002", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Unlike MADE_AnestheticLabor, the two obstetric cases differ here: a delivery makes the field
    /// required and an undelivered service makes it optional. When both checks would pass, the
    /// delivery branch wins.
    /// </summary>
    public override IStateResult MADE_PrenatalVisitDate(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12003", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else if (provinceCode == "MB" && CheckPatientServiceObsUnDelivered(patientServices))
        {
            return new cStateResult("FK12003", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12003", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Ignores both arguments and returns a disabled result with status None and flag false, under
    /// a code different from MADE_NumberPrenatalVisits.
    /// </summary>
    public override IStateResult MADE_NumberPrenatalVisits_old(string provinceCode, List<IFieldEdit> patientServices)
    {
        return new cStateResult("FK12004", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
    }

    /// <summary>
    /// Only the delivery case enables the field. An undelivered obstetric service leaves it
    /// disabled, unlike MADE_Gravida and MADE_Para.
    /// </summary>
    public override IStateResult MADE_NumberPrenatalVisits(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12005", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else 
        {
            return new cStateResult("FK12005", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        
    }

    /// <summary>
    /// Delivery makes the field required, an undelivered service makes it optional, and anything
    /// else disables it. The order of the checks matters only when both would pass, in which case
    /// the field is required.
    /// </summary>
    public override IStateResult MADE_Gravida(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12006", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else if (provinceCode == "MB" && CheckPatientServiceObsUnDelivered(patientServices))
        {
            return new cStateResult("FK12006", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12006", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same three-way rule as MADE_Gravida under its own field code.
    /// </summary>
    public override IStateResult MADE_Para(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12007", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        else if (provinceCode == "MB" && CheckPatientServiceObsUnDelivered(patientServices))
        {
            return new cStateResult("FK12007", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12007", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// From here through MADE_SecondStageTime, each rule enables its field only for "MB" when
    /// CheckPatientServiceObsDelivery passes. The rules differ only in field code and in whether
    /// the enabled status is SystemRequire or None. The two quit-date rules also need a "Q" value.
    /// </summary>
    public override IStateResult MADE_Weight(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12008", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12008", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// When enabled, the field is optional (None) rather than required.
    /// </summary>
    public override IStateResult MADE_Education(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12009", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12009", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Enabled as optional for a delivery, like MADE_Education.
    /// </summary>
    public override IStateResult MADE_SmokingPerDay(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12010", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12010", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Required for a delivery. MADE_SmokingQuitDate takes a smokingPregnancy field and enables its
    /// own field only when that value is "Q".
    /// </summary>
    public override IStateResult MADE_SmokingDuringPregnancy(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12023", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12023", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// All three conditions must hold. &amp;&amp; stops at the first false one, so smokingPregnancy
    /// is read only for an "MB" delivery. Any value other than exactly "Q", "q" included, disables
    /// the field.
    /// </summary>
    public override IStateResult MADE_SmokingQuitDate(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit smokingPregnancy)
    {
        if (provinceCode == "MB" 
            && CheckPatientServiceObsDelivery(patientServices)
            && smokingPregnancy.ValidateValue == "Q")
        {
            return new cStateResult("FK12011", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12011", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Required for an "MB" delivery, otherwise disabled with flag true.
    /// </summary>
    public override IStateResult MADE_AlcoholDuringPregnancy(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12012", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12012", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Mirrors MADE_SmokingQuitDate, reading alcoholDuringPregnancy instead. The field is required
    /// only for an "MB" delivery whose value is exactly "Q".
    /// </summary>
    public override IStateResult MADE_AlcoholQuitDate(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit alcoholDuringPregnancy)
    {
        if (provinceCode == "MB" 
            && CheckPatientServiceObsDelivery(patientServices)
            && alcoholDuringPregnancy.ValidateValue == "Q")
        {
            return new cStateResult("FK12024", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12024", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Optional when enabled for an "MB" delivery.
    /// </summary>
    public override IStateResult MADE_DaysAlcoholConsumed(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12013", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12013", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Same condition and optional status as MADE_DaysAlcoholConsumed, under its own code.
    /// </summary>
    public override IStateResult MADE_DrinksPerDay(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12014", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        return new cStateResult("FK12014", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Required for an "MB" delivery.
    /// </summary>
    public override IStateResult MADE_PreConceptionFolicAcid(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12015", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12015", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Same rule as MADE_PreConceptionFolicAcid under its own code, so both fields turn on and
    /// become required together.
    /// </summary>
    public override IStateResult MADE_PostConceptionFolicAcid(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12016", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12016", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// The stage date and time rules come in pairs with identical conditions. Each pair is
    /// therefore enabled and required together for an "MB" delivery.
    /// </summary>
    public override IStateResult MADE_FirstStageDate(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12017", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Pairs with MADE_FirstStageDate.
    /// </summary>
    public override IStateResult MADE_FirstStageTime(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12018", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12018", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Same delivery-only rule, here for the second stage date.
    /// </summary>
    public override IStateResult MADE_SecondStageDate(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12020", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12020", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Pairs with MADE_SecondStageDate.
    /// </summary>
    public override IStateResult MADE_SecondStageTime(string provinceCode, List<IFieldEdit> patientServices)
    {
        if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
        {
            return new cStateResult("FK12021", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12021", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Ignores provinceCode and returns a disabled result with flag false, under a code different
    /// from MADE_PresentationAtDelivery.
    /// </summary>
    public override IStateResult MADE_PresentationAtDelivery_old(string provinceCode)
    {
        return new cStateResult("FK12102", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
    }

    /// <summary>
    /// Required only when all four conditions hold: "MB", a newborn patient service, abstractType
    /// "4" and entryCode "N". Any other input disables the field with flag true. The same shape
    /// repeats through MADE_Apgar5Min.
    /// </summary>
    public override IStateResult MADE_PresentationAtDelivery(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {  
        if(provinceCode =="MB" 
            && CheckPatientServiceNewborn(patientServices)
            && abstractType.ValidateValue == "4"
            && entryCode.ValidateValue == "N" )
        {
            return new cStateResult("FK12103", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        
        // For "MB", entryCode "S" returns through its own branch, but the result matches the final
        // return.
        if(provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12103", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12103", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Same four-part rule as MADE_PresentationAtDelivery under its own field code.
    /// </summary>
    public override IStateResult MADE_PositionAtDelivery(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12104", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12104", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12104", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Same four-part rule. Its input, routineCare, is the gate that the next five rules check
    /// first.
    /// </summary>
    public override IStateResult MADE_RoutineCare(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12105", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12105", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// routineCare "Y" is tested first and wins over every other input, even outside "MB". It
    /// disables the field with flag false, while the later disabled results carry flag true.
    /// Example: "MB", newborn, abstractType "4", entryCode "N" and routineCare "Y" give
    /// Disable/None/false, not SystemRequire.
    /// </summary>
    public override IStateResult MADE_FreeFlowOxygen(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType, 
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12106", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        // Reached only when routineCare is not exactly "Y", so "y" or an empty value lets the
        // four-part rule apply.
        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12106", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12106", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12106", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same routineCare gate followed by the four-part newborn rule, under its own field
    /// code.
    /// </summary>
    public override IStateResult MADE_BagVentilation(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType, 
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12107", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12107", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12107", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12107", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same routineCare gate and newborn rule as MADE_FreeFlowOxygen.
    /// </summary>
    public override IStateResult MADE_IntubationNotMeconium(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType, 
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12108", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12108", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12108", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12108", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same routineCare gate and newborn rule as MADE_FreeFlowOxygen.
    /// </summary>
    public override IStateResult MADE_MedicationResuscitation(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType,
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12109", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12109", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12109", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12109", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same routineCare gate and newborn rule as MADE_FreeFlowOxygen.
    /// </summary>
    public override IStateResult MADE_NarconMaloxone(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType,
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12110", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12110", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12110", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12110", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// The last of the rules gated by routineCare; the logic matches MADE_FreeFlowOxygen.
    /// </summary>
    public override IStateResult MADE_ChestCompressions(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType, 
        IFieldEdit entryCode,
        IFieldEdit routineCare)
    {
        if(routineCare.ValidateValue == "Y")
        {
            return new cStateResult("FK12111", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12111", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12111", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12111", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the four-part newborn rule with no routineCare gate, like MADE_PresentationAtDelivery.
    /// </summary>
    public override IStateResult MADE_Feeding(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {
        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12112", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12112", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12112", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the four-part newborn rule with no routineCare gate.
    /// </summary>
    public override IStateResult MADE_Meconium(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {
        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12113", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12113", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12113", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the four-part newborn rule; the field is required only for "MB", a newborn service,
    /// abstractType "4" and entryCode "N".
    /// </summary>
    public override IStateResult MADE_Apgar1Min(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12114", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12114", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12114", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same rule as MADE_Apgar1Min, so the two score fields are enabled together.
    /// </summary>
    public override IStateResult MADE_Apgar5Min(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
    {

        if (provinceCode == "MB"
        && CheckPatientServiceNewborn(patientServices)
        && abstractType.ValidateValue == "4"
        && entryCode.ValidateValue == "N")
        {
            return new cStateResult("FK12115", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        if (provinceCode == "MB" && entryCode.ValidateValue == "S")
        {
            return new cStateResult("FK12115", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return new cStateResult("FK12115", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Widens the newborn rule: either a newborn or a stillborn patient service qualifies, and
    /// entryCode may be "N" or "S", but abstractType must still be "4". Example: "MB", stillborn
    /// service, "4" and "S" make the field required; the same with abstractType "3" disables it.
    /// </summary>
    public override IStateResult MADE_Gestation(string provinceCode, 
        List<IFieldEdit> patientServices, 
        IFieldEdit abstractType, 
        IFieldEdit entryCode)
    {
        if (provinceCode == "MB")
        {
            if (CheckPatientServiceNewborn(patientServices) || CheckPatientServiceStillborn(patientServices))
            {
                if (abstractType.ValidateValue == "4")
                {
                    if (entryCode.ValidateValue == "N" || entryCode.ValidateValue == "S")
                    {
                        return new cStateResult("FK12116", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                    }
                }
            }            
        }         
        return new cStateResult("FK12116", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Requires the field for "MB" with a newborn or stillborn service when either of two routes
    /// matches below. Everything else, including any other province, is disabled with flag true.
    /// </summary>
    public override IStateResult MADE_MotherPHIN(string provinceCode,
        List<IFieldEdit> patientServices,
        IFieldEdit abstractType,
        IFieldEdit entryCode,
        IFieldEdit responsiblePayment,
        IFieldEdit hcnProvince)
    {
        if(provinceCode == "MB" && ( CheckPatientServiceNewborn(patientServices) || CheckPatientServiceStillborn(patientServices)))
        {
            // This route is checked first: hcnProvince "MB" with entryCode "S" makes the field
            // required, whatever abstractType and responsiblePayment hold.
            if(hcnProvince.ValidateValue == "MB" && entryCode.ValidateValue == "S") { return new cStateResult("FK12117", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false); }

            // Second route: abstractType "4", entryCode "N" and responsiblePayment "01". For
            // example, "4", "N" and "03" falls through to the disabled result.
            if (abstractType.ValidateValue == "4"
            && entryCode.ValidateValue == "N"
            && responsiblePayment.ValidateValue == "01")
            {
                return new cStateResult("FK12117", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        return new cStateResult("FK12117", 1, eFieldEnabled.Disable, eFieldStatus.None, true);          
    }

    /// <summary>
    /// Adds results to stateResults instead of returning one. A positive occurrenceNumber adds a
    /// single result tagged with that number. Zero adds one result per element of
    /// dateDesignatedALC, each tagged with that element's own OccurrenceNumber. A negative number
    /// adds nothing. The list's values are never inspected; only admitCategory and provinceCode
    /// decide the state.
    /// </summary>
    public override void MADE_DateDesignatedALC(IStateResults stateResults,
        int occurrenceNumber,
        string provinceCode,
        IFieldEdit admitCategory,
        List<IFieldEdit> dateDesignatedALC)
    {
        // In the positive case the list is not read at all, so the number need not match any
        // element.
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CheckMADE_DateDesignatedALC(
                occurrenceNumber,
                provinceCode,
                admitCategory));
        }
        else if (occurrenceNumber == 0)
        {
            // An empty list adds no results. Each element's OccurrenceNumber is used as-is, so
            // duplicates in the list give duplicate tags.
            foreach (IFieldEdit fieldEdit in dateDesignatedALC)
            {
                stateResults.Include(CheckMADE_DateDesignatedALC(
                    fieldEdit.OccurrenceNumber,
                    provinceCode,
                    admitCategory));
            }
        }
    }

    /// <summary>
    /// "MB" with admit category "R" or "S" makes the field required; otherwise it is disabled with
    /// flag true. The switch has no default, so unmatched categories and other provinces drop to
    /// the final return.
    /// </summary>
    private IStateResult CheckMADE_DateDesignatedALC(
        int occurrenceNumber,
        string provinceCode,
        IFieldEdit admitCategory)
    {
        if (provinceCode == "MB")
        {
            switch (admitCategory.ValidateValue)
            {
                case "R":
                case "S":
                    return new cStateResult("FK12303", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }

        return new cStateResult("FK12303", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same dispatch as MADE_DateDesignatedALC. A positive occurrenceNumber adds one
    /// result, zero adds one per element of dateReassignAcute, and a negative number adds nothing.
    /// </summary>
    public override void MADE_DateReassignedAcute(
        IStateResults stateResults,
        int occurrenceNumber,
        string provinceCode,
        IFieldEdit admitCategory,
        List<IFieldEdit> dateReassignAcute)
    {
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CheckMADE_DateReassignedAcute(
                    occurrenceNumber,
                    provinceCode,
                    admitCategory));
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit fieldEdit in dateReassignAcute)
            {
                stateResults.Include(CheckMADE_DateReassignedAcute(
                    fieldEdit.OccurrenceNumber,
                    provinceCode,
                    admitCategory));
            }
        }
    }

    /// <summary>
    /// Same rule as CheckMADE_DateDesignatedALC under its own field code: "R" or "S" for "MB" makes
    /// the field required, anything else disables it.
    /// </summary>
    private IStateResult CheckMADE_DateReassignedAcute(
       int occurrenceNumber,
       string provinceCode,
       IFieldEdit admitCategory)
    {
        if (provinceCode == "MB")
        {
            switch (admitCategory.ValidateValue)
            {
                case "R":
                case "S":
                    return new cStateResult("FK12304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        return new cStateResult("FK12304", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Unlike the other two dispatchers, the positive case reads a list element, so occurrences are
    /// 1-based: occurrence 1 uses index 0 and occurrence 3 uses index 2. occurrenceNumber must not
    /// exceed the list's Count, or the List indexer throws ArgumentOutOfRangeException. Zero walks
    /// the whole list and tags each result with the element's OccurrenceNumber, not its position.
    /// </summary>
    public override void MADE_StudyCode(IStateResults stateResults,
        int occurrenceNumber,
        string provinceCode,
        List<IFieldEdit> facilityStudyDates)
    {
        if (occurrenceNumber > 0)
        {
            // The result is tagged with the caller's occurrenceNumber, while the value comes from
            // the element at the position one lower.
            stateResults.Include(CheckMADE_StudyCode(
                occurrenceNumber,
                provinceCode,
                facilityStudyDates[occurrenceNumber - 1]));
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit fieldEdit in facilityStudyDates)
            {
                stateResults.Include(CheckMADE_StudyCode(
                    fieldEdit.OccurrenceNumber,
                    provinceCode,
                    fieldEdit));
            }
        }
    }

    /// <summary>
    /// The field is enabled in every case. For "MB", a non-empty study date makes the study code
    /// required; an empty date or any other province leaves it optional. The flag is false either
    /// way.
    /// </summary>
    private IStateResult CheckMADE_StudyCode(
        int occurrenceNumber,
        string provinceCode,
        IFieldEdit facilityStudyDate)
    {
        if (provinceCode == "MB" && facilityStudyDate.ValidateValue.Length > 0)
        {
            return new cStateResult("FK12504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        return new cStateResult("FK12504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
    }

    #endregion
}
