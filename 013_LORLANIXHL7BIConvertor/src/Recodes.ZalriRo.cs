/*
 * Supplies the recode for code 999999. It turns a contact-type field value into "RP", "ER" or "P"
 * using case-insensitive tests, with "RP" when nothing matches.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {

        public static class ZalriRo
        {
            /// <summary>
            /// 999999 handles "R" to "RP" conversion
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode FamilyProvider()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(FamilyProvider),
                    (hl7, setID, value) => {
                        string strContactType = "RP";

                        if (value.ToLower().Contains("er"))
                        {
                            strContactType = "ER";
                        }
                        // This test runs after the "er" test and overrides it. E.g. "Peer"
                        // contains "er" but starts with "p", so it gives "P", while "R" matches
                        // neither and keeps "RP".
                        if (value.ToLower().StartsWith("p"))
                        {
                            strContactType = "P";
                        }
                        return strContactType;
                    });
            }
        }
    }
}
