/*
 * Field comparison operators coded 580 to 595; casting one by number to eEMTFieldConditionOperator
 * keeps the same name.
 */
namespace LORLANIX.EditsRules
{
    public enum eFieldConditionOperator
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
        NotLike = 595
    }
}
