/*
 * Edit rules for one partial class of the 2013 NACRS edit methods, covering disposition date and
 * time, date and time the patient left ED, and ambulance arrival date. Each rule reads the
 * ValidateValue strings of its fields and ends in one of two calls: messages.Create with the rule
 * number and the fields involved, or messages.AddNotApplicableMessageKey with the rule number. The
 * two intervention rules, 11617 and 11618, work per occurrence and can end in neither call. Many
 * rules skip the module levels DS, CL and CLT. Ordering rules build a "date time" string for each
 * side, or use the date alone when times are not usable, and treat a positive
 * cCommonMethods.DateDiffCompare result as the failing case. The rules keep no state of their own,
 * so they can run in any order against the same IMessages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Compares the full disposition date-time with the full triage date-time. Each side is
        /// built as date + " " + time, so a date D and time T become the single string "D T" before
        /// DateDiffCompare sees it.
        /// </summary>
        public override void DispositionDate_11406(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime,
            IFieldEdit triageDate,
            IFieldEdit triageTime)
        {
            // True for the three module levels this rule does not cover; for those levels the rule
            // always records not applicable.
            bool excludeAmbulatoryModuleLevels =
                ambulatoryModuleLevel == "DS" ||
                ambulatoryModuleLevel == "CL" ||
                ambulatoryModuleLevel == "CLT";

            // Despite the name, this is true when any of the four parts fails IsDate or IsTime,
            // not only when a value is empty.
            bool nullValidateValue =
                !cCommonMethods.IsDate(dispositionDate.ValidateValue) ||
                !cCommonMethods.IsTime(dispositionTime.ValidateValue) ||
                !cCommonMethods.IsDate(triageDate.ValidateValue) ||
                !cCommonMethods.IsTime(triageTime.ValidateValue);

            // Because && short-circuits, DateDiffCompare runs only for covered levels with four
            // well-formed parts. Every other outcome, including a non-positive comparison, falls
            // into the not-applicable branch.
            if (!excludeAmbulatoryModuleLevels && !nullValidateValue &&
                cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue, triageDate.ValidateValue + " " + triageTime.ValidateValue) > 0)
            {
                messages.Create("11406", dispositionDate, dispositionTime, triageDate, triageTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11406");
            }
        }

        /// <summary>
        /// Date-only counterpart of 11406: the comparison below uses the two dates without their
        /// times. All four fields are still passed to Create so the message names them.
        /// </summary>
        public override void DispositionDate_11407(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime,
            IFieldEdit triageDate,
            IFieldEdit triageTime)
        {
            bool excludeAmbulatoryModuleLevels =
                ambulatoryModuleLevel == "DS" ||
                ambulatoryModuleLevel == "CL" ||
                ambulatoryModuleLevel == "CLT";

            bool nullValidateValue =
                !cCommonMethods.IsDate(dispositionDate.ValidateValue) || cCommonMethods.IsTime(dispositionTime.ValidateValue) ||
                !cCommonMethods.IsDate(triageDate.ValidateValue) || cCommonMethods.IsTime(triageTime.ValidateValue);

            if (!excludeAmbulatoryModuleLevels && !nullValidateValue &&
                (cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue, triageDate.ValidateValue) > 0))
            {
                messages.Create("11407", dispositionDate, dispositionTime, triageDate, triageTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11407");
            }
        }

        /// <summary>
        /// Full date-time comparison of disposition against registration. This rule applies to
        /// every module level, because ambulatoryModuleLevel is not consulted.
        /// </summary>
        public override void DispositionDate_11408(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime,
            IFieldEdit registrationDate,
            IFieldEdit registrationTime)
        {
            // The literal disposition time 99:99 is kept out before IsTime runs. Records with that
            // literal are instead handled by DispositionDate_11409, which compares dates only.
            if (cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
                dispositionTime.ValidateValue != "99:99" &&
                cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
                cCommonMethods.IsDate(registrationDate.ValidateValue) &&
                cCommonMethods.IsTime(registrationTime.ValidateValue))
            {
                // Both the failed comparison here and the malformed-input branch below record the
                // same not-applicable key, so callers cannot tell the two apart.
                if (cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 0) {
                    messages.Create("11408", dispositionDate, dispositionTime, registrationDate, registrationTime);
                } else {
                    messages.AddNotApplicableMessageKey("11408");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("11408");
            }
        }

        /// <summary>
        /// Date-only check against registration, used only when the disposition time holds the
        /// literal 99:99. The registration time is not examined, though it is passed to Create.
        /// </summary>
        public override void DispositionDate_11409(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime,
            IFieldEdit registrationDate,
            IFieldEdit registrationTime)
        {
            // The literal test comes first, so any other time value, valid or not, goes straight
            // to not applicable without parsing the dates.
            if (dispositionTime.ValidateValue == "99:99"
                && cCommonMethods.IsDate(dispositionDate.ValidateValue)
                && cCommonMethods.IsDate(registrationDate.ValidateValue)
                && cCommonMethods.DateDiffCompare(dispositionDate.ValidateValue, registrationDate.ValidateValue) > 0)
            {
                messages.Create("11409", dispositionDate, dispositionTime, registrationDate, registrationTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11409");
            }
        }

        /// <summary>
        /// Raises 11502 when the disposition time is non-empty and IsTimeUnknown returns false for
        /// it. An empty time is not applicable, and the module level is not consulted.
        /// </summary>
        public override void DispositionTime_11502(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionTime)
        {
            if (dispositionTime.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(dispositionTime.ValidateValue))
            {
                messages.Create("11502", dispositionTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11502");
            }
        }

        /// <summary>
        /// Checks presence only: a non-empty disposition date with an empty disposition time raises
        /// 11503. Neither value is checked for date or time validity here.
        /// </summary>
        public override void DispositionTime_11503(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit dispositionTime,
            IFieldEdit dispositionDate)
        {
            if (dispositionDate.ValidateValue.Length > 0 && dispositionTime.ValidateValue.Length == 0)
            {
                messages.Create("11503", dispositionDate, dispositionTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11503");
            }
        }

        /// <summary>
        /// Requires a date patient left ED for the visit disposition codes in the set below. It
        /// applies only when the care group is exactly "ED" and the module level is not DS, CL or
        /// CLT.
        /// </summary>
        public override void DatePatientLeftED_11601(IMessages messages,
            string ambulatoryModuleLevel,
            string ambulatoryCareGroup,
            IFieldEdit datePatientLeftED,
            IFieldEdit visitDisposition)
        {
            // The set is rebuilt on every call, and membership is an exact string match: "06" is
            // in the set but "6" is not.
            HashSet<string> patientsWhoLeft = new HashSet<string>() { "06", "07", "08", "09", "12", "13", "14" };

            // The message fires only when the date is completely empty. A present but malformed
            // date is left to DatePatientLeftED_11602.
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                ambulatoryCareGroup == "ED" &&
                patientsWhoLeft.Contains(visitDisposition.ValidateValue) &&
                datePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("11601", datePatientLeftED, visitDisposition);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11601");
            }
        }

        /// <summary>
        /// Raises 11602 for a date patient left ED that is non-empty but fails IsDate. An empty
        /// date is not applicable here; its absence is checked by 11601 and 11604.
        /// </summary>
        public override void DatePatientLeftED_11602(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED)
        {
            if (ambulatoryModuleLevel != "DS" &&
                                ambulatoryModuleLevel != "CL" &&
                                ambulatoryModuleLevel != "CLT" &&
                                datePatientLeftED.ValidateValue.Length > 0 &&
                                !cCommonMethods.IsDate(datePatientLeftED.ValidateValue))
            {
                messages.Create("11602", datePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11602");
            }
        }

        /// <summary>
        /// Raises 11603 when any date patient left ED is given while the care group is anything
        /// other than "ED". This includes an empty or null-free group string such as "". The module
        /// level is not consulted.
        /// </summary>
        public override void DatePatientLeftED_11603(IMessages messages,
            string ambulatoryModuleLevel,
            string ambulatoryCareGroup,
            IFieldEdit datePatientLeftED)
        {
            if (ambulatoryCareGroup != "ED" && datePatientLeftED.ValidateValue.Length > 0)
            {
                messages.Create("11603", datePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11603");
            }
        }

        /// <summary>
        /// Presence-only pairing check: a non-empty time with an empty date raises 11604 for
        /// covered module levels. TimePatientLeftED_11704 checks the reverse case.
        /// </summary>
        public override void DatePatientLeftED_11604(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                timePatientLeftED.ValidateValue.Length > 0 && datePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("11604", datePatientLeftED, timePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11604");
            }
        }

        /// <summary>
        /// Full date-time comparison of the date patient left ED against arrival. It runs only when
        /// all four parts are well formed and the module level is covered.
        /// </summary>
        public override void DatePatientLeftED_11605(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit arrivalDate,
            IFieldEdit arrivalTime)
        {
            if (
                ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(arrivalDate.ValidateValue) &&
                cCommonMethods.IsTime(arrivalTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue, arrivalDate.ValidateValue + " " + arrivalTime.ValidateValue) > 0
                )
            {
                messages.Create("11605", datePatientLeftED, timePatientLeftED, arrivalDate, arrivalTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11605");
            }
        }

        /// <summary>
        /// Date-only counterpart of 11605, which applies when both times fail IsTime. If exactly
        /// one of the two times is valid, neither 11605 nor 11606 can fire.
        /// </summary>
        public override void DatePatientLeftED_11606(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit arrivalDate,
            IFieldEdit arrivalTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                !cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(arrivalDate.ValidateValue) &&
                !cCommonMethods.IsTime(arrivalTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, arrivalDate.ValidateValue) > 0)
            {
                messages.Create("11606", datePatientLeftED, timePatientLeftED, arrivalDate, arrivalTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11606");
            }
        }

        /// <summary>
        /// Full date-time comparison of the date patient left ED against triage. It follows the
        /// same pattern as 11605, with triage fields in place of arrival.
        /// </summary>
        public override void DatePatientLeftED_11607(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit triageDate,
            IFieldEdit triageTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(triageDate.ValidateValue) &&
                cCommonMethods.IsTime(triageTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue, triageDate.ValidateValue + " " + triageTime.ValidateValue) > 0)
            {
                messages.Create("11607", datePatientLeftED, timePatientLeftED, triageDate, triageTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11607");
            }
        }

        /// <summary>
        /// Date-only counterpart of 11607, used when both the left-ED time and the triage time fail
        /// IsTime. A mix of one valid and one invalid time satisfies neither rule.
        /// </summary>
        public override void DatePatientLeftED_11608(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit triageDate,
            IFieldEdit triageTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && !cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(triageDate.ValidateValue) &&
                !cCommonMethods.IsTime(triageTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, triageDate.ValidateValue) > 0)
            {
                messages.Create("11608", datePatientLeftED, timePatientLeftED, triageDate, triageTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11608");
            }
        }

        /// <summary>
        /// Full date-time comparison against registration, written with the same two flags as
        /// DispositionDate_11406. The nullValidateValue flag is true when any of the four parts is
        /// malformed.
        /// </summary>
        public override void DatePatientLeftED_11609(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit registrationDate,
            IFieldEdit registrationTime)
        {
            bool excludeAmbulatoryModuleLevels =
                ambulatoryModuleLevel == "DS" ||
                ambulatoryModuleLevel == "CL" ||
                ambulatoryModuleLevel == "CLT";

            bool nullValidateValue =
                !cCommonMethods.IsDate(datePatientLeftED.ValidateValue) || !cCommonMethods.IsTime(timePatientLeftED.ValidateValue) ||
                !cCommonMethods.IsDate(registrationDate.ValidateValue) || !cCommonMethods.IsTime(registrationTime.ValidateValue);

            // The concatenation spans two lines, but it still builds "leftDate leftTime" and
            // "regDate regTime" as the two arguments to DateDiffCompare.
            if (!excludeAmbulatoryModuleLevels && !nullValidateValue && cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " +
                    timePatientLeftED.ValidateValue, registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 0)
            {
                messages.Create("11609", datePatientLeftED, timePatientLeftED, registrationDate, registrationTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11609");
            }
        }

        /// <summary>
        /// Date-only comparison against registration, chosen when IsTimeUnknown accepts the left-ED
        /// time. The registration time is never examined, so any value there, including empty, does
        /// not block the rule.
        /// </summary>
        public override void DatePatientLeftED_11610(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit registrationDate,
            IFieldEdit registrationTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                                    ambulatoryModuleLevel != "CL" &&
                                    ambulatoryModuleLevel != "CLT" &&
                                    cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                                    cCommonMethods.IsTimeUnknown(timePatientLeftED.ValidateValue) &&
                                    cCommonMethods.IsDate(registrationDate.ValidateValue) &&
                                    cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, registrationDate.ValidateValue) > 0)
            {
                messages.Create("11610", datePatientLeftED, timePatientLeftED, registrationDate, registrationTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11610");
            }
        }

        /// <summary>
        /// Full date-time comparison of the date patient left ED against the physician initial
        /// assessment. It uses the same four-part validity gate as 11605 and 11607.
        /// </summary>
        public override void DatePatientLeftED_11611(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit datePhysicianInitialAssessment,
            IFieldEdit timePhysicianInitialAssessment)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue) &&
                cCommonMethods.IsTime(timePhysicianInitialAssessment.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue, datePhysicianInitialAssessment.ValidateValue + " " + timePhysicianInitialAssessment.ValidateValue) > 0)
            {
                messages.Create("11611", datePatientLeftED, timePatientLeftED, datePhysicianInitialAssessment, timePhysicianInitialAssessment);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11611");
            }
        }

        /// <summary>
        /// Date-only comparison against the physician initial assessment. It is used when
        /// IsTimeUnknown accepts either of the two times.
        /// </summary>
        public override void DatePatientLeftED_11612(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit datePhysicianInitialAssessment,
            IFieldEdit timePhysicianInitialAssessment)
        {
            bool excludeAmbulatoryModuleLevels =
                ambulatoryModuleLevel == "DS" ||
                ambulatoryModuleLevel == "CL" ||
                ambulatoryModuleLevel == "CLT";

            // True when at least one of the two times is judged unknown. Unlike the other rules'
            // flags of the same name, true here is required for the rule to fire.
            bool nullValidateValue =
                cCommonMethods.IsTimeUnknown(timePatientLeftED.ValidateValue) ||
                cCommonMethods.IsTimeUnknown(timePhysicianInitialAssessment.ValidateValue);

            // Both dates must pass IsDate before the comparison runs. The && chain in the
            // condition below stops before DateDiffCompare otherwise.
            bool physicalInitialAssessment = cCommonMethods.IsDate(datePhysicianInitialAssessment.ValidateValue);
            bool datePatientLeft = cCommonMethods.IsDate(datePatientLeftED.ValidateValue);

            if (!excludeAmbulatoryModuleLevels && physicalInitialAssessment && nullValidateValue && datePatientLeft &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, datePhysicianInitialAssessment.ValidateValue) > 0)
            {

                messages.Create("11612", datePatientLeftED, timePatientLeftED, datePhysicianInitialAssessment, timePhysicianInitialAssessment);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11612");
            }
        }

        /// <summary>
        /// Full date-time comparison of the date patient left ED against disposition. It uses the
        /// same four-part gate as the other full comparisons in this file.
        /// </summary>
        public override void DatePatientLeftED_11613(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
                cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue, dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) > 0)
            {
                messages.Create("11613", datePatientLeftED, timePatientLeftED, dispositionDate, dispositionTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11613");
            }
        }

        /// <summary>
        /// Date-only comparison against disposition. Unlike 11606 and 11608, one failing time is
        /// enough: with a valid left-ED time and an invalid disposition time, the OR is true and
        /// dates are compared. When both times are valid, only 11613 can fire.
        /// </summary>
        public override void DatePatientLeftED_11614(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit dispositionDate,
            IFieldEdit dispositionTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
                (!cCommonMethods.IsTime(timePatientLeftED.ValidateValue) ||
                    !cCommonMethods.IsTime(dispositionTime.ValidateValue)) && cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, dispositionDate.ValidateValue) > 0)
            {
                messages.Create("11614", datePatientLeftED, timePatientLeftED, dispositionDate, dispositionTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11614");
            }
        }

        /// <summary>
        /// Checks the date patient left ED against intervention date-times. A positive
        /// occurrenceNumber selects one intervention, 1-based, so occurrence 3 reads index 2 of
        /// both lists. Zero scans every intervention date and stops at the first one that raises
        /// 11617. A negative number records nothing at all.
        /// </summary>
        public override void DatePatientLeftED_11617(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            List<IFieldEdit> interventionDates,
            List<IFieldEdit> interventionTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDatePatientLeftED_11617(messages, ambulatoryModuleLevel, datePatientLeftED, timePatientLeftED, interventionDates[occurrenceNumber - 1], interventionTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Each intervention that passes before the first failure adds the not-applicable
                // key again, and an empty list records nothing.
                foreach (IFieldEdit interventionDate in interventionDates)
                {
                    // The matching time is found through the date field's own OccurrenceNumber
                    // minus one, not through the loop position. This lookup relies on that number
                    // being a valid 1-based index into interventionTimes.
                    if (CheckDatePatientLeftED_11617(messages,
                        ambulatoryModuleLevel,
                        datePatientLeftED,
                        timePatientLeftED,
                        interventionDate,
                        interventionTimes[interventionDate.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Single-occurrence check behind DatePatientLeftED_11617. It returns true only when it
        /// created the message, which is what ends the scan in the caller.
        /// </summary>
        private bool CheckDatePatientLeftED_11617(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit interventionDate,
            IFieldEdit interventionTime)
        {
            // Same four-part validity gate and concatenated date-time comparison as 11613, applied
            // to one intervention date and time.
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
                cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(interventionDate.ValidateValue) &&
                cCommonMethods.IsTime(interventionTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue, interventionDate.ValidateValue + " " + interventionTime.ValidateValue) > 0)
            {
                messages.Create("11617", datePatientLeftED, timePatientLeftED, interventionDate, interventionTime);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11617");
                return false;
            }
        }

        /// <summary>
        /// Date-only counterpart of 11617, with identical occurrence handling. A positive number
        /// selects one 1-based pair, zero scans until the first message, and a negative number
        /// records nothing.
        /// </summary>
        public override void DatePatientLeftED_11618(string ambulatoryModuleLevel,
            IMessages messages,
            int occurrenceNumber,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            List<IFieldEdit> interventionDates,
            List<IFieldEdit> interventionTimes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDatePatientLeftED_11618(messages, ambulatoryModuleLevel, datePatientLeftED, timePatientLeftED, interventionDates[occurrenceNumber - 1], interventionTimes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // The time is looked up through interventionDate.OccurrenceNumber - 1, exactly as
                // in 11617. The scan breaks on the first true result from the check.
                foreach (IFieldEdit interventionDate in interventionDates)
                {
                    if (CheckDatePatientLeftED_11618(messages,
                        ambulatoryModuleLevel,
                        datePatientLeftED,
                        timePatientLeftED,
                        interventionDate,
                        interventionTimes[interventionDate.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Applies when both the left-ED time and the intervention time fail IsTime. It returns
        /// true only after creating the message.
        /// </summary>
        private bool CheckDatePatientLeftED_11618(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit datePatientLeftED,
            IFieldEdit timePatientLeftED,
            IFieldEdit interventionDate,
            IFieldEdit interventionTime)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                cCommonMethods.IsDate(datePatientLeftED.ValidateValue) && !cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
                cCommonMethods.IsDate(interventionDate.ValidateValue) && !cCommonMethods.IsTime(interventionTime.ValidateValue) &&
                cCommonMethods.DateDiffCompare(datePatientLeftED.ValidateValue, interventionDate.ValidateValue) > 0)
            {
                messages.Create("11618", datePatientLeftED, timePatientLeftED, interventionDate, interventionTime);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("11618");
                return false;
            }
        }

        /// <summary>
        /// Raises 11702 for covered module levels when the time patient left ED is non-empty and
        /// IsTimeUnknown returns false for it. An empty time is not applicable.
        /// </summary>
        public override void TimePatientLeftED_11702(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit timePatientLeftED)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                timePatientLeftED.ValidateValue.Length > 0 && !cCommonMethods.IsTimeUnknown(timePatientLeftED.ValidateValue))
            {
                messages.Create("11702", timePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11702");
            }
        }

        /// <summary>
        /// Raises 11703 when any time patient left ED is given while the care group is not exactly
        /// "ED". This mirrors DatePatientLeftED_11603 for the time field.
        /// </summary>
        public override void TimePatientLeftED_11703(IMessages messages,
            string ambulatoryModuleLevel,
            string ambulatoryCareGroup,
            IFieldEdit timePatientLeftED)
        {
            if (ambulatoryCareGroup != "ED" && timePatientLeftED.ValidateValue.Length > 0)
            {
                messages.Create("11703", timePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11703");
            }
        }

        /// <summary>
        /// Presence-only pairing check: a non-empty date with an empty time raises 11704 for
        /// covered module levels. DatePatientLeftED_11604 checks the reverse case.
        /// </summary>
        public override void TimePatientLeftED_11704(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit timePatientLeftED,
            IFieldEdit datePatientLeftED)
        {
            if (ambulatoryModuleLevel != "DS" &&
                ambulatoryModuleLevel != "CL" &&
                ambulatoryModuleLevel != "CLT" &&
                datePatientLeftED.ValidateValue.Length > 0 && timePatientLeftED.ValidateValue.Length == 0)
            {
                messages.Create("11704", timePatientLeftED, datePatientLeftED);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11704");
            }
        }

        /// <summary>
        /// Raises 11801 for an ambulance arrival date that is non-empty but fails IsDate. It
        /// applies at every module level.
        /// </summary>
        public override void AmbulanceArrivalDate_11801(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit ambulanceArrivalDate)
        {
            if (ambulanceArrivalDate.ValidateValue.Length > 0 &&
                                !cCommonMethods.IsDate(ambulanceArrivalDate.ValidateValue))
            {
                messages.Create("11801", ambulanceArrivalDate);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11801");
            }
        }

        /// <summary>
        /// The ambulance flag is upper-cased before comparison, so both "n" and "N" count. With
        /// that flag, any non-empty ambulance arrival date raises 11802, even one that is not a
        /// valid date.
        /// </summary>
        public override void AmbulanceArrivalDate_11802(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit ambulanceArrivalDate,
            IFieldEdit admitAmbulance)
        {
            if (admitAmbulance.ValidateValue.ToUpper() == "N" &&
                                ambulanceArrivalDate.ValidateValue.Length > 0)
            {
                messages.Create("11802", ambulanceArrivalDate, admitAmbulance);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11802");
            }
        }

        /// <summary>
        /// Presence-only pairing check: a non-empty ambulance arrival time with an empty ambulance
        /// arrival date raises 11803. Neither value is parsed here.
        /// </summary>
        public override void AmbulanceArrivalDate_11803(IMessages messages,
            string ambulatoryModuleLevel,
            IFieldEdit ambulanceArrivalDate,
            IFieldEdit ambulanceArrivalTime)
        {
            if (ambulanceArrivalTime.ValidateValue.Length > 0 &&
                                ambulanceArrivalDate.ValidateValue.Length == 0)
            {
                messages.Create("11803", ambulanceArrivalDate, ambulanceArrivalTime);
            }
            else
            {
                messages.AddNotApplicableMessageKey("11803");
            }
        }
    }
}
