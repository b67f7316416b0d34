/*
 * Leaf of the tree, holding one string value. Blank makes an empty placeholder flagged IsBlank,
 * while Create holds the given text. IsBlank is fixed at construction and stays even after
 * SetValue.
 */
namespace LORLANIX.HL7
{
    public class SubComponent : HToken
    {
        public static SubComponent Blank(MessageSeparators separators)
        {
            return new SubComponent(separators, string.Empty, true);
        }

        public static SubComponent Create(MessageSeparators separators, string value)
        {
            return new SubComponent(separators, value, false);
        }

        private SubComponent(MessageSeparators separators, string value, bool isBlank) : base(separators)
        {
            Value = value;
            IsBlank = isBlank;
        }

        public bool IsBlank { get; }

        public string Value { get; set; }

        /// <summary>
        /// Both null and "" count as no data, so blank placeholders never make a parent report
        /// data.
        /// </summary>
        public override bool HasData() => !string.IsNullOrEmpty(Value);

        /// <summary>
        /// The path is ignored, since this is the last level it addresses.
        /// </summary>
        public override void SetValue(HPath path, string value) => Value = value;

        public override string ToString() => Value;
    }
}
