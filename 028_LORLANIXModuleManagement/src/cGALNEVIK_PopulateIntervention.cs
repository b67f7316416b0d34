/*
 * Rebuilds a module record's repeating intervention rows from the surgical procedures and episodes
 * held by the module's GALNEVIK_CustomerScreen. The constructor picks the FK21xxx field set for
 * the CurrentSDS module and the FK11xxx set for any other module. Execute runs UpdateIntervention,
 * which first deletes the existing rows and then adds one row per principal procedure, plus extra
 * rows for left-over post-op services. Consecutive principal procedures that share a
 * SurgicalProcedureRef form one group, and only the group's first row gets the episode's dates,
 * times and minutes; SetDefaultService then fills that row's facility value. Finally the row count
 * is written to occurrence 1 of FK11327 or FK21327.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public class cGALNEVIK_PopulateIntervention
    {
        /// <summary>
        /// Episodes from the custom screen, read by keys 0 to Count-1. A group's episode is then
        /// fetched by its parsed SurgicalEpisodeRef minus 1, so those refs are expected to be
        /// 1-based positions in this dictionary.
        /// </summary>
        private Dictionary<int, cGALNEVIK_SurgicalEpisode> OREpisode;
        /// <summary>
        /// Procedures from the custom screen, walked in key order 0 to Count-1. Their order decides
        /// grouping, because only adjacent principal procedures with the same SurgicalProcedureRef
        /// share a group.
        /// </summary>
        private Dictionary<int, cGALNEVIK_SurgicalProcedure> ORProcedure;

        public cGALNEVIK_PopulateIntervention(IModule module)
        {
            Module = module;
            // Only the CurrentSDS module sets IsDAD false; every other module ID sets it true. The
            // flag then chooses between FK21xxx and FK11xxx keys throughout, and it stays fixed
            // for the object's life.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentSDS) IsDAD = false;
            else IsDAD = true;
            // The cast requires GetCustomScreen to return a GALNEVIK_CustomerScreen, otherwise an
            // InvalidCastException is thrown here. Both dictionaries are fetched once, at
            // construction.
            OREpisode = ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).OREpisode;
            ORProcedure = ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).ORProcedure;
        }
        #region Properties
        private IModule Module { get; set; }
        private bool IsDAD { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Rebuilds all rows in one pass: clear, walk ORProcedure, write the total. Rows are
        /// 1-based occurrences, and every field list gets the same occurrence numbers, so one row's
        /// values line up across all fields.
        /// </summary>
        private void UpdateIntervention()
        {
            // True when the current principal procedure starts a new group.
            bool bNewSurgicalOccurrence;
            // Running row number, extra post-op rows included; its final value is the total
            // written at the end.
            int iProcedureOccurrence = 0;
            string MainType;

            // iOPOccurrence holds the current group's parsed SurgicalEpisodeRef. iTotalMinutes
            // advances once per group started and is written as the OPOccurrence value of every
            // row in that group.
            int iOPOccurrence = 0, iTotalMinutes = 0;
            // SurgicalProcedureRef of the current group; empty before the first principal
            // procedure.
            string sPreviousOP = "";
            // Post-op services of the current group, split from the matched episode's comma list;
            // this first array is replaced once an episode matches.
            string[] aPostOPServices = new string[2];
            // Cursor into aPostOPServices. It is reset to 0 for each matched episode and advanced
            // once per row that takes a service.
            int iPostOPCount = 0;

            cFieldElements MedicalManagerCodeElements, NoOfOPProcFieldElements, ProcedureNumberElements, OPProcedureCodeElements, ServiceElements,
                    TotalMinutesElements, DOSElements, EpiStartDateElements, EpiStartTimeElements, EpiEndDateElements, EpiEndTimeElements,
                    DayCategory1Elements, DayCategory2Elements, DayCategory3Elements, DischCodeElements, TransferCodeElements, AdmitCodeDataElements,
                    ExDischCodeDataElements, PayerCodeElements, FacilitiyElements, TransCodeDataElements, ScheduledTimeElements, AdmitCodeElements,
                    DischDateDataElements, TransDateDataElements, DischTimeDataElements, TransTimeDataElements, OPOccurrenceElements, ClaimDataElements,
                    SurgeonCodeElements, FacilityCodeElements, PPACElements, LOSPerProcAfterArrangement, TimeInElements;

            // Both branches bind the same roles to FK11xxx or FK21xxx keys with identical last
            // three digits. Every cast requires the field's FieldElements to be a cFieldElements.
            if (IsDAD)
            {
                MedicalManagerCodeElements = (cFieldElements)Module.Fields["FK11301"].FieldElements;
                NoOfOPProcFieldElements = (cFieldElements)Module.Fields["FK11327"].FieldElements;
                ProcedureNumberElements = (cFieldElements)Module.Fields["FK11302"].FieldElements;
                OPProcedureCodeElements = (cFieldElements)Module.Fields["FK11309"].FieldElements;
                ServiceElements = (cFieldElements)Module.Fields["FK11330"].FieldElements;
                TotalMinutesElements = (cFieldElements)Module.Fields["FK11308"].FieldElements;
                DOSElements = (cFieldElements)Module.Fields["FK11314"].FieldElements;
                EpiStartDateElements = (cFieldElements)Module.Fields["FK11304"].FieldElements;
                EpiStartTimeElements = (cFieldElements)Module.Fields["FK11305"].FieldElements;
                EpiEndDateElements = (cFieldElements)Module.Fields["FK11306"].FieldElements;
                EpiEndTimeElements = (cFieldElements)Module.Fields["FK11307"].FieldElements;
                DayCategory1Elements = (cFieldElements)Module.Fields["FK11311"].FieldElements;
                DayCategory2Elements = (cFieldElements)Module.Fields["FK11312"].FieldElements;
                DayCategory3Elements = (cFieldElements)Module.Fields["FK11313"].FieldElements;
                DischCodeElements = (cFieldElements)Module.Fields["FK11324"].FieldElements;
                TransferCodeElements = (cFieldElements)Module.Fields["FK11325"].FieldElements;
                AdmitCodeDataElements = (cFieldElements)Module.Fields["FK11320"].FieldElements;
                ExDischCodeDataElements = (cFieldElements)Module.Fields["FK11321"].FieldElements;
                PayerCodeElements = (cFieldElements)Module.Fields["FK11316"].FieldElements;
                FacilitiyElements = (cFieldElements)Module.Fields["FK11317"].FieldElements;
                TransCodeDataElements = (cFieldElements)Module.Fields["FK11315"].FieldElements;
                ScheduledTimeElements = (cFieldElements)Module.Fields["FK11318"].FieldElements;
                AdmitCodeElements = (cFieldElements)Module.Fields["FK11319"].FieldElements;
                DischDateDataElements = (cFieldElements)Module.Fields["FK11322"].FieldElements;
                TransDateDataElements = (cFieldElements)Module.Fields["FK11326"].FieldElements;
                DischTimeDataElements = (cFieldElements)Module.Fields["FK11323"].FieldElements;
                TransTimeDataElements = (cFieldElements)Module.Fields["FK11310"].FieldElements;
                OPOccurrenceElements = (cFieldElements)Module.Fields["FK11303"].FieldElements;
                ClaimDataElements = (cFieldElements)Module.Fields["FK11329"].FieldElements;
                SurgeonCodeElements = (cFieldElements)Module.Fields["FK11330"].FieldElements;
                FacilityCodeElements = (cFieldElements)Module.Fields["FK11331"].FieldElements;
                PPACElements = (cFieldElements)Module.Fields["FK11332"].FieldElements;
                LOSPerProcAfterArrangement = (cFieldElements)Module.Fields["FK11333"].FieldElements;
                TimeInElements = (cFieldElements)Module.Fields["FK11334"].FieldElements;
            }
            else
            {
                MedicalManagerCodeElements = (cFieldElements)Module.Fields["FK21301"].FieldElements;
                NoOfOPProcFieldElements = (cFieldElements)Module.Fields["FK21327"].FieldElements;
                ProcedureNumberElements = (cFieldElements)Module.Fields["FK21302"].FieldElements;
                OPProcedureCodeElements = (cFieldElements)Module.Fields["FK21309"].FieldElements;
                ServiceElements = (cFieldElements)Module.Fields["FK21330"].FieldElements;
                TotalMinutesElements = (cFieldElements)Module.Fields["FK21308"].FieldElements;
                DOSElements = (cFieldElements)Module.Fields["FK21314"].FieldElements;
                EpiStartDateElements = (cFieldElements)Module.Fields["FK21304"].FieldElements;
                EpiStartTimeElements = (cFieldElements)Module.Fields["FK21305"].FieldElements;
                EpiEndDateElements = (cFieldElements)Module.Fields["FK21306"].FieldElements;
                EpiEndTimeElements = (cFieldElements)Module.Fields["FK21307"].FieldElements;
                DayCategory1Elements = (cFieldElements)Module.Fields["FK21311"].FieldElements;
                DayCategory2Elements = (cFieldElements)Module.Fields["FK21312"].FieldElements;
                DayCategory3Elements = (cFieldElements)Module.Fields["FK21313"].FieldElements;
                DischCodeElements = (cFieldElements)Module.Fields["FK21324"].FieldElements;
                TransferCodeElements = (cFieldElements)Module.Fields["FK21325"].FieldElements;
                AdmitCodeDataElements = (cFieldElements)Module.Fields["FK21320"].FieldElements;
                ExDischCodeDataElements = (cFieldElements)Module.Fields["FK21321"].FieldElements;
                PayerCodeElements = (cFieldElements)Module.Fields["FK21316"].FieldElements;
                FacilitiyElements = (cFieldElements)Module.Fields["FK21317"].FieldElements;
                TransCodeDataElements = (cFieldElements)Module.Fields["FK21315"].FieldElements;
                ScheduledTimeElements = (cFieldElements)Module.Fields["FK21318"].FieldElements;
                AdmitCodeElements = (cFieldElements)Module.Fields["FK21319"].FieldElements;
                DischDateDataElements = (cFieldElements)Module.Fields["FK21322"].FieldElements;
                TransDateDataElements = (cFieldElements)Module.Fields["FK21326"].FieldElements;
                DischTimeDataElements = (cFieldElements)Module.Fields["FK21323"].FieldElements;
                TransTimeDataElements = (cFieldElements)Module.Fields["FK21310"].FieldElements;
                OPOccurrenceElements = (cFieldElements)Module.Fields["FK21303"].FieldElements;
                ClaimDataElements = (cFieldElements)Module.Fields["FK21329"].FieldElements;
                SurgeonCodeElements = (cFieldElements)Module.Fields["FK21330"].FieldElements;
                FacilityCodeElements = (cFieldElements)Module.Fields["FK21331"].FieldElements;
                PPACElements = (cFieldElements)Module.Fields["FK21332"].FieldElements;
                LOSPerProcAfterArrangement = (cFieldElements)Module.Fields["FK21333"].FieldElements;
                TimeInElements = (cFieldElements)Module.Fields["FK21334"].FieldElements;
            }

            // Clears existing rows from the highest occurrence down, using
            // ProcedureNumberElements' count as the limit for every list. Occurrence 1 of
            // MedicalManagerCode and NoOfOPProc is never deleted, so those two keep their first
            // entry while every other list is emptied.
            for (int iCount = ProcedureNumberElements.Count; iCount >= 1; iCount--)
            {
                if (iCount > 1)
                {
                    MedicalManagerCodeElements.Delete(iCount);
                    NoOfOPProcFieldElements.Delete(iCount);
                }
                ProcedureNumberElements.Delete(iCount);
                OPProcedureCodeElements.Delete(iCount);
                ServiceElements.Delete(iCount);
                TotalMinutesElements.Delete(iCount);
                DOSElements.Delete(iCount);
                EpiStartDateElements.Delete(iCount);
                EpiStartTimeElements.Delete(iCount);
                EpiEndDateElements.Delete(iCount);
                EpiEndTimeElements.Delete(iCount);
                DayCategory1Elements.Delete(iCount);
                DayCategory2Elements.Delete(iCount);
                DayCategory3Elements.Delete(iCount);
                DischCodeElements.Delete(iCount);
                TransferCodeElements.Delete(iCount);
                AdmitCodeDataElements.Delete(iCount);
                ExDischCodeDataElements.Delete(iCount);
                PayerCodeElements.Delete(iCount);
                FacilitiyElements.Delete(iCount);
                TransCodeDataElements.Delete(iCount);
                ScheduledTimeElements.Delete(iCount);
                AdmitCodeElements.Delete(iCount);
                DischDateDataElements.Delete(iCount);
                TransDateDataElements.Delete(iCount);
                DischTimeDataElements.Delete(iCount);
                TransTimeDataElements.Delete(iCount);
                OPOccurrenceElements.Delete(iCount);
                ClaimDataElements.Delete(iCount);
                SurgeonCodeElements.Delete(iCount);
                FacilityCodeElements.Delete(iCount);
                PPACElements.Delete(iCount);
                LOSPerProcAfterArrangement.Delete(iCount);
                TimeInElements.Delete(iCount);
            }

            sPreviousOP = "";
            // Each principal procedure yields one row. Non-principal entries add no row and matter
            // only as the look-ahead at the group end below.
            for (int i = 0; i < ORProcedure.Count; i++)
            {
                if (ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.IsPrincipal] == "1")
                {
                    iProcedureOccurrence++;
                    // The ref is compared only with the previous principal procedure. For example,
                    // refs A, A, B, A give three groups (A, B, then a new A) and four rows.
                    if (ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.SurgicalProcedureRef] == sPreviousOP)
                    {
                        bNewSurgicalOccurrence = false;
                    }
                    else
                    {
                        bNewSurgicalOccurrence = true;
                        sPreviousOP = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.SurgicalProcedureRef];
                    }

                    if (bNewSurgicalOccurrence)
                    {
                        iOPOccurrence = 0;
                        // Takes the first episode whose SurgicalProcedureRef matches. Its
                        // SurgicalEpisodeRef, parsed as an integer, selects the episode used from
                        // here on via key ref - 1; for example, ref "2" reads OREpisode[1].
                        for (int j = 0; j < OREpisode.Count; j++)
                        {
                            if (OREpisode[j][eGALNEVIK_SurgicalEpisodeElement.SurgicalProcedureRef] == ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.SurgicalProcedureRef])
                            {
                                iOPOccurrence = cCommonMethods.ParseInteger(OREpisode[j][eGALNEVIK_SurgicalEpisodeElement.SurgicalEpisodeRef]);
                                // Splitting on commas yields at least one entry. For example,
                                // "5,12,7" gives three services and an empty string gives one
                                // empty entry.
                                aPostOPServices = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.AFTPostOPService].Split(',');
                                // The post-op cursor restarts only when a matching episode is
                                // found. If none matches, the previous group's services carry
                                // over and iOPOccurrence stays 0; procedures are read with their
                                // episode, so one always matches.
                                iPostOPCount = 0;
                                break;
                            }
                        }
                    }

                    // Occurrence 1 of these two lists survives the clearing loop, so they are only
                    // included from the second row on.
                    if (iProcedureOccurrence > 1)
                    {
                        MedicalManagerCodeElements.Include(iProcedureOccurrence);
                        NoOfOPProcFieldElements.Include(iProcedureOccurrence);
                    }
                    ProcedureNumberElements.Include(iProcedureOccurrence);
                    OPProcedureCodeElements.Include(iProcedureOccurrence);
                    ServiceElements.Include(iProcedureOccurrence);
                    TotalMinutesElements.Include(iProcedureOccurrence);
                    DOSElements.Include(iProcedureOccurrence);
                    EpiStartDateElements.Include(iProcedureOccurrence);
                    EpiStartTimeElements.Include(iProcedureOccurrence);
                    EpiEndDateElements.Include(iProcedureOccurrence);
                    EpiEndTimeElements.Include(iProcedureOccurrence);
                    DayCategory1Elements.Include(iProcedureOccurrence);
                    DayCategory2Elements.Include(iProcedureOccurrence);
                    DayCategory3Elements.Include(iProcedureOccurrence);
                    DischCodeElements.Include(iProcedureOccurrence);
                    TransferCodeElements.Include(iProcedureOccurrence);
                    AdmitCodeDataElements.Include(iProcedureOccurrence);
                    ExDischCodeDataElements.Include(iProcedureOccurrence);
                    PayerCodeElements.Include(iProcedureOccurrence);
                    FacilitiyElements.Include(iProcedureOccurrence);
                    TransCodeDataElements.Include(iProcedureOccurrence);
                    ScheduledTimeElements.Include(iProcedureOccurrence);
                    AdmitCodeElements.Include(iProcedureOccurrence);
                    DischDateDataElements.Include(iProcedureOccurrence);
                    TransDateDataElements.Include(iProcedureOccurrence);
                    DischTimeDataElements.Include(iProcedureOccurrence);
                    TransTimeDataElements.Include(iProcedureOccurrence);
                    OPOccurrenceElements.Include(iProcedureOccurrence);
                    ClaimDataElements.Include(iProcedureOccurrence);
                    SurgeonCodeElements.Include(iProcedureOccurrence);
                    FacilityCodeElements.Include(iProcedureOccurrence);
                    PPACElements.Include(iProcedureOccurrence);
                    LOSPerProcAfterArrangement.Include(iProcedureOccurrence);
                    TimeInElements.Include(iProcedureOccurrence);

                    // The procedure number is the row's 1-based position among all rows written so
                    // far.
                    ProcedureNumberElements[iProcedureOccurrence][eFieldValueKey.System] = iProcedureOccurrence.ToString();
                    OPProcedureCodeElements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure];
                    // Day categories are filled only when HAProcedure parses to a positive
                    // integer. The DayCategory1 to 3 values assigned last are the ones that
                    // remain.
                    if (cCommonMethods.ParseInteger(ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure]) > 0)
                    {
                        DayCategory1Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure];
                        DayCategory2Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure];
                        DayCategory3Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure];

                        DayCategory1Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.DayCategory1];
                        DayCategory2Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.DayCategory2];
                        DayCategory3Elements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.DayCategory3];
                    }

                    OPProcedureCodeElements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.HAProcedure];

                    // Only a group's first row carries the episode's service date, start and end,
                    // minutes, scheduled time, payer and facility. Later rows in the group leave
                    // these fields as they were included.
                    if (bNewSurgicalOccurrence)
                    {
                        // Counts groups, so all rows of the second group, including its extra
                        // rows, get OPOccurrence "2".
                        iTotalMinutes++;

                        DOSElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.EpisodeProcedure];
                        // Minutes between the episode's start and end. Each end is built as date +
                        // " " + time and passed to cCommonMethods.DateDiffMinutes.
                        TotalMinutesElements[iProcedureOccurrence][eFieldValueKey.System] = cCommonMethods.DateDiffMinutes(OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.StartDate] + " " + OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.StartTime],
                                            OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.EndDate] + " " + OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.EndTime]).ToString();
                        EpiStartDateElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.StartDate];
                        EpiStartTimeElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.StartTime];
                        EpiEndDateElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.EndDate];
                        EpiEndTimeElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.EndTime];
                        ScheduledTimeElements[iProcedureOccurrence][eFieldValueKey.System] = OREpisode[iOPOccurrence - 1][eGALNEVIK_SurgicalEpisodeElement.SessionStartTime];

                        //Post OP Service
                        AdmitCodeElements[iProcedureOccurrence][eFieldValueKey.System] = aPostOPServices[iPostOPCount];
                        // A group's first row always takes service 0 without a length check. Index
                        // 0 exists because the split result has at least one entry once an episode
                        // has matched.
                        iPostOPCount++;

                        // PayerCode and Facility both start as DOSType. SetDefaultService then
                        // reads PayerCode and may replace Facility.
                        PayerCodeElements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.DOSType];
                        FacilitiyElements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.DOSType];

                        // Must run after PayerCode is written, since it reads that value for this
                        // occurrence. "702" is passed on as its mainType argument.
                        SetDefaultService(Module, "702", iProcedureOccurrence);
                    }
                    else
                    {
                        // Later rows in a group take the next service while any remain. Once the
                        // list is used up, their AdmitCode stays unset.
                        if (aPostOPServices.Length > iPostOPCount)
                        {
                            AdmitCodeElements[iProcedureOccurrence][eFieldValueKey.System] = aPostOPServices[iPostOPCount];
                            iPostOPCount++;
                        }
                    }

                    OPOccurrenceElements[iProcedureOccurrence][eFieldValueKey.System] = iTotalMinutes.ToString();
                    ClaimDataElements[iProcedureOccurrence][eFieldValueKey.System] = ORProcedure[i][eGALNEVIK_SurgicalProcedureElement.ProcedureSurgeon];
                    // sPreviousOP holds this group's ref at this point, so every row of the group,
                    // extra rows too, gets the same SurgeonCode.
                    SurgeonCodeElements[iProcedureOccurrence][eFieldValueKey.System] = sPreviousOP;

                    // Extra rows are considered only when the list has more than one entry and the
                    // entry at the cursor is non-blank, that is, when services are left over after
                    // this row.
                    if (aPostOPServices.Length > 1 && iPostOPCount < aPostOPServices.Length && aPostOPServices[iPostOPCount].Trim().Length > 0)
                    {
                        // The extra rows also wait for the group's last row: either this is the
                        // final ORProcedure entry, or the next entry, principal or not, has a
                        // different ref.
                        if (i + 1 == ORProcedure.Count || (i + 1 < ORProcedure.Count && ORProcedure[i + 1][eGALNEVIK_SurgicalProcedureElement.SurgicalProcedureRef] != sPreviousOP))
                        {
                            // Starts at 1, skipping entry 0, which the group's first row already
                            // used, and adds a row for each entry that parses to a positive
                            // number. Example: a single procedure with "5,12,7" takes 5 and moves
                            // the cursor to 1; "12" is non-blank, so rows for 12 and 7 follow,
                            // three rows in all.
                            for (int j = 1; j < aPostOPServices.Length; j++)
                            {
                                if (cCommonMethods.ParseLong(aPostOPServices[j]) > 0)
                                {
                                    iProcedureOccurrence++;
                                    // An extra row always has occurrence 2 or more, so every list
                                    // is included here, MedicalManagerCode and NoOfOPProc too.
                                    // Only four of its fields get values.
                                    MedicalManagerCodeElements.Include(iProcedureOccurrence);
                                    NoOfOPProcFieldElements.Include(iProcedureOccurrence);
                                    ProcedureNumberElements.Include(iProcedureOccurrence);
                                    OPProcedureCodeElements.Include(iProcedureOccurrence);
                                    ServiceElements.Include(iProcedureOccurrence);
                                    TotalMinutesElements.Include(iProcedureOccurrence);
                                    DOSElements.Include(iProcedureOccurrence);
                                    EpiStartDateElements.Include(iProcedureOccurrence);
                                    EpiStartTimeElements.Include(iProcedureOccurrence);
                                    EpiEndDateElements.Include(iProcedureOccurrence);
                                    EpiEndTimeElements.Include(iProcedureOccurrence);
                                    DayCategory1Elements.Include(iProcedureOccurrence);
                                    DayCategory2Elements.Include(iProcedureOccurrence);
                                    DayCategory3Elements.Include(iProcedureOccurrence);
                                    DischCodeElements.Include(iProcedureOccurrence);
                                    TransferCodeElements.Include(iProcedureOccurrence);
                                    AdmitCodeDataElements.Include(iProcedureOccurrence);
                                    ExDischCodeDataElements.Include(iProcedureOccurrence);
                                    PayerCodeElements.Include(iProcedureOccurrence);
                                    FacilitiyElements.Include(iProcedureOccurrence);
                                    TransCodeDataElements.Include(iProcedureOccurrence);
                                    ScheduledTimeElements.Include(iProcedureOccurrence);
                                    AdmitCodeElements.Include(iProcedureOccurrence);
                                    DischDateDataElements.Include(iProcedureOccurrence);
                                    TransDateDataElements.Include(iProcedureOccurrence);
                                    DischTimeDataElements.Include(iProcedureOccurrence);
                                    TransTimeDataElements.Include(iProcedureOccurrence);
                                    OPOccurrenceElements.Include(iProcedureOccurrence);
                                    ClaimDataElements.Include(iProcedureOccurrence);
                                    SurgeonCodeElements.Include(iProcedureOccurrence);
                                    FacilityCodeElements.Include(iProcedureOccurrence);
                                    PPACElements.Include(iProcedureOccurrence);
                                    LOSPerProcAfterArrangement.Include(iProcedureOccurrence);
                                    TimeInElements.Include(iProcedureOccurrence);

                                    ProcedureNumberElements[iProcedureOccurrence][eFieldValueKey.System] = iProcedureOccurrence.ToString();
                                    AdmitCodeElements[iProcedureOccurrence][eFieldValueKey.System] = aPostOPServices[j];
                                    OPOccurrenceElements[iProcedureOccurrence][eFieldValueKey.System] = iTotalMinutes.ToString();
                                    SurgeonCodeElements[iProcedureOccurrence][eFieldValueKey.System] = sPreviousOP;
                                }
                            }
                        }
                    }
                }
            }

            // FK11327/FK21327 is the NoOfOPProc field. Its occurrence 1, kept through the clearing
            // loop, receives the total row count, which is 0 when there are no principal
            // procedures.
            if (IsDAD)
            {
                MainType = "FK11327";
            }
            else
            {
                MainType = "FK21327";
            }
            Module.Fields[MainType].FieldElements[1][eFieldValueKey.System] = iProcedureOccurrence.ToString();
        }

        /// <summary>
        /// Sets one row's Facility value (key ending 317) from its PayerCode value (key ending
        /// 316). Facility becomes "0" when PayerCode parses to 0. Otherwise it becomes the number
        /// cDefaultProviderService.Execute returns for that payer, mainType and the record's search
        /// date, kept only if positive. Any exception is caught and ignored, leaving Facility as it
        /// was. Keys come from the Module property; the module parameter supplies only the search
        /// date.
        /// </summary>
        private void SetDefaultService(IModule module, string mainType, int occurrenceNumber)
        {
            try
            {
                IField fld;
                IField fld1;
                if (IsDAD)
                {
                    fld = Module.Fields["FK11316"];
                    fld1 = Module.Fields["FK11317"];
                }
                else
                {
                    fld = Module.Fields["FK21316"];
                    fld1 = Module.Fields["FK21317"];
                }

                // If either field is null, nothing changes.
                if (fld != null && fld1 != null)
                {
                    if (cCommonMethods.ParseLong(fld.FieldElements[occurrenceNumber][eFieldValueKey.System]) == 0)
                    {
                        fld1.FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                    }
                    else
                    {
                        long defaultNumber = 0;
                        fld1.FieldDetail.FieldLookUp.Count(fld1.FieldElements[occurrenceNumber], "");
                        defaultNumber = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(fld.FieldElements[occurrenceNumber][eFieldValueKey.System]),
                                                                                mainType,
                                                                                cCommonMethods.GetDateFormatWithBackSlash(module.ModuleElement.RecordElement.SearchDate));
                        // A result of 0 or less leaves Facility as the caller set it, which in
                        // UpdateIntervention is the procedure's DOSType.
                        if (defaultNumber > 0)
                        {
                            fld1.FieldElements[occurrenceNumber][eFieldValueKey.System] = defaultNumber.ToString();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Each call discards and rebuilds all intervention rows from the screen's current
        /// procedures and episodes.
        /// </summary>
        public void Execute()
        {
            UpdateIntervention();
        }
        #endregion
    }
}
