namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Occurrence a DAD state rule without an occurrence parameter reports its result for
    /// (cStateResult's second argument; sibling rules pass 1 for the same single-occurrence fields).
    /// </summary>
    public enum eFieldValue
    {
        Empty = 1
    }
}
