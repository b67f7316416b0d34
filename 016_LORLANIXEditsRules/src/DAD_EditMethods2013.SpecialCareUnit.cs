/*
 * Runs the special care unit (SCU), Glasgow coma scale and basic option edits of
 * DAD_EditMethods2013. Each edit either records a message under its edit key through
 * IMessages.Create or records that key through AddNotApplicableMessageKey. Most SCU edits pair a
 * public override, which picks the occurrences to test, with a private Check method, which tests
 * one occurrence and returns true only when it created a message. An occurrenceNumber above zero
 * tests that single 1-based occurrence; zero walks the main list and stops at the first occurrence
 * that raises the message; a negative number does nothing. Companion lists are indexed by each
 * field's own OccurrenceNumber, and date-time values are parsed only after cCommonMethods has
 * accepted every part.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Raises 13 03 17C when the previous SCU discharge moment is later than this SCU admit
        /// moment. For example, a previous discharge at 10:00 and an admit at 09:30 on the same
        /// date give Compare &gt; 0 and a message, while equal moments pass. The four fields arrive
        /// already paired, so this method does no occurrence lookup of its own.
        /// </summary>
        private bool CheckSCUAdmitDate_13_03_17_C(IMessages messages,
            IFieldEdit scuAdmitDate, IFieldEdit scuAdmitTime,
            IFieldEdit previousSCUDischargeDate, IFieldEdit previousSCUDischargeTime)
        {
            // The && chain short-circuits, so ParseDateTime runs only after all four parts pass
            // IsDate or IsTime. A blank or malformed part therefore makes the edit not applicable
            // rather than reaching the parse. Each date is joined to its time with a space to form
            // one value.
            if (cCommonMethods.IsDate(previousSCUDischargeDate.ValidateValue) &&
                cCommonMethods.IsTime(previousSCUDischargeTime.ValidateValue) &&
                cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
                cCommonMethods.IsTime(scuAdmitTime.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        previousSCUDischargeDate.ValidateValue + " " + previousSCUDischargeTime.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuAdmitDate.ValidateValue + " " + scuAdmitTime.ValidateValue)
                ) > 0
            )
            {
                // All four fields are attached, so the message points at both the admit values and
                // the previous discharge values.
                messages.Create("13 03 17C", new IFieldEdit[] { scuAdmitDate, scuAdmitTime, previousSCUDischargeDate, previousSCUDischargeTime });
                return true;
            }

            // Every path that does not create the message records the not-applicable key, and the
            // method returns false so a looping caller moves on.
            messages.AddNotApplicableMessageKey("13 03 17C");
            return false;
        }

        /// <summary>
        /// Dispatcher for edit 13 04 16. occurrenceNumber is 1-based, so occurrence 1 reads element
        /// 0 of both lists.
        /// </summary>
        public override void SCUAdmitTime_13_04_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitTimes, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUAdmitTime_13_04_16(messages, scuAdmitTimes[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // With zero, the loop ends at the first admit time that raises the message, so
                // each call creates at most one 13 04 16 message. Occurrences tested before that
                // point have each recorded the not-applicable key.
                foreach (var fieldEdit in scuAdmitTimes)
                {
                    // The unit is looked up by the admit time's own OccurrenceNumber, not by loop
                    // position. specialCareUnits must therefore hold an entry at every
                    // OccurrenceNumber - 1, or the List indexer throws
                    // ArgumentOutOfRangeException.
                    if (CheckSCUAdmitTime_13_04_16(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
						break;
                }
            }
        }
        
        private bool CheckSCUAdmitTime_13_04_16(IMessages messages,
            IFieldEdit scuAdmitTime, IFieldEdit specialCareUnit)
        {
            // Flags a unit that is filled and is not "99" but has a blank admit time. For example,
            // unit "10" with a blank time raises 13 04 16, while a unit of "99" or a blank unit
            // never does, whatever the time holds.
            if (specialCareUnit.ValidateValue != "99" &&
                specialCareUnit.ValidateValue.Length != 0 &&
                scuAdmitTime.ValidateValue.Length == 0
            )
            {
                messages.Create("13 04 16", new IFieldEdit[] { scuAdmitTime, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 04 16");
            return false;
        }

        /// <summary>
        /// Dispatcher for 13 04 05A, with the same occurrence selection and early stop as the 13 04
        /// 16 dispatcher.
        /// </summary>
        public override void SCUAdmitTime_13_04_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitTimes, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUAdmitTime_13_04_05_A(messages, scuAdmitTimes[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuAdmitTimes)
                {
                    if (CheckSCUAdmitTime_13_04_05_A(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        private bool CheckSCUAdmitTime_13_04_05_A(IMessages messages,
            IFieldEdit scuAdmitTime, IFieldEdit specialCareUnit)
        {
            // This is the reverse of 13 04 16: a blank or "99" unit combined with any non-empty
            // admit time raises 13 04 05A. A filled unit other than "99" never raises it.
            if (
                (specialCareUnit.ValidateValue.Length == 0 || specialCareUnit.ValidateValue == "99") &&
                scuAdmitTime.ValidateValue.Length != 0
            )
            {
                messages.Create("13 04 05A", new IFieldEdit[] { scuAdmitTime, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 04 05A");
            return false;
        }

        /// <summary>
        /// Needs only the admit time list, because this edit does not look at the unit.
        /// </summary>
        public override void SCUAdmitTime_13_04_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuAdmitTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUAdmitTime_13_04_05_B(messages, scuAdmitTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuAdmitTimes)
                {
                    if (CheckSCUAdmitTime_13_04_05_B(messages, fieldEdit))
                        break;
                }
            }
        }

        private bool CheckSCUAdmitTime_13_04_05_B(IMessages messages,
            IFieldEdit scuAdmitTime)
        {
            // A blank time never raises 13 04 05B. A non-empty time raises it whenever
            // cCommonMethods.IsTimeUnknown returns false for that value.
            if (
                scuAdmitTime.ValidateValue.Length > 0 &&
                !cCommonMethods.IsTimeUnknown(scuAdmitTime.ValidateValue)
            )
            {
                messages.Create("13 04 05B", new IFieldEdit[] { scuAdmitTime });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 04 05B");
            return false;
        }

        /// <summary>
        /// Dispatcher for 13 05 16; it pairs each SCU discharge date with the unit at the same
        /// occurrence.
        /// </summary>
        public override void SCUDischargeDate_13_05_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_16(messages, scuDischargeDates[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_16(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeDate_13_05_16(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit specialCareUnit)
        {
            // Applies the 13 04 16 rule to the discharge date: a filled unit other than "99" with
            // a blank discharge date raises the message.
            if (specialCareUnit.ValidateValue != "99" &&
                specialCareUnit.ValidateValue.Length != 0 &&
                scuDischargeDate.ValidateValue.Length == 0
            )
            {
                messages.Create("13 05 16", new IFieldEdit[] { scuDischargeDate, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 16");
            return false;
        }

        /// <summary>
        /// Dispatcher for 13 05 05; like the others, a paired list shorter than the highest
        /// occurrence number makes the indexer throw.
        /// </summary>
        public override void SCUDischargeDate_13_05_05(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_05(messages, scuDischargeDates[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_05(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        private bool CheckSCUDischargeDate_13_05_05(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit specialCareUnit)
        {
            // A blank or "99" unit that still carries a discharge date raises 13 05 05.
            if (
                (specialCareUnit.ValidateValue.Length == 0 || specialCareUnit.ValidateValue == "99") &&
                scuDischargeDate.ValidateValue.Length != 0
            )
            {
                messages.Create("13 05 05", new IFieldEdit[] { scuDischargeDate, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 05");
            return false;
        }

        /// <summary>
        /// Format check on the SCU discharge dates alone, with no companion list.
        /// </summary>
        public override void SCUDischargeDate_13_05_01(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_01(messages, scuDischargeDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_01(messages, fieldEdit))
                        break;
                }
            }
        }

        private bool CheckSCUDischargeDate_13_05_01(IMessages messages,
            IFieldEdit scuDischargeDate)
        {
            // A blank date is not applicable here. Only a non-empty value that
            // cCommonMethods.IsDate rejects raises 13 05 01.
            if (
                scuDischargeDate.ValidateValue.Length > 0 &&
                !cCommonMethods.IsDate(scuDischargeDate.ValidateValue)
            )
            {
                messages.Create("13 05 01", new IFieldEdit[] { scuDischargeDate });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 01");
            return false;
        }

        /// <summary>
        /// admitDate is one shared field that is compared against the SCU discharge date of each
        /// occurrence tested.
        /// </summary>
        public override void SCUDischargeDate_13_05_19_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, IFieldEdit admitDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_19_A(messages, scuDischargeDates[occurrenceNumber - 1], admitDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_19_A(messages, fieldEdit, admitDate))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeDate_13_05_19_A(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit admitDate)
        {
            // Revision# 3.8.2.0
            if (
                cCommonMethods.IsDate(admitDate.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        admitDate.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue)
                ) > 0
            )
            {
                // Reached when both values pass IsDate and admitDate parses later than the SCU
                // discharge date. For example, an admit on the 5th and an SCU discharge on the 4th
                // of the same month give Compare > 0. A same-day pair passes because only dates
                // are compared.
                messages.Create("13 05 19A", new IFieldEdit[] { scuDischargeDate, admitDate });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 19A");
            return false;
        }

        // Revision# 3.8.1.0
        public override void SCUDischargeDate_13_05_17_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> scuDischargeTimes, IFieldEdit admitDate, IFieldEdit admitTime)
        {
            // A single occurrence takes its date and time from the same index, and the shared
            // admitDate and admitTime are used for every occurrence.
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_17_A(messages, scuDischargeDates[occurrenceNumber - 1], scuDischargeTimes[occurrenceNumber - 1], admitDate, admitTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    // The matching discharge time is fetched by the date's OccurrenceNumber before
                    // the call, so each date is compared together with its own time.
                    IFieldEdit scuDischargeTime = scuDischargeTimes[fieldEdit.OccurrenceNumber - 1];
                    if (CheckSCUDischargeDate_13_05_17_A(messages, fieldEdit, scuDischargeTime, admitDate, admitTime))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeDate_13_05_17_A(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit scuDischargeTime, IFieldEdit admitDate, IFieldEdit admitTime)
        {
            // Revision# 3.8.2.0
            if (
                cCommonMethods.IsDate(admitDate.ValidateValue) &&
                cCommonMethods.IsTime(admitTime.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                cCommonMethods.IsTime(scuDischargeTime.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        admitDate.ValidateValue + " " + admitTime.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue + " " + scuDischargeTime.ValidateValue)
                ) > 0
            )
            {
                // Reached when all four parts are valid and admit date plus time is later than SCU
                // discharge date plus time. For example, an admit at 14:00 and an SCU discharge at
                // 13:00 on the same date raise 13 05 17A, while an equal moment passes.
                messages.Create("13 05 17A", new IFieldEdit[] { scuDischargeDate, scuDischargeTime, admitDate, admitTime });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 17A");
            return false;
        }

        // Revision# 3.8.2.0
        public override void SCUDischargeDate_13_05_19_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, IFieldEdit dischargeDate)
        {
            // dischargeDate is a single shared field, compared with the SCU discharge date of each
            // occurrence tested.
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_19_B(messages, scuDischargeDates[occurrenceNumber - 1], dischargeDate);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_19_B(messages, fieldEdit, dischargeDate))
                        break;
                }
            }
        }

        // Revision# 3.8.2.0
        private bool CheckSCUDischargeDate_13_05_19_B(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit dischargeDate)
        {
            // Here Compare < 0 means dischargeDate is earlier than the SCU discharge date. For
            // example, dischargeDate on the 3rd against an SCU discharge on the 4th raises 13 05
            // 19B, while the same day passes.
            if (
                cCommonMethods.IsDate(dischargeDate.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        dischargeDate.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue)
                ) < 0
            )
            {
                messages.Create("13 05 19B", new IFieldEdit[] { scuDischargeDate, dischargeDate });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 19B");
            return false;
        }

        // Revision# 3.8.2.0
        public override void SCUDischargeDate_13_05_17_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> scuDischargeTimes, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // Pairs each SCU discharge date with its own discharge time, while dischargeDate and
            // dischargeTime stay the same for every occurrence.
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_17_B(messages, scuDischargeDates[occurrenceNumber - 1], scuDischargeTimes[occurrenceNumber - 1], dischargeDate, dischargeTime);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    IFieldEdit scuDischargeTime = scuDischargeTimes[fieldEdit.OccurrenceNumber - 1];
                    if (CheckSCUDischargeDate_13_05_17_B(messages, fieldEdit, scuDischargeTime, dischargeDate, dischargeTime))
                        break;
                }
            }
        }

        // Revision# 3.8.2.0
        private bool CheckSCUDischargeDate_13_05_17_B(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit scuDischargeTime, IFieldEdit dischargeDate, IFieldEdit dischargeTime)
        {
            // All four guards must pass before the joined date-time strings are parsed. The
            // message follows only when dischargeDate plus dischargeTime is strictly earlier than
            // the SCU discharge moment, so equal moments pass.
            if (
                cCommonMethods.IsDate(dischargeDate.ValidateValue) &&
                cCommonMethods.IsDate(dischargeTime.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeTime.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        dischargeDate.ValidateValue + " " + dischargeTime.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue + " " + scuDischargeTime.ValidateValue)
                ) < 0
            )
            {
                messages.Create("13 05 17B", new IFieldEdit[] { scuDischargeDate, scuDischargeTime, dischargeDate, dischargeTime });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 17B");
            return false;
        }

        // Revision# 3.8.4.0
        public override void SCUDischargeDate_13_05_19_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> scuAdmitDates)
        {
            // Dispatcher for 13 05 19C; it pairs each SCU discharge date with the SCU admit date
            // of the same stay.
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_19_C(messages, scuDischargeDates[occurrenceNumber - 1], scuAdmitDates[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    if (CheckSCUDischargeDate_13_05_19_C(messages, fieldEdit, scuAdmitDates[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        // Revision# 3.8.4.0
        private bool CheckSCUDischargeDate_13_05_19_C(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit scuAdmitDate)
        {
            // Compares the two dates of one SCU stay. An admit date after the discharge date
            // raises 13 05 19C, but a same-day stay passes, because only dates are compared and
            // the test is > 0.
            if (
                cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        scuAdmitDate.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue)
                ) > 0
            )
            {
                messages.Create("13 05 19C", new IFieldEdit[] { scuDischargeDate, scuAdmitDate });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 19C");
            return false;
        }

        // Revision# 3.8.4.0
        public override void SCUDischargeDate_13_05_17_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeDates, List<IFieldEdit> scuDischargeTimes, List<IFieldEdit> scuAdmitDates, List<IFieldEdit> scuAdmitTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeDate_13_05_17_C(messages, scuDischargeDates[occurrenceNumber - 1], scuDischargeTimes[occurrenceNumber - 1], scuAdmitDates[occurrenceNumber - 1], scuAdmitTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeDates)
                {
                    // One index, taken from the discharge date's OccurrenceNumber, selects the
                    // discharge time, admit date and admit time of the same stay. All four lists
                    // must therefore line up by occurrence.
                    int index = fieldEdit.OccurrenceNumber - 1;
                    IFieldEdit scuDischargeTime = scuDischargeTimes[index], scuAdmitDate = scuAdmitDates[index], scuAdmitTime = scuAdmitTimes[index];
                    if (CheckSCUDischargeDate_13_05_17_C(messages, fieldEdit, scuDischargeTime, scuAdmitDate, scuAdmitTime))
                        break;
                }
            }
        }

        // Revision# 3.8.4.0
        private bool CheckSCUDischargeDate_13_05_17_C(IMessages messages,
            IFieldEdit scuDischargeDate, IFieldEdit scuDischargeTime, IFieldEdit scuAdmitDate, IFieldEdit scuAdmitTime)
        {
            // The >= 0 test flags an admit moment later than or equal to the discharge moment. So
            // an admit and a discharge both at 08:00 on the same date raise 13 05 17C, unlike the
            // strict comparisons used by 17A and 17B.
            if (
                cCommonMethods.IsDate(scuAdmitDate.ValidateValue) &&
                cCommonMethods.IsTime(scuAdmitTime.ValidateValue) &&
                cCommonMethods.IsDate(scuDischargeDate.ValidateValue) &&
                cCommonMethods.IsTime(scuDischargeTime.ValidateValue) &&
                DateTime.Compare(
                    cCommonMethods.ParseDateTime(
                        scuAdmitDate.ValidateValue + " " + scuAdmitTime.ValidateValue),
                    cCommonMethods.ParseDateTime(
                        scuDischargeDate.ValidateValue + " " + scuDischargeTime.ValidateValue)
                ) >= 0
            )
            {
                messages.Create("13 05 17C", new IFieldEdit[] { scuDischargeDate, scuDischargeTime, scuAdmitDate, scuAdmitTime });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 05 17C");
            return false;
        }

        /// <summary>
        /// Dispatcher for 13 06 16, which pairs each SCU discharge time with the unit at the same
        /// occurrence.
        /// </summary>
        public override void SCUDischargeTime_13_06_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeTimes, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeTime_13_06_16(messages, scuDischargeTimes[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeTimes)
                {
                    if (CheckSCUDischargeTime_13_06_16(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeTime_13_06_16(IMessages messages,
            IFieldEdit scuDischargeTime, IFieldEdit specialCareUnit)
        {
            // Same rule as 13 04 16, applied to the discharge time: a filled unit other than "99"
            // with a blank time raises the message.
            if (specialCareUnit.ValidateValue != "99" &&
                specialCareUnit.ValidateValue.Length != 0 &&
                scuDischargeTime.ValidateValue.Length == 0)
            {
                messages.Create("13 06 16", new IFieldEdit[] { scuDischargeTime, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 06 16");
            return false;
        }

        /// <summary>
        /// Dispatcher for 13 06 05A, the counterpart of 13 06 16.
        /// </summary>
        public override void SCUDischargeTime_13_06_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeTimes, List<IFieldEdit> specialCareUnits)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeTime_13_06_05_A(messages, scuDischargeTimes[occurrenceNumber - 1], specialCareUnits[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeTimes)
                {
                    if (CheckSCUDischargeTime_13_06_05_A(messages, fieldEdit, specialCareUnits[fieldEdit.OccurrenceNumber - 1]))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeTime_13_06_05_A(IMessages messages,
            IFieldEdit scuDischargeTime, IFieldEdit specialCareUnit)
        {
            // Revision# 3.8.2.0
            if (
                (specialCareUnit.ValidateValue.Length == 0 || specialCareUnit.ValidateValue == "99") &&
                scuDischargeTime.ValidateValue.Length != 0
            )
            {
                // Reached when the unit is blank or "99" yet a discharge time is present.
                messages.Create("13 06 05A", new IFieldEdit[] { scuDischargeTime, specialCareUnit });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 06 05A");
            return false;
        }

        /// <summary>
        /// Time-format dispatcher that needs only the discharge time list.
        /// </summary>
        public override void SCUDischargeTime_13_06_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> scuDischargeTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckSCUDischargeTime_13_06_05_B(messages, scuDischargeTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (var fieldEdit in scuDischargeTimes)
                {
                    if (CheckSCUDischargeTime_13_06_05_B(messages, fieldEdit))
                        break;
                }
            }
        }

        // Revision# 3.8.1.0
        private bool CheckSCUDischargeTime_13_06_05_B(IMessages messages,
            IFieldEdit scuDischargeTime)
        {
            // Revision# 3.8.2.0
            if (
                scuDischargeTime.ValidateValue.Length > 0 &&
                !cCommonMethods.IsTimeUnknown(scuDischargeTime.ValidateValue)
            )
            {
                // Reached for a non-empty discharge time for which cCommonMethods.IsTimeUnknown
                // returns false; a blank time never gets here.
                messages.Create("13 06 05B", new IFieldEdit[] { scuDischargeTime });
                return true;
            }

            messages.AddNotApplicableMessageKey("13 06 05B");
            return false;
        }

        // Revision# 3.8.4.0
        public override void GlasgowComaScale_13_09_05_A(IMessages messages, IFieldEdit glasgowComaScale)
        {
            // The set is rebuilt on every call, and matching is exact and case-sensitive. The
            // two-digit strings "03" through "15" and "99" pass, while "3" or "16" raise 13 09
            // 05A.
            HashSet<String> validValues =
                new HashSet<String> {
                    "03", "04", "05", "06", "07", "08", "09", "10", "11",
                    "12", "13", "14", "15", "99"
                };

            // A blank score is not applicable to this edit, because the length test comes first.
            if (glasgowComaScale.ValidateValue.Length > 0 &&
                !validValues.Contains(glasgowComaScale.ValidateValue))
            {
                messages.Create("13 09 05A", new IFieldEdit[] { glasgowComaScale });
                return;
            }

            messages.AddNotApplicableMessageKey("13 09 05A");
        }

        // Revision# 3.8.4.0
        public override void GlasgowComaScale_13_09_16(IMessages messages, eModuleID moduleID,
            String institutionType, int ageYears, IFieldEdit glasgowComaScale,
            List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Diagnosis type values that count toward the edit; they are compared with the
            // upper-cased type.
            HashSet<String> validValues =
                new HashSet<String> { "M", "1", "2", "W", "X", "Y" };

            // Walks the diagnoses in list order and stops at the first one that meets every
            // condition, so each call creates at most one message, naming that diagnosis.
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // fourDigits holds the result of Left(3), which is compared below with "S06".
                String fourDigits = diagnosisCode.Left(3);
                // The type comes from diagnosisTypes at the code's OccurrenceNumber - 1 and is
                // upper-cased, so a lower-case "w" matches "W".
                String typeCode = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();

                // For example, ageYears 4, a code whose Left(3) is "S06", type "1" and a blank
                // score raise 13 09 16. The same case with ageYears 3 does not, because the test
                // is strictly > 3, and a filled score never raises it.
                if (fourDigits == "S06" && validValues.Contains(typeCode) && ageYears > 3
                    && glasgowComaScale.ValidateValue.Length == 0)
                {
                    messages.Create("13 09 16", new IFieldEdit[] {
                        glasgowComaScale, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                    });

                    // Returning here skips the not-applicable key, which is recorded only when no
                    // diagnosis qualifies.
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("13 09 16");
        }

        // Revision# 3.8.4.0
        public override void GlasgowComaScale_13_09_05_B(IMessages messages, IFieldEdit glasgowComaScale, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            HashSet<String> validValues =
                new HashSet<String> { "M", "1", "2", "W", "X", "Y" };
            // Set once any diagnosis has a Left(3) of "S06" and a listed type; age plays no part
            // in this edit.
            bool isFound = false;

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                String fourDigits = diagnosisCode.Left(3);
                String typeCode = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();
                
                if (fourDigits == "S06" && validValues.Contains(typeCode))
                {
                    isFound = true;
                    // One qualifying diagnosis is enough, so the search stops early.
                    break;
                }
            }

            // A non-empty score raises 13 09 05B whenever no diagnosis qualifies. This includes an
            // empty diagnosisCodes list, because isFound then stays false.
            if(!isFound && glasgowComaScale.ValidateValue.Length != 0)
            {
                messages.Create("13 09 05B", new IFieldEdit[] { glasgowComaScale });
                return;
            }

            messages.AddNotApplicableMessageKey("13 09 05B");
        }

        // Revision# 3.8.4.0
        public override void BasicOption1_14_01_05(IMessages messages, IFieldEdit basicOption1)
        {
            // The "Z" test sits outside the parentheses and ignores the other tests, so "Z" or "z"
            // raises 14 01 05 even if IsAlpha accepts it. Any other non-empty value raises it only
            // when both IsAlpha and IsNumber reject it, and a blank value never does.
            if ((basicOption1.ValidateValue.Length > 0 &&
                !cCommonMethods.IsAlpha(basicOption1.ValidateValue) &&
                ! cCommonMethods.IsNumber(basicOption1.ValidateValue)) ||
                basicOption1.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("14 01 05", new IFieldEdit[] { basicOption1 });
                return;
            }

            messages.AddNotApplicableMessageKey("14 01 05");
        }

        // Revision# 3.8.4.0
        public override void BasicOption2_14_02_05(IMessages messages, IFieldEdit basicOption2)
        {
            // Same rule as 14 01 05, applied to basicOption2 and reported under 14 02 05.
            if ((basicOption2.ValidateValue.Length > 0 &&
                !cCommonMethods.IsAlpha(basicOption2.ValidateValue) &&
                !cCommonMethods.IsNumber(basicOption2.ValidateValue)) ||
                basicOption2.ValidateValue.ToUpper() == "Z")
            {
                messages.Create("14 02 05", new IFieldEdit[] { basicOption2 });
                return;
            }

            messages.AddNotApplicableMessageKey("14 02 05");
        }

    }
}
