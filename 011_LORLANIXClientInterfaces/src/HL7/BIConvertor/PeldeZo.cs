/*
 * Provides a recode that derives a register number from an encounter number. It cuts away the
 * leading letters and everything from the first slash onward.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.Linq;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.HL7.BIConvertor
{
	public static partial class Recodes
	{
        public static class PeldeZo
        {
            /// <summary>
            /// Strips leading letters, then keeps the part before the first "/"; for "AB123/4" that
            /// gives "123". Letters after the first digit are kept.
            /// </summary>
            public static IHL7Recode GetRegisterNumberFromEncounterNumber()
            {
                return DelegatedHL7Recode.Create("Remove Leading Alpha Characters and terminate value on \'/\' character",
                    (parameters, message, setID, value) =>
                    {
                        if (value.IsNullOrWhiteSpace())
                        {
                            return string.Empty;
                        }

                        // Only letters at the very start are removed. A leading digit or symbol
                        // stops the loop.
                        while (value.Length > 0 && char.IsLetter(value[0]))
                        {
                            value = value.Substring(1);
                        }

                        if (value.Contains("/"))
                        {
                            // If the slash comes right after the letters, the first piece is
                            // empty, so "ABC/12" gives "".
                            return value.Split(@"/").First();
                        }
                        return value;
                    });
            }
        }
    }
}
