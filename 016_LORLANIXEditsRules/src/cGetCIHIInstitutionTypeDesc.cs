/*
 * Turns a one-character institution type code into a short description text. Digits and letters go
 * through separate switches. Each switch maps a code to a member of the nested
 * CIHIInstitutionTypeDesc enum, and that member is passed to GetDescription. Any other single
 * character falls to the member none. Null, or input of any other length, returns "" before any
 * lookup.
 */
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public static partial class cGetCIHIInstitutionTypeDesc
    {
        public static string Execute(string institutionType)
        {
            // Null is checked before Length, so it returns "" instead of throwing.
            if (institutionType == null)
            {
                return "";
            }
            // Only single-character codes are looked up, so "10" or "" returns "".
            if (institutionType.Length != 1)
            {
                return "";
            }
            string instType = "";

            // When cCommonMethods.IsNumber accepts the character, the digit switch is used.
            // Everything else goes to the letter switch, where matching is case-sensitive.
            if (cCommonMethods.IsNumber(institutionType))
            {
                // Digits 0 to 6, 8 and 9 have entries, while "7" falls to none. For example, "8"
                // selects Value9, whose Description is HOME CARE.
                switch (institutionType)
                {
                    case "0": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value1); break;
                    case "1": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value2); break;
                    case "2": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value3); break;
                    case "3": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value4); break;
                    case "4": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value5); break;
                    case "5": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value6); break;
                    case "6": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value7); break;
                    case "8": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value9); break;
                    case "9": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value10); break;
                    default: instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.none); break;
                }
            }
            else
            {
                // Only the listed uppercase letters have entries, so "a" or "B" take the default
                // none. For example, "A" selects Value11, DAY SURGERY.
                switch (institutionType)
                {
                    case "A": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value11); break;
                    case "C": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value12); break;
                    case "E": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value13); break;
                    case "F": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value14); break;
                    case "G": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value15); break;
                    case "H": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value16); break;
                    case "J": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value17); break;
                    case "M": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value18); break;
                    case "N": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value19); break;
                    case "P": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value20); break;
                    case "T": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value21); break;
                    case "U": instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.Value22); break;
                    default: instType = GetDescription<CIHIInstitutionTypeDesc>(CIHIInstitutionTypeDesc.none); break;
                }
            }
            return instType;
        }

        /// <summary>
        /// Member names are numbered, not named after codes: digit code n maps to Value(n+1), as in
        /// "0" to Value1. The letter codes continue from Value11 upward. There is no Value8 because
        /// code "7" has no entry.
        /// </summary>
        public enum CIHIInstitutionTypeDesc
        {
            [System.ComponentModel.Description("COMMUNITY CLIN")]
            Value1 = 0,
            [System.ComponentModel.Description("ACUTE INPT")]
            Value2 = 1,
            [System.ComponentModel.Description("INPT REHAB")]
            Value3 = 2,
            [System.ComponentModel.Description("INPT CCC")]
            Value4 = 3,
            [System.ComponentModel.Description("LT CARE")]
            Value5 = 4,
            [System.ComponentModel.Description("INPT MENTAL")]
            Value6 = 5,
            [System.ComponentModel.Description("NURSING STNS")]
            Value7 = 6,
            [System.ComponentModel.Description("HOME CARE")]
            Value9 = 8,
            [System.ComponentModel.Description("INPT PALLTIV")]
            Value10 = 9,
            [System.ComponentModel.Description("DAY SURGERY")]
            Value11 = 10,
            [System.ComponentModel.Description("CORRECTIONAL")]
            Value12 = 11,
            [System.ComponentModel.Description("EMERGENCY DPT")]
            Value13 = 12,
            [System.ComponentModel.Description("OTHER HEALTH")]
            Value14 = 13,
            [System.ComponentModel.Description("GROUP/SUPPORT")]
            Value15 = 14,
            [System.ComponentModel.Description("TRANSIT HOUSE")]
            Value16 = 15,
            [System.ComponentModel.Description("OTH NON-HEALTH")]
            Value17 = 16,
            [System.ComponentModel.Description("COMM MH ADDICT")]
            Value18 = 17,
            [System.ComponentModel.Description("AMBULATORY CAR")]
            Value19 = 18,
            [System.ComponentModel.Description("HOSPICE/PALTIV")]
            Value20 = 19,
            [System.ComponentModel.Description("TRANSIT HOUSE")]
            Value21 = 20,
            [System.ComponentModel.Description("UNKNOWN")]
            Value22 = 21,

            /// <summary>
            /// none carries no Description attribute and is the fallback for every unmapped code.
            /// </summary>
            none = 22
        }
    }
}
