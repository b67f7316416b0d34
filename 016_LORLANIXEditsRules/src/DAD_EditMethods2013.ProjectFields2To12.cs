/*
 * Checks the repeating project fields of a record. Most rules test the characters of one field;
 * the cross-field rules apply only when the project number is exactly "150". Each public override
 * picks occurrences: a positive occurrenceNumber checks that one 1-based occurrence, zero walks
 * every occurrence in list order and stops at the first error, and a negative value does nothing.
 * Each private Check method either calls messages.Create with its rule key and the fields involved
 * and returns true, or records the key through AddNotApplicableMessageKey and returns false.
 * Related fields arrive as parallel lists that are all indexed by occurrence number minus one, so
 * the lists must line up entry for entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Flags project field 2 when it is non-empty and accepted by neither IsAlphaUpper nor
        /// IsNumber, or when it equals "Z" after ToUpper. Because &amp;&amp; binds tighter than ||,
        /// the "Z" test stands on its own, so a lowercase "z" is flagged as well. An empty value
        /// always passes. The bool result lets a looping caller stop at the first failing
        /// occurrence.
        /// </summary>
        private bool CheckProjectField2_16_02_05(IMessages messages, IFieldEdit projectField2)
        {
            // error if not alpha upper,
            if (projectField2.ValidateValue.Length > 0 && !projectField2.ValidateValue.IsAlphaUpper() && !projectField2.ValidateValue.IsNumber()
                || projectField2.ValidateValue.ToUpper() == "Z")
            {
                // The message carries the rule key and the failing field, and returning true ends
                // the caller's loop.
                messages.Create("16 02 05", projectField2);
                return true;
            }
            else
            {
                // On the passing path the key is recorded as not applicable. In a loop this
                // happens once for every occurrence that passes before the first failure.
                messages.AddNotApplicableMessageKey("16 02 05");
                return false;
            }
        }

        /// <summary>
        /// With a positive occurrenceNumber, entry occurrenceNumber - 1 is read, so 3 reads
        /// projectField3s[2]. The number must not exceed the list count, or the indexer throws
        /// ArgumentOutOfRangeException. Zero checks the whole list, and a negative number produces
        /// no message at all.
        /// </summary>
        public override void ProjectField3_16_03_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s)
        {
            if (occurrenceNumber > 0)
            {
                // The result is ignored here because only one occurrence is checked.
                CheckProjectField3_16_03_05(messages, projectField3s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField3s)
                {
                    // The first failing item ends the loop, so this rule yields at most one error
                    // message per call. Later items are not examined.
                    if (CheckProjectField3_16_03_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as project field 2, applied to field 3: non-empty and neither upper alpha nor
        /// numeric, or "Z" in any case.
        /// </summary>
        private bool CheckProjectField3_16_03_05(IMessages messages, IFieldEdit projectField3)
        {
            // error if not alpha upper,
            if (projectField3.ValidateValue.Length > 0 && !projectField3.ValidateValue.IsAlphaUpper() && !projectField3.ValidateValue.IsNumber()
                || projectField3.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 03 05", projectField3);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 03 05");
                return false;
            }
        }

        /// <summary>
        /// All nine lists are read at the same index. Each partner list must therefore hold at
        /// least as many entries as the occurrence number being checked.
        /// </summary>
        public override void ProjectField3_16_03_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_16_03_70(messages, projectField3s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField4s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectField6s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectField8s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectField10s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField3s)
                {
                    // Partners are chosen by the item's own OccurrenceNumber, not by its position
                    // in projectField3s. An item with OccurrenceNumber 2 pairs with
                    // projectNumbers[1] and projectField4s[1], and so on.
                    if (CheckProjectField3_16_03_70(messages, item, projectNumbers[item.OccurrenceNumber - 1], projectField4s[item.OccurrenceNumber - 1], projectField5s[item.OccurrenceNumber - 1], projectField6s[item.OccurrenceNumber - 1], projectField7s[item.OccurrenceNumber - 1], projectField8s[item.OccurrenceNumber - 1], projectField9s[item.OccurrenceNumber - 1], projectField10s[item.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fields 3 through 10 together hold the project start date. The rule fires only when the
        /// project number is exactly "150" and the joined string of all eight fields has length
        /// zero, which happens only when every one of them is empty. Any other project number,
        /// including "0150" or " 150", never triggers it.
        /// </summary>
        private bool CheckProjectField3_16_03_70(IMessages messages, IFieldEdit projectField3, IFieldEdit projectNumber, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10)
        {
            // error if project number = 150 and project start date is null,
            if (projectNumber.ValidateValue == "150" && (string.Concat(projectField3.ValidateValue + projectField4.ValidateValue + projectField5.ValidateValue + projectField6.ValidateValue + projectField7.ValidateValue + projectField8.ValidateValue + projectField9.ValidateValue + projectField10.ValidateValue).Length == 0))
            {
                // All nine fields go into the message so that each date part is linked to the
                // error.
                messages.Create("16 03 70", projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 03 70");
                return false;
            }
        }

        public override void ProjectField3_16_03_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField3_16_03_71(messages, projectField3s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField4s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectField6s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectField8s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectField10s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField3s)
                {
                    if (CheckProjectField3_16_03_71(messages, item, projectNumbers[item.OccurrenceNumber - 1], projectField4s[item.OccurrenceNumber - 1], projectField5s[item.OccurrenceNumber - 1], projectField6s[item.OccurrenceNumber - 1], projectField7s[item.OccurrenceNumber - 1], projectField8s[item.OccurrenceNumber - 1], projectField9s[item.OccurrenceNumber - 1], projectField10s[item.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the date text as fields 3–6, "/", fields 7–8, "/", fields 9–10. Eight single
        /// digits "2","0","1","2","0","3","1","5" give "2012/03/15", which is then passed to
        /// IsDate. With every field empty the text is "//". The empty case is reported separately
        /// by 16 03 70, so the two rules can both fire for the same occurrence.
        /// </summary>
        private bool CheckProjectField3_16_03_71(IMessages messages, IFieldEdit projectField3, IFieldEdit projectNumber, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10)
        {
            // if project number = 150 and project start date is not a proper date
            if (projectNumber.ValidateValue == "150" && !(projectField3.ValidateValue + projectField4.ValidateValue + projectField5.ValidateValue + projectField6.ValidateValue + "/" + projectField7.ValidateValue + projectField8.ValidateValue + "/" + projectField9.ValidateValue + projectField10.ValidateValue).IsDate())
            {
                // The message lists the project number first, then the eight date parts in order.
                messages.Create("16 03 71", projectNumber, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 03 71");
                return false;
            }
        }

        /// <summary>
        /// Besides the date fields, this rule needs fields 1 and 2, which together form the
        /// intervention number. It also needs interventionDates, which is passed whole because it
        /// is indexed by that number and not by occurrence.
        /// </summary>
        public override void ProjectField3_16_03_72(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> interventionDates)
        {
            if (occurrenceNumber > 0)
            {
                // interventionDates is passed whole, unlike the other lists, which are narrowed to
                // the current occurrence.
                CheckProjectField3_16_03_72(messages, projectField3s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], projectField4s[occurrenceNumber - 1], projectField5s[occurrenceNumber - 1], projectField6s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectField8s[occurrenceNumber - 1], projectField9s[occurrenceNumber - 1], projectField10s[occurrenceNumber - 1], interventionDates);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField3s)
                {
                    if (CheckProjectField3_16_03_72(messages, item, projectNumbers[item.OccurrenceNumber - 1], projectField1s[item.OccurrenceNumber - 1], projectField2s[item.OccurrenceNumber - 1], projectField4s[item.OccurrenceNumber - 1], projectField5s[item.OccurrenceNumber - 1], projectField6s[item.OccurrenceNumber - 1], projectField7s[item.OccurrenceNumber - 1], projectField8s[item.OccurrenceNumber - 1], projectField9s[item.OccurrenceNumber - 1], projectField10s[item.OccurrenceNumber - 1], interventionDates))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The nested tests must all hold for an error: project number "150", a start date that
        /// IsDate accepts, a numeric intervention number within range, and a valid intervention
        /// date earlier than the project date. A failure at any step falls through to the single
        /// not-applicable exit at the end.
        /// </summary>
        private bool CheckProjectField3_16_03_72(IMessages messages, IFieldEdit projectField3, IFieldEdit projectNumber, IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6, IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9, IFieldEdit projectField10, List<IFieldEdit> interventionDates)
        {
            // error if project number = 150 and:
            //	 - project start date is a proper date
            //   and intervention number is numeric
            //   and intervention number refers to an existing intervention
            //   and intervention number refers to an intervention that has an intervention start date and
            //   project start date is after intervention start date

            if (projectNumber.ValidateValue == "150")
            {
                // Uses the same layout as 16 03 71: four characters, slash, two, slash, two.
                string s1 = projectField3.ValidateValue + projectField4.ValidateValue + projectField5.ValidateValue + projectField6.ValidateValue + "/" + projectField7.ValidateValue + projectField8.ValidateValue + "/" + projectField9.ValidateValue + projectField10.ValidateValue;
                if (s1.IsDate())
                {
                    // look up intervention via ordinal
                    if ((projectField1.ValidateValue + projectField2.ValidateValue).IsNumber())
                    {
                        // Fields 1 and 2 are joined before parsing, so "0" and "3" give "03". The
                        // IsNumber test just above keeps non-numeric text out of ParseInteger.
                        int ordinal = (projectField1.ValidateValue + projectField2.ValidateValue).ParseInteger();
                        // An ordinal of zero, or one beyond the number of interventions, is
                        // skipped quietly instead of indexing out of range. That case counts as
                        // not applicable, not as an error.
                        if (ordinal > 0 && ordinal <= interventionDates.Count)
                        {
                            // The ordinal is 1-based, so ordinal 3 reads interventionDates[2].
                            string s2 = interventionDates[ordinal - 1].ValidateValue;
                            // DateTime.Compare returns a positive value only when the project date
                            // is strictly later. A project starting on the same day as the
                            // intervention passes. An intervention date that IsDate rejects also
                            // passes, because the && short-circuits before ParseDateTime is called
                            // on it.
                            if (s2.IsDate() && DateTime.Compare(s1.ParseDateTime(), s2.ParseDateTime()) > 0)
                            {
                                // Besides the project fields, the message includes the specific
                                // intervention date that was compared.
                                messages.Create("16 03 72", projectNumber, projectField1, projectField2, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8, projectField9, projectField10, interventionDates[ordinal - 1]);
                                return true;
                            }
                        }
                    }
                }
            }

            // Every route that did not return true above ends here, including any project number
            // other than "150".
            messages.AddNotApplicableMessageKey("16 03 72");
            return false;
        }

        /// <summary>
        /// Same occurrence dispatch as the other rules: a single 1-based occurrence, or all of them
        /// up to the first error.
        /// </summary>
        public override void ProjectField4_16_04_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField4s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField4_16_04_05(messages, projectField4s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField4s)
                {
                    if (CheckProjectField4_16_04_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The inner if has no braces and belongs to the Length &gt; 0 test. An empty value
        /// therefore skips straight to the not-applicable path, which gives the same result as the
        /// single combined condition used for the other fields.
        /// </summary>
        private bool CheckProjectField4_16_04_05(IMessages messages, IFieldEdit projectField4)
        {
            // error if not alpha upper and
            //   not numeric
            if (projectField4.ValidateValue.Length > 0)
                if (!projectField4.ValidateValue.IsAlphaUpper() && !projectField4.ValidateValue.IsNumber() || projectField4.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 04 05", projectField4);
                    return true;
                }
            messages.AddNotApplicableMessageKey("16 04 05");
            return false;
        }

        /// <summary>
        /// Dispatches rule 16 05 05 over project field 5. A positive number selects one occurrence,
        /// and zero loops until the first failure.
        /// </summary>
        public override void ProjectField5_16_05_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField5s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField5_16_05_05(messages, projectField5s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField5s)
                {
                    if (CheckProjectField5_16_05_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Flags field 5 when it is non-empty and accepted by neither IsAlphaUpper nor IsNumber, or
        /// when it is "Z"/"z".
        /// </summary>
        private bool CheckProjectField5_16_05_05(IMessages messages, IFieldEdit projectField5)
        {
            // error if not alpha upper,
            if (projectField5.ValidateValue.Length > 0 && !projectField5.ValidateValue.IsAlphaUpper() && !projectField5.ValidateValue.IsNumber()
                || projectField5.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 05 05", projectField5);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 05 05");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 06 05 over project field 6 in the same way.
        /// </summary>
        public override void ProjectField6_16_06_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField6s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField6_16_06_05(messages, projectField6s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField6s)
                {
                    if (CheckProjectField6_16_06_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same character rule applied to field 6. An empty value passes.
        /// </summary>
        private bool CheckProjectField6_16_06_05(IMessages messages, IFieldEdit projectField6)
        {
            // error if not alpha upper,
            if (projectField6.ValidateValue.Length > 0 && !projectField6.ValidateValue.IsAlphaUpper() && !projectField6.ValidateValue.IsNumber()
                || projectField6.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 06 05", projectField6);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 06 05");
                return false;
            }
        }
        /// <summary>
        /// Dispatches rule 16 07 05 over project field 7.
        /// </summary>
        public override void ProjectField7_16_07_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField7s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField7_16_07_05(messages, projectField7s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField7s)
                {
                    if (CheckProjectField7_16_07_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same character rule applied to field 7, one of the two characters that follow the first
        /// slash in the date text built by rules 16 03 71 and 16 03 72.
        /// </summary>
        private bool CheckProjectField7_16_07_05(IMessages messages, IFieldEdit projectField7)
        {
            // error if not alpha upper,
            if (projectField7.ValidateValue.Length > 0 && !projectField7.ValidateValue.IsAlphaUpper() && !projectField7.ValidateValue.IsNumber()
                || projectField7.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 07 05", projectField7);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 07 05");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 08 05 over project field 8.
        /// </summary>
        public override void ProjectField8_16_08_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField8s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField8_16_08_05(messages, projectField8s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField8s)
                {
                    if (CheckProjectField8_16_08_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same character rule applied to field 8. The "Z" test uses ToUpper, so case does not
        /// matter.
        /// </summary>
        private bool CheckProjectField8_16_08_05(IMessages messages, IFieldEdit projectField8)
        {
            // error if not alpha upper,
            if (projectField8.ValidateValue.Length > 0 && !projectField8.ValidateValue.IsAlphaUpper() && !projectField8.ValidateValue.IsNumber()
                || projectField8.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 08 05", projectField8);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 08 05");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 09 05 over project field 9.
        /// </summary>
        public override void ProjectField9_16_09_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField9s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField9_16_09_05(messages, projectField9s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField9s)
                {
                    if (CheckProjectField9_16_09_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Field 9 is tested with cCommonMethods.IsAlpha instead of the IsAlphaUpper extension used
        /// for the other fields. The remaining structure is the same: non-empty, neither accepted
        /// form, or "Z" in any case.
        /// </summary>
        private bool CheckProjectField9_16_09_05(IMessages messages, IFieldEdit projectField9)
        {
            // error if not alpha,
            if (projectField9.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(projectField9.ValidateValue) && !projectField9.ValidateValue.IsNumber()
                || projectField9.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 09 05", projectField9);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 09 05");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 10 05 over project field 10.
        /// </summary>
        public override void ProjectField10_16_10_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField10s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField10_16_10_05(messages, projectField10s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField10s)
                {
                    if (CheckProjectField10_16_10_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same upper-alpha-or-numeric rule applied to field 10, the last character of the date
        /// text.
        /// </summary>
        private bool CheckProjectField10_16_10_05(IMessages messages, IFieldEdit projectField10)
        {
            // error if not alpha upper,
            if (projectField10.ValidateValue.Length > 0 && !projectField10.ValidateValue.IsAlphaUpper() && !projectField10.ValidateValue.IsNumber()
                || projectField10.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 10 05", projectField10);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 10 05");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 11 05 over project field 11.
        /// </summary>
        public override void ProjectField11_16_11_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_16_11_05(messages, projectField11s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField11s)
                {
                    if (CheckProjectField11_16_11_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same character rule applied to field 11. Rule 16 11 71 adds a stricter digit check on
        /// this field, but only for project number "150".
        /// </summary>
        private bool CheckProjectField11_16_11_05(IMessages messages, IFieldEdit projectField11)
        {
            // error if not alpha upper,
            if (projectField11.ValidateValue.Length > 0 && !projectField11.ValidateValue.IsAlphaUpper() && !projectField11.ValidateValue.IsNumber()
                || projectField11.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("16 11 05", projectField11);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 11 05");
                return false;
            }
        }

        /// <summary>
        /// Field 11 is paired with the project number at the same occurrence index. Both lists must
        /// be at least that long.
        /// </summary>
        public override void ProjectField11_16_11_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_16_11_70(messages, projectField11s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField11s)
                {
                    if (CheckProjectField11_16_11_70(messages, item, projectNumbers[item.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fires only when the project number is exactly "150" and field 11 is empty. A value made
        /// of spaces has a non-zero length and passes this rule.
        /// </summary>
        private bool CheckProjectField11_16_11_70(IMessages messages, IFieldEdit projectField11, IFieldEdit projectNumber)
        {
            // 150 occurrence and does not have value.
            if (projectNumber.ValidateValue == "150" && projectField11.ValidateValue.Length == 0)
            {
                // The project number goes first in the message, followed by the empty field.
                messages.Create("16 11 70", projectNumber, projectField11);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 11 70");
                return false;
            }
        }

        /// <summary>
        /// Same pairing of field 11 with the project number, this time for rule 16 11 71.
        /// </summary>
        public override void ProjectField11_16_11_71(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField11_16_11_71(messages, projectField11s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField11s)
                {
                    if (CheckProjectField11_16_11_71(messages, item, projectNumbers[item.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Accepted codes are the ten single-digit strings "0" to "9", matched exactly. "10", "05"
        /// and " 5" are all rejected. An empty value is skipped here, leaving it to 16 11 70, and
        /// the rule is only applied when the project number is "150".
        /// </summary>
        private bool CheckProjectField11_16_11_71(IMessages messages, IFieldEdit projectField11, IFieldEdit projectNumber)
        {
            // 150 occurrence and value is not a valid code.
            HashSet<string> diametersOfTreatedPile = new HashSet<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            if (projectField11.ValidateValue.Length > 0 && projectNumber.ValidateValue == "150" && !diametersOfTreatedPile.Contains(projectField11.ValidateValue))
            {
                messages.Create("16 11 71", projectNumber, projectField11);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 11 71");
                return false;
            }
        }

        /// <summary>
        /// Dispatches rule 16 12 05 over project field 12.
        /// </summary>
        public override void ProjectField12_16_12_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_16_12_05(messages, projectField12s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField12s)
                {
                    if (CheckProjectField12_16_12_05(messages, item))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same braceless nesting as field 4. An empty value falls through to the not-applicable
        /// path.
        /// </summary>
        private bool CheckProjectField12_16_12_05(IMessages messages, IFieldEdit projectField12)
        {
            // error if not alpha upper and
            //   not numeric
            if (projectField12.ValidateValue.Length > 0)
                if (!projectField12.ValidateValue.IsAlphaUpper() && !projectField12.ValidateValue.IsNumber()
                    || projectField12.ValidateValue.ToUpper() == "Z")
                {
                    messages.Create("16 12 05", projectField12);
                    return true;
                }
            messages.AddNotApplicableMessageKey("16 12 05");
            return false;
        }

        /// <summary>
        /// Five partner lists are read at the same index as field 12, so every one of them must
        /// cover the occurrence being checked.
        /// </summary>
        public override void ProjectField12_16_12_70(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_16_12_70(messages, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var item in projectField12s)
                {
                    // Partners are again chosen by the item's OccurrenceNumber, not by its
                    // position in the loop.
                    if (CheckProjectField12_16_12_70(messages, item, projectNumbers[item.OccurrenceNumber - 1], projectField11s[item.OccurrenceNumber - 1], projectField13s[item.OccurrenceNumber - 1], projectField14s[item.OccurrenceNumber - 1], projectField15s[item.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// When the project number is "150", a field 11 value other than exactly "0" requires
        /// fields 12 to 15 to be filled in. For example, field 11 "2" with field 13 empty is an
        /// error, while field 11 "0" is never an error whatever the others hold. An empty field 11
        /// is also not "0", so it triggers the requirement too.
        /// </summary>
        private bool CheckProjectField12_16_12_70(IMessages messages, IFieldEdit projectField12, IFieldEdit projectNumber, IFieldEdit projectField11, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15)
        {
            // error if project number = 150 and
            //   treatment type code is not "0" and
            //   (diameter of driven treated pile 
            //    or any spacing field)is null 

            if (projectNumber.ValidateValue == "150" && projectField11.ValidateValue != "0"
                && (projectField12.ValidateValue.Length == 0 || projectField13.ValidateValue.Length == 0 || projectField14.ValidateValue.Length == 0 || projectField15.ValidateValue.Length == 0))
            {
                // All five related fields are attached, so the message points at whichever of
                // fields 12 to 15 is empty.
                messages.Create("16 12 70", projectNumber, projectField11, projectField12, projectField13, projectField14, projectField15);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("16 12 70");
                return false;
            }
        }

    }
}
