/*
 * Supplies the GALNEVIK recodes that HL7RecodeFactory hands out for codes 14 to 16, 19 to 28, 30
 * to 40, 44 and 61. Each method wraps a lambda in a new DelegatedHL7Recode named after itself.
 * Only codes 16, 19 and 21 use the field value. The rest ignore it and build their output from the
 * whole message through cCommonMethods. For those, the element's own location matters only for the
 * two-double-quote test in MappingElement.Fill.
 */
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static partial class GALNEVIK
        {
            // 14
            public static IHL7Recode RecodeContactName()
            {
                // Code 14; the contact name is assembled from the message, and neither setID nor
                // the field value is passed on.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeContactName),
                    (hl7, setID, value)  => cCommonMethods.RecodeContactName(hl7));
            }

            // 15
            public static IHL7Recode RecodeAddressTypePrimary()
            {
                // Code 15; the address type comes from the message, so the raw field value only
                // decides whether the recode runs at all.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAddressTypePrimary),
                    (hl7, setID, value)  => cCommonMethods.RecodeAddressTypePrimary(hl7));
            }

            //16
            public static IHL7Recode RecodeContactTypeNK()
            {
                // Code 16, one of the three recodes here that uses the field value itself.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeContactTypeNK),
                    (hl7, setID, value)  => cCommonMethods.RecodeContactTypeNK(value));
            }


            public static IHL7Recode RecodeInstitutionGALNEVIK()
            {
                // Code 19 works on the field value alone, with no helper call and no database
                // access.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeInstitutionGALNEVIK),
                    (hl7, setID, value) => {
                        // Null or empty input gives an empty string before any length is taken, so
                        // Substring never sees null.
                        if (string.IsNullOrEmpty(value))
                            return "";
                        // E.g. 'ABCDE' gives 'ABC' and 'AB' stays 'AB'; Fill then pads or cuts the
                        // result to the element's width.
                        return value.Length <= 3 ? value : value.Substring(0, 3); // 3 chars need to be captured
                    });
            }

            public static IHL7Recode RecodeHCNProvinceGALNEVIK()
            {
                // Code 20 reads the province from the message, not from the value at the element's
                // location.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeHCNProvinceGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeHCNProvinceGALNEVIK(hl7));
            }

            public static IHL7Recode RecodeTriageLevelGALNEVIK()
            {
                // Code 21 transforms the field value without consulting the message.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeTriageLevelGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeTriageLevelGALNEVIK(value));
            }

            public static IHL7Recode RecodePostalCodeGALNEVIK()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePostalCodeGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodePostalCodeGALNEVIK(hl7));
            }


            public static IHL7Recode RecodeCountryGALNEVIK()
            {
                // Code 23 calls ConvertCountry with the message; the field value is not used.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeCountryGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.ConvertCountry(hl7));
            }


            public static IHL7Recode RecodeAttendingPhysicianGALNEVIK()
            {
                // Code 24 takes the physician from the message instead of the element's location.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAttendingPhysicianGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeAttendingPhysicianGALNEVIK(hl7));
            }


            public static IHL7Recode RecodeMaternalNewbornChartGALNEVIK()
            {
                // Code 25 builds its chart value from the message.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMaternalNewbornChartGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeMaternalNewbornChartGALNEVIK(hl7));
            }


            public static IHL7Recode RecodePatientNurseAreaGALNEVIK()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePatientNurseAreaGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodePatientNurseAreaGALNEVIK(hl7));
            }


            public static IHL7Recode RecodeAdmitNurseAreaGALNEVIK()
            {
                // The patient, admit and discharge nurse-area recodes here (codes 26 to 28) read
                // from the message, whereas general codes 17 and 18 always give an empty string.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAdmitNurseAreaGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeAdmitNurseAreaGALNEVIK(hl7));
            }


            public static IHL7Recode RecodeDischargeNurseAreaGALNEVIK()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDischargeNurseAreaGALNEVIK),
                    (hl7, setID, value) => cCommonMethods.RecodeDischargeNurseAreaGALNEVIK(hl7));
            }


            public static IHL7Recode RecodeAdmitDateDADVPP()
            {
                // Admit date and time are separate recodes so each fills its own fixed-width
                // element; the SDS, NACRS and FHA recodes below are paired the same way.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAdmitDateDADVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeAdmitDateDADVPP(hl7));
            }


            public static IHL7Recode RecodeAdmitTimeDADVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAdmitTimeDADVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeAdmitTimeDADVPP(hl7));
            }


            public static IHL7Recode RecodeAdmitDateSDSVPP()
            {
                // Code 32, paired with code 33 for the time.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAdmitDateSDSVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeAdmitDateSDSVPP(hl7));
            }


            public static IHL7Recode RecodeAdmitTimeSDSVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeAdmitTimeSDSVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeAdmitTimeSDSVPP(hl7));
            }


            public static IHL7Recode RecodeDischargeDateNACRSVPP()
            {
                // Codes 34 and 35 give the discharge date and time, each read from the message.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDischargeDateNACRSVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeDischargeDateNACRSVPP(hl7));
            }


            public static IHL7Recode RecodeDischargeTimeNACRSVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDischargeTimeNACRSVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeDischargeTimeNACRSVPP(hl7));
            }


            public static IHL7Recode RecodeProject101EVRINEX()
            {
                // Code 36 reads from the message only, so its output does not depend on the
                // element's location or set.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeProject101EVRINEX),
                    (hl7, setID, value) => cCommonMethods.RecodeProject101EVRINEX(hl7));
            }


            public static IHL7Recode RecodeMapAdmitDateFHAVPP()
            {
                // These four recodes are codes 37 to 40 and, like the others here, ignore the
                // field value.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMapAdmitDateFHAVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeMapAdmitDateFHAVPP(hl7));
            }


            public static IHL7Recode RecodeMapAdmitTimeFHAVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMapAdmitTimeFHAVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeMapAdmitTimeFHAVPP(hl7));
            }


            public static IHL7Recode RecodeMapDischDateFHAVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMapDischDateFHAVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeMapDischDateFHAVPP(hl7));
            }


            public static IHL7Recode RecodeMapDischTimeFHAVPP()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMapDischTimeFHAVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeMapDischTimeFHAVPP(hl7));
            }

            public static IHL7Recode RecodeMaternalEncounterNumberDADVPP()
            {
                // Code 44 reads from the message only.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMaternalEncounterNumberDADVPP),
                    (hl7, setID, value) => cCommonMethods.RecodeMaternalEncounterNumberDADVPP(hl7));
            }

            public static IHL7Recode RecodeRegionIDFHA_EVRINEX_RALBEVAN()
            {
                // Code 61 reads from the message only.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeRegionIDFHA_EVRINEX_RALBEVAN),
                    (hl7, setID, value) => cCommonMethods.RecodeRegionIDFHA_EVRINEX_RALBEVAN(hl7));
            }
        }
    }
}
