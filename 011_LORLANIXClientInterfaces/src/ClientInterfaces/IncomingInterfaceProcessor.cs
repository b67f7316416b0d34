/*
 * Imports one parsed interchange transaction, HL7 or batch, as a chart record in the
 * CentralPatientIndex module plus a visit record linked to it. The visit's module comes from the
 * layout, the user's module access and values in the message. Execute runs ExecuteChart and then
 * ExecuteVisit; each finds a record key or rejects the line, then hands off to ProcessRecord,
 * which creates or loads the record, writes mapped element values, fills link and id fields,
 * validates, saves and audits. Provider-maintenance messages bypass all of this. The instance
 * keeps lineNumber and BILineNumber for messages, and CheckModuleID rewrites the layout's ModuleId
 * before the visit record opens.
 */
using CSharpFunctionalExtensions;
using Result = CSharpFunctionalExtensions.Result;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.DataLayer;
using LORLANIX.ClientInterfaces.LayoutConditions;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.LayoutPostNew;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7;
using LORLANIX.Maintenance;
using LORLANIX.ModuleManagement;
using LORLANIX.Results;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System.Data;
using System.Text;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// One instance keeps lineNumber and BILineNumber across calls, so every Execute made on it
    /// shares that state. Both feed log messages, and lineNumber also goes to each
    /// LayoutElementProcessor. Record selection depends only on the layout and transmission handed
    /// in.
    /// </summary>
    public class IncomingInterfaceProcessor
    {
        /// <summary>
        /// Used only to build the region and hospital field-key checkers in ProcessLayoutElements;
        /// the last-saved lookup in ExecuteChart opens a new ClientInterfacesContext of its own.
        /// </summary>
        private readonly ClientInterfacesContext db;
        private readonly IInterchangeMessages interchangeMessages;
        /// <summary>
        /// Gives record access: opening, loading, creating, verifying, saving and closing records,
        /// plus module access checks and the saved-by lookups used by the update guards.
        /// </summary>
        private readonly IWinRecsApi api;
        /// <summary>
        /// Chooses between HL7 and batch rules. HL7 runs the 'Disallow After BI Save' checks, the
        /// already-discharged check and success logging; batch runs the 'Disallow After HL7 Save'
        /// check in ExecuteVisit.
        /// </summary>
        private readonly bool isHL7;

        private int lineNumber;
        /// <summary>
        /// Suffix text for messages. ExecuteChart sets it to ' - line n' when the chart layout has
        /// no EVN element, and ExecuteVisit and ExecuteZENVAFEN_NACRS_BI set it to '(line: n)'.
        /// Nothing clears it, so it keeps its last text for later transactions on this instance.
        /// </summary>
        private string BILineNumber = "";

        /// <summary>
        /// Built once per instance with the shared cDataAccess instance; Execute uses it only for
        /// messages that ProviderMaintenanceService.CanProcess accepts.
        /// </summary>
        private ProviderMaintenanceService maintenanceService = new ProviderMaintenanceService(LORLANIX.DataAccess.cDataAccess.GetInstance());

        /// <summary>
        /// Creates its own ClientInterfacesContext; the other constructor takes one from the
        /// caller. Both start lineNumber at 0.
        /// </summary>
        public IncomingInterfaceProcessor(IWinRecsApi api, IInterchangeMessages interchangeMessages, bool isHL7)
        {
            this.db = new ClientInterfacesContext();
            this.api = api;
            this.interchangeMessages = interchangeMessages;
            this.isHL7 = isHL7;
            this.lineNumber = 0;
        }

        /// <summary>
        /// Same as the first constructor, but with a caller-supplied context, which
        /// ProcessLayoutElements then uses for its region and hospital field-key checkers.
        /// </summary>
        public IncomingInterfaceProcessor(ClientInterfacesContext db, IWinRecsApi api, IInterchangeMessages interchangeMessages, bool isHL7)
        {
            this.db = db;
            this.api = api;
            this.interchangeMessages = interchangeMessages;
            this.isHL7 = isHL7;
            this.lineNumber = 0;
        }

        /// <summary>
        /// Returns InterchangeResult.Empty on any early rejection, (0, 0) for a valid
        /// provider-maintenance message, and otherwise the chart and visit key values; either value
        /// can be the NoMatchFound value when that part was rejected or skipped.
        /// </summary>
        public IInterchangeResult Execute(HL7EventRecodeType eventRecode, InterchangeTransaction transaction, string messageText = "")
        {
            // Stops only when the transaction is null and the text is not a provider-maintenance
            // message. A null transaction carrying such a message still goes on, because that path
            // never reads the transaction; CheckTransaction logs the null case either way.
            if (!CheckTransaction(transaction) && !ProviderMaintenanceService.CanProcess(messageText))
            {
                return InterchangeResult.Empty;
            }

            // Counted before the maintenance branch, so provider-maintenance messages also take a
            // line number.
            lineNumber++;

            // Provider-maintenance messages end here. A validation failure logs an error and
            // returns Empty; success returns keys (0, 0). In both cases no layout is read and no
            // record is opened.
            if (ProviderMaintenanceService.CanProcess(messageText))
            {
                var validateResult = maintenanceService.TryValidate(messageText);
                if (!validateResult.IsSuccess)
                {
                    this.interchangeMessages.LogError($"Provider Maintenance Interface Error: {validateResult.Message}", 0, "", lineNumber);
                    return InterchangeResult.Empty;
                }

                return new InterchangeResult(0, 0);
            }

            var layout = transaction.Layout;
            var transmission = transaction.Transmission;

            // The record count comes from the transmission's own line number property, not from
            // the lineNumber counter.
            interchangeMessages.RecordCount = transmission.Properties.LineNumber;

            // A layout-set miss ends the transaction before any record is opened.
            if (!ValidateInterchangeLayout(transaction))
            {
                return InterchangeResult.Empty;
            };

            // visitDate stays empty unless this is HL7 and the chart layout disallows updates
            // after a batch save. It is read from the visit layout because ExecuteChart compares
            // it with the chart record's last system save.
            string visitDate = "";
            if (this.isHL7 && layout.ChartLayout.AllowUpdate == AllowUpdateType.DisallowAfterBISave)
            {
                visitDate = GetVisitDate(layout.VisitLayout, transmission);
            }

            // The chart runs first because ExecuteVisit links the visit to chartRecordKey and
            // rejects the visit when that key is NoMatchFound.
            RecordKey chartRecordKey = ExecuteChart(eventRecode, layout.ChartLayout, transmission, visitDate);
            RecordKey visitRecordKey = ExecuteVisit(eventRecode, layout.VisitLayout, transmission, chartRecordKey);

            // Cancer NACRS layouts also write a NACRS record linked to the visit just made. The
            // visit layout's ModuleId is changed to ZENVAFEN afterwards, because ExecuteZENVAFEN_NACRS_BI
            // leaves it set to NACRS.
            if (IsZENVAFEN_NACRS(layout.VisitLayout, transmission))
            {
                ExecuteZENVAFEN_NACRS_BI(eventRecode, layout.VisitLayout, transmission, chartRecordKey, visitRecordKey);
                layout.VisitLayout.ModuleId = eModuleID.CurrentZENVAFEN_Register;
            }

            return new InterchangeResult(chartRecordKey.Value, visitRecordKey.Value);
        }

        /// <summary>
        /// True for layout ids 10404, 13034 and 16630; the transmission is not read. Execute uses
        /// it to add the NACRS record, and ProcessRecord uses it to fill the link field of a NACRS3
        /// record.
        /// </summary>
        private static bool IsZENVAFEN_NACRS(ILayout layout, ITransmission transmission)
        {
            bool isCancerNACRS = false;

            switch (layout.LayoutId)
            {
                case 10404:
                case 13034:
                    isCancerNACRS = true;
                    break;
                case 16630:
                    isCancerNACRS = true;
                    break;
            }
            
            return isCancerNACRS;
        }

        /// <summary>
        /// True makes ExecuteVisit return NoMatchFound without logging anything. Layouts 16702 and
        /// 16704 never get a visit. Layout 17202 skips the visit only when its CPIOnly element
        /// exists and its trimmed value is exactly 'N'. Every other layout returns false.
        /// </summary>
        private static bool CannotCreateVisit(ILayout layout, ITransmission transmission)
        {
            bool cannotNoCreateVisit = false;

            switch (layout.LayoutId)
            {
                case 16702:
                case 16704:
                    cannotNoCreateVisit = true;
                    break;
                case 17202:
                    ILayoutElement cpiOnlyLayoutElement = layout.LayoutElements["CPIOnly"];
                    if (cpiOnlyLayoutElement != null)
                    {
                        if (cpiOnlyLayoutElement.GetValue(transmission).Trim() == "N")
                        {
                            cannotNoCreateVisit = true;
                        }
                    }
                    break;
            }
            
            return cannotNoCreateVisit;
        }

        /// <summary>
        /// Logs and returns false for a null transaction; any non-null transaction passes, whatever
        /// its content.
        /// </summary>
        private bool CheckTransaction(InterchangeTransaction transaction)
        {
            var isEmpty = transaction == null;
            if (transaction == null)
            {
                this.interchangeMessages.LogError("Could not import: Transaction contained no Text which could be parsed.", 0, "", lineNumber);
            }

            return !isEmpty;
        }

        private bool ValidateInterchangeLayout(InterchangeTransaction transaction)
        {
            ILayoutSet layout = transaction.Layout;
            ITransmission transmission = transaction.Transmission;

            if (layout is LayoutSetNotApplicable)
            {
                interchangeMessages.LogWarning($"Failed To Find Associated Layout (Transmission Line: {lineNumber}) - {(lineNumber == 1 ? "HEADER or" : "")} Message did not meet the Required KeyField Validation Constraints of any known Layout. {(transaction.Transmission != Transmission.Empty ? transaction.Transmission.ToString() : "")}", layout.LayoutId, transmission.ToString(), lineNumber);
                return false;
            }
            else if (layout.IsLayoutNotFound)
            {
                interchangeMessages.LogError($"Failed To Find Associated Layout (Transmission Line: {lineNumber}) - {(lineNumber == 1 ? "HEADER or" : "")} Message did not meet the Required KeyField Validation Constraints of any known Layout. {(transaction.Transmission != Transmission.Empty ? transaction.Transmission.ToString() : "")}", layout.LayoutId, transmission.ToString(), lineNumber);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the chart key to link the visit to: the matched key, the key of a newly inserted
        /// record, or NoMatchFound when the chart layout is empty, fails its validators, lacks a
        /// chart number or fails processing. A match rejected by the batch-save check is still
        /// returned as a match.
        /// </summary>
        private RecordKey ExecuteChart(HL7EventRecodeType eventRecode, ILayout chartLayout, ITransmission transmission, string visitDate)
        {
            if (chartLayout == Layout.Empty)
            {
                return RecordKey.NoMatchFound;
            }

            // Record validators run before the record is opened, so a rejected line never opens a
            // CPI record.
            Result result = CheckLayoutRecordValidators(chartLayout, transmission);
            if (result.IsFailure)
            {
                interchangeMessages.LogError($"[{eModuleID.CentralPatientIndex}] Record rejected (line: {BILineNumber}): {result.Error}", chartLayout.LayoutId, transmission.ToString(), lineNumber);
                return RecordKey.NoMatchFound;
            }

            // If the EVN value does not parse, Enum.TryParse leaves the default event, so the
            // event-specific rules below do not match. A layout without EVN is handled as batch
            // input and sets the BILineNumber suffix.
            HL7EventType hl7Event = default(HL7EventType);
            ILayoutElement layoutElement = chartLayout.LayoutElements["EVN"];
            if (layoutElement != null)
            {
                Enum.TryParse(layoutElement.GetValue(transmission), out hl7Event);
            }
            else
            {
                BILineNumber = $" - line {lineNumber}";
            }

            // The same CPI record object is used for the key lookup, for processing and for
            // closing.
            IWinRecsRecord chartRecord = api.GetRecord(eModuleID.CentralPatientIndex);

            // When the chart-number element FK1016 exists but is blank, the line is rejected; a
            // layout without FK1016 skips this check.
            ILayoutElement patientChartNoLayout = chartLayout.LayoutElements["FK1016"];
            if (patientChartNoLayout != null)
            {
                if (string.IsNullOrWhiteSpace(patientChartNoLayout.GetValue(transmission)))
                {
                    interchangeMessages.LogError($"[{chartRecord.ModuleType}] Could not import (no chart number){BILineNumber}.", chartLayout.LayoutId, transmission.ToString(), lineNumber, chartRecord.ModuleId);
                    return RecordKey.NoMatchFound;
                }
            }

            // A chart has no parent record, so NoMatchFound is passed as the linked key to
            // ProcessRecord.
            var linkID = RecordKey.NoMatchFound;
            var chartRecordKey = GetChartRecordKey(chartRecord, chartLayout, transmission);
            // Only an existing chart, on HL7 input with 'Disallow After BI Save', for events A03
            // or A08 and a numeric visitDate, is compared. RecordLastSaved gives the saved status
            // in column 0 and the last save date in column 1; when the status is System and
            // visitDate is numerically smaller than that date, the line is rejected.
            if (this.isHL7 && chartRecordKey.IsMatchFound && chartLayout.AllowUpdate == AllowUpdateType.DisallowAfterBISave)
            {
                // Look for saved by Batch Interface, reject if updated
                if (hl7Event == HL7EventType.A03 || hl7Event == HL7EventType.A08)
                {
                    if (cCommonMethods.IsNumber(visitDate))
                    {
                        ClientInterfacesContext db = new ClientInterfacesContext();
                        using (var biInfo = db.RecordLastSaved(chartRecordKey.Value, 1))
                        {
                            if (biInfo != null && biInfo.Tables[0].Rows.Count > 0)
                            {
                                if (cCommonMethods.ParseLong(biInfo.Tables[0].Rows[0][0].ToString()) == (int)eUserSavedStatus.System)
                                {
                                    string recordLastSaveDate = biInfo.Tables[0].Rows[0][1].ToString();
                                    // visitDate comes from GetVisitDate as eight date digits
                                    // followed by four time digits; both values are parsed as
                                    // longs, and the smaller number counts as earlier.
                                    if (cCommonMethods.ParseLong(visitDate) < cCommonMethods.ParseLong(recordLastSaveDate))
                                    {
                                        interchangeMessages.LogError($"[{chartRecord.ModuleType}] Could not import. Record has already been saved by Batch Interface and 'Allow Update' is set to 'Disallow After BI Save'.{BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, chartLayout)}", chartLayout.LayoutId, transmission.ToString(), lineNumber, chartRecord.ModuleId);
                                        // The matched key is returned rather than NoMatchFound, so
                                        // ExecuteVisit still runs with this chart as its link.
                                        return chartRecordKey;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // On failure the key becomes NoMatchFound and the visit is then rejected; on success
            // the record is closed.
            if (!ProcessRecord(hl7Event, eventRecode, chartRecordKey, linkID, 0, chartRecord, chartLayout, transmission, chartLayout.LayoutElements))
            {
                chartRecordKey = RecordKey.NoMatchFound;
            }
            else
            {
                // ProcessRecord inserted a new chart, so its key is read from the record after
                // insertion.
                if (chartRecordKey == RecordKey.NoMatchFound)  // new record inserted
                {
                    chartRecordKey = (RecordKey)chartRecord.RecordKey;
                }
                api.CloseRecord(chartRecord);
            }

            return chartRecordKey;
        }

        /// <summary>
        /// Rejects the visit, logging why, unless every gate passes, then creates or updates the
        /// visit record linked to chartRecordKey. The gates run in this order: empty layout,
        /// CannotCreateVisit, event rules, module selection, missing chart key, key fields, record
        /// validators, key lookup results and the save-origin checks.
        /// </summary>
        private RecordKey ExecuteVisit(HL7EventRecodeType eventRecode, ILayout visitLayout, ITransmission transmission, RecordKey chartRecordKey)
        {
            if (visitLayout == Layout.Empty || visitLayout.LayoutElements == LayoutElements.Empty)
            {
                return RecordKey.NoMatchFound;
            }

            if (CannotCreateVisit(visitLayout, transmission))
            {
                return RecordKey.NoMatchFound;
            }

            HL7EventType hl7Event = default(HL7EventType);
            // With EVN present, the event rules for this layout run; without it the line is
            // handled as batch and BILineNumber is set.
            ILayoutElement al = visitLayout.LayoutElements["EVN"];
            if (al != null)
            {
                Enum.TryParse(al.GetValue(transmission), out hl7Event);
                if (CheckNotAllowProcessEvent(hl7Event, visitLayout))
                {
                    interchangeMessages.LogError($"Not Processed [{GetModuleType(visitLayout)}] Could not import (do not process this event: {hl7Event.ToString()})", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitLayout.ModuleId);
                    return RecordKey.NoMatchFound;
                }

                // CheckA01Event is true when a DAD visit needs the DAD_CCR permission that the
                // user lacks.
                if (CheckA01Event(hl7Event, visitLayout, transmission))
                {
                    interchangeMessages.LogError($"Not Processed [{GetModuleType(visitLayout)}] Cannot process this event: {hl7Event.ToString()} for DAD module without CCR permission", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitLayout.ModuleId);
                    return RecordKey.NoMatchFound;
                }
            }
            else
            {
                this.BILineNumber = $"(line: {lineNumber})";
            }

            // Must run before api.GetRecord, which opens the record for visitLayout.ModuleId; it
            // writes the chosen module id onto the layout object itself.
            CheckModuleID(visitLayout, transmission);

            IWinRecsRecord visitRecord = api.GetRecord(visitLayout.ModuleId);

            // Checked after the record is opened so the message can name the module type.
            if (chartRecordKey.IsNoMatchFound)
            {
                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import (no matched chart number in CPI){BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            // Key-field presence is checked from the transmission before any lookup, so a visit
            // with empty required keys never reaches the database search.
            if (!CheckVisitRecordKey(hl7Event, visitLayout, transmission))
            {
                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import (missing mandatory visit key field elements){BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            Result result = CheckLayoutRecordValidators(visitLayout, transmission);
            if (result.IsFailure)
            {
                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleId}] Record rejected (line: {BILineNumber}): {result.Error} \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            // GetVisitRecordKey can report a match, no match, several matches, missing key fields
            // or a missing admission assessment; the last three are rejected below.
            RecordKey visitRecordKey = GetVisitRecordKey(hl7Event, api, visitRecord, visitLayout, transmission);
            // Several visits with the same mandatory keys are refused rather than one being
            // picked.
            if (visitRecordKey.IsMulipleMatchesFound)
            {
                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import (multiple records found with the same mandatory visit key fields){BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            if (visitRecordKey.IsMissingMandatoryKeyFields)
            {
                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import (Mandatory Key Fields are missing or do not have corresponding interchange values){BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            if (visitRecordKey.IsAdmissionAssessmentNoFound)
            {
                string assessment;
                // The label depends on module type: CCRS and IRRS have their own names for the
                // admission assessment, and all others use the generic one.
                if (visitRecord.ModuleType == eModuleType.CCRS)
                {
                    assessment = "Admission Background Assessment";
                }
                else if (visitRecord.ModuleType == eModuleType.IRRS)
                {
                    assessment = "First Assessment";
                }
                else
                {
                    assessment = "Admission Assessment";
                }

                interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import (Cannot matched{assessment}){BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            // HL7 input may not update an existing visit that a batch run already saved, when the
            // layout says so.
            if (this.isHL7 && visitRecordKey.IsMatchFound && visitLayout.AllowUpdate == AllowUpdateType.DisallowAfterBISave)
            {
                // Look for saved by Batch Interface
                if (this.api.RecordIsSavedByBatchInterface(visitRecordKey.Value).Result)
                {
                    interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import. Record has already been saved by Batch Interface and 'Allow Update' is set to 'Disallow After BI Save'.{BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                    return RecordKey.NoMatchFound;
                }
            }

            // Batch input may not update an existing visit that HL7 already saved, when the layout
            // says so.
            if (!this.isHL7 && visitRecordKey.IsMatchFound && visitLayout.AllowUpdate == AllowUpdateType.DisallowAfterHL7Save)
            {
                // Look for saved by HL7
                if (this.api.RecordIsSavedByHL7(visitRecordKey.Value).Result)
                {
                    interchangeMessages.LogError($"Not Processed [{visitRecord.ModuleType}] Could not import. Record has already been saved by HL7 and 'Allow Update' is set to 'Disallow After HL7 Save'.{BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                    return RecordKey.NoMatchFound;
                }
            }

            // A failed visit gives NoMatchFound, but the record is still closed below.
            if (!ProcessRecord(hl7Event, eventRecode, visitRecordKey, chartRecordKey, 0, visitRecord, visitLayout, transmission, visitLayout.LayoutElements))
            {
                visitRecordKey = RecordKey.NoMatchFound;
            }
            else if (visitRecordKey.IsNoMatchFound)  // new record inserted
            {
                // After an insert the new key is read from the record; a matched key is kept as it
                // was.
                visitRecordKey = (RecordKey)visitRecord.RecordKey;
            }

            api.CloseRecord(visitRecord);

            return visitRecordKey;
        }

        /// <summary>
        /// Writes the NACRS side of a cancer visit. zenvafenKey is passed as the link id, so the NACRS
        /// record points at the ZENVAFEN visit. It always sets visitLayout.ModuleId to NACRS, which the
        /// caller then changes.
        /// </summary>
        private RecordKey ExecuteZENVAFEN_NACRS_BI(HL7EventRecodeType eventRecode, ILayout visitLayout, ITransmission transmission, RecordKey chartRecordKey, RecordKey zenvafenKey)
        {
            if (visitLayout == Layout.Empty || visitLayout.LayoutElements == LayoutElements.Empty)
            {
                return RecordKey.NoMatchFound;
            }

            // Unlike ExecuteVisit, no EVN parsing, key-field check, record validator or
            // CheckModuleID runs here; the event stays at its default value for the lookup and for
            // ProcessRecord.
            HL7EventType hl7Event = default(HL7EventType);

            // BILineNumber is always set to the batch form here, whatever the input type.
            this.BILineNumber = $"(line: {lineNumber})";
            visitLayout.ModuleId = eModuleID.CurrentNACRS3;
            IWinRecsRecord visitRecord = api.GetRecord(visitLayout.ModuleId);

            // Only missing key fields stop the NACRS write here; a match updates the existing
            // NACRS record and no match creates one.
            RecordKey visitRecordKey = GetVisitRecordKey(hl7Event, api, visitRecord, visitLayout, transmission);
            if (visitRecordKey.IsMissingMandatoryKeyFields)
            {
                interchangeMessages.LogError($"[{visitRecord.ModuleType}] Could not import (ZENVAFEN in NACRS Mandatory Key Fields are missing or do not have corresponding interchange values){BILineNumber}. \n{Get_ZENVAFEN_NACRS_KeyMissingMessage_Eldevio(visitLayout, transmission)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                return RecordKey.NoMatchFound;
            }

            // This check is not limited to batch input as it is in ExecuteVisit; it applies
            // whenever the layout disallows updates after an HL7 save.
            if (visitRecordKey.IsMatchFound && visitLayout.AllowUpdate == AllowUpdateType.DisallowAfterHL7Save)
            {
                // Look for saved by HL7
                if (this.api.RecordIsSavedByHL7(visitRecordKey.Value).Result)
                {
                    interchangeMessages.LogError($"[{visitRecord.ModuleType}] Could not import. Record has already been saved by HL7 and 'Allow Update' is set to 'Disallow After HL7 Save'.{BILineNumber}. \n{ErrorMessageManager.KeyFieldDetails(transmission, visitLayout)}", visitLayout.LayoutId, transmission.ToString(), lineNumber, visitRecord.ModuleId);
                    return RecordKey.NoMatchFound;
                }
            }

            // zenvafenKey.Value is the link id, which ProcessVisit_ZENVAFEN_NACRS stores in
            // FK32602 when no positive value is already there.
            ProcessRecord(hl7Event, eventRecode, visitRecordKey, chartRecordKey, zenvafenKey.Value, visitRecord, visitLayout, transmission, visitLayout.LayoutElements);
            if (visitRecordKey.IsNoMatchFound)  // new record inserted
            {
                visitRecordKey = (RecordKey)visitRecord.RecordKey;
            }

            api.CloseRecord(visitRecord);

            return visitRecordKey;
        }

        /// <summary>
        /// Builds the key summary for the missing-key message. All four elements are read through
        /// the indexer and dereferenced, so each must exist in the layout. The text is returned
        /// only when the facility, the FK30403 value or the registration date is blank; a blank
        /// chart number alone gives an empty string.
        /// </summary>
        private string Get_ZENVAFEN_NACRS_KeyMissingMessage_Eldevio(ILayout layout, ITransmission transmission)
        {
            StringBuilder message = new StringBuilder();

            string chartNumber         = layout.LayoutElements["FK30022"].GetValue(transmission).Trim();
            string facilityNumber      = layout.LayoutElements["FK30015"].GetValue(transmission).Trim();
            string caregiverType       = layout.LayoutElements["FK30403"].GetValue(transmission).Trim();
            string ambulatoryRegDate   = layout.LayoutElements["FK30210"].GetValue(transmission).Trim();

            if ( (facilityNumber.Length == 0) || (caregiverType.Length == 0) || (ambulatoryRegDate.Length == 0) )
                message.Append($"Keys fields: Chart Number({chartNumber}), Facility Number({facilityNumber}), Ambulatory Registration Number({caregiverType}, Registration Date({ambulatoryRegDate})");

            return message.ToString();
        }
        /// <summary>
        /// Reads the layout's elements and validator conditions and checks them with the overload
        /// below.
        /// </summary>
        private Result CheckLayoutRecordValidators(ILayout layout, ITransmission transmission)
        {
            var elements = layout.LayoutElements;
            var recordValidators = layout.LayoutRecordValidators;

            return CheckLayoutRecordValidators(transmission, elements, recordValidators);
        }

        /// <summary>
        /// Every condition is evaluated, not just up to the first failure, on the value of the
        /// element named by its IndexKey. Failures are joined with '; ', so errors 'A' and 'B' give
        /// the failure text 'A; B'. An empty validator collection always succeeds.
        /// </summary>
        private Result CheckLayoutRecordValidators(ITransmission transmission, ILayoutElements layoutElements, ICollection<ILayoutCondition> recordValidators)
        {
            if (recordValidators.Count == 0)
            {
                return Result.Success();
            }

            var errors = new List<string>();

            foreach (var condition in recordValidators)
            {
                var value = new LayoutConditionInputValue(layoutElements[condition.IndexKey].GetValue(transmission));
                if (!condition.Evaluate(value))
                {
                    errors.Add(condition.Error);
                }
            }

            if (errors.Count > 0)
            {
                return Result.Failure(string.Join("; ", errors));
            }

            return Result.Success();
        }

        /// <summary>
        /// Gives a display label for log messages from the layout's ModuleId; ids not listed, such
        /// as the OCAN ones, give an empty string. ExecuteVisit calls it before CheckModuleID, so
        /// the label reflects the id the layout held at that point.
        /// </summary>
        private string GetModuleType(ILayout visitLayout)
        {
            string moduleType = "";

            switch (visitLayout.ModuleId)
            {
                case eModuleID.CurrentDAD:
                    moduleType = "DAD";
                    break;

                case eModuleID.CurrentSDS:
                    moduleType = "SDS";
                    break;

                case eModuleID.CurrentNACRS3:
                case eModuleID.NACRS_CCR:
                case eModuleID.NACRS_MHA:
                case eModuleID.NACRS_HCC:
                    moduleType = "NACRS";
                    break;

                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.VALREFEN_RAS:
                case eModuleID.VALREFEN_MHA:
                    moduleType = "VALREFEN";
                    break;

                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRS_NACRS:
                case eModuleID.CCRS_OCR:
                case eModuleID.CCRS_NACRS_OCR:
                case eModuleID.CCRS_IPA:
                case eModuleID.CCRS_IPC:
                case eModuleID.CCRS_IPD:
                case eModuleID.MALNUTRITION:
                case eModuleID.MALNUTRITION_IPA:
                    moduleType = "CCRS";
                    break;

                case eModuleID.CurrentMHRSA:
                case eModuleID.MHRS_NGIS:
                case eModuleID.MHRS_NGIS_DISCHARGE:
                case eModuleID.MH_TRANSFER:
                    moduleType = "MHRS";
                    break;

                case eModuleID.CancerSurgical:
                    moduleType = "CC";
                    break;

                case eModuleID.ValueBasedCare:
                    moduleType = "VH";
                    break;

                case eModuleID.FIM:
                case eModuleID.FIM_ED_AA:
                case eModuleID.FIM_ED_AA_S:
                case eModuleID.FIM_ED_AA_FULL:
                case eModuleID.FIM_ED_RETURN:
                case eModuleID.FIM_ED_DISCHARGE:
                case eModuleID.FIM_NA3:
                    moduleType = "IRRS";
                    break;

                default:
                    break;
            }

            return moduleType;
        }

        /// <summary>
        /// Layouts 12510, 13008 and 13012 reject A03 only. Layouts 16308 and 16312 accept only A01,
        /// so an unparsed or default event is rejected there too. Other layouts accept every event.
        /// </summary>
        private bool CheckNotAllowProcessEvent(HL7EventType hl7Event, ILayout visitLayout)
        {
            bool notAllowProcess = false;

            switch (visitLayout.LayoutId)
            {
                case 12510:
                case 13008:
                case 13012:
                    if (hl7Event == HL7EventType.A03)
                    {
                        notAllowProcess = true;
                    }
                    break;
                case 16308:
                case 16312:
                    if (hl7Event != HL7EventType.A01)
                    {
                        notAllowProcess = true;
                    }
                    break;
            }

            return notAllowProcess;
        }

        /// <summary>
        /// True means reject: the event is A01 or A06, the layout module is CurrentDAD, the user
        /// lacks DAD_CCR access and the layout is not 12502. For A06 the rejection is lifted when
        /// FK10402 is absent from the layout or holds a date, so A06 is rejected only when FK10402
        /// exists and is not a date.
        /// </summary>
        private bool CheckA01Event(HL7EventType hl7Event, ILayout layout, ITransmission transmission)
        {
            bool isEventAccess = false;

            if (hl7Event == HL7EventType.A01 || hl7Event == HL7EventType.A06)
            {
                if (layout.ModuleId == eModuleID.CurrentDAD)
                {
                    if (!(api.HasModuleAccess(eModuleID.DAD_CCR)) && !CheckA01EventException(layout))
                    {
                        isEventAccess = true;

                        // Check A06 for current visit
                        if (hl7Event == HL7EventType.A06)
                        {
                            ILayoutElement al1 = layout.LayoutElements["FK10402"];
                            if (al1 == null)
                            {
                                isEventAccess = false;
                            }
                            else
                            {
                                if (cCommonMethods.IsDate(al1.GetValue(transmission)))
                                {
                                    // Current visit
                                    isEventAccess = false;
                                }
                            }
                        }
                    }
                }
            }

            return isEventAccess;
        }

        /// <summary>
        /// Layout 12502 is the only layout exempt from the DAD_CCR check in CheckA01Event.
        /// </summary>
        private bool CheckA01EventException(ILayout layout)
        {
            bool isException = false;
            switch (layout.LayoutId)
            {
                case 12502:
                    isException = true;
                    break;
            }

            return isException;
        }

       
        /// <summary>
        /// Check Module ID 
        /// </summary>
        /// <param name="layout"></param>
        private void CheckModuleID(ILayout layout, ITransmission transmission)
        {
            ILayoutElement al;

            switch (layout.ModuleId)
            {
                // DAD always starts from CurrentDAD; it moves to DAD_CCR only when FK10402 is in
                // the layout, its value is not a date and the user has DAD_CCR access.
                case eModuleID.CurrentDAD:
                case eModuleID.DAD_CCR:
                    layout.ModuleId = eModuleID.CurrentDAD;
                    al = layout.LayoutElements["FK10402"];
                    if (al != null)
                    {
                        if (!cCommonMethods.IsDate(al.GetValue(transmission)))
                        {
                            if (api.HasModuleAccess(eModuleID.DAD_CCR))
                            {
                                layout.ModuleId = eModuleID.DAD_CCR;
                            }
                        }
                    }
                    break;

                case eModuleID.CurrentNACRS3:
                case eModuleID.NACRS_CCR:
                case eModuleID.NACRS_MHA:
                case eModuleID.NACRS_HCC:
                    // A NACRS id the user can access is kept. Otherwise the first accessible one
                    // in the order CurrentNACRS3, NACRS_HCC, NACRS_CCR, NACRS_MHA is taken, and
                    // with none the id stays unchanged. For example, NACRS_MHA without access but
                    // with NACRS_HCC access becomes NACRS_HCC.
                    if ( (layout.ModuleId == eModuleID.CurrentNACRS3 && api.HasModuleAccess(eModuleID.CurrentNACRS3)) ||
                         (layout.ModuleId == eModuleID.NACRS_HCC && api.HasModuleAccess(eModuleID.NACRS_HCC)) ||
                         (layout.ModuleId == eModuleID.NACRS_CCR && api.HasModuleAccess(eModuleID.NACRS_CCR)) ||
                         (layout.ModuleId == eModuleID.NACRS_MHA && api.HasModuleAccess(eModuleID.NACRS_MHA)))
                    {
                        break;
                    }

                    
                    if (api.HasModuleAccess(eModuleID.CurrentNACRS3))
                    {
                        layout.ModuleId = eModuleID.CurrentNACRS3;
                    }
                    else if (api.HasModuleAccess(eModuleID.NACRS_HCC))
                    {
                        layout.ModuleId = eModuleID.NACRS_HCC;
                    }
                    else if (api.HasModuleAccess(eModuleID.NACRS_CCR))
                    {
                        layout.ModuleId = eModuleID.NACRS_CCR;
                    }
                    else if (api.HasModuleAccess(eModuleID.NACRS_MHA))
                    {
                        layout.ModuleId = eModuleID.NACRS_MHA;
                    }
                    break;
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.VALREFEN_RAS:
                case eModuleID.VALREFEN_VH:
                case eModuleID.VALREFEN_MHA:
                case eModuleID.VALREFEN_ENCOMPASS:
                    // Without VALREFEN access the id is left as given.
                    if (api.HasModuleAccess(eModuleID.CurrentVALREFEN_Admit))
                    {
                        layout.ModuleId = eModuleID.CurrentVALREFEN_Admit;

                        // For HL7, a discharge found by CheckDischarge_A08 selects VALREFEN_RAS;
                        // anything else stays CurrentVALREFEN_Admit.
                        if (layout.IsHL7)
                        {
                            if (CheckDischarge_A08(layout, transmission))
                            {
                                layout.ModuleId = eModuleID.VALREFEN_RAS;
                            }
                            else
                            {
                                // keep the default
                            }
                        }
                        else
                        {
                            // In batch mode "FK100105" must exist in the layout. "2" gives RAS,
                            // "3" gives MHA, and any other value keeps VALREFEN.
                            string valrefenDischargeFlag = layout.LayoutElements["FK100105"].GetValue(transmission);
                            if (valrefenDischargeFlag == "2")
                            {
                                layout.ModuleId = eModuleID.VALREFEN_RAS;
                            }
                            else if (valrefenDischargeFlag == "3")
                            {
                                layout.ModuleId = eModuleID.VALREFEN_MHA;
                            }
                            else
                            {
                                // Keep default 
                            }
                        }
                    }
                    break;
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRS_NACRS:
                case eModuleID.CCRS_OCR:
                case eModuleID.CCRS_NACRS_OCR:
                case eModuleID.CCRS_IPA:
                case eModuleID.CCRS_IPC:
                case eModuleID.CCRS_IPD:
                case eModuleID.MALNUTRITION:
                case eModuleID.MALNUTRITION_IPA:
                case eModuleID.CCRS_YIP:
                    // CCRS resets to CurrentCCRS_0A when the user has access. For HL7 a discharge
                    // selects CCRS_NACRS_OCR, and a discharge on layouts 14008 or 16608 with a
                    // stay under 14 days selects MALNUTRITION_IPA instead; batch input goes
                    // through CheckModuleID_CCRS_BI.
                    if (api.HasModuleAccess(eModuleID.CurrentCCRS_0A))
                    {
                        layout.ModuleId = eModuleID.CurrentCCRS_0A;

                        if (layout.IsHL7)
                        {
                            ILayoutElement curEvent = layout.LayoutElements["EVN"];
                            if (CheckDischarge_A08(layout, transmission))
                            {
                                layout.ModuleId = eModuleID.CCRS_NACRS_OCR;

                                if (CheckCCRS_LOS_14_Less(layout, transmission))
                                {
                                    layout.ModuleId = eModuleID.MALNUTRITION_IPA;
                                }
                            }
                        }
                        else
                        {
                            CheckModuleID_CCRS_BI(layout, transmission);
                        }
                    }
                    break;
                case eModuleID.CurrentMHRSA:
                case eModuleID.MHRS_NGIS:
                case eModuleID.MHRS_NGIS_DISCHARGE:
                case eModuleID.MHRS_ASSESS:
                case eModuleID.MH_TRANSFER:
                    // Unlike the DAD, VALREFEN, CCRS and FIM branches, the MHRS id is not reset
                    // before the choice. HL7 discharges go through GetMHRSModuleID_ShortStay and
                    // other HL7 events select CurrentMHRSA. Batch input maps assessment types '3'
                    // to '7' as listed, and any other value keeps the incoming id.
                    if (api.HasModuleAccess(eModuleID.CurrentMHRSA))
                    {
                        if (layout.IsHL7)
                        {
                            ILayoutElement curEvent = layout.LayoutElements["EVN"];
                            if (CheckDischarge_A08(layout, transmission))
                            {
                                layout.ModuleId = GetMHRSModuleID_ShortStay(layout, transmission);
                            }
                            else
                            {
                                layout.ModuleId = eModuleID.CurrentMHRSA;
                            }
                        }
                        else
                        {
                            // Get_MHRS_AssessmentType translates the raw FK300111 value before the
                            // comparison; the element is read through the indexer directly, so
                            // batch MHRS layouts must contain it.
                            string aaType = Get_MHRS_AssessmentType.GetAssessmentType(layout.LayoutElements["FK300111"].GetValue(transmission));
                            if (aaType == "3")
                            {
                                layout.ModuleId = eModuleID.CurrentMHRSA;
                            }
                            else if (aaType == "4")
                            {
                                layout.ModuleId = eModuleID.MHRS_NGIS;
                            }
                            else if (aaType == "5")
                            {
                                layout.ModuleId = eModuleID.MHRS_NGIS_DISCHARGE;
                            }
                            else if (aaType == "6")
                            {
                                layout.ModuleId = eModuleID.MHRS_ASSESS;
                            }
                            else if (aaType == "7")
                            {
                                layout.ModuleId = eModuleID.MH_TRANSFER;
                            }
                            else
                            {
                               // Default is kept
                            }
                        }
                    }
                    break;
                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full:
                    // Only layouts with LayoutCheckId 0 and OCAN core access are remapped. The
                    // FK600112 value is translated by Get_OCAN_Type and compared upper-cased, so
                    // 'core ocan' selects CurrentOCAN_Core; an unmatched type keeps the incoming
                    // OCAN id.
                    if (layout.LayoutCheckId==0 && api.HasModuleAccess(eModuleID.CurrentOCAN_Core))
                    {
                        // The type of OCAN for the interface could be different with the current record
                        string ocanType = Get_OCAN_Type.GetOCANType(layout.LayoutElements["FK600112"].GetValue(transmission));
                        if (ocanType.ToUpper() == "CORE" || ocanType.ToUpper() == "CORE OCAN")
                        {
                            layout.ModuleId = eModuleID.CurrentOCAN_Core;
                        }
                        else if (ocanType.ToUpper() == "SELF" || ocanType.ToUpper() == "CORE + SELF OCAN")
                        {
                            layout.ModuleId = eModuleID.CurrentOCAN_Self;
                        }
                        else if (ocanType.ToUpper() == "FULL" || ocanType.ToUpper() == "FULL OCAN")
                        {
                            layout.ModuleId = eModuleID.CurrentOCAN_Full;
                        }
                    }
                    break;
                case eModuleID.ValueBasedCare_Service:
                    if (api.HasModuleAccess(eModuleID.ValueBasedCare_Service))
                    {
                        layout.ModuleId = eModuleID.ValueBasedCare_Service;
                    }
                    break;
                case eModuleID.FIM:
                case eModuleID.FIM_ED_AA:
                case eModuleID.FIM_ED_AA_S:
                case eModuleID.FIM_ED_AA_FULL:
                case eModuleID.FIM_ED_DISCHARGE:
                case eModuleID.FIM_NA3:
                case eModuleID.FIM_ED_RETURN:
                    // FIM resets to FIM when the user has access; HL7 discharges select
                    // FIM_ED_DISCHARGE, and batch input is refined by CheckModuleID_IRRS_BI.
                    if (api.HasModuleAccess(eModuleID.FIM))
                    {
                        layout.ModuleId = eModuleID.FIM;
                        if (layout.IsHL7)
                        {
                            if (CheckDischarge_A08(layout, transmission))
                            {
                                layout.ModuleId = eModuleID.FIM_ED_DISCHARGE;
                            }
                        }
                        else
                        {
                            CheckModuleID_IRRS_BI(layout, transmission);
                        }
                    }
                    break;
                default:
                    break;
            }                                            
        }

        /// <summary>
        /// A03 always counts as a discharge. A08 counts only when the visit discharge date holds a
        /// date, read from 'VH_Visit.DischargeDate.1' or, when that element is absent,
        /// 'VH_Visit.DischargeDate'. Without an EVN element, or with any other event, the result is
        /// false; the EVN value must match exactly.
        /// </summary>
        private bool CheckDischarge_A08(ILayout layout, ITransmission transmission)
        {
            bool isDischarge = false;
            ILayoutElement evnLayout = layout.LayoutElements["EVN"];
            if (evnLayout != null)
            {
                string evn = evnLayout.GetValue(transmission);
                if (evn == "A03")
                {
                    isDischarge = true;
                }
                else if (evn == "A08")
                {
                    ILayoutElement adi1 = layout.LayoutElements["VH_Visit.DischargeDate.1"];
                    if (adi1 == null)
                    {
                        adi1 = layout.LayoutElements["VH_Visit.DischargeDate"];
                    }
                    if (adi1 != null)
                    {
                        if (cCommonMethods.IsDate(adi1.GetValue(transmission)))
                        {
                            isDischarge = true;
                        }
                    }
                }
            }

            return isDischarge;
        }

        /// <summary>
        /// True only on layouts 14008 or 16608, for A03 or A08, when both admit and discharge
        /// values are dates and DateDiffDays between them is below 14; a difference of 13 gives
        /// true and 14 gives false. Each date prefers the element ending in '.1' and falls back to
        /// the plain name.
        /// </summary>
        private bool CheckCCRS_LOS_14_Less(ILayout layout, ITransmission transmission)
        {
            bool isLOSLess = false;
            ILayoutElement evnLayout = layout.LayoutElements["EVN"];
            if ( (CheckCCRS_L_08(layout)) && (evnLayout != null) )
            {
                string evn = evnLayout.GetValue(transmission);
                if (evn == "A03" || evn == "A08")
                {
                    ILayoutElement adm2 = layout.LayoutElements["VH_Visit.AdmitDate.1"];
                    ILayoutElement adi2 = layout.LayoutElements["VH_Visit.DischargeDate.1"];

                    if (adm2 == null)
                    {
                        adm2 = layout.LayoutElements["VH_Visit.AdmitDate"];
                    }
                    if (adi2 == null)
                    {
                        adi2 = layout.LayoutElements["VH_Visit.DischargeDate"];
                    }

                    if (adi2 != null && adm2 != null)
                    {
                        string adm2Date = adm2.GetValue(transmission);
                        string adi2Date = adi2.GetValue(transmission);
                        if (cCommonMethods.IsDate(adm2Date) && cCommonMethods.IsDate(adi2Date))
                        {
                            if (cCommonMethods.DateDiffDays(adm2Date, adi2Date) < 14)
                            {
                                isLOSLess = true;
                            }
                        }
                    }
                }
            }

            return isLOSLess;
        }

        /// <summary>
        /// Restricts the under-14-day CCRS rule to layouts 14008 and 16608.
        /// </summary>
        private bool CheckCCRS_L_08(ILayout layout)
        {
            switch (layout.LayoutId)
            {
                case 14008:
                case 16608:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Refines the CCRS id for batch input in two passes. The first pass reads the Y2 type,
        /// from FK200102 or else CCRS_SecAA.Y2, and then the matching assessment element, accepting
        /// codes with or without a leading zero; for example Y2 'DC' with FK200152 '07' selects
        /// MALNUTRITION. When that pass picks nothing, a fallback reads the first non-empty
        /// assessment flag and maps it through Get_CCRS_AssessmentType.
        /// </summary>
        private void CheckModuleID_CCRS_BI(ILayout layout, ITransmission transmission)
        {
            // Check Assessment Type - A1 - Y2
            bool assesTypeGiven = false;
            ILayoutElement al = layout.LayoutElements["FK200102"];
            string aaTypeY2 = "";
            if (al != null)
            {
                aaTypeY2 = al.GetValue(transmission);
            }

            if (string.IsNullOrEmpty(aaTypeY2))
            {
                al = layout.LayoutElements["CCRS_SecAA.Y2"];
                if (al != null)
                {
                    aaTypeY2 = al.GetValue(transmission);
                }
            }

            // These Y2 comparisons are case-sensitive; the fallback below compares aaTypeY2
            // upper-cased.
            if (aaTypeY2 == "AD")
            {
                string assessment = layout.LayoutElements["FK200150"]?.GetValue(transmission);
                if (!string.IsNullOrEmpty(assessment))
                {
                    if (assessment == "1" || assessment == "01")
                    {
                        layout.ModuleId = eModuleID.CurrentCCRS_0A;
                        assesTypeGiven = true;
                    }
                    else if (assessment == "9" || assessment == "09")
                    {
                        layout.ModuleId = eModuleID.CCRS_NACRS;
                        assesTypeGiven = true;
                    }
                }
            }
            else if (aaTypeY2 == "FA")
            {
                string assessment = layout.LayoutElements["FK200151"]?.GetValue(transmission);
                if (!string.IsNullOrEmpty(assessment))
                {
                    if (assessment == "1" || assessment == "01")
                    {
                        layout.ModuleId = eModuleID.CCRS_IPA;
                        assesTypeGiven = true;
                    }
                    else if (assessment == "2" || assessment == "02")
                    {
                        layout.ModuleId = eModuleID.CCRS_IPC;
                        assesTypeGiven = true;
                    }
                    else if (assessment == "3" || assessment == "03")
                    {
                        layout.ModuleId = eModuleID.CCRS_IPD;
                        assesTypeGiven = true;
                    }
                }
            }
            else if (aaTypeY2 == "QA")
            {
                string assessment = layout.LayoutElements["FK200158"]?.GetValue(transmission);
                if (!string.IsNullOrEmpty(assessment))
                {
                    if (assessment == "5" || assessment == "05")
                    {
                        layout.ModuleId = eModuleID.CCRS_OCR;
                        assesTypeGiven = true;
                    }
                }
            }
            else if (aaTypeY2 == "DC")
            {
                string assessment = layout.LayoutElements["FK200152"]?.GetValue(transmission);
                if (!string.IsNullOrEmpty(assessment))
                {
                    if (assessment == "6" || assessment == "06")
                    {
                        layout.ModuleId = eModuleID.CCRS_NACRS_OCR;
                        assesTypeGiven = true;
                    }
                    else if (assessment == "7" || assessment == "07")
                    {
                        layout.ModuleId = eModuleID.MALNUTRITION;
                        assesTypeGiven = true;
                    }
                    else if (assessment == "8" || assessment == "08")
                    {
                        layout.ModuleId = eModuleID.MALNUTRITION_IPA;
                        assesTypeGiven = true;
                    }
                }
            }

            // The fallback takes the first non-empty of FK200150, FK200152, FK200151 and FK200158.
            // They are read through the indexer without a null check, so the layout must contain
            // each one reached. A non-blank FK200151, when reached, sets isVA, which makes code 1
            // select CCRS_IPA.
            if (!assesTypeGiven)
            {
                string flag  = layout.LayoutElements["FK200150"].GetValue(transmission);
                bool isVA = false;
                if (string.IsNullOrEmpty(flag))
                {
                    flag = layout.LayoutElements["FK200152"].GetValue(transmission);
                }
                if (string.IsNullOrEmpty(flag))
                {
                    flag = layout.LayoutElements["FK200151"].GetValue(transmission);
                    if (flag.Trim().Length > 0)
                    {
                        isVA = true;
                    }
                }
                if (string.IsNullOrEmpty(flag))
                {
                    flag = layout.LayoutElements["FK200158"].GetValue(transmission);
                }

                long assessmentDiCode;
                string aaType = Get_CCRS_AssessmentType.GetAssessmentType(flag, isVA, out assessmentDiCode);
                // When the translation gives an empty string, the raw flag is mapped instead.
                if (aaType == "")
                {
                    aaType = flag;
                }

                // Code 1 selects CCRS_IPA when isVA is set, when the DI code is 26043, or when the
                // DI code is 26041 with a raw flag of 1 and Y2 'FA' or 'FULL'; otherwise the
                // CurrentCCRS_0A set by the caller stays. Any exception in this block is swallowed
                // and leaves the id unchanged.
                if (aaType == "1" || aaType == "01")
                {
                    try
                    {
                        if (isVA)
                        {
                            layout.ModuleId = eModuleID.CCRS_IPA;
                        }
                        else if (assessmentDiCode == 26041)  // Assessment || Comp Assess
                        {
                            if (flag == "1" || flag == "01")  // Assessment
                            {
                                if (aaTypeY2.ToUpper() == "FA" || aaTypeY2.ToUpper() == "FULL")
                                {
                                    layout.ModuleId = eModuleID.CCRS_IPA;
                                }
                            }
                        }
                        else if (assessmentDiCode == 26043)   // Transferring
                        {
                            layout.ModuleId = eModuleID.CCRS_IPA;
                        }
                    }
                    catch { }
                }
                else if (aaType == "2" || aaType == "02")
                {
                    layout.ModuleId = eModuleID.CCRS_IPC;
                }
                else if (aaType == "3" || aaType == "03")
                {
                    layout.ModuleId = eModuleID.CCRS_IPD;
                }
                else if (aaType == "5" || aaType == "05")
                {
                    layout.ModuleId = eModuleID.CCRS_OCR;
                }
                else if (aaType == "6" || aaType == "06")
                {
                    layout.ModuleId = eModuleID.CCRS_NACRS_OCR;
                }
                else if (aaType == "7" || aaType == "07")
                {
                    layout.ModuleId = eModuleID.MALNUTRITION;
                }
                else if (aaType == "8" || aaType == "08")
                {
                    layout.ModuleId = eModuleID.MALNUTRITION_IPA;
                }
                else if (aaType == "9" || aaType == "09")
                {
                    layout.ModuleId = eModuleID.CCRS_NACRS;
                }
            }
        }

        /// <summary>
        /// Maps the FK700110 value for batch IRRS input by exact match: '2', '3', '4', '5', '6' and
        /// 'R' each select their FIM submodule as listed. A missing element or any other value
        /// keeps FIM, which CheckModuleID set before calling.
        /// </summary>
        private void CheckModuleID_IRRS_BI(ILayout layout, ITransmission transmission)
        {
            ILayoutElement al = layout.LayoutElements["FK700110"];
            string aaType = "";
            if (al != null)
            {
                aaType = al.GetValue(transmission);
            }
            switch(aaType)
            {
                case "2":
                    layout.ModuleId = eModuleID.FIM_ED_AA_S;
                    break;
                case "3":
                     layout.ModuleId = eModuleID.FIM_ED_AA_FULL;
                    break;
                case "4":
                    layout.ModuleId = eModuleID.FIM_NA3;
                    break;
                case "5":
                    layout.ModuleId = eModuleID.FIM_ED_AA;
                    break;
                case "6":
                    layout.ModuleId = eModuleID.FIM_ED_DISCHARGE;
                    break;
                case "R":
                    layout.ModuleId = eModuleID.FIM_ED_RETURN;
                    break;
                default:
                    break;
            }
        }
       
        /// <summary>
        /// Chooses the MHRS id for an HL7 discharge, defaulting to MHRS_NGIS_DISCHARGE. When
        /// admission and discharge dates are both given and DateDiffDays is 0 to 3, an existing
        /// record with the same chart, institution, admission date and FK300210 value is looked up.
        /// Type '300001' selects MH_TRANSFER; type '300000' is updated in the database first and
        /// selects MH_TRANSFER only if that update succeeds. A 3-day stay is looked up; a 4-day
        /// stay stays a discharge.
        /// </summary>
        private eModuleID GetMHRSModuleID_ShortStay(ILayout layout, ITransmission transmission)
        {
            eModuleID moduleID = eModuleID.MHRS_NGIS_DISCHARGE;
            // A missing FK300401 or FK302405 element reads as empty, which skips the lookup and
            // keeps MHRS_NGIS_DISCHARGE.
            string admDateFK = layout.LayoutElements["FK300401"] == null ? "" : layout.LayoutElements["FK300401"].GetValue(transmission);
            string discDateFK = layout.LayoutElements["FK302405"] == null ? "" : layout.LayoutElements["FK302405"].GetValue(transmission);
            
            if ((admDateFK.Trim().Length > 0) && (discDateFK.Trim().Length > 0))
            {
                double lengthOfDays = cCommonMethods.DateDiffDays(admDateFK, discDateFK);

                // The database update below happens during module selection, before the visit is
                // validated or saved, so it stays even when this line is later rejected.
                if (lengthOfDays >= 0 && lengthOfDays <= 3)
                {
                    // Match chart#, AA3, Admission Date (MH), Institution
                    using (DataSet ds = cSearchRecord_GetList_MHRS_ShortStay.Execute(layout.LayoutElements["FK300103"].GetValue(transmission), layout.LayoutElements["FK300211"].GetValue(transmission), admDateFK, layout.LayoutElements["FK300210"].GetValue(transmission)))
                    {
                        if (ds != null )
                        {
                            if ( ds.Tables[0].Rows.Count > 0)
                            {
                                // Column 0 holds the record key passed to the update and column 1
                                // the module type compared below.
                                string moduleType = ds.Tables[0].Rows[0][1].ToString();  
                                if (moduleType == "300001")  // Transfer
                                {
                                    moduleID = eModuleID.MH_TRANSFER;
                                }
                                else if (moduleType == "300000") // Core
                                {
                                    // Update the existing record
                                    if (cUpdateRecord_MHRS_ShortStay.Execute(ds.Tables[0].Rows[0][0].ToString()))  // update to transfer
                                    {
                                        moduleID = eModuleID.MH_TRANSFER;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return moduleID;
        }

        /// <summary>
        /// Same shape as CheckCCRS_LOS_14_Less but with no layout restriction and a limit of 3:
        /// true for A03 or A08 when both dates parse and DateDiffDays is below 3, so 2 gives true
        /// and 3 gives false.
        /// </summary>
        private bool CheckIRRS_LOS_3_Less(ILayout layout, ITransmission transmission)
        {
            bool isLOSLess = false;
            ILayoutElement evnLayout = layout.LayoutElements["EVN"];
            if (evnLayout != null)
            {
                string evn = evnLayout.GetValue(transmission);
                if (evn == "A03" || evn == "A08")
                {
                    ILayoutElement adm3 = layout.LayoutElements["VH_Visit.AdmitDate.1"];
                    ILayoutElement adi3 = layout.LayoutElements["VH_Visit.DischargeDate.1"];

                    if (adm3 == null)
                    {
                        adm3 = layout.LayoutElements["VH_Visit.AdmitDate"];
                    }
                    if (adi3 == null)
                    {
                        adi3 = layout.LayoutElements["VH_Visit.DischargeDate"];
                    }

                    if (adi3 != null && adm3 != null)
                    {
                        string adm3Date = adm3.GetValue(transmission);
                        string adi3Date = adi3.GetValue(transmission);
                        if (cCommonMethods.IsDate(adm3Date) && cCommonMethods.IsDate(adi3Date))
                        {
                            if (cCommonMethods.DateDiffDays(adm3Date, adi3Date) < 3)
                            {
                                isLOSLess = true;
                            }
                        }
                    }
                }
            }

            return isLOSLess;
        }

        /// <summary>
        /// True for an A01 when a link row for the same chart FK700305, institution FK700111 and
        /// FK700603 value, asked for with assessment type '3', has a positive value in column 0.
        /// The three elements are read through the indexer without a null check.
        /// </summary>
        private bool CheckIRRS_Return(ILayout layout, ITransmission transmission)
        {
            bool isReturn = false;
            ILayoutElement evnLayout = layout.LayoutElements["EVN"];
            if (evnLayout != null)
            {
                string evn = evnLayout.GetValue(transmission);
                if (evn == "A01")
                {
                    string chart = layout.LayoutElements["FK700305"].GetValue(transmission).Trim();
                    string institution = layout.LayoutElements["FK700111"].GetValue(transmission).Trim();
                    string aa3 = layout.LayoutElements["FK700603"].GetValue(transmission).Trim();

                    System.Data.DataRow dataRow = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(chart, institution, aa3, "3", "");

                    if (dataRow != null)
                    {
                        if (cCommonMethods.ParseLong(dataRow[0].ToString()) > 0)
                        {
                            isReturn = true;
                        }
                    }
                }
            }

            return isReturn;
        }

        /// <summary>
        /// Builds a numeric visit timestamp of eight date digits and four time digits, using the
        /// field pair set for the layout's ModuleId. The second pair (date2, time2) wins when its
        /// date is exactly eight characters after slashes are removed; otherwise the first pair is
        /// used. A missing or blank time gives '0000', so 'yyyy/MM/dd' with 'HH:mm' yields twelve
        /// digits. Unlisted modules give an empty string.
        /// </summary>
        private string GetVisitDate(ILayout layout, ITransmission transmission)
        {
            string date2 = "";
            string time2 = "0000";
            string strDate = "";
            string strTime = "0000";
            string visitDate = "";
            string date2Field = "";
            string time2Field = "";
            string strDateField = "";
            string strTimeField = "";

            // Execute calls this before CheckModuleID, so ModuleId here is whatever the visit
            // layout holds at that point.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.DAD_CCR:
                    strDateField = "FK10302";
                    strTimeField = "FK10303";
                    date2Field = "FK10402";
                    time2Field = "FK10403";
                    break;
                case eModuleID.CurrentSDS:
                    strDateField = "FK20302";
                    strTimeField = "FK20303";
                    date2Field = "FK20402";
                    time2Field = "FK20403";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.NACRS_CCR:
                case eModuleID.NACRS_MHA:
                case eModuleID.NACRS_HCC:
                    strDateField = "FK30210"; // Registration Date = Source System Save Date
                    strTimeField = "FK30211"; // Source System Save Time
                    date2Field = "FK30305";
                    time2Field = "FK30306";
                    break;
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.VALREFEN_RAS:
                case eModuleID.VALREFEN_VH:
                case eModuleID.VALREFEN_MHA:
                case eModuleID.VALREFEN_ENCOMPASS:
                    // No Time Field
                    strDateField = "FK100908";
                    date2Field = "FK100905";
                    break;
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRS_IPA:
                case eModuleID.CCRS_NACRS_OCR:
                case eModuleID.MALNUTRITION:
                case eModuleID.MALNUTRITION_IPA:
                    // No Time Field
                    strDateField = "FK200302";
                    date2Field = "FK202223";
                    break;
                case eModuleID.CurrentMHRSA:
                case eModuleID.MH_TRANSFER:
                case eModuleID.MHRS_NGIS_DISCHARGE:
                    strDateField = "FK300401";
                    strTimeField = "FK300422";
                    date2Field = "FK302405";
                    time2Field = "FK302422";
                    break;
                case eModuleID.CurrentZENVAFEN_Register:
                    strDateField = "FK400202";
                    break;
                default:
                    break;
            }

            if (strDateField != "")
            {
                ILayoutElement al1 = layout.LayoutElements[strDateField];
                if (al1 != null)
                {
                    strDate = al1.GetValue(transmission)?.Replace("/", "");
                }
            }

            if (strTimeField != "")
            {
                ILayoutElement al1 = layout.LayoutElements[strTimeField];
                if (al1 != null)
                {
                    strTime = al1.GetValue(transmission)?.Replace(":", "");
                    if (string.IsNullOrEmpty(strTime))
                    {
                        strTime = "0000";
                    }
                }
            }

            // Last Save Date/Time2
            if (date2Field != "")
            {
                ILayoutElement al1 = layout.LayoutElements[date2Field];
                if (al1 != null)
                {
                    date2 = al1.GetValue(transmission)?.Replace("/", "");
                }
            }

            if (time2Field != "")
            {
                ILayoutElement al1 = layout.LayoutElements[time2Field];
                if (al1 != null)
                {
                    time2 = al1.GetValue(transmission)?.Replace(":", "");
                }
                if (string.IsNullOrEmpty(time2))
                {
                    time2 = "0000";
                }
            }

            // Use the latest date if it exists
            if ((date2 != null) && (date2.Length == 8))
            {
                visitDate = date2 + time2;
            }
            else if ((strDate != null) && (strDate.Length == 8))
            {
                visitDate = strDate + strTime;
            }

            return visitDate;
        }

        /// <summary>
        /// Delegates the CPI key lookup to GetChartRecordKey, built per call with the api and the
        /// chart layout.
        /// </summary>
        private RecordKey GetChartRecordKey(IWinRecsRecord record, ILayout chartLayout, ITransmission transmission)
        {
            GetChartRecordKey getRecordKey = new GetChartRecordKey(api, chartLayout);
            return getRecordKey.FindRecordKey(record, transmission);
        }

        /// <summary>
        /// Key set 1 is always checked: any required element with an empty value fails. Further
        /// sets are checked only for A03 and A08; for other events the method returns true once set
        /// 1 passes. With two sets and a required but empty element in set 2, A08 fails and A01
        /// passes. With no key sets the result is true.
        /// </summary>
        private bool CheckVisitRecordKey(HL7EventType hl7Event, ILayout visitLayout, ITransmission transmission)
        {            
            for(int groupID = 1; groupID <= visitLayout.LayoutElements.KeyFields.KeySetCount; groupID++)
            {
                // Allow to verify if one group is found
                if (groupID > 1)
                {
                    // Only A03 and A08 check further groups
                    if ( (hl7Event != HL7EventType.A08) && (hl7Event != HL7EventType.A03  ) )
                    {
                        return true;
                    }
                }

                // Only elements flagged IsValueRequired are checked; optional key elements may be
                // empty.
                foreach (var element in visitLayout.LayoutElements.KeyFields.GetLayoutKeySet(groupID))
                {
                    if (element.Properties.IsValueRequired)
                    {
                        // A required key whose element is missing from the layout reads as null
                        // and fails like an empty value.
                        string value = visitLayout.LayoutElements[element.IndexOrFieldKey]?.GetValue(transmission);
                        if (string.IsNullOrEmpty(value))
                        {
                            return false;
                        }
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Delegates to the finder that VisitRecordKeyFinder.Create picks for this layout and
        /// transmission.
        /// </summary>
        private RecordKey GetVisitRecordKey(HL7EventType hl7Event, IWinRecsApi api, IWinRecsRecord record, ILayout visitLayout, ITransmission transmission)
        {
            return VisitRecordKeyFinder.Create(visitLayout, transmission).FindRecordKey(true, api, record, transmission);
        }

        /// <summary>
        /// Returns false only when the record is rejected outright: validity error, load failure,
        /// missing cancer link, failed validation, failed link or blank-field checks, or a failed
        /// save. A record that is submitted, already discharged or left unchanged only logs and
        /// still returns true, so callers keep its key.
        /// </summary>
        private bool ProcessRecord(HL7EventType hl7Event, HL7EventRecodeType eventRecode, RecordKey activeRecordKey, RecordKey linkedRecordKey, long linkID, IWinRecsRecord record, ILayout layout, ITransmission transmission, ILayoutElements layoutElements)
        {
            // CheckRecordValid either inserts a new record (Created), accepts an existing match
            // for loading (Valid), or logs and returns Error.
            RecordValidityType isRecordValid = CheckRecordValid(hl7Event, eventRecode, activeRecordKey, linkedRecordKey, linkID, record, layout, transmission);
            if (isRecordValid == RecordValidityType.Error)
            {
                return false;
            }

            // All Interchanges
            string dbname = cDataAccess.GetInstance().DatabaseName;
            string preMessage = $"Not Processed [{record.ModuleType}]: " + (isHL7 ? $"{hl7Event} on DataBase({dbname}" : "");

            // Only an existing record is loaded and put into edit mode; a Created record is
            // already new from api.NewRecord. A load failure logs its error entries only when the
            // result is flagged as an error, but returns false in both cases.
            if (isRecordValid == RecordValidityType.Valid)
            {
                var loadRecordResult = api.FillRecord(record, activeRecordKey.Value);
                if (!loadRecordResult.Result)
                {
                    if (loadRecordResult.IsError)
                    {
                        foreach (var error in loadRecordResult.Errors.Where(e => e.IsError))
                        {
                            interchangeMessages.LogError(error.Message, layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        }

                        interchangeMessages.LogError(preMessage + " Could not import (load record failed) " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                    }

                    return false;
                }
                record.Edit();
            }

            // Not allow process on processed record for ED
            bool notAllowProcessRecord = false;
            // For the listed FIM ids, a submitted record whose FK704506 holds the listed status is
            // not written to; the branch below only logs, and the method still returns true.
            switch (layout.ModuleId)
            {
                case eModuleID.FIM:
                case eModuleID.FIM_ED_AA_S:
                case eModuleID.FIM_ED_AA_FULL:
                case eModuleID.FIM_NA3:
                case eModuleID.FIM_ED_DISCHARGE:
                case eModuleID.FIM_ED_RETURN:
                    // If Submitted, then Not allow process record for ED, otherwise allow process record 
                    if (record.IsSubmitFileCreated)
                    {
                        if (record.GetSystemValue("FK704506", 1) == "335534") // Full File Submitted
                        {
                            notAllowProcessRecord = true;
                        }
                    }
                    break;
                default:
                    break;
            }

            if (notAllowProcessRecord)
            {
                // Not stop processing record, as Case Mix Visit records is re-processed and saved
                interchangeMessages.LogError(preMessage + " Could not import IRRS (Record was submitted and Chart Update) " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
            }
            else if (layout.AllowUpdate != AllowUpdateType.AllowAfterSubmit && record.IsSubmitFileCreated)
            {
                interchangeMessages.LogError(preMessage + " Could not import (Record was submitted) " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
            }
            else if (RecordIsNotAlreadyDischarged(hl7Event, record, layout, transmission))
            {
                // A NACRS3 record on a cancer NACRS layout must end up with a positive link in
                // FK32602, given or found by ProcessVisit_ZENVAFEN_NACRS, before any element is
                // written; otherwise the record is rejected.
                if (IsZENVAFEN_NACRS(layout, transmission) && record.ModuleId == eModuleID.CurrentNACRS3)
                {
                    ProcessVisit_ZENVAFEN_NACRS(record, layout, transmission, linkID);
                    // FK32602 is read after ProcessVisit_ZENVAFEN_NACRS, so a link found by its
                    // search counts.
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK32602", 1)) <= 0)
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the NACRS record because cancer registration cannot be found(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }
                }

                // processed tells whether any element was written; HasBeenUpdated tells whether
                // the record actually changed. Validation and save run only when both are true.
                var processed = ProcessLayoutElements(hl7Event, record, layout, transmission, layoutElements);
                var changed = record.HasBeenUpdated;

                if (processed && changed)
                {
                    // The checks after validation run in this order and the first failure stops
                    // the save. CheckClinicLinkID and CheckBlank_Institution can write link and
                    // institution values into the record, so they must stay before
                    // ExecuteRecordSave.
                    if (!ExecuteRecordValidation(activeRecordKey.Value, record, layout, transmission))
                    {
                        return false;
                    }

                    // Fails when no admission record can be linked for a VALREFEN, CCRS, IRRS or
                    // MHRS record; other module types pass.
                    if (!CheckClinicLinkID(record, layout))
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the record because admission assessment cannot be found(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    // The hospital and region checks apply to CPI records only.
                    if (CheckBlank_CPI_HospitalID(record, layout, transmission))
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the record because Hospital Link is blank(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    if (CheckBlank_CPI_RegionID(record, layout, transmission))
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the record because Region Link is blank(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    string institutionNumber = "";
                    if (CheckBlank_Institution(record, layout, transmission, out institutionNumber))
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the record because Institution Number({institutionNumber} missiing interface) is blank(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    string chartNumber = "";
                    if (CheckBlank_PatientID(record, layout, transmission, out chartNumber))
                    {
                        interchangeMessages.LogError($"{preMessage} Could not save the record because Chart Number({chartNumber}) is not found in CPI(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    // Checked last, after the institution and chart checks, and only for DAD, SDS
                    // and NACRS records.
                    if (CheckBlank_AdmissionDate(record, layout, transmission))
                    {
                        interchangeMessages.LogError(preMessage + " Could not save the record because admission date is blank in Abstract) " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                        return false;
                    }

                    if (!ExecuteRecordSave(hl7Event, activeRecordKey.Value, record, layout, transmission))
                    {
                        return false;
                    }

                    // The audit is written only after a successful save.
                    InsertInterfaceAudit(record, hl7Event);
                }
                else if (!processed && !(record.ModuleId == eModuleID.CentralPatientIndex) && record.IsSavedByUser)
                {
                    interchangeMessages.LogError($"{preMessage} Could not import (record was saved by user)(line {lineNumber}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                }
                else if (!changed && !(record.ModuleId == eModuleID.CentralPatientIndex) && isHL7 && record.IsSavedByUser)
                {
                    interchangeMessages.LogError(preMessage + " No Change and Not Updated and record was saved by user. " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, activeRecordKey.Value);
                }
                else if (!changed && isHL7)
                {
                    interchangeMessages.LogSuccess($"{preMessage.Replace("Not ", "")} No Change and Not Updated. " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout, transmission, record);
                }

                // The chart or visit count grows for every record that reached this block, saved
                // or not; the early returns above skip the count.
                if (record.ModuleId == eModuleID.CentralPatientIndex)
                {
                    interchangeMessages.ChartCount++;
                }
                else
                {
                    interchangeMessages.VisitCount++;
                }
            }

            return true;
        }
        /// <summary>
        /// Fills FK32602, the NACRS link, unless it already holds a positive value. A non-positive
        /// linkid triggers a search by the record's FK30022 and FK30102 values and the trimmed
        /// FK30210 element value, which is empty when that element is absent; column 0 of the first
        /// row becomes the link. A link that is still not positive is not written.
        /// </summary>
        private void ProcessVisit_ZENVAFEN_NACRS(IWinRecsRecord record, ILayout layout, ITransmission transmission, long linkid)
        {
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK32602", 1)) > 0)
            {
                return;
            }

            if (linkid <= 0)
            {
                long chartNumberSK = cCommonMethods.ParseLong(record.GetSystemValue("FK30022", 1));
                string labelNewHospital = layout.LayoutElements["FK30210"]?.GetValue(transmission).Trim();
                if (string.IsNullOrEmpty(labelNewHospital))
                {
                    labelNewHospital = "";
                }

                using (DataSet ds = cSearchRecord_ZENVAFEN_Eldevio.Execute(chartNumberSK, record.GetSystemValue("FK30102", 1), labelNewHospital))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        linkid = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            if (linkid > 0)
            {
                record.SetSystemValue("FK32602", 1, linkid.ToString());
            }
        }

        /// <summary>
        /// Only VALREFEN, CCRS, IRRS and MHRS records need a link to an admission record; every
        /// other module type, the CPI included, passes.
        /// </summary>
        private bool CheckClinicLinkID(IWinRecsRecord record, ILayout layout)
        {
            bool isLinked = true;
            switch (record.ModuleType)
            {
                // Custom Assessment Modules
                case eModuleType.VALREFEN:
                    isLinked = CheckLinkID_VALREFEN(record);
                    break;
                case eModuleType.CCRS:
                    isLinked = CheckLinkID_CCRS(record);
                    break;
                case eModuleType.IRRS:
                    isLinked = CheckLinkID_IRRS(record);
                    break;
                case eModuleType.MHRS:
                    isLinked = CheckLinkID_MHRS(record, layout);
                    break;
             }

            return isLinked;
        }

        /// <summary>
        /// A positive FK100006 means the record is already linked. Otherwise the admission is
        /// searched by chart number, institution and admission date, and column 0 of a found row is
        /// written to FK100006; any found row counts as linked.
        /// </summary>
        private bool CheckLinkID_VALREFEN(IWinRecsRecord record)
        {
            bool isLinked = false;

            if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) > 0)
            {
                isLinked = true;
            }
            else
            {
                long fk100107 = cCommonMethods.ParseLong(record.GetSystemValue("FK100107", 1));       // Chart#
                long fk100104 = cCommonMethods.ParseLong(record.GetSystemValue("FK100104", 1));       // Institution#
                string fk100908 = record.GetSystemValue("FK100908", 1);                               // Admission Date 

                System.Data.DataRow dataRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(fk100107, fk100104, fk100908);
                if (dataRow != null)
                {
                    record.SetSystemValue("FK100006", 1, dataRow[0].ToString());
                    isLinked = true;
                }
            }

            return isLinked;
        }

        /// <summary>
        /// As in the VALREFEN version, but the search also passes assessment type '9' for
        /// CCRS_NACRS records and an empty type otherwise, and a found row fills FK200006, FK200110
        /// and FK200212 from its columns 0, 1 and 2.
        /// </summary>
        private bool CheckLinkID_CCRS(IWinRecsRecord record)
        {
            bool isLinked = false;

            if (cCommonMethods.ParseLong(record.GetSystemValue("FK200006", 1)) > 0)
            {
                isLinked = true;
            }
            else
            {
                long fk200211 = cCommonMethods.ParseLong(record.GetSystemValue("FK200211", 1));       // Chart#
                long fk200140 = cCommonMethods.ParseLong(record.GetSystemValue("FK200140", 1));       // Institution#
                string fk200302 = record.GetSystemValue("FK200302", 1);                               // Admission Date 
                string aaType = "";
                if (record.ModuleId == eModuleID.CCRS_NACRS)
                {
                    aaType = "9";
                }

                System.Data.DataRow dataRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(fk200211, fk200140, fk200302, aaType);
                if (dataRow != null)
                {
                    record.SetSystemValue("FK200006", 1, dataRow[0].ToString());
                    record.SetSystemValue("FK200110", 1, dataRow[1].ToString());
                    record.SetSystemValue("FK200212", 1, dataRow[2].ToString());
                    isLinked = true;
                }
            }
            return isLinked;
        }

        /// <summary>
        /// The search always asks for assessment type '1' and adds the case type read with
        /// GetValidateValue for FK700411; a found row fills FK700103 and FK700410 from columns 0
        /// and 1.
        /// </summary>
        private bool CheckLinkID_IRRS(IWinRecsRecord record)
        {
            bool isLinked = false;

            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) > 0)
            {
                isLinked = true;
            }
            else
            {
                long fk700305 = cCommonMethods.ParseLong(record.GetSystemValue("FK700305", 1));       // Chart#
                long fk700111 = cCommonMethods.ParseLong(record.GetSystemValue("FK700111", 1));       // Institution#
                string fk700603 = record.GetSystemValue("FK700603", 1);                               // Admission Date 
                string caseTypeOfFK700411 = record.GetValidateValue("FK700411", 1);
                string assessmentType = "1";

                System.Data.DataRow dataRow = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(fk700305, fk700111, fk700603, assessmentType, "", caseTypeOfFK700411);
                if (dataRow != null)
                {
                    record.SetSystemValue("FK700103", 1, dataRow[0].ToString());
                    record.SetSystemValue("FK700410", 1, dataRow[1].ToString());
                    isLinked = true;
                }
            }
            return isLinked;
        }
        /// <summary>
        /// On layouts 11438, 13010 and 13030 the search leaves out the admission date, so fk300401
        /// is empty and a found row always overwrites FK300401 with column 2. On other layouts
        /// column 2 is written only when the record has no admission date, and on all layouts
        /// column 1 fills an empty FK300210.
        /// </summary>
        private bool CheckLinkID_MHRS(IWinRecsRecord @record, ILayout layout)
        {
            bool isLinked = false;

            // Special case: update/create Short Stay, and no AdmissionDate. 
            bool isAdmissionDate = true;
            switch (layout.LayoutId)
            {
                case 11438:
                case 13010:
                case 13030:
                    isAdmissionDate = false;
                    break;
            }


            // Do not link pre-linked record
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK300006", 1)) > 0)
            {
                isLinked = true;
            }
            else
            {
                long fk300103 = cCommonMethods.ParseLong(record.GetSystemValue("FK300103", 1));       // Chart#
                long fk300211 = cCommonMethods.ParseLong(record.GetSystemValue("FK300211", 1));       // Institution#
                string fk300401 = isAdmissionDate ? record.GetSystemValue("FK300401", 1) : "";        // Admission Date 
                string fk300210 = record.GetSystemValue("FK300210", 1);                               // Registration Date

                System.Data.DataRow dataRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(fk300103, fk300211, fk300401, fk300210);
                if (dataRow != null)
                {
                    record.SetSystemValue("FK300006", 1, dataRow[0].ToString());
                    if (string.IsNullOrEmpty(fk300210)) // Registration Date
                    {
                        record.SetSystemValue("FK300210", 1, dataRow[1].ToString());
                    }
                    if (string.IsNullOrEmpty(fk300401)) // Admission Date
                    {
                        record.SetSystemValue("FK300401", 1, dataRow[2].ToString());
                    }
                    isLinked = true;
                }
            }

            return isLinked;
        }
        /// <summary>
        /// True only for a CPI record whose incoming FK1013 value is non-blank while the record's
        /// stored FK1013 parses to 0.
        /// </summary>
        private bool CheckBlank_CPI_HospitalID(IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            bool result = false;

            if (record.ModuleType == eModuleType.CPI)
            {
                ILayoutElement  al1 = layout.LayoutElements["FK1013"];
                if (al1 != null)
                {
                    if (!string.IsNullOrEmpty(al1.GetValue(transmission).Trim()))
                    {
                        if (cCommonMethods.ParseLong(record.GetSystemValue("FK1013", 1)) == 0)
                        {
                            result = true;
                        }

                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Same rule as the hospital check, applied to FK1012.
        /// </summary>
        private bool CheckBlank_CPI_RegionID(IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            bool result = false;

            if (record.ModuleType == eModuleType.CPI)
            {
                ILayoutElement al1 = layout.LayoutElements["FK1012"];
                if (al1 != null)
                {
                    if (!string.IsNullOrEmpty(al1.GetValue(transmission).Trim()))
                    {
                        if (cCommonMethods.ParseLong(record.GetSystemValue("FK1012", 1)) == 0)
                        {
                            result = true;
                        }

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For DAD, SDS and NACRS the stored admission field must hold a date; other module types
        /// always pass.
        /// </summary>
        private bool CheckBlank_AdmissionDate(IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            bool result = false;

            string element = "";
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    element = "FK10302";
                    break;
                case eModuleType.SDS:
                    element = "FK20302";
                    break;
                case eModuleType.NACRS:
                    element = "FK30210";
                    break;
                default:
                    break;
            }

            if (element.Length > 0)
            {
                if (!cCommonMethods.IsDate(record.GetSystemValue(element, 1)))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the module type to its institution field. When the stored value parses to 0 and the
        /// layout gives a non-blank incoming value, that value is written with SetInterfaceInValue
        /// and the field read again; the result is true only when it still parses to 0, with the
        /// incoming value returned for the message. A missing element or blank incoming value
        /// returns false.
        /// </summary>
        private bool CheckBlank_Institution(IWinRecsRecord record, ILayout layout, ITransmission transmission, out string institutionNumber)
        {
            bool result = false;
            institutionNumber = "";
            string element = "";

            // Check Institution#
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    element = "FK10014";
                    break;
                case eModuleType.SDS:
                    element = "FK20014";
                    break;
                case eModuleType.NACRS:
                    element = "FK30015";
                    break;
                case eModuleType.CJRRH:
                    element = "FK40017";
                    break;
                case eModuleType.CJRRK:
                    element = "FK50017";
                    break;
                case eModuleType.VALREFEN:
                    element = "FK100104";
                    break;
                case eModuleType.CCRS:
                    element = "FK200140";
                    break;
                case eModuleType.MHRS:
                    element = "FK300211";
                    break;
                case eModuleType.ZENVAFEN:
                    element = "FK400203";
                    break;
                case eModuleType.OCAN:
                    element = "FK600105";
                    break;
                case eModuleType.IRRS:
                    element = "FK700111";
                    break;
            }
            if (element.Length > 0)
            {
                if (cCommonMethods.ParseLong(record.GetSystemValue(element, 1)) == 0)
                {
                    ILayoutElement  al1 = layout.LayoutElements[element];
                    if (al1 != null)
                    {
                        institutionNumber = al1.GetValue(transmission).Trim();
                        if (!string.IsNullOrEmpty(institutionNumber))
                        {                            
                            // Assign Interface-In to Institution# if it is not found
                            record.SetInterfaceInValue(element, 1, institutionNumber);
                            // Read again after the write; only a value that still parses to 0
                            // marks the institution as blank.
                            if (cCommonMethods.ParseLong(record.GetSystemValue(element, 1)) == 0)
                            {
                                result = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True when the stored chart number parses to 0 while the layout gives a non-blank
        /// incoming value, which is returned for the message. Unlike the institution check nothing
        /// is written, so the line is rejected. It uses the same field table as
        /// CheckBlank_Institution's module list and AssignPatientID_Institution.
        /// </summary>
        private bool CheckBlank_PatientID(IWinRecsRecord record, ILayout layout, ITransmission transmission, out string chartNumber)
        {
            bool result = false;
            chartNumber = "";
            string element = "";

            // Check Chart#
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    element = "FK10020";
                    break;
                case eModuleType.SDS:
                    element = "FK20020";
                    break;
                case eModuleType.NACRS:
                    element = "FK30022";
                    break;
                case eModuleType.CJRRH:
                    element = "FK40121";
                    break;
                case eModuleType.CJRRK:
                    element = "FK50121";
                    break;
                case eModuleType.VALREFEN:
                    element = "FK100107";
                    break;
                case eModuleType.CCRS:
                    element = "FK200211";
                    break;
                case eModuleType.MHRS:
                    element = "FK300103";
                    break;
                case eModuleType.ZENVAFEN:
                    element = "FK400020";
                    break;
                case eModuleType.OCAN:
                    element = "FK600106";
                    break;
                case eModuleType.IRRS:
                    element = "FK700305";
                    break;
            }
            if (element.Length > 0)
            {
                if (cCommonMethods.ParseLong(record.GetSystemValue(element, 1)) == 0)
                {
                    ILayoutElement al1 = layout.LayoutElements[element];
                    if (al1 != null)
                    {
                        chartNumber = al1.GetValue(transmission).Trim();
                        // No interface-in, to prompt users to enter chart#
                        if (!string.IsNullOrEmpty(chartNumber))
                        {
                            result = true;
                        }
                    }
                }
            }

            // Do not check Institution at all

            return result;
        }

        /// <summary>
        /// Called right after a new record is inserted, with the linked key as patientID; a zero
        /// patientID changes nothing. Otherwise an empty chart field gets patientID, and an empty
        /// institution field gets the non-blank incoming institution through SetInterfaceInValue.
        /// The field tables match those in CheckBlank_PatientID and CheckBlank_Institution.
        /// </summary>
        private void AssignPatientID_Institution(IWinRecsRecord record, long patientID, ILayout layout, ITransmission transmission)
        {
            // Check Chart#
            if (patientID == 0)
            {
                return;
            }

            string element = "";
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    element = "FK10020";
                    break;
                case eModuleType.SDS:
                    element = "FK20020";
                    break;
                case eModuleType.NACRS:
                    element = "FK30022";
                    break;
                case eModuleType.CJRRH:
                    element = "FK40121";
                    break;
                case eModuleType.CJRRK:
                    element = "FK50121";
                    break;
                case eModuleType.VALREFEN:
                    element = "FK100107";
                    break;
                case eModuleType.CCRS:
                    element = "FK200211";
                    break;
                case eModuleType.MHRS:
                    element = "FK300103";
                    break;
                case eModuleType.ZENVAFEN:
                    element = "FK400020";
                    break;
                case eModuleType.OCAN:
                    element = "FK600106";
                    break;
                case eModuleType.IRRS:
                    element = "FK700305";
                    break;
            }
            if (element.Length > 0)
            {
                if (cCommonMethods.ParseLong(record.GetSystemValue(element, 1)) == 0)
                {
                    record.SetSystemValue(element, 1, patientID.ToString());
                }
            }

            string institutionNumber = "";
            string element1 = "";
            switch (record.ModuleType)
            {
                case eModuleType.DAD:
                    element1 = "FK10014";
                    break;
                case eModuleType.SDS:
                    element1 = "FK20014";
                    break;
                case eModuleType.NACRS:
                    element1 = "FK30015";
                    break;
                case eModuleType.CJRRH:
                    element1 = "FK40017";
                    break;
                case eModuleType.CJRRK:
                    element1 = "FK50017";
                    break;
                case eModuleType.VALREFEN:
                    element1 = "FK100104";
                    break;
                case eModuleType.CCRS:
                    element1 = "FK200140";
                    break;
                case eModuleType.MHRS:
                    element1 = "FK300211";
                    break;
                case eModuleType.ZENVAFEN:
                    element1 = "FK400203";
                    break;
                case eModuleType.OCAN:
                    element1 = "FK600105";
                    break;
                case eModuleType.IRRS:
                    element1 = "FK700111";
                    break;
            }
            if (element1.Length > 0)
            {
                if (cCommonMethods.ParseLong(record.GetSystemValue(element1, 1)) == 0)
                {
                    ILayoutElement al1 = layout.LayoutElements[element1];
                    if (al1 != null)
                    {
                        institutionNumber = al1.GetValue(transmission).Trim();
                        if (!string.IsNullOrEmpty(institutionNumber))
                        {
                            // Assign Interface-In to Institution# if it is not found
                            record.SetInterfaceInValue(element1, 1, institutionNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the record can be processed and, for no match, creates it. Several
        /// matches is an error. No match runs the creation gates and api.NewRecord and returns
        /// Created. A match is an error for NoUpdateRecord recodes and for A01 or A04 on a non-CPI
        /// record, and otherwise Valid, which tells ProcessRecord to load it.
        /// </summary>
        private RecordValidityType CheckRecordValid(HL7EventType hl7Event, HL7EventRecodeType eventRecode, RecordKey activeRecordKey, RecordKey linkedRecordKey, long linkID, IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            // Wraps BILineNumber for this method's messages; an empty suffix adds no text.
            string BILineNumberDisplay = string.IsNullOrEmpty(this.BILineNumber) ? "": (" Line number: " + this.BILineNumber + ".");

            // A key that matched several records is refused before anything is created or loaded.
            if (activeRecordKey.IsMulipleMatchesFound)
            {
                interchangeMessages.LogError($"[{record.ModuleType}] Could not import. Multiple records were found for the given key information." + BILineNumberDisplay + $" {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                return RecordValidityType.Error;
            }

            if (activeRecordKey.IsNoMatchFound)
            {
                // Creation gates run in order: event recode, AllowCreate, then the A03 admission
                // check from CheckClinicAdmissionIsMissing; the first failure logs and returns
                // Error.
                Result result = CheckEventRecodeNoCreate(hl7Event, eventRecode, record);
                if (result.IsFailure)
                {
                    interchangeMessages.LogError($"[{record.ModuleType}] {result.Error}" + BILineNumberDisplay + $" {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                    return RecordValidityType.Error;
                }

                if (!layout.AllowCreate)
                {
                    interchangeMessages.LogError($"[{record.ModuleType}] Could not import. No matching record was found to update and AllowCreate is set to False." + BILineNumberDisplay + $" {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                    return RecordValidityType.Error;
                }

                Result createChecksPassedResult = CheckClinicAdmissionIsMissing(hl7Event, record, layout, transmission);
                if (createChecksPassedResult.IsFailure)
                {
                    string msg = createChecksPassedResult.Error + BILineNumberDisplay + " " + ErrorMessageManager.KeyFieldDetails(transmission, layout);
                    interchangeMessages.LogError(msg, layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                    return RecordValidityType.Error;
                }

                // For a CCRS A03 on a layout not excluded by CheckCreate_CCRS_L01_For_A03,
                // CreateCCRS_L01 may create a full admission and returns its link id. It runs
                // before api.NewRecord, so that write stays even if the new record cannot be
                // created.
                if (hl7Event == HL7EventType.A03 && record.ModuleType == eModuleType.CCRS && CheckCreate_CCRS_L01_For_A03(layout))
                {
                    linkID = CreateCCRS_L01(layout, transmission);
                }

                // Suspends validation on the new record when the layout disables it;
                // ExecuteRecordValidation sets the same flag again before verifying.
                record.SetSuspendValidation(!layout.IsValidationEnabled);

                // With no link id yet, CCRS, MHRS, VALREFEN and IRRS records other than the four
                // admission ids listed ask the LayoutPostNew handler, when the factory returns
                // one, for a link id.
                if (linkID == 0)
                {
                    if (record.ModuleType == eModuleType.CCRS || record.ModuleType == eModuleType.MHRS || record.ModuleType == eModuleType.VALREFEN || record.ModuleType == eModuleType.IRRS)
                    {
                        if (record.ModuleId != eModuleID.CurrentCCRS_0A && record.ModuleId != eModuleID.CurrentMHRSA && record.ModuleId != eModuleID.CurrentVALREFEN_Admit && record.ModuleId != eModuleID.FIM)
                        {
                            ILayoutPostNew postNew = LayoutPostNewFactory.Create(layout, record.ModuleType);
                            if (postNew != null)
                            {
                                linkID = postNew.Execute(layout, record, transmission);
                            }
                        }
                    }
                }

                // The linked key and link id are fixed at insertion; errors flagged as such are
                // logged and the record counts as Error.
                IWinRecsApiResult<bool> newRecordResult = api.NewRecord(record, linkedRecordKey.Value, linkID);
                if (!newRecordResult.Result)
                {
                    foreach (var error in newRecordResult.Errors.Where(e => e.IsError))
                    {
                        interchangeMessages.LogError(error.Message, layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                    }

                    return RecordValidityType.Error;
                }

                // New records get the linked key as chart number and the incoming institution when
                // those fields are empty, and are marked with the System saved status.
                AssignPatientID_Institution(record, linkedRecordKey.Value, layout, transmission);
                record.SetUserSavedStatus(eUserSavedStatus.System);
                return RecordValidityType.Created;
            }

            if (activeRecordKey.IsMatchFound)
            {
                if (CheckEventRecodeNoUpdate(eventRecode))
                {
                    interchangeMessages.LogError($"[{record.ModuleType}] Could not import (record already exists)." + BILineNumberDisplay + $" {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                    return RecordValidityType.Error;
                }

                // A01 and A04 may update an existing CPI chart but not an existing visit.
                if (hl7Event == HL7EventType.A01 || hl7Event == HL7EventType.A04)
                {
                    if (record.ModuleId != eModuleID.CentralPatientIndex)
                    {
                        interchangeMessages.LogError($"[{record.ModuleType}] Could not import (visit already exists)." + BILineNumberDisplay + $" {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                        return RecordValidityType.Error;
                    }
                }
            }

            // A key in none of the three states above also returns Valid.
            return RecordValidityType.Valid;
        }

        /// <summary>
        /// Applies only to HL7 A03 input: when the record's discharge date field for its module
        /// already holds a date, the line is logged and false is returned, which makes
        /// ProcessRecord skip writing but still return true. Batch input, other events and unlisted
        /// modules always pass.
        /// </summary>
        private bool RecordIsNotAlreadyDischarged (HL7EventType hl7Event, IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            if (!this.isHL7)
            {
                return true;  // PC does not check this
            }

            if (hl7Event != HL7EventType.A03)
            {
                return true;  // Only discharge for A03
            }

            string dischangeDateField;
            switch (record.ModuleId)
            {
                case eModuleID.CurrentDAD:
                    dischangeDateField = "FK10402";
                    break;
                case eModuleID.CurrentSDS:
                    dischangeDateField = "FK20402";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.NACRS_CCR:
                case eModuleID.NACRS_MHA:
                case eModuleID.NACRS_HCC:
                    dischangeDateField = "FK30305";
                    break;
                case eModuleID.CurrentZENVAFEN_Register:
                    dischangeDateField = "FK400702";
                    break;
                case eModuleID.CCRS_NACRS_OCR:
                case eModuleID.MALNUTRITION:
                case eModuleID.MALNUTRITION_IPA:
                    dischangeDateField = "FK202223";
                    break;
                case eModuleID.VALREFEN_RAS:
                    dischangeDateField = "FK100905";
                    break;
                case eModuleID.MHRS_NGIS_DISCHARGE:
                    dischangeDateField = "FK302405";
                    break;
                default:
                    // No sure on the AA on Value Health, ignore it
                    return true;
            }

            if (cCommonMethods.IsDate(record.GetSystemValue(dischangeDateField, 1)))
            {
                interchangeMessages.LogError($"[{record.ModuleType}] Could not import (record is already discharged)" + BILineNumber + $". {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the layout's element values into the record. Elements are grouped by
        /// MultiIndexOccurrencePair and the groups are visited in key order; within a group they
        /// run by OccurrenceKey, highest first. The occurrence returned by a successful element is
        /// reused for the rest of its group, so they land in the same occurrence. Post-fill then
        /// runs, and the result tells whether any element succeeded.
        /// </summary>
        private bool ProcessLayoutElements(HL7EventType hl7Event, IWinRecsRecord record, ILayout layout, ITransmission transmission, ILayoutElements elements)
        {
            var atLeastOneSuccessfulElementWasProcessed = false;
            // Maps each group key to the occurrence its last successful element wrote, so later
            // elements of the group target the same occurrence.
            var previouslyProcessedOccurrences = new Dictionary<MultiIndexOccurrencePair, MultiIndexOccurrencePair>();
            var builder = new SortableElementBuilder(this.db.RegionIdFieldKeyChecker(), this.db.HospitalIdFieldKeyChecker());
            var grouper = new LayoutElementGrouper(hl7Event, record, layout, elements, builder);
            var groupedSortedElements = grouper.ToGroupedByOccurrenceNumber();
            foreach (var sortedElementGroup in groupedSortedElements)
            {
                var group = sortedElementGroup.Key;

                var sortedElements = sortedElementGroup
                    .Select(sortable => sortable.Element)
                    .OrderByDescending(e => e.WinRecsTarget.OccurrenceKey)
                    .ToArray();

                // When any element of the group carries an occurrence key, a failed element ends
                // processing of the rest of that group.
                var incomingHasOccurrenceKey = sortedElements.Any(e => e.WinRecsTarget.HasOccurrenceKey);

                foreach (var incomingElement in sortedElements)
                {
                    var element = incomingElement.RuntimeLayoutElement(record, layout, transmission);

                    // Skip here is decided per runtime element, after the layout-level Skip filter
                    // in LayoutElementGrouper.
                    if (element.Skip)
                    {
                        continue;
                    }

                    // A record saved by a user only takes elements whose IsUpdatable is not No; a
                    // record not saved by a user takes every element.
                    if (element.IsUpdatable != eIsUpdatable.No || !record.IsSavedByUser)
                    {
                        // Until an element of the group succeeds, each element gets a fresh key
                        // with an unknown occurrence number and the group's occurrence-key flags.
                        if (!previouslyProcessedOccurrences.TryGetValue(group, out var key))
                        {
                            key = MultiIndexOccurrencePair.Create(
                                group.MultiIndex,
                                OccurrenceNumber.Unknown(),
                                incomingHasOccurrenceKey,
                                sortedElements.Any(e => e.WinRecsTarget.HasSpecialOccurrenceKey)
                            );
                        }

                        // Only the WinRecs field key of the target is needed for the ContainsField
                        // test and the processor call.
                        var target = element.Target as MappingTarget.WinRecsMappingTarget;

                        // Targets whose field the record does not contain are skipped without
                        // counting as a failure.
                        if (!record.ContainsField(target.FieldKey))
                        {
                            continue;
                        }

                        // A new processor is built for each element with the current line number
                        // and the shared log.
                        var processor = new LayoutElementProcessor(log, this.isHL7, this.interchangeMessages, this.lineNumber);
                        var result = processor.ProcessLayoutElement(hl7Event, record, layout, transmission, element, target, key);

                        if (result.IsSuccess)
                        {
                            // The occurrence actually used by the processor is stored for the
                            // group.
                            var occurrence = result.Occurrence;
                            previouslyProcessedOccurrences[group] = occurrence;
                        }
                        else if (result.IsFailure && incomingHasOccurrenceKey)
                        {
                            break;
                        }

                        atLeastOneSuccessfulElementWasProcessed = atLeastOneSuccessfulElementWasProcessed || result.IsSuccess;
                    }
                }
            }

            // Post-fill runs for records saved by the system, for A08 on layout 11432, and for CPI
            // records; it runs even when no element succeeded.
            if (record.IsSavedBySystem || CheckToAllowProcessPostFill(hl7Event, layout))
            {
                ExecutePostFill(record, layout, transmission);
            }
            else if (record.ModuleId == eModuleID.CentralPatientIndex)
            {
                ExecutePostFill(record, layout, transmission);
            }

            string dbname = cDataAccess.GetInstance().DatabaseName;
            // When nothing succeeded a fail line is logged, marked as saved by coder when a user
            // saved the record.
            if (!atLeastOneSuccessfulElementWasProcessed)
            {
                string extraMsg = "";
                if (record.IsSavedByUser)
                {
                    extraMsg = " (saved by coder)";
                }

                interchangeMessages.LogFail($"Not Processed [{record.ModuleType}]{extraMsg}: {hl7Event} on DataBase({dbname}) {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout, transmission, record);
            }

            return atLeastOneSuccessfulElementWasProcessed;
        }

        /// <summary>
        /// Lets post-fill run on a record not saved by the system only for A08 on layout 11432.
        /// </summary>
        private bool CheckToAllowProcessPostFill(HL7EventType hl7Event, ILayout layout)
        {
            bool allowPostFill = false;

            if (hl7Event == HL7EventType.A08)
            {
                switch (layout.LayoutId)
                {
                    case 11432:   // CIHI MH AA FYiCCC1 Core
                        allowPostFill = true;
                        break;
                    default:
                        break;
                }
            }

            return allowPostFill;
        }

        /// <summary>
        /// Runs the post-fill handler the factory picks for this layout and module type.
        /// </summary>
        private void ExecutePostFill(IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            LayoutPostFillFactory.Create(layout, record.ModuleType).Execute(layout, record, transmission);
        }

        /// <summary>
        /// Verifies the record before any link or blank checks. An exception from VerifyRecord is
        /// logged and leaves verificationType null, which counts as critical. A critical system or
        /// EMT result logs the failure and the record's messages and returns false; otherwise the
        /// validated status is set to No, except for ValueBasedCare_Service records.
        /// </summary>
        private bool ExecuteRecordValidation(long recordKey, IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            record.SetSuspendValidation(!layout.IsValidationEnabled);

            IVerifyType verificationType = null;
            try
            {
                verificationType = this.api.VerifyRecord(record).Result;
            }
            catch (Exception ex)
            {
                log.Exception(ex);
                log.Error($"Could not import (critical error detected):\r\n{transmission} {ErrorMessageManager.KeyFieldDetails(transmission, layout)}");
            }

            if (verificationType == null || verificationType.VerifyTypeSystem == eVerifyType.Critical || verificationType.VerifyTypeEMT == eVerifyType.Critical)
            {
                interchangeMessages.LogError("Could not import (critical error detected)  " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, recordKey);
                interchangeMessages.LogError(record.GetMessages(), layout.LayoutId, "", lineNumber, record.ModuleId, recordKey);
                return false;
            }

            if (record.ModuleId != eModuleID.ValueBasedCare_Service)
            {
                SetValidateStatusNo(record);
            }


            return true;
        }

        /// <summary>
        /// Saves the record and, on success, for A01 on a CurrentCCRS_0A record whose layout
        /// CheckCreate_CCRS_L01_For_A01 allows, saves a companion record under a new key from
        /// cNewRecordKey. Save error texts are collected one per line for the failure message. An
        /// exception is logged; if it comes after SaveRecord returned true, recordSaved stays true
        /// and the save still counts. Success is logged only for HL7.
        /// </summary>
        private bool ExecuteRecordSave(HL7EventType hl7Event, long recordKey, IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            bool recordSaved = false;
            string saveMessage = string.Empty;
            try
            {
                var result = api.SaveRecord(record);
                recordSaved = result.Result;
                if (result.IsError)
                {
                    foreach (var error in result.Errors)
                    {
                        saveMessage = saveMessage + error.Message + "\n";
                    }
                }
                                
                if ( recordSaved && hl7Event == HL7EventType.A01 && record.ModuleId == eModuleID.CurrentCCRS_0A && CheckCreate_CCRS_L01_For_A01(layout))
                {
                    long systemKey = cNewRecordKey.Next();
                    cSaveRecord_MDS_Full_01_ForA01.Execute(record.RecordKey, systemKey);
                }
            }
            catch (Exception ex)
            {
                log.Exception(ex);
                log.Error($"Could not import (record save failed):\r\n{transmission}  {ErrorMessageManager.KeyFieldDetails(transmission, layout)}");
            }

            string dbname = cDataAccess.GetInstance().DatabaseName;
            string preMessage = $"Processed [{record.ModuleType}]: {hl7Event} on DataBase({dbname})";
            
            if (!recordSaved)
            {
                interchangeMessages.LogError("Not " + preMessage + $". Could not import (record save failed) {saveMessage}  {ErrorMessageManager.KeyFieldDetails(transmission, layout)}", layout.LayoutId, transmission.ToString(), lineNumber, record.ModuleId, recordKey);

                return false;
            }

            if (this.isHL7)
            {
                interchangeMessages.LogSuccess(preMessage + " " + ErrorMessageManager.KeyFieldDetails(transmission, layout), layout, transmission, record);
            }

            return true;
        }

        /// <summary>
        /// True for every layout except the seven listed; the A03 check uses a different list.
        /// </summary>
        private bool CheckCreate_CCRS_L01_For_A01(ILayout layout)
        {
            bool result = true;

            switch (layout.LayoutId)
            {
                case 12510:
                case 12808:
                case 13008:
                case 14008:
                case 16108:
                case 16308:
                case 16608:
                    result = false;
                    break;
                default:
                    break;
            }


            return result;
        }

        /// <summary>
        /// True for every layout except the seven listed; ExecuteRecordSave's A01 check uses a
        /// different list.
        /// </summary>
        private bool CheckCreate_CCRS_L01_For_A03(ILayout layout)
        {
            bool result = true;

            switch (layout.LayoutId)
            {
                case 10839:
                case 10907:
                case 12510:
                case 12808:
                case 13008:
                case 14008:
                case 16308:
                    result = false;
                    break;
                default:
                    break;
            }


            return result;
        }

        /// <summary>
        /// An audit failure is only logged, so a saved record stays saved and ProcessRecord still
        /// succeeds.
        /// </summary>
        private void InsertInterfaceAudit(IWinRecsRecord record, HL7EventType eventType = default(HL7EventType))
        {
            long recordKey = record.RecordKey;

            try
            {
                this.api.AuditInterface(isHL7, true, interchangeMessages.BatchID, recordKey, eventType);
            }
            catch (Exception ex)
            {
                log.Exception(ex);
                log.Error($"Could not save audit. InterchangesMessages.BatchID={interchangeMessages.BatchID};Record Key={recordKey}");
            }
        }

        /// <summary>
        /// With NoCreateRecord, an A31 that matches nothing is refused for any module, the CPI
        /// included; other events are refused only for non-CPI records, so a chart can still be
        /// created.
        /// </summary>
        private Result CheckEventRecodeNoCreate(HL7EventType hl7Event, HL7EventRecodeType eventRecode, IWinRecsRecord record)
        {
            if (eventRecode == HL7EventRecodeType.NoCreateRecord)
            {
                if (hl7Event == HL7EventType.A31)
                {
                    return Result.Failure("Could not import. No matching record was found to update and Event Recode for A31 is set to NoCreateRecord.");
                }
                else if (record.ModuleId != eModuleID.CentralPatientIndex)
                {
                    return Result.Failure($"Could not import. No matching record was found to update and Event Recode is set to NoCreateRecord.");
                }
            }

            return Result.Success();
        }

        /// <summary>
        /// NoUpdateRecord makes CheckRecordValid refuse any existing match.
        /// </summary>
        private bool CheckEventRecodeNoUpdate(HL7EventRecodeType eventRecode)
        {
            if (eventRecode == HL7EventRecodeType.NoUpdateRecord)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Runs before a new record is created, only for A03 and only for the listed non-admission
        /// CCRS, VALREFEN and MHRS ids: it requires an existing admission record. CCRS and VALREFEN
        /// search by chart and institution plus either the admission date or, on encounter-number
        /// layouts, an assessment-type element; MHRS searches by chart, institution, optional
        /// admission date and FK300210. A failed search returns the failure text for the caller to
        /// log.
        /// </summary>
        private Result CheckClinicAdmissionIsMissing(HL7EventType hl7Event, IWinRecsRecord record, ILayout layout, ITransmission transmission)
        {
            List<eModuleID> intervalList = new List<eModuleID>()
                { eModuleID.CCRS_IPA, eModuleID.CCRS_IPC, eModuleID.CCRS_IPD, eModuleID.CCRS_OCR, eModuleID.CCRS_NACRS_OCR, 
                           eModuleID.MALNUTRITION, eModuleID.MALNUTRITION_IPA };

            List<eModuleID> valrefenAssessment = new List<eModuleID>()
                { eModuleID.VALREFEN_RAS, eModuleID.VALREFEN_MHA, eModuleID.VALREFEN_VH, eModuleID.VALREFEN_ENCOMPASS };

            List<eModuleID> mhrsAssessment = new List<eModuleID>()
                { eModuleID.MHRS_NGIS, eModuleID.MHRS_NGIS_DISCHARGE, eModuleID.MH_TRANSFER };


            // Other module ids, the admission ones included, always pass.
            List<eModuleID> allAvailableModules = new List<eModuleID>(intervalList.Union(valrefenAssessment).Union(mhrsAssessment));

            if (! allAvailableModules.Contains(record.ModuleId))
            {
                return Result.Success();
            }

            if (hl7Event != HL7EventType.A03)
            {
                return Result.Success();
            }

            string chartNumber;
            string institution;
            string admissionDate = "";
            string AssessmentType = "";

            if (intervalList.Contains(record.ModuleId))
            {
                // FK200211 and FK200140 are read without a null check, so CCRS assessment layouts
                // must contain them.
                chartNumber = layout.LayoutElements["FK200211"].GetValue(transmission);
                institution = layout.LayoutElements["FK200140"].GetValue(transmission);

                // Encounter-number layouts search with FK200159 and an empty admission date; other
                // layouts use FK200302 and an empty assessment type.
                if (CheckUsingEncounterNumber(layout))
                {
                    AssessmentType = layout.LayoutElements["FK200159"].GetValue(transmission);  // A03
                }
                else
                {
                    admissionDate = layout.LayoutElements["FK200302"].GetValue(transmission);
                }

                if (cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(chartNumber, institution, admissionDate, "", AssessmentType) == null)  // (A03)
                {
                    return Result.Failure($"[{record.ModuleType}] Could not import. No admission record found for: Chart Number = {chartNumber}; Institution = {institution}; Admit Date = {admissionDate}.");
                }
            }
            else if (valrefenAssessment.Contains(record.ModuleId))
            {
                chartNumber = layout.LayoutElements["FK100107"].GetValue(transmission);
                institution = layout.LayoutElements["FK100104"].GetValue(transmission);
                if (CheckUsingEncounterNumber(layout))
                {
                    AssessmentType = layout.LayoutElements["FK100114"].GetValue(transmission);  // A03
                }
                else
                {
                    admissionDate = layout.LayoutElements["FK100908"].GetValue(transmission);
                }
                if (cSearchRecord_GetLinkID_VALREFEN.GetLinkId(chartNumber, institution, admissionDate, AssessmentType, "") == null)  // (A03)

                {
                    return Result.Failure($"[{record.ModuleType}] Could not import. No admission record found for: Chart Number = {chartNumber}; Institution = {institution}; Admit Date = {admissionDate}.");
                }
            }
            else if (mhrsAssessment.Contains(record.ModuleId))
            {
                chartNumber = layout.LayoutElements["FK300103"].GetValue(transmission);
                institution = layout.LayoutElements["FK300211"].GetValue(transmission);

                // FK300401 is optional in MHRS layouts; when it is absent the search runs with an
                // empty admission date.
                if (layout.LayoutElements["FK300401"] == null)
                {
                    admissionDate = "";
                }
                else
                {
                    admissionDate = layout.LayoutElements["FK300401"].GetValue(transmission);
                }

                string registrationDate = layout.LayoutElements["FK300210"].GetValue(transmission);
                if (cSearchRecord_GetLinkID_MHRS.GetLinkId(chartNumber, institution, admissionDate, registrationDate) == null) // (A03)
                {
                    return Result.Failure($"[{record.ModuleType}] Could not import. No admission record found for: Chart Number = {chartNumber}; Institution = {institution}; Admit Date = {admissionDate}; AA3 = {registrationDate}.");
                }
            }

            return Result.Success();
        }

        /// <summary>
        /// Lists the thirteen layout ids whose admission lookup uses an assessment-type element
        /// instead of the admission date.
        /// </summary>
        private bool CheckUsingEncounterNumber(ILayout layout)
        {
            bool UseEncouterNumber = false;
            switch (layout.LayoutId)
            {
                case 12504:
                case 12506:
                case 12508:
                case 12510:
                case 13006:
                case 13008:
                case 13010:
                case 13026:
                case 13028:
                case 13030:
                case 16606:
                case 16608:
                case 16628:


                    UseEncouterNumber = true;
                    break;
                default:
                    break;
            }

            return UseEncouterNumber;
        }
        /// <summary>
        /// For a stay of 14 days or more, finds the admission link row for the chart, institution
        /// and admission date, and when its column 0 is positive calls cCreate_FullAdmission_CCRS
        /// with it. The id is returned even if that call throws, since every exception is
        /// swallowed. A 20-day stay with a row id of 55 returns 55; a 10-day stay returns 0 without
        /// a search.
        /// </summary>
        private long CreateCCRS_L01(ILayout layout, ITransmission transmission)
        {
            string chartNumber;
            string institution;
            string admissionDate;
            string dischargeDate;
            long linkid = 0;
            try
            {
                chartNumber = layout.LayoutElements["FK200211"].GetValue(transmission);
                institution = layout.LayoutElements["FK200140"].GetValue(transmission);
                admissionDate = layout.LayoutElements["FK200302"].GetValue(transmission);
                dischargeDate = layout.LayoutElements["FK202223"].GetValue(transmission);

                if (cCommonMethods.DateDiffDays(admissionDate, dischargeDate) >= 14)
                {
                    System.Data.DataRow dataRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(chartNumber, institution, admissionDate, "", "");
                    if (dataRow != null)
                    {
                        linkid = cCommonMethods.ParseLong(dataRow[0].ToString());
                        if (linkid > 0)
                        {
                            cCreate_FullAdmission_CCRS.Execute(linkid);
                        }
                    }
                }
            }
            catch
            {
            }

            return linkid;
        }

        /// <summary>
        /// Sets the module's validated status field to its No code after verification. CPI,
        /// ValueBasedCare_Service, Quality and Reports records are skipped, and a module type not
        /// in the table only logs an error, so the record is still saved. The table is rebuilt on
        /// each call.
        /// </summary>
        private void SetValidateStatusNo (IWinRecsRecord record)
        {
            if (record.ModuleType == eModuleType.CPI || record.ModuleType == eModuleType.ValueBasedCare_Service || record.ModuleType == eModuleType.Quality || record.ModuleType == eModuleType.Reports)
            {
                return;
            }

             var fieldMappings = new Dictionary<eModuleType, (string fieldCode, string newStatusCode)>
             {
                 [eModuleType.DAD] = (fieldCode: "FK12602", newStatusCode: "2064"),
                 [eModuleType.SDS] = (fieldCode: "FK22602", newStatusCode: "16068"),
                 [eModuleType.NACRS] = (fieldCode: "FK32302", newStatusCode: "4005"),
                 [eModuleType.VALREFEN] = (fieldCode: "FK102402", newStatusCode: "9954"),
                 [eModuleType.CCRS] = (fieldCode: "FK203502", newStatusCode: "27081"),
                 [eModuleType.MHRS] = (fieldCode: "FK302701", newStatusCode: "312704"),
                 [eModuleType.IRRS] = (fieldCode: "FK704503", newStatusCode: "335504"),
                 [eModuleType.VHIST] = (fieldCode: "FK2050502", newStatusCode: "7244"),
                 [eModuleType.CJRRH] = (fieldCode: "FK40203", newStatusCode: "5134"),
                 [eModuleType.CJRRK] = (fieldCode: "FK50203", newStatusCode: "6134"),
                 [eModuleType.ZENVAFEN] = (fieldCode: "FK400802", newStatusCode: "22361"),
                 [eModuleType.OCAN] = (fieldCode: "FK607902", newStatusCode: "321300"),
             };

            if (fieldMappings.TryGetValue(record.ModuleType, out (string fieldCode, string newStatusCode) tuple))
            {
                var fieldCode = tuple.fieldCode;
                var newStatusCode = tuple.newStatusCode;
                record.SetSystemValue(fieldCode, 1, newStatusCode);
                return;
            }

            var errMsg = $"Missing ModuleType '{record.ModuleType}' for setting IsValidated to 'N'";
            log.Error(errMsg);
        }

        /// <summary>
        /// One logger shared by all instances; ProcessLayoutElements also hands it to each
        /// LayoutElementProcessor.
        /// </summary>
        private static readonly ILogger log = Log.GetLogger();

        /// <summary>
        /// Turns each incoming element into a SortableElement whose key groups elements by the
        /// record's multi-index and the target's occurrence number. Region and hospital id fields,
        /// found through the two checkers from the context, all get MultiIndex.Profile whatever
        /// record they are in.
        /// </summary>
        private class SortableElementBuilder
        {
            private readonly IsInChecker regionIdFieldKeyChecker;
            private readonly IsInChecker hospitalIdFieldKeyChecker;

            public SortableElementBuilder(IsInChecker regionIdFieldKeyChecker, IsInChecker hospitalIdFieldKeyChecker)
            {
                this.regionIdFieldKeyChecker = regionIdFieldKeyChecker;
                this.hospitalIdFieldKeyChecker = hospitalIdFieldKeyChecker;
            }

            public SortableElement CreateSortableElement(IIncomingLayoutElement element, IWinRecsRecord record)
            {
                var fieldKey = element.WinRecsTarget.FieldKey;
                var index = this.GetMultiIndex(element, record, fieldKey);
                var occurrence = OccurrenceNumber.Create(element.WinRecsTarget.OccurrenceNumber);
                // Both flags are false here; ProcessLayoutElements builds the key it writes with
                // from the group's MultiIndex and its own flags.
                var key = MultiIndexOccurrencePair.Create(index, occurrence, false, false);

                return new SortableElement(element, key);
            }

            private MultiIndex GetMultiIndex(IIncomingLayoutElement element, IWinRecsRecord record, string fieldKey)
            {
                if (this.IsProfileField(fieldKey))
                {
                    return MultiIndex.Profile;
                }

                return MultiIndex.Create(record.GetMultiIndex(fieldKey));
            }

            private bool IsProfileField(string fieldKey)
            {
                return this.regionIdFieldKeyChecker.Contains(fieldKey) || this.hospitalIdFieldKeyChecker.Contains(fieldKey);
            }
        }

        /// <summary>
        /// Pairs an incoming element with its grouping key; ToString shows both.
        /// </summary>
        private class SortableElement
        {
            public SortableElement(IIncomingLayoutElement element, MultiIndexOccurrencePair key)
            {
                Element = element;
                Key = key;
            }

            public MultiIndexOccurrencePair Key { get; }

            public IIncomingLayoutElement Element { get; }

            public override string ToString() => $"{Key}: {Element}";
        }

        private class LayoutElementGrouper
        {
            private readonly HL7EventType hl7Event;
            private readonly IWinRecsRecord record;
            private readonly ILayout layout;
            private readonly ILayoutElements elements;
            private readonly SortableElementBuilder builder;

            public LayoutElementGrouper(HL7EventType hl7Event, IWinRecsRecord record, ILayout layout, ILayoutElements elements, SortableElementBuilder builder)
            {
                this.hl7Event = hl7Event;
                this.record = record;
                this.layout = layout;
                this.elements = elements;
                this.builder = builder;
            }

            /// <summary>
            /// Drops elements marked Skip at layout level, then builds each sortable element
            /// against the record; ToList makes the sequence run once.
            /// </summary>
            public IEnumerable<SortableElement> ToSortableElements()
            {
                return elements.Where(e => !e.Skip)
                    .Select(e => e.AsIncomingElement())
                    .Select(e => this.builder.CreateSortableElement(e, this.record))
                    .ToList();
            }

            /// <summary>
            /// Groups by the full key and orders the groups by that key, so the order of groups
            /// follows MultiIndexOccurrencePair's ordering.
            /// </summary>
            public IEnumerable<IGrouping<MultiIndexOccurrencePair, SortableElement>> ToGroupedByOccurrenceNumber()
            {
                return this.ToSortableElements()
                    .GroupBy(e => e.Key)
                    .OrderBy(g => g.Key)
                    .ToList();
            }
        }

        /// <summary>
        /// Outcome of CheckRecordValid: Error stops the record, Created means api.NewRecord made a
        /// new record that needs no loading, and Valid means an existing record to load with
        /// FillRecord.
        /// </summary>
        public enum RecordValidityType
        {
            Error,
            Created,
            Valid
        }
    }
}
