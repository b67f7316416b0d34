namespace LORLANIX.HL7
{
    using System.Collections.Generic;
    using System.Linq;

    public class Component : HContainer<SubComponent>
    {
        public Component(MessageSeparators separators) : base(separators)
        {
        }

        public Component(SubComponent subcomponent) : base(subcomponent)
        {
        }

        public IEnumerable<SubComponent> SubComponents()
        {
            return TokensAs<SubComponent>();
        }

        public SubComponent SubComponent(int subComponentNumber)
        {
            return ChildToken(subComponentNumber);
        }

        public SubComponent SubComponent(HPath path)
        {
            return SubComponent(path.SubComponent);
        }

        protected override HToken Token(HPath path)
        {
            return Token(path.SubComponent);
        }

        public void Add(string subComponentValue)
        {
            Add(LORLANIX.HL7.SubComponent.Create(Separators, subComponentValue));
        }

        protected override SubComponent New(HPath path)
        {
            SubComponent subComponent = null;
            // Pads with blank subcomponents up to the requested number. The loop runs while i is
            // less than path.SubComponent, so it adds exactly as many as the 1-based index needs.
            // For example, with Count 0 and SubComponent 2, two are added. Returns the last one
            // added, or null if none were added.
            for (var i = Count; i < path.SubComponent; i++)
            {
                subComponent = LORLANIX.HL7.SubComponent.Blank(Separators);
                Add(subComponent);
            }

            return subComponent;
        }

        public override string ToString()
        {
            // Subcomponents are joined by the subcomponent separator, so an empty component
            // renders as an empty string.
            return string.Join(Separators.SubComponent, SubComponents());
        }
    }
}
