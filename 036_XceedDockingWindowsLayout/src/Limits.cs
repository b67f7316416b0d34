/*
 * Collects the sentinel values the layout code uses and the checks that read them. NaN marks a
 * value that is invalid or unset, and positive infinity marks an unbounded size. The float
 * extremes bound sizes. The size, bounds and MinMax presets are all built from these values. The
 * Is... checks come in valid/invalid pairs, each invalid form the negation of the valid one. The
 * checks build up from single floats to SizeF, PointF, RectangleF and MinMax.
 */
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
    internal class Limits
    {
        private Limits()
        {
        }

        // DEFAULT VALUES
        public static readonly float DefaultWeight = 100f;

        // INVALID VALUES
        public static readonly float MinWeight = 0f;
        public static readonly float MaxWeight = float.MaxValue;
        /// <summary>
        /// NaN fails IsWeightValid, because any comparison with NaN is false.
        /// </summary>
        public static readonly float InvalidWeight = float.NaN;
        public static readonly float InvalidCoordinate = float.NaN;
        public static readonly float InvalidX = InvalidCoordinate;
        public static readonly float InvalidY = InvalidCoordinate;
        /// <summary>
        /// NaN can't be found with ==, since NaN never equals itself; the checks below use
        /// float.Equals, which does treat NaN as equal to NaN.
        /// </summary>
        public static readonly float InvalidSizeComponent = float.NaN;

        // INFINITE VALUES
        public static readonly float InfiniteValue = float.PositiveInfinity;
        public static readonly float InfiniteSizeComponent = InfiniteValue;

        // MIN/MAX VALUES
        public static readonly float MinSizeComponent = float.MinValue;
        /// <summary>
        /// IsInfinite counts these extremes as infinite, so a size of MaxSizeComponent tests the
        /// same as InfiniteSizeComponent.
        /// </summary>
        public static readonly float MaxSizeComponent = float.MaxValue;

        public static readonly float InvalidWidth = InvalidSizeComponent;
        public static readonly float InfiniteWidth = InfiniteSizeComponent;
        public static readonly float MinWidth = MinSizeComponent;
        public static readonly float MaxWidth = MaxSizeComponent;

        public static readonly float InvalidHeight = InvalidSizeComponent;
        public static readonly float InfiniteHeight = InfiniteSizeComponent;
        public static readonly float MinHeight = MinSizeComponent;
        public static readonly float MaxHeight = MaxSizeComponent;

        // SIZE
        public static readonly SizeF InvalidSize = new SizeF( InvalidWidth, InvalidHeight );
        public static readonly SizeF EmptySize = SizeF.Empty;
        public static readonly SizeF InfiniteSize = new SizeF( InfiniteWidth, InfiniteHeight );
        public static readonly SizeF MinSize = new SizeF( MinWidth, MinHeight );
        public static readonly SizeF MaxSize = new SizeF( MaxWidth, MaxHeight );

        // CONSTRAINTS
        public static readonly MinMax.Struct InvalidMinMax = new MinMax.Struct( InvalidSize );
        public static readonly MinMax.Struct InvalidConstraints = InvalidMinMax;
        /// <summary>
        /// NoConstraints and InvalidConstraints are the same all-NaN value as InvalidMinMax;
        /// MinMax.Fits reads a NaN maximum as unbounded.
        /// </summary>
        public static readonly MinMax.Struct NoConstraints = InvalidMinMax;

        /// <summary>
        /// Minimum 0, maximum infinite and default 0 in both dimensions.
        /// </summary>
        public static readonly MinMax.Struct InfiniteMinMax = new MinMax.Struct( 0, InfiniteValue, 0 );

        /// <summary>
        /// All six values are 0.
        /// </summary>
        public static readonly MinMax.Struct EmptyMinMax = new MinMax.Struct( 0 );

        // POSITION
        public static readonly PointF InvalidPosition = new PointF( InvalidCoordinate, InvalidCoordinate );

        // BOUNDS
        public static readonly RectangleF InvalidBounds = new RectangleF( InvalidPosition, Limits.InvalidSize );
        public static readonly RectangleF MaxBounds = new RectangleF( PointF.Empty, Limits.MaxSize );
        public static readonly RectangleF InfiniteBounds = new RectangleF( PointF.Empty, Limits.InfiniteSize );

        /// <summary>
        /// SizeF is a struct, so only the returned copy has negative components raised to 0; for
        /// example (-5, 12) gives (0, 12).
        /// </summary>
        public static SizeF ClampToZero( SizeF size )
        {
            size.Width = System.Math.Max( 0, size.Width );
            size.Height = System.Math.Max( 0, size.Height );

            return size;
        }

        // weight

        public static bool IsWeightValid( float weight )
        {
            // Zero counts as valid; negatives and NaN don't.
            return ( weight >= 0 );
        }

        public static bool IsWeightInvalid( float weight )
        {
            return !IsWeightValid( weight );
        }

        // value

        public static bool IsInfinite( float avalue )
        {
            // Besides true infinities, float.MaxValue and float.MinValue count as infinite, so the
            // size extremes above test infinite.
            return
                ( float.IsInfinity( avalue ) )
                || ( avalue >= float.MaxValue )
                || ( avalue <= float.MinValue );
        }

        public static bool IsFinite( float avalue )
        {
            return !IsInfinite( avalue );
        }

        public static bool IsSizeValid( float avalue )
        {
            // Negative sizes and NaN are invalid; 0 and positive infinity are valid.
            return ( avalue >= 0 );
        }

        public static bool IsSizeInvalid( float avalue )
        {
            return !IsSizeValid( avalue );
        }

        public static bool IsInvalidSize( float avalue )
        {
            // Matches only NaN; unlike IsSizeInvalid it says nothing about negative values.
            return avalue.Equals( InvalidSizeComponent );
        }

        // size
        public static bool IsSizeValid( SizeF size )
        {
            return ( IsSizeValid( size.Width ) && IsSizeValid( size.Height ) );
        }

        public static bool IsSizeInvalid( SizeF size )
        {
            return !IsSizeValid( size );
        }

        public static bool IsSizeFinite( SizeF size )
        {
            return ( IsFinite( size.Width ) || IsFinite( size.Height ) );
        }

        public static bool IsSizeInfinite( SizeF size )
        {
            // A size is infinite if either dimension is.
            return ( IsInfinite( size.Width ) || IsInfinite( size.Height ) );
        }

        // minmax
        public static bool IsMinMaxValid( MinMax minmax )
        {
            // Requires every size to be non-negative and non-NaN; the maximum may be infinite, but
            // the minimum and default must also pass IsSizeFinite. An all-NaN MinMax such as
            // InvalidMinMax fails.
            return
                IsSizeValid( minmax.MinSize )
                && IsSizeValid( minmax.MaxSize )
                && IsSizeValid( minmax.DefaultSize )
                && IsSizeFinite( minmax.MinSize )
                && IsSizeFinite( minmax.DefaultSize );
        }

        public static bool IsMinMaxInvalid( MinMax minmax )
        {
            return !IsMinMaxValid( minmax );
        }

        // position

        public static bool IsPositionValid( float avalue )
        {
            // Uses Equals so that NaN coordinates are detected; any other value, infinities
            // included, counts as a valid position.
            return !( avalue.Equals( InvalidCoordinate ) );
        }

        public static bool IsPositionInvalid( float avalue )
        {
            return !IsPositionValid( avalue );
        }

        public static bool IsPositionValid( PointF position )
        {
            return ( IsPositionValid( position.X ) && IsPositionValid( position.Y ) );
        }

        public static bool IsPositionInvalid( PointF position )
        {
            return !IsPositionValid( position );
        }

        // bounds

        public static bool IsBoundsValid( RectangleF bounds )
        {
            // Bounds are valid when the location has no NaN coordinate and width and height are
            // non-negative; InvalidBounds fails on both counts.
            return ( IsPositionValid( bounds.Location ) && IsSizeValid( bounds.Size ) );
        }

        public static bool IsBoundsInvalid( RectangleF bounds )
        {
            return !IsBoundsValid( bounds );
        }
    }
}
