/*
 * Checks a candidate password against the policy flags and personal names held in a LoginElements
 * object. Validate stores the password in a field, runs every check even after one fails, and
 * joins the message of each failed check with new lines. A check whose policy flag is off returns
 * true. The name checks upper-case the stored password field, so they must run after the lower-
 * and upper-case checks, which need the original letters.
 */
using System;
using System.Collections.Generic;
using LORLANIX.DynamicLoad;
using LORLANIX.Common;

namespace LORLANIX.LogIn
{
    internal class PasswordValidator
    { 
        private readonly LoginElements loginElements;
        private String password;

        public PasswordValidator(LoginElements loginElements)
        {
            this.loginElements = loginElements;
        }

        /// <summary>
        /// Returns true only when no check failed, in which case errorMessage is empty. Example:
        /// with only minimum size 8 and the numeric flag set, "abcdefg" gives two messages on two
        /// lines and false.
        /// </summary>
        public bool Validate(String password, out string errorMessage)
        {
            this.password = password;
            List<string> errors = new List<string>();

            if (this.CheckMinimumLength() == false)
            {
                errors.Add("Password must meet the minimum length requirement");
            }
            if (this.CheckStartAlpha() == false)
            {
                errors.Add("Password must start with an alphabetic character");
            }
            if (this.CheckSpecialCharacter() == false)
            {
                errors.Add("Password must contain a special character (` ~! @ # $ % ^ & * ( ) _ + - = { } | \\ : \" ; ' < > ? , . /)");
            }
            if (this.CheckNumericCharacter() == false)
            {
                errors.Add("Password must contain a numeric character");
            }
            if (this.CheckAlphaChar() == false)
            {
                errors.Add("Password must contain an alphabetic character");
            }
            if (this.CheckLowerCase() == false)
            {
                errors.Add("Password must contain a lower-case character");
            }
            if (this.CheckUpperCase() == false)
            {
                errors.Add("Password must contain an upper-case character");
            }
            if (this.CheckPrevious() == false)
            {
                errors.Add("New password cannot be the same as the previous password");
            }
            if (this.CheckUserName() == false)
            {
                errors.Add("Password must not contain the username");
            }
            if (this.CheckFirstName() == false)
            {
                errors.Add("Password must not contain the first name");
            }
            if (this.CheckLastName() == false)
            {
                errors.Add("Password must not contain the last name");
            }
                    
            errorMessage = string.Join(Environment.NewLine, errors);
            return errors.Count == 0;
        }

        /// <summary>
        /// Scans one character at a time and passes at the first alphabetic one.
        /// </summary>
        private bool CheckAlphaChar()
        {
            if (this.loginElements.PasswordAlphaCharacter)
            {
                for (int i = 0; i < password.Length; i++)
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.SubString(password, i, 1)))
                        return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects the password when the first name occurs in it, or it occurs in the first name,
        /// ignoring case; an empty first name never rejects. Example: first name "Ann" with
        /// "xAnn7!" compares "XANN7!" against "ANN" and fails. First name "Johnson" with "john"
        /// also fails.
        /// </summary>
        private bool CheckFirstName()
        {
            password = password.ToUpper();
            string firstNameUpper = loginElements.FirstName.ToUpper();

            if (loginElements.PasswordSameFirstName &&
                firstNameUpper.Length > 0 &&
                (cCommonMethods.InStr(password, firstNameUpper) >= 0 || cCommonMethods.InStr(firstNameUpper, password) >= 0))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Same rule as the first-name check, applied to the last name.
        /// </summary>
        private bool CheckLastName()
        {
            password = password.ToUpper();
            string lastNameUpper = loginElements.LastName.ToUpper();

            if (loginElements.PasswordSameLastName &&
                lastNameUpper.Length > 0 &&
                (cCommonMethods.InStr(password, lastNameUpper) >= 0 || cCommonMethods.InStr(lastNameUpper, password) >= 0))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// A character counts as lower case when it is alphabetic and not upper case. This relies
        /// on the password still being in its original case.
        /// </summary>
        private bool CheckLowerCase()
        {
            if (this.loginElements.PasswordLowerCase)
            {
                for (int i = 0; i < password.Length; i++)
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.SubString(password, i, 1)) &&
                        cCommonMethods.IsUpperCase(cCommonMethods.SubString(password, i, 1)) == false)
                        return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// A minimum of zero or less turns the check off. With a minimum of 8, a 7-character
        /// password fails.
        /// </summary>
        private bool CheckMinimumLength()
        {
            int min = loginElements.PasswordMinimumSize;
            if (min > 0)
                return (password.Length >= min)? true : false;

            return true;
        }

        /// <summary>
        /// Passes at the first digit found.
        /// </summary>
        private bool CheckNumericCharacter()
        {
            if (this.loginElements.PasswordNumericCharacter)
            {
                for (int i=0; i < password.Length; i++)
                {
                    if (cCommonMethods.IsNumber(cCommonMethods.SubString(password, i, 1)))
                        return true;
                }
                return false;
            }
            return true;
        }

        private bool CheckPrevious()
        {
            return true;
        }
        /// <summary>
        /// Passes when any one of the listed characters occurs anywhere in the password.
        /// </summary>
        private bool CheckSpecialCharacter()
        {
            if (this.loginElements.PasswordSpecialCharacter)
            {
                if (cCommonMethods.InStr(password, "`") >= 0 ||
                    cCommonMethods.InStr(password, "÷") >= 0 ||
                    cCommonMethods.InStr(password, "~") >= 0 ||
                    cCommonMethods.InStr(password, "!") >= 0 ||
                    cCommonMethods.InStr(password, "@") >= 0 ||
                    cCommonMethods.InStr(password, "#") >= 0 ||
                    cCommonMethods.InStr(password, "$") >= 0 ||
                    cCommonMethods.InStr(password, "%") >= 0 ||
                    cCommonMethods.InStr(password, "^") >= 0 ||
                    cCommonMethods.InStr(password, "&") >= 0 ||
                    cCommonMethods.InStr(password, "*") >= 0 ||
                    cCommonMethods.InStr(password, "(") >= 0 ||
                    cCommonMethods.InStr(password, ")") >= 0 ||
                    cCommonMethods.InStr(password, "_") >= 0 ||
                    cCommonMethods.InStr(password, "+") >= 0 ||
                    cCommonMethods.InStr(password, "-") >= 0 ||
                    cCommonMethods.InStr(password, "=") >= 0 ||
                    cCommonMethods.InStr(password, "{") >= 0 ||
                    cCommonMethods.InStr(password, "}") >= 0 ||
                    cCommonMethods.InStr(password, "|") >= 0 ||
                    cCommonMethods.InStr(password, "\\") >= 0 ||
                    cCommonMethods.InStr(password, ":") >= 0 ||
                    cCommonMethods.InStr(password, "\"") >= 0 ||
                    cCommonMethods.InStr(password, ";") >= 0 ||
                    cCommonMethods.InStr(password, "'") >= 0 ||
                    cCommonMethods.InStr(password, "<") >= 0 ||
                    cCommonMethods.InStr(password, ">") >= 0 ||
                    cCommonMethods.InStr(password, "?") >= 0 ||
                    cCommonMethods.InStr(password, ",") >= 0 ||
                    cCommonMethods.InStr(password, ".") >= 0 ||
                    cCommonMethods.InStr(password, "/") >= 0
                    )
                    return true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks only at the first character.
        /// </summary>
        private bool CheckStartAlpha()
        {
            if (this.loginElements.PasswordStartAlpha == false || cCommonMethods.IsAlpha(cCommonMethods.Left(password, 1)))
                return true;
            return false;
        }

        /// <summary>
        /// Passes at the first alphabetic character that is upper case.
        /// </summary>
        private bool CheckUpperCase()
        {
            if (this.loginElements.PasswordUpperCase)
            {
                for (int i = 0; i < password.Length; i++)
                {
                    if (cCommonMethods.IsAlpha(cCommonMethods.SubString(password, i, 1)) &&
                        cCommonMethods.IsUpperCase(cCommonMethods.SubString(password, i, 1)))
                        return true;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects the password when it contains the user name or the user name contains it,
        /// ignoring case.
        /// </summary>
        private bool CheckUserName()
        {
            password = password.ToUpper();
            string userNameUpper = loginElements.UserName.ToUpper();

            if (loginElements.PasswordSameUserName &&
                (cCommonMethods.InStr(password, userNameUpper) >= 0 || cCommonMethods.InStr(userNameUpper, password) >= 0))
            {
                return false;
            }
            
            return true;
        }
    }
}
