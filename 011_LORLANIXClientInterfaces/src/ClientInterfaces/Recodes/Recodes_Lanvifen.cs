/*
 * Registers three transmission recodes on an IRecode. Each one pairs a description with a lambda
 * that receives the transmission, layout, element and incoming value, and returns the replacement
 * string. Each method returns whatever AddTransmissionRecode returns, so the calls can be chained.
 * The lambdas read other fields of the same transmission through layout.LayoutElements keys,
 * choosing DAD or NACRS keys by layout id and module.
 */
using LORLANIX.Common;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Lanvifen
    {
        public static IRecode RecodeProject631(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                "if question 1, 2, 3, 4 are not blank, return 631",
                (transmission, layout, element, value) =>
                {
                    var el = layout.LayoutElements;
                    // Layout 12602 or the CurrentDAD module reads the DAD question 4 field, and
                    // every other case reads the NACRS one.
                    var dataFieldKeyQ4 = layout.LayoutId == 12_602 || layout.ModuleId == LORLANIX.ClassInterfaces.eModuleID.CurrentDAD ? "DAD_Project.DataField4.2" : "NACRS_Project.DataField4.2";
                    var strQ4Val = el[dataFieldKeyQ4].GetValue(transmission).Trim(); // PROJECT & OTN Question#4

                    string newValue = "";
                    // For layouts 12602 and 12605, only the element's own value and question 4
                    // decide the result, and all other layouts check questions 1 to 4. For
                    // example, questions 1 and 2 blank with question 3 "Y" gives "631", while all
                    // four blank gives "".
                    if (layout.LayoutId == 12_602 || layout.LayoutId == 12_605)
                        newValue = value.Length > 0 || strQ4Val.Length > 0 ? "631" : "";
                    else
                    {
                        var dataFieldKeyQ1 = layout.ModuleId == LORLANIX.ClassInterfaces.eModuleID.CurrentDAD ? "DAD_Project.DataField1.2" : "NACRS_Project.DataField1.2";
                        var dataFieldKeyQ2 = layout.ModuleId == LORLANIX.ClassInterfaces.eModuleID.CurrentDAD ? "DAD_Project.DataField2.2" : "NACRS_Project.DataField2.2";
                        var dataFieldKeyQ3 = layout.ModuleId == LORLANIX.ClassInterfaces.eModuleID.CurrentDAD ? "DAD_Project.DataField3.2" : "NACRS_Project.DataField3.2";
                        var strQ1Val = el[dataFieldKeyQ1].GetValue(transmission).Trim();
                        var strQ2Val = el[dataFieldKeyQ2].GetValue(transmission).Trim();
                        var strQ3Val = el[dataFieldKeyQ3].GetValue(transmission).Trim();
                        newValue = strQ1Val.Length > 0 || strQ2Val.Length > 0 || strQ3Val.Length > 0 || strQ4Val.Length > 0 ? "631" : "";
                    }
                    return newValue;
                }
                );
        }

        public static IRecode RecodeHCNProvince_Elvebex(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                "if HCN Proinve is blank, return Province",
                (transmission, layout, element, value) =>
                {
                    // The value is trimmed and upper-cased before the tests, so " prov " matches
                    // "PROV". "99" becomes "-90", and any other value passes through in that
                    // normalised form.
                    value = value.Trim().ToUpper();
                    if (value == "99")
                        value = "-90";
                    else if (value == "PROV")
                        value = layout.LayoutElements["VALREFEN_Demographic.Province"].GetValue(transmission).Trim();
                    return value;
                }
                );
        }

        public static IRecode RecodeRESP_ProvincePlan(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                "if RESP is 01 or blank, return 1. Otherwise return 0",
                (transmission, layout, element, value) =>
                {
                    string newValue = "1";
                    // Blank or whitespace-only values keep "1". The "01" test uses the untrimmed
                    // value, so "01" gives "1" while " 01" or "02" give "0".
                    if (value != "01" && value.Trim().Length > 0)
                        newValue = "0";
                    return newValue;
                }
                );
        }
    }
}
