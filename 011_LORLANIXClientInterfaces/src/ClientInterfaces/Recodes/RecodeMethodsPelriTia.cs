/*
 * Adds recodes that shape register numbers, next-of-kin and emergency contacts, and nursing areas.
 * The register recode strips a four-character year prefix and the zeros or spaces after it. The
 * contact recodes read sibling layout elements from the same transmission: NK names pick the
 * element set matching the target occurrence, EM names use one fixed set. The nursing-area recodes
 * pass a value through only when the EVN element holds the matching HL7 trigger event.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsPelriTia
    {
        public static IRecode RecodeRegisterNumberPelriTia(this IRecode obj)
        {
            return obj.AddValueRecode("0047 - PelriTia - Remove leading year prefix",
                value =>
                {
                    string hl7value = value.Trim();
                    // Trimmed values shorter than five characters cannot hold the prefix plus a
                    // number, so they give empty.
                    if (hl7value.Length < 5) { return ""; }

                    // Scanning starts after the four prefix characters, and the first character
                    // that is neither space nor '0' starts the result, e.g. "2019000123" gives
                    // "123".
                    for (int i = 4; i < hl7value.Length; i++)
                    {
                        if (hl7value.Substring(i, 1) != " " && hl7value.Substring(i, 1) != "0") { return hl7value.Substring(i); }
                    }

                    // Reached only when everything after the prefix is zeros or spaces, e.g.
                    // "20190000" gives "0000".
                    return hl7value.Substring(4).Trim();
                });
        }

        public static IRecode RecodeContactTypeNextKin(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Type: NK",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    // The first occurrence uses the bare element names; later ones add the number,
                    // e.g. occurrence 2 reads ContactFirstName_NK2 and ContactLastName_NK2.
                    int occurance = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
                    string field1 = "ContactFirstName_NK" + (occurance > 1 ? occurance.ToString() : "");
                    string field2 = "ContactLastName_NK" + (occurance > 1 ? occurance.ToString() : "");

                    // A non-blank value alone sets NK; otherwise NK is still returned when the
                    // first or last name of the same occurrence is non-blank.
                    if (value.Trim().Length > 0) { return "NK"; }
                    else if(layout != null)
                    {
                        if (layout.LayoutElements[field1].GetValue(transmission).Trim().Length > 0 || layout.LayoutElements[field2].GetValue(transmission).Trim().Length > 0)
                        {
                            return "NK";
                        }
                    }
                    else if(layout.LayoutElements != null)
                    {
                        if (layout.LayoutElements[field1].GetValue(transmission).Trim().Length > 0 || layout.LayoutElements[field2].GetValue(transmission).Trim().Length > 0)
                        {
                            return "NK";
                        }
                    }
                    // Empty when the value and both names are blank.
                    return "";
                });
        }

        public static IRecode RecodeContactNameNextKin(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Name: NK",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    string name = "";
                    // The suffix rule matches the contact type recode, but this one reads the
                    // first and middle names instead of the last.
                    int occurance = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
                    string field1 = "ContactFirstName_NK" + (occurance > 1 ? occurance.ToString() : "");
                    string field2 = "ContactMiddleName_NK" + (occurance > 1 ? occurance.ToString() : "");

                    var layoutEls = layout.LayoutElements;
                    if (layoutEls != null)
                    {
                        // Builds "value, first middle" and trims it, e.g. "Smith", "Ann" and a
                        // blank middle give "Smith, Ann"; a blank value with a first name gives ",
                        // Ann".
                        name = value.Trim() + ", " + layoutEls[field1].GetValue(transmission).Trim() + " " + layoutEls[field2].GetValue(transmission).Trim();
                        name = name.Trim();
                    }
                    else if (layoutEls != null)
                    {
                        name = value.Trim() + ", " + layoutEls[field1].GetValue(transmission).Trim() + " " + layoutEls[field2].GetValue(transmission).Trim();
                        name = name.Trim();
                    }

                    // A one-character result can only be the bare comma left when every part is
                    // blank, so it becomes empty; names over 100 characters keep only their first
                    // 100.
                    if (name.Length == 1)
                    {
                        name = "";
                    }
                    else if (name.Length > 100)
                    {
                        name = name.Substring(0, 100);
                    }

                    return name;
                });
        }

        public static IRecode RecodeContactTypeEmergency(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Type: EM",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    // Unlike the NK type, the name check here uses the EM first and middle names,
                    // with no occurrence suffix.
                    if (value.Trim().Length > 0) { return "EM"; }
                    else if (layout.LayoutElements != null)
                    {
                        if (layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim().Length > 0 || layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim().Length > 0)
                        {
                            return "EM";
                        }
                    }
                    else if (layout.LayoutElements != null)
                    {
                        if (layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim().Length > 0 || layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim().Length > 0)
                        {
                            return "EM";
                        }
                    }
                    return "";
                });
        }

        public static IRecode RecodeContactNameEmergency(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Name: EM",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    string name = "";

                    if (layout.LayoutElements != null)
                    {
                        // Same "value, first middle" layout, trimming, comma and 100-character
                        // rules as the NK name, but always from the fixed EM elements.
                        name = value.Trim() + ", " + layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim() + " " + layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim();
                        name = name.Trim();
                    }
                    else if (layout.LayoutElements != null)
                    {
                        name = value.Trim() + ", " + layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim() + " " + layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim();
                        name = name.Trim();
                    }

                    if (name.Length == 1)
                    {
                        name = "";
                    }
                    else if (name.Length > 100)
                    {
                        name = name.Substring(0, 100);
                    }

                    return name;
                });
        }

        public static IRecode RecodeAdmittingNurseArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - AttendingNursingArea",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    // The HL7 event type in EVN must be A01 (admit); blank values or any other
                    // event give empty.
                    if (value.Trim().Length <= 0 || layout.LayoutElements["EVN"].GetValue(transmission) != "A01") { return ""; }

                    return value;
                });
        }

        public static IRecode RecodeDischargeNursingArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - DischargeNursingArea",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    // Passes the value only for A03 (discharge) events.
                    if (value.Trim().Length <= 0 || layout.LayoutElements["EVN"].GetValue(transmission) != "A03") { return ""; }

                    return value;
                });
        }

        public static IRecode RecodeServiceNursingArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - ServiceNursingArea",
                (ITransmission transmission, ILayout layout, ILayoutElement element, string value) =>
                {
                    if (value.Trim().Length > 0)
                    {
                        // Passes the value for A01 (admit) or A02 (transfer) events; EVN is read
                        // once per comparison.
                        if (layout.LayoutElements["EVN"].GetValue(transmission) == "A01" || layout.LayoutElements["EVN"].GetValue(transmission) == "A02") { return value; }
                    }

                    return "";
                });
        }
    }
}
