/*
 * Implements record edit rules for a partial class that extends DAD_EditMethods2014, overriding
 * some inherited rules and adding private checks. Many public rules take a 1-based occurrence
 * number: a positive value checks only that occurrence, zero walks every occurrence of the driving
 * field and stops at the first one that fires, and other values do nothing. Each private Check
 * method either creates a message through IMessages and returns true, or records the rule's
 * not-applicable key and returns false, which lets the caller's loop stop early. Six project-field
 * checks apply only when the matching project number is "340", and parallel field lists are read
 * at the same index as the driving field. The remaining rules act on single fields and create the
 * message or record the not-applicable key themselves.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Summary description for DADEditRules.
    /// </summary>
    public partial class DAD_EditMethods2015 : DAD_EditMethods2014
    {
        /// <summary>
        /// Only a project number of "340" can fire this check. In that case a discharge disposition
        /// of "07" requires project field 12 to be "8", and any other value creates 16 12 05B
        /// naming all three fields. Every other path, including a different project number, records
        /// the not-applicable key instead.
        /// </summary>
        private bool CheckProjectField12_16_12_05_B(IMessages messages, IFieldEdit projectField12, IFieldEdit projectNumber, IFieldEdit dischargeDisposition)
        {
            //
            // Data item #16.08.05.B can only occur if LORLANIX data item #340 reported.
            //
            if (projectNumber.ValidateValue == "340")
            {
                if ((dischargeDisposition.ValidateValue == "07") && (projectField12.ValidateValue != "8"))
                {
                    messages.Create("16 12 05B", projectNumber, projectField12, dischargeDisposition);
                    return true;
                }
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 12 05B");
            return false;
        }
        /// <summary>
        /// Occurrence numbers are 1-based, so a positive value n reads index n - 1 of both lists.
        /// The lists must line up so that index OccurrenceNumber - 1 of projectNumbers belongs to
        /// the same occurrence as the project field 12. Otherwise the lookup reads the wrong
        /// project or throws ArgumentOutOfRangeException.
        /// </summary>
        public override void ProjectField12_16_12_05_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField12s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField12_16_12_05_C(messages, projectField12s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
                return;
            }

            // In the whole-list walk, each non-firing occurrence records the not-applicable key
            // before a later one may create the message, so a single call can leave both.
            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectField12 in projectField12s)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectField12_16_12_05_C(messages, projectField12, projectNumbers[(projectField12.OccurrenceNumber - 1)]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// For project "340", project field 12 must be exactly "Y", "N", "8" or "9". The comparison
        /// is case-sensitive and an empty value also fails, so "y" or "" creates 16 12 05C naming
        /// the project number and field 12.
        /// </summary>
        private bool CheckProjectField12_16_12_05_C(IMessages messages, IFieldEdit projectField12, IFieldEdit projectNumber)
        {
            //
            // Data item #16.08.05.C can only occur if LORLANIX data item #340 reported.
            //
            if (projectNumber.ValidateValue == "340")
            {
                if ((projectField12.ValidateValue != "Y") && (projectField12.ValidateValue != "N") && (projectField12.ValidateValue != "8") && (projectField12.ValidateValue != "9"))
                {
                    messages.Create("16 12 05C", projectNumber, projectField12);
                    return true;
                }
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 12 05C");
            return false;
        }

        /// <summary>
        /// Drives the 16 13 05B check across eight parallel fields, which the check reads as a
        /// four-part year, a two-part month and a two-part day. Every list is indexed by the
        /// project field 13 occurrence, so all nine lists must hold entries for the same
        /// occurrences.
        /// </summary>
        public override void ProjectField13_16_13_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_16_13_05_B(messages, projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
                return;
            }

            // Stops at the first firing occurrence; occurrences after it are neither checked nor
            // marked not applicable.
            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectField13 in projectField13s)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectField13_16_13_05_B(messages, projectField13, projectField14s[(projectField13.OccurrenceNumber - 1)], projectField15s[(projectField13.OccurrenceNumber - 1)], projectField16s[(projectField13.OccurrenceNumber - 1)], projectField17s[(projectField13.OccurrenceNumber - 1)], projectField18s[(projectField13.OccurrenceNumber - 1)], projectField19s[(projectField13.OccurrenceNumber - 1)], projectField20s[(projectField13.OccurrenceNumber - 1)], projectNumbers[(projectField13.OccurrenceNumber - 1)]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// For project "340", fires when any of the eight parts is empty, or when the joined parts
        /// form a string that is neither the all-nines value nor accepted by cCommonMethods.IsDate.
        /// Any other project number never fires.
        /// </summary>
        private bool CheckProjectField13_16_13_05_B(IMessages messages, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectNumber)
        {
            bool fired = false;

            if (projectNumber.ValidateValue == "340")
            {
                string year1 = projectField13.ValidateValue;
                string year2 = projectField14.ValidateValue;
                string year3 = projectField15.ValidateValue;
                string year4 = projectField16.ValidateValue;
                string month1 = projectField17.ValidateValue;
                string month2 = projectField18.ValidateValue;
                string day1 = projectField19.ValidateValue;
                string day2 = projectField20.ValidateValue;

                // An empty part fires at once and skips the date test, since a joined string with
                // missing parts would not have the year/month/day layout.
                if ((year1.Length == 0) || (year2.Length == 0) || (year3.Length == 0) || (year4.Length == 0) || (month1.Length == 0) || (month2.Length == 0) || (day1.Length == 0) || (day2.Length == 0))
                {
                    fired = true;
                }

                if (!fired)
                {
                    // Parts a, b, c, d, e, f, g and h are joined as "abcd/ef/gh". The string
                    // "9999/99/99" is exempt from IsDate, so all-nines input never fires here.
                    string year = year1 + year2 + year3 + year4;
                    string month = month1 + month2;
                    string day = day1 + day2;

                    string date = year + @"/" + month + @"/" + day;
                    if ((date != @"9999/99/99") && !cCommonMethods.IsDate(date))
                    {
                        fired = true;
                    }
                }
            }

            // fired stays false when the project number is not "340", which sends those records to
            // the not-applicable key.
            if (fired)
            {
                messages.Create("16 13 05B", projectNumber, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20);
                return true;
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 13 05B");
            return false;
        }

        /// <summary>
        /// Same dispatch as 16 13 05B, with the single discharge date passed unchanged to every
        /// occurrence.
        /// </summary>
        public override void ProjectField13_16_13_19(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers, IFieldEdit dischargeDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField13_16_13_19(messages, projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1], dischargeDate);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectField13 in projectField13s)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectField13_16_13_19(messages, projectField13, projectField14s[(projectField13.OccurrenceNumber - 1)], projectField15s[(projectField13.OccurrenceNumber - 1)], projectField16s[(projectField13.OccurrenceNumber - 1)], projectField17s[(projectField13.OccurrenceNumber - 1)], projectField18s[(projectField13.OccurrenceNumber - 1)], projectField19s[(projectField13.OccurrenceNumber - 1)], projectField20s[(projectField13.OccurrenceNumber - 1)], projectNumbers[(projectField13.OccurrenceNumber - 1)], dischargeDate))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// For project "340", builds the same year/month/day string as 16 13 05B and fires in two
        /// cases. The first is when the discharge date passes IsDate while any of the eight parts
        /// is empty. The second is when the built date passes IsDate and DateDiffCompare(date,
        /// dischargeDate) returns a negative value. When the discharge date fails IsDate and the
        /// built date is incomplete, neither case holds and the rule is not applicable.
        /// </summary>
        private bool CheckProjectField13_16_13_19(IMessages messages, IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectNumber, IFieldEdit dischargeDate)
        {
            if (projectNumber.ValidateValue == "340")
            {
                // These locals only alias the parameters. The message below still lists the
                // original parameters, with the discharge date first.
                IFieldEdit charField13 = projectField13;
                IFieldEdit charField14 = projectField14;
                IFieldEdit charField15 = projectField15;
                IFieldEdit charField16 = projectField16;
                IFieldEdit charField17 = projectField17;
                IFieldEdit charField18 = projectField18;
                IFieldEdit charField19 = projectField19;
                IFieldEdit charField20 = projectField20;

                // The string is built even when parts are empty; the second case calls
                // DateDiffCompare only after IsDate accepts it, because && short-circuits.
                string date = charField13.ValidateValue + charField14.ValidateValue + charField15.ValidateValue + charField16.ValidateValue + @"/" + charField17.ValidateValue + charField18.ValidateValue + @"/" + charField19.ValidateValue + charField20.ValidateValue;

                // The parentheses group the discharge-date test with the empty-part test. The
                // compare test is a separate alternative joined by ||, so either case alone fires.
                if (((cCommonMethods.IsDate(dischargeDate.ValidateValue))
                    &&
                    ((charField13.ValidateValue == "")
                    || (charField14.ValidateValue == "")
                    || (charField15.ValidateValue == "")
                    || (charField16.ValidateValue == "")
                    || (charField17.ValidateValue == "")
                    || (charField18.ValidateValue == "")
                    || (charField19.ValidateValue == "")
                    || (charField20.ValidateValue == "")))
                    || (cCommonMethods.IsDate(date) && cCommonMethods.DateDiffCompare(date, dischargeDate.ValidateValue) < 0))
                {
                    messages.Create("16 13 19", dischargeDate, projectNumber, projectField13, projectField14, projectField15, projectField16, projectField17, projectField18, projectField19, projectField20);
                    return true;
                }
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 13 19");
            return false;
        }

        /// <summary>
        /// Dispatches the 16 21 05B check for each project field 21 occurrence, reading project
        /// field 22 and the project number at the same index.
        /// </summary>
        public override void ProjectField21_16_21_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField21_16_21_05_B(messages, projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectField21 in projectField21s)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectField21_16_21_05_B(messages, projectField21, projectField22s[(projectField21.OccurrenceNumber - 1)], projectNumbers[(projectField21.OccurrenceNumber - 1)]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// For project "340", fields 21 and 22 are the two parts of a number that must lie in 0 to
        /// 23 or equal 99, and both parts must be present.
        /// </summary>
        private bool CheckProjectField21_16_21_05_B(IMessages messages, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectNumber)
        {
            bool fired = false;

            if (projectNumber.ValidateValue == "340")
            {
                string keyValue1 = projectField21.ValidateValue;
                string keyValue2 = projectField22.ValidateValue;

                // An empty part fires. fired only ever changes to true, so the range test below
                // cannot clear it.
                if ((keyValue1.Length == 0) || (keyValue2.Length == 0))
                {
                    fired = true;
                }

                // Examples: "0"+"7" gives 7 and passes, "2"+"5" gives 25 and fires, and "9"+"9"
                // gives 99 and passes. A negative result from ParseIntegerNegative also fires.
                int value = cCommonMethods.ParseIntegerNegative(keyValue1 + keyValue2);
                if ((value < 0) || ((value > 23) && (value != 99)))
                {
                    fired = true;
                }
            }

            if (fired)
            {
                messages.Create("16 21 05B", projectNumber, projectField21, projectField22);
                return true;
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 21 05B");
            return false;
        }

        /// <summary>
        /// Same dispatch pattern, pairing project field 23 with field 24 and the project number by
        /// occurrence.
        /// </summary>
        public override void ProjectField23_16_23_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProjectField23_16_23_05_B(messages, projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectField23 in projectField23s)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectField23_16_23_05_B(messages, projectField23, projectField24s[(projectField23.OccurrenceNumber - 1)], projectNumbers[(projectField23.OccurrenceNumber - 1)]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors 16 21 05B with an upper limit of 59. Fields 23 and 24 form a number that must be
        /// 0 to 59 or 99; for example "4"+"5" = 45 passes and "6"+"0" = 60 fires.
        /// </summary>
        private bool CheckProjectField23_16_23_05_B(IMessages messages, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
        {
            bool fired = false;

            if (projectNumber.ValidateValue == "340")
            {
                string minuteValue1 = projectField23.ValidateValue;
                string minuteValue2 = projectField24.ValidateValue;

                if ((minuteValue1.Length == 0) || (minuteValue2.Length == 0))
                {
                    fired = true;
                }

                int value = cCommonMethods.ParseIntegerNegative(minuteValue1 + minuteValue2);
                // The value != 99 test keeps 99 valid even though it is above 59, while 98 still
                // fires.
                if ((value < 0) || ((value > 59) && (value != 99)))
                {
                    fired = true;
                }
            }

            if (fired)
            {
                messages.Create("16 23 05B", projectNumber, projectField23, projectField24);
                return true;
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 23 05B");
            return false;
        }

        // ---------------------------------------------------------------------------
        // Check that if certain Project Numbers exist, that the appropriate
        // Institution Numbers also exist in the record.
        // ---------------------------------------------------------------------------
        public override void ProjectNumber_16_99_50(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers, IFieldEdit institutionNumber)
        {
            // With a positive occurrence number only that project number is checked. With zero,
            // every project number is checked against the one institution number until a mismatch
            // fires.
            if (occurrenceNumber > 0)
            {
                CheckProjectNumber_16_99_50(messages, projectNumbers[occurrenceNumber - 1], institutionNumber);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit projectNumber in projectNumbers)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckProjectNumber_16_99_50(messages, projectNumber, institutionNumber))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Project numbers that are empty, fail IsNumber, or parse to 500 or more skip the switch
        /// and are not applicable. Below 500, the number selects which leading character the
        /// institution number must have.
        /// </summary>
        private bool CheckProjectNumber_16_99_50(IMessages messages, IFieldEdit projectNumber, IFieldEdit institutionNumber)
        {
            bool fired = false;

            if ((projectNumber.ValidateValue.Length > 0)
                && cCommonMethods.IsNumber(projectNumber.ValidateValue)
                && (cCommonMethods.ParseInteger(projectNumber.ValidateValue) < 500))
            {
                // Left(1) supplies the institution number's leading character, the only part of it
                // that the switch compares.
                string instFirst = institutionNumber.Left(1);
                int value = cCommonMethods.ParseInteger(projectNumber.ValidateValue);
                // Projects 50, 150, 202, 224 and 340 accept any institution. Every other number
                // below 500 without a case falls to default and fires. Example: project 360 with
                // an institution starting "3" passes, but with "2" it creates 16 99 50.
                switch (value)
                {
                    case 50: break;
                    case 150: break;
                    case 202: break;
                    case 224: break;
                    case 340: break;
                    case 303:	// MDS database
                    case 306:	// MDS database
                    case 308:	// MDS database
                        if (instFirst != "2") { fired = true; };
                        break;

                    case 360:	// LTCH database
                    case 400:	// DAD/DAS Extract
                        if (instFirst != "3") { fired = true; };
                        break;

                    case 100:	// Demographic Services
                    case 260:	// Discharge Abstract on Alcohol and other Drug Treatment
                    case 265:	// Discharge Abstract on Alcohol and other Drug Treatment DAART
                        if (instFirst != "5") { fired = true; };
                        break;

                    case 311:	// Allied Health
                        if (instFirst != "8") { fired = true; };
                        break;

                    case 101:	// ALR and GROUPER
                    case 325:	// 2004 project
                        if (instFirst != "9") { fired = true; };
                        break;

                    // Project 225 is the only case that accepts two leading characters, "7" or
                    // "9".
                    case 225:	// Resource Matching
                        if ((instFirst != "7")
                            && (instFirst != "9"))
                        {
                            fired = true;
                        };
                        break;

                    // An unlisted project number below 500, such as 301, fires whatever the
                    // institution number is.
                    default:
                        fired = true;
                        break;
                }
            }

            // ---------------------------------------------------------------------------
            // The Institution Number and Project Number do not reference the same institution type
            // ---------------------------------------------------------------------------
            if (fired)
            {
                messages.Create("16 99 50", institutionNumber, projectNumber);
                return true;
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("16 99 50");
            return false;
        }

        /// <summary>
        /// Checks start and end timestamps at the same occurrence. In zero mode the start dates
        /// drive the walk, and the other three lists are read by each start date's
        /// OccurrenceNumber.
        /// </summary>
        public override void EpisodeDuration_11_21_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeDuration_11_21_05(messages, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1]);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit episodeStartDate in episodeStartDates)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckEpisodeDuration_11_21_05(messages, episodeStartDate, episodeStartTimes[episodeStartDate.OccurrenceNumber - 1], episodeEndDates[episodeStartDate.OccurrenceNumber - 1], episodeEndTimes[episodeStartDate.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The four parts are joined as "date time" and parsed only when all of them pass IsDate or
        /// IsTime. If any part is invalid, the rule is not applicable rather than fired.
        /// </summary>
        private bool CheckEpisodeDuration_11_21_05(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime)
        {
            if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsTime(episodeStartTime.ValidateValue) && cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsTime(episodeEndTime.ValidateValue))
            {
                // End minus start gives the span, and 60 * 24 * 3 below is 4320 minutes. A span of
                // exactly 4320 minutes or exactly zero passes. Starting at 08:00 and ending three
                // days later at 09:00 gives 4380 minutes and fires, as does any end before the
                // start.
                TimeSpan span = (cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue + " " + episodeEndTime.ValidateValue)).Subtract(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue));
                //
                // Any episode that ends before it starts or lasts longer than 72 hours is assumed to be an error.
                //
                if ((span.TotalMinutes < 0) || (span.TotalMinutes > (60 * 24 * 3)))
                {
                    messages.Create("11 21 05", episodeStartDate, episodeStartTime, episodeEndDate, episodeEndTime);
                    return true;
                }
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("11 21 05");
            return false;
        }

        public override void DiagnosisCode_10_02_99(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
        }

        /// <summary>
        /// Each attribute status is paired with the intervention code at its own occurrence, but
        /// the whole diagnosis code list is passed to every check.
        /// </summary>
        public override void InterventionAttributeStatus_11_03_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionCodes, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionAttributeStatus_11_03_05_B(messages, interventionAttributeStatuses[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], diagnosisCodes);
                return;
            }

            if (occurrenceNumber == 0)
            {
                // Check whole list
                foreach (IFieldEdit interventionAttributeStatus in interventionAttributeStatuses)
                {
                    // As soon as we get an edit fired, we can stop
                    if (CheckInterventionAttributeStatus_11_03_05_B(messages, interventionAttributeStatus, interventionCodes[interventionAttributeStatus.OccurrenceNumber - 1], diagnosisCodes))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fires when the status is "N" or "D1" and the intervention code starts with "1IJ50",
        /// unless any diagnosis code in the record starts with "R9430". Example: status "N", an
        /// intervention beginning "1IJ50" and no R9430 diagnosis creates 11 03 05B_2015.
        /// </summary>
        private bool CheckInterventionAttributeStatus_11_03_05_B(IMessages messages, IFieldEdit interventionAttributeStatus, IFieldEdit interventionCode, List<IFieldEdit> diagnosisCodes)
        {
            bool fired = false;
            if ((interventionAttributeStatus.ValidateValue == "N") || (interventionAttributeStatus.ValidateValue == "D1"))
            {
                if (interventionCode.Left(5) == "1IJ50")
                {
                    fired = true;
                    // fired is set first and cleared by the first matching diagnosis, so an empty
                    // diagnosis list leaves it set.
                    foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                    {
                        if (diagnosisCode.Left(5) == "R9430")
                        {
                            fired = false;
                            break;
                        }
                    }
                }
            }

            if (fired)
            {
                messages.Create("11 03 05B_2015", interventionAttributeStatus, interventionCode);
                return true;
            }

            // ---------------------------------------------------------------------------
            // Must explicitly indicate that this rule is not applicable if not fired
            // ---------------------------------------------------------------------------
            messages.AddNotApplicableMessageKey("11 03 05B_2015");
            return false;
        }

        public override void OutOfHospitalIndicator_11_13_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> outOfHospitalIndicators, List<IFieldEdit> oOHInstitutionNumbers)
        {
        }

        /// <summary>
        /// Records for eModuleID.CurrentDAD skip the loop and are marked not applicable. Otherwise
        /// the first diagnosis that meets all the tests creates 13 09 16 and returns: the code
        /// starts with "S06", its type is in typeSet, the age is over 3, and the Glasgow Coma Scale
        /// is empty.
        /// </summary>
        public override void GlasgowComaScale_13_09_16(IMessages messages, eModuleID moduleID, string institutionType, int ageYears, IFieldEdit glasgowComaScale, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            HashSet<string> typeSet = new() { "M", "1", "2", "W", "X", "Y" };

            if (moduleID != eModuleID.CurrentDAD)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    string compareS = diagnosisCode.Left(3);
                    // The type is read at the diagnosis's own occurrence and upper-cased, so "m"
                    // matches "M". diagnosisTypes must hold an entry for every diagnosis
                    // occurrence.
                    string compareT = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                    // With ageYears > 3, age 3 passes and age 4 fires. Any non-empty scale value
                    // passes.
                    if (compareS == "S06" && typeSet.Contains(compareT) && ageYears > 3 && glasgowComaScale.ValidateValue.Length == 0)
                    {
                        messages.Create("13 09 16", glasgowComaScale, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]);
                        return;
                    }
                }
            }

            // Reached when no diagnosis fires, including when the diagnosis list is empty.
            messages.AddNotApplicableMessageKey("13 09 16");
        }



        /// <summary>
        /// The five 18 0x 05B rules share one shape. For a submitting province outside maritimesSet
        /// with reproductive care level "3", once any of the other four previous-pregnancy counts
        /// is filled, the rule's own count must also be filled. Here, live births "2" with empty
        /// term deliveries creates 18 01 05B.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_05_B(IMessages messages, string submittingProvince, string reproductiveCareLevel, IFieldEdit previousTermDeliveries, IFieldEdit previousPreTermDeliveries, IFieldEdit previousSpontaneousAbortions, IFieldEdit previousTherapeuticAbortions, IFieldEdit previousLiveBirths)
        {
            // The set is rebuilt on every call, and the default HashSet comparer makes the
            // province match exact and case-sensitive.
            HashSet<string> maritimesSet = new() { "NL", "PE", "NS", "NB", "BC" };
            if (!maritimesSet.Contains(submittingProvince) && reproductiveCareLevel == "3")
            {
                // Only emptiness is tested, so a value of "0" counts as filled. If all four other
                // counts are empty the rule is not applicable.
                if (previousPreTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousTermDeliveries.ValidateValue.Length == 0)
                    {
                        messages.Create("18 01 05B", previousTermDeliveries, previousPreTermDeliveries, previousSpontaneousAbortions, previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }

            // Reached for listed provinces, other care levels, all four other counts empty, or the
            // required count already filled.
            messages.AddNotApplicableMessageKey("18 01 05B");
        }

        /// <summary>
        /// Same shape as 18 01 05B, with pre-term deliveries as the required field.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_05_B(IMessages messages, string submittingProvince, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries, IFieldEdit previousTermDeliveries, IFieldEdit previousSpontaneousAbortions, IFieldEdit previousTherapeuticAbortions, IFieldEdit previousLiveBirths)
        {
            HashSet<string> maritimesSet = new() { "NL", "PE", "NS", "NB", "BC" };
            if (!maritimesSet.Contains(submittingProvince) && reproductiveCareLevel == "3")
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousPreTermDeliveries.ValidateValue.Length == 0)
                    {
                        messages.Create("18 02 05B", previousPreTermDeliveries, previousTermDeliveries, previousSpontaneousAbortions, previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("18 02 05B");
        }

        /// <summary>
        /// Same shape, requiring spontaneous abortions when any of term, pre-term, therapeutic
        /// abortions or live births is filled.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, string submittingProvince, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions, IFieldEdit previousTermDeliveries, IFieldEdit previousPreTermDeliveries, IFieldEdit previousTherapeuticAbortions, IFieldEdit previousLiveBirths)
        {
            HashSet<string> maritimesSet = new() { "NL", "PE", "NS", "NB", "BC" };
            if (!maritimesSet.Contains(submittingProvince) && reproductiveCareLevel == "3")
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousSpontaneousAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 03 05B", previousSpontaneousAbortions, previousTermDeliveries, previousPreTermDeliveries, previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("18 03 05B");
        }

        /// <summary>
        /// Same shape, requiring therapeutic abortions when any of the other four counts is filled.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, string submittingProvince, string reproductiveCareLevel, IFieldEdit previousTherapeuticAbortions, IFieldEdit previousTermDeliveries, IFieldEdit previousPreTermDeliveries, IFieldEdit previousSpontaneousAbortions, IFieldEdit previousLiveBirths)
        {
            HashSet<string> maritimesSet = new() { "NL", "PE", "NS", "NB", "BC" };
            if (!maritimesSet.Contains(submittingProvince) && reproductiveCareLevel == "3")
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousTherapeuticAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 04 05B", previousTherapeuticAbortions, previousTermDeliveries, previousPreTermDeliveries, previousSpontaneousAbortions, previousLiveBirths);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("18 04 05B");
        }

        /// <summary>
        /// Same shape, requiring live births when any of the four delivery and abortion counts is
        /// filled.
        /// </summary>
        public override void PreviousLiveBirths_18_05_05_B(IMessages messages, string submittingProvince, string reproductiveCareLevel, IFieldEdit previousLiveBirths, IFieldEdit previousTermDeliveries, IFieldEdit previousPreTermDeliveries, IFieldEdit previousSpontaneousAbortions, IFieldEdit previousTherapeuticAbortions)
        {
            HashSet<string> maritimesSet = new() { "NL", "PE", "NS", "NB", "BC" };
            if (!maritimesSet.Contains(submittingProvince) && reproductiveCareLevel == "3")
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0)
                {
                    if (previousLiveBirths.ValidateValue.Length == 0)
                    {
                        messages.Create("18 05 05B", previousLiveBirths, previousTermDeliveries, previousPreTermDeliveries, previousSpontaneousAbortions, previousTherapeuticAbortions);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("18 05 05B");
        }
    }
}
