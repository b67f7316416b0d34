/*
 * Exception for internal grid failures, derived from GridException. Constructors that take no
 * message use a fixed default text, and the others forward their arguments to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.Grid
{
  [Serializable()]
  public class GridInternalException : GridException
  {
    private const string DefaultMessage = "An unexpected internal failure occurred in the Xceed Grid control.";
    
    public GridInternalException()
      : this( DefaultMessage )
    {
    }

    public GridInternalException( string message )
      : base( message )
    {
    }

    /// <summary>
    /// Wraps inner with the default message by chaining to the two-argument constructor.
    /// </summary>
    public GridInternalException( Exception inner )
      : this( DefaultMessage, inner )
    {
    }

    public GridInternalException( string message, Exception inner )
      : base( message, inner )
    {
    }

    protected GridInternalException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }
  }
}
