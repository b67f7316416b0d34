/*
 * Static helpers that each build one exception type from the given arguments and throw it at once,
 * so none of them returns normally.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace Xceed.Utils.Exceptions
{
  internal class ThrowException
  {
    private ThrowException()
    {
    }

    public static void ThrowArgumentException( string message, string paramName, Exception innerExcept )
    {
      throw new ArgumentException( message, paramName, innerExcept );
    }

    public static void ThrowArgumentOutOfRangeException( string paramName, object value, string message )
    {
      throw new ArgumentOutOfRangeException( paramName, value, message );
    }

    /// <summary>
    /// Throws a System.ComponentModel LicenseException built from the type, the instance and the
    /// message.
    /// </summary>
    public static void ThrowLicenseException( Type type, object instance, string message )
    {
      throw new LicenseException( type, instance, message );
    }
  }
}
