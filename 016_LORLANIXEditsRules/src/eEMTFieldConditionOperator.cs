/*
 * Comparison operators for field conditions, coded 580 to 597; codes 580 to 595 share their values
 * and names with eFieldConditionOperator.
 */
namespace LORLANIX.EditsRules
{
    public enum eEMTFieldConditionOperator
    {
        AnyValue = 580,
        Blank = 581,

        Equal = 582,
        OneOf = 583,
        NotEqual = 584,
        NotOneOf = 585,

        Less = 586,
        LessEqual = 587,
        Greater = 588,
        GreaterEqual = 589,

        Between = 590,
        NotBetween = 591,
        StartWith = 592,
        NotStartWith = 593,
        Like = 594,
        NotLike = 595,
        /// <summary>
        /// Codes 596 and 597 have no eFieldConditionOperator counterpart, so casting them there
        /// gives an undefined value.
        /// </summary>
        HasNote = 596,
        HasNoteValue = 597
    }
}
