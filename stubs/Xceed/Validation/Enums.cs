// Stand-in (stubs/Xceed): the validation enums of Xceed.Validation that the repository lacks. Members are the names the callers use.
namespace Xceed.Validation
{
  public enum ValidationLevel
  {
    Manual,
    AutomaticAndManual
  }
}

namespace Xceed.Validation
{
  public enum ValidationDataType
  {
    String,
    Date,
    Decimal,
    Double,
    Int32,
    Int64
  }
}

namespace Xceed.Validation
{
  public enum CompareValueOperator
  {
    Equal,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
    NotEqual
  }
}

namespace Xceed.Validation
{
  public enum CompareListOperator
  {
    InSet,
    NotInSet
  }
}

namespace Xceed.Validation
{
  internal enum FeatureID
  {
    Validation
  }
}
