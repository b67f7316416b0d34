/*
 * Registers value recodes and transmission recodes for assessment data, ancillary data, patient
 * services, SCU death flags and weight. Value recodes see only the element's own text.
 * Transmission recodes also read sibling layout elements from the same transmission by key.
 * RecodeY2_LANVIVEX normalises assessment types to the codes FA, QA, DC and AD.
 * RecodeCCRSAssessmentDate reads those same four codes from "CCRS_SecAA.Y2" to choose which date
 * to return.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_LANVIVEX
{
    public static IRecode RecodeAssessmentType_LANVIVEX_MHRS(this IRecode obj)
    {
        return obj.AddValueRecode("LANVIVEX: Returns AssessmentType(Z1)",
            value =>
            {
                // The match is on the trimmed value, so " 1 " maps to "3". The mapping is 1→3,
                // 2→5, 3→6, 4→4 and 5→7.
                switch (value.Trim())
                {
                        case "1": //  Admission
                            value = "3";
                            break;
                        case "2": // No Full 
                            value = "5";
                            break;
                        case "3": // Discharge
                            value = "6";
                            break;
                        case "4": // Full 
                            value = "4";
                            break;
                        case "5": // Discharge Review 
                            value = "7";
                            break;
                        // Any other input, including blank, becomes an empty string.
                        default:
                            value = "";
                            break;
                }
                return value;
            });
    }

    // recode CCRS AssessmentDate: use either of these dates for lookup: Admission Date, Assessment Reference Date or Discharge Date
    public static IRecode RecodeCCRSAssessmentDate(this IRecode obj) // CCRS
    {
        return obj.AddTransmissionRecode(
            "CCRS Assessment Date: Use either of these dates for lookup: Admission Date, Assessment Reference Date or Discharge Date",
            (transmission, layout, element, value) =>
            {
                var iLayoutElements = layout.LayoutElements;
                // The code is trimmed and upper-cased, so "fa " counts as "FA". FA and QA both
                // return the assessment reference date from A3.
                var y2 = iLayoutElements["CCRS_SecAA.Y2"].GetValue(transmission).Trim().ToUpper();
                if (y2 == "AD") // 1. Admission
                {
                    return iLayoutElements["VH_Visit.AdmitDate"].GetValue(transmission).Trim();
                }

                if (y2 == "FA" || y2 == "QA") // 2. Full Assessment
                {
                    return iLayoutElements["CCRS_SecA.A3"].GetValue(transmission).Trim();
                }

                if (y2 == "DC") // 3. Discharge
                {
                    return iLayoutElements["VH_Visit.DischargeDate"].GetValue(transmission).Trim();
                }

                // Any other code, including blank, yields an empty date.
                return "";
            });
    }

    public static IRecode RecodeY2_LANVIVEX(this IRecode obj) // CCRS CCRS_SecA AA2 - MivaVel CCRS Y2
    {
        return obj.AddValueRecode(
            "MivaVel CCRS Y2: Full = FA, Quarterly = QA, Discharge = DC and Admission/Re-Entry = AD",
            value =>
            {
                // The value is upper-cased but not trimmed, so " FA" matches no branch below and
                // falls through.
                value = value.ToUpper();
                if (value == "FULL" || value == "FA")
                {
                    return "FA";
                }

                if (value == "QUARTERLY" || value == "QA")
                {
                    return "QA";
                }

                if (value == "DISCHARGE" || value == "DC")
                {
                    return "DC";
                }

                if (value == "ADMISSION/RE-ENTRY" || value == "ADMISSION" || value == "AD" || value == "REENTRY" ||
                    value == "RE-ENTRY")
                {
                    return "AD";
                }

                // Unrecognised values pass through upper-cased rather than blanked.
                return value;
            });
    }

    public static IRecode RecodeAncillaryData(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Province Ancillary Data",
            (transmission, layout, element, value) =>
            {
                if (value.Length > 0)
                {
                    // Turns the last two digits of the target field key into a 0-based character
                    // position by subtracting 11. For example, a key ending in "14" gives index 3,
                    // so the fourth character of the value is returned.
                    var index = cCommonMethods
                                .ParseInteger(cCommonMethods.Right(element.AsIncomingElement().WinRecsTarget.FieldKey,
                                    2))
                                - 11;
                    // Only key suffixes 11 through 27 map to a position. Other suffixes give "".
                    if (index >= 0 && index < 17)
                    {
                        return cCommonMethods.SubString(value, index, 1);
                    }
                }

                return "";
            });
    }

    public static IRecode RecodeMergePatientService(this IRecode obj)
    {
        return obj.AddTransmissionRecode(
            "Merge Patient Service and Sub Patient Service into one patient service",
            (transmission, layout, element, value) =>
            {
                // Only two-character numeric service codes take a sub-service. The length is
                // checked before trimming.
                if (value.Length > 0 && cCommonMethods.IsNumber(value) && value.Length == 2)
                {
                    // The sub-service element is chosen by the target's occurrence number. For
                    // example, occurrence 3 reads "SubService3".
                    var newoccur = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
                    var subServiceKey = $"SubService{newoccur}";
                    var subValue = layout.LayoutElements[subServiceKey]?.GetValue(transmission).Trim();
                    // The sub-service is appended only when it is a single digit. For example,
                    // "12" with "4" becomes "124". A missing element leaves subValue null and the
                    // value unchanged.
                    if (subValue != null && cCommonMethods.IsNumber(subValue) && subValue.Length == 1)
                    {
                        value = value.Trim() + subValue;
                    }
                }

                return value;
            });
    }

    public static IRecode RecodeDeathInSCU(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Death In SCU: Take the last Death In SCU flag",
            (transmission, layout, element, value) =>
            {
                // Scans SCU slots from 6 down to 2, and the first slot with a non-empty SCU number
                // wins. Slot 1 is never examined. If no slot is filled, the incoming value is
                // kept.
                for (var i = 6; i > 1; i--)
                {
                    var scuNumberKey = $"DAD_SpecialCare.SCUNumber.{i}";
                    var scuNumber = layout.LayoutElements[scuNumberKey]?.GetValue(transmission).Trim();
                    if (scuNumber is { Length: > 0 })
                    {
                        var deathSCUKey = $"DeathInSCU{i}";
                        // A missing DeathInSCU element makes value null, which the final return
                        // turns into "".
                        value = layout.LayoutElements[deathSCUKey]?.GetValue(transmission).Trim();
                        break;
                    }
                }

                return value ?? "";
            });
    }

    public static IRecode RecodeWeightKilo_LANVIVEX_ZENVAFEN(this IRecode obj) //ZENVAFEN1.1 
    {
        // Lower-cases the value and removes every "kg" without trimming. For example, "72.5 KG"
        // becomes "72.5 " with the trailing space kept.
        return obj.AddValueRecode("LANVIVEX: Returns WeightKilo",
            value => { return value.ToLower().Replace("kg", ""); });
    }
}
