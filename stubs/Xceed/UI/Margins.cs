// Stand-in (stubs/Xceed): Xceed.UI.Margins, a value of four pixel margins (left, top, right, bottom) the themes, skins and
// grid viewers take space off rectangles with. Called members only.
using System;
using System.Drawing;

namespace Xceed.UI
{
  [Serializable]
  public struct Margins
  {
    public static readonly Margins Empty = new Margins( 0, 0, 0, 0 );

    /// <summary>The same margin on every side.</summary>
    public Margins( int all )
      : this( all, all, all, all )
    {
    }

    public Margins( int left, int top, int right, int bottom )
    {
      m_left = left;
      m_top = top;
      m_right = right;
      m_bottom = bottom;
    }

    public int Left { get { return m_left; } set { m_left = value; } }
    public int Top { get { return m_top; } set { m_top = value; } }
    public int Right { get { return m_right; } set { m_right = value; } }
    public int Bottom { get { return m_bottom; } set { m_bottom = value; } }

    /// <summary>The rectangle less the margins; never narrower or shorter than zero.</summary>
    public Rectangle RemoveFrom( Rectangle rectangle )
    {
      return new Rectangle(
        rectangle.Left + m_left,
        rectangle.Top + m_top,
        Math.Max( 0, rectangle.Width - m_left - m_right ),
        Math.Max( 0, rectangle.Height - m_top - m_bottom ) );
    }

    /// <summary>The rectangle grown by the margins.</summary>
    public Rectangle AddTo( Rectangle rectangle )
    {
      return new Rectangle(
        rectangle.Left - m_left,
        rectangle.Top - m_top,
        rectangle.Width + m_left + m_right,
        rectangle.Height + m_top + m_bottom );
    }

    /// <summary>Swaps left and right, as for an image mirrored left to right.</summary>
    public void Mirror()
    {
      int left = m_left;
      m_left = m_right;
      m_right = left;
    }

    /// <summary>Turns or flips the margins the same way as the image they belong to.</summary>
    public void RotateFlip( RotateFlipType rotateFlipType )
    {
      int left = m_left, top = m_top, right = m_right, bottom = m_bottom;
      int angle = (int)rotateFlipType & 3;
      bool flipX = ( (int)rotateFlipType & 4 ) != 0;

      for( int i = 0; i < angle; i++ )
      {
        // A quarter turn clockwise moves each side to the next one clockwise.
        int oldLeft = left;
        left = bottom;
        bottom = right;
        right = top;
        top = oldLeft;
      }

      if( flipX )
      {
        int swap = left;
        left = right;
        right = swap;
      }

      m_left = left;
      m_top = top;
      m_right = right;
      m_bottom = bottom;
    }

    public static bool operator ==( Margins x, Margins y )
    {
      return x.Equals( y );
    }

    public static bool operator !=( Margins x, Margins y )
    {
      return !x.Equals( y );
    }

    public override bool Equals( object obj )
    {
      if( !( obj is Margins ) )
        return false;
      Margins other = (Margins)obj;
      return ( other.m_left == m_left ) && ( other.m_top == m_top )
        && ( other.m_right == m_right ) && ( other.m_bottom == m_bottom );
    }

    public override int GetHashCode()
    {
      return m_left ^ ( m_top << 8 ) ^ ( m_right << 16 ) ^ ( m_bottom << 24 );
    }

    public override string ToString()
    {
      return m_left + ", " + m_top + ", " + m_right + ", " + m_bottom;
    }

    private int m_left;
    private int m_top;
    private int m_right;
    private int m_bottom;
  }
}
