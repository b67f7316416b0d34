using System;
using LORLANIX.DynamicLoad;

namespace LORLANIX.LogIn
{
    /*  Methods associated with checking the user name and password entered
     *  at the log in form. The password is checked against the stored user
     *  password, or for the LORLANIX Coder account against a password that
     *  is generated from the current date.
     */
    internal static class cInitCheckAuthenticateUser
    {
        //Called from the user input log in form that retrieves the user name and password.
        internal static string Execute(LoginElements logIn)
        {
            if (string.Compare(logIn.UserName.Trim(), "LORLANIXCODER", true) == 0)
            {
                if (CheckInvalidLORLANIXCoder(logIn.TryPassword))
                    return "LORLANIXCoder account could not be loaded. Check " +
                        "with LORLANIX Support to make sure the password is correct";
            }
            else if (logIn.UserPassword != logIn.TryPassword)
                return "User account could not be loaded. Make sure your credentials are " +
                    "correct or check with your IT administrator" +
                    GetPasswordAttempts(logIn);

            //Be sure to send back a blank string if the user's credentials are correct.
            return "";
        }

        private static string GetPasswordAttempts(LoginElements logIn)
        {
            int AllowedAttempts = logIn.AllowPasswordAttempts;
            if (AllowedAttempts == 0)
                return "";

            return string.Format(" Number of log in attempts: {0}/{1}",
                logIn.PasswordAttempts + 1, AllowedAttempts);
        }

        private static bool CheckInvalidLORLANIXCoder(string password)
        {
            if (cCommonMethods.Left(password, 8) != GenerateLORLANIXCoderPassword())
                return true;

            return false;
        }

        private static string GenerateLORLANIXCoderPassword()
        {
            long DaysSinceBeginning1900 = (long)(DateTime.Now - new DateTime(1900, 1, 1)).TotalDays + 2;
            DaysSinceBeginning1900 = DaysSinceBeginning1900 * DaysSinceBeginning1900;

            string DaysAsDigits = cCommonMethods.Left(DaysSinceBeginning1900.ToString(), 8);

            string PasswordLORLANIX = "";
            for (int i = 0; i < DaysAsDigits.Length; i++)
            {
                PasswordLORLANIX += GetLetter(cCommonMethods.ParseInteger(cCommonMethods.SubString(DaysAsDigits, i, 1)), i + 1,
                    cCommonMethods.ParseInteger(cCommonMethods.Right(DaysAsDigits, 2)).ToString());
            }
            return PasswordLORLANIX;
        }

        private static string GetLetter(int baseValue, int offSet, string calcDigits)
        {
            int i = 0;

            int multValue1 = cCommonMethods.ParseInteger(cCommonMethods.Left(calcDigits, 1));
            int multValue2 = cCommonMethods.ParseInteger(cCommonMethods.Right(calcDigits, 1));
            int decimalDifference = multValue1 * multValue2 + 1;

            offSet = offSet * (cCommonMethods.ParseInteger(cCommonMethods.Right(calcDigits, 1)) + 1);

            baseValue = baseValue + offSet + decimalDifference;
            while (baseValue < 65)
            {
                baseValue = baseValue * 2 + offSet;
            }

            while (baseValue > 90)
            {
                i++;
                decimalDifference -= i;

                baseValue = RoundDecimalVB((baseValue / 2d) + decimalDifference + offSet);
            }

            if (baseValue < 65)
            {
                double tmpOffSet = (double)offSet / (double)(multValue2 + 1);
                baseValue = 65 + RoundDecimalVB(tmpOffSet + multValue1);
            }

            char tmpChar = (char)baseValue;
            return tmpChar.ToString();
        }

        /// <summary>
        /// Equivalent to rounding decimal VB
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int RoundDecimalVB(double value)
        {
            return (int)Math.Round(value, MidpointRounding.ToEven);
        }
    }
}
