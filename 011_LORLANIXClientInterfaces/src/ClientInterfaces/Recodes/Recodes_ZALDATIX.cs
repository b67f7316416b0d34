/*
 * Adds ZALDATIX recodes to an IRecode chain. They map DAD disposition letters to codes and derive
 * the NACRS PCTAS and injury flags from other elements of the same transmission. They also fill a
 * blank HCN province from a fallback element. Lookups use the null-conditional operator on the
 * layout element, so an element the layout doesn't return reads as null.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ZALDATIX
    {
        public static IRecode RecodeDispositionCode_DAD_ZALDATIX(this IRecode obj)
        {
            return obj.AddTransmissionRecode("ZALDATIX DAD Disposition Code", RecodeDAD_DispositionCode_ZALDATIX);
        }

        public static IRecode RecodePCTASIndicator_ZALDATIX(this IRecode obj)
        {
            return obj.AddTransmissionRecode("ZALDATIX NACRS PCTASIndicator", RecodeNACRS_PCTASIndicator_ZALDATIX);
        }

        public static IRecode RecodeInjury_ZALDATIX(this IRecode obj)
        {
            return obj.AddTransmissionRecode("ZALDATIX Injury", RecodeInjury_ZALDATIX);
        }

        public static IRecode RecodeHCNProvince_VALREFEN_ZALDATIX(this IRecode obj)
        {
            return obj.AddTransmissionRecode("ZALDATIX: VALREFEN HCNProvince ", Recode_HCNProvince_VALREFEN_ZALDATIX);
        }

        public static IRecode RecodeHCNProvince_MHRS_ZALDATIX(this IRecode obj)
        {
            return obj.AddTransmissionRecode("ZALDATIX: MHRS HCNProvince ", Recode_HCNProvince_MHRS_ZALDATIX);
        }

        /// <summary>
        /// Trims the value, then maps blank or "D" to "05", "E" to "07", "S" to "06" and "T" to
        /// "01", all case-sensitive. Other values longer than 12 characters are cut to 12, and
        /// shorter ones are returned trimmed.
        /// </summary>
        private static string RecodeDAD_DispositionCode_ZALDATIX(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            value = value.Trim();
            int valueLength = value.Length;
            if (valueLength == 0 || value == "D")
            {
                value = "05";
            }
            else if (value == "E")
            {
                value = "07";
            }
            else if (value == "S")
            {
                value = "06";
            }
            else if (value == "T")
            {
                value = "01";
            }
            else if (valueLength > 12)
            {
                value = value.Substring(0, 12);
            }
            return value;
        }

        private static string RecodeNACRS_PCTASIndicator_ZALDATIX(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            // Defaults to "N". "Y" needs a physician code that is not in the list below and a
            // patient age under 216 months at discharge.
            string pctasIndicator = "N";
            string mostResponsiblePhysicianOMA = layout.LayoutElements["FK30419"]?.GetValue(transmission).Trim().ToUpper();
            // Wrapping both the list and the code in commas forces a whole-entry match, so "MDS"
            // is found but "MD" is not, because ",MD," does not occur.
            if (!String.IsNullOrEmpty(mostResponsiblePhysicianOMA) &&
                ",MDS,MEDS,MDS-ENDO,MPURO,MDPL,MPENT,ENT,MPFP,MPGYN,MPORT,MPPLS,MPSURG,".IndexOf(","
                + mostResponsiblePhysicianOMA + ",") < 0)
            {
                string dischargeDateTime = layout.LayoutElements["FK30210"]?.GetValue(transmission).Trim().ToUpper();
                string birthdate = layout.LayoutElements["FK30109"]?.GetValue(transmission).Trim().ToUpper();
                if (dischargeDateTime.IsDate() && birthdate.IsDate())
                {
                    int patientAge = cCommonMethods.DateDiffMonths(birthdate, dischargeDateTime);
                    int dischargeDay = DateTime.Parse(dischargeDateTime).Day;
                    int birthDay = DateTime.Parse(birthdate).Day;
                    // Also counts as under 216 months when the month count is exactly 216 but the
                    // birth day-of-month is later than the discharge day.
                    if (patientAge < 216 || (patientAge == 216 && birthDay > dischargeDay))
                    {
                        pctasIndicator = "Y";
                    }
                }
            }
            return pctasIndicator;
        }

        /// <summary>
        /// Returns "Y" when the FK32203 element holds a date and empty otherwise; the incoming
        /// value is ignored.
        /// </summary>
        private static string RecodeInjury_ZALDATIX(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            string injuryIndicator = "";
            string physAtDischarge = layout.LayoutElements["FK32203"]?.GetValue(transmission).Trim().ToUpper();
            if (physAtDischarge.IsDate())
            {
                injuryIndicator = "Y";
            }
            return injuryIndicator;

        }

        /// <summary>
        /// A blank value is replaced by the trimmed FK100213 element. When that element can't be
        /// read, the ?? operator gives an empty string.
        /// </summary>
        private static string Recode_HCNProvince_VALREFEN_ZALDATIX(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (String.IsNullOrEmpty(value.Trim()))
            {
                value = layout.LayoutElements["FK100213"]?.GetValue(transmission).Trim() ?? "";
            }
            return value;
        }

        /// <summary>
        /// Same fallback as the VALREFEN version, but it reads the ProvinceNumber element.
        /// </summary>
        private static string Recode_HCNProvince_MHRS_ZALDATIX(ITransmission transmission, ILayout layout, ILayoutElement element, string value)
        {
            if (String.IsNullOrEmpty(value.Trim()))
            {
                value = layout.LayoutElements["ProvinceNumber"]?.GetValue(transmission).Trim() ?? "";
            }
            return value;
        }
    }
}
