/*
 * Applies edit rules to the date, time, code and pre-admit flag fields of intervention episodes.
 * Every rule is a public override paired with a private check. A positive occurrence number checks
 * just that one occurrence. Zero walks every field in the rule's first list and stops at the first
 * failure. Each check either calls messages.Create with its rule key and the fields involved and
 * returns true, or calls AddNotApplicableMessageKey with that key and returns false. The field
 * lists run in parallel by occurrence: entries are matched by OccurrenceNumber minus one, so every
 * list must hold an entry at that index.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// The intervention start time must be blank if the intervention code is blank.
        /// </summary>
        public override void EpisodeStartTime_11_17_55(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> interventionCodes)
        {
            // A positive occurrenceNumber is 1-based, so occurrence 3 reads index 2 of both lists.
            // A negative value matches neither branch, so no check runs and no key is recorded.
            if (occurrenceNumber > 0)
            {
                // The check's result is not needed here, because only one occurrence is examined
                // and the method returns right after.
                CheckEpisodeStartTime_11_17_55(messages,
                    episodeStartTimes[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Zero means every occurrence. The loop is driven by episodeStartTimes, and each
                // start time finds its code by its own OccurrenceNumber minus one, not by its
                // position in the loop. A start time with OccurrenceNumber 2 pairs with
                // interventionCodes[1]. A list too short for that index makes the List indexer
                // throw ArgumentOutOfRangeException.
                foreach (IFieldEdit f in episodeStartTimes)
                {
                    // The loop returns at the first occurrence that raises the message, so later
                    // occurrences are not examined. Each earlier passing occurrence has already
                    // added the not-applicable key once. An empty list makes no call at all.
                    if (CheckEpisodeStartTime_11_17_55(messages,
                        f,
                        interventionCodes[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        /// <summary>
        /// Returns true only after creating message "11 17 55", which the caller uses to stop its
        /// loop. Any other outcome records the rule as not applicable and returns false.
        /// </summary>
        private bool CheckEpisodeStartTime_11_17_55(IMessages messages, IFieldEdit episodeStartTime, IFieldEdit interventionCode)
        {
            // Fires only for a present start time with a blank code. For example, code "" and time
            // "0930" raises the message, while code "" and time "" falls to the else branch.
            if (interventionCode.ValidateValue.Length == 0 && episodeStartTime.ValidateValue.Length != 0)
            {
                messages.Create("11 17 55", new IFieldEdit[] { episodeStartTime, interventionCode });
                return true;
            }
            else
            {
                // Reached when the code is present, or when both fields are blank.
                messages.AddNotApplicableMessageKey("11 17 55");
                return false;
            }
        }

        /// <summary>
        /// The intervention end date must be a date.
        /// </summary>
        public override void EpisodeEndDate_11_18_01(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates)
        {
            // Same dispatch as the other rules, with only one list involved, so there is no
            // partner list to index.
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_01(messages,
                    episodeEndDates[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    if (CheckEpisodeEndDate_11_18_01(messages,
                        f)) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_01(IMessages messages, IFieldEdit episodeEndDate)
        {
            // A blank end date does not raise this rule. Only a non-empty value that IsDate
            // rejects raises it, so the emptiness test must come first.
            if (episodeEndDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(episodeEndDate.ValidateValue))
            {
                messages.Create("11 18 01", new IFieldEdit[] { episodeEndDate });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 18 01");
                return false;
            }
        }

        /// <summary>
        /// The intervention end date must be blank if the intervention start date is blank.
        /// </summary>
        public override void EpisodeEndDate_11_18_10(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeStartDates)
        {
            // Occurrence n pairs the end date and the start date at index n - 1.
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_10(messages, 
                    episodeEndDates[occurrenceNumber - 1], 
                    episodeStartDates[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // The partner start date comes from each end date's OccurrenceNumber, so the two
                // lists must be aligned by occurrence.
                foreach (IFieldEdit f in episodeEndDates)
                {
                    if (CheckEpisodeEndDate_11_18_10(messages,
                        f,
                        episodeStartDates[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_10(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit episodeStartDate)
        {
            // Fires for an end date present with a blank start date. Both blank, or both present,
            // records not applicable. This rule does not look at whether the values are valid
            // dates.
            if (episodeStartDate.ValidateValue.Length == 0 && episodeEndDate.ValidateValue.Length != 0)
            {
                messages.Create("11 18 10", new IFieldEdit[] { episodeEndDate, episodeStartDate });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 18 10");
                return false;
            }
        }

        /// <summary>
        /// The intervention end date must be present (not blank) if the intervention location is '01' or '08', 
        /// the attribute status does not start with "A", the intervention code is not "CANCELLED" 
        /// and the out of hours indicator is not "Y".
        /// </summary>
        public override void EpisodeEndDate_11_18_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, List<IFieldEdit> interventionLocations, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionCodes, List<IFieldEdit> OOHIndicators)
        {
            // Five parallel lists are read at the same index, and each must be long enough for
            // occurrenceNumber.
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_16(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    interventionLocations[occurrenceNumber - 1],
                    interventionAttributeStatuses[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1], 
                    OOHIndicators[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    // Each end date supplies the occurrence used to fetch its location, attribute
                    // status, code and out-of-hours indicator.
                    if (CheckEpisodeEndDate_11_18_16(messages,
                        f,
                        interventionLocations[f.OccurrenceNumber - 1],
                        interventionAttributeStatuses[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        OOHIndicators[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_16(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit interventionLocation, IFieldEdit interventionAttributeStatus, IFieldEdit interventionCode, IFieldEdit OOHIndicator)
        {
            // The location must match "01" or "08" exactly, so "1" or "8" does not bring the
            // occurrence into scope.
            if (interventionLocation.ValidateValue == "01" || interventionLocation.ValidateValue == "08")
            {
                // All four conditions must hold together. ToUpper means "cancelled" and "y" count
                // as CANCELLED and Y. The attribute status is compared with "A" through Left(1)
                // without folding case. For example, location "08", status "B", code "X",
                // indicator "N" and a blank end date raises the message. The same fields with
                // status "A1" do not.
                if (interventionAttributeStatus.Left(1) != "A"
                    && interventionCode.ValidateValue.ToUpper() != "CANCELLED"
                    && OOHIndicator.ValidateValue.ToUpper() != "Y"
                    && episodeEndDate.ValidateValue.Length == 0)
                {
                    messages.Create("11 18 16", new IFieldEdit[] { episodeEndDate, interventionLocation, interventionAttributeStatus, interventionCode, OOHIndicator });
                    return true;
                }
            }
            // Reached both when the location is out of scope and when any inner condition fails.
            messages.AddNotApplicableMessageKey("11 18 16");
            return false;
        }

        /// <summary>
        /// The episode end date must not be later than the discharge date of the case record.
        /// </summary>
        public override void EpisodeEndDate_11_18_19_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, IFieldEdit dischargeDate)
        {
            // The one case-level discharge date is compared against each occurrence's end date.
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_19_A(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    dischargeDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    if (CheckEpisodeEndDate_11_18_19_A(messages,
                        f,
                        dischargeDate)) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_19_A(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit dischargeDate)
        {
            // Both values must pass IsDate before parsing, so an invalid date on either side means
            // not applicable, not an error. Compare > 0 fires only when the end date is strictly
            // later. An end date equal to the discharge date gives 0 and passes.
            if (cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue) && DateTime.Compare(cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue)) > 0)
            {
                messages.Create("11 18 19A", new IFieldEdit[] { episodeEndDate, dischargeDate });
                return true;
            }
            messages.AddNotApplicableMessageKey("11 18 19A");
            return false;
        }

        /// <summary>
        /// The episode end date and time must not be earlier than the episode start date and time.
        /// </summary>
        public override void EpisodeEndDate_11_18_17_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes)
        {
            // Four parallel lists are indexed by the same occurrence.
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_17_A(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    episodeEndTimes[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1], 
                    episodeStartTimes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    if (CheckEpisodeEndDate_11_18_17_A(messages,
                        f,
                        episodeEndTimes[f.OccurrenceNumber - 1],
                        episodeStartDates[f.OccurrenceNumber - 1],
                        episodeStartTimes[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_17_A(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime)
        {
            // Each side is built as date + " " + time before parsing, and all four parts must pass
            // IsDate or IsTime first. For example, equal dates with end time 0900 and start time
            // 1000 give Compare < 0 and raise the message. Equal date and time give 0 and pass.
            if (cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsTime(episodeEndTime.ValidateValue) && cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsTime(episodeStartTime.ValidateValue) && DateTime.Compare(cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue + " " + episodeEndTime.ValidateValue), cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue)) < 0)
            {
                messages.Create("11 18 17A", new IFieldEdit[] { episodeEndDate, episodeEndTime, episodeStartDate, episodeStartTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("11 18 17A");
            return false;
        }

        /// <summary>
        /// The episode end date and time must not be later than the discharge date and time of the case record.
        /// </summary>
        public override void EpisodeEndDate_11_18_17_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_17_B(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    episodeEndTimes[occurrenceNumber - 1], 
                    dischargeDate,
                    dischargeTime);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    // The discharge date and time are shared by every occurrence, while the end
                    // time is fetched by the end date's OccurrenceNumber.
                    if (CheckEpisodeEndDate_11_18_17_B(messages,
                        f,
                        episodeEndTimes[f.OccurrenceNumber - 1], 
                        dischargeDate,
                        dischargeTime)) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_17_B(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // Works like 11 18 17A, with the discharge date and time as the limit. Only an end
            // strictly after discharge fires, so an end exactly at discharge passes.
            if (cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsTime(episodeEndTime.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsTime(dischargeTime.ValidateValue) && DateTime.Compare(cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue + " " + episodeEndTime.ValidateValue), cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue)) > 0)
            {
                messages.Create("11 18 17B", new IFieldEdit[] { episodeEndDate, episodeEndTime, dischargeDate, dischargeTime });
                return true;
            }
            messages.AddNotApplicableMessageKey("11 18 17B");
            return false;
        }

        /// <summary>
        /// The episode end date must not be earlier than the admit date of the case record.
        /// </summary>
        public override void EpisodeEndDate_11_18_19_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, IFieldEdit admitDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_19_B(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    admitDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndDates)
                {
                    // The single admit date is the lower bound for every occurrence's end date.
                    if (CheckEpisodeEndDate_11_18_19_B(messages, 
                        f,
                        admitDate)) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_19_B(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit admitDate)
        {
            // Compare < 0 fires only when the end date falls strictly before admission. Ending on
            // the admit date itself passes. A value that fails IsDate on either side records not
            // applicable.
            if (cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsDate(admitDate.ValidateValue) && DateTime.Compare(cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue), cCommonMethods.ParseDateTime(admitDate.ValidateValue)) < 0)
            {
                messages.Create("11 18 19B", new IFieldEdit[] { episodeEndDate, admitDate });
                return true;
            }
            messages.AddNotApplicableMessageKey("11 18 19B");
            return false;
        }

        /// <summary>
        /// The intervention end date must be blank if the intervention code is blank.
        /// </summary>
        public override void EpisodeEndDate_11_18_55(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndDates, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndDate_11_18_55(messages,
                    episodeEndDates[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Each end date finds its intervention code at its own OccurrenceNumber minus one.
                foreach (IFieldEdit f in episodeEndDates)
                {
                    if (CheckEpisodeEndDate_11_18_55(messages,
                        f,
                        interventionCodes[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndDate_11_18_55(IMessages messages, IFieldEdit episodeEndDate, IFieldEdit interventionCode)
        {
            // Same pattern as 11 17 55, applied to the end date. A present end date with a blank
            // code fires, and every other combination records not applicable.
            if (interventionCode.ValidateValue.Length == 0 && episodeEndDate.ValidateValue.Length != 0)
            {
                messages.Create("11 18 55", new IFieldEdit[] { episodeEndDate, interventionCode });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 18 55");
                return false;
            }
        }


        /// <summary>
        /// The intervention end time must be in the format hhmm (with the seconds assumed as 00) 
        /// where hh has a range of 00 to 23 and mm has a range of 00 to 59 or uu (unknown), if populated.
        /// </summary>
        public override void EpisodeEndTime_11_19_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndTime_11_19_05(messages,
                    episodeEndTimes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Zero walks every end time and stops at the first one that fails.
                foreach (IFieldEdit f in episodeEndTimes)
                {
                    if (CheckEpisodeEndTime_11_19_05(messages,
                        f)) return;
                }
            }
        }
        private bool CheckEpisodeEndTime_11_19_05(IMessages messages, IFieldEdit episodeEndTime)
        {
            // Blank end times never fire. A non-empty time raises the message when IsTimeUnknown
            // returns false for it.
            if (episodeEndTime.ValidateValue.Length > 0 && !IsTimeUnknown(episodeEndTime.ValidateValue))
            {
                messages.Create("11 19 05", new IFieldEdit[] { episodeEndTime });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 19 05");
                return false;
            }
        }

        /// <summary>
        /// The intervention end time must be blank if the intervention start date is blank.
        /// </summary>
        public override void EpisodeEndTime_11_19_10(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndTime_11_19_10(messages,
                    episodeEndTimes[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Each end time is paired with the start date of the same occurrence.
                foreach (IFieldEdit f in episodeEndTimes)
                {
                    if (CheckEpisodeEndTime_11_19_10(messages,
                        f,
                        episodeStartDates[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndTime_11_19_10(IMessages messages, IFieldEdit episodeEndTime, IFieldEdit episodeStartDate)
        {
            // Fires when an end time is present and the start date is blank. This rule checks
            // presence only, not format.
            if (episodeStartDate.ValidateValue.Length == 0 && episodeEndTime.ValidateValue.Length != 0)
            {
                messages.Create("11 19 10", new IFieldEdit[] { episodeEndTime, episodeStartDate });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 19 10");
                return false;
            }
        }

        /// <summary>
        /// The intervention end time must be present (not blank) if the intervention location is '01' or '08', 
        /// the attribute status does not start with "A", the intervention code is not "CANCELLED" 
        /// and the out of hours indicator is not "Y".
        /// </summary>
        public override void EpisodeEndTime_11_19_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> interventionLocations, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionCodes, List<IFieldEdit> OOHIndicators)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndTime_11_19_16(messages,
                    episodeEndTimes[occurrenceNumber - 1],
                    interventionLocations[occurrenceNumber - 1],
                    interventionAttributeStatuses[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1], 
                    OOHIndicators[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in episodeEndTimes)
                {
                    // The four related fields are fetched by the end time's OccurrenceNumber,
                    // mirroring 11 18 16.
                    if (CheckEpisodeEndTime_11_19_16(messages,
                        f,
                        interventionLocations[f.OccurrenceNumber - 1],
                        interventionAttributeStatuses[f.OccurrenceNumber - 1],
                        interventionCodes[f.OccurrenceNumber - 1],
                        OOHIndicators[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndTime_11_19_16(IMessages messages, IFieldEdit episodeEndTime, IFieldEdit interventionLocation, IFieldEdit interventionAttributeStatus, IFieldEdit interventionCode, IFieldEdit OOHIndicator)
        {
            // Only the exact location codes "01" and "08" bring the occurrence into scope.
            if (interventionLocation.ValidateValue == "01" || interventionLocation.ValidateValue == "08")
            {
                // Same conditions as 11 18 16, with the blank test applied to the end time. For
                // example, location "01", status "C", code "ABC", indicator "" and a blank end
                // time raises the message. Indicator "y" does not, because it is upper-cased to
                // "Y".
                if (interventionAttributeStatus.Left(1) != "A"
                    && interventionCode.ValidateValue.ToUpper() != "CANCELLED"
                    && OOHIndicator.ValidateValue.ToUpper() != "Y"
                    && episodeEndTime.ValidateValue.Length == 0)
                {
                    messages.Create("11 19 16", new IFieldEdit[] { episodeEndTime, interventionLocation, interventionAttributeStatus, interventionCode, OOHIndicator });
                    return true;
                }
            }
            // Any occurrence outside the location scope, or failing one inner condition, lands
            // here.
            messages.AddNotApplicableMessageKey("11 19 16");
            return false;
        }

        /// <summary>
        /// The intervention end time must be blank if the intervention code is blank.
        /// </summary>
        public override void EpisodeEndTime_11_19_55(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckEpisodeEndTime_11_19_55(messages,
                    episodeEndTimes[occurrenceNumber - 1],
                    interventionCodes[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Stops at the first end time whose occurrence has a blank code.
                foreach (IFieldEdit f in episodeEndTimes)
                {
                    if (CheckEpisodeEndTime_11_19_55(messages,
                        f,
                        interventionCodes[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckEpisodeEndTime_11_19_55(IMessages messages, IFieldEdit episodeEndTime, IFieldEdit interventionCode)
        {
            // A present end time with a blank code fires. Both blank, or a present code, records
            // not applicable.
            if (interventionCode.ValidateValue.Length == 0 && episodeEndTime.ValidateValue.Length != 0)
            {
                messages.Create("11 19 55", new IFieldEdit[] { episodeEndTime, interventionCode });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 19 55");
                return false;
            }
        }


        /// <summary>
        /// TC281 - The Intervention Pre-Admit Flag must be ‘Y’ or blank if start date is not blank
        /// </summary>
        public override void InterventionPreAdmitFlag_11_20_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> episodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionPreAdmitFlag_11_20_05_A(messages,
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // The loop is driven by the flag list, and each flag fetches its start date by
                // OccurrenceNumber minus one.
                foreach (IFieldEdit f in interventionPreAdmitFlags)
                {
                    if (CheckInterventionPreAdmitFlag_11_20_05_A(messages,
                        f,
                        episodeStartDates[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckInterventionPreAdmitFlag_11_20_05_A(IMessages messages, IFieldEdit interventionPreAdmitFlag, IFieldEdit episodeStartDate)
        {
            // All three conditions must hold: the flag is present, the start date is present, and
            // the flag is not exactly "Y". No ToUpper is applied here, unlike 11 20 05D and 11 20
            // 05E, so a flag of "y" with a start date raises the message. A blank flag never
            // fires.
            if (interventionPreAdmitFlag.ValidateValue.Length > 0 && episodeStartDate.ValidateValue.Length != 0 && interventionPreAdmitFlag.ValidateValue != "Y")
            {
                messages.Create("11 20 05A", new IFieldEdit[] { interventionPreAdmitFlag, episodeStartDate });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 20 05A");
                return false;
            }
        }

        /// <summary>
        /// TC282 - Pre-Admit Flag must be blank if start date is blank
        /// </summary>
        public override void InterventionPreAdmitFlag_11_20_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> episodeStartDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckInterventionPreAdmitFlag_11_20_05_B(messages,
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Same loop shape as 11 20 05A, with the blank start date case checked instead.
                foreach (IFieldEdit f in interventionPreAdmitFlags)
                {
                    if (CheckInterventionPreAdmitFlag_11_20_05_B(messages,
                        f,
                        episodeStartDates[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckInterventionPreAdmitFlag_11_20_05_B(IMessages messages, IFieldEdit interventionPreAdmitFlag, IFieldEdit episodeStartDate)
        {
            // Fires for any non-empty flag, "Y" included, when the start date is blank.
            if (episodeStartDate.ValidateValue.Length == 0 && interventionPreAdmitFlag.ValidateValue.Length != 0)
            {
                messages.Create("11 20 05B", new IFieldEdit[] { interventionPreAdmitFlag, episodeStartDate });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 20 05B");
                return false;
            }
        }

        /// <summary>
        /// TC283 - Pre-Admit Flag must be blank if institution type is not 1
        /// </summary>
        public override void InterventionPreAdmitFlag_11_20_05_C(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> interventionPreAdmitFlags)
        {
            // institutionType is one plain string shared by every occurrence, not a per-occurrence
            // field.
            if (occurrenceNumber > 0)
            {
                CheckInterventionPreAdmitFlag_11_20_05_C(messages,
                    institutionType,
                    interventionPreAdmitFlags[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionPreAdmitFlags)
                {
                    // Every flag is checked against the same institution type, so if the first
                    // non-blank flag fails, the loop ends there.
                    if (CheckInterventionPreAdmitFlag_11_20_05_C(messages,
                        institutionType,
                        f)) return;
                }
            }
        }
        private bool CheckInterventionPreAdmitFlag_11_20_05_C(IMessages messages, string institutionType, IFieldEdit interventionPreAdmitFlag)
        {
            // The test is an exact string comparison with "1". For example, type "2" with flag "Y"
            // raises the message, while type "1" never fires whatever the flag holds.
            if (institutionType != "1" && interventionPreAdmitFlag.ValidateValue.Length != 0)
            {
                messages.Create("11 20 05C", new IFieldEdit[] { interventionPreAdmitFlag });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 20 05C");
                return false;
            }
        }

        /// <summary>
        /// TC284 - Pre-Admit Flag must be blank if OOH flag is Y.
        /// </summary>
        public override void InterventionPreAdmitFlag_11_20_05_D(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> oOHIndicators)
        {
            // Flags and out-of-hours indicators are paired by occurrence at index occurrenceNumber
            // - 1.
            if (occurrenceNumber > 0)
            {
                CheckInterventionPreAdmitFlag_11_20_05_D(messages,
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    oOHIndicators[occurrenceNumber - 1]);
                return;
            }
            if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in interventionPreAdmitFlags)
                {
                    if (CheckInterventionPreAdmitFlag_11_20_05_D(messages,
                        f,
                        oOHIndicators[f.OccurrenceNumber - 1])) return;
                }
            }
        }
        private bool CheckInterventionPreAdmitFlag_11_20_05_D(IMessages messages, IFieldEdit interventionPreAdmitFlag, IFieldEdit oOHIndicator)
        {
            // The indicator is upper-cased, so "y" counts as Y. Any non-empty flag then fires,
            // including "Y".
            if (oOHIndicator.ValidateValue.ToUpper() == "Y" && interventionPreAdmitFlag.ValidateValue.Length != 0)
            {
                messages.Create("11 20 05D", new IFieldEdit[] { interventionPreAdmitFlag, oOHIndicator });
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11 20 05D");
                return false;
            }
        }

        /// <summary>
        /// TC269 - A case record cannot have Intervention Pre-Admit Flag of “Y” if intervention start date does not equal Client admit date. 
        /// </summary>
        public override void InterventionPreAdmitFlag_11_20_05_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> episodeStartDates, IFieldEdit AdmitDate)
        {
            // The single admit date is compared with each occurrence's start date.
            if (occurrenceNumber > 0)
            {
                CheckInterventionPreAdmitFlag_11_20_05_E(messages,
                    interventionPreAdmitFlags[occurrenceNumber - 1],
                    episodeStartDates[occurrenceNumber - 1],
                    AdmitDate);
                return;
            }
            if (occurrenceNumber == 0)
            {
                // Each flag fetches the start date for its own occurrence, while AdmitDate stays
                // the same across the loop.
                foreach (IFieldEdit f in interventionPreAdmitFlags)
                {
                    if (CheckInterventionPreAdmitFlag_11_20_05_E(messages,
                        f,
                        episodeStartDates[f.OccurrenceNumber - 1],
                        AdmitDate)) return;
                }
            }
        }
        private bool CheckInterventionPreAdmitFlag_11_20_05_E(IMessages messages, IFieldEdit interventionPreAdmitFlag, IFieldEdit episodeStartDate, IFieldEdit AdmitDate)
        {
            // Fires only when the upper-cased flag is "Y", both dates pass IsDate, and the parsed
            // start date and admit date differ in either direction. A flag of "Y" with an invalid
            // start date does not raise the message. A start date one day before or after the
            // admit date does raise it.
            if (interventionPreAdmitFlag.ValidateValue.ToUpper() == "Y" && cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsDate(AdmitDate.ValidateValue) && DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue), cCommonMethods.ParseDateTime(AdmitDate.ValidateValue)) != 0)
            {
                messages.Create("11 20 05E", new IFieldEdit[] { interventionPreAdmitFlag, episodeStartDate, AdmitDate });
                return true;
            }
            else
            {
                // Covers a flag other than "Y" (blank included), either date failing IsDate, or
                // equal dates.
                messages.AddNotApplicableMessageKey("11 20 05E");
                return false;
            }

        }
    }
}
