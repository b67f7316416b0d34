/*
 * Supplies the Galbevio recode for code 87. It ignores the field value and passes the message and
 * the key "INSTITUTION" to cCommonMethods.InstitutionNumber.
 */
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {

        public static class Galbevio
        {

            /// <summary>
            /// 87
            /// 
            /// Costs
            /// Institution"OBX_INSTITUTION^87
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode InstitutionNumber()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(InstitutionNumber),
                    (hl7, setID, value) => cCommonMethods.InstitutionNumber(hl7, "INSTITUTION"));
             }
        }
    }
}
