/*
 * Registers transmission recodes that read sibling layout elements. The three CCRS methods branch
 * on the same values "1" to "4". "1" checks AA7 for 01/09 first and then AA8_FA, "2" means
 * quarterly, "3" means full and "4" means discharge. RecodeCCRS_Y2 yields the assessment code,
 * RecodeCCRS_AssessmentType yields the source field's own value, and RecodeCCRS_AssessmentDate
 * yields the matching date. These branches must be edited together or the three outputs stop
 * agreeing. Recode_Minus_50_70 picks a suffix from two caller-named indicator elements.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;

namespace LORLANIX.ClientInterfaces.Recodes;

/// <summary>
/// Per-hospital recodes for Quasavel; each method registers one rewrite rule on the given recode
/// chain and returns it.
/// </summary>
public static class Recodes_Quasavel
{
    /// <summary>
    /// The caller passes the layout keys of two indicator elements. "-70" is checked first, so when
    /// both are set the result is "-70". Any non-blank value other than exactly "0" counts as set,
    /// including "00" or "N". When neither is set, the incoming value passes through.
    /// </summary>
    public static IRecode Recode_Minus_50_70(this IRecode obj, string minus70Key, string minus50Key)
    {
        {
            return obj.AddTransmissionRecode("Split String and get string by occ",
                (transmission, layout, element, value) =>
                {
                    var iLayoutElements = layout.LayoutElements;

                    // Check -70
                    var minus70 = iLayoutElements[minus70Key].GetValue(transmission).Trim();
                    if (minus70.Trim().Length > 0 && minus70 != "0")
                    {
                        return "-70";
                    }

                    // Check -50
                    var minus50 = iLayoutElements[minus50Key].GetValue(transmission).Trim();
                    if (minus50.Trim().Length > 0 && minus50 != "0")
                    {
                        return "-50";
                    }

                    return value;
                });
        }
    }

    /// <summary>
    /// Values outside "1" to "4" pass through unchanged.
    /// </summary>
    public static IRecode RecodeCCRS_Y2(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Get Y2: base on AA7, AA8, AA9",
            (transmission, layout, element, value) =>
            {
                var newvalue = value;
                var iLayoutElements = layout.LayoutElements;
                // An AA7 of "01" or "09" gives AD and takes priority over AA8_FA. If neither
                // condition holds, the result stays "1".
                if (value == "1")
                {
                    var aa7 = iLayoutElements["VH_Record.AA7"].GetValue(transmission).Trim();
                    if (aa7 == "01" || aa7 == "09")
                    {
                        newvalue = "AD";
                    }
                    else if (iLayoutElements["VH_Record.AA8_FA"].GetValue(transmission).Trim() == "1")
                    {
                        newvalue = "FA";
                    }
                }
                else if (value == "2")
                {
                    newvalue = "QA";
                }
                else if (value == "3")
                {
                    newvalue = "FA";
                }
                else if (value == "4")
                {
                    newvalue = "DC";
                }

                return newvalue;
            });
    }

    /// <summary>
    /// Returns the raw value of the field that decided the type rather than a code, and defaults to
    /// "".
    /// </summary>
    public static IRecode RecodeCCRS_AssessmentType(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Get Y2: base on AA7, AA8, AA9",
            (transmission, layout, element, value) =>
            {
                var newvalue = "";
                var iLayoutElements = layout.LayoutElements;
                // Returns the AA7 value when it is 01 or 09, otherwise "1" when AA8_FA is "1",
                // otherwise "".
                if (value == "1") // AA7 - AA8_FA
                {
                    var aa7 = iLayoutElements["VH_Record.AA7"].GetValue(transmission).Trim();
                    if (aa7 == "01" || aa7 == "09")
                    {
                        newvalue = aa7;
                    }
                    else
                    {
                        var aa8_fa = iLayoutElements["VH_Record.AA8_FA"].GetValue(transmission).Trim();
                        if (aa8_fa == "1")
                        {
                            newvalue = aa8_fa;
                        }
                    }
                }
                else if (value == "2") // AA8_QA
                {
                    // The "2", "3" and "4" branches return their field trimmed even when it is
                    // blank.
                    newvalue = iLayoutElements["VH_Record.AA8_QA"].GetValue(transmission).Trim();
                }
                else if (value == "3") // AA8_FA
                {
                    newvalue = iLayoutElements["VH_Record.AA8_FA"].GetValue(transmission).Trim();
                }
                else if (value == "4") // AA9
                {
                    newvalue = iLayoutElements["VH_Record.AA9"].GetValue(transmission).Trim();
                }

                return newvalue;
            });
    }

    /// <summary>
    /// The date lookups use the first occurrence (".1") of each element. Values outside "1" to "4"
    /// give "".
    /// </summary>
    public static IRecode RecodeCCRS_AssessmentDate(this IRecode obj)
    {
        return obj.AddTransmissionRecode("Get Y2: base on AA7, AA8, AA9",
            (transmission, layout, element, value) =>
            {
                var newvalue = "";
                var iLayoutElements = layout.LayoutElements;
                if (value == "1") //AA7-AA8
                {
                    var aa7 = iLayoutElements["VH_Record.AA7"].GetValue(transmission).Trim();
                    // Admission or re-entry uses the admit date, and a full assessment uses the A3
                    // reference date. If neither holds, the result is "".
                    if (aa7 == "01" || aa7 == "09")
                    {
                        newvalue = iLayoutElements["VH_Visit.AdmitDate.1"].GetValue(transmission).Trim();
                    }
                    else if (iLayoutElements["VH_Record.AA8_FA"].GetValue(transmission).Trim() == "1")
                    {
                        newvalue = iLayoutElements["CCRS_SecA.A3.1"].GetValue(transmission).Trim();
                    }
                }
                else if (value == "2" || value == "3") //AA8_QA | AA8_FA
                {
                    newvalue = iLayoutElements["CCRS_SecA.A3.1"].GetValue(transmission).Trim();
                }
                else if (value == "4") // AA9
                {
                    newvalue = iLayoutElements["VH_Visit.DischargeDate.1"].GetValue(transmission).Trim();
                }

                return newvalue;
            });
    }

}
