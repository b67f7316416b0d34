/*
 * And and Or joining codes 651 and 652, matching eEMTLogicalConditionOperator by name and value.
 */
namespace LORLANIX.EditsRules;

public enum eLogicalConditionOperator
{
    And = 651,
    Or = 652
}
