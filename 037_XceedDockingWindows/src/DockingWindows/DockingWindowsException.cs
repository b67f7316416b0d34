/*
 * Defines an exception type for the library, derived from ApplicationException, whose constructors
 * simply pass their arguments to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.DockingWindows
{
	[Serializable]
	public class DockingWindowsException : ApplicationException
	{
		#region Constructors

		public DockingWindowsException()
			: base()
		{
		}

		public DockingWindowsException( string message )
			: base( message )
		{
		}

		public DockingWindowsException( string message, Exception inner )
			: base( message, inner )
		{
		}

		/// <summary>
		/// Used by runtime serialization to rebuild the exception from stored data.
		/// </summary>
		protected DockingWindowsException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}

		#endregion
	}
}
