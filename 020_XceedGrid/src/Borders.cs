using System;

namespace Xceed.Grid
{
	/// <summary>
	/// Represents a set of borders.
	///
	/// <para>You can use this struct to define the borders for an element.</para>
	///
	/// <para>Positive values are meaningful. Negative values will result in an
	/// <see cref="ArgumentOutOfRangeException" /> being thrown.</para>.
	///
	/// <para>A value of 0 represents no border for a given side.</para>
	/// </summary>
	/// <seealso cref="Xceed.Grid.IGridElementAppearance.Borders">IGridElementAppearance.Borders Property</seealso>
	/// <seealso cref="Xceed.Grid.StatelessCustomAppearance.Borders">StatelessCustomAppearance.Borders Propert</seealso>
	/// <seealso cref="Xceed.Grid.StatelessVisualGridElementStyle.Borders">StatelessVisualGridElementStyle.Borders Property</seealso>
	public struct Borders
	{

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="left">The width of the left border.</param>
		/// <param name="top">The width of the top border.</param>
		/// <param name="right">The width of the right border.</param>
		/// <param name="bottom">The width of the bottom border.</param>
		public Borders( int left, int top, int right, int bottom )
		{
			// Sides are checked left, top, right, bottom, so the first negative one in that order
			// is the one reported.
			if( left < 0 )
				throw new ArgumentOutOfRangeException( "left", left, "A border value cannot be negative." );

			if( top < 0 )
				throw new ArgumentOutOfRangeException( "top", top, "A border value cannot be negative." );

			if( right < 0 )
				throw new ArgumentOutOfRangeException( "right", right, "A border value cannot be negative." );

			if( bottom < 0 )
				throw new ArgumentOutOfRangeException( "bottom", bottom, "A border value cannot be negative." );

			// Fields are assigned only after every check passes, so a failing call leaves nothing
			// half-set.
			m_left = left;
			m_top = top;
			m_right = right;
			m_bottom = bottom;
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="all">The width of all the borders.</param>
		public Borders( int all )
			: this( all, all, all, all )
		{
		}

		/// <summary>
		/// Gets or sets the width of the left border.
		/// </summary>
		public int Left
		{
			get
			{
				return m_left;
			}
			// The same rule as the constructor; zero is allowed and means no border on that side.
			set
			{
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "Left", value, "A border value cannot be negative." );

				m_left = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the top border.
		/// </summary>
		public int Top
		{
			get
			{
				return m_top;
			}
			set
			{
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "Top", value, "A border value cannot be negative." );

				m_top = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the right border.
		/// </summary>
		public int Right
		{
			get
			{
				return m_right;
			}
			set
			{
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "Right", value, "A border value cannot be negative." );

				m_right = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the bottom border.
		/// </summary>
		public int Bottom
		{
			get
			{
				return m_bottom;
			}
			set
			{
				if( value < 0 )
					throw new ArgumentOutOfRangeException( "Bottom", value, "A border value cannot be negative." );

				m_bottom = value;
			}
		}

		/// <summary>
		/// The default struct value, all zero, equals Empty and so never passes through a check.
		/// </summary>
		private int m_left;
		private int m_top;
		private int m_right;
		private int m_bottom;

		/// <summary>
		/// Provides a value representing the absense of borders.
		/// </summary>
		public static readonly Borders Empty = new Borders( 0 );
	}
}
