/*
 * Specializes DockingWindowsException, so a handler catching the base type also receives this one;
 * each constructor only forwards its arguments to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.DockingWindows
{
	[Serializable]
	public class DockingWindowsInternalException : DockingWindowsException
	{
		#region Constructors

		public DockingWindowsInternalException()
			: base()
		{
		}

		public DockingWindowsInternalException( string message )
			: base( message )
		{
		}

		public DockingWindowsInternalException( string message, Exception inner )
			: base( message, inner )
		{
		}

		/// <summary>
		/// Serialization constructor; subclasses deriving from this type can chain to it.
		/// </summary>
		protected DockingWindowsInternalException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}

		#endregion
	}
}
