/*
 * Recode that cuts a register number out of an encounter number by dropping a fixed prefix, a
 * fixed suffix and leading zeros.
 */
using System;

using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioQuaviTia
        /// </summary>
        public static class QuaviTia
        {
            /// <summary>
            /// RecodeRegisterNumber
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode RecodeRegisterNumber()
            {
                return DelegatedHL7Recode.Create(
                    "Return Register Number (based on the encounter number)",
                    (parameters, message, setID, value) =>
                    {
                        string sValue = value.Trim();
                        // When the value is longer than five characters, the first two and last
                        // three are dropped: "AB00123XYZ" gives "00123" and then "123". Shorter
                        // values keep all their characters, so "00042" gives "42".
                        if (sValue.Length > 5)
                        {
                            sValue = sValue.Substring(2, sValue.Length - 5);
                        }

                        return sValue.TrimStart('0');
                    }
                    );
            }
        }
    }
}
