/*
 * Base exception type for grid errors. Each constructor forwards its arguments unchanged to
 * ApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.Grid
{
  [Serializable()]
  public class GridException : ApplicationException
  {
    public GridException( string message )
      : base( message )
    {
    }

    public GridException( string message, Exception inner )
      : base( message, inner )
    {
    }

    /// <summary>
    /// Deserialization constructor that pairs with the Serializable attribute to restore the
    /// exception's state.
    /// </summary>
    protected GridException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }
  }
}
