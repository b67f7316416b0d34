/*
 * Exception for a grid cell value, or one of a DataRow's cells, that fails validation. The
 * constructors without a message chain to the message-taking ones using DefaultMessage. The
 * protected constructor rebuilds the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.Grid
{
#region GridValidationException Class
[Serializable]
public class GridValidationException : GridException
{
   /// <summary>
   /// Used by both the parameterless constructor and the inner-exception-only constructor.
   /// </summary>
   private const string DefaultMessage = "The value of a cell or one of the cells in a DataRow failed the validation process.";

   #region Constructors

   public GridValidationException()
      : this( DefaultMessage )
   {
   }

   public GridValidationException( string message )
      : base( message )
   {
   }

   public GridValidationException( Exception inner )
      : this( DefaultMessage, inner )
   {
   }

   public GridValidationException( string message, Exception inner )
      : base( message, inner )
   {
   }

   protected GridValidationException( SerializationInfo info, StreamingContext context )
      : base( info, context )
   {
   }

   #endregion
}
#endregion GridValidationException Class
}
