/*
 * Converts a value with Convert.ChangeType, using the current thread's culture unless a provider
 * is given; for a Nullable<T> target it converts to T and returns null for a null value.
 */
using System;
using System.Threading;

namespace Xceed.Utils
{
	internal class XceedConvert
	{
		public static object ChangeType( object value, Type type )
		{
			return ChangeType( value, type, Thread.CurrentThread.CurrentCulture );
		}

		public static object ChangeType( object value, Type type, IFormatProvider provider )
		{
			Type nullableType = ( type == null ) ? null : Nullable.GetUnderlyingType( type );

			if( nullableType != null )
			{
				if( value == null )
					return null;

				return Convert.ChangeType( value, nullableType, provider );
			}

			return Convert.ChangeType( value, type, provider );
		}
	}
}
