/*
 * Provides transmission recodes for one client. Each maps an incoming code to a fixed output
 * through literal comparisons or switches, mostly case-insensitive by way of ToUpper. Two recodes
 * read another element of the same transmission, the "FK30405" code and the batch year, and return
 * blank when their condition fails.
 */
using System;
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_TorbeRo
    {
        public static IRecode RecodeInstitutionDAD_TorbeRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Zenlano Area DAD Institution 4407",
                (transmission, layout, element, value) =>
                {
                    // Any non-blank value becomes "4407", and a blank one becomes "".
                    return value.Trim().Length > 0 ? "4407" : "";                    
                });
        }
        public static IRecode RecodeInstitutionNACRS_TorbeRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Zenlano Area NACRS Institution 4407",
                (transmission, layout, element, value) =>
                {
                    string institutionNo = "3972";
                    // Case is ignored: "matt" gives "2064" and "THES" gives "2075". Every other
                    // value, including blank, falls back to "3972".
                    if (value.ToUpper() == "MATT") { institutionNo = "2064"; }
                    else if (value.ToUpper() == "THES") { institutionNo = "2075"; }
                    return institutionNo;
                });
        }

        public static IRecode RecodeRESP_TorbeRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Zenlano Area DAD Institution 4407",
                (transmission, layout, element, value) =>
                {
                    string resp = "";
                    // Unlisted codes, including blank, default to "03". Several codes share an
                    // output; for example, "CAF" and "RCMP" both give "06".
                    switch (value.ToUpper())
                    {
                        case "OHN": { resp = "1"; break; }
                        case "WSIB": { resp = "02"; break; }
                        case "DVA": { resp = "04"; break; }
                        case "DIA": { resp = "05"; break; }
                        case "CAF": case "RCMP": { resp = "06"; break; }
                        case "SELF": case "UHIP": case "UNIRE": { resp = "07"; break; }
                        case "BCBS": case "NRCAN": { resp = "08"; break; }
                        default: { resp = "03"; break; }
                    }
                    return resp;
                });
        }


        public static IRecode RecodeTriagelevel_ZenlanoAre(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Seperate HCN and Version (returns the version)",
                (transmission, layout, element, value) =>
                {
                    value = value.Trim();

                    ILayoutElement thisElement = layout.LayoutElements["FK30405"];
                    if (thisElement != null)
                    {
                        // The incoming value is returned, trimmed, only when the "FK30405" element
                        // exists and its value starts with "71310". In every other case the result
                        // is blank.
                        if (thisElement.GetValue(transmission).SubString(0, 5) == "71310")
                        {
                            return value;
                        }

                    }
                    return "";
                });
        }
        public static IRecode RecodeAdmitCategory_TorbeRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Zenlano Area DAD Institution 4407",
                (transmission, layout, element, value) =>
                {
                    // "1", "O" and "S" give "L", "2" gives "U", and "3" gives "E". Any other
                    // value, including lowercase letters other than o and s, is returned in its
                    // original form.
                    switch (value.ToUpper())
                    {
                        case "1":
                        case "O":
                        case "S":
                            {
                                value = "L";
                                break;
                            }
                        case "2":
                            {
                                value = "U";
                                break;
                            }
                        case "3":
                            {
                                value = "E";
                                break;
                            }
                    }
                    return value;
                });
        }
        public static IRecode RecodeDispositionCodeDAD_TorbeRo(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Zenlano Area DAD Institution 4407",
                (transmission, layout, element, value) =>
                {
                    // Only "Y", in either case, gives "07". Everything else, blank included, gives
                    // "05".
                    if (value.ToUpper() == "Y")
                    {
                        value = "07";
                    }
                    else
                    {
                        value = "05";
                    }

                    return value;
                });
        }

        public static IRecode RecodeCACSGrouperYear(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Seperate HCN and Version (returns the version)",
                (transmission, layout, element, value) =>
                {
                    value = value.Trim();
                    // The incoming value only acts as a switch, and its content is never returned.
                    // When it isn't blank, the result is the "NACRS_Abstract.BatchYear" value for
                    // the same transmission. A missing or empty batch year gives blank.
                    if (value.Length > 0)
                    {
                        ILayoutElement thisElement = layout.LayoutElements["NACRS_Abstract.BatchYear"];
                        if (thisElement != null)
                        {
                            string grouperYear = thisElement.GetValue(transmission);
                            if (!string.IsNullOrEmpty(grouperYear))
                            {
                                return grouperYear;
                            }
                        }
                    }
                    return "";
                });
        }
    }
}
