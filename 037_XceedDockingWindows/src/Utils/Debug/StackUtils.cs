/*
 * A debug-only hook whose calls are removed when DEBUG is undefined.
 */
using System.Diagnostics;

namespace Xceed.Utils.Debug
{
  internal sealed class StackUtils
  {
    private StackUtils()
    {
    }

		[Conditional( "DEBUG" )]
    public static void AssertCaller( string methodFullName )
    {
    }
  }
}
