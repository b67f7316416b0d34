/*
 * Writes one incoming mapped value into a WinRecs record field. ProcessLayoutElement reads the
 * value through the element and resolves which occurrence of the target field to use, through
 * CalculateOccurrence. It then checks the update rules through LayoutElementProcessFlags, writes
 * the value or clears the field, and runs a data-type check that only logs when it fails. The
 * result is Success, NotUpdatable or Failure, and it carries the occurrence that was resolved.
 * Each instance is fixed to one mode (HL7 or not), one message sink and one line number, which are
 * used in the log entries.
 */
using CSharpFunctionalExtensions;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.Utils.Logging;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutElementProcessor
    {
        private readonly ILogger _log;
        private readonly bool _isHL7;
        private readonly IInterchangeMessages _interchangeMessages;
        /// <summary>
        /// The line number goes into every interchange message this processor logs.
        /// </summary>
        private readonly int _lineNumber;

        public LayoutElementProcessor(ILogger log, bool isHL7, IInterchangeMessages interchangeMessages, int lineNumber)
        {
            _log = log;
            _isHL7 = isHL7;
            _interchangeMessages = interchangeMessages;
            _lineNumber = lineNumber;
        }

        public ProcessLayoutElementResult ProcessLayoutElement(
            HL7EventType hl7Event,
            IWinRecsRecord record,
            ILayout layout,
            ITransmission transmission,
            ILayoutElement element,
            MappingTarget.WinRecsMappingTarget target,
            MultiIndexOccurrencePair destinationOccurrence)
        {
            // The mode given at construction is passed in here, so nullifier and blank detection
            // follow HL7 or batch rules.
            var newIncomingValue = IncomingValue.Create(_isHL7, element.GetValue(transmission));

            // This is a hack to handle admit/visit info that could be repeated within the same PV1 segment
            bool isPV1 = false;
            // isPV1 is true only in HL7 mode and when the three-character left part of
            // SegmentField is "PV1"; for example, "PV1.3" gives true and "PID.5" gives false.
            if (_isHL7 && cCommonMethods.Left(element.SegmentField, 3) == "PV1")
            {
                isPV1 = true;
            }

            var newDestinationOccurrence = 
                 CalculateOccurrence(hl7Event, record, target, destinationOccurrence, newIncomingValue, isPV1);

            // If no occurrence could be resolved, nothing is written and Failure is returned.
            if (newDestinationOccurrence.Occurrence.IsKnown)
            {
                var currentValue = record.GetSystemValue(target.FieldKey, newDestinationOccurrence.Occurrence.Value.Value);

                // A system save counts only for a record that is not new. The user id 0 makes
                // SavedByBatchInterface and SavedByHL7 false for every status built here.
                var recordSavedStatus = RecordSavedStatus.Create(
                    record.IsSavedBySystem && 
                    !record.IsNewRecord, 
                    record.IsSavedByUser, 
                    0);

                var layoutElementStatus = 
                    LayoutElementProcessFlags.Create(
                        element,
                        recordSavedStatus,
                        currentValue,
                        newIncomingValue);

                // This returns before validation is changed or anything is written, so a blocked
                // element leaves the record as it was.
                if (layoutElementStatus.IsNotUpdatable)
                    return ProcessLayoutElementResult.NotUpdatable( newDestinationOccurrence );

                // This is set before either write so it governs both; validation is suspended
                // whenever the layout disables it.
                record.SetSuspendValidation(!layout.IsValidationEnabled);

                // A nullifier clears the field to an empty string through the system setter
                // instead of storing the marker itself.
                if (newIncomingValue.IsNullifier)
                {
                    record.SetSystemValue(target.FieldKey, newDestinationOccurrence.Occurrence.Value.Value, "");
                }
                else
                {
                    record.SetInterfaceInValue(
                        target.FieldKey,
                        newDestinationOccurrence.Occurrence.Value.Value,
                        newIncomingValue
                        );
                }

                // The check runs after the write. A failure only logs a message, and the result is
                // still Success.
                var valueCheckResult = DataTypeValueCheck(record, newIncomingValue, target, newDestinationOccurrence.Occurrence.Value.Value);

                if (valueCheckResult.IsFailure)
                {
                    var segment = element.SegmentField;
                    var moduleType = record.ModuleType;
                    var fieldHeader = record.GetFieldHeader(target.FieldKey);
                    // The message reads like "Unknown: PV1.3[module].[header] has invalid value:
                    // ...". An element without an HL7 source leaves the segment part empty.
                    _interchangeMessages.LogInterfaceIn(
                        $"Unknown: {segment}[{moduleType}].[{fieldHeader}] {valueCheckResult.Error}",
                        layout.LayoutId,
                        "",
                        _lineNumber,
                        record.ModuleId,
                        record.RecordKey,
                        target.OccurrenceNumber,
                        target.FieldID);
                }
                
                return ProcessLayoutElementResult.Success(newDestinationOccurrence);
            }

            return ProcessLayoutElementResult.Failure(newDestinationOccurrence);
        }

        private MultiIndexOccurrencePair CalculateOccurrence(
            HL7EventType hl7Event,
            IWinRecsRecord record,
            MappingTarget.WinRecsMappingTarget target,
            MultiIndexOccurrencePair destinationOccurrence,
            IncomingValue incomingValue,
            bool isPV1)
        {
            // A known occurrence passes through unchanged, keeping its multi-occurrence and
            // special-keyed flags. Every other path rebuilds the pair with both trailing flags
            // false.
            if (destinationOccurrence.Occurrence.IsKnown)
            {
                return destinationOccurrence;
            }

            var fieldKey = target.FieldKey;
            // The search starts from the occurrence number configured on the target.
            var newOccurrence = destinationOccurrence.Occurrence.NewValue(target.OccurrenceNumber);
            var result = newOccurrence;

            if (target.HasOccurrenceKey)
            {
                // For an occurrence-keyed field, the occurrence whose key matches the incoming
                // value is looked for. If one is found, the value overwrites that occurrence
                // rather than the configured one.
                var keyMatchedOccurrenceNumber = record.FindOccurrenceKeyMatch(fieldKey, incomingValue.Value);
                var matchedExistingOccurrence = result.NewValue(keyMatchedOccurrenceNumber);

                if (matchedExistingOccurrence.IsKnown)
                {
                    // For target keys that start with "VH_CJRR", a match is ignored and the
                    // configured occurrence number stays in use.
                    if (!target.Key.StartsWith("VH_CJRR"))
                    {
                        result = matchedExistingOccurrence;
                    }
                }
                else if (incomingValue.IsNullifier || incomingValue.IsEmpty)
                {
                    // For multi-occurrence fields that are NOT part of this mapping comparison 
                    // we would want to create an element that we can store an empty value in for 
                    // nullifier incoming values
                    result = result.MakeUnknown();
                }
                else if (newOccurrence.IsGreaterThan(1))
                {
                    // Create...
                    var createOccurrenceResult = record.SetUpOccurrence(fieldKey, target.OccurrenceNumber, out var message);
                    result = result.NewValue(createOccurrenceResult);
                    if (message != null)
                        _log.Error(message);
                }
            }
            else
            {
                // For A31 and A04 events on a special-keyed multi-occurrence field, a new
                // occurrence is appended on each call. The last one, numbered by the count, is
                // targeted.
                if (destinationOccurrence.IsMultiOccurrence &&
                     (hl7Event == HL7EventType.A31 || hl7Event == HL7EventType.A04)
                    && destinationOccurrence.IsSpecialKeyed)
                {
                    // For update patient demographics message, create new occurence for special fields as they are unkeyed.
                    var createOccurrenceResult = record.CreateOccurrence(fieldKey);
                    result = result.NewValue(record.GetOccurrenceCount(fieldKey));
                }
                else if (destinationOccurrence.IsMultiOccurrence &&
                         (hl7Event == HL7EventType.A31 || hl7Event == HL7EventType.A04) &&
                         CheckPatientServiceFields(isPV1, fieldKey))
                {
                    // For the PV1 patient-service fields on A31 or A04, the last existing
                    // occurrence is targeted without creating one.
                    result = result.NewValue(record.GetOccurrenceCount(fieldKey));
                }
                else if (incomingValue.IsEmpty)
                {
                    // For multi-occurrence fields that are NOT part of this mapping comparison 
                    // we would want to create an element that we can store an empty value in for 
                    // incoming values that are empty
                    result = result.MakeUnknown();
                }
                else if (newOccurrence.IsGreaterThan(1))
                {
                    // Create...
                    var createOccurrenceResult = record.SetUpOccurrence(fieldKey, target.OccurrenceNumber, out var message);
                    result = result.NewValue(createOccurrenceResult);
                    if (message != null)
                        _log.Error(message);
                }
            }

            // The rebuilt pair keeps the incoming MultiIndex.
            return MultiIndexOccurrencePair.Create(
                destinationOccurrence.MultiIndex,
                result,
                false,
                false);
        }

        private Result DataTypeValueCheck(IWinRecsRecord record, IncomingValue incomingValue, MappingTarget.WinRecsMappingTarget target, int occurrence)
        {
            // no check for nullifiers
            if (incomingValue.IsNullifier)
                return Result.Success();

            var fieldElement = record.GetModule().GetFieldElement(target.FieldKey, occurrence);

            var addDetailsString = "";

            if (fieldElement != null)
            {
                // A field that is not in change passes only when HasValueIfLookup confirms it for
                // this occurrence. Otherwise it falls through to a failure with no details.
                if (fieldElement.InputProcessStatus != eInputProcessStatus.InChange)
                {
                    if (record.HasValueIfLookup(target.FieldKey, occurrence))
                        return Result.Success();
                }
                else if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New)
                    addDetailsString = "; Keep default value: " + fieldElement[eFieldValueKey.Original];
                else
                    addDetailsString = "; Keep existing value: " + fieldElement[eFieldValueKey.Original];
            }

            // A missing field element also ends here, and its message has no details.
            return Result.Failure($"has invalid value: {incomingValue} {addDetailsString}");

        }

        /// <summary>
        /// Returns true only when isPV1 is set and the field key is one of the listed keys.
        /// </summary>
        private bool CheckPatientServiceFields(bool isPV1, string fieldKey)
        {
            bool uniqueSpecialCase = false;

            if (isPV1)
            {
                if (fieldKey == "FK10903"
                            || fieldKey == "FK10906"
                            || fieldKey == "FK10905"
                            || fieldKey == "FK10908"
                            || fieldKey == "FK10909"
                            || fieldKey == "FK10907"
                            || fieldKey == "FK10910"
                            || fieldKey == "FK10911"
                            || fieldKey == "FK20903"
                            || fieldKey == "FK20906"
                            || fieldKey == "FK20905"
                            || fieldKey == "FK20908"
                            || fieldKey == "FK20909"
                            || fieldKey == "FK20907"
                            || fieldKey == "FK20910"
                            || fieldKey == "FK20911"
                            || fieldKey == "FK11403"
                            || fieldKey == "FK11404"
                            || fieldKey == "FK11405"
                            || fieldKey == "FK11406"
                            || fieldKey == "FK11407"
                )
                {
                    uniqueSpecialCase = true;
                }
            }

            return uniqueSpecialCase;
        }
    }
}
