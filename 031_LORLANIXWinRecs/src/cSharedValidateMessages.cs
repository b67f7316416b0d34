/*
 * Shared field checks for maintenance forms. Boolean helpers test a province against an
 * institution code's first character, and test postal codes and email addresses against patterns.
 * Each Validate and IsValid method builds a cMaintenanceMessage from its control, code and text,
 * and sets ShowMessage only when the value fails. Blank values pass every message-producing check
 * except ValidateRequired.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LORLANIX.Common;

#nullable disable
namespace LORLANIX.WinRecs;

internal class cSharedValidateMessages
{
  public static bool CheckIsProvinceValid(string province, string institution)
  {
    // A missing province or institution is not treated as a mismatch.
    if (string.IsNullOrWhiteSpace(province) || string.IsNullOrWhiteSpace(institution))
      return true;
    Dictionary<string, string> dictionary = new Dictionary<string, string>()
    {
      {
        "0",
        "NL"
      },
      {
        "1",
        "PE"
      },
      {
        "2",
        "NS"
      },
      {
        "3",
        "NB"
      },
      {
        "4",
        "QC"
      },
      {
        "5",
        "ON"
      },
      {
        "6",
        "MB"
      },
      {
        "7",
        "SK"
      },
      {
        "8",
        "AB"
      },
      {
        "9",
        "BC"
      },
      {
        "Y",
        "YT"
      },
      {
        "N",
        "NT"
      },
      {
        "V",
        "NU"
      }
    };
    // The institution's first character picks the expected province. For example, an institution
    // starting with 5 needs province ON. First characters with no entry, such as A, accept any
    // province.
    string index = cCommonMethods.Left(institution, 1);
    return !dictionary.ContainsKey(index) || province == dictionary[index];
  }

  public static bool CheckPostalCodeFormatInvalid(string postal)
  {
    // Blank passes. Otherwise only the first six characters must alternate letter and digit, in
    // either case, with no end anchor. So K1A0B1X passes and K1A 0B1 fails on the space.
    return postal.Trim().Length > 0 && !new Regex("^[ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9][ABCDEFGHIJKLMNOPQRSTUVWXYZ][0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled).IsMatch(postal);
  }

  public static bool CheckPostalCodeFirstInvalid(string postal)
  {
    string firstChar = cCommonMethods.Left(postal, 1);
    // The comparison is case-sensitive, so only uppercase first letters are caught.
    return firstChar == "D" || firstChar == "F" || firstChar == "I" || firstChar == "O" || firstChar == "Q" || firstChar == "U" || firstChar == "W" || firstChar == "Z";
  }

  public static bool CheckEmailFormatInvalid(string email)
  {
    return email.Trim().Length > 0 && !new Regex("^[\\w!#$%&'*+\\-/=?\\^_`{|}~]+(\\.[\\w!#$%&'*+\\-/=?\\^_`{|}~]+)*@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))\\z", RegexOptions.IgnoreCase | RegexOptions.Compiled).IsMatch(email);
  }

  public static cMaintenanceMessage ValidateRequired(
    string control,
    string code,
    string displayName,
    string value)
  {
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(control, code, displayName + " is required");
    // The message is always returned; only ShowMessage tells whether the value failed.
    if (value.Trim().Length == 0)
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }

  public static cMaintenanceMessage ValidateBeds(
    string control,
    string code,
    int maxNumberBeds,
    string displayName,
    string value)
  {
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(control, code, $"{displayName} must be between 1 and {maxNumberBeds}");
    string trimmed = value.Trim();
    // Blank or non-numeric text is not flagged here. With maxNumberBeds 200, 0 and 250 are flagged
    // and 150 is not.
    if (trimmed.Length > 0 && cCommonMethods.IsNumber(trimmed))
    {
      int beds;
      // A number that IsNumber accepts but int.TryParse rejects is also flagged.
      if (!int.TryParse(trimmed, out beds) || beds < 1 || beds > maxNumberBeds)
        maintenanceMessage.ShowMessage = true;
    }
    return maintenanceMessage;
  }

  public static cMaintenanceMessage ValidateNumeric(
    string control,
    string code,
    string displayName,
    string value)
  {
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(control, code, displayName + " must be numeric");
    if (value.Trim().Length > 0 && !cCommonMethods.IsNumber(value))
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }

  public static cMaintenanceMessage ValidateLength(
    string control,
    string code,
    int maxLength,
    string fieldName,
    bool displayDigitsMessage,
    string value)
  {
    string message = $"{fieldName}: Maximum Length is {maxLength} characters";
    if (displayDigitsMessage)
      message = $"{fieldName}: Maximum Length is {maxLength} digits";
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(control, code, message);
    // Length is measured after trimming. With maxLength 5, 'abc  ' passes and 'abcdef' fails.
    if (value.Trim().Length > maxLength)
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }

  public static cMaintenanceMessage ValidatePhoneNumber(
    string controlName,
    string messageNumber,
    string fieldName,
    string value)
  {
    string message = "Invalid " + fieldName;
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(controlName, messageNumber, message);
    maintenanceMessage.ShowMessage = false;
    // A non-blank value fails unless its trimmed length is exactly 10 and IsNumber accepts the
    // untrimmed value. So 555-1234 fails on length alone.
    if (value.Trim().Length > 0 && (value.Trim().Length != 10 || !cCommonMethods.IsNumber(value)))
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }

  public static cMaintenanceMessage IsValidPhoneExtension(
    string controlName,
    string messageNumber,
    string fieldName,
    string value)
  {
    string message = "Invalid " + fieldName;
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(controlName, messageNumber, message);
    maintenanceMessage.ShowMessage = false;
    // Any length is allowed; only non-blank text that IsNumber rejects is flagged.
    if (value.Trim().Length > 0 && !cCommonMethods.IsNumber(value))
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }

  public static cMaintenanceMessage IsValidEmailAddress(
    string control,
    string code,
    string fieldName,
    string value)
  {
    string message = "Invalid " + fieldName;
    cMaintenanceMessage maintenanceMessage = new cMaintenanceMessage(control, code, message);
    // The format test is done by CheckEmailFormatInvalid, which also lets blank input through.
    if (value.Trim().Length > 0 && cSharedValidateMessages.CheckEmailFormatInvalid(value))
      maintenanceMessage.ShowMessage = true;
    return maintenanceMessage;
  }
}
