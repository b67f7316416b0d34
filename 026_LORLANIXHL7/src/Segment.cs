/*
 * Groups all occurrences of one segment name as a list of segment sets, one per occurrence.
 * Parsing adds sets one at a time through Add or Merge, and once a second set arrives, the set
 * with SetID 1 is told to show its ID. Path lookups pick a set by SetKey, matched against each
 * set's SetID rather than its list position. New pads the list with blank sets up to the requested
 * key. ToString writes each set followed by a carriage return and can skip sets without data.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.HL7
{
    public class Segment : HContainer<SegmentSet>
    {
        public Segment(MessageSeparators separators, string name) : base(separators)
        {
            Name = name.ToUpperInvariant();
        }

        public Segment(string name, SegmentSet segmentSet) : base(segmentSet.Separators)
        {
            // The set is added first, and Name must be assigned before the "NAME.0" path is built
            // from it.
            Add(segmentSet);

            Name = name.ToUpperInvariant();

            segmentSet.SetValue((HPath)(Name + ".0"), Name);

            if (Name == "MSH")
            {
                // MSH.1 holds the separator characters themselves, taken from the set's
                // separators.
                segmentSet.SetValue((HPath)"MSH.1", Separators.TransmissionValue);
            }
        }

        public string Name { get; }

        public int? SetId { get; }

        public void Merge(Segment other)
        {
            // Merging needs a non-null segment with the same name, and the other segment's sets
            // are appended in their order.
            if (other == null) throw new ArgumentNullException(nameof(other));

            if (other.Name != this.Name) throw new ArgumentException("Merge requires segment with the same name.", nameof(other));

            foreach (var segmentSet in other.SegmentSets())
            {
                this.Add(segmentSet);
            }
        }

        public override void Add(SegmentSet item)
        {
            base.Add(item);
            // Once a second set exists, the set with SetID 1 is switched to show its ID.
            if (Count > 1)
            {
                SegmentSet(1).ShowSetId = true;
            }
        }

        public IEnumerable<SegmentSet> SegmentSets()
        {
            return ChildTokens();
        }

        public SegmentSet SegmentSet(int setId)
        {
            return Find(ss => ss.SetID == setId);
        }

        public SegmentSet SegmentSet(HPath path)
        {
            return SegmentSet(path.SetKey);
        }

        protected override HToken Token(HPath path)
        {
            return Token(path.SetKey);
        }

        protected override SegmentSet New(HPath path)
        {
            SegmentSet segmentSet = null;

            // Creates blank sets from the current count up to SetKey and numbers them count+1
            // through SetKey. For example, with 1 set and SetKey 3, sets 2 and 3 are added and set
            // 3 is returned; a SetKey at or below Count returns null.
            for (int i = Count; i < path.SetKey; i++)
            {
                segmentSet = new SegmentSet(new Field(new Repeat(new Component(SubComponent.Blank(Separators)))));
                segmentSet.SetID = i + 1;
                segmentSet.ShowSetId = path.ShowSetKey;
                segmentSet.SetValue((HPath)(Name + ".0"), Name);
                Add(segmentSet);
            }

            return segmentSet;
        }

        public override string ToString()
        {
            return ToString(false);
        }

        public string ToString(bool removeEmptySegments)
        {
            string s = "";
            foreach (var segset in SegmentSets())
            {
                if ((!removeEmptySegments) || segset.HasData())
                    s += $"{segset}\r";
            }
            return s;
        }
    }
}
