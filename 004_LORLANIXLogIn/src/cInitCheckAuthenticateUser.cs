using System;
using LORLANIX.DynamicLoad;
using LORLANIX.Common;

namespace LORLANIX.LogIn
{
    internal static class cInitCheckAuthenticateUser
    {
        internal static string Execute(LoginElements logIn)
        {
            // special case for LORLANIXCoder password - "generated" password that changes daily that cannot be stored on the database
            if (string.Compare(logIn.UserName.Trim(), "LORLANIXCODER", true) == 0)
            {
                if (CheckInvalidLORLANIXCoder(logIn.TryPasswordNew))
                {
                    return "LORLANIXCoder account could not be loaded. Check with LORLANIX Support to make sure the password is correct";
                }
            }
            else
            {
                // if not logging in with LORLANIX Coder - must check password -
                // !! temporary fix !! 
                // check if new encryption is in use(during dev only) - check if something has been retrieved on the new password - if so then it is using new encryption
                if (string.IsNullOrEmpty(logIn.UserPasswordNew))
                {
                    if (logIn.UserPasswordOld != logIn.TryPasswordOld)
                    {
                        return "User account could not be loaded. Make sure your credentials are correct or check with your IT administrator" + GetPasswordAttempts(logIn);
                    }
                    else
                    {
                        // update accordingly - from old to new password style
                        cTEMP_UpdateNewUserPassword.Execute(logIn.UserID, logIn.TryPasswordNew);
                    }
                }
                else if (logIn.UserPasswordNew != logIn.TryPasswordNew)
                {
                    return "User account could not be loaded. Make sure your credentials are correct or check with your IT administrator" + GetPasswordAttempts(logIn);
                }
            }

            return "";
        }
        private static string GetPasswordAttempts(LoginElements logIn)
        {
            int maxAttempt = logIn.AllowPasswordAttempts;
            if (maxAttempt == 0) // unlimited
            {
                return "";
            }

            return $" Number of log in attempts: {logIn.PasswordAttempts + 1}/{maxAttempt}";
        }

        // compute the password from the square of (number of days since 01/01/1900 + 2),
        // turning each of its first 8 digits into a letter between A and Z

        private static bool CheckInvalidLORLANIXCoder(string password)
        {
            if (cCommonMethods.Left(password, 8) != GenerateLORLANIXCoderPassword())
            {
                return true;
            }
            return false;
        }

        private static string GenerateLORLANIXCoderPassword()
        {
            long rndValue = (long)(DateTime.Now - new DateTime(1900, 01, 01)).TotalDays + 2;
            rndValue *= rndValue;
            String baseString = cCommonMethods.Left(rndValue.ToString(), 8);
            string password = "";

            // for each letter added (8)
            for (int i = 0; i < baseString.Length; i++)
            {
                password += GetLetter(cCommonMethods.ParseInteger(cCommonMethods.SubString(baseString, i, 1)), i + 1, cCommonMethods.ParseInteger(cCommonMethods.Right(baseString, 2)).ToString());
            }
            return password;
        }

        private static string GetLetter(int baseValue, int offSet, string calcDigits)
        {
            int halvingCount = 0;
            int firstDigit = cCommonMethods.ParseInteger(cCommonMethods.Left(calcDigits, 1));
            int lastDigit = cCommonMethods.ParseInteger(cCommonMethods.Right(calcDigits, 1));
            int adjustment = (firstDigit * lastDigit) + 1;
            offSet *= (cCommonMethods.ParseInteger(cCommonMethods.Right(calcDigits, 1)) + 1);

            baseValue = baseValue + offSet + adjustment;
            while (baseValue < 65)
            {
                baseValue = (baseValue * 2 + (offSet));
            }
            while (baseValue > 90) // something > 90
            {
                halvingCount++;
                adjustment -= halvingCount;
                baseValue = RoundDecimalVB(baseValue / 2.0 + adjustment + (offSet));
            }
            if (baseValue < 65)
            {
                double valueAdjust = (offSet / ((double)(lastDigit + 1)));
                baseValue = 65 + RoundDecimalVB(valueAdjust + firstDigit);
            }
            return ((char)baseValue).ToString();
        }
        private static int RoundDecimalVB(double value)
        {
            // simulates vb6 round function for decimals
            return (int)Math.Round(value, MidpointRounding.ToEven);
        }
    }
}
