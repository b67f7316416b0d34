using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {


        public static class ElnoMex
        {
            /// <summary>
            /// 55
            /// Employer
            /// Costs
            /// C = NK1_CONTYPE
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ContactTypeEmployer()
            {
                // The recode name itself is passed as the lookup key.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ContactTypeEmployer),
                    (hl7, setID, value) => cCommonMethods.RecodeContactType(value, nameof(ContactTypeEmployer)));
            }

            /// <summary>
            /// 56
            /// Costs
            /// M = ATRECODE
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ProviderTypeM()
            {
                // The provider-type recodes differ only in their type code, with index 0 each
                // time.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ProviderTypeM),
                    (hl7, setID, value) => cCommonMethods.ProviderTypeRecode(value, 0, "M"));
            }

            /// <summary>
            /// 57
            /// Costs
            /// 3 = ATRECODE
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ProviderType3()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ProviderType3),
                    (hl7, setID, value) => cCommonMethods.ProviderTypeRecode(value, 0, "3"));
            }

            /// <summary>
            /// 58
            /// Costs
            /// 4 = ATRECODE
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ProviderType4()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ProviderType4),
                    (hl7, setID, value) => cCommonMethods.ProviderTypeRecode(value, 0, "4"));
            }

            /// <summary>
            /// 59
            /// Costs
            /// 2 = ATRECODE
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ProviderType2()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ProviderType2),
                    (hl7, setID, value) => cCommonMethods.ProviderTypeRecode(value, 0, "2"));
            }

            /// <summary>
            /// 60 recode
            /// 
            /// Costs
            /// RegistrationNumberElnoMex"Hosp_Reg_Num^60
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RegisterNumberElnoMex()
            {
                // Ignores the value and reads the registration number from the message.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(RegisterNumberElnoMex),
                    (hl7, setID, value) => cCommonMethods.RecodeRegoNumberElnoMex(hl7));
            }



        }
    }
}
