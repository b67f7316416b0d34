using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Xceed.DockingWindows;

namespace Xceed.DockingWindows.DragHelper
{
  /// <summary>
  /// Shows four outer arrows around the dock host and a cross of inner arrows at its centre, and
  /// raises DockEnter and DockLeave as the pointer moves between them.
  /// </summary>
  internal class DockDragHelperVS2005 : DockDragHelper
  {
    private const String c_format = "{0}{1}";
    private const String c_imagesPath = "Images.";

    private const String c_arrowBottom = "arrow_bottom.bmp";
    private const String c_arrowLeft = "arrow_left.bmp";
    private const String c_arrowRight = "arrow_right.bmp";
    private const String c_arrowTop = "arrow_top.bmp";
    private const String c_arrowCenter = "center.bmp";
    private const String c_arrowInnerLeft = "inner_arrow_left.bmp";
    private const String c_arrowInnerRight = "inner_arrow_right.bmp";
    private const String c_arrowInnerTop = "inner_arrow_top.bmp";
    private const String c_arrowInnerBottom = "inner_arrow_bottom.bmp";

    /// <summary>
    /// Gap in pixels between each outer arrow and the edge of the dock bounds.
    /// </summary>
    private const Int32 c_offset = 11;

    // focused window that is being dragged
    private FloatingWindow m_draggedWindow = null;

    // managers 
    private DockLayoutManager m_dockManager = null;

    // initial drag bounds 
    private Rectangle m_initialBounds = Rectangle.Empty;

    // drag primitives 
    private Hashtable m_htPrimitives = new Hashtable();
    // current primitive 
    private DragHelperPrimitiveBase m_currentPrimitive = null;

    // dock host area for the dragged window to be docked
    private Rectangle m_dockBounds = Rectangle.Empty;

    private Boolean m_bShowOuterHints = false;
    private Boolean m_bShowInnerHints = false;

    // current primitive type under the mouse position 
    public override DockPrimitiveTypes CurrentPrimitiveType
    {
      get
      {
        DockPrimitiveTypes curPrimType = DockPrimitiveTypes.None;
        if( m_currentPrimitive != null )
          curPrimType = m_currentPrimitive.PrimitiveType;
        return curPrimType;
      }
    }

    // show outer (global) hints (arrows) 
    public Boolean ShowOuterHints
    {
      get
      {
        return m_bShowOuterHints;
      }
      set
      {
        if( m_bShowOuterHints != value )
        {
          m_bShowOuterHints = value;
          OnShowOuterHintsChanged();
        }
      }
    }

    // show inner (local) hints (arrows) 
    public Boolean ShowInnerHints
    {
      get
      {
        return m_bShowInnerHints;
      }
      set
      {
        if( m_bShowInnerHints != value )
        {
          m_bShowInnerHints = value;
          OnShowInnerHintsChanged();
        }
      }
    }

    // get primitive by its type 
    internal DragHelperPrimitive this[ DockPrimitiveTypes primitiveType ]
    {
      get
      {
        // Returns null for a type that was never added; callers below dereference the result
        // directly.
        return ( DragHelperPrimitive )m_htPrimitives[ primitiveType ];
      }
    }

    // dock bounds 
    public Rectangle DockBounds
    {
      get
      {
        return m_dockBounds;
      }
      set
      {
        if( m_dockBounds != value )
        {
          m_dockBounds = value;
        }
      }
    }

    //-------------------------- DRAG HELPER BASE --------------------------------
    // CTOR of DragHelper:
    public DockDragHelperVS2005( FloatingWindow draggedWindow )
    {
      if( draggedWindow == null )
      {
        throw new ArgumentNullException( "draggedWindow" );
      }

      // get dragged window 
      m_draggedWindow = draggedWindow;
      // May be null; BeginDrag then skips laying out the primitives.
      m_dockManager = draggedWindow.MainDockLayoutManager;
      // init primitives 
      InitPrimitives();
    }

    //----------------------- DRAG HELPER VS2005 ---------------------
    public void BeginDrag( Rectangle hostBounds )
    {
      // get initial bounds 
      m_initialBounds = m_draggedWindow.FloatingWindowBounds;
      // reset current primitive 
      m_currentPrimitive = null;
      // if there is dock manager 
      if( ( m_dockManager != null ) && ( m_dockManager.DockHost != null ) )
      {
        DockBounds = hostBounds;
        LayoutPrimitives();
      }
    }


    //------------------------------ DRAG HELPER BASE ----------------------------
    public override void Dispose()
    {
      //---------------------- DRAG HELPER BASE ---------------------------
      // end drag 
      EndDrag();

      // dispose helpers 
      foreach( DragHelperPrimitive prim in m_htPrimitives.Values )
      {
        prim.Dispose();
      }
      m_htPrimitives.Clear();
      // After this the indexer would throw, so the helper is unusable once disposed.
      m_htPrimitives = null;

      //----------------------- DRAG HELPER VS2005 -------------------
      m_draggedWindow = null;
      m_dockManager = null;

      base.Dispose();
    }

    //----------------------- DRAG HELPER VS2005 ---------------------

    // when show outer hints property changed 
    protected virtual void OnShowOuterHintsChanged()
    {
      // if show outer hints 
      if( m_bShowOuterHints == true )
      {
        this[ DockPrimitiveTypes.Left ].Show();
        this[ DockPrimitiveTypes.Right ].Show();
        this[ DockPrimitiveTypes.Top ].Show();
        this[ DockPrimitiveTypes.Bottom ].Show();
      }
      else
      {
        this[ DockPrimitiveTypes.Left ].Hide();
        this[ DockPrimitiveTypes.Right ].Hide();
        this[ DockPrimitiveTypes.Top ].Hide();
        this[ DockPrimitiveTypes.Bottom ].Hide();
      }
    }

    // when show inner hints property changed 
    protected virtual void OnShowInnerHintsChanged()
    {
      // if show inner hints 
      if( m_bShowInnerHints == true )
      {
        this[ DockPrimitiveTypes.InnerLeft ].Show();
        this[ DockPrimitiveTypes.InnerRight ].Show();
        this[ DockPrimitiveTypes.InnerTop ].Show();
        this[ DockPrimitiveTypes.InnerBottom ].Show();
        this[ DockPrimitiveTypes.Center ].Show();
      }
      else
      {
        this[ DockPrimitiveTypes.InnerLeft ].Hide();
        this[ DockPrimitiveTypes.InnerRight ].Hide();
        this[ DockPrimitiveTypes.InnerTop ].Hide();
        this[ DockPrimitiveTypes.InnerBottom ].Hide();
        this[ DockPrimitiveTypes.Center ].Hide();
      }
    }

    //------------------------------ DRAG HELPER BASE ----------------------------
    public override void EndDrag()
    {
      // Deactivated without raising DockLeave.
      if( m_currentPrimitive != null )
      {
        m_currentPrimitive.SetActive( false );
        m_currentPrimitive = null;
      }

      ShowInnerHints = false;
      ShowOuterHints = false;
    }

    /// <summary>
    /// Leaving one target for another raises DockLeave for the old one before DockEnter for the new
    /// one, so listeners always see them paired.
    /// </summary>
    public override void Drag()
    {
      //---------------------- DRAG HELPER BASE ---------------------
      Point pt = Control.MousePosition;

      // get primitive under mouse 
      DragHelperPrimitiveBase newPrimitive = this.GetPrimitiveFromPoint( pt );

      // if primitive under mouse found 
      if( newPrimitive != null )
      {
        // but it is not the current primitive 
        if( m_currentPrimitive != newPrimitive )
        {
          // if there was a current one 
          if( m_currentPrimitive != null )
          {
            // deactivate it 
            m_currentPrimitive.SetActive( false );
            // fire dreg leave event 
            OnDockLeave();
          }

          // set new one 
          m_currentPrimitive = newPrimitive;
          // activate it 
          m_currentPrimitive.SetActive( true );

          // invoke on dock enter 
          DockEnterEventArgs args = new DockEnterEventArgs( newPrimitive.PrimitiveType );
          OnDockEnter( args );
        }
      }
      else
      {
        // if there is a current drag primitive under the mouse 
        if( m_currentPrimitive != null )
        {
          // deactivate it 
          m_currentPrimitive.SetActive( false );
          // reset the current 
          m_currentPrimitive = null;
          // fire dreg leave event 
          OnDockLeave();
        }
      }
    }

    //----------------------- DRAG HELPER VS2005 ---------------------
    // set center primitive group location 
    public void SetCenterLocation( Point location )
    {
      // The inner arrows are placed flush against the centre image's edges, each centred on the
      // other axis; the centre itself is set last by its midpoint.
      Int32 x = location.X;
      Int32 y = location.Y;

      // set location for the inner LEFT prim (to the left of the center prim)
      this[ DockPrimitiveTypes.InnerLeft ].Location = new Point( x - this[ DockPrimitiveTypes.InnerLeft ].Width - ( this[ DockPrimitiveTypes.Center ].Width / 2 ), y - ( this[ DockPrimitiveTypes.InnerLeft ].Height / 2 ) );
      // set location for the inner RIGHT prim (to the right of the center prim)
      this[ DockPrimitiveTypes.InnerRight ].Location = new Point( x + ( this[ DockPrimitiveTypes.Center ].Width / 2 ), y - ( this[ DockPrimitiveTypes.InnerRight ].Height / 2 ) );
      // set location for the inner TOP prim (to the top of the center prim)
      this[ DockPrimitiveTypes.InnerTop ].Location = new Point( x - ( this[ DockPrimitiveTypes.InnerTop ].Width / 2 ), y - this[ DockPrimitiveTypes.InnerTop ].Height - ( this[ DockPrimitiveTypes.Center ].Height / 2 ) );
      // set location for the inner BOTTOM prim (to the bottom of the center prim)
      this[ DockPrimitiveTypes.InnerBottom ].Location = new Point( x - ( this[ DockPrimitiveTypes.InnerBottom ].Width / 2 ), y + ( this[ DockPrimitiveTypes.Center ].Height / 2 ) );

      // finally set center prim location 
      this[ DockPrimitiveTypes.Center ].CenterLocation = new Point( x, y );
    }

    // get center location from prim type 
    public Point GetCenterLocationByPrimitiveType( DockPrimitiveTypes primitiveType )
    {
      Point center = Point.Empty;
      // get primitive 
      DragHelperPrimitive prim = this[ primitiveType ];
      if( prim != null )
      {
        center = prim.CenterLocation;
      }
      return center;
    }

    // layout primitives 
    private void LayoutPrimitives()
    {
      // get global center 
      Int32 centerX;
      Int32 centerY;

      // Midpoint of the dock bounds in screen terms, e.g. Left 100 and Width 400 give centerX 300.
      centerX = ( DockBounds.Width / 2 ) + DockBounds.Left;
      centerY = ( DockBounds.Height / 2 ) + DockBounds.Top;

      // layout OUTER prims 
      // -----------------------------------------------
      // top 
      this[ DockPrimitiveTypes.Top ].Location = new Point( centerX - ( this[ DockPrimitiveTypes.Right ].Width / 2 ), c_offset + DockBounds.Top );
      // left 
      this[ DockPrimitiveTypes.Left ].Location = new Point( c_offset + DockBounds.Left, centerY - ( this[ DockPrimitiveTypes.Bottom ].Height / 2 ) );
      // right 
      this[ DockPrimitiveTypes.Right ].Location = new Point( DockBounds.Width - this[ DockPrimitiveTypes.Right ].Width - c_offset + DockBounds.Left, centerY - ( this[ DockPrimitiveTypes.Bottom ].Height / 2 ) );
      // bottom 
      this[ DockPrimitiveTypes.Bottom ].Location = new Point( centerX - ( this[ DockPrimitiveTypes.Bottom ].Width / 2 ), DockBounds.Height - this[ DockPrimitiveTypes.Bottom ].Height - c_offset + DockBounds.Top );
      // layout INNER prims 
      // -----------------------------------------------
      // center primitives 
      SetCenterLocation( new Point( centerX, centerY ) );

    }

    // search primitive from point 
    private DragHelperPrimitive GetPrimitiveFromPoint( Int32 x, Int32 y )
    {
      return GetPrimitiveFromPoint( new Point( x, y ) );
    }

    // search primitive from point 
    private DragHelperPrimitive GetPrimitiveFromPoint( Point p )
    {
      DragHelperPrimitive prim = null;

      // test INNER LEFT 
      if( this[ DockPrimitiveTypes.InnerLeft ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.InnerLeft ];
      }
      // test INNER RIGHT 
      else if( this[ DockPrimitiveTypes.InnerRight ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.InnerRight ];
      }
      // test INNER TOP 
      else if( this[ DockPrimitiveTypes.InnerTop ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.InnerTop ];
      }
      // test INNER BOTTOM 
      else if( this[ DockPrimitiveTypes.InnerBottom ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.InnerBottom ];
      }
      // test CENTER 
      else if( this[ DockPrimitiveTypes.Center ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.Center ];
      }
      // test OUTER LEFT 
      else if( this[ DockPrimitiveTypes.Left ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.Left ];
      }
      // test OUTER RIGHT 
      else if( this[ DockPrimitiveTypes.Right ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.Right ];
      }
      // test OUTER TOP 
      else if( this[ DockPrimitiveTypes.Top ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.Top ];
      }
      // test OUTER BOTTOM 
      else if( this[ DockPrimitiveTypes.Bottom ].Bounds.Contains( p ) )
      {
        prim = this[ DockPrimitiveTypes.Bottom ];
      }

      // check if prim is visible 
      if( ( prim != null ) && ( prim.Visible == false ) )
        prim = null;

      return prim;
    }

    // initialize primitives 
    private void InitPrimitives()
    {
      // ---------------------- OUTER DRAG PRIMITIVES -------------------------
      m_htPrimitives[ DockPrimitiveTypes.Left ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowLeft ), DockPrimitiveTypes.Left );
      m_htPrimitives[ DockPrimitiveTypes.Right ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowRight ), DockPrimitiveTypes.Right );
      m_htPrimitives[ DockPrimitiveTypes.Top ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowTop ), DockPrimitiveTypes.Top );
      m_htPrimitives[ DockPrimitiveTypes.Bottom ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowBottom ), DockPrimitiveTypes.Bottom );

      // ---------------------- CENTER DRAG PRIMITIVES ------------------
      Image imgCenter = DockDragHelperVS2005.LoadImage( String.Format( c_format, c_imagesPath, c_arrowCenter ) );
      // The pixel at (0,0) is taken as the background colour and made transparent.
      Bitmap bmpCenter = ( Bitmap )imgCenter;
      if( bmpCenter != null )
      {
        // make it transparent
        bmpCenter.MakeTransparent( bmpCenter.GetPixel( 0, 0 ) );
      }

      // ---------------------- INNER DRAG PRIMITIVES -------------------------
      m_htPrimitives[ DockPrimitiveTypes.InnerLeft ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowInnerLeft ), DockPrimitiveTypes.InnerLeft, new MarginsRect( 0, 0, 5, 0 ) );
      m_htPrimitives[ DockPrimitiveTypes.InnerRight ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowInnerRight ), DockPrimitiveTypes.InnerRight, new MarginsRect( -5, 0, 0, 0 ) );
      m_htPrimitives[ DockPrimitiveTypes.InnerTop ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowInnerTop ), DockPrimitiveTypes.InnerTop, new MarginsRect( 0, 0, 0, 5 ) );
      m_htPrimitives[ DockPrimitiveTypes.InnerBottom ] = this.InitPrimitive( String.Format( c_format, c_imagesPath, c_arrowInnerBottom ), DockPrimitiveTypes.InnerBottom, new MarginsRect( 0, -5, 0, 0 ) );
      m_htPrimitives[ DockPrimitiveTypes.Center ] = new DragHelperPrimitive( imgCenter, DockPrimitiveTypes.Center );
    }

    // init drag primitive 
    private DragHelperPrimitive InitPrimitive( String resourceName, DockPrimitiveTypes type )
    {
      Image img = DockDragHelperVS2005.LoadImage( resourceName );
      DragHelperPrimitive prim = new DragHelperPrimitive( img, type );
      return prim;
    }

    // init drag primitive 
    private DragHelperPrimitive InitPrimitive( String resourceName, DockPrimitiveTypes type, MarginsRect boundsMargins )
    {
      Image img = DockDragHelperVS2005.LoadImage( resourceName );
      DragHelperPrimitive prim = new DragHelperPrimitive( img, type, boundsMargins );
      return prim;
    }

    // load image 
    private static Image LoadImage( String path )
    {
      Assembly currentAssembly = Assembly.GetExecutingAssembly();
      // The resource name is resolved relative to this type's namespace, so the "Images." prefix
      // names a folder under it.
      Stream fs = currentAssembly.GetManifestResourceStream( typeof( DockDragHelperVS2005 ), path );
      return Image.FromStream( fs );
    }

  }
}
