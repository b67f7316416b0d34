/*
 * Checks whether a health care number has the form, and where one applies the check digit,
 * expected by a Canadian province or territory. Execute accepts either a two-digit numeric code or
 * a two-letter abbreviation and dispatches to a check for that province. Any other province value,
 * including null, returns true, meaning no rule applies. Most checks require an all-digit string
 * of a fixed length. Several then verify the final digit with the shared MOD10Calculation, while
 * Manitoba and British Columbia use weighted modulus 11 sums. Quebec, Yukon, Northwest Territories
 * and Nunavut add letter, prefix or digit-range rules.
 */
using System;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class host HealthCareNumberProvincial validations.
    /// </summary>
    public static class cHealthCareNumberProvincialValidations
    {
        #region Public 

        /// <summary>
        /// Executes specific HealthCareNumber Provincial Validations.
        /// </summary>
        /// <param name="healthCareNumber">The health care number.</param>
        /// <param name="healthCareProvince">The health care Province.</param>
        /// <returns></returns>
        public static bool Execute(string healthCareNumber, string healthCareProvince)
        {
            // For logic return True if no validation is needed.

            switch (healthCareProvince)
            {
                // Each case pairs a numeric code with its abbreviation, so either form reaches the
                // same check.
                case "00":
                case "NL":
                    return CheckNewfoundlandLabrador(healthCareNumber); 
                case "01":
                case "PE":
                    return CheckPrinceEdwardIsland(healthCareNumber);
                case "02":
                case "NS":
                    return CheckNovaScotia(healthCareNumber);
                case "03":
                case "NB":
                    return CheckNewBrunswick(healthCareNumber);
                case "04":
                case "QC":
                    return CheckQuebec(healthCareNumber);
                case "05":
                case "ON":
                    return CheckOntario(healthCareNumber);
                case "MB":
                case "06":
                    return CheckManitoba(healthCareNumber);
                case "07":
                case "SK":
                    return CheckSaskatchewan(healthCareNumber);
                case "AB":
                case "08":
                    return CheckAlberta(healthCareNumber);
                case "BC":
                case "09":
                    return CheckBritishColumbia(healthCareNumber);
                case "10":
                case "NT":
                    return CheckNorthwestTerritories(healthCareNumber);
                case "11":
                case "YT":
                    return CheckYukonTerritory(healthCareNumber);
                case "15":
                case "NU":
                    return CheckNunavutTerritory(healthCareNumber);                    
                default:
                    // An unknown or null province has no provincial rule, so the number is
                    // accepted.
                    return true; 
            }

        }
        #endregion
        #region Private

        private static bool CheckNewfoundlandLabrador(string healthCareNumber)
        {
            // Twelve digits; the last digit is a MOD10 check digit over the eleven before it.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 12)
            {
                return false;
            }
                
            else
            {
                return MOD10Calculation(healthCareNumber);
            }
        }

        private static bool CheckPrinceEdwardIsland(string healthCareNumber)
        {
            // Eight digits, ending in a MOD10 check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 8)
            {
                return false;
            }
            else
            {
                return MOD10Calculation(healthCareNumber);
            }
        }

        private static bool CheckNovaScotia(string healthCareNumber)
        {
            // Ten digits, ending in a MOD10 check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 10)
            {
                return false;
            }
            else
            {
                return MOD10Calculation(healthCareNumber);
            }
        }

        private static bool CheckNewBrunswick(string healthCareNumber)
        {
            // Nine digits, ending in a MOD10 check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else
            {
                return MOD10Calculation(healthCareNumber);
            }
        }

        private static bool CheckQuebec(string healthCareNumber)
        {
            // The first four characters must be letters and the last eight must be digits, with no
            // check digit. Each part is trimmed, so an embedded space shortens that part and makes
            // its length test fail.
            string alpha = cCommonMethods.Left(healthCareNumber, 4).Trim();
            string numeric = cCommonMethods.Right(healthCareNumber, 8).Trim();

            if (!cCommonMethods.IsAlpha(alpha) || alpha.Length != 4)
            {
                return false;
            }
            else if (!cCommonMethods.IsNumber(numeric) || numeric.Length != 8 )
            {
                return false;
            }
            else if (healthCareNumber.Length != 12)
            {
                // The part checks alone would accept a longer string whose first four and last
                // eight characters fit, such as 13 characters with one extra in the middle. The
                // total-length test rejects it.
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool CheckOntario(string healthCareNumber)
        {
            // Ten digits, ending in a MOD10 check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 10)
            {
                return false;
            }
            else
            {
                return MOD10Calculation(healthCareNumber);
            }
        }

        private static bool CheckManitoba(string healthCareNumber)
        {
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else
            {
                // The ninth digit is the check digit. The first eight digits are weighted 29, 23,
                // 19, 17, 13, 7, 5 and 3, summed, and taken modulo 11, with a remainder of 10 read
                // as 0. For example, with leading digits 12345678 the sum is
                // 29+46+57+68+65+42+35+24 = 366, and 366 mod 11 = 3, so 123456783 passes.
                int intCheckDigit = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 8, 1));
                int intCalculatedCheckDigit = 0;

                int intPosition1 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 0, 1)) * 29;
                int intPosition2 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 1, 1)) * 23;
                int intPosition3 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 2, 1)) * 19;
                int intPosition4 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 3, 1)) * 17;
                int intPosition5 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 4, 1)) * 13;
                int intPosition6 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 5, 1)) * 7;
                int intPosition7 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 6, 1)) * 5;
                int intPosition8 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 7, 1)) * 3;

                intCalculatedCheckDigit = intPosition1 + intPosition2 + intPosition3 + intPosition4 + intPosition5+ intPosition6 
                    + intPosition7 + intPosition8;

                intCalculatedCheckDigit = intCalculatedCheckDigit % 11;

                if (intCalculatedCheckDigit == 10)
                {
                    intCalculatedCheckDigit = 0;
                }

                return intCalculatedCheckDigit == intCheckDigit;
            }
        }

        private static bool CheckSaskatchewan(string healthCareNumber)
        {
            // Nine digits, with no check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool CheckAlberta(string healthCareNumber)
        {
            // Nine digits, with no check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool CheckBritishColumbia(string healthCareNumber)
        {
            // The number must begin with 9 before the digit and length tests run.
            if (cCommonMethods.Left(healthCareNumber, 1) != "9")
            {
                return false;
            }
            else if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 10)
            {
                return false;
            }
            else
            {
                // The digits at positions 1 to 8 are used (the leading 9 is skipped). They are
                // weighted 2, 4, 8, 5, 10, 9, 7 and 3, summed, taken modulo 11, and subtracted
                // from 11 when nonzero; the result must equal the last digit. For example,
                // 9123456789 gives 2+8+24+20+50+54+49+24 = 231, and 231 mod 11 = 0, so only
                // 9123456780 passes. A remainder of 1 gives 10, which no single digit can match.
                int intCheckDigit = cCommonMethods.ParseInteger(cCommonMethods.Right(healthCareNumber, 1));
                int intCalculatedCheckDigit = 0;

                int intPosition1 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 1, 1)) * 2;
                int intPosition2 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 2, 1)) * 4;
                int intPosition3 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 3, 1)) * 8;
                int intPosition4 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 4, 1)) * 5;
                int intPosition5 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 5, 1)) * 10;
                int intPosition6 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 6, 1)) * 9;
                int intPosition7 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 7, 1)) * 7;
                int intPosition8 = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, 8, 1)) * 3;

                intCalculatedCheckDigit = intPosition1 + intPosition2 + intPosition3 + intPosition4 + intPosition5+ intPosition6 
                    + intPosition7 + intPosition8;

                intCalculatedCheckDigit = intCalculatedCheckDigit % 11;

                if (intCalculatedCheckDigit > 0)
                {
                    intCalculatedCheckDigit = 11 - intCalculatedCheckDigit;
                }

                return intCalculatedCheckDigit == intCheckDigit;
            }
        }

        private static bool CheckNorthwestTerritories(string healthCareNumber)
        {
            // Exactly eight characters: one letter followed by seven digits.
            if (healthCareNumber == null || healthCareNumber.Length != 8)
            {
                return false;
            }
            else if (!cCommonMethods.IsAlpha(cCommonMethods.Left(healthCareNumber, 1))) // first position
            {
                return false;
            }
            else if (!cCommonMethods.IsNumber(cCommonMethods.SubString(healthCareNumber, 1, 7))) // other 7 positions
            {
                return false;
            }
            else
            {
                // Prefixing 0 produces an eight-digit string for MOD10. The zero lands on a
                // doubled position and adds nothing, so the letter does not affect the check, and
                // the last digit checks the six digits before it.
                return MOD10Calculation("0" + cCommonMethods.Right(healthCareNumber, 7));
            }
        }

        private static bool CheckYukonTerritory(string healthCareNumber)
        {
            // Nine digits starting with 002 or 003, with no check digit.
            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else if (cCommonMethods.Left(healthCareNumber, 3) != "002" && cCommonMethods.Left(healthCareNumber, 3) != "003")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool CheckNunavutTerritory(string healthCareNumber)
        {
            // Read before the digit test, but compared only after the string is known to be nine
            // digits starting with 1.
            string strCheckDigit = cCommonMethods.Right(healthCareNumber, 1);

            if (!cCommonMethods.IsNumber(healthCareNumber))
            {
                return false;
            }
            else if (healthCareNumber.Length != 9)
            {
                return false;
            }
            else if (cCommonMethods.Left(healthCareNumber, 1) != "1")
            {
                return false;
            }
            else if (strCheckDigit != "3" && strCheckDigit != "4" && strCheckDigit != "5" 
                && strCheckDigit != "6" && strCheckDigit != "7" && strCheckDigit != "8")
            {
                return false;
            }
            else
            {
                // MOD10 runs on the seven characters at positions 1 to 7. The eighth digit
                // therefore serves as that substring's check digit, the leading 1 is excluded, and
                // the final digit is only required to fall between 3 and 8.
                return MOD10Calculation(cCommonMethods.SubString(healthCareNumber, 1, 7));
            }
        }

        private static bool MOD10Calculation(string healthCareNumber)
        {
            // The last digit is the check digit. Working leftward from the digit before it, digits
            // are multiplied alternately by 2 and 1. Two-digit products are reduced to the sum of
            // their digits. The total modulo 10 is then subtracted from 10 unless it is 0.
            int intCheckDigit = cCommonMethods.ParseInteger(cCommonMethods.Right(healthCareNumber, 1));
            int intCalculatedCheckDigit = 0;

            int intMultiplication = 2;

            // For example, for 1234567897, working leftward from 9 the terms are 18→9, 8, 14→5, 6,
            // 10→1, 4, 6, 2, 2, which sum to 43. Then 43 mod 10 = 3 and 10 - 3 = 7, which matches
            // the last digit.
            for (int intI = healthCareNumber.Length - 2; intI >= 0; intI--)
            {
                //Make Calculation
                int intDigit = cCommonMethods.ParseInteger(cCommonMethods.SubString(healthCareNumber, intI, 1));
                intDigit = intDigit * intMultiplication;
                if (intDigit > 9)
                {
                    // Products are at most 18, so adding the tens and units digits (for example 14
                    // becomes 1 + 4 = 5) keeps each term a single digit.
                    intDigit = cCommonMethods.ParseInteger(cCommonMethods.Left(intDigit.ToString(),1))
                        + cCommonMethods.ParseInteger(cCommonMethods.Right(intDigit.ToString(),1));
                }
                intCalculatedCheckDigit = intCalculatedCheckDigit + intDigit;

                // Switch multiplier
                if (intMultiplication == 1)
                {
                    intMultiplication = 2;
                }
                else
                {
                    intMultiplication = 1;
                }
            }

            intCalculatedCheckDigit = intCalculatedCheckDigit % 10;

            // A total already divisible by 10 requires a check digit of 0, not 10.
            if (intCalculatedCheckDigit > 0)
            {
                intCalculatedCheckDigit = 10 - intCalculatedCheckDigit;
            }

            return intCalculatedCheckDigit == intCheckDigit;
        }
        #endregion
    }
}
