/*
 * Static extension methods that register field recodes on an IRecode through
 * AddTransmissionRecode, AddValueRecode or AddRecordRecode, and return whatever that call returns.
 * Transmission recodes get the transmission, layout, element and current value. The CDU recode
 * reads a second layout element from the same transmission to decide whether the current value is
 * kept. The notes recode picks a notes table from the record's module type through GetNoteTable,
 * then fetches by record key.
 */
using LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_Fennetro
{
    public static IRecode RecodeCDUDateTimeOut(this IRecode obj)
    {
        // The in-date is looked up by a fixed NACRS clinical decision key, so this recode relies
        // on that element being in the layout it runs against.
        return obj.AddTransmissionRecode("if CDU Date In is present, set CDU Date/Time out = Date/Time Left ER",
            (transmission, layout, element, value) =>
            {
                // Blanks the out date/time unless the CDU in-date parses as a date after flat
                // formatting.
                if (!cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(
                        layout.LayoutElements["NACRS_ClinicalDecision.ClinicDecisionUnitDateIn.1"]
                            .GetValue(transmission).Trim())))
                {
                    value = "";
                }

                // A valid in-date leaves the incoming out date/time unchanged, so this recode only
                // clears values and never fills them in.
                return value;
            });
    }

    public static IRecode RecodeInstitutionFennetro(this IRecode obj)
    {
        // Keeps the substring starting at index 1 with length 4; how that applies depends on
        // cCommonMethods.SubString.
        return obj.AddValueRecode("Fennetro Institution Nubmer",
            value => { return cCommonMethods.SubString(value, 1, 4); });
    }

    public static IRecode RecodeMIScodeFennetro(this IRecode obj)
    {
        // Maps the two MIS code pairs, with and without the leading 5, to fixed codes; any other
        // code becomes empty.
        return obj.AddTransmissionRecode("if CDU Date In is present, set CDU Date/Time out = Date/Time Left ER",
            (transmission, layout, element, value) =>
            {
                // Matching is exact string equality, so a code with spaces or an extra leading
                // zero, such as " 4832" or "04832", falls through to the empty result.
                var newvalue = "";

                if (value == "54832" || value == "4832")
                {
                    newvalue = "713102000";
                }
                else if (value == "54829" || value == "4829")
                {
                    newvalue = "713102500";
                }

                return newvalue;
            });
    }

    /// <summary>
    /// The length is captured by the lambda when the recode is registered and applied to every
    /// record it later handles.
    /// </summary>
    public static IRecode RecodeNote_BO(this IRecode obj, int length)
    {
        // Fetches the record's notes from the notes table for its module and cuts them to the
        // given length.
        return obj.AddRecordRecode("Get Notes",
            (record, element, value) =>
            {
                var tablen = GetNoteTable(record.ModuleType);
                var sRtn = cFetchNotes.Execute(record.RecordKey, tablen);
                // The fetched notes are trimmed from the left, so with a length of 200, notes of
                // 350 characters keep their first 200.
                return cCommonMethods.Left(sRtn, length);
            });
    }

    /// <summary>
    /// Module types not listed here give an empty table name.
    /// </summary>
    private static string GetNoteTable(eModuleType moduleType)
    {
        var tablen = "";

        // Most cases use the module name as the table prefix, but VHIST uses "VH_RecordNotes", so
        // the prefix cannot be built from the enum name.
        switch (moduleType)
        {
            case eModuleType.Client:
                tablen = "CC_RecordNotes";
                break;
            case eModuleType.CCRS:
                tablen = "CCRS_RecordNotes";
                break;
            case eModuleType.CJRRH:
                tablen = "CJRRH_RecordNotes";
                break;
            case eModuleType.CJRRK:
                tablen = "CJRRK_RecordNotes";
                break;
            case eModuleType.CPI:
                tablen = "CPI_RecordNotes";
                break;
            case eModuleType.DAD:
                tablen = "DAD_RecordNotes";
                break;
            case eModuleType.DEF:
                tablen = "DEF_RecordNotes";
                break;
            case eModuleType.LOC:
                tablen = "LOC_RecordNotes";
                break;
            case eModuleType.MHRS:
                tablen = "MHRS_RecordNotes";
                break;
            case eModuleType.NACRS:
                tablen = "NACRS_RecordNotes";
                break;
            case eModuleType.VALREFEN:
                tablen = "VALREFEN_RecordNotes";
                break;
            case eModuleType.OCAN:
                tablen = "OCAN_RecordNotes";
                break;
            case eModuleType.ROI:
                tablen = "ROI_RecordNotes";
                break;
            case eModuleType.SDS:
                tablen = "SDS_RecordNotes";
                break;
            case eModuleType.VHIST:
                tablen = "VH_RecordNotes";
                break;
            case eModuleType.VOL:
                tablen = "VOL_RecordNotes";
                break;
        }

        return tablen;
    }
}
