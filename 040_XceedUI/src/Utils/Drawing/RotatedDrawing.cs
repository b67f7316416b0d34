using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace Xceed.Utils.Drawing
{
  ///<summary>
  /// Enables you to easily draw rotated rectangles and angled text.
  ///</summary>
  class RotatedDrawing : IDisposable
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RotatedDrawing"/> class.
    /// </summary>
    /// <param name="graphics">
    /// The <see cref="Graphics"/> instance that will be used to do the drawing.
    /// </param>
    /// <param name="pivotPoint">
    /// The point around which the drawing will be rotated.
    /// </param>
    /// <param name="angle">
    /// The angle by which the drawing will be rotated.
    /// </param>
    public RotatedDrawing( Graphics graphics, PointF pivotPoint, float angle )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      m_graphics = graphics;
      m_pivotPoint = pivotPoint;
      // The container opens first so that EndContainer in EndRotation undoes the translation and
      // every rotation below in one step.
      m_container = graphics.BeginContainer();
      // The origin moves to the pivot before any rotation, so rotation turns around the pivot and
      // drawing at (0, 0) lands on it. Draw coordinates must therefore be relative to the pivot
      // (see GetTranslatedRectangle).
      graphics.TranslateTransform( pivotPoint.X, pivotPoint.Y );

      // m_angle starts at 0, so an angle of 0 applies no rotation and skips the range check.
      this.Angle = angle;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RotatedDrawing"/> class.
    /// </summary>
    /// <param name="graphics">
    /// The <see cref="Graphics"/> instance that will be used to do the drawing.
    /// </param>
    /// <param name="pivotPoint">
    /// The point around which the drawing will be rotated.
    /// </param>
    /// <param name="angle">
    /// The angle by which the drawing will be rotated.
    /// </param>
    public RotatedDrawing( Graphics graphics, Point pivotPoint, float angle )
      : this( graphics, new PointF( pivotPoint.X, pivotPoint.Y ), angle )
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RotatedDrawing"/> class.
    /// </summary>
    /// <param name="graphics">
    /// The <see cref="Graphics"/> instance that will be used to do the drawing.
    /// </param>
    /// <param name="rectangle">
    /// The rectangle whose center will be used as the point around which the drawing will be rotated.
    /// </param>
    /// <param name="angle">
    /// The angle by which the drawing will be rotated.
    /// </param>
    public RotatedDrawing( Graphics graphics, RectangleF rectangle, float angle )
      : this( graphics, new PointF( rectangle.X + ( rectangle.Width / 2 ), rectangle.Y + ( rectangle.Height / 2 ) ), angle )
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="RotatedDrawing"/> class.
    /// </summary>
    /// <param name="graphics">
    /// The <see cref="Graphics"/> instance that will be used to do the drawing.
    /// </param>
    /// <param name="rectangle">
    /// The rectangle whose center will be used as the point around which the drawing will be rotated.
    /// </param>
    /// <param name="angle">
    /// The angle by which the drawing will be rotated.
    /// </param>
    public RotatedDrawing( Graphics graphics, Rectangle rectangle, float angle )
      : this( graphics, new PointF( rectangle.X + ( rectangle.Width / 2f ), rectangle.Y + ( rectangle.Height / 2f ) ), angle )
    {
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="RotatedDrawing"/> class. 
    /// </summary>
    ~RotatedDrawing()
    {
      // The finalizer path does nothing to the Graphics. The container is ended only by Dispose or
      // EndRotation.
      this.Dispose( false );
    }

    #endregion

    #region Angle Property

    /// <summary>
    /// Gets or sets the rotation angle.
    /// </summary>
    /// <value>A <see cref="float"/> value that represents the angle in degrees.</value>
    public float Angle
    {
      get
      {
        return m_angle;
      }

      set
      {
        // Setting the current angle does nothing, and the range check runs only when the angle
        // changes.
        if( value != m_angle )
        {
          if( ( value < -360 ) || ( value > 360 ) )
            throw new ArgumentOutOfRangeException( "Angle", value, "The Angle must be comprised between -360 and +360" );

          // The previous rotation is undone before the new one is applied, so the total remains a
          // single rotation of m_angle. Example: changing from 30 to 45 rotates by -30 and then
          // 45, not by 75.
          m_graphics.RotateTransform( -m_angle );
          m_angle = value;
          m_graphics.RotateTransform( m_angle );
        }
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Releases all resources used by this <see cref="RotatedDrawing"/>.
    /// </summary>
    public void Dispose()
    {
      // Dispose ends the rotation and restores the Graphics state saved at construction.
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Releases the resources used by the <see cref="RotatedDrawing"/> class instance.
    /// </summary>
    /// <param name="disposing"><see langword="true"/> if the resources have to be disposed now;
    /// <see langword="false"/> if this method was invoked by the finalizer thread.</param>
    protected virtual void Dispose( bool disposing )
    {
      if( disposing )
        // Ends the rotation.
        this.EndRotation();
    }

    /// <summary>
    /// Ends the rotation when the drawing is done.
    /// </summary>
    public void EndRotation()
    {
      // Dispose(true) also calls this, so an explicit call followed by Dispose ends the container
      // only once.
      if( m_container != null )
      {
        m_graphics.EndContainer( m_container );

        // Ensures we never execute the EndContainer twice.
        m_container = null;
      }
    }

    /// <summary>
    /// Converts page coordinates to world coordinates using the transformation matrix associated to the <see cref="Graphics"/>.
    /// </summary>
    /// <param name="rectangle">The rectangle to translate.</param>
    /// <returns>The translated rectangle.</returns>
    public RectangleF GetTranslatedRectangle( RectangleF rectangle )
    {
      // Makes the rectangle relative to the pivot. No rotation is applied and the size is
      // unchanged. Example: pivot (50, 20) and a rectangle at (60, 30) give a rectangle at (10,
      // 10).
      return new RectangleF( new PointF( rectangle.X - m_pivotPoint.X, rectangle.Y - m_pivotPoint.Y ), rectangle.Size );
    }

    /// <summary>
    /// Converts page coordinates to world coordinates using the transformation matrix associated to the <see cref="Graphics"/>.
    /// </summary>
    /// <param name="rectangle">The rectangle to translate.</param>
    /// <returns>The translated rectangle.</returns>
    public Rectangle GetTranslatedRectangle( Rectangle rectangle )
    {
      // The pivot is truncated to integers, so a pivot of (12.5, 7.5) shifts by (12, 7).
      return new Rectangle( new Point( rectangle.X - (int)m_pivotPoint.X, rectangle.Y - (int)m_pivotPoint.Y ), rectangle.Size );
    }

    /// <summary>
    /// Returns the bounding rectangle for the specified rectangle in world coordinates.
    /// </summary>
    /// <param name="rectangle">
    /// The rectangle for which to get the bounding box.
    /// </param>
    /// <returns>
    /// A <see cref="RectangleF"/> the represents the bounding box for the specified rectangle in world coordinates.
    /// </returns>
    public RectangleF GetBoundingRectangle( RectangleF rectangle )
    {
      // The four corners are mapped one by one because a rotated rectangle is no longer
      // axis-aligned. The result is the smallest upright rectangle holding them.
      PointF[] points = new PointF[] {
                                       rectangle.Location, 
                                       new PointF( rectangle.Right, rectangle.Y ),
                                       new PointF( rectangle.Right, rectangle.Bottom ),
                                       new PointF( rectangle.X, rectangle.Bottom ) };

      this.TransformPoints( points );
      return GetBoundingRectangle( points );
    }

    /// <summary>
    /// Returns the bounding rectangle for the specified rectangle in world coordinates.
    /// </summary>
    /// <param name="rectangle">
    /// The rectangle for which to get the bounding box.
    /// </param>
    /// <returns>
    /// A <see cref="Rectangle"/> the represents the bounding box for the specified rectangle in world coordinates.
    /// </returns>
    public Rectangle GetBoundingRectangle( Rectangle rectangle )
    {
      Point[] points = new Point[] {
                                     rectangle.Location, 
                                     new Point( rectangle.Right, rectangle.Y ),
                                     new Point( rectangle.Right, rectangle.Bottom ),
                                     new Point( rectangle.X, rectangle.Bottom ) };

      // Same as the float overload, except that TransformPoints subtracts a truncated pivot.
      TransformPoints( points );
      return GetBoundingRectangle( points );
    }

    /// <summary>
    /// Transforms an array of points from page coordinates to world coordinates using the transformation matrix that is associated with this <see cref="Graphics"/> instance.
    /// </summary>
    /// <param name="points">The array of points to translate.</param>
    public void TransformPoints( PointF[] points )
    {
      // The array is changed in place. Points are made relative to the pivot, then mapped from
      // world to page space, since Graphics.TransformPoints takes the destination space first.
      // That applies the current translation and rotation.
      for( int i = 0; i < points.Length; ++i )
      {
        points[ i ].X -= m_pivotPoint.X;
        points[ i ].Y -= m_pivotPoint.Y;
      }

      m_graphics.TransformPoints( CoordinateSpace.Page, CoordinateSpace.World, points );
    }

    /// <summary>
    /// Transforms an array of points from page coordinates to world coordinates using the transformation matrix that is associated with this <see cref="Graphics"/> instance.
    /// </summary>
    /// <param name="points">The array of points to translate.</param>
    public void TransformPoints( Point[] points )
    {
      for( int i = 0; i < points.Length; ++i )
      {
        points[ i ].X -= (int)m_pivotPoint.X;
        points[ i ].Y -= (int)m_pivotPoint.Y;
      }

      m_graphics.TransformPoints( CoordinateSpace.Page, CoordinateSpace.World, points );
    }

    #endregion

    #region Public Static Methods

    /// <summary>
    /// Returns the bounding rectangle for the specified points.
    /// </summary>
    /// <param name="points">
    /// An array of <see cref="Point"/> that represent the points.
    /// </param>
    /// <returns>
    /// Returns a <see cref="Rectangle"/> that represent the bounding rectangle for the specified points.
    /// </returns>
    public static Rectangle GetBoundingRectangle( Point[] points )
    {
      // A null array throws and an empty one returns Rectangle.Empty. A single point gives a
      // zero-size rectangle at that point.
      if( points == null )
        throw new ArgumentNullException( "points" );

      if( points.Length == 0 )
        return Rectangle.Empty;
      
      Rectangle rect = new Rectangle( points[ 0 ], Size.Empty );

      // Growing left or up moves the origin and adds the gap to the size, which keeps the right
      // and bottom edges. Growing right or down only widens. Example: (5, 5), (2, 8), (9, 1) give
      // (2, 1) with size 7 by 7.
      for( int i = 1; i < points.Length; ++i )
      {
        if( points[ i ].X < rect.X )
        {
          rect.Width += rect.X - points[ i ].X;
          rect.X = points[ i ].X;
        }

        if( points[ i ].Y < rect.Y )
        {
          rect.Height += rect.Y - points[ i ].Y;
          rect.Y = points[ i ].Y;
        }

        if( points[ i ].X - rect.X > rect.Width )
          rect.Width = Math.Abs( points[ i ].X - rect.X );

        if( points[ i ].Y - rect.Y > rect.Height )
          rect.Height = Math.Abs( points[ i ].Y - rect.Y );
      }

      return rect;
    }

    /// <summary>
    /// Returns the bounding rectangle for the specified points.
    /// </summary>
    /// <param name="points">
    /// An array of <see cref="PointF"/> that represent the points.
    /// </param>
    /// <returns>
    /// Returns a <see cref="RectangleF"/> that represent the bounding rectangle for the specified points.
    /// </returns>
    public static RectangleF GetBoundingRectangle( PointF[] points )
    {
      if( points == null )
        throw new ArgumentNullException( "points" );

      if( points.Length == 0 )
        return RectangleF.Empty;

      RectangleF rect = new RectangleF( points[ 0 ], SizeF.Empty );

      // Same algorithm as the integer overload, on floats.
      for( int i = 1; i < points.Length; ++i )
      {
        if( points[ i ].X < rect.X )
        {
          rect.Width += rect.X - points[ i ].X;
          rect.X = points[ i ].X;
        }

        if( points[ i ].Y < rect.Y )
        {
          rect.Height += rect.Y - points[ i ].Y;
          rect.Y = points[ i ].Y;
        }

        if( points[ i ].X - rect.X > rect.Width )
          rect.Width = Math.Abs( points[ i ].X - rect.X );

        if( points[ i ].Y - rect.Y > rect.Height )
          rect.Height = Math.Abs( points[ i ].Y - rect.Y );
      }

      return rect;
    }

    #endregion

    #region Private Fields

    private System.Drawing.Graphics m_graphics;
    private GraphicsContainer m_container;
    private float m_angle;
    private PointF m_pivotPoint = PointF.Empty;

    #endregion
  }
}
