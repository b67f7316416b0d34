/*
 * One occurrence of a field, holding its components in order and rendering them joined by the
 * component separator. When a write targets a component past the end, New appends blank components
 * up to that number.
 */
namespace LORLANIX.HL7
{
    using System.Collections.Generic;

    public class Repeat : HContainer<Component>
    {
        public Repeat(MessageSeparators separators) : base(separators)
        {
        }

        public Repeat(Component component) : base(component)
        {
        }

        /// <summary>
        /// Identifies the position of a repeat within a field.  A 1 (one) indicates
        /// the repeat is the first position and so on.
        /// </summary>
        public int Occurrence { get; set; }

        public IEnumerable<Component> Components()
        {
            return ChildTokens();
        }

        public Component Component(int key)
        {
            return ChildToken(key);
        }

        public Component Component(HPath path)
        {
            return Component(path.Component);
        }

        protected override HToken Token(HPath path)
        {
            return Token(path.Component);
        }

        protected override Component New(HPath path)
        {
            Component component = null;
            // For example, with Count 1 and Component 3 the loop adds two components, each with
            // one blank subcomponent. It returns the last one, which sits at position 3 for the
            // write to continue. It returns null if nothing was added.
            for (var i = Count; i < path.Component; i++)
            {
                component = new Component(SubComponent.Blank(Separators));
                Add(component);
            }

            return component;
        }

        public override string ToString()
        {
            return string.Join(Separators.Component, Components());
        }
    }
}
