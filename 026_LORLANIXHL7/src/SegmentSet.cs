/*
 * Holds the fields of one segment occurrence, with the segment name stored as the first field and
 * the HL7 fields after it. It also carries the occurrence's SetID and a ShowSetId flag whose
 * setter writes that ID into the set, or clears it. Path lookups address fields by path.Field with
 * a one-position offset. New pads the list with blank fields up to the requested one.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.HL7
{
    public class SegmentSet : HContainer<Field>
    {
        bool showSetId;

        public SegmentSet(MessageSeparators separators) : base(separators)
        {
        }

        public SegmentSet(Field field) : base(field)
        {
        }

        public Field Field(int field)
        {
            return ChildToken(field + 1);
        }

        public Field Field(HPath path)
        {
            return Field(path.Field);
        }

        public IEnumerable<Field> Fields()
        {
            return ChildTokens();
        }

        protected override HToken Token(HPath path)
        {
            return Token(path.Field + 1); 
        }

        protected override Field New(HPath path)
        {
            Field field = null;

            // Adds blank fields until Count exceeds path.Field and returns the last one added. For
            // example, Count 2 and Field 4 adds three fields; a field that already exists returns
            // null.
            for (int i = Count; i <= path.Field; i++)
            {
                field = new Field(new Repeat(new Component(SubComponent.Blank(Separators))));
                Add(field);
            }

            return field;
        }

        public int SetID { get; set; }

        public bool ShowSetId
        {
            get { return showSetId; }
            set
            {
                // Setting the same value again does nothing, so a parsed set ID field is only
                // overwritten when the flag actually changes.
                if (value == showSetId) return;

                showSetId = value;
                if (showSetId)
                {
                    // Turning the flag on writes the current SetID as text, so SetID has to be set
                    // first.
                    this.SetValue(HPath.Create("ANY", 1, 1, 1, 1, 1, false), $"{SetID}");
                }
                else
                {
                    this.SetValue(HPath.Create("ANY", 1, 1, 1, 1, 1, false), "");
                }
            }
        }

        public override bool HasData()
        {
            // The name field never counts as data, and the set ID field doesn't either while it is
            // shown.
            return ShowSetId
                ? Fields().Skip(2).Any(f => f.HasData())
                : Fields().Skip(1).Any(f => f.HasData());
        }

        public override string ToString()
        {
            // The fields are joined with the field separator, with the name first.
            return string.Join(Separators.Field, Fields());
        } 
    }
}
