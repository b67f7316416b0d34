/*
 * Recode that returns "Y" when the trimmed value begins with "71310" and an empty string
 * otherwise.
 */
using System;

using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioPelriTia
        /// </summary>
        public static class PelriTia
        {
            /// <summary>
            /// EDVisitIndicator
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode EDVisitIndicator()
            {
                return DelegatedHL7Recode.Create(
                    "Return \"WK\" if there is a phone number",
                    (parameters, message, setID, value) =>
                    {
                        // Length > 4 ensures Substring(0, 5) has five characters to read. For
                        // example, " 71310ABC" gives "Y" and "7131" gives "".
                        return (value.Trim().Length > 4 && value.Trim().Substring(0, 5) == "71310" ? "Y" : "");
                    }
                    );
            }
        }
    }
}
