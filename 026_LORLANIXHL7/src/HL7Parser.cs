/*
 * Turns raw HL7 message text into a tree of HMessage, Segment, SegmentSet, Field, Repeat,
 * Component and SubComponent objects. Parse cleans the text, renames two kinds of ZFH segments,
 * reads the separators from the text and then calls ParseMessage. Each level splits its text on
 * its own separator and passes the pieces one level down, so a single MessageSeparators instance
 * travels through every call. Segments that share a name are merged into one Segment holding
 * several segment sets. Each set's ID comes either from its set ID field or from its position
 * among segments with the same name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace LORLANIX.HL7
{
    public static class HL7Parser
    {
        #region Data
        // Hl7 Standard defined escape sequences
        public const string EscapeSequenceForEscapeSequenceIndicator = @"\E\";
        public const string EscapeSequenceForFieldDelimiter = @"\F\";
        public const string EscapeSequenceForRepeaterDelimiter = @"\R\";
        public const string EscapeSequenceForComponentDelimiter = @"\S\";
        public const string EscapeSequenceForSubComponentDelimiter = @"\T\";
        public const string EscapeSequenceForLineFeed = @"\X0A\";
        public const string EscapeSequenceForCarriageReturn = @"\X0D\";
        public const string EscapeSequenceForBreak = @"\.br\";

        #endregion Data

        #region Implementation

        public static HMessage Parse(string messageString)
        {
            // The text is cleaned before the ZFH checks and before separator detection, so both of
            // them work on the cleaned form.
            messageString = MessageCleaner.Clean(messageString);

            // ZFH segments whose first field is ME or EDDIAGNOSIS are renamed to ZME and ZED, so
            // ParseMessage groups them under those names instead of merging them with the other
            // ZFH segments.
            if (messageString.Contains("ZFH|ME|")) {
                messageString = messageString.Replace("ZFH|ME", "ZME|ME");
            }
            if (messageString.Contains("ZFH|EDDIAGNOSIS|")) {
                messageString = messageString.Replace("ZFH|EDDIAGNOSIS", "ZED|EDDIAGNOSIS");
            }

            // The separators are read from the message text itself, so this must happen after
            // every text rewrite and before any splitting.
            var separators = MessageSeparators.Parse(messageString);
            var message = ParseMessage(messageString, separators);

            return message;
        }

        public static HMessage ParseMessage(string messageText, MessageSeparators separators)
        {
            // Blank text, null separators or the Empty separator set all return HMessage.Empty
            // rather than throwing.
            if (string.IsNullOrWhiteSpace(messageText) || separators == null || separators == MessageSeparators.Empty) {
                return HMessage.Empty;
            }

            // Segment texts are trimmed and blank ones are dropped, so stray line breaks between
            // segments never become segments.
            var segmentsText = messageText.Split(separators.Segment, true).Select(s => s.Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
            // Counts the segments carrying each name; for a message with PID, OBX, OBX this gives
            // PID=1 and OBX=2.
            var segmentCounts = segmentsText.Select(s => ParseSegmentName(s)).Where(s => s != null).GroupBy(k => k).ToDictionary(k => k.Key, v => v.Count());
            // Gains one entry for each segment seen, so counting a name in it gives that segment's
            // 1-based position among the segments of the same name.
            var findableSegmentCounts = new List<string>();

            var message = new HMessage(separators);
            foreach (var segmentText in segmentsText)
            {
                var name = ParseSegmentName(segmentText);
                if (name is null) continue;

                findableSegmentCounts.Add(name);
                // Example: at the second OBX the list holds PID, OBX, OBX, which gives index 2
                // against a count of 2.
                var index = findableSegmentCounts.Count(c => c == name);
                var count = segmentCounts[name];
                var segment = ParseSegment(segmentText, separators, index, count);

                if (segment is null) continue;

                // The first segment with a given name is added to the message, and later ones are
                // merged into it, so the segment ends up with one segment set per occurrence.
                var messageSegment = message.Segment(segment.Name);

                if (messageSegment == null) {
                    message.Add(segment);
                }
                else {
                    messageSegment.Merge(segment);
                }

            }

            return message;
        }

        public static Segment ParseSegment(string segmentText, MessageSeparators separators, int segmentNumber, int segmentCount)
        {
            // Returns null for text too short to hold a name, and ParseMessage skips such
            // segments.
            var name = ParseSegmentName(segmentText);
            if (name == null) return null;

            var segment = new Segment(separators, name);
            var segmentSet = ParseSegmentSet(segmentText, separators, segmentNumber, segmentCount);

            segment.Add(segmentSet);
            return segment;
        }

        public static string ParseSegmentName(string segmentText)
        {
            // A name is the first three characters in upper case, so "pid|1" gives "PID"; blank
            // text or text under three characters gives null.
            if (string.IsNullOrWhiteSpace(segmentText)) return null;
            if (segmentText.Length < 3) return null;

            var name = segmentText.Substring(0, 3).ToUpperInvariant();
            return name;
        }

        public static SegmentSet ParseSegmentSet(string segmentSetText, MessageSeparators separators, int segmentNumber, int segmentCount)
        {
            var segmentSet = new SegmentSet(separators);
            // The segment name is the first entry in this list, so index 1 is the HL7 set ID
            // field.
            var fields = ParseFields(segmentSetText, separators).ToList();
             
            foreach (var field in fields)
            {
                segmentSet.Add(field);
                // Only the field right after the name drives the set ID, and it is applied after
                // that field has been added to the set.
                if (fields.IndexOf(field) == 1)
                {
                    SetSegmentSetID(segmentSet, segmentNumber, segmentCount, field);
                }
            }

            return segmentSet;
        }

        /// <summary>
        /// At this point, segmentSet is real object that contains the segment name in field #1 (field array index 0).
        /// The next step is to set the segment number information based on the data we know so far.
        /// </summary>
        private static void SetSegmentSetID(SegmentSet segmentSet, int segmentNumber, int segmentCount, Field field)
        {
            SetSegmentSetID(segmentSet, segmentNumber, segmentCount, field.ToString());
        }

        private static void SetSegmentSetID(SegmentSet segmentSet, int segmentNumber, int segmentCount, string itemID)
        {
            // These defaults hold for segment names not listed below: set ID 1, not shown.
            bool showSetId = false;
            int setId = 1;

            // Chooses by the value read from the set's first repeat, matched against segment
            // names; only the listed names take their ID from the message.
            switch (segmentSet?.GetRepeat(0).GetValue()) // HL7 Field #1
            {
                case "AL1":
                case "DG1":
                case "IN1":
                case "NK1":
                case "OBX":
                case "PID":
                case "PV1":
                case "ROL":
                case "ZCD":
                case "ZFH":
                case "ZIB":
                case "ZDG":
                case "ZIN":
                    var itemNumber = -1;
                    // A set ID field that is not an integer is treated as -1, which fails the
                    // range check below.
                    if (!int.TryParse(itemID, out itemNumber)) itemNumber = -1;

                    // The field's number is kept and shown only when it lies in 1..segmentCount.
                    // For example, an OBX with field "2" among 3 OBX segments gets ID 2, while an
                    // empty or out-of-range field falls back to the segment's position with the ID
                    // hidden.
                    if (itemNumber > 0 && itemNumber <= segmentCount)
                    {
                        setId = itemNumber;
                        showSetId = true;
                    }
                    else
                    {
                        setId = segmentNumber;
                        showSetId = false;
                    }
                    break;
            }

            // SetID is assigned before ShowSetId because the ShowSetId setter writes the current
            // SetID into the set.
            segmentSet.SetID = setId;
            segmentSet.ShowSetId = showSetId;
        }

        public static IEnumerable<Field> ParseFields(string fieldsText, MessageSeparators separators)
        {
            // Each field text, including the segment name, becomes one Field, and the order is
            // kept.
            var fieldTexts = fieldsText.Split(separators.Field, false);
            var fields = new List<Field>();

            foreach (var fieldText in fieldTexts)
            {
                var field = ParseField(fieldText, separators);
                fields.Add(field);
            }

            return fields;
        }

        public static Field ParseField(string fieldText, MessageSeparators separators)
        {
            var field = new Field(separators);
            var (repeats, count) = ParseRepeats(fieldText, separators);

            foreach (var repeat in repeats)
            {
                field.Add(repeat);
            }

            // RepeatCount records how many repetition pieces the field text was split into.
            field.RepeatCount = count;
            return field;
        }

        public static (IEnumerable<Repeat>,int) ParseRepeats(string fieldRepeatsText, MessageSeparators separators)
        {
            var repeatsText = fieldRepeatsText.Split(separators.Repetition, false);
            var repeats = new List<Repeat>();
            for (int i = 0; i < repeatsText.Length; i++)
            {
                // Occurrence numbers are 1-based, so the first repetition gets 1.
                var repeat = ParseRepeat(repeatsText[i], separators, i + 1);
                repeats.Add(repeat);
            }

            return (repeats, repeatsText.Length); 
        }

        public static Repeat ParseRepeat(string fieldRepeatText, MessageSeparators separators, int occurrence = -1)
        {
            var repeat = new Repeat(separators) { Occurrence = occurrence };
            var components = ParseComponents(fieldRepeatText, separators);

            foreach (var component in components)
            {
                repeat.Add(component);
            } 
            
            return repeat;
        }

        public static IEnumerable<Component> ParseComponents(string componentsText, MessageSeparators separators)
        {
            var componentTexts = componentsText.Split(separators.Component, false);
            var components = new List<Component>();

            foreach (var componentText in componentTexts)
            {
                components.Add(ParseComponent(componentText, separators));
            }

            return components;
        }

        public static Component ParseComponent(string componentText, MessageSeparators separators)
        {
            var component = new Component(separators);
            var subComponents = ParseSubComponents(componentText, separators);
            
            foreach (var subComponent in subComponents)
            {
                component.Add(subComponent);
            }
            
            return component;
        }

        public static IEnumerable<SubComponent> ParseSubComponents(string subComponentsText, MessageSeparators separators)
        {
            var subComponentTexts = subComponentsText.Split(separators.SubComponent, false);
            var subComponents = new List<SubComponent>();

            foreach (var subComponentText in subComponentTexts)
            {
                // Delimiter escape sequences are turned back into the actual separator characters.
                // The escape indicator is restored last, so the text it produces cannot be read
                // again as another escape sequence by the earlier replacements.
                var unescapedText = subComponentText
                                        .Replace(EscapeSequenceForFieldDelimiter, separators.Field)
                                        .Replace(EscapeSequenceForRepeaterDelimiter, separators.Repetition)
                                        .Replace(EscapeSequenceForComponentDelimiter, separators.Component)
                                        .Replace(EscapeSequenceForSubComponentDelimiter, separators.SubComponent)
                                        .Replace(EscapeSequenceForEscapeSequenceIndicator, separators.EscapeChar);

                subComponents.Add(SubComponent.Create(separators, unescapedText));
            }

            // Makes sure every component holds at least one subcomponent.
            if (subComponents.Count == 0)
            {
                subComponents.Add(SubComponent.Blank(separators));
            }

            return subComponents;
        }

        #endregion Implementation
    }
}
