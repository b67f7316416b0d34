using LORLANIX.Common;
using LORLANIX.HL7.Parser;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// Specific to PelriTia
        /// </summary>
        public static class PelriTia
        {

            /// <summary>
            /// 63
            /// Costs
            /// ED"PV1_19.1^4
            /// if Contact Mode is OPTUS(1) convert [MED_BI].[dbo].[BAT_Layout].[RecodeHL7] to 4
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode EDVisitIndicator()
            {
                // Recodes the contact-mode value into the ED visit indicator.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(EDVisitIndicator),
                    (hl7, setID, value) => cCommonMethods.RecodeEDIndicator(value));
            }
        }
    }
}
