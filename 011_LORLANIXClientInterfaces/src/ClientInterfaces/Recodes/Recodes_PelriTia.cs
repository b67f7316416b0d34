/*
 * Adds PelriTia-specific recodes to an IRecode chain, and every public method returns the result
 * of its Add call. The transmission recodes for contact type and contact name fill one field of a
 * next-of-kin or emergency contact by reading sibling name elements from the same layout and
 * transmission. The nursing-area recodes let a value through only when the layout's EVN element
 * holds particular codes. The register-number value recode cuts a fixed four-character prefix and
 * the zeros and spaces after it.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;


namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_PelriTia
    {
        public static IRecode RecodeRegisterNumberPelriTia(this IRecode obj)
        {
            return obj.AddValueRecode("0047 - PelriTia - Remove leading year prefix", registerNumber);
        }

        public static IRecode RecodeContactTypeNextKin(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Type: NK", pelriTiaContactTypeNextKin);
        }

        public static IRecode RecodeContactNameNextKin(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Name: NK", pelriTiaContactNameNextKin);
        }

        public static IRecode RecodeContactTypeEmergency(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Type: EM", pelriTiaContactTypeEmergency);
        }

        public static IRecode RecodeContactNameEmergency(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - Contact Name: EM", pelriTiaContactNameEmergency);
        }

        public static IRecode RecodeAdmittingNurseArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - AttendingNursingArea", pelriTiaAdmittingNurse);
        }

        public static IRecode RecodeDischargeNursingArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - DischargeNursingArea", pelriTiaDischargeNurse);
        }

        public static IRecode RecodeServiceNursingArea(this IRecode obj)
        {
            return obj.AddTransmissionRecode("0047 - PelriTia - ServiceNursingArea", pelriTiaServiceProvider);
        }

        /// <summary>
        /// Returns "NK" when the incoming value is non-blank. Otherwise it returns "NK" when the
        /// first or last name element for the same next-of-kin occurrence has text, and an empty
        /// string when neither does.
        /// </summary>
        private static string pelriTiaContactTypeNextKin(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            int occurenceNumber = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
            // Occurrence numbers of 1 or less use the bare tag names, and higher occurrences get
            // the number appended, so occurrence 2 reads ContactFirstName_NK2 and
            // ContactLastName_NK2.
            string firstNameTag = "ContactFirstName_NK" + (occurenceNumber > 1 ? occurenceNumber.ToString() : "");
            string lastNameTag = "ContactLastName_NK" + (occurenceNumber > 1 ? occurenceNumber.ToString() : "");

            if (value.Trim().Length > 0) return "NK";
            if (layout != null)
            {
                if (layout.LayoutElements[firstNameTag].GetValue(transmission).Trim().Length > 0 ||
                    layout.LayoutElements[lastNameTag].GetValue(transmission).Trim().Length > 0)
                    return "NK";
            }
            else if (layout.LayoutElements != null)
            {
                if (layout.LayoutElements[firstNameTag].GetValue(transmission).Trim().Length > 0 ||
                    layout.LayoutElements[lastNameTag].GetValue(transmission).Trim().Length > 0)
                    return "NK";
            }

            return "";
        }

        /// <summary>
        /// Builds "value, first middle" from the incoming value and the name elements of the same
        /// occurrence, then trims the whole string, so value "A", first "B" and a blank middle give
        /// "A, B".
        /// </summary>
        private static string pelriTiaContactNameNextKin(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            string contactName = "";
            int occurenceNumber = element.AsIncomingElement().WinRecsTarget.OccurrenceNumber;
            string firstNameTag = "ContactFirstName_NK" + (occurenceNumber > 1 ? occurenceNumber.ToString() : "");
            string middleNameTag = "ContactMiddleName_NK" + (occurenceNumber > 1 ? occurenceNumber.ToString() : "");

            if (layout.LayoutElements != null)
            {
                contactName = $"{value.Trim()}, {layout.LayoutElements[firstNameTag].GetValue(transmission).Trim()} {layout.LayoutElements[middleNameTag].GetValue(transmission).Trim()}".Trim();
            }
            else if (layout.LayoutElements != null)
            {
                contactName = $"{value.Trim()}, {layout.LayoutElements[firstNameTag].GetValue(transmission).Trim()} {layout.LayoutElements[middleNameTag].GetValue(transmission).Trim()}".Trim();
            }

            // When the value and both name parts are blank, the template is a comma and two
            // spaces, which trims to ","; a length of 1 catches that case and returns empty.
            // Anything longer than 100 characters is cut to its first 100.
            if (contactName.Length == 1)
                contactName = "";
            else if (contactName.Length > 100)
                contactName = contactName.Substring(0, 100);

            return contactName;
        }

        /// <summary>
        /// Uses fixed, unnumbered EM tags and tests the first-name and middle-name elements. It
        /// returns "EM" when the value or either of those elements has text, and empty otherwise.
        /// </summary>
        private static string pelriTiaContactTypeEmergency(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (value.Trim().Length > 0) return "EM";
            if (layout.LayoutElements != null)
            {
                if (layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim().Length > 0 ||
                    layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim().Length > 0)
                    return "EM";
            }
            else if (layout.LayoutElements != null)
            {
                if (layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim().Length > 0 ||
                    layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim().Length > 0)
                    return "EM";
            }

            return "";
        }

        /// <summary>
        /// Same "value, first middle" format as the next-of-kin name, built from the fixed EM
        /// first-name and middle-name elements.
        /// </summary>
        private static string pelriTiaContactNameEmergency(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            string contactName = "";

            if (layout.LayoutElements != null)
            {
                contactName = $"{value.Trim()}, {layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim()} {layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim()}".Trim();
            }
            else if (layout.LayoutElements != null)
            {
                contactName = $"{value.Trim()}, {layout.LayoutElements["ContactFirstName_EM"].GetValue(transmission).Trim()} {layout.LayoutElements["ContactMiddleName_EM"].GetValue(transmission).Trim()}".Trim();
            }

            // Same single-comma and 100-character rules as the next-of-kin name. Here they are two
            // separate ifs, which gives the same result because a string emptied by the first
            // check can't exceed 100.
            if (contactName.Length == 1) contactName = "";
            if (contactName.Length > 100) contactName = contactName.Substring(0, 100);

            return contactName;
        }


        /// <summary>
        /// Passes the value through only when it is non-blank and the EVN element equals "A01"
        /// exactly; every other case returns empty. The discharge variant does the same with "A03".
        /// </summary>
        private static string pelriTiaAdmittingNurse(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (value.Trim().Length <= 0 || layout.LayoutElements["EVN"].GetValue(transmission) != "A01") return "";

            return value;
        }

        private static string pelriTiaDischargeNurse(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (value.Trim().Length <= 0 || layout.LayoutElements["EVN"].GetValue(transmission) != "A03") return "";

            return value;
        }

        /// <summary>
        /// Keeps a non-blank value when EVN is "A01" or "A02" and returns empty otherwise; the EVN
        /// element is read once per comparison.
        /// </summary>
        private static string pelriTiaServiceProvider(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (value.Trim().Length > 0)
            {
                if (layout.LayoutElements["EVN"].GetValue(transmission) == "A01" || layout.LayoutElements["EVN"].GetValue(transmission) == "A02")
                {
                    return value;
                }
            }

            return "";
        }

        /// <summary>
        /// Drops the first four characters of the trimmed value and any spaces or zeros right after
        /// them, so "AB12000345" gives "345". A trimmed value shorter than five characters returns
        /// empty.
        /// </summary>
        private static string registerNumber(string value)
        {
            string registerNumber = value.Trim();
            if (registerNumber.Length < 5)
                return "";

            // Scanning starts at index 4 and returns the rest of the string from the first
            // character that is neither a space nor a zero.
            for (int i = 4; i < registerNumber.Length; i++)
            {
                if (registerNumber.Substring(i, 1) != " " && registerNumber.Substring(i, 1) != "0")
                    return registerNumber.Substring(i);
            }

            // Reached only when everything from index 4 on is spaces and zeros. Trailing spaces
            // were trimmed already, so "ABCD000" returns "000".
            return registerNumber.Substring(4).Trim(); ;
        }
    }
}
