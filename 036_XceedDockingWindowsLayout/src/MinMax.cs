/*
 * Represents a layout item's minimum, maximum and default size as three SizeF fields, each with a
 * width and a height. The constructors and the Struct value type all funnel into the CopyFrom
 * overloads. Limits sentinels drive ValidateLimits, Fits and ReplaceValue, with NaN for unset and
 * positive infinity for unbounded. ValidateLimits replaces unset or negative values, and
 * ValidateIntegrity orders min ≤ default ≤ max. Fits and ForceFit compare the minimum against a
 * constraint's maximum. CopyFrom, Add and operator & change the instance in place and return it
 * for chaining, while operator + builds a new one.
 */
using System;
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
    public class MinMax : ICloneable
    {
        // FIELDS
        public SizeF MinSize = SizeF.Empty;
        public SizeF MaxSize = SizeF.Empty;
        public SizeF DefaultSize = SizeF.Empty;

        // CTOR
        public MinMax()
        {
            // Sets all three sizes to zero, the same state the field initializers give.
            Clear();
        }

        public MinMax( MinMax minmax )
        {
            CopyFrom( minmax );
        }

        public MinMax( MinMax.Struct minmax )
        {
            CopyFrom( minmax );
        }

        public MinMax( SizeF minSize, SizeF maxSize, SizeF defaultSize )
        {
            CopyFrom( minSize, maxSize, defaultSize );
        }

        public MinMax( float minSize, float maxSize, float defaultSize )
        {
            CopyFrom( minSize, maxSize, defaultSize );
        }

        public MinMax( SizeF size )
        {
            CopyFrom( size, size, size );
        }

        public MinMax( float width, float height )
        {
            // Fixes all three sizes to width x height, so both dimensions count as fixed.
            CopyFrom( width, height, width, height, width, height );
        }

        public MinMax( float minWidth, float minHeight, float maxWidth, float maxHeight, float defaultWidth, float defaultHeight )
        {
            CopyFrom( minWidth, minHeight, maxWidth, maxHeight, defaultWidth, defaultHeight );
        }

        public MinMax( float size )
        {
            // One float makes all three sizes the same square.
            SizeF asize = new SizeF( size, size );

            MinSize = asize;
            MaxSize = asize;
            DefaultSize = asize;
        }

        // OPERATORS
        public static MinMax operator &( MinMax minmax, Components components )
        {
            // Changes and returns the left operand itself, not a copy: every component whose flag
            // is missing becomes Limits.InvalidSize (NaN). For example, m & Components.MaxSize
            // keeps only MaxSize and sets MinSize and DefaultSize to NaN.
            if( ( components & Components.MinSize ) != Components.MinSize )
                minmax.MinSize = Limits.InvalidSize;

            if( ( components & Components.MaxSize ) != Components.MaxSize )
                minmax.MaxSize = Limits.InvalidSize;

            if( ( components & Components.DefaultSize ) != Components.DefaultSize )
                minmax.DefaultSize = Limits.InvalidSize;

            return minmax;
        }

        /// <summary>
        /// Value-type form of the same three sizes, used for static presets such as those in
        /// Limits; the implicit conversion builds a new MinMax each time it runs.
        /// </summary>
        public struct Struct
        {
            public static MinMax.Struct Empty =
                new MinMax.Struct( 0 );

            public Struct( SizeF size )
            {
                this.MinSize = size;
                this.MaxSize = size;
                this.DefaultSize = size;
            }

            public Struct( SizeF minSize, SizeF maxSize, SizeF defaultSize )
            {
                this.MinSize = minSize;
                this.MaxSize = maxSize;
                this.DefaultSize = defaultSize;
            }

            /// <summary>
            /// Each float fills both dimensions of its size.
            /// </summary>
            public Struct( float minSize, float maxSize, float defaultSize )
            {
                this.MinSize = new SizeF( minSize, minSize );
                this.MaxSize = new SizeF( maxSize, maxSize );
                this.DefaultSize = new SizeF( defaultSize, defaultSize );
            }

            public Struct( float size )
            {
                SizeF asize = new SizeF( size, size );

                this.MinSize = asize;
                this.MaxSize = asize;
                this.DefaultSize = asize;
            }

            public MinMax ToMinMax()
            {
                return new MinMax( this );
            }

            public static implicit operator MinMax( MinMax.Struct minmax )
            {
                return minmax.ToMinMax();
            }

            public SizeF MinSize;
            public SizeF MaxSize;
            public SizeF DefaultSize;
        }

        public float FixedWidth
        {
            get
            {
                // A width counts as fixed when min equals max, and then the minimum is returned,
                // else NaN; the setter writes all three widths so the dimension becomes fixed.
                if( IsWidthFixed() )
                    return MinSize.Width;

                return Limits.InvalidWidth;
            }

            set
            {
                MinSize.Width = value;
                MaxSize.Width = value;
                DefaultSize.Width = value;
            }
        }

        public float FixedHeight
        {
            get
            {
                if( this.IsHeightFixed() )
                    return this.MinSize.Height;

                return Limits.InvalidHeight;
            }

            set
            {
                this.MinSize.Height = value;
                this.MaxSize.Height = value;
                this.DefaultSize.Height = value;
            }
        }

        public SizeF FixedSizeF
        {
            get
            {
                return new SizeF( this.FixedWidth, this.FixedHeight );
            }

            set
            {
                this.FixedWidth = value.Width;
                this.FixedHeight = value.Height;
            }
        }

        public Size FixedSize
        {
            get
            {
                // Size.Ceiling rounds each dimension up, so 10.2 x 5.0 gives 11 x 5.
                return Size.Ceiling( this.FixedSizeF );
            }

            set
            {
                // The Size converts implicitly to SizeF and sets all three sizes in both
                // dimensions.
                this.FixedSizeF = value;
            }
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that designer serialization looks up for
        /// FixedSize; true when either dimension is fixed.
        /// </summary>
        private bool ShouldSerializeFixedSize()
        {
            return ( IsWidthFixed() || IsHeightFixed() );
        }

        public void ResetFixedSize()
        {
            // Sets all six values to NaN; since NaN never equals NaN, neither dimension then
            // counts as fixed and ShouldSerializeFixedSize returns false.
            this.CopyFrom( Limits.InvalidSizeComponent );
        }

        public override string ToString()
        {
            // Prints min, max and default as width/height pairs in fixed-point format.
            return string.Format( "(m={0:F}/{1:F}, M={2:F}/{3:F}, D={4:F}/{5:F})",
                MinSize.Width,
                MinSize.Height,
                MaxSize.Width,
                MaxSize.Height,
                DefaultSize.Width,
                DefaultSize.Height
            );
        }

        public bool IsWidthInfinite()
        {
            // Only a true infinity counts; a maximum of float.MaxValue is not infinite here,
            // though Limits.IsInfinite would say it is.
            return float.IsInfinity( MaxSize.Width );
        }

        public bool IsHeightInfinite()
        {
            return float.IsInfinity( MaxSize.Height );
        }

        public bool IsWidthFixed()
        {
            // Exact float equality; a NaN minimum or maximum never counts as fixed.
            return ( MinSize.Width == MaxSize.Width );
        }

        public bool IsHeightFixed()
        {
            return ( this.MinSize.Height == this.MaxSize.Height );
        }

        public void Clear()
        {
            this.MinSize = SizeF.Empty;
            this.DefaultSize = SizeF.Empty;
            this.MaxSize = SizeF.Empty;
        }

        public bool IsClear()
        {
            return
                ( this.MinSize.Equals( SizeF.Empty ) )
                && ( this.MaxSize.Equals( SizeF.Empty ) )
                && ( this.DefaultSize.Equals( SizeF.Empty ) );
        }

        // copy from
        object ICloneable.Clone()
        {
            // All three fields are SizeF structs, so the memberwise copy shares no state with the
            // original.
            return MemberwiseClone();
        }

        public MinMax Clone()
        {
            // Routes through the explicit ICloneable implementation and casts back to MinMax.
            ICloneable clone = this;
            return (MinMax) clone.Clone();
        }

        public MinMax CopyFrom( MinMax minmax )
        {
            // A null argument passes this check and throws on the first field read.
            if( minmax != this )
            {
                MinSize = minmax.MinSize;
                MaxSize = minmax.MaxSize;
                DefaultSize = minmax.DefaultSize;
            }

            return this;
        }

        public MinMax CopyFrom( MinMax.Struct minmax )
        {
            MinSize = minmax.MinSize;
            MaxSize = minmax.MaxSize;
            DefaultSize = minmax.DefaultSize;

            return this;
        }

        public MinMax CopyFrom( SizeF size )
        {
            MinSize = new SizeF( size.Width, size.Height );
            MaxSize = new SizeF( size.Width, size.Height );
            DefaultSize = new SizeF( size.Width, size.Height );

            return this;
        }

        public MinMax CopyFrom( SizeF minSize, SizeF maxSize, SizeF defaultSize )
        {
            this.MinSize = new SizeF( minSize.Width, minSize.Height );
            this.MaxSize = new SizeF( maxSize.Width, maxSize.Height );
            this.DefaultSize = new SizeF( defaultSize.Width, defaultSize.Height );

            return this;
        }

        /// <summary>
        /// Each float fills both dimensions; CopyFrom(0, infinity, 0) gives min 0x0, max infinity x
        /// infinity and default 0x0.
        /// </summary>
        public MinMax CopyFrom( float minSize, float maxSize, float defaultSize )
        {
            this.MinSize.Width = minSize;
            this.MinSize.Height = minSize;

            this.MaxSize.Width = maxSize;
            this.MaxSize.Height = maxSize;

            this.DefaultSize.Width = defaultSize;
            this.DefaultSize.Height = defaultSize;

            return this;
        }

        /// <summary>
        /// Writes the same value into all six fields; ResetFixedSize uses this with NaN.
        /// </summary>
        public MinMax CopyFrom( float avalue )
        {
            return CopyFrom( avalue, avalue, avalue );
        }

        public MinMax CopyFrom( float minWidth, float minHeight, float maxWidth, float maxHeight, float defaultWidth, float defaultHeight )
        {
            this.MinSize.Width = minWidth;
            this.MinSize.Height = minHeight;

            this.MaxSize.Width = maxWidth;
            this.MaxSize.Height = maxHeight;

            this.DefaultSize.Width = defaultWidth;
            this.DefaultSize.Height = defaultHeight;

            return this;
        }

        // add
        public MinMax Add( MinMax minmax )
        {
            // Component-wise sum of all six values; an infinite maximum stays infinite, and a NaN
            // on either side makes that sum NaN.
            MinSize.Width += minmax.MinSize.Width;
            MinSize.Height += minmax.MinSize.Height;

            MaxSize.Width += minmax.MaxSize.Width;
            MaxSize.Height += minmax.MaxSize.Height;

            DefaultSize.Width += minmax.DefaultSize.Width;
            DefaultSize.Height += minmax.DefaultSize.Height;

            return this;
        }

        /// <summary>
        /// Adds the same size to min, max and default, so every limit grows by the same amount.
        /// </summary>
        public MinMax Add( SizeF size )
        {
            MinSize.Width += size.Width;
            MinSize.Height += size.Height;

            MaxSize.Width += size.Width;
            MaxSize.Height += size.Height;

            DefaultSize.Width += size.Width;
            DefaultSize.Height += size.Height;

            return this;
        }

        public MinMax Add( float width, float height )
        {
            return this.Add( new SizeF( width, height ) );
        }

        public static MinMax operator +( MinMax a, MinMax b )
        {
            // Copies a first, so unlike Add neither operand is changed.
            MinMax result = new MinMax( a );
            return result.Add( b );
        }

        // validate

        public void ValidateIntegrity()
        {
            // minmax is this instance, not a copy. The maximum is raised to the minimum first,
            // then the default is clamped into [min, max], so the default can't end below the min;
            // min 100, max 50, default 200 becomes max 100, default 100. NaN fails every
            // comparison, so NaN values stay as they are.
            MinMax minmax = this;

            if( minmax.MinSize.Width > minmax.MaxSize.Width )
                minmax.MaxSize.Width = minmax.MinSize.Width;

            if( minmax.MinSize.Height > minmax.MaxSize.Height )
                minmax.MaxSize.Height = minmax.MinSize.Height;

            if( minmax.DefaultSize.Width < minmax.MinSize.Width )
                minmax.DefaultSize.Width = minmax.MinSize.Width;

            if( minmax.DefaultSize.Height < minmax.MinSize.Height )
                minmax.DefaultSize.Height = minmax.MinSize.Height;

            if( minmax.DefaultSize.Width > minmax.MaxSize.Width )
                minmax.DefaultSize.Width = minmax.MaxSize.Width;

            if( minmax.DefaultSize.Height > minmax.MaxSize.Height )
                minmax.DefaultSize.Height = minmax.MaxSize.Height;
        }

        public void ValidateLimits()
        {
            // Negative or NaN values are replaced: the minimum and default by 0, the maximum by
            // positive infinity. Applied to Limits.InvalidMinMax this gives min 0, default 0 and
            // an unbounded maximum.
            if( Limits.IsSizeInvalid( MinSize.Width ) )
                MinSize.Width = Limits.EmptySize.Width;

            if( Limits.IsSizeInvalid( MinSize.Height ) )
                MinSize.Height = Limits.EmptySize.Height;

            if( Limits.IsSizeInvalid( MaxSize.Width ) )
                MaxSize.Width = Limits.InfiniteSize.Width;

            if( Limits.IsSizeInvalid( MaxSize.Height ) )
                MaxSize.Height = Limits.InfiniteSize.Height;

            if( Limits.IsSizeInvalid( DefaultSize.Width ) )
                DefaultSize.Width = Limits.EmptySize.Width;

            if( Limits.IsSizeInvalid( DefaultSize.Height ) )
                DefaultSize.Height = Limits.EmptySize.Height;
        }

        /// <summary>
        /// Per-dimension form: only an invalid width or height takes the replacement's matching
        /// component.
        /// </summary>
        protected SizeF ValidateLimits( SizeF size, SizeF replacementValue )
        {
            SizeF newSize = size;

            if( Limits.IsSizeInvalid( size.Width ) )
                newSize.Width = replacementValue.Width;

            if( Limits.IsSizeInvalid( size.Height ) )
                newSize.Height = replacementValue.Height;

            return newSize;
        }

        // fits

        public bool Fits( MinMax constraints )
        {
            return Fits( this, constraints );
        }

        public bool Fits( MinMax constraints, out SizeF neededSpace )
        {
            return Fits( this, constraints, out neededSpace );
        }

        public static bool Fits( MinMax minmax, MinMax constraints )
        {
            SizeF neededSpace;
            return Fits( minmax, constraints, out neededSpace );
        }

        public static bool Fits( MinMax minmax, MinMax constraints, out SizeF neededSpace )
        {
            // A NaN constraint maximum is read as infinite, so it never limits. neededSpace is the
            // minimum minus that maximum: min 120x40 against max 100x50 gives 20x-10 and false,
            // since the width overflows by 20. Only the minimum is checked; the default and the
            // constraint's minimum play no part.
            SizeF cmax = ReplaceValue( constraints.MaxSize, Limits.InvalidSizeComponent, Limits.InfiniteSizeComponent );

            neededSpace = minmax.MinSize - cmax;

            bool result = ( neededSpace.Width <= 0 ) && ( neededSpace.Height <= 0 );
            return result;
        }

        public SizeF ForceFit( MinMax constraints )
        {
            return ForceFit( this, constraints );
        }

        /// <summary>
        /// Lowers only the argument's MinSize by any positive overflow, so in the example above min
        /// width 120 becomes 100 while the height stays. Max and default are untouched, and the
        /// returned value is the overflow measured before the change.
        /// </summary>
        public static SizeF ForceFit( MinMax minmax, MinMax constraints )
        {
            SizeF neededSpace;
            Fits( minmax, constraints, out neededSpace );

            // make it fit by removing the needed space
            if( neededSpace.Width > 0 )
                minmax.MinSize.Width -= neededSpace.Width;

            if( neededSpace.Height > 0 )
                minmax.MinSize.Height -= neededSpace.Height;

            return neededSpace;
        }

        public void ReplaceValue( float value, float newValue )
        {
            // Builds a MinMax holding newValue everywhere, so every matching field gets newValue.
            MinMax newMinMax = new MinMax( newValue );
            this.ReplaceValue( value, newMinMax );
        }

        public void ReplaceValue( float value, MinMax newValue )
        {
            MinMax minmax = this;

            // float.Equals lets value be NaN: ReplaceValue(float.NaN, 0) turns each unset field
            // into 0, which == could never match. Each matching field takes the same field of
            // newValue.
            if( minmax.MinSize.Width.Equals( value ) )
                minmax.MinSize.Width = newValue.MinSize.Width;

            if( minmax.MinSize.Height.Equals( value ) )
                minmax.MinSize.Height = newValue.MinSize.Height;

            if( minmax.MaxSize.Width.Equals( value ) )
                minmax.MaxSize.Width = newValue.MaxSize.Width;

            if( minmax.MaxSize.Height.Equals( value ) )
                minmax.MaxSize.Height = newValue.MaxSize.Height;

            if( minmax.DefaultSize.Width.Equals( value ) )
                minmax.DefaultSize.Width = newValue.DefaultSize.Width;

            if( minmax.DefaultSize.Height.Equals( value ) )
                minmax.DefaultSize.Height = newValue.DefaultSize.Height;
        }

        public static SizeF ReplaceValue( SizeF size, float value, float newValue )
        {
            SizeF arealSizeF = new SizeF( newValue, newValue );
            return ReplaceValue( size, value, arealSizeF );
        }

        /// <summary>
        /// Replaces only the dimensions equal to value, NaN included through Equals; Fits uses this
        /// to read a NaN maximum as infinite.
        /// </summary>
        public static SizeF ReplaceValue( SizeF size, float value, SizeF newValue )
        {
            SizeF newSize = size;

            if( size.Width.Equals( value ) )
                newSize.Width = newValue.Width;

            if( size.Height.Equals( value ) )
                newSize.Height = newValue.Height;

            return newSize;
        }

        // ENUMS
        [Flags]
        public enum Components
        {
            /// <summary>
            /// Bit flags for operator &amp;; MinSize | MaxSize keeps both and clears only
            /// DefaultSize.
            /// </summary>
            MinSize = 0x0001,
            MaxSize = 0x0002,
            DefaultSize = 0x0004,
        }
    }
}
