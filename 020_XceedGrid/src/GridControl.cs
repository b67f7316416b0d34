/*
 * Builds the grid control and exposes its appearance and behavior settings, most of which are
 * stored and managed by a MasterGrid root grid. The constructors either verify the license or mark
 * the control unlocked, and create the paint, scroll and print managers plus report settings. They
 * then run the parameterless Initialize and build m_rootGrid only at the end, so property setters
 * that run earlier find m_rootGrid null and write straight to the base control. After
 * construction, most properties read and write m_rootGrid, which owns the stored value and its
 * reset and serialization logic; the control supplies virtual Default values and raises a Changed
 * event per property through its Events list. The color, font and background image setters wrap
 * the base setter in a BeginGridControlSet/EndGridControlSet pair on the root grid, using a key
 * for each property.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Xceed.Grid
{
  [ToolboxItem( true )]
  [DesignerCategory( "Control" )]
  [ToolboxBitmap( typeof( Xceed.Grid.GridControl ) )]
  [DefaultProperty( "DataSource" )]
  [DefaultEvent( "AddingDataRow" )]
  [Description( "Represents the Xceed grid control. It allows you to display and edit data using a flexible and extensible grid." )]
  [Designer( "Xceed.Grid.Design.GridControlDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public partial class GridControl : Xceed.UI.ThemedControl, ISupportInitialize, ICellEditor, ICloneable
  {
    internal const int ErrorToolTipInitialDelay = 80;
    internal const int ErrorToolTipAutoPopDelay = 0;
    internal const int AutomaticScrollZone = 16;
    internal const int SortGlyphWidth = 8;
    internal const int SortGlyphMargins = 5;
    internal const int CellTextMargin = 1;
    /// <summary>
    /// Selection modifier keys are compile-time constants, so any code that compares against them
    /// picks up a change only when it is recompiled.
    /// </summary>
    internal const Keys RangeSelectionKey = Keys.Shift;
    internal const Keys KeepSelectionKey = Keys.Control;

    /// <summary>
    /// The paint and scroll managers must be assigned before the parameterless Initialize runs,
    /// because it dereferences both of them.
    /// </summary>
    private ScrollManager m_scrollManager;
    private PaintManager m_paintManager;
    private PrintManager m_printManager;
    private Xceed.Grid.Reporting.ReportSettings m_reportSettings;
    private ContainerControl m_viewerContainer;
    private ArrayList m_blinkingElement;
    /// <summary>
    /// Null until the last step of construction; setters that can run before then (BackColor,
    /// ForeColor, Font, BackgroundImage) test for null and write the base value directly, and the
    /// visual style properties return null or ignore the set.
    /// </summary>
    private MasterGrid m_rootGrid;
    /// <summary>
    /// When non-null, the Theme getter returns this value before it checks AllowUIStyle.
    /// </summary>
    private Xceed.UI.Theme m_cachedTheme;
    private VisualGridElement m_lastMouseMoveTarget;
    private VisualGridElement m_currentCapture;
    private VisualGridElement m_lastDragOverTarget;
    private VisualGridElement m_dragDropGridElement;
    /// <summary>
    /// Held through a WeakReference, so remembering the element under a mouse press does not keep
    /// that element alive.
    /// </summary>
    private WeakReference m_weakGridElementOnMouseDown;
    private bool m_redoBindingContextChanged;
    private bool m_inBindingContextChanged;
    private bool m_disposing;
    private int m_readingBindingContext;
    private Control[] m_parents;
    private MouseEventArgs m_lastMouseClickEventArgs;
    private MouseButtons m_lastMouseButtonDown;
    private bool m_mouseDownFocusSucceeded;
    private Timer m_autoScrollTimer;
    private ScrollDirection m_autoScrollDirection;
    /// <summary>
    /// Set to true at design time or by the key-restricted constructor, and copied from the
    /// template when cloning; the runtime constructor path calls VerifyLicense instead of assigning
    /// it here.
    /// </summary>
    private bool m_fullyUnlock;

    /// <summary>
    /// Supplies a new pane and splitter and goes through the licensing path of the two-argument
    /// constructor.
    /// </summary>
    public GridControl()
      : this( new RowSelectorPane(), new FixedColumnSplitter() )
    {
    }

    /// <summary>
    /// Sets m_fullyUnlock directly and never calls VerifyLicense; the strong-name demands limit
    /// direct callers (LinkDemand) and subclasses (InheritanceDemand) to assemblies signed with the
    /// listed public key.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [System.Security.Permissions.StrongNameIdentityPermissionAttribute( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [System.Security.Permissions.StrongNameIdentityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public GridControl( System.Type callerType, RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
    {
      m_fullyUnlock = true;
      this.Initialize( rowSelectorPane, fixedColumnSplitter );
    }

    public GridControl( RowSelectorPane rowSelectorPane )
      : this( rowSelectorPane, new FixedColumnSplitter() )
    {
    }

    public GridControl( RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
    {
      // In the designer, the license check is skipped and the control is fully unlocked; at
      // runtime, VerifyLicense runs instead.
      if( ( System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime ) )
      {
        m_fullyUnlock = true;
      }
      else
      {
        this.VerifyLicense();
      }

      // Runs on both branches, so the rest of construction does not depend on the license outcome.
      this.Initialize( rowSelectorPane, fixedColumnSplitter );
    }

    /// <summary>
    /// Clones an existing grid: it prunes cell editor children, builds fresh managers, copies the
    /// template's root grid structure and data, restores the first visible row, and finally
    /// refreshes the template's editors. The template itself is changed, because its current edit
    /// is cancelled and its editors are removed.
    /// </summary>
    protected GridControl( GridControl template )
      : base( template )
    {
      this.m_fullyUnlock = template.m_fullyUnlock;

      // The pane's DetachFromTemplate, the root grid's DetachFromTemplate and CopyDataFrom all
      // receive this one table, so they share its entries across the clone.
      Hashtable synchronizationTable = new Hashtable( 64 );

      Xceed.Grid.Controls.WinHorizontalScrollBar horizontalScrollbar = null;
      Xceed.Grid.Controls.WinVerticalScrollBar verticalScrollbar = null;

      Control.ControlCollection templateControls = template.Controls;
      Control.ControlCollection thisControls = base.Controls;
      // The count comes from this control's children, but the loop also indexes the template's
      // children with the same index, so both collections are expected to line up.
      int childCount = base.Controls.Count;

      // The loop walks backwards so that RemoveAt(i) only shifts entries already visited; with 3
      // children, removing index 2 leaves indexes 0 and 1 untouched.
      for( int i = childCount - 1; i >= 0; i-- )
      {
        Control cell = thisControls[ i ];

        // If several scrollbars of one kind exist, the descending scan keeps the one with the
        // lowest index; the chosen pair is handed to the new ScrollManager.
        Xceed.Grid.Controls.WinHorizontalScrollBar h = cell as Xceed.Grid.Controls.WinHorizontalScrollBar;
        if( h != null )
          horizontalScrollbar = h;

        Xceed.Grid.Controls.WinVerticalScrollBar v = cell as Xceed.Grid.Controls.WinVerticalScrollBar;
        if( v != null )
          verticalScrollbar = v;

        // The test looks at the template's child at the same index; when the template's editor
        // manager recognizes it as an editor, the matching child of this control is removed.
        if( template.RootGrid.CellEditorManagerCore.GetEditorFromControl( templateControls[ i ] ) != null )
        {
          thisControls.RemoveAt( i );
        }
      }

      // These two steps act on the template, so after cloning it has no edit in progress and no
      // cell editors until the refresh at the end.
      CellRow currentCellRow = template.CurrentRow as CellRow;
      if( currentCellRow != null )
      {
        if( currentCellRow.IsBeingEdited )
        {
          // Cancel the edition if we are.
          currentCellRow.CancelEdit();
        }
      }

      CellEditorManagerCore cellEditorManager = template.RootGrid.CellEditorManagerCore;
      if( cellEditorManager != null )
      {
        // Remove all existing CellEditors.
        cellEditorManager.RemoveAllEditors();
      }

      // The new pane comes from the template pane's CreateInstance(null) and is then detached from
      // it; it is shared below by the paint manager, the print manager and CopyMasterGridFrom.
      RowSelectorPane newRowSelectorPane = template.RowSelectorPane.CreateInstance( null ) as RowSelectorPane;
      newRowSelectorPane.DetachFromTemplate( template.RowSelectorPane, false, synchronizationTable, false );

      // Unlike Initialize(pane, splitter), the scroll manager here receives the scrollbars found
      // in the child scan.
      m_paintManager = new PaintManager( this, newRowSelectorPane );
      m_scrollManager = new ScrollManager( this, horizontalScrollbar, verticalScrollbar );
      m_printManager = new PrintManager( this, newRowSelectorPane );
      m_reportSettings = new Xceed.Grid.Reporting.ReportSettings( this );

      // Initialize the Paint manager and Scroll manager and sets the border's properties.
      this.Initialize();

      // The root grid is created only after the managers and Initialize, so nothing above sees a
      // non-null m_rootGrid.
      m_rootGrid = new MasterGrid( false, this );

      MasterGrid templateMasterGrid = template.m_rootGrid;

      // Copy all structural configurations.
      m_rootGrid.CopyEntriesFrom( templateMasterGrid, false );
      // The copy order is: entries, group base, master-grid settings (bound to the new pane), then
      // detail-grid settings with null. Detaching from the template comes only after all of these
      // copies.
      m_rootGrid.CopyGroupBaseFrom( templateMasterGrid );
      m_rootGrid.CopyMasterGridFrom( templateMasterGrid, newRowSelectorPane );
      m_rootGrid.CopyDetailGridFrom( templateMasterGrid, null );

      m_rootGrid.DetachFromTemplate( templateMasterGrid, false, synchronizationTable, false );

      // Subscribe the control to events after all initializations have been done.
      m_rootGrid.InitEvents();

      Hashtable cloneTable = new Hashtable();

      // A fresh, empty table is passed for this copy only, unlike synchronizationTable, which is
      // shared.
      m_rootGrid.CopyDataFrom( templateMasterGrid, cloneTable, false, false, true, synchronizationTable );

      // cache first visible row and its offset
      int firstVisibleTop = 0;
      // GetFirstRow returns the first paintable row and writes its top offset into
      // firstVisibleTop; when the grid has no paintable row, the result is null and the paint
      // manager keeps its own starting position.
      Row firstVisibleRow = m_rootGrid.GetFirstRow( RowState.Paintable, ref firstVisibleTop );

      if( firstVisibleRow != null )
      {
        m_paintManager.SetFirstVisibleBodyRow( firstVisibleRow, firstVisibleTop );
      }

      // The template's editors, removed earlier, are rebuilt with a Graphics from the template's
      // paint manager; the finally releases that Graphics even if RefreshEditors throws.
      if( cellEditorManager != null )
      {
        if( template.m_paintManager != null )
        {
          Graphics graphics = template.m_paintManager.GetGraphics();
          try
          {
            cellEditorManager.RefreshEditors( graphics );
          }
          finally
          {
            template.m_paintManager.ReleaseGraphics();
          }
        }
      }
    }

    /// <summary>
    /// Shared setup for the non-cloning constructors: it validates both parts first, so a null
    /// argument throws before any manager or root grid is created.
    /// </summary>
    void Initialize( RowSelectorPane rowSelectorPane, FixedColumnSplitter fixedColumnSplitter )
    {
      if( rowSelectorPane == null )
        throw new ArgumentNullException( "rowSelectorPane" );

      if( fixedColumnSplitter == null )
        throw new ArgumentNullException( "fixedColumnSplitter" );

      // m_rootGrid is still null here, so these assignments take the direct base-setter branch of
      // BackColor and ForeColor.
      this.BackColor = Xceed.Grid.MasterGrid.DefaultBackColorConst;
      this.ForeColor = Xceed.Grid.MasterGrid.DefaultForeColorConst;

      m_paintManager = new Xceed.Grid.PaintManager( this, rowSelectorPane );
      m_scrollManager = new Xceed.Grid.ScrollManager( this );
      m_printManager = new Xceed.Grid.PrintManager( this, rowSelectorPane );
      m_reportSettings = new Xceed.Grid.Reporting.ReportSettings( this );

      // Initialize the Paint manager and Scroll manager and sets the border's properties.
      this.Initialize();

      // The root grid is built last, with the given pane and splitter, a new detail margin and two
      // new spacer rows.
      m_rootGrid = new Xceed.Grid.MasterGrid( this, rowSelectorPane, new DetailGridMargin(), new SpacerRow(), new SpacerRow(), fixedColumnSplitter );
    }

    /// <summary>
    /// Common manager and style setup used by every constructor; m_paintManager and m_scrollManager
    /// must already be assigned.
    /// </summary>
    void Initialize()
    {
      m_paintManager.Initialize();
      // Layout on the paint manager is suspended right after its Initialize call.
      m_paintManager.SuspendLayout();

      // Each call adds one more subscription to the paint manager's column-paintable
      // notifications.
      m_paintManager.ScrollingColumnPaintableStateChanged += new Xceed.Grid.ColumnPaintableStateChangedEventHandler( PaintManager_ScrollingColumnPaintableStateChanged );

      // The paint manager's borders are set from the BorderStyle in effect at construction time.
      this.SetPaintManagerBorders( this.BorderStyle );

      m_scrollManager.Initialize();

      // Initialize our Style
      this.SetStyle( ControlStyles.EnableNotifyMessage, true );
      // With UserPaint, Opaque and AllPaintingInWmPaint, the control draws everything itself in
      // its paint handler with no separate background erase; DoubleBuffer draws off-screen,
      // ResizeRedraw repaints the whole control on resize, and the two Standard flags let WinForms
      // raise Click and DoubleClick.
      this.SetStyle( ControlStyles.UserPaint, true );
      this.SetStyle( ControlStyles.Opaque, true );
      this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
      this.SetStyle( ControlStyles.DoubleBuffer, true );
      this.SetStyle( ControlStyles.ResizeRedraw, true );
      this.SetStyle( ControlStyles.StandardClick, true );
      this.SetStyle( ControlStyles.StandardDoubleClick, true );

      // Called once per Initialize, which is once per constructed control.
      Xceed.Grid.EditorMessageFilter.AddUsage();
    }

    /// <summary>
    /// Reports the m_disposing flag held by this control.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public bool Disposing
    {
      get
      {
        return m_disposing;
      }
    }

    #region BackColor Property

    [ApplyToDesigner( true )]
    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }

      // The base setter runs inside a Begin/End pair keyed for BackColor; the finally makes sure
      // End runs even if the base setter throws.
      set
      {
        if( m_rootGrid == null )
        {
          base.BackColor = value;
        }
        else
        {
          m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackColorSetKey );
          try
          {
            base.BackColor = value;
          }
          finally
          {
            m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackColorSetKey );
          }
        }
      }
    }

    /// <summary>
    /// Delegates to the root grid with no null check, so it depends on construction having
    /// finished.
    /// </summary>
    public override void ResetBackColor()
    {
      m_rootGrid.ResetBackColor();
    }

    /// <summary>
    /// Designer serialization finds ShouldSerializeX and ResetX methods by name, so these private
    /// and public pairs are picked up even though nothing here calls them.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return m_rootGrid.ShouldSerializeBackColor();
    }

    #endregion BackColor Property

    #region ForeColor Property

    public override Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }

      set
      {
        if( m_rootGrid == null )
        {
          base.ForeColor = value;
        }
        else
        {
          m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlForeColorSetKey );
          try
          {
            base.ForeColor = value;
          }
          finally
          {
            m_rootGrid.EndGridControlSet( MasterGrid.InGridControlForeColorSetKey );
          }
        }
      }
    }

    public override void ResetForeColor()
    {
      m_rootGrid.ResetForeColor();
    }

    /// <summary>
    /// Passes every argument to the root grid unchanged and returns its result.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool InputValidatorValidateAndSetErrorParameters( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements, Icon errorIcon, int blinkRate, System.Windows.Forms.ErrorBlinkStyle blinkStyle )
    {
      return m_rootGrid.InputValidatorValidateAndSetErrorParameters( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements, errorIcon, blinkRate, blinkStyle );
    }

    private bool ShouldSerializeForeColor()
    {
      return m_rootGrid.ShouldSerializeForeColor();
    }

    #endregion ForeColor Property

    #region Font Property

    [ApplyToDesigner( true )]
    public override Font Font
    {
      get
      {
        return base.Font;
      }
      // With a non-null font the calls run Begin, set, End. With null they run Begin, reset, End,
      // set, Begin, End, so each Begin is still matched by one End, including when the base setter
      // throws.
      set
      {
        if( m_rootGrid == null )
        {
          base.Font = value;
        }
        else
        {
          m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlFontSetKey );
          try
          {
            // ResetFont runs while the first hold is active, and that hold is released before
            // base.Font is assigned.
            if( value == null )
            {
              // It is necessary to reset the font in the context of the propety change
              // because it resets the value of the m_font private member, and so the value
              // is properly passed to the base.Font setter.
              m_rootGrid.ResetFont();

              // Releases since the we know there wll be more more notifications, since the
              // call to ResetFont assures it (even if base.Font is not considered changed).
              m_rootGrid.EndGridControlSet( MasterGrid.InGridControlFontSetKey );
            }

            try
            {
              base.Font = value;
            }
            finally
            {
              // The hold taken again here is released by the outer finally, keeping the pairs
              // balanced whether or not the base setter raised a change.
              if( value == null )
              {
                // The font could be considered the same as the default one. In that case, the font 
                // will not be considered changed and not notification will follow, so we only take a new "hold".
                m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlFontSetKey );
              }
            }
          }
          finally
          {
            // Always release before leaving.
            m_rootGrid.EndGridControlSet( MasterGrid.InGridControlFontSetKey );
          }
        }
      }
    }

    #endregion Font Property

    #region BackgroundImage Property

    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Description( "The grid's background image." )]
    public override Image BackgroundImage
    {
      get
      {
        return base.BackgroundImage;
      }

      set
      {
        if( m_rootGrid == null )
        {
          base.BackgroundImage = value;
        }
        else
        {
          // Force the engine to accept setting BackgroundImage to null (in case of resetting). 
          // This is useful because after resetting to null BackgroundImage it might not have 
          // been considered changed by base's code (base's background is not yet null) and no notification 
          // would have been raise. So we need to take a "hold" to specify to the "hold releaser" that notifications
          // will follow even thouhg BackgroundImage may be null. The imbrication of call to Begin/End in this case
          // is not an issue, any number of Hold is supported by the engine. Also, since base.BackgroundImage is be
          // in a private member, we cannot do a m_rootGrid.InternalBackgroundImage == null equivalent.

          m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
          // For a null image the sequence is Begin, reset, End, set, Begin, End, which mirrors the
          // Font setter and ends with no hold left open.
          try
          {
            if( value == null )
            {
              m_rootGrid.ResetBackgroundImage();
              m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
            }

            try
            {
              base.BackgroundImage = value;
            }
            finally
            {
              if( value == null )
              {
                // The BackgroundImage could be considered the same as the default one. In that case, the font 
                // will not be considered changed and not notification will follow, so we only take a new "hold".
                m_rootGrid.BeginGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
              }
            }
          }
          finally
          {
            // Always release before leaving.
            m_rootGrid.EndGridControlSet( MasterGrid.InGridControlBackgroundImageSetKey );
          }
        }
      }
    }

    #endregion BackgroundImage Property

    #region GradientMap Property

    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [Description( "Represents the GradientMap of the grid control." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [XmlIgnore]
    public GradientMap GradientMap
    {
      // Stored and managed by the root grid; the control keeps no copy of its own.
      get
      {
        return m_rootGrid.GradientMap;
      }
      set
      {
        m_rootGrid.GradientMap = value;
      }
    }

    internal GradientMap GetGradientMapCore()
    {
      return m_rootGrid.GetGradientMapCore();
    }

    internal void SetGradientMapCore( GradientMap value )
    {
      m_rootGrid.SetGradientMapCore( value );
    }

    /// <summary>
    /// Returns a new GradientMap on each read, so callers never share the default instance.
    /// </summary>
    protected internal virtual GradientMap DefaultGradientMap
    {
      get
      {
        return new GradientMap();
      }
    }

    public void ResetGradientMap()
    {
      m_rootGrid.ResetGradientMap();
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGradientMap()
    {
      return m_rootGrid.ShouldSerializeGradientMap();
    }

    /// <summary>
    /// GradientMap is marked XmlIgnore, so XML serialization goes through this wrapper instead,
    /// written as an element named GradientMap; every read builds a new wrapper from the current
    /// map.
    /// </summary>
    [Browsable( false )]
    [XmlElement( "GradientMap" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public XmlGradientMap XmlGradientMap
    {
      get
      {
        return new XmlGradientMap( this.GradientMap );
      }
      set
      {
        this.GradientMap = value.ToGradientMap();
      }
    }

    /// <summary>
    /// Follows the same rule as GradientMap, so the XML form is written only when the designer form
    /// would be.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlGradientMap()
    {
      return this.ShouldSerializeGradientMap();
    }

    #endregion GradientMap Property

    #region OverrideUIStyl Property

    [Category( "Behavior" )]
    [Description( "Indicates whether the UIStyle of the GridControl will be overridden." )]
    public bool OverrideUIStyle
    {
      get
      {
        return m_rootGrid.OverrideUIStyle;
      }
      set
      {
        m_rootGrid.OverrideUIStyle = value;
      }
    }

    /// <summary>
    /// Subclasses can override this to change the starting value the root grid uses.
    /// </summary>
    protected virtual bool DefaultOverrideUIStyle
    {
      get
      {
        return false;
      }
    }

    public void ResetOverrideUIStyle()
    {
      m_rootGrid.ResetOverrideUIStyle();
    }

    internal bool ShouldSerializeOverrideUIStyle()
    {
      return m_rootGrid.ShouldSerializeOverrideUIStyle();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the OverrideUIStyle property is changed" )]
    public event EventHandler OverrideUIStyleChanged
    {
      // Handlers are stored in the control's Events list under a static key and raised through
      // RaiseEvent by OnOverrideUIStyleChanged.
      add
      {
        Events.AddHandler( OverrideUIStyleChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( OverrideUIStyleChangedEventKey, value );
      }
    }

    protected internal virtual void OnOverrideUIStyleChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.OverrideUIStyleChangedEventKey, e );
    }


    #endregion OverrideUIStyle Property

    #region SelectionVisualStyle Property

    [Description( "Represents the visual style of a selected row in the GridControl" )]
    [Category( "Appearance" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [ApplyToDesigner( true )]
    public StatelessVisualGridElementStyle SelectionVisualStyle
    {
      // Before the root grid exists, the getter returns null and the setter does nothing; after
      // that, both delegate to m_rootGrid.
      get
      {
        if( m_rootGrid == null )
          return null;

        return m_rootGrid.SelectionVisualStyle;
      }
      set
      {
        if( m_rootGrid == null )
          return;

        m_rootGrid.SelectionVisualStyle = value;
      }
    }


    #endregion SelectionVisualStyle Property

    #region InactiveSelectionVisualStyle Property

    [ApplyToDesigner( true )]
    [Description( "Represents the visual style of an inactive selected row in the GridControl." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
    {
      // Same null guard as SelectionVisualStyle.
      get
      {
        if( m_rootGrid == null )
          return null;

        return m_rootGrid.InactiveSelectionVisualStyle;
      }
      set
      {
        if( m_rootGrid == null )
          return;

        m_rootGrid.InactiveSelectionVisualStyle = value;
      }
    }

    #endregion InactiveSelectionVisualStyle Property

    #region ErrorVisualStyle Property

    [ApplyToDesigner( true )]
    [Description( "Represents the visual style of a row that contains a cell that contains an error in the GridControl." )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    public StatelessVisualGridElementStyle ErrorVisualStyle
    {
      // Same null guard as SelectionVisualStyle.
      get
      {
        if( m_rootGrid == null )
          return null;

        return m_rootGrid.ErrorVisualStyle;
      }
      set
      {
        if( m_rootGrid == null )
          return;

        m_rootGrid.ErrorVisualStyle = value;
      }
    }

    #endregion ErrorVisualStyle Property

    #region ClipPartialLine Property

    [Category( "Appearance" )]
    [Description( "Indicates if partial lines should be clipped." )]
    [ApplyToDesigner( true )]
    public bool ClipPartialLine
    {
      // Delegates to the root grid; the default, returned by DefaultClipPartialLine, is true.
      get
      {
        return m_rootGrid.ClipPartialLine;
      }
      set
      {
        m_rootGrid.ClipPartialLine = value;
      }
    }

    protected internal virtual bool DefaultClipPartialLine
    {
      get
      {
        return true;
      }
    }

    public void ResetClipPartialLine()
    {
      m_rootGrid.ResetClipPartialLine();
    }

    private bool ShouldSerializeClipPartialLine()
    {
      return m_rootGrid.ShouldSerializeClipPartialLine();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ClipPartialLine property is changed." )]
    public event EventHandler ClipPartialLineChanged
    {
      add
      {
        Events.AddHandler( ClipPartialLineChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( ClipPartialLineChangedEventKey, value );
      }
    }

    /// <summary>
    /// Like the other OnXChanged methods, it is protected internal virtual, so subclasses can
    /// intercept the event before it is raised from the Events list.
    /// </summary>
    protected internal virtual void OnClipPartialLineChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.ClipPartialLineChangedEventKey, e );
    }

    #endregion ClipPartialLine Property

    #region CellEditorDisplayConditions Property

    [ApplyToDesigner( true )]
    [Category( "Behavior" )]
    [Description( "Represents under what conditions cell editors are displayed." )]
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      // Delegates to the root grid; the default is CellEditorDisplayConditions.None.
      get
      {
        return m_rootGrid.CellEditorDisplayConditions;
      }
      set
      {
        m_rootGrid.CellEditorDisplayConditions = value;
      }
    }

    protected internal virtual CellEditorDisplayConditions DefaultCellEditorDisplayConditions
    {
      get
      {
        return CellEditorDisplayConditions.None;
      }
    }

    public void ResetCellEditorDisplayConditions()
    {
      m_rootGrid.ResetCellEditorDisplayConditions();
    }

    private bool ShouldSerializeCellEditorDisplayConditions()
    {
      return m_rootGrid.ShouldSerializeCellEditorDisplayConditions();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
    public event EventHandler CellEditorDisplayConditionsChanged
    {
      add
      {
        Events.AddHandler( CellEditorDisplayConditionsChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( CellEditorDisplayConditionsChangedEventKey, value );
      }
    }

    protected internal virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.CellEditorDisplayConditionsChangedEventKey, e );
    }

    #endregion CellEditorDisplayConditions Property

    #region WordWrap Property

    [Category( "Appearance" )]
    [Description( "Indicates if the text of the grid element should be wrapped." )]
    [ApplyToDesigner( true )]
    public bool WordWrap
    {
      // Delegates to the root grid; the default, returned by DefaultWordWrap, is true.
      get
      {
        return m_rootGrid.WordWrap;
      }
      set
      {
        m_rootGrid.WordWrap = value;
      }
    }

    protected internal virtual bool DefaultWordWrap
    {
      get
      {
        return true;
      }
    }

    public void ResetWordWrap()
    {
      m_rootGrid.ResetWordWrap();
    }

    private bool ShouldSerializeWordWrap()
    {
      return m_rootGrid.ShouldSerializeWordWrap();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the WordWrap property is changed." )]
    public event EventHandler WordWrapChanged
    {
      add
      {
        Events.AddHandler( WordWrapChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( WordWrapChangedEventKey, value );
      }
    }

    protected internal virtual void OnWordWrapChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.WordWrapChangedEventKey, e );
    }

    #endregion WordWrap Property

    #region UIStyle Property

    /// <summary>
    /// Sealed, so subclasses cannot change how the theme is resolved: the cached theme wins, then a
    /// shared classic theme when UI styles are not allowed, and otherwise the base theme.
    /// </summary>
    public sealed override Xceed.UI.Theme Theme
    {
      get
      {
        if( m_cachedTheme != null )
          return m_cachedTheme;

        if( !this.AllowUIStyle )
        {
          // This static theme is created on first need and then shared by every grid that does not
          // allow UI styles.
          if( GridControl.NoUIStyleTheme == null )
            GridControl.NoUIStyleTheme = new Xceed.UI.Classic.ClassicTheme();

          return GridControl.NoUIStyleTheme;
        }

        return base.Theme;
      }
    }

    /// <summary>
    /// The only response to a theme change here is a full repaint.
    /// </summary>
    void SynchronizeTheme()
    {
      this.Invalidate();
    }

    #endregion UIStyle Property

    #region HorizontalAlignment Property

    [Category( "Appearance" )]
    [AmbientValue( HorizontalAlignment.Default )]
    [Description( "The horizontal alignment of the grid's content." )]
    [ApplyToDesigner( true )]
    [Localizable( true )]
    public HorizontalAlignment HorizontalAlignment
    {
      // Delegates to the root grid; HorizontalAlignment.Default serves both as the default and as
      // the ambient value.
      get
      {
        return m_rootGrid.HorizontalAlignment;
      }
      set
      {
        m_rootGrid.HorizontalAlignment = value;
      }
    }

    protected internal virtual HorizontalAlignment DefaultHorizontalAlignment
    {
      get
      {
        return HorizontalAlignment.Default;
      }
    }

    public void ResetHorizontalAlignment()
    {
      m_rootGrid.ResetHorizontalAlignment();
    }

    private bool ShouldSerializeHorizontalAlignment()
    {
      return m_rootGrid.ShouldSerializeHorizontalAlignment();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the HorizontalAlignment property is changed." )]
    public event EventHandler HorizontalAlignmentChanged
    {
      add
      {
        Events.AddHandler( GridControl.HorizontalAlignmentChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( GridControl.HorizontalAlignmentChangedEventKey, value );
      }
    }

    protected internal virtual void OnHorizontalAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.HorizontalAlignmentChangedEventKey, e );
    }

    #endregion HorizontalAlignment Property

    #region VerticalAlignment Property

    [Category( "Appearance" )]
    [AmbientValue( VerticalAlignment.Default )]
    [Localizable( true )]
    [Description( "The vertical alignment of the grid's content." )]
    [ApplyToDesigner( true )]
    public VerticalAlignment VerticalAlignment
    {
      // Delegates to the root grid; VerticalAlignment.Default serves both as the default and as
      // the ambient value.
      get
      {
        return m_rootGrid.VerticalAlignment;
      }
      set
      {
        m_rootGrid.VerticalAlignment = value;
      }
    }

    protected internal virtual VerticalAlignment DefaultVerticalAlignment
    {
      get
      {
        return VerticalAlignment.Default;
      }
    }

    public void ResetVerticalAlignment()
    {
      m_rootGrid.ResetVerticalAlignment();
    }

    private bool ShouldSerializeVerticalAlignment()
    {
      return m_rootGrid.ShouldSerializeVerticalAlignment();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the VerticalAlignment property is changed." )]
    public event EventHandler VerticalAlignmentChanged
    {
      add
      {
        Events.AddHandler( GridControl.VerticalAlignmentChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( GridControl.VerticalAlignmentChangedEventKey, value );
      }
    }

    protected internal virtual void OnVerticalAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.VerticalAlignmentChangedEventKey, e );
    }

    #endregion VerticalAlignment Property

    #region Trimming Property

    [Category( "Appearance" )]
    [Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )]
    [ApplyToDesigner( true )]
    public StringTrimming Trimming
    {
      get
      {
        return m_rootGrid.Trimming;
      }
      set
      {
        m_rootGrid.Trimming = value;
      }
    }

    /// <summary>
    /// Text that overflows a cell is trimmed at a word boundary with an ellipsis unless a subclass
    /// or the user changes this.
    /// </summary>
    protected internal virtual StringTrimming DefaultTrimming
    {
      get
      {
        return StringTrimming.EllipsisWord;
      }
    }

    public void ResetTrimming()
    {
      m_rootGrid.ResetTrimming();
    }

    private bool ShouldSerializeTrimming()
    {
      return m_rootGrid.ShouldSerializeTrimming();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Trimming property is changed." )]
    public event EventHandler TrimmingChanged
    {
      add
      {
        Events.AddHandler( GridControl.TrimmingChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( GridControl.TrimmingChangedEventKey, value );
      }
    }

    protected internal virtual void OnTrimmingChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.TrimmingChangedEventKey, e );
    }

    #endregion Trimming Property

    #region ReadOnly Property

    [Category( "Behavior" )]
    [Description( "Indicates if the grid can be edited." )]
    [ApplyToDesigner( false )]
    public bool ReadOnly
    {
      get
      {
        // Delegates to the root grid; the default, returned by DefaultReadOnly, is false.
        return m_rootGrid.ReadOnly;
      }
      set
      {
        m_rootGrid.ReadOnly = value;
      }
    }

    protected internal virtual bool DefaultReadOnly
    {
      get
      {
        return false;
      }
    }

    public void ResetReadOnly()
    {
      m_rootGrid.ResetReadOnly();
    }

    private bool ShouldSerializeReadOnly()
    {
      return m_rootGrid.ShouldSerializeReadOnly();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ReadOnly property is changed." )]
    public event EventHandler ReadOnlyChanged
    {
      add
      {
        Events.AddHandler( GridControl.ReadOnlyChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( GridControl.ReadOnlyChangedEventKey, value );
      }
    }

    protected internal virtual void OnReadOnlyChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.ReadOnlyChangedEventKey, e );
    }

    #endregion ReadOnly Property

    #region BackgroundImageAlignment Property

    [AmbientValue( ( ContentAlignment )( -1 ) )]
    [Category( "Appearance" )]
    [Description( "The alignment of the grid's background image." )]
    [ApplyToDesigner( true )]
    [Localizable( true )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        return m_rootGrid.BackgroundImageAlignment;
      }
      set
      {
        m_rootGrid.BackgroundImageAlignment = value;
      }
    }

    /// <summary>
    /// An image is centered in both directions unless a subclass overrides this default.
    /// </summary>
    protected internal virtual ContentAlignment DefaultBackgroundImageAlignment
    {
      get
      {
        return ContentAlignment.MiddleCenter;
      }
    }

    public void ResetBackgroundImageAlignment()
    {
      m_rootGrid.ResetBackgroundImageAlignment();
    }

    private bool ShouldSerializeBackgroundImageAlignment()
    {
      return m_rootGrid.ShouldSerializeBackgroundImageAlignment();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageAlignment property is changed." )]
    public event EventHandler BackgroundImageAlignmentChanged
    {
      add
      {
        Events.AddHandler( GridControl.BackgroundImageAlignmentChangedEventKey, value );
      }
      remove
      {
        Events.RemoveHandler( GridControl.BackgroundImageAlignmentChangedEventKey, value );
      }
    }

    protected internal virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( GridControl.BackgroundImageAlignmentChangedEventKey, e );
    }

    #endregion BackgroundImageAlignment Property
  }
}
