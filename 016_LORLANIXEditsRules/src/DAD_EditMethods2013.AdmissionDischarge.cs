/*
 * Admission, emergency-department and discharge fields are checked here, one edit rule per
 * override of DAD_EditMethodsBase. Each method reads the ValidateValue strings of the IFieldEdit
 * arguments it receives, plus a plain type string or an age in days where the rule needs one.
 * Every path ends in exactly one call on the shared IMessages. When the condition holds, that call
 * is Create with the rule's key and the fields involved; otherwise it is
 * AddNotApplicableMessageKey with the same key. The methods keep no state and none calls another,
 * so nothing here requires an order among them. Date and time rules rely on cCommonMethods to test
 * and parse values.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Fires only on an empty value. Any non-empty text, well formed or not, is left to 04 02
        /// 05, which excludes empty input, so at most one of the two keys is raised for an
        /// admission time.
        /// </summary>
        public override void AdmissionTime_04_02_16(IMessages messages, IFieldEdit admissionTime)
        {
            if (admissionTime.ValidateValue.Length == 0)
            {
                messages.Create("04 02 16", new[] { admissionTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 02 16");
            }
        }

        /// <summary>
        /// For a non-empty value the outcome depends solely on cCommonMethods.IsTimeUnknown. The
        /// message is created whenever that helper returns false.
        /// </summary>
        public override void AdmissionTime_04_02_05(IMessages messages, IFieldEdit admissionTime)
        {
            if (admissionTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(admissionTime.ValidateValue))
            {
                messages.Create("04 02 05", new[] { admissionTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 02 05");
            }
        }

        /// <summary>
        /// Upper-casing the entry code makes "n" and "N" equivalent. The message fires when that
        /// code is N and an institution-from value is present. An empty institution-from is not
        /// applicable whatever the entry code.
        /// </summary>
        public override void InstitutionFrom_04_04_51(IMessages messages, IFieldEdit institutionFrom, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "N" && institutionFrom.ValidateValue.Length != 0)
            {
                messages.Create("04 04 51", new[] { institutionFrom, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 04 51");
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive string equality with the reporting institution number.
        /// The length guard stops two empty values from counting as a match.
        /// </summary>
        public override void InstitutionFrom_04_04_52(IMessages messages, IFieldEdit institutionFrom, IFieldEdit institutionNumber)
        {
            if (institutionFrom.ValidateValue.Length > 0 && institutionFrom.ValidateValue == institutionNumber.ValidateValue)
            {
                messages.Create("04 04 52", new[] { institutionFrom, institutionNumber });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 04 52");
            }
        }

        /// <summary>
        /// Only the first character of each number is compared, through the field's Left helper. So
        /// "3001" against "4102" fires, while "3001" against "3999" does not. An empty
        /// institution-from is not applicable.
        /// </summary>
        public override void InstitutionFrom_04_04_05(IMessages messages, IFieldEdit institutionFrom, IFieldEdit institutionNumber)
        {
            if (institutionFrom.ValidateValue.Length > 0 && institutionFrom.Left(1) != institutionNumber.Left(1))
            {
                messages.Create("04 04 05", new[] { institutionFrom, institutionNumber });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 04 05");
            }
        }

        /// <summary>
        /// The service test takes the first two characters, so a value such as "5401" matches "54".
        /// Either prefix together with a non-empty institution-from raises the message. Every other
        /// path, including a matching prefix with an empty institution-from, falls through to the
        /// not-applicable call at the end.
        /// </summary>
        public override void InstitutionFrom_04_04_53(IMessages messages, IFieldEdit institutionFrom, IFieldEdit mainPatientService)
        {
            if (cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "54" || cCommonMethods.Left(mainPatientService.ValidateValue, 2) == "89")
            {
                if (institutionFrom.ValidateValue.Length != 0)
                {
                    messages.Create("04 04 53", new[] { institutionFrom, mainPatientService });
                    // Returning here keeps the shared not-applicable call below from also running
                    // for the same key.
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("04 04 53");
        }

        /// <summary>
        /// There are two independent triggers. One is the last four characters, upper-cased,
        /// equalling "ZZZZ", so "1zzzz" fires. The other is the whole value being exactly "99999".
        /// An empty value never reaches either test.
        /// </summary>
        public override void InstitutionFrom_04_04_21(IMessages messages, IFieldEdit institutionFrom)
        {
            if (institutionFrom.ValidateValue.Length > 0)
            {
                if (institutionFrom.Right(4).ToUpper() == "ZZZZ" || institutionFrom.ValidateValue == "99999")
                {
                    messages.Create("04 04 21", new[] { institutionFrom });
                    // Without this return the key would be both raised and marked not applicable.
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("04 04 21");
        }

        /// <summary>
        /// The readmission code is tested case-sensitively against 2, 3 and 4. Combined with an
        /// upper-cased category of L, it raises the message naming both fields. A readmission code
        /// of "1", or an empty one, is not applicable.
        /// </summary>
        public override void AdmissionCategory_04_05_51(IMessages messages, IFieldEdit admissionCategory, IFieldEdit readmissionCode)
        {
            if (new HashSet<string> { "2", "3", "4" }.Contains(readmissionCode.ValidateValue) && admissionCategory.ValidateValue.ToUpper() == "L")
            {
                messages.Create("04 05 51", new[] { admissionCategory, readmissionCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 51");
            }
        }

        /// <summary>
        /// A blank category raises this key. The set check in 04 05 05B skips empty input, so a
        /// blank category yields only this message.
        /// </summary>
        public override void AdmissionCategory_04_05_16(IMessages messages, IFieldEdit admissionCategory)
        {
            if (admissionCategory.ValidateValue.Length == 0)
            {
                messages.Create("04 05 16", new[] { admissionCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 16");
            }
        }

        /// <summary>
        /// Raised when the institution type string is anything other than "1" and the category,
        /// upper-cased, is R, S or N. The type is compared as a plain string, so a null or empty
        /// type counts as not "1". The key string is "04 05 05A", without the underscore of the
        /// method name.
        /// </summary>
        public override void AdmissionCategory_04_05_05_A(IMessages messages, string institutionType, IFieldEdit admissionCategory)
        {
            if (institutionType != "1" & (admissionCategory.ValidateValue.ToUpper() == "R" || admissionCategory.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "N"))
            {
                messages.Create("04 05 05A", new[] { admissionCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 05A");
            }
        }

        /// <summary>
        /// The set lookup does not upper-case its input. So "l" is reported while "L" is not. Empty
        /// input is excluded here and handled by 04 05 16.
        /// </summary>
        public override void AdmissionCategory_04_05_05_B(IMessages messages, IFieldEdit admissionCategory)
        {
            HashSet<string> edits = new HashSet<string> { "L", "N", "R", "S", "U" };
            if (admissionCategory.ValidateValue.Length > 0 && !edits.Contains(admissionCategory.ValidateValue))
            {
                messages.Create("04 05 05B", new[] { admissionCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 05B");
            }
        }

        /// <summary>
        /// Pairs with 04 05 05C. This rule fires when the entry code is S but the category is not;
        /// 04 05 05C fires when the category is S but the entry code is not. A record can raise at
        /// most one of the two. The key uses a name instead of the numbered form of its neighbours.
        /// </summary>
        public override void AdmissionCategory_S(IMessages messages, IFieldEdit admissionCategory, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "S" && admissionCategory.ValidateValue.ToUpper() != "S")
            {
                messages.Create("AdmitCat_Entry_S", new[] { admissionCategory, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("AdmitCat_Entry_S");
            }
        }

        /// <summary>
        /// Same shape as AdmissionCategory_S, for the letter N. An entry code of N with any other
        /// category, including an empty one, raises the message.
        /// </summary>
        public override void AdmissionCategory_N(IMessages messages, IFieldEdit admissionCategory, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "N" && admissionCategory.ValidateValue.ToUpper() != "N")
            {
                messages.Create("AdmitCat_Entry_N", new[] { admissionCategory, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("AdmitCat_Entry_N");
            }
        }

        /// <summary>
        /// The age test is strict. With ageDays of 0 or 1 the rule is not applicable; with 2 or
        /// more and an upper-cased category of N it fires. Negative ages never fire.
        /// </summary>
        public override void AdmissionCategory_04_05_52(IMessages messages, int ageDays, IFieldEdit admissionCategory)
        {
            if ((ageDays > 1) && admissionCategory.ValidateValue.ToUpper() == "N")
            {
                messages.Create("04 05 52", new[] { admissionCategory });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 52");
            }
        }

        /// <summary>
        /// An empty entry code counts as not S, so a category of S with no entry code fires.
        /// </summary>
        public override void AdmissionCategory_04_05_05_C(IMessages messages, IFieldEdit admissionCategory, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "S" && admissionCategory.ValidateValue.ToUpper() == "S")
            {
                messages.Create("04 05 05C", new[] { admissionCategory, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 05 05C");
            }
        }

        /// <summary>
        /// A blank entry code raises this key. The allowed-value check in 04 06 05A skips empty
        /// input, so the two never fire together.
        /// </summary>
        public override void EntryCode_04_06_16(IMessages messages, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.Length == 0)
            {
                messages.Create("04 06 16", new[] { entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 06 16");
            }
        }

        /// <summary>
        /// Six codes are accepted, matched exactly without upper-casing. So "e" is reported while
        /// "E" passes.
        /// </summary>
        public override void EntryCode_04_06_05_A(IMessages messages, IFieldEdit entryCode)
        {
            HashSet<string> edits = new HashSet<string> { "D", "E", "N", "S", "P", "C" };
            if (entryCode.ValidateValue.Length > 0 && !edits.Contains(entryCode.ValidateValue))
            {
                messages.Create("04 06 05A", new[] { entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 06 05A");
            }
        }

        /// <summary>
        /// Raised for S or N entry codes, compared after upper-casing, whenever the institution
        /// type string differs from "1".
        /// </summary>
        public override void EntryCode_04_06_05_B(IMessages messages, string institutionType, IFieldEdit entryCode)
        {
            if (institutionType != "1" && (entryCode.ValidateValue.ToUpper() == "S" || entryCode.ValidateValue.ToUpper() == "N"))
            {
                messages.Create("04 06 05B", new[] { entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 06 05B");
            }
        }

        /// <summary>
        /// Only institution type "A" is checked. The type comparison is exact, while the entry code
        /// is upper-cased first, so "p" fires as well as "P".
        /// </summary>
        public override void EntryCode_04_06_05_C(IMessages messages, string institutionType, IFieldEdit entryCode)
        {
            if (institutionType == "A" && entryCode.ValidateValue.ToUpper() == "P")
            {
                messages.Create("04 06 05C", new[] { entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 06 05C");
            }
        }

        /// <summary>
        /// All three conditions are needed: institution type "1", a non-empty date-left-ED, and an
        /// entry code that is not E after upper-casing. An empty entry code with a date present
        /// therefore fires.
        /// </summary>
        public override void EntryCode_04_06_51(IMessages messages, string institutionType, IFieldEdit entryCode, IFieldEdit datePatientLeftED)
        {
            if (institutionType == "1" && datePatientLeftED.ValidateValue.Length > 0 && entryCode.ValidateValue.ToUpper() != "E")
            {
                messages.Create("04 06 51", new[] { entryCode, datePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 06 51");
            }
        }

        /// <summary>
        /// There is no length guard, so an empty value is absent from the set and raises the
        /// message. The lookup is case-sensitive, so "a" also fires.
        /// </summary>
        public override void AdmitByAmbulance_04_07_05(IMessages messages, IFieldEdit admitByAmbulance)
        {
            HashSet<string> edits = new HashSet<string> { "A", "C", "G", "N" };
            if (!edits.Contains(admitByAmbulance.ValidateValue))
            {
                messages.Create("04 07 05", new[] { admitByAmbulance });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 07 05");
            }
        }

        /// <summary>
        /// An entry code of N or S, in either case, requires the ambulance value to be N after
        /// upper-casing. An empty ambulance value does not equal N and so fires.
        /// </summary>
        public override void AdmitByAmbulance_04_07_51(IMessages messages, IFieldEdit admitByAmbulance, IFieldEdit entryCode)
        {
            if ((entryCode.ValidateValue.ToUpper() == "N" || entryCode.ValidateValue.ToUpper() == "S") && admitByAmbulance.ValidateValue.ToUpper() != "N")
            {
                messages.Create("04 07 51", new[] { admitByAmbulance, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 07 51");
            }
        }

        /// <summary>
        /// Any non-empty readmission code, whatever its content, is reported when the institution
        /// type string is not "1".
        /// </summary>
        public override void ReadmissionCode_04_08_08(IMessages messages, string institutionType, IFieldEdit readmissionCode)
        {
            if (institutionType != "1" && readmissionCode.ValidateValue.Length != 0)
            {
                messages.Create("04 08 08", new[] { readmissionCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 08 08");
            }
        }

        /// <summary>
        /// The accepted codes are the single characters listed. "6" or "10" fires, and empty input
        /// is not applicable.
        /// </summary>
        public override void ReadmissionCode_04_08_05_A(IMessages messages, IFieldEdit readmissionCode)
        {
            HashSet<string> edits = new HashSet<string> { "1", "2", "3", "4", "5", "9" };
            if (readmissionCode.ValidateValue.Length > 0 && !edits.Contains(readmissionCode.ValidateValue))
            {
                messages.Create("04 08 05A", new[] { readmissionCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 08 05A");
            }
        }

        /// <summary>
        /// For entry code N, only "5" or an empty readmission code passes; "1" fires.
        /// </summary>
        public override void ReadmissionCode_04_08_05_B(IMessages messages, IFieldEdit readmissionCode, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "N" && readmissionCode.ValidateValue.Length > 0 && readmissionCode.ValidateValue != "5")
            {
                messages.Create("04 08 05B", new[] { readmissionCode, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 08 05B");
            }
        }

        /// <summary>
        /// With entry code S, any non-empty readmission code fires. That includes "5", which 04 08
        /// 05B accepts for entry code N.
        /// </summary>
        public override void ReadmissionCode_04_08_05_C(IMessages messages, IFieldEdit readmissionCode, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "S" && readmissionCode.ValidateValue.Length != 0)
            {
                messages.Create("04 08 05C", new[] { readmissionCode, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 08 05C");
            }
        }

        /// <summary>
        /// Either field being present is enough. Both are passed to the message even when only one
        /// is filled.
        /// </summary>
        public override void DatePatientLeftED_04_13_08(IMessages messages, string institutionType, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
        {
            if (institutionType != "1" && (datePatientLeftED.ValidateValue.Length != 0 || timePatientLeftED.ValidateValue.Length != 0))
            {
                messages.Create("04 13 08", new[] { datePatientLeftED, timePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 08");
            }
        }

        /// <summary>
        /// Empty input is excluded, so only a non-empty value failing cCommonMethods.IsDate fires.
        /// A missing date with a time present is reported by 04 13 16 instead.
        /// </summary>
        public override void DatePatientLeftED_04_13_01(IMessages messages, IFieldEdit datePatientLeftED)
        {
            if (datePatientLeftED.ValidateValue.Length > 0 && (!cCommonMethods.IsDate(datePatientLeftED.ValidateValue)))
            {
                messages.Create("04 13 01", new[] { datePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 01");
            }
        }

        /// <summary>
        /// Both values must pass IsDate before ParseDateTime is reached. The &amp;&amp;
        /// short-circuits, so an empty or malformed date makes the rule not applicable instead of
        /// being parsed. Only calendar dates are compared, and the rule fires when leaving the ED
        /// is strictly before admission.
        /// </summary>
        public override void DatePatientLeftED_04_13_19_A(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit admitDate)
        {
            if ((cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue)) && DateTime.Compare(cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue), cCommonMethods.ParseDateTime(admitDate.ValidateValue)) < 0)
            {
                messages.Create("04 13 19A", new[] { datePatientLeftED, admitDate });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 19A");
            }
        }

        /// <summary>
        /// Each date is joined to its time with a single space before parsing, giving full moments
        /// to compare. The message fires when leaving the ED is strictly earlier than admission. If
        /// any of the four values fails IsDate or IsTime, the rule is not applicable, whatever 04
        /// 13 19A decides from the dates alone.
        /// </summary>
        public override void DatePatientLeftED_04_13_17_A(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit admitDate, IFieldEdit admitTime)
        {
            if ((cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsTime(timePatientLeftED.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsTime(admitTime.ValidateValue)) && DateTime.Compare(cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue), cCommonMethods.ParseDateTime(admitDate.ValidateValue + " " + admitTime.ValidateValue)) < 0)
            {
                messages.Create("04 13 17A", new[] { datePatientLeftED, timePatientLeftED, admitDate, admitTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 17A");
            }
        }

        /// <summary>
        /// Mirrors 04 13 19A against the discharge date. It fires when the date-left-ED is strictly
        /// later, and equal dates pass.
        /// </summary>
        public override void DatePatientLeftED_04_13_19_B(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit dischargeDate)
        {
            if ((cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue)) && DateTime.Compare(cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue)) > 0)
            {
                messages.Create("04 13 19B", new[] { datePatientLeftED, dischargeDate });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 19B");
            }
        }

        /// <summary>
        /// Fires when the combined date-left-ED and time is strictly after the combined discharge
        /// date and time. For example, leaving the ED at 10:00 on the day of a 09:00 discharge is
        /// reported, while equal moments are not.
        /// </summary>
        public override void DatePatientLeftED_04_13_17_B(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            if ((cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsTime(timePatientLeftED.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsTime(dischargeTime.ValidateValue)) && DateTime.Compare(cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue)) > 0)
            {
                messages.Create("04 13 17B", new[] { datePatientLeftED, timePatientLeftED, dischargeDate, dischargeTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 17B");
            }
        }

        /// <summary>
        /// A time present without a date fires. The reverse case is 04 14 16, so between them the
        /// two rules report either half of the pair being blank.
        /// </summary>
        public override void DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
        {
            if (timePatientLeftED.ValidateValue.Length > 0 && datePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("04 13 16", new[] { datePatientLeftED, timePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 13 16");
            }
        }

        /// <summary>
        /// Same shape as 04 02 05, for the time the patient left the ED: the value is non-empty and
        /// IsTimeUnknown returns false.
        /// </summary>
        public override void TimePatientLeftED_04_14_05(IMessages messages, IFieldEdit timePatientLeftED)
        {
            if (timePatientLeftED.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(timePatientLeftED.ValidateValue))
            {
                messages.Create("04 14 05", new[] { timePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 14 05");
            }
        }

        public override void TimePatientLeftED_04_14_16(IMessages messages, IFieldEdit timePatientLeftED, IFieldEdit datePatientLeftED)
        {
            if (datePatientLeftED.ValidateValue.Length > 0 && timePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("04 14 16", new[] { timePatientLeftED, datePatientLeftED });
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 14 16");
            }
        }

        /// <summary>
        /// The span is the leaving-ED moment minus the admission moment. A departure before
        /// admission therefore gives a negative span that never exceeds the limit. 720 hours is
        /// thirty days: admission at 08:00 and leaving thirty days later at 09:00 gives 721 hours
        /// and fires, while exactly 720 does not.
        /// </summary>
        public override void WaitTimeInED_04_15_54(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit admitDate, IFieldEdit admitTime)
        {
            if (cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsTime(timePatientLeftED.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsTime(admitTime.ValidateValue))
            {
                var timeSpan = cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue).Subtract(cCommonMethods.ParseDateTime(admitDate.ValidateValue + " " + admitTime.ValidateValue));
                if (timeSpan.TotalHours > 720)
                {
                    messages.Create("04 15 54", new[] { datePatientLeftED, timePatientLeftED, admitDate, admitTime });
                }
                else
                {
                    messages.AddNotApplicableMessageKey("04 15 54");
                }
            }
            else
            {
                // Any value failing its IsDate or IsTime check lands here, so unparsable input is
                // never measured.
                messages.AddNotApplicableMessageKey("04 15 54");
            }
        }

        /// <summary>
        /// Same calculation as 04 15 54, with a 168-hour (seven-day) limit. A span over 720 hours
        /// therefore raises both keys. For example, 169 hours fires only this rule, and 168 fires
        /// neither.
        /// </summary>
        public override void WaitTimeInED_04_15_55(IMessages messages, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED, IFieldEdit admitDate, IFieldEdit admitTime)
        {
            if (cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && cCommonMethods.IsTime(timePatientLeftED.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsTime(admitTime.ValidateValue))
            {
                var timeSpan = cCommonMethods.ParseDateTime(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue).Subtract(cCommonMethods.ParseDateTime(admitDate.ValidateValue + " " + admitTime.ValidateValue));
                if (timeSpan.TotalHours > 168)
                {
                    messages.Create("04 15 55", new[] { datePatientLeftED, timePatientLeftED, admitDate, admitTime });
                }
                else
                {
                    messages.AddNotApplicableMessageKey("04 15 55");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("04 15 55");
            }
        }

        /// <summary>
        /// There is no length guard, so an empty discharge date fails IsDate and is reported here.
        /// By contrast, 04 13 01 skips empty input.
        /// </summary>
        public override void DischargeDate_05_01_01(IMessages messages, IFieldEdit dischargeDate)
        {
            if (!cCommonMethods.IsDate(dischargeDate.ValidateValue))
            {
                messages.Create("05 01 01", new[] { dischargeDate });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 01 01");
            }
        }

        /// <summary>
        /// Compares dates only and fires when discharge is strictly before admission. Ordering by
        /// time within the same day is handled in 05 02 51.
        /// </summary>
        public override void DischargeDate_05_01_52(IMessages messages, IFieldEdit dischargeDate, IFieldEdit admissionDate)
        {
            if ((cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(admissionDate.ValidateValue)) &&
                (DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue)) < 0))
            {
                messages.Create("05 01 52", new[] { dischargeDate, admissionDate });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 01 52");
            }
        }

        /// <summary>
        /// Applies only to entry code S. It fires when the combined discharge moment differs from
        /// the combined admission moment in either direction, and equal moments pass. All four
        /// guards must succeed before either combination is parsed.
        /// </summary>
        public override void DischargeDate_05_01_05(IMessages messages, IFieldEdit dischargeDate, IFieldEdit dischargeTime, IFieldEdit admissionDate, IFieldEdit admissionTime, IFieldEdit entryCode)
        {
            if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(dischargeTime.ValidateValue) &&
                cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(admissionTime.ValidateValue) &&
                entryCode.ValidateValue.ToUpper() == "S" &&
                DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue + " " + admissionTime.ValidateValue)) != 0)
            {
                messages.Create("05 01 05", new[] { dischargeDate, dischargeTime, admissionDate, admissionTime, entryCode });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 01 05");
            }
        }

        /// <summary>
        /// A blank discharge time raises this key. 05 02 05 requires a non-empty value, so the two
        /// never both fire.
        /// </summary>
        public override void DischargeTime_05_02_16(IMessages messages, IFieldEdit dischargeTime)
        {
            if (dischargeTime.ValidateValue.Length == 0)
            {
                messages.Create("05 02 16", new[] { dischargeTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 02 16");
            }
        }

        /// <summary>
        /// Reported when a non-empty time makes cCommonMethods.IsTimeUnknown return false.
        /// </summary>
        public override void DischargeTime_05_02_05(IMessages messages, IFieldEdit dischargeTime)
        {
            if (dischargeTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(dischargeTime.ValidateValue))
            {
                messages.Create("05 02 05", new[] { dischargeTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 02 05");
            }
        }

        /// <summary>
        /// The first comparison limits the rule to discharge and admission on the same calendar
        /// date. Only then is the combined discharge moment checked for being strictly earlier. A
        /// discharge on an earlier date is left to 05 01 52, so a date-level ordering error does
        /// not also raise this key.
        /// </summary>
        public override void DischargeTime_05_02_51(IMessages messages, IFieldEdit dischargeTime, IFieldEdit dischargeDate, IFieldEdit admissionDate, IFieldEdit admissionTime)
        {
            if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(dischargeTime.ValidateValue) &&
                cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(admissionTime.ValidateValue) &&
                DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue)) == 0 &&
                DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue), cCommonMethods.ParseDateTime(admissionDate.ValidateValue + " " + admissionTime.ValidateValue)) < 0)
            {
                messages.Create("05 02 51", new[] { dischargeDate, dischargeTime, admissionDate, admissionTime });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 02 51");
            }
        }

        /// <summary>
        /// Same equality test as 04 04 52, applied to the destination institution. The length guard
        /// again keeps two empty values from matching.
        /// </summary>
        public override void InstitutionTo_05_04_52(IMessages messages, IFieldEdit institutionTo, IFieldEdit institutionNumber)
        {
            if (institutionTo.ValidateValue.Length > 0 && institutionTo.ValidateValue == institutionNumber.ValidateValue)
            {
                messages.Create("05 04 52", new[] { institutionTo, institutionNumber });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 52");
            }
        }

        /// <summary>
        /// Dispositions are matched as exact two-character strings, so "5" without the leading zero
        /// is not in the set. Any listed disposition together with a non-empty institution-to
        /// fires.
        /// </summary>
        public override void InstitutionTo_05_04_51(IMessages messages, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            HashSet<string> edits = new HashSet<string> { "05", "06", "07", "08", "09", "12" };
            if (edits.Contains(dischargeDisposition.ValidateValue) && institutionTo.ValidateValue.Length > 0)
            {
                messages.Create("05 04 51", new[] { institutionTo, dischargeDisposition });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 51");
            }
        }

        /// <summary>
        /// The test reads the separate type string for the destination, not the institutionTo
        /// field's value, although both that field and the disposition are named in the message.
        /// Disposition "01" with any type other than "1", including null or empty, fires.
        /// </summary>
        public override void InstitutionTo_05_04_05_A(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            if (dischargeDisposition.ValidateValue == "01" && institutionToType != "1")
            {
                messages.Create("05 04 05A", new[] { institutionTo, dischargeDisposition });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 05A");
            }
        }

        /// <summary>
        /// Complement of 05 04 05A: it fires when the type is "1" but the disposition is anything
        /// other than "01", including empty. For a given record at most one of the two can fire.
        /// </summary>
        public override void InstitutionTo_05_04_50(IMessages messages, string institutionToType, IFieldEdit institutionTo, IFieldEdit dischargeDisposition)
        {
            if (dischargeDisposition.ValidateValue != "01" && institutionToType == "1")
            {
                messages.Create("05 04 50", new[] { institutionTo, dischargeDisposition });
            }
            else
            {
                messages.AddNotApplicableMessageKey("05 04 50");
            }
        }
    }
}
