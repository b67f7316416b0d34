// Stand-in (stubs/Xceed): Xceed.Validation.ValidationProvider, the component the validation criteria (041) evaluate
// against: it holds the default validation messages the criteria format their messages from, and maps a
// ValidationDataType to its CLR type. Called members only.
using System;
using System.ComponentModel;

namespace Xceed.Validation
{
  public class ValidationProvider : Component
  {
    public ValidationProvider()
    {
    }

    public ValidationProvider( IContainer container )
      : this()
    {
      if( container != null )
        container.Add( this );
    }

    /// <summary>The messages a criterion uses when it has no custom message of its own.</summary>
    public ValidationMessages DefaultValidationMessages
    {
      get { return m_defaultValidationMessages; }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "DefaultValidationMessages" );
        m_defaultValidationMessages = value;
      }
    }

    /// <summary>The CLR type values of a validation data type are converted to.</summary>
    public static Type GetTypeFromValidationDataType( ValidationDataType dataType )
    {
      switch( dataType )
      {
        case ValidationDataType.Int32: return typeof( int );
        case ValidationDataType.Int64: return typeof( long );
        case ValidationDataType.Double: return typeof( double );
        case ValidationDataType.Decimal: return typeof( decimal );
        case ValidationDataType.Date: return typeof( DateTime );
        case ValidationDataType.String: return typeof( string );
        default:
          throw new ArgumentOutOfRangeException( "dataType", dataType, "Unknown validation data type." );
      }
    }

    private ValidationMessages m_defaultValidationMessages = new ValidationMessages();
  }
}
