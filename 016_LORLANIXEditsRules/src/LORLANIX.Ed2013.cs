/*
 * Applies a set of data-quality edits to abstract fields covering intervention pre-admit flags,
 * episode durations, special care unit codes and death indicators, and special care unit admit
 * dates and times. Each edit receives the field wrappers, reads their ValidateValue strings, and
 * either raises a coded message through IMessages.Create or records the same code through
 * AddNotApplicableMessageKey. Edits that repeat per occurrence are split in two: a public override
 * that picks which occurrences to examine, and a private Check method that judges one occurrence
 * and returns true only when it raised a message. The public methods rely on the parallel lists
 * being aligned by position, with each field's OccurrenceNumber starting at 1 and matching its
 * list position.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
{
    /// <summary>
    /// A positive occurrenceNumber checks only that 1-based occurrence. Zero checks every flag and
    /// stops at the first one that raises a message. A negative value does nothing, so it records
    /// neither a message nor a not-applicable key.
    /// </summary>
    public override void InterventionPreAdmitFlag_11_20_05_F(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> episodeStartTimes, IFieldEdit AdmitTime)
    {
        if (occurrenceNumber > 0)
        {
            // occurrenceNumber is 1-based, so it is shifted to a 0-based list index. A number
            // larger than either list's count makes the List indexer throw
            // ArgumentOutOfRangeException.
            CheckInterventionPreAdmitFlag_11_20_05_F(messages, interventionPreAdmitFlags[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], AdmitTime);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit p in interventionPreAdmitFlags)
            {
                // The matching start time is found through the flag's own OccurrenceNumber rather
                // than its loop position, so both lists must hold occurrences in the same 1-based
                // order. Every passing occurrence before the break records the not-applicable key
                // again.
                if (CheckInterventionPreAdmitFlag_11_20_05_F(messages, p, episodeStartTimes[p.OccurrenceNumber - 1], AdmitTime))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when it created the message, which lets the caller's loop stop after the
    /// first failing occurrence.
    /// </summary>
    private bool CheckInterventionPreAdmitFlag_11_20_05_F(IMessages messages, IFieldEdit interventionPreAdmitFlag, IFieldEdit episodeStartTime, IFieldEdit AdmitTime)
    {
        // ToUpper makes a lowercase "y" count as set. Only time strings are parsed here, so any
        // dates are ignored. For example, flag "Y", start "10:30" and admit "10:45" parse to
        // different values and raise the message. Equal times, or a value that IsTime rejects,
        // fall through to not-applicable.
        if ((interventionPreAdmitFlag.ValidateValue.ToUpper() == "Y") &&
            (cCommonMethods.IsTime(episodeStartTime.ValidateValue) && cCommonMethods.IsTime(AdmitTime.ValidateValue) &&
             (DateTime.Compare(cCommonMethods.ParseDateTime(episodeStartTime.ValidateValue), cCommonMethods.ParseDateTime(AdmitTime.ValidateValue)) != 0)))
        {
            messages.Create("11 20 05F",
                            interventionPreAdmitFlag,
                            episodeStartTime,
                            AdmitTime);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("11 20 05F");
            return false;
        }
    }

    /// <summary>
    /// Uses the same occurrence selection as the other per-occurrence edits. The loop in zero mode
    /// is driven by episodeStartDates, so the time and end-date lists must have an entry at each
    /// start date's OccurrenceNumber - 1.
    /// </summary>
    public override void EpisodeDuration_11_21_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes)
    {
        if (occurrenceNumber > 0)
        {
            CheckEpisodeDuration_11_21_05(messages, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in episodeStartDates)
            {
                if (CheckEpisodeDuration_11_21_05(messages, f, episodeStartTimes[f.OccurrenceNumber - 1], episodeEndDates[f.OccurrenceNumber - 1], episodeEndTimes[f.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the episode is out of range, so the zero-occurrence loop stops at the
    /// first bad episode.
    /// </summary>
    private bool CheckEpisodeDuration_11_21_05(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime)
    {
        // All four parts must be a valid date or time. If any one fails, the duration cannot be
        // measured and the edit is not applicable instead of being an error.
        if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsTime(episodeStartTime.ValidateValue) &&
            cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsTime(episodeEndTime.ValidateValue))
        {
            // Date and time are joined with a space before parsing, so the interval includes both
            // the day change and the clock time. The interval is end minus start, so an end before
            // the start comes out negative.
            TimeSpan interval = cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue + " " + episodeEndTime.ValidateValue) - cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue);
            // Negative intervals and intervals above three days raise the message, while exactly
            // 4320 minutes passes. For example, starting on day 1 at 08:00 and ending on day 4 at
            // 09:00 gives 4380 minutes, which is flagged.
            if (interval.TotalMinutes is < 0 or > 4320) // 3 days = 4320 minutes
            {
                messages.Create("11 21 05",
                                episodeStartDate,
                                episodeStartTime,
                                episodeEndDate,
                                episodeEndTime);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("11 21 05");
        return false;
    }

    public override void EpisodeDuration_11_21_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes)
    {
        if (occurrenceNumber > 0)
        {
            CheckEpisodeDuration_11_21_51(messages, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in episodeStartDates)
            {
                if (CheckEpisodeDuration_11_21_51(messages, f, episodeStartTimes[f.OccurrenceNumber - 1], episodeEndDates[f.OccurrenceNumber - 1], episodeEndTimes[f.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Mirrors CheckEpisodeDuration_11_21_05 but with a one-day ceiling.
    /// </summary>
    private bool CheckEpisodeDuration_11_21_51(IMessages messages, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime)
    {
        if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsTime(episodeStartTime.ValidateValue) &&
            cCommonMethods.IsDate(episodeEndDate.ValidateValue) && cCommonMethods.IsTime(episodeEndTime.ValidateValue))
        {
            TimeSpan interval = cCommonMethods.ParseDateTime(episodeEndDate.ValidateValue + " " + episodeEndTime.ValidateValue) - cCommonMethods.ParseDateTime(episodeStartDate.ValidateValue + " " + episodeStartTime.ValidateValue);
            // An end before the start, or anything over 1440 minutes, raises the message. For
            // example, 23:00 on one day to 23:30 the next day is 1470 minutes and is flagged,
            // while exactly 24 hours passes.
            if (interval.TotalMinutes is < 0 or > 1440) // 1 day = 1440 minutes
            {
                messages.Create("11 21 51",
                                episodeStartDate,
                                episodeStartTime,
                                episodeEndDate,
                                episodeEndTime);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("11 21 51");
        return false;
    }

    /// <summary>
    /// Applies to all special care unit lines at once instead of to a single occurrence.
    /// </summary>
    public override void SpecialCareUnit_13_00_08(IMessages messages, string institutionType, List<IFieldEdit> specialCareUnitLines)
    {
        // When institutionType is exactly "1", the lines are allowed and the edit goes straight to
        // not-applicable. For any other type, the first non-empty line raises the message, and the
        // return skips the not-applicable key.
        if (institutionType != "1")
        {
            foreach (IFieldEdit f in specialCareUnitLines)
            {
                if (f.ValidateValue.Length > 0)
                {
                    messages.Create("13 00 08", f);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("13 00 08");
    }

    public override void SpecialCareUnitDeathIndicator_13_01_05(IMessages messages, IFieldEdit specialCareUnitDeathIndicator)
    {
        // Any non-empty value other than exactly "Y" raises the message. The comparison is
        // case-sensitive here, so "y" is flagged. An empty value is not applicable.
        if (specialCareUnitDeathIndicator.ValidateValue.Length > 0 && specialCareUnitDeathIndicator.ValidateValue != "Y")
        {
            messages.Create("13 01 05", specialCareUnitDeathIndicator);
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 01 05");
        }
    }

    public override void SpecialCareUnitDeathIndicator_13_01_52(IMessages messages, IFieldEdit specialCareUnitDeathIndicator, IFieldEdit specialCareUnit1)
    {
        // A death indicator is flagged when the first special care unit holds "99". The message
        // fires only when both conditions hold, and otherwise the edit is not applicable.
        if (specialCareUnit1.ValidateValue == "99" && specialCareUnitDeathIndicator.ValidateValue.Length > 0)
        {
            messages.Create("13 01 52",
                            specialCareUnitDeathIndicator,
                            specialCareUnit1);
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 01 52");
        }
    }

    public override void SpecialCareUnitDeathIndicator_13_01_51(IMessages messages, IFieldEdit specialCareUnitDeathIndicator, IFieldEdit dischargeDisposition)
    {
        // A filled death indicator is flagged whenever the discharge disposition is not exactly
        // "07". An empty indicator is never flagged, whatever the disposition.
        if (dischargeDisposition.ValidateValue != "07" && specialCareUnitDeathIndicator.ValidateValue.Length > 0)
        {
            messages.Create("13 01 51",
                            specialCareUnitDeathIndicator,
                            dischargeDisposition);
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 01 51");
        }
    }

    public override void SpecialCareUnit_13_02_16(IMessages messages, string institutionType, IFieldEdit specialCareUnit1)
    {
        // Only institution type "1" requires the first special care unit. An empty unit 1 under
        // any other type is not applicable.
        if (institutionType == "1" && specialCareUnit1.ValidateValue.Length == 0)
        {
            messages.Create("13 02 16",
                            specialCareUnit1);
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 02 16");
        }
    }

    /// <summary>
    /// A positive occurrenceNumber checks that single unit against the shared institution number.
    /// Zero scans all units until the first one that fails.
    /// </summary>
    public override void SpecialCareUnit_13_02_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> specialCareUnits, IFieldEdit institutionNumber)
    {
        if (occurrenceNumber > 0)
        {
            CheckSpecialCareUnit_13_02_05_A(messages, specialCareUnits[occurrenceNumber - 1], institutionNumber);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in specialCareUnits)
            {
                if (CheckSpecialCareUnit_13_02_05_A(messages, f, institutionNumber))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true after raising the message so the scan in the caller can stop.
    /// </summary>
    private bool CheckSpecialCareUnit_13_02_05_A(IMessages messages, IFieldEdit specialCareUnit, IFieldEdit institutionNumber)
    {
        // The set of accepted unit codes is rebuilt on every call. Lookups are exact and
        // case-sensitive string matches.
        HashSet<string> whiteList = ["10", "20", "25", "30", "35", "40", "45", "50", "51", "52", "53", "60", "70", "80", "90", "93", "95", "98", "99"];
        // Units are checked only when the value from institutionNumber.Left(1) is not "3". An
        // empty unit is never flagged. For example, "55" is flagged because it is absent from the
        // set, while "50" passes.
        if (institutionNumber.Left(1) != "3" && specialCareUnit.ValidateValue.Length > 0 &&
            !whiteList.Contains(specialCareUnit.ValidateValue))
        {
            messages.Create("13 02 05A",
                            specialCareUnit,
                            institutionNumber);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 02 05A");
            return false;
        }
    }

    public override void SpecialCareUnit_13_02_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> specialCareUnits)
    {
        if (occurrenceNumber > 0)
        {
            CheckSpecialCareUnit_13_02_05_B(messages, specialCareUnits[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in specialCareUnits)
            {
                if (CheckSpecialCareUnit_13_02_05_B(messages, f))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Code "99" is accepted only on the first occurrence.
    /// </summary>
    private bool CheckSpecialCareUnit_13_02_05_B(IMessages messages, IFieldEdit specialCareUnit)
    {
        // OccurrenceNumber is 1-based, so occurrence 2 or later holding "99" is flagged, while
        // occurrence 1 holding "99" is not applicable.
        if (specialCareUnit.OccurrenceNumber > 1 && specialCareUnit.ValidateValue == "99")
        {
            messages.Create("13 02 05B",
                            specialCareUnit);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 02 05B");
            return false;
        }
    }

    /// <summary>
    /// Complements CheckSpecialCareUnit_13_02_05_B from the other side: here unit 1 holding "99"
    /// forbids any later lines.
    /// </summary>
    public override void SpecialCareUnit_13_02_05_C(IMessages messages, IFieldEdit specialCareUnit1, List<IFieldEdit> specialCareUnitLines)
    {
        if (specialCareUnit1.ValidateValue == "99")
        {
            foreach (IFieldEdit specialCareUnit in specialCareUnitLines)
            {
                // The test on OccurrenceNumber skips unit 1 itself. The first later non-empty line
                // is paired with unit 1 in the message, and the return skips the not-applicable
                // key.
                if (specialCareUnit.OccurrenceNumber > 1 && specialCareUnit.ValidateValue.Length > 0)
                {
                    messages.Create("13 02 05C",
                                    specialCareUnit1,
                                    specialCareUnit);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("13 02 05C");
    }

    /// <summary>
    /// The single-occurrence path still passes the whole list, because the check compares one unit
    /// against all the others.
    /// </summary>
    public override void SpecialCareUnit_13_02_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> specialCareUnits)
    {
        if (occurrenceNumber > 0)
        {
            CheckSpecialCareUnit_13_02_51(messages, specialCareUnits[occurrenceNumber - 1], specialCareUnits);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit p in specialCareUnits)
            {
                if (CheckSpecialCareUnit_13_02_51(messages, p, specialCareUnits))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Code "50" cannot appear together with "51", "52" or "53" anywhere in the list.
    /// </summary>
    private bool CheckSpecialCareUnit_13_02_51(IMessages messages, IFieldEdit specialCareUnit, List<IFieldEdit> specialCareUnits)
    {
        if (specialCareUnit.ValidateValue == "50")
        {
            // The inner scan covers the full list, including the unit being checked, which cannot
            // match because it holds "50". The message names the "50" unit and the first
            // conflicting unit found.
            foreach (IFieldEdit g in specialCareUnits)
            {
                if (g.ValidateValue == "51" || g.ValidateValue == "52" || g.ValidateValue == "53")
                {
                    messages.Create("13 02 51",
                                    specialCareUnit,
                                    g);
                    return true;
                }
            }
        }
        messages.AddNotApplicableMessageKey("13 02 51");
        return false;
    }

    /// <summary>
    /// Admit dates and units are paired by the same 1-based occurrence, so the two lists must line
    /// up.
    /// </summary>
    public override void SCUAdmitDate_13_03_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> specialCareUnits)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_16(messages, scuAdmitDates[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_16(messages, f, specialCareUnits[f.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when a unit is recorded without its admit date.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_16(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit specialCareUnit)
    {
        // A unit that is filled and not "99" needs an admit date. An empty unit or "99" is not
        // applicable here and is handled by CheckSCUAdmitDate_13_03_05.
        if (specialCareUnit.ValidateValue != "99" && specialCareUnit.ValidateValue.Length > 0 && scuAdmitDate.ValidateValue.Length == 0)
        {
            messages.Create("13 03 16",
                            scuAdmitDate,
                            specialCareUnit);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 16");
            return false;
        }
    }

    public override void SCUAdmitDate_13_03_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> specialCareUnits)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_05(messages, scuAdmitDates[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_05(messages, f, specialCareUnits[f.OccurrenceNumber - 1]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The reverse of 13 03 16: this flags an admit date where no real unit exists.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_05(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit specialCareUnit)
    {
        // An empty unit or "99" must not carry an admit date. A filled date in that case raises
        // the message, and every other combination is not applicable.
        if (specialCareUnit.ValidateValue.Length == 0 || specialCareUnit.ValidateValue == "99")
        {
            if (scuAdmitDate.ValidateValue.Length > 0)
            {
                messages.Create("13 03 05",
                                scuAdmitDate,
                                specialCareUnit);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("13 03 05");
        return false;
    }

    public override void SCUAdmitDate_13_03_01_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_01_A(messages, scuAdmitDates[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_01_A(messages, f))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Only a filled value is tested, so an empty admit date is left to the completeness edits.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_01_A(IMessages messages, IFieldEdit scuAdmitDate)
    {
        // Any non-empty string that IsDate rejects is flagged.
        if (scuAdmitDate.ValidateValue.Length > 0 && !cCommonMethods.IsDate(scuAdmitDate.ValidateValue))
        {
            messages.Create("13 03 01A",
                            scuAdmitDate);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 01A");
            return false;
        }
    }

    public override void SCUAdmitDate_13_03_01_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, IFieldEdit admitDate)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_01_B(messages, scuAdmitDates[occurrenceNumber - 1], admitDate);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_01_B(messages, f, admitDate))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Compares dates only, with no times involved.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_01_B(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit admitDate)
    {
        // The message is raised when the hospital admit date is later than the unit admit date,
        // that is, when the unit stay begins before the admission. The same day compares equal and
        // passes. An unparsable value on either side makes the edit not applicable.
        if (cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
            DateTime.Compare(cCommonMethods.ParseDateTime(admitDate.ValidateValue), cCommonMethods.ParseDateTime(scuAdmitDate.ValidateValue)) > 0)
        {
            messages.Create("13 03 01B",
                            scuAdmitDate,
                            admitDate);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 01B");
            return false;
        }
    }

    public override void SCUAdmitDate_13_03_17_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> scuAdmitTimes, IFieldEdit admitDate, IFieldEdit admitTime)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_17_A(messages, scuAdmitDates[occurrenceNumber - 1], scuAdmitTimes[occurrenceNumber - 1], admitDate, admitTime);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_17_A(messages, f, scuAdmitTimes[f.OccurrenceNumber - 1], admitDate, admitTime))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The date-and-time version of 13 03 01B. It can catch a unit admitted earlier on the
    /// admission day, which a date-only comparison misses.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_17_A(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit scuAdmitTime, IFieldEdit admitDate, IFieldEdit admitTime)
    {
        // All four values must be valid. For example, an admission at 14:00 with a unit admit at
        // 09:00 on the same day compares greater than zero and is flagged.
        if (cCommonMethods.IsDate(admitDate.ValidateValue) && cCommonMethods.IsTime(admitTime.ValidateValue) &&
            cCommonMethods.IsDate(scuAdmitDate.ValidateValue) && cCommonMethods.IsTime(scuAdmitTime.ValidateValue) &&
            DateTime.Compare(cCommonMethods.ParseDateTime(admitDate.ValidateValue + " " + admitTime.ValidateValue), cCommonMethods.ParseDateTime(scuAdmitDate.ValidateValue + " " + scuAdmitTime.ValidateValue)) > 0)
        {
            messages.Create("13 03 17A",
                            scuAdmitDate,
                            scuAdmitTime,
                            admitDate,
                            admitTime);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 17A");
            return false;
        }
    }

    public override void SCUAdmitDate_13_03_19_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, IFieldEdit dischargeDate)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_19_A(messages, scuAdmitDates[occurrenceNumber - 1], dischargeDate);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_19_A(messages, f, dischargeDate))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Checks that the unit admit date does not fall after the hospital discharge date.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_19_A(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit dischargeDate)
    {
        // The message is raised when the discharge date is earlier than the unit admit date. The
        // same day passes, because Compare then returns 0.
        if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
            DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue), cCommonMethods.ParseDateTime(scuAdmitDate.ValidateValue)) < 0)
        {
            messages.Create("13 03 19A",
                            scuAdmitDate,
                            dischargeDate);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 19A");
            return false;
        }
    }

    public override void SCUAdmitDate_13_03_17_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> scuAdmitTimes, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
    {
        if (occurrenceNumber > 0)
        {
            CheckSCUAdmitDate_13_03_17_B(messages, scuAdmitDates[occurrenceNumber - 1], scuAdmitTimes[occurrenceNumber - 1], dischargeDate, dischargeTime);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                if (CheckSCUAdmitDate_13_03_17_B(messages, f, scuAdmitTimes[f.OccurrenceNumber - 1], dischargeDate, dischargeTime))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The date-and-time version of 13 03 19A, so a unit admit later on the discharge day is also
    /// caught.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_17_B(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit scuAdmitTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
    {
        // The discharge moment is compared with the unit admit moment, and a discharge strictly
        // earlier raises the message. Invalid parts make the edit not applicable.
        if (cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.IsTime(dischargeTime.ValidateValue) &&
            cCommonMethods.IsDate(scuAdmitDate.ValidateValue) && cCommonMethods.IsTime(scuAdmitTime.ValidateValue) &&
            DateTime.Compare(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue), cCommonMethods.ParseDateTime(scuAdmitDate.ValidateValue + " " + scuAdmitTime.ValidateValue)) < 0)
        {
            messages.Create("13 03 17B",
                            scuAdmitDate,
                            scuAdmitTime,
                            dischargeDate,
                            dischargeTime);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 17B");
            return false;
        }
    }

    /// <summary>
    /// Compares each unit's admit date with the previous unit's discharge date, so occurrence 1 has
    /// nothing to compare against.
    /// </summary>
    public override void SCUAdmitDate_13_03_19_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> scuDischargeDates)
    {
        // The bound is > 1, so an explicit request for occurrence 1 does nothing at all. For
        // occurrence 3, the admit date comes from index 2 and the discharge date from index 1,
        // which is occurrence 2.
        if (occurrenceNumber > 1)
        {
            CheckSCUAdmitDate_13_03_19_B(messages, scuAdmitDates[occurrenceNumber - 1], scuDischargeDates[occurrenceNumber - 2]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                // Checking OccurrenceNumber first short-circuits occurrence 1, which would
                // otherwise compute index -1 in scuDischargeDates.
                if (f.OccurrenceNumber > 1 && CheckSCUAdmitDate_13_03_19_B(messages, f, scuDischargeDates[f.OccurrenceNumber - 2]))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the previous unit was discharged after this unit was admitted, that is,
    /// when the two stays overlap by date.
    /// </summary>
    private bool CheckSCUAdmitDate_13_03_19_B(IMessages messages, IFieldEdit scuAdmitDate, IFieldEdit previousSCUDischargeDate)
    {
        // Equal dates pass, so one unit may end and the next begin on the same day.
        if (cCommonMethods.IsDate(previousSCUDischargeDate.ValidateValue) && cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
            DateTime.Compare(cCommonMethods.ParseDateTime(previousSCUDischargeDate.ValidateValue), cCommonMethods.ParseDateTime(scuAdmitDate.ValidateValue)) > 0)
        {
            messages.Create("13 03 19B",
                            scuAdmitDate,
                            previousSCUDischargeDate);
            return true;
        }
        else
        {
            messages.AddNotApplicableMessageKey("13 03 19B");
            return false;
        }
    }

    /// <summary>
    /// The date-and-time version of 13 03 19B. The admit lists are indexed by the current
    /// occurrence and the discharge lists by the previous one.
    /// </summary>
    public override void SCUAdmitDate_13_03_17_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> scuAdmitTimes, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> scuDischargeTimes)
    {
        // Occurrence 1 is excluded for the same reason as in 13 03 19B, so occurrenceNumber 1
        // leaves no message and no not-applicable key.
        if (occurrenceNumber > 1)
        {
            CheckSCUAdmitDate_13_03_17_C(messages, scuAdmitDates[occurrenceNumber - 1], scuAdmitTimes[occurrenceNumber - 1], scuDischargeDates[occurrenceNumber - 2], scuDischargeTimes[occurrenceNumber - 2]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (IFieldEdit f in scuAdmitDates)
            {
                // The OccurrenceNumber > 1 test guards the index - 2 lookups in both discharge
                // lists. The loop stops at the first overlapping pair.
                if (f.OccurrenceNumber > 1 && CheckSCUAdmitDate_13_03_17_C(messages, f, scuAdmitTimes[f.OccurrenceNumber - 1], scuDischargeDates[f.OccurrenceNumber - 2], scuDischargeTimes[f.OccurrenceNumber - 2]))
                {
                    break;
                }
            }
        }
    }
}
