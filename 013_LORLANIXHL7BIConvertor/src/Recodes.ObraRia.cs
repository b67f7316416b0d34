using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7.HelperClasses;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static class ObraRia
        {

            public static IHL7Recode PostalCode_ZENVAFEN()
            {
                // Each recode selects a different part of the shared recode by its key string and
                // passes the value along.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(PostalCode_ZENVAFEN),
                    (hl7, setID, value) => cCommonMethods.RecodeGRHAP(hl7, "PostalCode", value));
            }

            public static IHL7Recode ResidentCode_ZENVAFEN()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ResidentCode_ZENVAFEN),
                    (hl7, setID, value) => cCommonMethods.RecodeGRHAP(hl7, "ResidentCode", value));
            }

            public static IHL7Recode Date_ZENVAFEN()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Date_ZENVAFEN),
                    (hl7, setID, value) => cCommonMethods.RecodeGRHAP(hl7, "Date", value));
            }

            public static IHL7Recode Sequence_1_ZENVAFEN()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Sequence_1_ZENVAFEN),
                    (hl7, setID, value) => cCommonMethods.RecodeGRHAP(hl7, "Sequence", value));
            }
            

            public static IHL7Recode Date_AssessmentType_VALREFEN()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Date_AssessmentType_VALREFEN),
                    (hl7, setID, value) => cCommonMethods.Date_AssessmentType_VALREFEN(hl7, "VALREFEN", value));
            }


            public static IHL7Recode Date_AssessmentType_MHRS()
            {
                // Uses the same method as the VALREFEN recode, with the MHRS key.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Date_AssessmentType_MHRS),
                    (hl7, setID, value) => cCommonMethods.Date_AssessmentType_VALREFEN(hl7, "MHRS", value));
            }

        }
    }
}
