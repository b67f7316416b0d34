/*
 * Builds HL7 field recodes: each factory method returns an IHL7Recode made by
 * DelegatedHL7Recode.Create from a description string and a lambda that takes (parameters,
 * message, setID, value) and returns the recoded string. General holds reusable character, event
 * and health care number splitters, while ObraRia, Lanralix and Mitator hold site-specific rules.
 * Most lambdas work only on the incoming value, but some also check message.Event or read other
 * fields through message.GetValue or GetValue_5_1, so one recode can depend on other segments of
 * the same message. The only static state is two readonly replaceChars arrays, and each factory
 * call builds a new recode object.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        #region --== General ==--

        public static partial class General
        {
            /// <summary>
            /// General recodes pass an empty description as the first argument to Create. This
            /// lambda ignores parameters, message and setID and returns what
            /// cCommonMethods.SubString gives for offset 5 and length 1, so the result for values
            /// that are too short depends on that helper.
            /// </summary>
            public static IHL7Recode RecodeSixthCharacter() => DelegatedHL7Recode.Create(string.Empty,
                 (parameters, message, setID, value) => cCommonMethods.SubString(value, 5, 1));

            /// <summary>
            /// Same pattern as RecodeSixthCharacter, with offset 6.
            /// </summary>
            public static IHL7Recode RecodeSeventhCharacter() => DelegatedHL7Recode.Create(string.Empty,
                 (parameters, message, setID, value) => cCommonMethods.SubString(value, 6, 1));

            /// <summary>
            /// Same pattern, with offset 7.
            /// </summary>
            public static IHL7Recode RecodeEighthCharacter() => DelegatedHL7Recode.Create(string.Empty,
                 (parameters, message, setID, value) => cCommonMethods.SubString(value, 7, 1));

            /// <summary>
            /// Passes the value through unchanged only when the message event equals eventType. For
            /// example, IgnoreIfEventNot(HL7EventType.A04) on an A08 message yields an empty string
            /// whatever the field holds.
            /// </summary>
            public static IHL7Recode IgnoreIfEventNot(HL7EventType eventType) => DelegatedHL7Recode.Create(string.Empty,
                 (parameters, message, setID, value) => message.Event == eventType ? value : string.Empty);

            /// <summary>
            /// Turns a death date field into a flag: the output is either "Y" or blank, and the
            /// date itself is never returned.
            /// </summary>
            public static IHL7Recode RecodeDeathIndicator() => DelegatedHL7Recode.Create("if death date is present, set death indicator to Y",
                    (parameters, message, setID, value) =>
                    {
                        // Trims first so that padding does not count toward the 8 characters kept
                        // by Left, which are the yyyyMMdd part of a longer timestamp. A null value
                        // throws here because Trim is called on it.
                        value = cCommonMethods.Left(value.Trim(), 8);

                        // Anything IsNumber rejects yields blank, so a timestamp with separators
                        // inside its first 8 characters produces no flag.
                        if (!cCommonMethods.IsNumber(value))
                        {
                            return "";
                        }
                        else if (!cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                        {
                            // Numeric text that IsDate rejects after FormatDateFlat, such as eight
                            // digits that are not a real calendar date, also yields blank.
                            return "";
                        }

                        // Only a value that passes both the numeric and the date check reaches
                        // this line.
                        return "Y";
                    });

            /// <summary>
            /// Splits on whatever delimiter the caller passes, even though the description names
            /// '&amp;'.
            /// </summary>
            public static IHL7Recode RecodeFirstPartByDelimiter(char delimiter) => DelegatedHL7Recode.Create("Separate string by &. Take first part",
                (parameters, message, setID, value) =>
                {
                    // Only the first occurrence matters: with '&', "AB&CD&EF" gives index 2, and
                    // the text before it, "AB", is kept.
                    int delimiterIdx = value.IndexOf(delimiter);

                    // A delimiter at index 0 passes 0 to Left, so the part before it is empty. A
                    // missing delimiter (index -1) skips this branch and returns the whole value.
                    if (delimiterIdx >= 0)
                    {
                        return cCommonMethods.Left(value, delimiterIdx);
                    }

                    return value;
                });

            /// <summary>
            /// Extracts the health care number part of a value that may carry a version suffix.
            /// RecodeHCNVersion below applies the same hyphen and length rules to return the
            /// suffix.
            /// </summary>
            public static IHL7Recode RecodeHealthCareNumber() => DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        string hcn = value;

                        // The three codes "-50", "-70" and "-90" are returned exactly as received.
                        // They need this check because each starts with a hyphen, and the hyphen
                        // splitting below would otherwise reach them.
                        if ((hcn != "-50") && (hcn != "-70") && (hcn != "-90"))
                        {
                            int idx = value.IndexOf('-');

                            // Requiring idx > 0 means a leading hyphen is not treated as a
                            // separator, and such a value falls to the no-hyphen branch.
                            if (idx > 0)
                            {
                                // Keeps the text before the first hyphen, so "1234567890-AB"
                                // becomes "1234567890".
                                hcn = value.Substring(0, idx);
                            }
                            else
                            {
                                // With no usable hyphen, only values longer than 10 characters are
                                // considered for trimming. Anything of 10 characters or fewer is
                                // returned unchanged.
                                if (hcn.Length > 10)
                                {
                                    if (cCommonMethods.IsNumber(hcn.Substring(0, 10)))
                                    {
                                        // Only the last character is tested as alphabetic, so
                                        // "1234567890AB" and "1234567890X" both qualify, while
                                        // "1234567890A1" is returned whole.
                                        if (cCommonMethods.IsAlpha(cCommonMethods.Right(hcn, 1)))
                                        {
                                            // Keeps the 10 leading digits and drops the version
                                            // letters, so "1234567890AB" becomes "1234567890".
                                            hcn = hcn.Substring(0, 10);
                                        }
                                    }
                                }
                            }
                        }

                        return hcn;
                    });

            public static IHL7Recode RecodeHCNVersion() => DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        // Stays blank for the three sentinel codes, for values with no version,
                        // and for values that fail the checks below.
                        string hcnVersion = "";

                        if ((value != "-50") && (value != "-70") && (value != "-90"))
                        {
                            int idx = value.IndexOf('-');

                            if (idx > 0)
                            {
                                // handle strange HCN cases like "ABCXXXX-#A" (where there is no 10th character)
                                int maxPossibleHCNVersionLength = 2;

                                // For example, "1234567890-" has its hyphen at the last index, so
                                // idx becomes 0 and the idx > 0 test below returns blank.
                                if ((idx + 1) >= value.Length)
                                {
                                    // can be defensive in this manner ... the hypen is the last character, so there is no hcn version ...
                                    // ... reset the next index, and all checks on maxPossibleHCNVersionLength are afterwards, which will accommodate
                                    idx = 0;
                                }
                                else
                                {
                                    // Counts the characters after the hyphen, capped at 2.
                                    // "1234567890-ABC" gives 14 - 10 - 1 = 3, capped to 2, so the
                                    // result is "AB". "123-A" gives 5 - 3 - 1 = 1, so the result
                                    // is "A".
                                    maxPossibleHCNVersionLength = value.Length - idx - 1;
                                    if (maxPossibleHCNVersionLength > 2)
                                    {
                                        maxPossibleHCNVersionLength = 2;
                                    }
                                }

                                // Because the length never exceeds the characters left after the
                                // hyphen, this Substring call stays in range.
                                if ((idx > 0) && (maxPossibleHCNVersionLength > 0))
                                {
                                    hcnVersion = value.Substring(idx + 1, maxPossibleHCNVersionLength);
                                }
                            }
                            else
                            {
                                // Uses the same 10-digits-plus-trailing-letter test as
                                // RecodeHealthCareNumber, so the two recodes split a hyphenless
                                // value at the same point.
                                string hcn = value;
                                // if there is no hyphen ... then see if the 11th character is alphabetical, which would indicated a version char ....
                                if (hcn.Length > 10)
                                {
                                    if (cCommonMethods.IsNumber(hcn.Substring(0, 10)))
                                    {
                                        if (cCommonMethods.IsAlpha(cCommonMethods.Right(hcn, 1)))
                                        {
                                            // Reads up to two characters from offset 10, so
                                            // "1234567890AB" gives "AB" and "1234567890X" gives
                                            // the single letter, if SubString clips at the end of
                                            // the string.
                                            hcnVersion = cCommonMethods.SubString(hcn, 10, 2);
                                        }
                                    }
                                }
                            }
                        }

                        return hcnVersion;
                    });
        }

        #endregion

        #region --== ObraRia ==--

        /// <summary>
        /// Recodes for the ObraRia site. The ZENVAFEN recodes return an empty string for any event other
        /// than A04.
        /// </summary>
        public static class ObraRia
        {
            /// <summary>
            /// A readonly array, used only by PostalCode_ZENVAFEN. Lanralix keeps its own copy with
            /// the same three entries.
            /// </summary>
            private static readonly string[] replaceChars = new string[] { "-", " ", "." };

            /// <summary>
            /// Normalizes a postal code for A04 messages only. The dash, space and dot are stripped
            /// first, and the result is then cut to 6 characters.
            /// </summary>
            public static IHL7Recode PostalCode_ZENVAFEN() => DelegatedHL7Recode.Create("Get Postal Code: remove dash, dot and space. return blank if event is not A04",
                  (parameters, message, setID, value) =>
                  {
                      // If event is not A04, ignore
                      if (message.Event != HL7EventType.A04)
                      {
                          return "";
                      }

                      // Each entry is removed everywhere it occurs, so "A1B-2C3" and "A1B 2C3"
                      // both become "A1B2C3".
                      foreach (string replaceChar in replaceChars)
                      {
                          value = value.Replace(replaceChar, string.Empty);
                      }

                      // The cut comes after the stripping, so separators do not use up any of the
                      // 6 characters. For example, "A1B 2C3 X" becomes "A1B2C3X" and then
                      // "A1B2C3".
                      if (value.Length > 6)
                      {
                          value = value.Substring(0, 6);
                      }

                      return value;
                  });

            /// <summary>
            /// Passes the value through unchanged on A04 messages and returns blank on all other
            /// events.
            /// </summary>
            public static IHL7Recode ResidentCode_ZENVAFEN() => DelegatedHL7Recode.Create("Get Resident Code: ret  urn blank if event is not A04 ",
                  (parameters, message, setID, value) =>
                  {
                      // If event is not A04, ignore
                      if (message.Event != HL7EventType.A04)
                      {
                          return "";
                      }

                      return value;
                  });

            /// <summary>
            /// Blank on any event other than A04. Otherwise the output is whatever FormatDateFlat
            /// produces from the first 8 trimmed characters.
            /// </summary>
            public static IHL7Recode Date_ZENVAFEN() => DelegatedHL7Recode.Create("Take the left 8 (yyyy/MM/dd) and format to yyyy/MM/dd",
                  (parameters, message, setID, value) =>
                  {
                      // If event is not A04, ignore
                      if (message.Event != HL7EventType.A04)
                      {
                          return "";
                      }

                      value = cCommonMethods.Left(value.Trim(), 8);

                      // Unlike RecodeDeathIndicator, there is no IsDate check, so numeric text
                      // that is not a real date still goes to FormatDateFlat.
                      if (!cCommonMethods.IsNumber(value))
                      {
                          return "";
                      }

                      return cCommonMethods.FormatDateFlat(value);
                  });

            /// <summary>
            /// Returns "1" regardless of event and value.
            /// </summary>
            public static IHL7Recode Sequence_1_ZENVAFEN() => DelegatedHL7Recode.Create("Always return value 1: Disease Sequence Number",
                  (parameters, message, setID, value) => "1");

            /// <summary>
            /// The result is always "1" or "2". Any event other than A03 or A08 returns "1" without
            /// looking at the value.
            /// </summary>
            public static IHL7Recode Date_AssessmentType_VALREFEN() => DelegatedHL7Recode.Create("VALREFEN Assessment Type: Default 1. If discharge date is not blank, return 2.",
                  (parameters, message, setID, value) =>
                  {
                      string assessmentType = "1";

                      if (message.Event != HL7EventType.A03 && message.Event != HL7EventType.A08)
                      {
                          return assessmentType;
                      }

                      // A trimmed value shorter than 8 characters, including a blank discharge
                      // date, keeps the default "1".
                      if (value.Trim().Length >= 8)
                      {
                          value = cCommonMethods.Left(value.Trim(), 8);

                          // Both checks must pass. Eight digits that do not form a date leave the
                          // result at "1".
                          if (cCommonMethods.IsNumber(value) && cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                          {
                              assessmentType = "2";
                          }
                      }

                      return assessmentType;
                  });

            /// <summary>
            /// The result is always "3", "5" or "7". As in the VALREFEN recode, only A03 and A08
            /// with a valid discharge date move it off the default "3".
            /// </summary>
            public static IHL7Recode Date_AssessmentType_MHRS() => DelegatedHL7Recode.Create("MHRS Assessment Type: Default 3. If discharge date is not blank, return 5 or 7.",
                  (parameters, message, setID, value) =>
                  {
                      string assessmentType = "3";

                      if (message.Event != HL7EventType.A03 && message.Event != HL7EventType.A08)
                      {
                          return assessmentType;
                      }

                      if (value.Trim().Length >= 8)
                      {
                          value = cCommonMethods.Left(value.Trim(), 8);

                          if (cCommonMethods.IsNumber(value) && cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(value)))
                          {
                              // A valid discharge date alone gives "5". The admission date below
                              // can only lower this to "7".
                              assessmentType = "5";

                              // get PV1.44 Admission Date/Time
                              string admissionDate = cCommonMethods.Left(message.GetValue("PV1", 1, 44, 1, 1, 1).Trim(), 8);

                              // If PV1-44 is missing or is not a valid date, the result stays "5".
                              if (cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(admissionDate)))
                              {
                                  // Admission date is passed first and discharge date second. Only
                                  // a result from 0 to 3 inclusive switches the result to "7",
                                  // while negative values and values above 3 leave it at "5".
                                  double diffDays = cCommonMethods.DateDiffDays(cCommonMethods.FormatDateFlat(admissionDate), cCommonMethods.FormatDateFlat(value));

                                  // if length of stay is less than or equal to 3 days then return 7
                                  if (diffDays >= 0 && diffDays <= 3)
                                  {
                                      assessmentType = "7";
                                  }
                              }
                          }
                      }

                      return assessmentType;
                  });
        }
        #endregion

        #region --== Lanralix ==--

        /// <summary>
        /// Recodes for the Lanralix site.
        /// </summary>
        public static class Lanralix
        {
            /// <summary>
            /// Used only by PostalCode in this class.
            /// </summary>
            private static readonly string[] replaceChars = new string[] { "-", " ", "." };

            /// <summary>
            /// Unlike General.RecodeHealthCareNumber, this recode has no sentinel codes and no
            /// trailing-letter rule. It splits only a trimmed value longer than 10 characters that
            /// contains a hyphen after position 0.
            /// </summary>
            public static IHL7Recode HCN() => DelegatedHL7Recode.Create("Return hcn before hypen(-)",
                  (parameters, message, setID, value) =>
                  {
                      if (value.Trim().Length > 10)
                      {
                          string trimmedValue = value.Trim();
                          // The index is taken on the trimmed string, so leading spaces cannot
                          // shift the split point.
                          int delimiterIdx = trimmedValue.IndexOf('-');

                          if (delimiterIdx > 0)
                          {
                              // Return everything before hyphen
                              return trimmedValue.Substring(0, delimiterIdx);
                          }
                      }

                      // Short values keep any hyphen they contain, so "12345-6" comes back whole.
                      // Every path trims, and a null value throws at the first Trim.
                      return value.Trim();
                  });

            /// <summary>
            /// Pairs with HCN: it uses the same more-than-10-character threshold, but returns
            /// everything after the first hyphen.
            /// </summary>
            public static IHL7Recode HCNVersion() => DelegatedHL7Recode.Create("Return hcn version after hypen(-)",
                  (parameters, message, setID, value) =>
                  {
                      // The null-conditional operator lets a null value reach the IsNullOrEmpty
                      // check and return blank instead of throwing.
                      value = value?.Trim();
                      if (string.IsNullOrEmpty(value)  || value.Length <= 10)
                      {
                          return string.Empty;
                      }

                      int delimiterIdx = value.IndexOf('-');
                      int valLength = value.Length;
                      // Once IndexOf finds the hyphen, valLength > delimiterIdx always holds.
                      // There is no 2-character cap here, so "1234567890-ABC" gives "ABC", and a
                      // trailing hyphen gives an empty string.
                      if (delimiterIdx > 0 && valLength > delimiterIdx)
                      {
                          // Return everything after hyphen
                          return value.Substring(delimiterIdx + 1);
                      }

                      // Values with no hyphen, or with only a leading one, give blank. There is no
                      // trailing-letter fallback as in General.RecodeHCNVersion.
                      return string.Empty;
                  });

            public static IHL7Recode ChartNumber() => DelegatedHL7Recode.Create("Formats the value to the raw Chart format",
                  (parameters, message, setID, value) =>
                  {
                      if (value.Length > 0)
                      {
                          // The comparison is case-sensitive, and only one leading "G" is removed,
                          // so "GG123" becomes "G123" before unformatting.
                          if (value.Substring(0, 1) == "G")
                          {
                              //trim off the preceeding char G
                              value = value.Substring(1);
                          }
                      }

                      // The empty first argument and the result format are whatever
                      // cCommonMethods.UnFormatChart defines. This recode only strips the prefix
                      // before calling it.
                      value = cCommonMethods.UnFormatChart("", value);

                      return value;
                  });
                      
            /// <summary>
            /// Finds the ROL segment whose role code, field 3, equals "FHCP". It then builds the
            /// name from the family and given name components (2 and 3) of field 4 in that same
            /// segment.
            /// </summary>
            public static IHL7Recode ProviderName() => DelegatedHL7Recode.Create("Provider Name",
                  (parameters, message, setID, value) =>
                  {
                      string padFirstName;
                      string padLastName;
                      int idx = 1;
                      bool found = false;
                      // idx starts at 1 and stops before 50, so at most 49 ROL occurrences are
                      // checked. The value of idx at the break selects the segment that is read
                      // below.
                      for (; idx < 50; idx++)
                      {
                          string code = message.GetValue("ROL", idx, 3, 1, 1, 1);
                          // The scan stops at the first empty role code, so an "FHCP" segment
                          // after a gap is never reached.
                          if (string.IsNullOrEmpty(code))
                          {
                              break;
                          }

                          // The match is exact and case-sensitive.
                          if (code.Equals("FHCP"))
                          {
                              found = true;
                              break;
                          }
                      }

                      // Not found covers both an empty role code and 49 occurrences without a
                      // match. Either way the name lookups are skipped and the result is blank.
                      if (!found)
                      {
                          return "";
                      }

                      // Get Staff Last Name
                      padLastName = message.GetValue("ROL", idx, 4, 1, 2, 1);

                      // Get Staff First Name
                      padFirstName = message.GetValue("ROL", idx, 4, 1, 3, 1);

                      // A name made of two double quotes, the HL7 explicit-null marker, is treated
                      // like a blank one. In that case the first name is returned alone, even if
                      // it is blank too.
                      if (padLastName == "\"\"" || padLastName.Trim().Length == 0)
                          return padFirstName;

                      if (padFirstName == "\"\"" || padFirstName.Trim().Length == 0)
                          return padLastName;

                      // With both parts present, the output has the form "LAST, FIRST".
                      return padLastName + ", " + padFirstName;
                  });
            

            /// <summary>
            /// Keeps the first two characters, then strips leading zeros from the rest. For
            /// example, "2300012345" becomes "23" + "12345" = "2312345". Values of 2 characters or
            /// fewer are returned unchanged.
            /// </summary>
            public static IHL7Recode EncounterNumber() => DelegatedHL7Recode.Create("Formats the value to remove leading zero for Encounter Number",
                  (parameters, message, setID, value) =>
                  {
                      if (value.Length > 2)
                      {
                          string YY = value.Substring(0, 2);
                          string RestText = value.Substring(2);

                          //Removing leading zeros
                          for (int x = 0; x < RestText.Length; x++)
                          {
                              // The loop stops at the first non-zero character. It only cuts the
                              // string when x > 0, that is, when at least one zero came before
                              // that character.
                              if (cCommonMethods.SubString(RestText, x, 1) != "0")
                              {
                                  if (x > 0)
                                  {
                                      RestText = RestText.Substring(x);
                                  }
                                  break;
                              }
                          }

                          // If every remaining character is zero, the loop never cuts the string,
                          // so a zero-only rest is collapsed here to a single "0". For example,
                          // "23000" becomes "230". The rest is never empty here because
                          // value.Length > 2.
                          if (RestText.Substring(0, 1) == "0")
                          {
                              RestText = "0";
                          }

                          return YY + RestText;
                      }

                      return value;

                  });

            /// <summary>
            /// The PV1-39 value is handed to cGetHospitalInterchange.Execute and its result is
            /// returned as is.
            /// </summary>
            public static IHL7Recode GetHospitalInterexchange() => DelegatedHL7Recode.Create("Get Hospital Interface Value from Institution Number PV1.39",
                  (parameters, message, setID, value) => cGetHospitalInterchange.Execute(value));

            /// <summary>
            /// Same stripping and 6-character cut as ObraRia.PostalCode_ZENVAFEN, but applied on
            /// every event.
            /// </summary>
            public static IHL7Recode PostalCode() => DelegatedHL7Recode.Create("Get Postal Code: remove dash, dot and space",
                  (parameters, message, setID, value) =>
                  {
                      foreach (string replaceChar in replaceChars)
                      {
                          value = value.Replace(replaceChar, string.Empty);
                      }

                      if (value.Length > 6)
                      {
                          value = value.Substring(0, 6);
                      }

                      return value;
                  });

            public static IHL7Recode NewbornChartNumber() => DelegatedHL7Recode.Create("Get Motner Chart Number from Mother Encounter Number",
                  (parameters, message, setID, value) =>
                  {
                      //Abort the recode if the encounter number is 2 characters or less
                      if (value.Length <= 2)
                      {
                          return "";
                      }

                      // The lookup through cGetMotherChart_Lanralix.Execute, given PV1-39 and the
                      // encounter number, is tried first. The manual derivation below runs only if
                      // it returns null or empty.
                      string chartNo = cGetMotherChart_Lanralix.Execute(message.GetValue("PV1", 1, 39, 1, 1, 1), value);

                      // Remove mother chart number check digit : ex 80012345/04
                      if (string.IsNullOrEmpty(chartNo))
                      {
                          // Takes the text before the first '/', applies SubString from offset 2,
                          // then keeps up to 10 characters with Right. For the example
                          // "80012345/04", the split keeps "80012345". If SubString starts at
                          // offset 2, this leaves "012345", and the zero stripping below turns it
                          // into "12345".
                          chartNo = cCommonMethods.Right(cCommonMethods.SubString(value.Split('/')[0], 2), 10);

                          //Removing leading zeros
                          if (chartNo.Length > 0)
                          {
                              // Same leading-zero removal as EncounterNumber: the string is cut at
                              // the first non-zero character.
                              for (int x = 0; x < chartNo.Length; x++)
                              {
                                  if (cCommonMethods.SubString(chartNo, x, 1) != "0")
                                  {
                                      if (x > 0)
                                      {
                                          chartNo = chartNo.Substring(x);
                                      }
                                      break;
                                  }
                              }

                              // A chart number made only of zeros collapses to "0".
                              if (chartNo.Substring(0, 1) == "0")
                              {
                                  chartNo = "0";
                              }
                          }                          
                      }

                      // Returns the lookup result when it has one. Otherwise it returns the
                      // derived number, which can be empty if the derivation leaves nothing.
                      return chartNo;
                  });
        }

        #endregion

        #region --== Mitator ==--

        public static partial class Mitator
        {
            /// <summary>
            /// Return "EM" if the value is not blank, otherwise return ""
            /// </summary>
            public static IHL7Recode RecodeContactTypeEM() => DelegatedHL7Recode.Create(string.Empty,
                (parameters, message, setID, value) =>
                {
                    // Whitespace-only text counts as blank. A null value throws at Trim.
                    return value.Trim().Length > 0 ? "EM" : "";
                });

            /// <summary>
            /// Marks a message as belonging to project 065. The entry read through GetValue_5_1
            /// must be exactly "065" or "65", and both forms come out as "065". Text such as " 065"
            /// or "0065" does not match.
            /// </summary>
            public static IHL7Recode RecodeProject065() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      // A null lookup result counts as no match and gives blank. The same guard
                      // opens every RecodeProject065 recode below.
                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          return "065";
                      }

                      return "";
                  });

            /// <summary>
            /// For project 065, returns the whole "BC:Discharge Plan Type" entry. Questions 02 to
            /// 06 each return one character of that same entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_01() => DelegatedHL7Recode.Create(string.Empty,
                (parameters, message, setID, value) =>
                {
                    string value0 = GetValue_5_1(message, "BC:Project Number");

                    if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                    {
                        // Is the patient able to go home or do they need Inpatient Rehabilitation?
                        return GetValue_5_1(message, "BC:Discharge Plan Type");
                    }

                    return "";
                });

            /// <summary>
            /// Returns the character at offset 1 of the discharge plan type. Questions 03 to 06 use
            /// offsets 2 to 5, so none of them reads offset 0.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_02() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Inpatient Rehabilitation?
                          return cCommonMethods.SubString(GetValue_5_1(message, "BC:Discharge Plan Type"), 1, 1);
                      }

                      return "";
                  });

            /// <summary>
            /// Offset 2 of the discharge plan type.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_03() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Inpatient Rehabilitation?
                          return cCommonMethods.SubString(GetValue_5_1(message, "BC:Discharge Plan Type"), 2, 1);
                      }

                      return "";
                  });

            /// <summary>
            /// Offset 3 of the discharge plan type.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_04() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Inpatient Rehabilitation?
                          return cCommonMethods.SubString(GetValue_5_1(message, "BC:Discharge Plan Type"), 3, 1);
                      }

                      return "";
                  });

            /// <summary>
            /// Offset 4 of the discharge plan type.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_05() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Inpatient Rehabilitation?
                          return cCommonMethods.SubString(GetValue_5_1(message, "BC:Discharge Plan Type"), 4, 1);
                      }

                      return "";
                  });

            /// <summary>
            /// Offset 5 of the discharge plan type.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_06() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Inpatient Rehabilitation?
                          return cCommonMethods.SubString(GetValue_5_1(message, "BC:Discharge Plan Type"), 5, 1);
                      }

                      return "";
                  });

            /// <summary>
            /// For project 065, returns the whole "BC:Inpatient Rehabilitation Plan" entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_07() => DelegatedHL7Recode.Create(string.Empty,
                (parameters, message, setID, value) =>
                {
                    string value0 = GetValue_5_1(message, "BC:Project Number");

                    if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                    {
                        return GetValue_5_1(message, "BC:Inpatient Rehabilitation Plan");
                    }

                    return "";
                });

            /// <summary>
            /// Questions 08 to 11 each return one character of the "BC:Inpatient Rehabilitation
            /// Facility" entry, at offsets 0 to 3 respectively. A null entry throws at the Length
            /// check.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_08() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Inpatient Rehabilitation Facility");

                          // An entry longer than 4 characters is first replaced by the 4
                          // characters starting at offset 1. For example, "X1234Y" becomes "1234",
                          // so questions 08 to 11 give "1", "2", "3" and "4". Entries of 4
                          // characters or fewer are used as they are.
                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 0, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 1 of the possibly shortened facility entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_09() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Inpatient Rehabilitation Facility");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 1, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 2 of the possibly shortened facility entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_10() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Inpatient Rehabilitation Facility");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 2, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 3 of the possibly shortened facility entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_11() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Inpatient Rehabilitation Facility");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 3, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// For project 065, returns the whole "BC:Home Care plan" entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_12() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          // Is the patient able to go home or do they need Home Care?
                          return GetValue_5_1(message, "BC:Home Care plan");
                      }
                      return "";
                  });

            /// <summary>
            /// Questions 13 to 16 use the same shorten-then-pick pattern as 08 to 11, on the
            /// "BC:Home Care" entry, at offsets 0 to 3. An entry longer than 4 characters is first
            /// cut to the 4 characters starting at offset 1.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_13() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Home Care");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 0, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 1 of the possibly shortened home care entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_14() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Home Care");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 1, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 2 of the possibly shortened home care entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_15() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Home Care");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 2, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// Offset 3 of the possibly shortened home care entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_16() => DelegatedHL7Recode.Create(string.Empty,
                  (parameters, message, setID, value) =>
                  {
                      string value0 = GetValue_5_1(message, "BC:Project Number");

                      if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                      {
                          string facility = GetValue_5_1(message, "BC:Home Care");

                          if (facility.Length > 4)
                          {
                              facility = cCommonMethods.SubString(facility, 1, 4);
                          }
                          return cCommonMethods.SubString(facility, 3, 1);
                      }
                      return "";
                  });

            /// <summary>
            /// For project 065, returns the whole "BC:Outpatient Rehabilitation Plan With Referral"
            /// entry.
            /// </summary>
            public static IHL7Recode RecodeProject065_Question_17() => DelegatedHL7Recode.Create(string.Empty,
                (parameters, message, setID, value) =>
                {
                    string value0 = GetValue_5_1(message, "BC:Project Number");

                    if ((value0 != null) && ((value0 == "065") || (value0 == "65")))
                    {
                        return GetValue_5_1(message, "BC:Outpatient Rehabilitation Plan With Referral");
                    }

                    return "";
                });
        }

        #endregion
    }
}
