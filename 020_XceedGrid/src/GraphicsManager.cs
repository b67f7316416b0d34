/*
 * Scopes a change of origin and clip on a Graphics for a using block: construction opens a
 * graphics container, shifts the origin by the difference of the two client positions and
 * intersects the clip. Dispose closes the container, restoring the earlier transform and clip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.Grid
{
  internal class GraphicsManager : IDisposable
  {
    public GraphicsManager( Graphics graphics, Point actualClientPosition, Point newClientPosition, Rectangle newClipRectangle )
    {
      if( graphics == null )
        throw new ArgumentNullException( "graphics" );

      m_graphics = graphics;
      m_container = graphics.BeginContainer();

      // E.g. actual (10, 20) and new (10, 50) translate by (0, 30), so drawing at (0, 0) lands 30
      // pixels below the old origin.
      graphics.TranslateTransform( newClientPosition.X - actualClientPosition.X, newClientPosition.Y - actualClientPosition.Y );
      graphics.SetClip( newClipRectangle, CombineMode.Intersect );
    }

    ~GraphicsManager()
    {
      // The finalizer passes false, so it never touches the Graphics; only Dispose ends the
      // container.
      this.Dispose( false );
    }

    public void Dispose()
    {
      try
      {
        this.Dispose( true );
      }
      finally
      {
        GC.SuppressFinalize( this );
      }
    }

    private void Dispose( bool disposing )
    {
      if( disposing && ( m_graphics != null ) && ( m_container != null ) )
      {
        try
        {
          m_graphics.EndContainer( m_container );
        }
        finally
        {
          // Fields are cleared even if EndContainer throws, so a second Dispose does nothing.
          m_graphics = null;
          m_container = null;
        }

      }
    }

    private Graphics m_graphics;
    private GraphicsContainer m_container;
  }
}
