/*
 * Builds recodes for one client that turn ZV1 fields into project codes and into single characters
 * of fixed-width numbers. Every factory wraps a lambda with DelegatedHL7Recode.Create; the lambda
 * gets the recode parameters, the message, the segment set ID and the incoming field value, and
 * returns the output string. Apart from RecodeIsLite, each lambda first calls CheckMISCode, which
 * reads only the first ZV1 instance, and returns an empty string when that check fails. Project
 * recodes return their own number as text when any of their source fields is populated; digit
 * recodes pad the value with RecodePadLeftZero and pick out one character of it.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using System;
using System.Data.SqlTypes;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  /// <summary>
  /// Holds only static factories and helpers, and no lambda here captures state, so each recode
  /// depends only on the message and value it is given.
  /// </summary>
  public static class Elmenia
  {
    #region RecodeProject960
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject960"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject960()
    {
      // Like every factory in this class, this one passes an empty description to Create, and its
      // lambda reads only message, setID and value, never parameters.
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // The arguments after the set ID are field, repetition, component and subcomponent, so
            // this is ZV1-37 component 1 of the same ZV1 instance as setID.
            string condition1 = message.GetValue("ZV1", setID, 37, 1, 1, 1);
            // Either source is enough: a value of "" with ZV1-37 holding "X" still yields "960",
            // while both empty falls through to the empty result.
            if (value.Length > 0 || condition1.Length > 0)
              return "960";
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject961
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject961"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject961()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Reads ZV1 fields 40 to 47, component 1 each, from the ZV1 instance given by setID;
            // unlike CheckMISCode, these follow the caller's set ID.
            string condition1 = message.GetValue("ZV1", setID, 40, 1, 1, 1);
            string condition2 = message.GetValue("ZV1", setID, 41, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 42, 1, 1, 1);
            string condition4 = message.GetValue("ZV1", setID, 43, 1, 1, 1);
            string condition5 = message.GetValue("ZV1", setID, 44, 1, 1, 1);
            string condition6 = message.GetValue("ZV1", setID, 45, 1, 1, 1);
            string condition7 = message.GetValue("ZV1", setID, 46, 1, 1, 1);
            string condition8 = message.GetValue("ZV1", setID, 47, 1, 1, 1);
            // Any one non-empty source among the value and the eight fields emits "961"; lengths
            // are not trimmed, so a field holding only spaces counts as populated.
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0
                                 || condition4.Length > 0 || condition5.Length > 0 || condition6.Length > 0
                                 || condition7.Length > 0 || condition8.Length > 0)
            {
              return "961";
            }
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject962
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject962"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject962()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Each of 962 to 966 reads a pair of neighbouring ZV1 fields: component 2 of the first
            // field and components 1 and 2 of the second (here 48 and 49).
            string condition1 = message.GetValue("ZV1", setID, 48, 1, 2, 1);
            string condition2 = message.GetValue("ZV1", setID, 49, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 49, 1, 2, 1);
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0)
            {
              // Pads each source to the width its digit recodes use, 5 for the first ZV1 field and
              // 4 for the others, so value "7" becomes "0007"; padding never empties a non-empty
              // string, so this passes exactly when the preceding length test did.
              if (RecodePadLeftZero(4, value).Length > 0 || RecodePadLeftZero(5, condition1).Length > 0 ||
                  RecodePadLeftZero(4, condition2).Length > 0 || RecodePadLeftZero(4, condition3).Length > 0)
              {
                return "962";
              }
            }
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject963
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject963"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject963()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Same shape as 962, shifted to ZV1-50 component 2 and ZV1-51 components 1 and 2.
            string condition1 = message.GetValue("ZV1", setID, 50, 1, 2, 1);
            string condition2 = message.GetValue("ZV1", setID, 51, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 51, 1, 2, 1);
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0)
            {
              if (RecodePadLeftZero(4, value).Length > 0 || RecodePadLeftZero(5, condition1).Length > 0 ||
                  RecodePadLeftZero(4, condition2).Length > 0 || RecodePadLeftZero(4, condition3).Length > 0)
              {
                return "963";
              }
            }
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject964
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject964"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject964()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Same shape as 962, shifted to ZV1-52 and ZV1-53.
            string condition1 = message.GetValue("ZV1", setID, 52, 1, 2, 1);
            string condition2 = message.GetValue("ZV1", setID, 53, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 53, 1, 2, 1);
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0)
            {
              if (RecodePadLeftZero(4, value).Length > 0 || RecodePadLeftZero(5, condition1).Length > 0 ||
                  RecodePadLeftZero(4, condition2).Length > 0 || RecodePadLeftZero(4, condition3).Length > 0)
              {
                return "964";
              }
            }
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject965
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject965"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject965()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Same shape as 962, shifted to ZV1-54 and ZV1-55.
            string condition1 = message.GetValue("ZV1", setID, 54, 1, 2, 1);
            string condition2 = message.GetValue("ZV1", setID, 55, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 55, 1, 2, 1);
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0)
            {
              if (RecodePadLeftZero(4, value).Length > 0 || RecodePadLeftZero(5, condition1).Length > 0 ||
                  RecodePadLeftZero(4, condition2).Length > 0 || RecodePadLeftZero(4, condition3).Length > 0)
              {
                return "965";
              }
            }
          }
          return "";
        });
    }
    #endregion

    #region RecodeProject966
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeProject966"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeProject966()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // First Check that the MISCode is populated. MISCode is patient-level information - there is only one instance
          if (CheckMISCode(message))
          {
            // Same shape as 962, shifted to ZV1-56 and ZV1-57.
            string condition1 = message.GetValue("ZV1", setID, 56, 1, 2, 1);
            string condition2 = message.GetValue("ZV1", setID, 57, 1, 1, 1);
            string condition3 = message.GetValue("ZV1", setID, 57, 1, 2, 1);
            if (value.Length > 0 || condition1.Length > 0 || condition2.Length > 0 || condition3.Length > 0)
            {
              if (RecodePadLeftZero(4, value).Length > 0 || RecodePadLeftZero(5, condition1).Length > 0 ||
                  RecodePadLeftZero(4, condition2).Length > 0 || RecodePadLeftZero(4, condition3).Length > 0)
              {
                return "966";
              }
            }
          }
          return "";
        });
    }
    #endregion

    #region IsLite
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodeIsLite"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodeIsLite()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Accepts "1", or "Y" in either case because of ToUpper, and maps it to "F"; anything
          // else, including "N", "0" or an empty value, becomes "". This is the one recode here
          // that does not check the MIS code.
          return value == "1" || value.ToUpper() == "Y" ? "F" : "";
        });
    }
    #endregion

    #region RecodePadLeftZero_4_1
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_4_1"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_4_1()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // The four _4_n recodes share this shape: pad to four characters and return one
          // position, Left(1) here for the first. For example, "12" pads to "0012", so _4_1 to
          // _4_4 yield "0", "0", "1" and "2".
          if (CheckMISCode(message))
            return RecodePadLeftZero(4, value).Left(1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_4_2
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_4_2"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_4_2()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Second character of the four-wide value, taken with SubString(1, 1); for an
          // out-of-range number the padded form is "   G", so this returns a space.
          if (CheckMISCode(message))
            return RecodePadLeftZero(4, value).SubString(1, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_4_3
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_4_3"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_4_3()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Third character of the four-wide value; with "0012" this is "1".
          if (CheckMISCode(message))
            return RecodePadLeftZero(4, value).SubString(2, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_4_4
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_4_4"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_4_4()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Fourth and last character; for "0012" it is "2", and for an out-of-range number it is
          // the "G" marker.
          if (CheckMISCode(message))
            return RecodePadLeftZero(4, value).SubString(3, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_5_1
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_5_1"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_5_1()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Five-wide counterpart of the _4_n recodes: "345" pads to "00345", so _5_1 to _5_5 give
          // "0", "0", "3", "4" and "5".
          if (CheckMISCode(message))
            return RecodePadLeftZero(5, value).Left(1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_5_2
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_5_2"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_5_2()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Second of five characters; "00345" gives "0".
          if (CheckMISCode(message))
            return RecodePadLeftZero(5, value).SubString(1, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_5_3
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_5_3"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_5_3()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Third of five characters; "00345" gives "3".
          if (CheckMISCode(message))
            return RecodePadLeftZero(5, value).SubString(2, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_5_4
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_5_4"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_5_4()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Fourth of five characters; "00345" gives "4".
          if (CheckMISCode(message))
            return RecodePadLeftZero(5, value).SubString(3, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero_5_5
    /// -------------------------------------------------------------------------------------------
    ///  <summary>
    ///    Recode <see cref="RecodePadLeftZero_5_5"/> for Elmenia
    ///  </summary>
    /// -------------------------------------------------------------------------------------------
    public static IHL7Recode RecodePadLeftZero_5_5()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          // Fifth of five characters; a non-numeric value such as "AB" pads with spaces to "   AB"
          // and yields "B".
          if (CheckMISCode(message))
            return RecodePadLeftZero(5, value).SubString(4, 1);
          return "";
        });
    }
    #endregion

    #region RecodePadLeftZero
    //Needed this to be a function so that it would return a value to json, in the case of integers and doubles returning string.empty does not give proper json
    private static string RecodePadLeftZero(int maxLength, string value)
    {
      // An empty input skips all padding and is returned as an empty string.
      var length = value.Length;
      if (length > 0)
      {
        // Only values shorter than maxLength are padded; a value already at or past that width is
        // left as is, unless the numeric range check below replaces it.
        if (length < maxLength)
        {
          // Need to handle possible integer/double and string values - pad appropriately
          if (cCommonMethods.IsNumber(value))
          {
            // Numbers get leading zeros so that each digit lands in its fixed column: with
            // maxLength 4, "12" becomes "0012".
            value = value.PadLeft(maxLength, '0');
          }
          else
          {
            // Values that cIsNumber does not accept are right-aligned with spaces instead: with
            // maxLength 4, "AB" becomes "  AB", so the leading digit recodes return spaces.
            value = value.PadLeft(maxLength, ' ');
          }
        }
        else if (cCommonMethods.IsNumber(value))
        {
          // A number too large for its columns is replaced by "G" right-aligned in spaces:
          // maxLength 4 with "12345" gives "   G", and maxLength 5 with "123456" gives "    G". A
          // long number with leading zeros, such as "00123" at width 4, parses below the limit and
          // comes back unchanged at five characters. Only widths 4 and 5 take this branch.
          if ((maxLength == 4 && cCommonMethods.ParseInteger(value) >= 10000) ||
              (maxLength == 5 && cCommonMethods.ParseInteger(value) >= 100000))
            value = "G".PadLeft(maxLength, ' ');
        }
      }
      return value;
    }
    #endregion

    /// <summary>
    /// Checks whether the ZV1 has a MIS Code populated (for v5.1 and v5.7)
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    private static bool CheckMISCode(HMessage message)
    {
      // Reads ZV1-6 component 1 from set 1 whatever set ID the caller has, so every recode that
      // checks the MIS code uses the same first ZV1 instance. Any non-empty text, even a space,
      // counts as populated.
      return message.GetValue("ZV1", 1, 6, 1, 1, 1).Length > 0;
    }
  }
}
