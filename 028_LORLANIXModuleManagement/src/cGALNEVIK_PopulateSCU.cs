/*
 * Condenses the screen's nursing-area entries into one summary per continuous stay and writes the
 * summaries to the FK114xx fields. UpdateSCU walks the used entries in order. It merges an entry
 * into the latest summary when both have the same positive service code and the entry follows on
 * from or extends that summary, and it collects service code, start, end, days and hours per
 * summary. UpdateSCU_Data then replaces the existing rows with these summaries and writes their
 * count to occurrence 1 of FK11411. Execute does this only when IsDAD is true, which covers every
 * module except CurrentSDS.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public class cGALNEVIK_PopulateSCU
    {
        /// <summary>
        /// Nursing-area entries from the custom screen, read by keys 0 to Count-1. Order matters,
        /// because each entry is compared only with the latest summary.
        /// </summary>
        private Dictionary<int, cGALNEVIK_NursingArea> NursingArea;

        public cGALNEVIK_PopulateSCU(IModule module)
        {
            Module = module;
            // IsDAD is false only for CurrentSDS, and then Execute does nothing; the fields
            // written are always FK11xxx.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentSDS) IsDAD = false;
            else IsDAD = true;
            NursingArea = ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).NursingArea;
        }
        #region Properties
        private IModule Module { get; set; }
        private bool IsDAD { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds parallel arrays indexed by summary number. They are sized to the entry count, the
        /// most summaries possible, since each entry starts at most one.
        /// </summary>
        private void UpdateSCU()
        {
            int iTotalServiceRecords = NursingArea.Count;
            long[] alServiceCodes = new long[iTotalServiceRecords];
            int[] aiDays = new int[iTotalServiceRecords];
            int[] aiHours = new int[iTotalServiceRecords];
            string[] asStartDate = new string[iTotalServiceRecords], asStartTime = new string[iTotalServiceRecords], asEndDate = new string[iTotalServiceRecords], asEndTime = new string[iTotalServiceRecords];
            int iTotalPS;
            bool bResult = false;
            // Index of the latest summary. -1 means none yet, and the number of summaries is
            // iTotalPS + 1.
            iTotalPS = -1;

            int iNumDays, iNumHours;
            for (int i = 0; i < NursingArea.Count; i++)
            {
                // Entries not marked "1" are ignored entirely.
                if (NursingArea[i][eGALNEVIK_NursingAreaElement.UseOrNot] == "1")
                {
                    // Assumes a new summary unless a merge below clears this flag.
                    bResult = true;
                    // A merge is considered only against the latest summary, and only when its
                    // service code is positive and equals this entry's parsed ServiceCode.
                    if (iTotalPS >= 0
                            && alServiceCodes[iTotalPS] > 0
                            && alServiceCodes[iTotalPS] == cCommonMethods.ParseLong(NursingArea[i][eGALNEVIK_NursingAreaElement.ServiceCode]))
                    {
                        bool bContinue = false;

                        // An entry whose in date and time equal the summary's end exactly
                        // continues it. The values are compared as strings.
                        if (asEndDate[iTotalPS] == NursingArea[i][eGALNEVIK_NursingAreaElement.InDate]
                                && asEndTime[iTotalPS] == NursingArea[i][eGALNEVIK_NursingAreaElement.InTime])
                        {
                            bContinue = true;
                        }
                        else
                        {
                            #region Date time check
                            // Otherwise the overlap is tested only when all eight date and time
                            // strings parse; if any does not, the entry starts a new summary.
                            if (cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate])
                                    && cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate])
                                    && cCommonMethods.IsDate(asStartDate[iTotalPS])
                                    && cCommonMethods.IsDate(asEndDate[iTotalPS])
                                    && cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InTime])
                                    && cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime])
                                    && cCommonMethods.IsTime(asStartTime[iTotalPS])
                                    && cCommonMethods.IsTime(asEndTime[iTotalPS]))
                            {
                                System.DateTime dtPreviousStart, dtPreviousEnd;
                                System.DateTime dtCurrentStart, dtCurrentEnd;

                                dtPreviousStart = cCommonMethods.ParseDateTime(asStartDate[iTotalPS] + " " + asStartTime[iTotalPS]);
                                dtPreviousEnd = cCommonMethods.ParseDateTime(asEndDate[iTotalPS] + " " + asEndTime[iTotalPS]);
                                dtCurrentStart = cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.InTime]);
                                dtCurrentEnd = cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime]);

                                // An entry lying wholly inside the summary's span is dropped:
                                // continue skips both merging and starting a summary.
                                if (dtCurrentStart >= dtPreviousStart && dtCurrentStart <= dtPreviousEnd
                                        && dtCurrentEnd >= dtPreviousStart && dtCurrentEnd <= dtPreviousEnd)
                                {
                                    // Don't accumulate as it lies in between
                                    continue; // Go for the next iteration
                                }
                                else if (dtCurrentStart >= dtPreviousStart && dtCurrentStart <= dtPreviousEnd
                                            && dtCurrentEnd > dtPreviousEnd)
                                {
                                    // An entry that starts inside the span and ends after it
                                    // extends the summary. Any other entry, such as one starting
                                    // after the summary's end, leaves bContinue false and starts a
                                    // new summary with the same service code.
                                    bContinue = true;
                                }
                            }
                            #endregion
                        }
                        if (bContinue)
                        {
                            #region Date time accumulation
                            // Adds the merged entry's own days and hours to the summary. Days are
                            // the whole days between the two dates, clamped at 0. Hours are the
                            // TimeSpan.Hours component (0-23) plus days × 24, added only when both
                            // times parse. Example: in on day 1 at 08:00 and out on day 3 at 14:30
                            // gives 2 days and 6 + 48 = 54 hours.
                            if (cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate]) && cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate]))
                            {
                                iNumDays = (cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate]).Subtract(cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate]))).Days;
                                if (iNumDays < 0)
                                {
                                    iNumDays = 0;
                                }
                                aiDays[iTotalPS] = aiDays[iTotalPS] + iNumDays;
                                if (cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InTime]) && cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime]))
                                {
                                    iNumHours = (cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime]).Subtract(cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.InTime]))).Hours;
                                    if (iNumHours < 0)
                                    {
                                        iNumHours = 0;
                                    }
                                    aiHours[iTotalPS] = aiHours[iTotalPS] + iNumHours + (iNumDays * 24);
                                }
                            }
                            // The entry was merged, so no new summary is started, and the
                            // summary's end moves to this entry's out date and time.
                            bResult = false;
                            #endregion
                            asEndDate[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate];
                            asEndTime[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime];
                        }
                    }
                    #region New Ward Type
                    // A new summary copies the entry's service code, start and end, and computes
                    // days and hours as above. Invalid dates give 0 days and 0 hours; invalid
                    // times give 0 hours.
                    if (bResult)
                    {
                        iTotalPS++;
                        alServiceCodes[iTotalPS] = cCommonMethods.ParseLong(NursingArea[i][eGALNEVIK_NursingAreaElement.ServiceCode]);
                        asStartDate[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.InDate];
                        asStartTime[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.InTime];
                        asEndDate[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate];
                        asEndTime[iTotalPS] = NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime];
                        if (cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate]) && cCommonMethods.IsDate(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate]))
                        {
                            iNumDays = ((cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate]) - cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate])).Days);
                            if (iNumDays < 0)
                            {
                                iNumDays = 0;
                            }
                            aiDays[iTotalPS] = iNumDays;
                            if (cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InTime]) && cCommonMethods.IsTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime]))
                            {
                                iNumHours = (cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.OutDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.OutTime]).Subtract(cCommonMethods.ParseDateTime(NursingArea[i][eGALNEVIK_NursingAreaElement.InDate] + " " + NursingArea[i][eGALNEVIK_NursingAreaElement.InTime]))).Hours;
                                if (iNumHours < 0)
                                {
                                    iNumHours = 0;
                                }
                                aiHours[iTotalPS] = iNumHours + (iNumDays * 24);
                            }
                            else
                            {
                                aiHours[iTotalPS] = 0;
                            }
                        }
                        else
                        {
                            aiDays[iTotalPS] = 0;
                            aiHours[iTotalPS] = 0;
                        }
                    }
                    #endregion
                }
            }

            // With no used entries nothing is written, so rows from an earlier run stay as they
            // were.
            if (iTotalPS >= 0)
            {
                #region New Ward Type
                // Final pass over summaries 0 to iTotalPS, inclusive.
                for (int i = 0; i <= iTotalPS; i++)
                {
                    if (cCommonMethods.IsDate(asEndDate[i]) && cCommonMethods.IsDate(asStartDate[i]))
                    {
                        iNumDays = (cCommonMethods.ParseDateTime(asEndDate[i]) - cCommonMethods.ParseDateTime(asStartDate[i])).Days;
                        if (iNumDays < 0)
                        {
                            iNumDays = 0;
                        }
                        aiDays[iTotalPS] = iNumDays;
                        if (cCommonMethods.IsTime(asEndTime[i]) && cCommonMethods.IsTime(asStartTime[i]))
                        {
                            iNumHours = (cCommonMethods.ParseDateTime(asEndDate[i] + " " + asEndTime[i]).Subtract(cCommonMethods.ParseDateTime(asStartDate[i] + " " + asStartTime[i]))).Hours;
                            if (iNumHours < 0)
                            {
                                iNumHours = 0;
                            }
                            aiHours[iTotalPS] = aiHours[iTotalPS] + iNumHours + (iNumDays * 24);
                        }
                    }
                    // A summary with 0 days, such as a same-date stay or one without valid dates,
                    // is reported as 1 day.
                    if (aiDays[i] == 0)
                    {
                        aiDays[i] = 1;
                    }
                    if (aiDays[i] < 0)
                    {
                        aiDays[i] = 0;
                    }
                }
                #endregion
                UpdateSCU_Data(iTotalPS, alServiceCodes, aiDays, aiHours, asStartDate, asStartTime, asEndDate, asEndTime);
            }
        }

        /// <summary>
        /// Replaces the FK114xx rows with TotalPS + 1 summaries, with array index k written to
        /// occurrence k + 1. The array parameters must hold at least TotalPS + 1 entries.
        /// </summary>
        private void UpdateSCU_Data(int TotalPS, long[] arrSCU, int[] arrDays, int[] arrHours, string[] arrInDate, string[] arrInTime, string[] arrOutDate, string[] arrOutTime)
        {
            cFieldElements ProcedureRefFieldElements = (cFieldElements)Module.Fields["FK11401"].FieldElements;
            cFieldElements NoOfProcFieldElements = (cFieldElements)Module.Fields["FK11411"].FieldElements;
            cFieldElements SerialNumberFieldElements = (cFieldElements)Module.Fields["FK11402"].FieldElements;
            cFieldElements ServiceCodeFieldElements = (cFieldElements)Module.Fields["FK11403"].FieldElements;
            cFieldElements NumberOfDaysFieldElements = (cFieldElements)Module.Fields["FK11410"].FieldElements;
            cFieldElements TimeUnitsFieldElements = (cFieldElements)Module.Fields["FK11409"].FieldElements;
            cFieldElements DateUnitsFieldElements = (cFieldElements)Module.Fields["FK11408"].FieldElements;
            cFieldElements AdmittedDateElements = (cFieldElements)Module.Fields["FK11404"].FieldElements;
            cFieldElements AdmittedTimeElements = (cFieldElements)Module.Fields["FK11405"].FieldElements;
            cFieldElements DischargeDateElements = (cFieldElements)Module.Fields["FK11406"].FieldElements;
            cFieldElements DischargeTimeElements = (cFieldElements)Module.Fields["FK11407"].FieldElements;

            // Clears rows from the highest occurrence down, using SerialNumber's count as the
            // limit for every list. Occurrence 1 of ProcedureRef and NoOfProc is never deleted,
            // which is why they are included only from the second row.
            for (int iCount = SerialNumberFieldElements.Count; iCount >= 1; iCount--)
            {
                if (iCount > 1)
                {
                    ProcedureRefFieldElements.Delete(iCount);
                    NoOfProcFieldElements.Delete(iCount);
                }
                SerialNumberFieldElements.Delete(iCount);
                ServiceCodeFieldElements.Delete(iCount);
                NumberOfDaysFieldElements.Delete(iCount);
                TimeUnitsFieldElements.Delete(iCount);
                DateUnitsFieldElements.Delete(iCount);
                AdmittedDateElements.Delete(iCount);
                AdmittedTimeElements.Delete(iCount);
                DischargeDateElements.Delete(iCount);
                DischargeTimeElements.Delete(iCount);
            }

            for (int i = 1; i <= TotalPS + 1; i++)
            {
                if (i > 1)
                {
                    ProcedureRefFieldElements.Include(i);
                    NoOfProcFieldElements.Include(i);
                }
                SerialNumberFieldElements.Include(i);
                ServiceCodeFieldElements.Include(i);
                NumberOfDaysFieldElements.Include(i);
                TimeUnitsFieldElements.Include(i);
                DateUnitsFieldElements.Include(i);
                AdmittedDateElements.Include(i);
                AdmittedTimeElements.Include(i);
                DischargeDateElements.Include(i);
                DischargeTimeElements.Include(i);
                // SerialNumber is the 1-based row number. DateUnits takes the days array and
                // TimeUnits the hours array.
                SerialNumberFieldElements[i][eFieldValueKey.System] = i.ToString();
                ServiceCodeFieldElements[i][eFieldValueKey.System] = arrSCU[i - 1].ToString();
                DateUnitsFieldElements[i][eFieldValueKey.System] = arrDays[i - 1].ToString();
                TimeUnitsFieldElements[i][eFieldValueKey.System] = arrHours[i - 1].ToString();
                AdmittedDateElements[i][eFieldValueKey.System] = arrInDate[i - 1].ToString();
                // A blank or whitespace-only in time or out time is written as "99:99" instead of
                // being left empty.
                if (arrInTime[i - 1].ToString().Trim().Length == 0)
                {
                    AdmittedTimeElements[i][eFieldValueKey.System] = "99:99";
                }
                else
                {
                    AdmittedTimeElements[i][eFieldValueKey.System] = arrInTime[i - 1].ToString();
                }
                DischargeDateElements[i][eFieldValueKey.System] = arrOutDate[i - 1].ToString();
                if (arrOutTime[i - 1].ToString().Trim().Length == 0)
                {
                    DischargeTimeElements[i][eFieldValueKey.System] = "99:99";
                }
                else
                {
                    DischargeTimeElements[i][eFieldValueKey.System] = arrOutTime[i - 1].ToString();
                }
            }

            // Occurrence 1 of FK11411, which survives the clearing loop, receives the row count
            // TotalPS + 1.
            Module.Fields["FK11411"].FieldElements[1][eFieldValueKey.System] = (TotalPS + 1).ToString();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Does nothing for the CurrentSDS module. Otherwise it rebuilds the rows, unless no entry
        /// is marked in use.
        /// </summary>
        public void Execute()
        {
            if (IsDAD)
            {
                UpdateSCU();
            }
        }
        #endregion
    }
}
