/*
 * Recodes for one interface that blank out next-of-kin fields unless the NK1 segment for the
 * current set ID is typed NOK, and that cut a register number out of an encounter number. The
 * three contact recodes share CheckNK1_NOK as a gate. When it passes, they delegate to a shared
 * recode or return the value unchanged. Otherwise they return an empty string.
 */
using System;

using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// RecodeOntarioAltaZa
        /// </summary>
        public static class AltaZa
        {
            /// <summary>
            /// GetContactName_AltaZa
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetContactName_AltaZa()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => { return (CheckNK1_NOK(message, setID) ? Recodes.Zenmeria.RecodeContactName().Execute(parameters.NewValue(value)) : ""); }
                    );
            }

            /// <summary>
            /// GetContactType_AltaZa
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetContactType_AltaZa()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => { return (CheckNK1_NOK(message, setID) ? Recodes.General.RecodeContactTypeNK().Execute(parameters.NewValue(value)) : ""); }
                    );
            }

            /// <summary>
            /// GetOtherContact_AltaZa
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode GetOtherContact_AltaZa()
            {
                return DelegatedHL7Recode.Create(
                    "",
                    (parameters, message, setID, value) => { return (CheckNK1_NOK(message, setID) ? value : ""); }
                    );
            }

            /// <summary>
            /// Reads NK1.7.1 (first repetition) for the given set ID, trimmed and uppercased, so "
            /// nok " also counts. Any other value, including an empty one, gives false.
            /// </summary>
            private static bool CheckNK1_NOK(HMessage message, int setID)
            {
                bool r = false;
                String sType = message.GetValue("NK1", setID, 7, 1, 1, 1).Trim().ToUpper();
                if (sType == "NOK")
                {
                    r = true;
                }
                return r;
            }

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
                        var i = sValue.Length;
                        // j is the number of characters after the first four. It is capped at 8,
                        // so at most eight characters are taken from position 4 onward.
                        var j = i - 4;
                        // Values of four characters or fewer have nothing after the prefix and
                        // yield an empty string. Example: "ABCD00012345XYZ" has 15 characters, so
                        // j = 11 is capped to 8. Substring(4, 8) gives "00012345", and TrimStart
                        // returns "12345".
                        if (i > 4)
                        {
                            if (j > 8)
                            {
                                j = 8;
                            }
                            sValue = sValue.Substring(4, j);
                        }
                        else
                        {
                            sValue = "";
                        }

                        return sValue.TrimStart('0');
                    }
                    );
            }
        }
    }
}
