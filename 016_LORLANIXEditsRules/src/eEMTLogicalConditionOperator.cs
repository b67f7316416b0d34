/*
 * And and Or joining codes, numbered 651 and 652 as in eLogicalConditionOperator.
 */
namespace LORLANIX.EditsRules;

public enum eEMTLogicalConditionOperator
{
    And = 651,
    Or = 652
}
