/*
 * Root of the token tree, holding segments found by name. It reads single values through an HPath
 * and, when a value is written to a segment it lacks, builds that segment with blank contents. Add
 * ignores a segment whose name is already present, so each name is stored at most once.
 * MessageType and Event are read from MSH field 8, components 1 and 2. ToString concatenates the
 * segments' own text.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class HMessage : HContainer<Segment>
    {
        /// <summary>
        /// The shared empty message uses blank separators, and its Add discards every segment, so
        /// it never holds any.
        /// </summary>
        public static HMessage Empty { get; } = new EmptyHMessage();

        private class EmptyHMessage : HMessage
        {
            public EmptyHMessage() : base(MessageSeparators.Empty)
            {
            }

            public override void Add(Segment segment)
            {
            }
        }

        /// <summary>
        /// Set 1 of MSH, field 8, first repeat, with component 1 for the message type and component
        /// 2 for the event.
        /// </summary>
        private readonly HPath messageTypePath = new HPath("MSH", 1, 8, 1, 1, 1);
        private readonly HPath eventTypePath = new HPath("MSH", 1, 8, 1, 2, 1);

        public HMessage(MessageSeparators separators) : base(separators)
        {
        }

        public HMessage(Segment segment) : base(segment.Separators)
        {
            Add(segment);
        }

        public IEnumerable<Segment> Segments()
        {
            return ChildTokens();
        }

        public Segment Segment(string name)
        {
            // Matching is exact and case-sensitive on Name, and the first match wins. Returns null
            // when no segment has that name.
            return Find(s => s.Name == name);
        }

        public Segment Segment(HPath path)
        {
            return Segment(path.Segment);
        }

        protected override HToken Token(HPath path)
        {
            return Segment(path);
        }

        public int SegmentCount => Count;

        public IEnumerable<string> SegmentNames()
        {
            return Segments().Select(s => s.Name);
        }

        public override void Add(Segment segment)
        {
            // A second segment with the same name is dropped silently, and the first one stays.
            if (Segment(segment.Name) != null)
            {
                return;
            }

            base.Add(segment);
        }

        protected override Segment New(HPath path)
        {
            // A new segment starts with one set holding one field, one repeat, one component and
            // one blank subcomponent. Its set id and display flag come from the path.
            var set = new SegmentSet(new Field(new Repeat(new Component(SubComponent.Blank(Separators)))))
            {
                SetID = path.SetKey,
                ShowSetId = path.ShowSetKey
            };

            var segment = new Segment(path.Segment, set);
            Add(segment);
            return segment;
        }

        public string this[HPath path] => GetValue(path);

        public string GetValue(HPath path) =>
            this.GetValue(path.Segment, path.SetKey, path.Field, path.Repeat, path.Component, path.SubComponent);

        public string MessageType => GetValue(this.messageTypePath);

        public HL7EventType Event => this.GetEventType();

        /// <summary>
        /// Enum.TryParse here is case-sensitive. Any value in MSH-8.2 that does not name an
        /// HL7EventType, including "", yields None.
        /// </summary>
        private HL7EventType GetEventType() =>
            Enum.TryParse<HL7EventType>(this.GetValue(this.eventTypePath), out var val) ? val : HL7EventType.None;

        public override string ToString()
        {
            return ToString(false);
        }

        public string ToString(bool removeEmptySegments)
        {
            string value = "";
            // Segments are appended with nothing added between them. Any terminator comes from
            // each segment's own text.
            foreach (Segment item in Segments())
            {
                value += item.ToString(removeEmptySegments);
            }
            return value;
        }
    }
}
