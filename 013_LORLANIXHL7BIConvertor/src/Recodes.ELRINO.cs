using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        public static class ELRINO
        {

            /// <summary>
            /// Costs
            /// HCN"PID_19.2^102
            /// PID_19
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetHCN()
            {
                // The HCN parts are read from the message; the field value is ignored.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(GetHCN),
                    (hl7, setID, value) => cCommonMethods.GetHCN(hl7));
            }

            /// <summary>
            /// Costs
            /// HCNVersion"PID_18.1^103   
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetHCNVersion()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(GetHCNVersion),
                    (hl7, setID, value) => cCommonMethods.GetHCNVersion(hl7));
            }


            /// <summary>
            /// Costs
            /// HCNProvince"PID_19.4^104
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetHCNProvince()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(GetHCNProvince),
                    (hl7, setID, value) => cCommonMethods.GetHCNProvince(hl7));
            }

            /// <summary>
            /// Costs
            /// Project_631"XPN_11.7^105
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode Project_631()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Project_631),
                    (hl7, setID, value) => cCommonMethods.Project_631(value));
            }

            public static IHL7Recode Default_ContactType_to_DR()
            {
                // Always writes "DR".
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Default_ContactType_to_DR),
                    (hl7, setID, value) => "DR");
            }


        }
    }
}
