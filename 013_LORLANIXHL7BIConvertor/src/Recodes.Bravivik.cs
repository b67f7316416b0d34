/*
 * Supplies the Bravivik recodes that HL7RecodeFactory hands out for codes 11 to 13, 41 to 43, 45
 * to 54 and 62. Each method returns a new DelegatedHL7Recode named after itself. The date and time
 * recodes work on the field value, while codes 42, 45 to 54 and 62 ignore it and read the whole
 * message. Exceptions from the cCommonMethods helpers are not caught here; MappingElement.Fill
 * logs and rethrows them.
 */
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
       public static class Bravivik
        {
            public static IHL7Recode RecodeDate()
            {
                // Only the value is forwarded; setID and the message are not used.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDate),
                    (hl7, setID, value) => cCommonMethods.RecodeDate(value, false));
                    
            }

            public static IHL7Recode RecodeTime()
            {
                // The raw value goes to the helper unchecked, so a null or empty value reaches it
                // as is.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeTime),
                    (hl7, setID, value) => cCommonMethods.RecodeTime(value));
            }

            public static IHL7Recode RecodeTimeSubString()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeTimeSubString),
                    (hl7, setID, value) => cCommonMethods.RecodeTimeSubString(value));
            }

            public static IHL7Recode RecodeDateAllowUnkown()
            {
                // The comparison ignores case, so 'Unknown' and 'UNKNOWN' both give two
                // double-quote characters. Any other value, including an empty one, gets the same
                // date recode as RecodeDate.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDateAllowUnkown),
                    (hl7, setID, value) => string.Compare(value, "unknown", true) == 0
                        ? "\"\""
                        : cCommonMethods.RecodeDate(value, false));
            }

            public static IHL7Recode RecodeConcatAddressFields()
            {
                // The field value is ignored; the address text comes from the message through
                // ConcatAddressFields.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeConcatAddressFields),
                    (hl7, setID, value) => cCommonMethods.ConcatAddressFields(hl7));
            }

            /// <summary>
            /// The chart recode arrives as a parameter; HL7RecodeFactory passes General.ChartNumber
            /// for code 43.
            /// </summary>
            public static IHL7Recode RecodeJalmeVexChartPrefix(IHL7Recode chartNumberRecode)
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeJalmeVexChartPrefix),
                    (hl7, setID, value) =>
                    {
                        // The chart recode runs first with the same message, set ID and value. Its
                        // result, not the raw value, goes on to RecodeJalmeVexChartPrefix with
                        // 'N'.
                        var chart = chartNumberRecode.Execute(hl7, setID, value);
                        return cCommonMethods.RecodeJalmeVexChartPrefix(chart, "N");
                    });

               
            }

            // 45
            public static IHL7Recode RecodeLastNameLegal()
            {
                // This and the numbered recodes below ignore the field value and build their
                // output from the message. The field value matters only in Fill, where two double
                // quotes stop the recode from running.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeLastNameLegal),
                    (hl7, setID, value) => cCommonMethods.RecodeLastNameLegal(hl7));
            }

            // 46
            public static IHL7Recode RecodeFirstNameLegal()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeFirstNameLegal),
                    (hl7, setID, value) => cCommonMethods.RecodeFirstNameLegal(hl7));
            }

            // 47
            public static IHL7Recode RecodeMiddleNameLegal()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeMiddleNameLegal),
                    (hl7, setID, value) => cCommonMethods.RecodeMiddleNameLegal(hl7));
            }

            // 48
            public static IHL7Recode RecodePhoneHome()
            {
                // The element's own HL7 location is not passed on, so the helper decides where in
                // the message the phone value is read.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePhoneHome),
                    (hl7, setID, value) => cCommonMethods.RecodePhoneHome(hl7));
            }


            // 49 
            public static IHL7Recode RecodePrimaryAddressHome()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePrimaryAddressHome),
                    (hl7, setID, value) => cCommonMethods.RecodePrimaryAddressHome(hl7));
            }

            // 50 
            public static IHL7Recode RecodeCityHome()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeCityHome),
                    (hl7, setID, value) => cCommonMethods.RecodeCityHome(hl7));
            }

            // 51 
            public static IHL7Recode RecodeProvinceHome()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeProvinceHome),
                    (hl7, setID, value) => cCommonMethods.RecodeProvinceHome(hl7));
            }

            // 52 
            public static IHL7Recode RecodePostalCodeHome()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePostalCodeHome),
                    (hl7, setID, value) => cCommonMethods.RecodePostalCodeHome(hl7));
            }

            // 53
            public static IHL7Recode RecodeCountryHome()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeCountryHome),
                    (hl7, setID, value) => cCommonMethods.RecodeCountryHome(hl7));
            }

            // 54
            public static IHL7Recode RecodePhonePH()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodePhonePH),
                    (hl7, setID, value) => cCommonMethods.RecodePhonePH(hl7));
            }

            // 62
            public static IHL7Recode RecodeDeficiencyDetailStatusFields_Bravivik()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RecodeDeficiencyDetailStatusFields_Bravivik),
                    (hl7, setID, value) => cCommonMethods.RecodeDeficiencyDetailStatusFields_Bravivik(hl7));
            }


        }

    }
}
