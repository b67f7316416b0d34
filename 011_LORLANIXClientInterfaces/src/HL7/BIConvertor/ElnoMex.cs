/*
 * Returns recodes that turn a field's presence into a fixed code, or that cut a register number
 * out of an encounter number. The contact and provider type recodes each return their code when
 * the trimmed value is non-empty and an empty string otherwise. None of the recodes reads the
 * message. The register number recode works on the value alone, slicing it and stripping zeros.
 */
using LORLANIX.ClientInterfaces;
using System;
using LORLANIX.Common;

namespace LORLANIX.HL7.BIConvertor
{
	public static partial class Recodes
	{
		public static class ElnoMex
		{
            /// <summary>
            /// The employer contact type is set only when a phone number is present.
            /// </summary>
            public static IHL7Recode ContactTypeEmployer()
            {
                return DelegatedHL7Recode.Create("Return \"WK\" if there is a phone number",
                    (parameters, message, setID, value) =>
                    {
                        return value.Trim().Length != 0 ? "WK" : "";
                    });
            }

            public static IHL7Recode ProviderTypeM()
            {
                return DelegatedHL7Recode.Create("Return \"M\" if there is a Attending Physician",
                    (parameters, message, setID, value) =>
                    {
                        // Any non-blank attending physician value, whatever its content, gives
                        // "M". A whitespace-only value gives an empty string.
                        return value.Trim().Length != 0 ? "M" : "";
                    });
            }

            public static IHL7Recode ProviderType3()
            {
                return DelegatedHL7Recode.Create("Return \"3\" if there is a Referring Doctor",
                    (parameters, message, setID, value) =>
                    {
                        // The referring, consulting and admitting recodes follow the same rule and
                        // differ only in the code they return.
                        return value.Trim().Length != 0 ? "3" : "";
                    });
            }

            public static IHL7Recode ProviderType4()
            {
                return DelegatedHL7Recode.Create("Return \"4\" if there is a Consulting Doctor",
                    (parameters, message, setID, value) =>
                    {
                        return value.Trim().Length != 0 ? "4" : "";
                    });
            }

            public static IHL7Recode ProviderType2()
            {
                return DelegatedHL7Recode.Create("Return \"2\" if there is a Admitting Doctor",
                    (parameters, message, setID, value) =>
                    {
                        return value.Trim().Length != 0 ? "2" : "";
                    });
            }

            /// <summary>
            /// Drops the first two characters and the last three, then strips leading zeros; for
            /// "AB00123XYZ" that gives "123". Values shorter than five characters only have their
            /// zeros stripped.
            /// </summary>
            public static IHL7Recode RegisterNumberElnoMex()
            {
                return DelegatedHL7Recode.Create("Return Register Number (based on the encounter number)",
                    (parameters, message, setID, value) =>
                    {
                        string encounterNumber = value.Trim();
                        // Six characters keep exactly one, so "AB1XYZ" becomes "1".
                        if (encounterNumber.Length >= 5)
                        {
                            // With exactly five characters the length is 0, so the result is
                            // empty.
                            encounterNumber = encounterNumber.Substring(2, encounterNumber.Length - 5);
                        }
                        // Only zeros at the start are removed. An all-zero middle such as
                        // "AB000XYZ" gives an empty string, and "AB0102XYZ" gives "102".
                        return encounterNumber.TrimStart('0');
                    });
            }
        }
    }
}
