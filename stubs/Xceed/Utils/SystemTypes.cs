// Stand-in (stubs/Xceed): Xceed.Utils.SystemTypes and SqlTypes, the cached System.Type objects the controls compare data types with.
using System;

namespace Xceed.Utils
{
  internal static class SystemTypes
  {
    public static readonly Type ObjectType = typeof( object );
    public static readonly Type StringType = typeof( string );
    public static readonly Type BooleanType = typeof( bool );
    public static readonly Type ByteType = typeof( byte );
    public static readonly Type SByteType = typeof( sbyte );
    public static readonly Type CharType = typeof( char );
    public static readonly Type Int16Type = typeof( short );
    public static readonly Type Int32Type = typeof( int );
    public static readonly Type Int64Type = typeof( long );
    public static readonly Type UInt16Type = typeof( ushort );
    public static readonly Type UInt32Type = typeof( uint );
    public static readonly Type UInt64Type = typeof( ulong );
    public static readonly Type SingleType = typeof( float );
    public static readonly Type DoubleType = typeof( double );
    public static readonly Type DecimalType = typeof( decimal );
    public static readonly Type DateTimeType = typeof( DateTime );
    public static readonly Type TimeSpanType = typeof( TimeSpan );
    public static readonly Type GuidType = typeof( Guid );
  }

  /// <summary>The cached System.Data.SqlTypes types (the numeric ones the grid aligns right).</summary>
  internal static class SqlTypes
  {
    public static readonly Type ByteType = typeof( System.Data.SqlTypes.SqlByte );
    public static readonly Type Int16Type = typeof( System.Data.SqlTypes.SqlInt16 );
    public static readonly Type Int32Type = typeof( System.Data.SqlTypes.SqlInt32 );
    public static readonly Type Int64Type = typeof( System.Data.SqlTypes.SqlInt64 );
    public static readonly Type DecimalType = typeof( System.Data.SqlTypes.SqlDecimal );
    public static readonly Type DoubleType = typeof( System.Data.SqlTypes.SqlDouble );
    public static readonly Type SingleType = typeof( System.Data.SqlTypes.SqlSingle );
  }
}
