/*
 * Reads fixed-layout text lines into CjrrRecord objects and writes them, group by group, into
 * existing WinRecs records. Each line is parsed through layout 11406 into a record plus its
 * components and parts. Records are grouped by CjrrGroupKey and numbered at four levels. Each
 * group gets a care type looked up per institution, is matched to one WinRecs record by chart,
 * institution and episode start date, and has every record's fields written into it before one
 * save and one audit entry. Every input line raises the Progress event exactly once, whichever
 * path its group takes, and problems are reported through IInterchangeMessages rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.CustomDalronix.CJRR;
using LORLANIX.ClientInterfaces.DataLayer;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    /// <summary>
    /// Holds one batch of lines; the caller subscribes to Progress and then calls Import, which
    /// does all loading, numbering and writing in one pass.
    /// </summary>
    public class DalronixCustomInterface
    {
        /// <summary>
        /// Layout used to parse every incoming line; the same number is also passed as a literal
        /// when an invalid record type is logged.
        /// </summary>
        public const int LayoutId = 11406;
        private static readonly ILogger log = Log.GetLogger();
        private readonly IWinRecsApi _api;
        /// <summary>
        /// Copied into a list, so later changes to the caller's array do not change what Import
        /// reads.
        /// </summary>
        private readonly IReadOnlyList<string> _lines;
        private readonly InterchangeLayoutFactory _interchangeLayoutFactory;
        private readonly IInterchangeMessages _interchangeMessages;
        /// <summary>
        /// Built from the line count, so a full run ends with the counter at its total because each
        /// line is reported once.
        /// </summary>
        private readonly InterfaceProgressCounter _progressCounter;
        /// <summary>
        /// Caches one care-type result per institution number, failures included, for the life of
        /// this instance.
        /// </summary>
        private readonly InstitutionCareTypeCache _instCareTypeCache;
        private readonly PropertyMappingsFactory _propertyMappings;

        public event EventHandler<InterfaceProgressEventArgs>? Progress;

        public DalronixCustomInterface(
            IWinRecsApi api,
            string[] lines,
            InterchangeLayoutFactory interchangeLayoutFactory,
            IInterchangeMessages interchangeMessages)
        {
            _api = api;
            _lines = lines.ToList();
            _interchangeLayoutFactory = interchangeLayoutFactory;
            _interchangeMessages = interchangeMessages;
            // The total is fixed here, so lines added to the source array later would not be
            // counted.
            _progressCounter = new InterfaceProgressCounter(_lines.Count);
            _instCareTypeCache = new InstitutionCareTypeCache();
            _propertyMappings = new PropertyMappingsFactory();
        }

        /// <summary>
        /// Advances the shared counter and then raises Progress with its current count and progress
        /// values; with no subscriber only the counter moves.
        /// </summary>
        private void OnProgress()
        {
            _progressCounter.Update();
            Progress?.Invoke(this, new InterfaceProgressEventArgs(_progressCounter.Count, _progressCounter.Progress));
        }

        /// <summary>
        /// Loads and numbers all lines before any WinRecs work starts, so a parse failure or a
        /// numbering exception stops the batch before anything is written. Exceptions thrown while
        /// importing a group are not caught here and end the loop.
        /// </summary>
        public void Import()
        {
            // CjrrGroupKey.Create is given each whole record, and GroupBy keeps groups and their
            // records in first-appearance order, which the numbering steps rely on.
            var groupedRecords = LoadIncomingRecords()
                .GroupBy(
                    key => CjrrGroupKey.Create(key))
                .ToList();

            // Runs before the loop because the numbering is needed when fields are written; a
            // group with more than two record types throws here and nothing is imported.
            CalculateOccurrences(groupedRecords);

            foreach (var recordGroup in groupedRecords)
            {
                var maybeCareType = FindCareType(recordGroup.Key);
                // An unusable institution fails every line in the group: each gets its own error
                // with its line number and one progress tick, and the group is skipped.
                if (maybeCareType.IsFailure)
                {
                    foreach (var cjrrRecord in recordGroup)
                    {
                        _interchangeMessages.LogError(maybeCareType.Error, 0, "", cjrrRecord.LineNumber, 0, 0, 0, 0);
                        OnProgress();
                    }

                    continue;
                }

                // The care type is pushed down to records, components and parts because field
                // mappings and the module choice are resolved from each object's own CareType.
                SetCareType(recordGroup, maybeCareType.Value);

                ImportRecordGroup(recordGroup);
            }
        }

        /// <summary>
        /// Writes the care type onto every record in the group and onto all of their components and
        /// parts, so later steps need not look it up again.
        /// </summary>
        private void SetCareType(
            IGrouping<CjrrGroupKey, CjrrRecord> recordGroup,
            FieldMappingAttribute.CareType careType)
        {
            foreach (var record in recordGroup)
            {
                record.CareType = careType;
                foreach (var component in record.Components)
                {
                    component.CareType = careType;
                    foreach (var part in component.Parts)
                    {
                        part.CareType = careType;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the WinRecs module from the care type, rejects the group on the cutoff date
        /// checks, finds the matching WinRecs record, writes every record into it and then saves,
        /// closes and audits it once. Each early return still reports progress for every record so
        /// the counter stays in step with the input lines.
        /// </summary>
        private void ImportRecordGroup(IGrouping<CjrrGroupKey, CjrrRecord> recordGroup)
        {
            // SetCareType gave every record in the group the same care type, so the first record
            // decides the module: DAD maps to intervention and any other care type to the NACRS
            // module.
            var moduleId = recordGroup.First().CareType == FieldMappingAttribute.CareType.DAD
                ? eModuleID.eIntervention
                : eModuleID.CurrentNACRS3;
            var @record = _api.GetRecord(moduleId);
            // The search query is created on the record object before the group's date and key
            // checks run.
            _api.CreateSearchQuery(@record);

            var propertyMappings = _propertyMappings.Get<CjrrRecord>();

            var groupKey = recordGroup.Key;

            // The group is rejected when DateDiffCompare returns zero or less for the fixed cutoff
            // and the episode start date; the error is logged once for the group with line number
            // 0, and each record only gets a progress tick.
            if (moduleId == eModuleID.eIntervention && cCommonMethods.DateDiffCompare("2018/03/31", groupKey.EpisodeStartDate) <= 0)
            {
                _interchangeMessages.LogError("Error: Intervention Date is prior to 2018/04/01. DATE: " + groupKey.EpisodeStartDate + ")", 0, "", 0, 0, 0, 0, 0);

                foreach (var cjrrRecord in recordGroup)
                {
                    OnProgress();
                }
                return;
            }

            // Same rejection as above for the NACRS module, with its own cutoff; only one of the
            // two checks can apply, because moduleId has a single value.
            if (moduleId == eModuleID.CurrentNACRS3 && cCommonMethods.DateDiffCompare("2022/03/31", groupKey.EpisodeStartDate) <= 0)
            {
                _interchangeMessages.LogError("Error: Intervention Date is prior to 2022/04/01. DATE: " + groupKey.EpisodeStartDate + ")", 0, "", 0, 0, 0, 0, 0);

                foreach (var cjrrRecord in recordGroup)
                {
                    OnProgress();
                }
                return;
            }

            // Stays RecordKey.NoMatchFound unless the search returns at least one row, in which
            // case the first column of the first row is parsed into the key.
            var maybeRecordKey = RecordKey.NoMatchFound;
            using (DataSet loDataSet = cSearchRecord_CjrrForDadInterventionDate.Execute(
                       groupKey.ChartNumber,
                       groupKey.InstitutionNumber,
                       groupKey.EpisodeStartDate))
            {
                if (loDataSet != null && loDataSet.Tables[0].Rows.Count > 0)
                {
                    maybeRecordKey = (RecordKey) cCommonMethods.ParseLong(loDataSet.Tables[0].Rows[0][0].ToString()!);
                }
            }

            var recordKey = maybeRecordKey.Value;
            // A key of 0 is treated as no match, and each record in the group is logged with its
            // own line number before the group is abandoned.
            if (recordKey == 0L)
            {
                foreach (var cjrrRecord in recordGroup)
                {
                    _interchangeMessages.LogError(
                        $"Error: Corresponding record not found in WinRecs (INST: {groupKey.InstitutionNumber}; CHART: {groupKey.ChartNumber}; DATE: {groupKey.EpisodeStartDate}).",
                        0, "",
                        cjrrRecord.LineNumber,
                        0, 0, 0, 0);
                    OnProgress();
                }

                return;
            }
            
            // Loads the stored record and puts it into edit mode; validation is suspended so that
            // fields can be written one at a time without each write being checked against the
            // whole record.
            _api.FillRecord(@record, recordKey);
            @record.Edit();
            @record.SetSuspendValidation(true);

            var module = _api.GetModule(@record);

            // the first time an intervention form is opened it behaves differently; cycling its workbooks
            // once puts the form into a state the interface can work with.
            module.WorkBook(eWorkBookType.cjrrUse);
            module.WorkBook(eWorkBookType.cjrrClear);

            // Records are written in group order, and each record's progress tick comes after its
            // fields are set, including records that ImportRecord rejects for their type.
            foreach (var cjrrRecord in recordGroup)
            {
                ImportRecord(cjrrRecord, @record);
                OnProgress();
            }

            // Saving and closing happen once per group, after all its records, so every line
            // sharing a group key ends up in the same WinRecs record.
            _api.SaveRecord(@record);
            _api.CloseRecord(@record);

            // The audit is written only after a successful save, using the key of the record that
            // was updated.
            InsertInterfaceAudit(recordKey);
        }

        /// <summary>
        /// Records the inbound update against the current batch; a failure is logged with the batch
        /// and record key and swallowed, so the saved record stays and the remaining groups go on.
        /// </summary>
        private void InsertInterfaceAudit(long recordKey)
        {
            const bool notTransmission = false; // this is interface-in, aka, not being sent
            const bool toWinrecs = true; // this is to winrecs, aka, not from.
            try
            {
                _api.AuditInterface(notTransmission, toWinrecs, _interchangeMessages.BatchID, recordKey, HL7EventType.None);
            }
            catch (Exception e)
            {
                log.Exception(e);
                log.Error($"Could not save audit for CJRR BI. InterchangesMessages.BatchID={_interchangeMessages.BatchID};Record Key={recordKey}");
            }
        }

        /// <summary>
        /// Maps an institution to DAD or NACRS by checking the cache first, then rejecting blank
        /// numbers, then asking the database for the institution's module. Every outcome, success
        /// or failure, is cached under the institution number, so each institution reaches the
        /// database at most once per batch. The cache key ignores the episode start date, so the
        /// result found for an institution's first group is reused for its later groups whatever
        /// their dates.
        /// </summary>
        private Result<FieldMappingAttribute.CareType> FindCareType(CjrrGroupKey groupKey)
        {
            var institutionNumber = groupKey.InstitutionNumber;
            var episodeStartDate = groupKey.EpisodeStartDate;
            
            if (_instCareTypeCache.TryGet(institutionNumber, out Result<FieldMappingAttribute.CareType> maybeCareType))
            {
                return maybeCareType;
            }

            // Blank numbers are answered without a database call; null, empty and whitespace all
            // fail the same way, and the failure is stored under whatever value was given.
            if (string.IsNullOrWhiteSpace(institutionNumber))
            {
                var error = Result.Failure<FieldMappingAttribute.CareType>("ERROR: A blank Institution number was encountered.");
                _instCareTypeCache.Add(institutionNumber, error);
                return error;
            }

            // A new context is created on each cache miss; it is not kept on the instance.
            var context = new ClientInterfacesContext();
            var maybeModuleId = context.FindInstitutionCareType(institutionNumber, episodeStartDate);
            if (!maybeModuleId.HasValue)
            {
                var error = Result.Failure<FieldMappingAttribute.CareType>(
                    "ERROR: Institution number " + institutionNumber + " not found.");
                _instCareTypeCache.Add(institutionNumber, error);
                return error;
            }

            if (maybeModuleId == eModuleID.eIntervention)
            {
                var careType = Result.Success(FieldMappingAttribute.CareType.DAD);
                _instCareTypeCache.Add(institutionNumber, careType);
                return careType;
            }

            if (maybeModuleId == eModuleID.CurrentNACRS3)
            {
                var careType = Result.Success(FieldMappingAttribute.CareType.NACRS);
                _instCareTypeCache.Add(institutionNumber, careType);
                return careType;
            }

            // A module other than intervention or NACRS fails the institution, and the cached
            // failure makes every later group from it fail too.
            var neither = Result.Failure<FieldMappingAttribute.CareType>(
                "ERROR: Institution number " + institutionNumber + " must be a care type of either DAD or NACRS.");
            _instCareTypeCache.Add(institutionNumber, neither);
            return neither;
        }

        /// <summary>
        /// Each step writes its own numbering onto the objects in the groups. The steps read only
        /// the grouping and the component and part lists, so they do not depend on each other's
        /// results.
        /// </summary>
        private static void CalculateOccurrences(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            CalculateCjrrOccurrence(groupedRecords);
            CalculateComponentOccurrences(groupedRecords);
            CalculatePartOccurrences(groupedRecords);
            CalculatePartMultiOccurrences(groupedRecords);
            CalculateJointIdentifier(groupedRecords);
        }

        /// <summary>
        /// Groups each CJRR group's records by RecordType in order of first appearance: every
        /// record of the first type seen gets 1 and every record of the second type gets 2. For
        /// records typed H, K, H in that order, both H records get 1 and the K record gets 2. A
        /// third distinct type throws, which ends Import before any record is written.
        /// </summary>
        private static void CalculateJointIdentifier(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            foreach (var recordGroup in groupedRecords)
            {
                var smallerGroup = recordGroup.ToList().GroupBy(c => c.RecordType).ToList();

                var jointIdentifier = 0;
                foreach (var lastPart in smallerGroup)
                {
                    jointIdentifier++;
                    if (jointIdentifier > 2)
                        throw new InvalidOperationException("ERROR: Joint Identifier can ONLY be 1 or 2.");
                        
                    foreach (var cjrrRecord in lastPart)
                    {
                        cjrrRecord.JointIdentifer = jointIdentifier;
                    }
                }
            }
        }

        /// <summary>
        /// Numbers parts across the whole group rather than per component, and this count becomes
        /// the part's Occurrence used when writing fields. For a group whose first record has
        /// components with 2 and 3 parts and whose second record has one part, the parts get 1 to 5
        /// and then 6.
        /// </summary>
        private static void CalculatePartMultiOccurrences(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            foreach (var recordGroup in groupedRecords)
            {
                var visitOccurrence = 0;
                foreach (var cjrrRecord in recordGroup)
                {
                    foreach (var component in cjrrRecord.Components)
                    {
                        foreach (var part in component.Parts)
                        {
                            // Pre-increment makes the first part 1; UpdateWinRecsFields treats
                            // occurrences above 1 as possibly needing a new WinRecs occurrence.
                            part.Occurrence = ++visitOccurrence;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers parts from 1 within each component, restarting for every component; in the
        /// example above the parts get 1, 2, then 1, 2, 3, then 1.
        /// </summary>
        private static void CalculatePartOccurrences(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            foreach (var recordGroup in groupedRecords)
            {
                foreach (var cjrrRecord in recordGroup)
                {
                    foreach (var component in cjrrRecord.Components)
                    {
                        var partOccurrence = 0;
                        foreach (var part in component.Parts)
                        {
                            part.PartOccurrence = ++partOccurrence;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives every part the 1-based position of its component within its record, so a record's
        /// second component stamps 2 onto each of its parts.
        /// </summary>
        private static void CalculateComponentOccurrences(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            foreach (var recordGroup in groupedRecords)
            {
                foreach (var cjrrRecord in recordGroup)
                {
                    var componentOccurrence = 0;
                    foreach (var component in cjrrRecord.Components)
                    {
                        componentOccurrence++;
                        foreach (var part in component.Parts)
                        {
                            part.ComponentOccurrence = componentOccurrence;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets each record's Occurrence to its 1-based position in its group and copies that
        /// number onto all of its parts, so each part knows which record it came from.
        /// </summary>
        private static void CalculateCjrrOccurrence(List<IGrouping<CjrrGroupKey, CjrrRecord>> groupedRecords)
        {
            foreach (var recordGroup in groupedRecords)
            {
                var occurrence = 0;
                foreach (var record in recordGroup)
                {
                    occurrence++;
                    record.Occurrence = occurrence;

                    foreach (var component in record.Components)
                    {
                        foreach (var cjrrPart in component.Parts)
                        {
                            cjrrPart.CjrrOccurrence = occurrence;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one record: a record whose type parsed as Error is logged with the layout number
        /// and skipped, and otherwise the record's own fields go first, then its parts, then the
        /// intervention lookup.
        /// </summary>
        private void ImportRecord(CjrrRecord importRecord, IWinRecsRecord winrecsRecord)
        {
            if (importRecord.Type == CjrrRecordType.Error)
            {
                _interchangeMessages.LogError("ERROR: RecordType must be either H (Hip) or K (Knee).",
                    11406,
                    "",
                    importRecord.LineNumber,
                    0, 0, 0, 0);
                return;
            }

            UpdateWinRecsFields(winrecsRecord, importRecord);
            ImportComponents(winrecsRecord, importRecord.Components);
            // Runs last so that it reads intervention codes already present in the WinRecs record
            // after the record and part fields have been written.
            UpdateIntervention(importRecord, winrecsRecord);
        }

        /// <summary>
        /// Makes sure the part's occurrence exists before writing its fields. The occurrence
        /// group's field key comes from the mapping of the part's Occurrence property for the
        /// part's care type, and a new occurrence is created only when the numbered one is not
        /// present.
        /// </summary>
        private void ImportPart(IWinRecsRecord winrecsRecord, CjrrPart importRecord)
        {
            var careType = importRecord.CareType;
            var occurrenceKey = _propertyMappings.Get<CjrrPart>()["Occurrence"].GetFieldKey(careType);
            if (!winrecsRecord.OccurrenceExists(occurrenceKey, importRecord.Occurrence))
            {
                winrecsRecord.CreateOccurrence(occurrenceKey);
            }
            UpdateWinRecsFields(winrecsRecord, importRecord);
        }

        /// <summary>
        /// Writes every importable mapped property for the object's care type into the WinRecs
        /// record at the object's Occurrence. Each field is handled on its own: an exception is
        /// logged with the line number and the loop goes on to the next field. A value that fails
        /// the check below is still written, and the failure is only logged.
        /// </summary>
        private void UpdateWinRecsFields<TCjrr>(IWinRecsRecord winrecsRecord, TCjrr importRecord)
            where TCjrr : ICjrrDataType, IMultiOccurrenced
        {
            var careType = importRecord.CareType;
            foreach (var property in _propertyMappings.Get<TCjrr>().ImportableProperties(careType))
            {
                var fieldKey = property.GetFieldKey(careType);
                // Null property values become a null string, which DataTypeValueCheck treats as
                // valid.
                var incomingValue = property.GetValue(importRecord)?.ToString();
                try
                {
                    // Occurrence 1 is taken to exist already; for higher ones a missing element
                    // leads to a new occurrence in the group that the field key maps to.
                    if (importRecord.Occurrence > 1)
                    {
                        var element = winrecsRecord.GetModule().GetFieldElement(fieldKey, importRecord.Occurrence);
                        if (element is null)
                        {
                            var occurrenceKey = GetOccurrenceKey(fieldKey);
                            // Field keys that GetOccurrenceKey does not list return an empty
                            // string, so nothing is created and the write that follows goes ahead
                            // without a new occurrence.
                            if (!string.IsNullOrEmpty(occurrenceKey))
                            {
                                winrecsRecord.CreateOccurrence(occurrenceKey);
                            }
                        }
                    }

                    winrecsRecord.SetInterfaceInValue(fieldKey, importRecord.Occurrence, incomingValue);

                    // The check runs after the write, against the value now in the record, and any
                    // failure names the care type and the field header.
                    var dataValidationResult = DataTypeValueCheck(winrecsRecord, incomingValue, fieldKey, importRecord.Occurrence);
                    if (dataValidationResult.IsFailure)
                    {
                        var fieldHeader = winrecsRecord.GetFieldHeader(fieldKey);
                        _interchangeMessages.LogInterfaceIn($"[{careType}].[{fieldHeader}] {dataValidationResult.Error}",0,"", importRecord.LineNumber, 0, 0, 0, 0);
                    }
                }
                catch (Exception e)
                {
                    _interchangeMessages.LogError("EXCEPTION: " + e.Message, 0, "", importRecord.LineNumber, 0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Maps each listed field key to the first key of its block, which is the key used to
        /// create a new occurrence for that block. Keys not listed return an empty string.
        /// </summary>
        private string GetOccurrenceKey(string fieldKey)
        {
            // Occurrence change for Interface Req [3]
            var occurrenceKey = "";
            switch (fieldKey)
            {
                case "FK12904":
                case "FK12905":
                case "FK12906":
                case "FK12907":
                case "FK12908":
                case "FK12909":
                case "FK12910":
                case "FK12911":
                case "FK12912":
                case "FK12913":
                case "FK12914":
                case "FK12915":
                case "FK12903":
                    occurrenceKey = "FK12903";
                    break;
                case "FK12954":
                case "FK12955":
                case "FK12956":
                case "FK12957":
                case "FK12958":
                case "FK12959":
                case "FK12960":
                case "FK12961":
                case "FK12953":
                    occurrenceKey = "FK12953";
                    break;
                case "FK32903":
                case "FK32904":
                case "FK32905":
                case "FK32906":
                case "FK32907":
                case "FK32908":
                case "FK32909":
                case "FK32910":
                case "FK32911":
                case "FK32912":
                case "FK32913":
                case "FK32914":
                case "FK32915":
                    occurrenceKey = "FK32903";
                    break;
                case "FK32954":
                case "FK32955":
                case "FK32956":
                case "FK32957":
                case "FK32958":
                case "FK32959":
                case "FK32960":
                case "FK32961":
                case "FK32953":
                    occurrenceKey = "FK32953";
                    break;
            }
            return occurrenceKey;
        }

        /// <summary>
        /// Finds the first WinRecs intervention occurrence whose code starts with one of the
        /// joint's prefixes and writes the revision reason and, for DAD only, the joint identifier
        /// at that same occurrence. Any type other than Hip uses the knee prefixes. The field keys
        /// depend on care type, except the joint identifier key, which is written only for DAD.
        /// When no occurrence matches nothing is written, and no message is logged.
        /// </summary>
        private void UpdateIntervention(CjrrRecord importRecord, IWinRecsRecord winrecsRecord)
        {

            var careType = importRecord.CareType;

            var interventionCodeOccurrenceKey = careType == FieldMappingAttribute.CareType.DAD ? "FK11309" : "FK30806";
            var revisionReasonOccurrenceKey = careType == FieldMappingAttribute.CareType.DAD ? "FK11332" : "FK30828";
            var jointIdentifierKey = "FK11331";

            var hipCodes = new[] { "1VA53", "1SQ53" };
            var kneeCodes = new[] { "1VG53", "1VP53" };

            var codes = new List<string>(importRecord.Type == CjrrRecordType.Hip ? hipCodes : kneeCodes);

            var interventionIndex = -1;
            var occurrenceCount = winrecsRecord.GetOccurrenceCount(interventionCodeOccurrenceKey);
            // WinRecs occurrences are 1-based, so the scan runs from 1 to the count, and the break
            // keeps the first match.
            for (var i = 1; i <= occurrenceCount; ++i)
            {
                // ReSharper disable once AccessToModifiedClosure
                var intervCode = winrecsRecord.GetValidateValue(interventionCodeOccurrenceKey, i);
                if (codes.Any(v => intervCode.StartsWith(v)))
                {
                    interventionIndex = i;
                    break;
                }
            }

            if (interventionIndex > 0)
            {
                // An empty revision reason leaves any value already in WinRecs unchanged.
                if (!string.IsNullOrEmpty(importRecord.IntervRevisionReason))
                {
                    winrecsRecord.SetInterfaceInValue(
                        revisionReasonOccurrenceKey,
                        interventionIndex,
                        importRecord.IntervRevisionReason);
                }

                if (careType == FieldMappingAttribute.CareType.DAD)
                {
                    winrecsRecord.SetInterfaceInValue(
                        jointIdentifierKey,
                        interventionIndex,
                        importRecord.JointIdentifer.ToString());
                }
            }
        }

        /// <summary>
        /// Writes each component's parts in order; components have no fields of their own to write
        /// here.
        /// </summary>
        private void ImportComponents(IWinRecsRecord winrecsRecord, IReadOnlyList<CjrrComponent> components)
        {
            if (!components.Any())
            {
                return;
            }

            foreach (var component in components)
            {
                ImportParts(winrecsRecord, component.Parts);
            }
        }

        /// <summary>
        /// Blank values always pass; anything else passes only when the record's HasValueIfLookup
        /// check succeeds for that field and occurrence, and otherwise the failure message includes
        /// the incoming value.
        /// </summary>
        private Result DataTypeValueCheck(IWinRecsRecord record, string incomingValue, string fieldKey, int occurrence)
        {
            if (string.IsNullOrWhiteSpace(incomingValue))
            {
                return Result.Success();
            }
            
            if (record.HasValueIfLookup(fieldKey, occurrence))
            {
                return Result.Success();
            }

            return Result.Failure("has invalid value: " + incomingValue);
        }

        private static void DeleteExistingCjrrRecords(
            IWinRecsRecord record,
            string cjrrOccurrenceFieldKey,
            string partOccurrenceFieldKey)
        {
            for (var occurrence = record.GetOccurrenceCount(partOccurrenceFieldKey); occurrence >= 1; --occurrence)
            {
                if (record.OccurrenceExists(partOccurrenceFieldKey, occurrence))
                {
                    record.DeleteOccurrence(partOccurrenceFieldKey, occurrence);
                }
            }

            for (var occurrence = record.GetOccurrenceCount(cjrrOccurrenceFieldKey); occurrence >= 1; --occurrence)
            {
                if (record.OccurrenceExists(cjrrOccurrenceFieldKey, occurrence))
                {
                    record.DeleteOccurrence(cjrrOccurrenceFieldKey, occurrence);
                }
            }
        }

        /// <summary>
        /// Passes each part in list order to ImportPart.
        /// </summary>
        private void ImportParts(IWinRecsRecord record, IReadOnlyList<CjrrPart> parts)
        {
            foreach (var x in parts)
            {
                ImportPart(record, x);
            }
        }

        /// <summary>
        /// Parses every line through the layout factory and counts lines from 1, so the numbers in
        /// error messages match positions in the input. Parsing stops at the first exception,
        /// because nothing here catches one.
        /// </summary>
        private IReadOnlyList<CjrrRecord> LoadIncomingRecords()
        {
            var loadedRecords = new List<CjrrRecord>();
            var lineCount = 0;
            foreach (var line in _lines)
            {
                lineCount += 1;
                var rawData = new TextBasedRawInputData(line, lineCount);
                var transaction = _interchangeLayoutFactory.CreateTransaction(rawData, LayoutId);
                var record = LoadRecord(transaction);
                SetLineNumber(record, lineCount);
                loadedRecords.Add(record);
            }

            return loadedRecords;
        }

        /// <summary>
        /// Stamps the line number onto the record and onto each of its components and parts, so
        /// errors found at any level can point back to the input line.
        /// </summary>
        private void SetLineNumber(CjrrRecord record, int lineNumber)
        {
            record.LineNumber = lineNumber;

            foreach (var x in record.Components)
            {
                x.LineNumber = lineNumber;
                foreach (var part in x.Parts)
                {
                    part.LineNumber = lineNumber;
                }
            }
        }

        /// <summary>
        /// Reads the record's own fields, then its components, then writes each component's type
        /// into Component1, Component2 or Component3 by its position in the list. Empty components
        /// are never added, so positions close up: a knee line with no femoral parts but with
        /// tibial parts puts the tibial type into Component1. At most three components are loaded,
        /// which stays within the three property names.
        /// </summary>
        private CjrrRecord LoadRecord(InterchangeTransaction transaction)
        {
            var headerMap = _propertyMappings.Get<CjrrRecord>();
            var record = LoadObject<CjrrRecord>(transaction);

            record.Components = LoadComponents(record.Type, transaction);

            var componentProperties = new[] {"Component1", "Component2", "Component3"};
            for (var componentIndex = 0; componentIndex < record.Components.Count; componentIndex++)
            {
                var component = record.Components[componentIndex];
                if (component.Type == CjrrComponentType.None)
                    continue;
                var propertyName = componentProperties[componentIndex];
                headerMap[propertyName].SetValue(record, component.Type);
            }

            return record;
        }

        /// <summary>
        /// Anything that is not Hip, including a record whose type parsed as Error, is read with
        /// the knee layout; ImportRecord rejects Error records later.
        /// </summary>
        private IReadOnlyList<CjrrComponent> LoadComponents(CjrrRecordType type, InterchangeTransaction transaction)
        {
            var components = new List<CjrrComponent>();

            if (type == CjrrRecordType.Hip)
            {
                LoadHipComponents(transaction, components);
            }
            else
            {
                LoadKneeComponents(transaction, components);
            }

            return components;
        }

        /// <summary>
        /// Knee lines hold twelve numbered part slots: 1 to 3 are femoral, 4 to 9 tibial and 10 to
        /// 12 patellar. Each component is added only when at least one of its slots holds a part.
        /// </summary>
        private void LoadKneeComponents(InterchangeTransaction transaction, List<CjrrComponent> components)
        {
            var femoralOccurrences = (1, 3);
            var femoral = LoadComponent(CjrrComponentType.KneeFemoral, transaction, femoralOccurrences);
            if (femoral.HasValue)
                components.Add(femoral.Value);

            var tibialOccurrences = (4, 9);
            var tibial = LoadComponent(CjrrComponentType.KneeTibial, transaction, tibialOccurrences);
            if (tibial.HasValue)
                components.Add(tibial.Value);

            var patellarOccurrences = (10, 12);
            var patellar = LoadComponent(CjrrComponentType.KneePatellar, transaction, patellarOccurrences);
            if (patellar.HasValue)
                components.Add(patellar.Value);
        }

        /// <summary>
        /// Hip lines use the same twelve slots, split into femoral 1 to 6 and acetabular 7 to 12.
        /// </summary>
        private void LoadHipComponents(InterchangeTransaction transaction, List<CjrrComponent> components)
        {
            var femoralOccurrences = (1, 6);
            var femoral = LoadComponent(CjrrComponentType.HipFemoral, transaction, femoralOccurrences);
            if (femoral.HasValue)
                components.Add(femoral.Value);

            var acetabularOccurrences = (7, 12);
            var acetabular = LoadComponent(CjrrComponentType.HipAcetabular, transaction, acetabularOccurrences);
            if (acetabular.HasValue)
                components.Add(acetabular.Value);
        }

        /// <summary>
        /// Reads every slot in the inclusive range as a part and keeps only parts with a non-blank
        /// Manufacturer. The component is returned only when at least one part is kept, so blank
        /// slots never become parts or occurrences.
        /// </summary>
        private Maybe<CjrrComponent> LoadComponent(
            CjrrComponentType type,
            InterchangeTransaction transaction,
            (int start, int end) range)
        {
            var parts = new List<CjrrPart>();

            for (var index = range.start; index <= range.end; ++index)
            {
                var part = LoadObject<CjrrPart>(transaction, index);
                if (!string.IsNullOrWhiteSpace(part.Manufacturer))
                {
                    parts.Add(part);
                }
            }

            if (parts.Count <= 0)
            {
                return Maybe<CjrrComponent>.None;
            }

            var component = new CjrrComponent(type) { Parts = parts };
            return Maybe.From(component);
        }

        /// <summary>
        /// Fills a new T from the transaction by reading each layout property's element. With
        /// occurrence 0 the mapping name is used as it is; with a positive occurrence the number is
        /// appended, so a mapping name X read for slot 7 looks up element X7. A missing element
        /// name is not caught here and ends the load.
        /// </summary>
        private T LoadObject<T>(InterchangeTransaction transaction, int occurrence = 0)
            where T : new()
        {
            var headerMap = _propertyMappings.Get<T>();
            var layout = transaction.Layout.VisitLayout;
            var transmission = transaction.Transmission;
            var layoutProperties = headerMap.LayoutProperties;
            var o = new T();
            foreach (var property in layoutProperties)
            {
                var elementName = property.MappingName;
                if (occurrence > 0)
                {
                    elementName += $"{occurrence}";
                }

                var rawValue = layout.LayoutElements[elementName].GetValue(transmission);
                property.SetValue(o, rawValue);
            }

            return o;
        }
    }
}
