namespace LORLANIX.HL7
{
    using System.Collections.Generic;

    public class Field : HContainer<Repeat>
    {
        public Field(MessageSeparators separators) : base(separators)
        {
        }

        public Field(Repeat repeat) : base(repeat)
        {
        }

        public IEnumerable<Repeat> Repeats()
        {
            return ChildTokens();
        }

        public Repeat Repeat(int occurrence)
        {
            return ChildToken(occurrence);
        }

        public Repeat Repeat(HPath path)
        {
            return Repeat(path.Repeat);
        }

        protected override HToken Token(HPath path)
        {
            return Token(path.Repeat);
        }

        /// <summary>
        /// Sets the occurrence to the repeat's 1-based position after adding it. Repeats added from
        /// outside this method keep their old Occurrence.
        /// </summary>
        public override void Add(Repeat repeat)
        {
            base.Add(repeat);
            repeat.Occurrence = Count;
        }

        /// <summary>
        /// Identifies the total number of repeats in a field.
        /// </summary>
        public int RepeatCount { get; set; }

        protected override Repeat New(HPath path)
        {
            Repeat repeat = null;
            // This loop adds repeats until the field holds as many as the 1-based index
            // needs. Each new repeat carries a blank component and subcomponent.
            for (var i = Count; i < path.Repeat; i++)
            {
                repeat = new Repeat(new Component(SubComponent.Blank(Separators)));
                Add(repeat);
            }

            return repeat;
        }

        public override string ToString()
        {
            return string.Join(Separators.Repetition, Repeats());
        }
    }
}
